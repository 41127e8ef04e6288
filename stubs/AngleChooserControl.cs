// Stand-in for the host's API: a plain replacement written from this plug-in's calls, not the host's own code.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PaintDotNet
{
    /// <summary>
    /// Chooses an angle from -180 to 180 degrees, counter-clockwise from three o'clock. It shows a circle
    /// with a line at the angle; a click or drag in it points the line at the mouse.
    /// </summary>
    public class AngleChooserControl : UserControl
    {
        private double angle;

        public event EventHandler ValueChanged;

        public AngleChooserControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public int Value
        {
            get { return (int)Math.Round(angle); }
            set { ValueDouble = value; }
        }

        public double ValueDouble
        {
            get { return angle; }
            set
            {
                double clamped = Math.Max(-180, Math.Min(180, value));
                if (clamped != angle)
                {
                    angle = clamped;
                    Invalidate();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float radiusX = (ClientSize.Width - 1) / 2f;
            float radiusY = (ClientSize.Height - 1) / 2f;
            double radians = angle * Math.PI / 180;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawEllipse(SystemPens.ControlText, 0, 0, 2 * radiusX, 2 * radiusY);
            e.Graphics.DrawLine(SystemPens.ControlText, radiusX, radiusY,
                radiusX + (float)(radiusX * Math.Cos(radians)), radiusY - (float)(radiusY * Math.Sin(radians)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            PointAt(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                PointAt(e.Location);
            }
        }

        private void PointAt(Point point)
        {
            double radians = Math.Atan2((ClientSize.Height - 1) / 2.0 - point.Y, point.X - (ClientSize.Width - 1) / 2.0);
            Value = (int)Math.Round(radians * 180 / Math.PI);
        }
    }
}
