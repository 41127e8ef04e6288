// Stand-in for the host's API: a plain replacement written from this plug-in's calls, not the host's own code.
using System.Drawing;

namespace PaintDotNet
{
    /// <summary>
    /// One 32-bit pixel as its blue, green, red and alpha bytes.
    /// </summary>
    public struct ColorBgra
    {
        public byte B;
        public byte G;
        public byte R;
        public byte A;

        public static ColorBgra FromColor(Color color)
        {
            return new ColorBgra { B = color.B, G = color.G, R = color.R, A = color.A };
        }

        public Color ToColor()
        {
            return Color.FromArgb(A, R, G, B);
        }
    }

    /// <summary>
    /// A 32-bit image backed by a Bitmap, so that what a Graphics draws on it and what is set pixel by
    /// pixel end up in the same place.
    /// </summary>
    public class Surface
    {
        /// <summary>
        /// Starts as a 32-bit copy of the image.
        /// </summary>
        public Surface(Image image)
        {
            Bitmap = new Bitmap(image);
        }

        public Bitmap Bitmap { get; }

        public Rectangle Bounds
        {
            get { return new Rectangle(0, 0, Bitmap.Width, Bitmap.Height); }
        }

        public ColorBgra this[int x, int y]
        {
            get { return ColorBgra.FromColor(Bitmap.GetPixel(x, y)); }
            set { Bitmap.SetPixel(x, y, value.ToColor()); }
        }
    }

    /// <summary>
    /// A surface and one Graphics that draws onto it.
    /// </summary>
    public class RenderArgs : System.IDisposable
    {
        public RenderArgs(Surface surface)
        {
            Surface = surface;
            Graphics = Graphics.FromImage(surface.Bitmap);
        }

        public Surface Surface { get; }

        public Graphics Graphics { get; }

        public Rectangle Bounds
        {
            get { return Surface.Bounds; }
        }

        /// <summary>
        /// Releases the Graphics; the surface stays its owner's.
        /// </summary>
        public void Dispose()
        {
            Graphics.Dispose();
        }
    }

    /// <summary>
    /// A selected area; here always one rectangle.
    /// </summary>
    public class PdnRegion
    {
        private readonly Rectangle bounds;

        public PdnRegion(Rectangle bounds)
        {
            this.bounds = bounds;
        }

        public Rectangle GetBoundsInt()
        {
            return bounds;
        }
    }
}
