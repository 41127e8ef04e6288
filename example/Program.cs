// Example host: does the host program's part for the plug-in, on the stand-in of the host's API in stubs/.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PaintDotNet;
using PaintDotNet.Effects;

namespace SpiroGraphHost
{
    public static class Program
    {
        /// <summary>
        /// Rows per strip handed to Render; the area is cut into horizontal strips of this height,
        /// and the last strip is shorter when the height is not a multiple of it.
        /// </summary>
        private const int StripHeight = 50;

        [STAThread]
        public static int Main(string[] args)
        {
            // Defaults for left-out arguments: black primary, white secondary, brush width 2, and
            // no selection, which later means the whole canvas.
            Surface source;
            PdnRegion selection = null;
            ColorBgra primary = ColorBgra.FromColor(Color.Black);
            ColorBgra secondary = ColorBgra.FromColor(Color.White);
            float brushWidth = 2;
            try
            {
                // INPUT and OUTPUT are required and up to four optional arguments may follow. A
                // count outside 2..6, like any parse or load failure below, ends in the catch,
                // which prints usage and returns 2.
                if (args.Length < 2 || args.Length > 6)
                {
                    throw new ArgumentException();
                }
                // An INPUT such as 300x200 makes a blank white canvas of that size; anything else
                // is read as an image file.
                Match size = Regex.Match(args[0], @"^(\d+)x(\d+)$");
                if (size.Success)
                {
                    Bitmap canvas = new Bitmap(int.Parse(size.Groups[1].Value), int.Parse(size.Groups[2].Value));
                    using (Graphics g = Graphics.FromImage(canvas))
                    {
                        g.Clear(Color.White);
                    }
                    source = new Surface(canvas);
                }
                else
                {
                    source = new Surface(Image.FromFile(args[0]));
                }
                if (args.Length > 2)
                {
                    int[] box = args[2].Split(',').Select(int.Parse).ToArray();
                    // A box with other than four numbers becomes Rectangle.Empty. IsEmpty is
                    // tested because the canvas bounds contain an empty rectangle at the origin,
                    // so Contains alone would let it through; a box reaching past the canvas is
                    // rejected too.
                    Rectangle bounds = box.Length == 4 ? new Rectangle(box[0], box[1], box[2], box[3]) : Rectangle.Empty;
                    if (bounds.IsEmpty || !source.Bounds.Contains(bounds))
                    {
                        throw new ArgumentException();
                    }
                    selection = new PdnRegion(bounds);
                }
                if (args.Length > 3)
                {
                    primary = ColorBgra.FromColor(ColorTranslator.FromHtml(args[3]));
                }
                if (args.Length > 4)
                {
                    secondary = ColorBgra.FromColor(ColorTranslator.FromHtml(args[4]));
                }
                if (args.Length > 5)
                {
                    // Invariant culture, so a width such as 2.5 parses with a dot whatever the
                    // machine's locale.
                    brushWidth = float.Parse(args[5], CultureInfo.InvariantCulture);
                }
            }
            catch (Exception)
            {
                Console.Error.WriteLine("usage: SpiroGraphHost INPUT OUTPUT [x,y,w,h] [#RRGGBB primary] [#RRGGBB secondary] [brush width]  (INPUT: an image file or WIDTHxHEIGHT)");
                return 2;
            }
            string output = args[1];

            // SpiroGraph.dll is loaded from the folder of this program's own assembly, and each
            // exported non-abstract Effect subclass in it is run in turn.
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            Assembly plugin = Assembly.LoadFrom(Path.Combine(folder, "SpiroGraph.dll"));
            foreach (Type type in plugin.GetExportedTypes().Where(t => t.IsSubclassOf(typeof(Effect)) && !t.IsAbstract))
            {
                Effect effect = (Effect)Activator.CreateInstance(type);
                Console.WriteLine("{0} > {1} (icon {2}x{3})", effect.SubMenuName, effect.Name, effect.Image.Width, effect.Image.Height);
                effect.EnvironmentParameters = new EffectEnvironmentParameters(primary, secondary, brushWidth, selection);

                EffectConfigToken token = null;
                // Effects without the Configurable flag render with a null token. A configurable
                // one gets its dialog's token, and a cancelled dialog skips that effect without
                // writing output.
                if ((effect.Flags & EffectFlags.Configurable) != 0)
                {
                    EffectConfigDialog dialog = effect.CreateConfigDialog();
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        Console.WriteLine("Cancelled: nothing was applied.");
                        continue;
                    }
                    token = dialog.EffectToken;
                }

                // The destination starts as a copy of the source, so pixels outside the strips
                // keep the input image.
                Surface destination = new Surface(source.Bitmap);
                // With no selection, GetSelection returns the whole canvas, so the area is then
                // the full image.
                Rectangle area = effect.EnvironmentParameters.GetSelection(source.Bounds).GetBoundsInt();
                // Ceiling division: an area 120 rows high gives (120 + 49) / 50 = 3 strips of 50,
                // 50 and 20 rows, the last clipped to area.Bottom.
                Rectangle[] strips = new Rectangle[(area.Height + StripHeight - 1) / StripHeight];
                for (int i = 0; i < strips.Length; i++)
                {
                    int top = area.Top + i * StripHeight;
                    strips[i] = Rectangle.FromLTRB(area.Left, top, area.Right, Math.Min(top + StripHeight, area.Bottom));
                }
                RenderArgs dstArgs = new RenderArgs(destination);
                RenderArgs srcArgs = new RenderArgs(source);
                for (int i = 0; i < strips.Length; i++)
                {
                    // One call per strip, top to bottom, each with startIndex i and length 1.
                    effect.Render(token, dstArgs, srcArgs, strips, i, 1);
                }
                // Saved as PNG whatever extension OUTPUT has.
                destination.Bitmap.Save(output, ImageFormat.Png);
                Console.WriteLine("Wrote " + Path.GetFullPath(output));
            }
            return 0;
        }
    }
}
