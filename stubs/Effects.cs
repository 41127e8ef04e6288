// Stand-in for the host's API: a plain replacement written from this plug-in's calls, not the host's own code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PaintDotNet.Effects
{
    /// <summary>
    /// An effect's settings, handed from its dialog to Render.
    /// </summary>
    public abstract class EffectConfigToken
    {
        protected EffectConfigToken()
        {
        }

        protected EffectConfigToken(EffectConfigToken copyMe)
        {
        }

        public abstract object Clone();
    }

    [Flags]
    public enum EffectFlags
    {
        None = 0,
        Configurable = 1
    }

    public static class SubmenuNames
    {
        public const string Render = "Render";
    }

    /// <summary>
    /// What the host hands an effect before it renders: its palette, brush width and selection.
    /// </summary>
    public class EffectEnvironmentParameters
    {
        private readonly PdnRegion selection;

        /// <param name="selection">null when nothing is selected</param>
        public EffectEnvironmentParameters(ColorBgra primaryColor, ColorBgra secondaryColor, float brushWidth, PdnRegion selection)
        {
            PrimaryColor = primaryColor;
            SecondaryColor = secondaryColor;
            BrushWidth = brushWidth;
            this.selection = selection;
        }

        public ColorBgra PrimaryColor { get; }

        public ColorBgra SecondaryColor { get; }

        public float BrushWidth { get; }

        /// <summary>
        /// The selection, or the whole canvas when nothing is selected.
        /// </summary>
        public PdnRegion GetSelection(Rectangle canvasBounds)
        {
            return selection ?? new PdnRegion(canvasBounds);
        }
    }

    /// <summary>
    /// An effect as the host lists it in its menus and runs it.
    /// </summary>
    public abstract class Effect
    {
        protected Effect(string name, Image image, string subMenuName, EffectFlags flags)
        {
            Name = name;
            Image = image;
            SubMenuName = subMenuName;
            Flags = flags;
        }

        public string Name { get; }

        public Image Image { get; }

        public string SubMenuName { get; }

        public EffectFlags Flags { get; }

        public EffectEnvironmentParameters EnvironmentParameters { get; set; }

        public virtual EffectConfigDialog CreateConfigDialog()
        {
            return null;
        }

        public abstract void Render(EffectConfigToken parameters, RenderArgs dstArgs, RenderArgs srcArgs, Rectangle[] rois, int startIndex, int length);
    }

    /// <summary>
    /// An effect's settings dialog. It starts with the token of InitialInitToken and shows its current
    /// token when it opens.
    /// </summary>
    public class EffectConfigDialog : Form
    {
        protected EffectConfigToken theEffectToken;

        public EffectConfigDialog()
        {
            InitialInitToken();
        }

        /// <summary>
        /// Setting it shows the given token in the controls. Each control change rewrites the dialog's
        /// token from all controls, so the dialog keeps a copy and the given token is only read.
        /// </summary>
        public EffectConfigToken EffectToken
        {
            get { return theEffectToken; }
            set
            {
                theEffectToken = (EffectConfigToken)value.Clone();
                InitDialogFromToken(value);
            }
        }

        protected virtual void InitialInitToken()
        {
        }

        protected virtual void InitTokenFromDialog()
        {
        }

        protected virtual void InitDialogFromToken(EffectConfigToken effectToken)
        {
        }

        /// <summary>
        /// Writes the controls into the token.
        /// </summary>
        protected void FinishTokenUpdate()
        {
            InitTokenFromDialog();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            EffectToken = theEffectToken;
        }
    }
}
