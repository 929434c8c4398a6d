// Stands in for the shared Infragistics.Win types (Appearance, FontData and the enums the
// designers set). Written from the callers in this project, not from the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    // The forms import this namespace; nothing in it is used.
    internal static class SharedNamespace
    {
    }
}

namespace Infragistics.Win
{
    // Enums whose zero value is left unnamed read an unset property as "default".
    public enum Alpha { Opaque = 1, Transparent = 2, UseAlphaLevel = 3 }

    public enum AlphaBlendMode { Standard = 1 }

    public enum DefaultableBoolean { False = 1, True = 2 }

    public enum GradientStyle { None = 1 }

    public enum HAlign { Left = 1, Center = 2 }

    public enum VAlign { Top = 1, Middle = 2, Bottom = 3 }

    public enum ImageBackgroundStyle { Centered = 1, Stretched = 2, Tiled = 3 }

    public enum TextPlacement { BelowImage = 1 }

    public enum TextTrimming { Word = 1 }

    public enum UIElementBorderStyle { None = 1, Solid = 2, Dotted = 3, Rounded1Etched = 4 }

    public enum UIElementButtonStyle { FlatBorderless = 1, WindowsVistaButton = 2 }

    /// <summary>Font settings of an appearance; an unset part takes the control's font.</summary>
    public class FontData
    {
        private readonly Appearance owner;
        private float sizeInPoints;
        private string boldAsString;
        private string name;

        internal FontData(Appearance owner)
        {
            this.owner = owner;
        }

        public float SizeInPoints
        {
            get { return sizeInPoints; }
            set { sizeInPoints = value; owner.OnChanged(); }
        }

        public string BoldAsString
        {
            get { return boldAsString; }
            set { boldAsString = value; owner.OnChanged(); }
        }

        public string Name
        {
            get { return name; }
            set { name = value; owner.OnChanged(); }
        }

        internal bool IsSet
        {
            get { return sizeInPoints > 0 || !string.IsNullOrEmpty(name) || !string.IsNullOrEmpty(boldAsString); }
        }

        // The given font with this data's set parts laid over it.
        internal Font Apply(Font font)
        {
            if (!IsSet)
                return font;
            string family = string.IsNullOrEmpty(name) ? font.FontFamily.Name : name;
            float size = sizeInPoints > 0 ? sizeInPoints : font.SizeInPoints;
            FontStyle style = font.Style;
            bool bold;
            if (!string.IsNullOrEmpty(boldAsString) && bool.TryParse(boldAsString, out bold))
                style = bold ? style | FontStyle.Bold : style & ~FontStyle.Bold;
            try
            {
                return new Font(family, size, style, GraphicsUnit.Point);
            }
            catch (ArgumentException)
            {
                return new Font(font.FontFamily, size, style, GraphicsUnit.Point);
            }
        }
    }

    /// <summary>A set of look settings; controls that use one follow its changes.</summary>
    public class Appearance
    {
        private Alpha backColorAlpha;
        private Alpha borderAlpha;
        private Alpha foregroundAlpha;
        private Alpha themedElementAlpha;
        private Color backColor = Color.Empty;
        private Color backColor2 = Color.Empty;
        private Color borderColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private GradientStyle backGradientStyle;
        private HAlign imageHAlign;
        private HAlign textHAlign;
        private VAlign imageVAlign;
        private Image imageBackground;
        private ImageBackgroundStyle imageBackgroundStyle;
        private object image;
        private short alphaLevel;
        private TextTrimming textTrimming;
        private readonly FontData fontData;
        private readonly string key;

        public Appearance()
        {
            fontData = new FontData(this);
        }

        public Appearance(string key) : this()
        {
            this.key = key;
        }

        internal event EventHandler Changed;

        internal string Key
        {
            get { return key; }
        }

        internal void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public Alpha BackColorAlpha
        {
            get { return backColorAlpha; }
            set { backColorAlpha = value; OnChanged(); }
        }

        public Alpha BorderAlpha
        {
            get { return borderAlpha; }
            set { borderAlpha = value; OnChanged(); }
        }

        public Alpha ForegroundAlpha
        {
            get { return foregroundAlpha; }
            set { foregroundAlpha = value; OnChanged(); }
        }

        public Alpha ThemedElementAlpha
        {
            get { return themedElementAlpha; }
            set { themedElementAlpha = value; OnChanged(); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; OnChanged(); }
        }

        public Color BackColor2
        {
            get { return backColor2; }
            set { backColor2 = value; OnChanged(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; OnChanged(); }
        }

        public FontData FontData
        {
            get { return fontData; }
        }

        public GradientStyle BackGradientStyle
        {
            get { return backGradientStyle; }
            set { backGradientStyle = value; OnChanged(); }
        }

        public HAlign ImageHAlign
        {
            get { return imageHAlign; }
            set { imageHAlign = value; OnChanged(); }
        }

        public HAlign TextHAlign
        {
            get { return textHAlign; }
            set { textHAlign = value; OnChanged(); }
        }

        public VAlign ImageVAlign
        {
            get { return imageVAlign; }
            set { imageVAlign = value; OnChanged(); }
        }

        public Image ImageBackground
        {
            get { return imageBackground; }
            set { imageBackground = value; OnChanged(); }
        }

        public ImageBackgroundStyle ImageBackgroundStyle
        {
            get { return imageBackgroundStyle; }
            set { imageBackgroundStyle = value; OnChanged(); }
        }

        public object Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }

        public short AlphaLevel
        {
            get { return alphaLevel; }
            set { alphaLevel = value; OnChanged(); }
        }

        public TextTrimming TextTrimming
        {
            get { return textTrimming; }
            set { textTrimming = value; OnChanged(); }
        }

        // The back colour to paint, or Empty when none is set or it is see-through.
        internal Color PaintBackColor
        {
            get { return backColorAlpha == Alpha.Transparent ? Color.Empty : backColor; }
        }
    }

    // Drawing and look helpers shared by the controls of this library.
    internal static class Look
    {
        internal static ImageLayout LayoutOf(ImageBackgroundStyle style)
        {
            switch (style)
            {
                case ImageBackgroundStyle.Centered: return ImageLayout.Center;
                case ImageBackgroundStyle.Tiled: return ImageLayout.Tile;
                default: return ImageLayout.Stretch;
            }
        }

        // Fills a rectangle with an appearance's back colour and background image.
        internal static void PaintBackground(Graphics g, Rectangle bounds, Appearance appearance, Color fallback)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            Color back = appearance != null && !appearance.PaintBackColor.IsEmpty ? appearance.PaintBackColor : fallback;
            if (!back.IsEmpty && back.A > 0)
            {
                using (Brush brush = new SolidBrush(back))
                    g.FillRectangle(brush, bounds);
            }
            Image image = appearance != null ? appearance.ImageBackground : null;
            if (image == null)
                return;
            try
            {
                switch (appearance.ImageBackgroundStyle)
                {
                    case ImageBackgroundStyle.Tiled:
                        using (TextureBrush brush = new TextureBrush(image))
                        {
                            brush.TranslateTransform(bounds.X, bounds.Y);
                            g.FillRectangle(brush, bounds);
                        }
                        break;
                    case ImageBackgroundStyle.Centered:
                        g.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2, image.Width, image.Height);
                        break;
                    default:
                        g.DrawImage(image, bounds);
                        break;
                }
            }
            catch (Exception)
            {
                // A broken image leaves the plain background.
            }
        }
    }
}
