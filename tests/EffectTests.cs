using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PaintDotNet.Effects.Tests
{
    public class EffectTests
    {
        private static readonly Color Primary = Color.FromArgb(255, 0, 0);
        private static readonly Color Secondary = Color.FromArgb(0, 0, 255);
        private static readonly Color Background = Color.FromArgb(0, 128, 0);
        private static readonly Rectangle Selection = new Rectangle(40, 30, 200, 200);

        /// <summary>
        /// Renders as the host does: the token of the effect's own dialog, changed by the case, rendered
        /// in two calls over four strips of the selection. The destination starts blank, so what Render
        /// leaves alone stays blank.
        /// </summary>
        private static Surface Render(Rectangle selection, Action<SpiroGraphConfigToken> change)
        {
            SpiroGraph effect = new SpiroGraph();
            effect.EnvironmentParameters = new EffectEnvironmentParameters(
                ColorBgra.FromColor(Primary), ColorBgra.FromColor(Secondary), 6, new PdnRegion(selection));
            SpiroGraphConfigToken token = (SpiroGraphConfigToken)effect.CreateConfigDialog().EffectToken;
            change(token);

            Bitmap canvas = new Bitmap(300, 260);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                g.Clear(Background);
            }
            RenderArgs srcArgs = new RenderArgs(new Surface(canvas));
            RenderArgs dstArgs = new RenderArgs(new Surface(new Bitmap(300, 260)));
            Rectangle[] rois = new Rectangle[4];
            for (int i = 0; i < rois.Length; i++)
            {
                int top = selection.Top + i * selection.Height / 4;
                rois[i] = Rectangle.FromLTRB(selection.Left, top, selection.Right, selection.Top + (i + 1) * selection.Height / 4);
            }
            effect.Render(token, dstArgs, srcArgs, rois, 0, 2);
            effect.Render(token, dstArgs, srcArgs, rois, 2, 2);
            return dstArgs.Surface;
        }

        private static Surface Render(Action<SpiroGraphConfigToken> change)
        {
            return Render(Selection, change);
        }

        /// <summary>
        /// The pixel at an offset from the centre of the default selection.
        /// </summary>
        private static Color At(Surface surface, int dx, int dy)
        {
            return surface.Bitmap.GetPixel(140 + dx, 130 + dy);
        }

        private static void AssertColor(Color expected, Color actual)
        {
            Assert.Equal(expected.ToArgb(), actual.ToArgb());
        }

        [Fact]
        public void IsListedAsAConfigurableRenderEffectWithItsIcon()
        {
            Effect effect = new SpiroGraph();

            Assert.Equal("SpiroGraph", effect.Name);
            Assert.Equal("Render", effect.SubMenuName);
            Assert.Equal(EffectFlags.Configurable, effect.Flags);
            Assert.IsType<Bitmap>(effect.Image);
        }

        [Fact]
        public void DefaultDrawsNestedPolygonsInAlternatingColoursInsideTheSelectionOnly()
        {
            Surface result = Render(token => { });

            // From the centre to the right edge of the selection: the pure colours crossed, blends
            // at the edges left out.
            List<int> bands = new List<int>();
            for (int x = 140; x < Selection.Right; x++)
            {
                int colour = result.Bitmap.GetPixel(x, 130).ToArgb();
                bool pure = colour == Primary.ToArgb() || colour == Secondary.ToArgb() || colour == Background.ToArgb();
                if (pure && (bands.Count == 0 || bands[bands.Count - 1] != colour))
                {
                    bands.Add(colour);
                }
            }
            int p = Primary.ToArgb(), s = Secondary.ToArgb();
            // The innermost level and the outer one are primary; the selection shows through outside.
            Assert.Equal(p, bands[0]);
            Assert.Equal(new[] { p, s, p, s, p, Background.ToArgb() }, bands.Skip(bands.Count - 6));

            AssertColor(Background, result.Bitmap.GetPixel(Selection.Left, Selection.Top));
            AssertColor(Color.FromArgb(0), result.Bitmap.GetPixel(Selection.Left - 1, Selection.Top));
            AssertColor(Color.FromArgb(0), result.Bitmap.GetPixel(Selection.Right, Selection.Bottom - 1));
            AssertColor(Color.FromArgb(0), result.Bitmap.GetPixel(Selection.Left, Selection.Bottom));
        }

        [Fact]
        public void LineAndFillOptionsTakeTheirColours()
        {
            // (64, 47) lies on the outer polygon's edge, (90, 0) inside it away from any edge.
            Surface lines = Render(token => { token.checkb1 = true; token.checkb3 = false; });
            AssertColor(Primary, At(lines, 64, 47));
            AssertColor(Background, At(lines, 90, 0));

            Surface switched = Render(token => { token.checkb2 = true; token.checkb3 = false; });
            AssertColor(Secondary, At(switched, 64, 47));

            Surface blackAndWhite = Render(token => { token.checkb1 = true; token.checkb6 = true; });
            AssertColor(Color.FromArgb(0, 0, 0), At(blackAndWhite, 64, 47));
            AssertColor(Primary, At(blackAndWhite, 90, 0));

            // The outer gradient runs from the primary colour on the left to the secondary on the right.
            Surface gradient = Render(token => { token.checkb3 = false; token.checkb4 = true; });
            Color left = At(gradient, -76, 0), right = At(gradient, 86, 0);
            Assert.True(left.R > left.B && left.B > 0, "left " + left);
            Assert.True(right.B > right.R && right.R > 0, "right " + right);
        }

        [Fact]
        public void RotationZoomAndAnglesShapeThePolygon()
        {
            // By default the first vertex points right, 98 percent of the half size from the centre.
            Surface rotated = Render(token => token.amount5 = 90);
            AssertColor(Primary, At(rotated, 0, -92));
            AssertColor(Background, At(rotated, 92, 0));

            Surface zoomed = Render(token => token.amount4 = 50);
            AssertColor(Primary, At(zoomed, 45, 0));
            AssertColor(Background, At(zoomed, 55, 0));

            Surface square = Render(token => token.amount1 = 4);
            AssertColor(Primary, At(square, 0, 92));
            AssertColor(Background, At(Render(token => { }), 0, 92));
        }

        [Fact]
        public void FitRectangleSizeStretchesTheOuterPolygonToAnOffsetSelection()
        {
            Rectangle selection = new Rectangle(60, 40, 200, 100);
            Surface fitted = Render(selection, token => token.checkb5 = true);

            // The first vertex reaches the right edge at the centre's height (160, 90); the polygon
            // stays clear of the left and top edges.
            AssertColor(Primary, fitted.Bitmap.GetPixel(selection.Right - 5, 90));
            AssertColor(Background, fitted.Bitmap.GetPixel(selection.Left + 2, 90));
            AssertColor(Background, fitted.Bitmap.GetPixel(160, selection.Top + 2));
        }
    }
}
