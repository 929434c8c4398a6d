// Stands in for the Infragistics status bar (UltraStatusBar and its panels).
// Written from the callers in this project, not from the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum KeyState { CapsLock, Insert, ScrollLock }

    public enum PanelSizingMode { Spring = 1 }

    public enum PanelStyle { DateTime = 1, KeyState = 2 }

    public enum ResizeStyle { None = 1 }

    /// <summary>Which key a KeyState panel shows.</summary>
    public class KeyStateInfo
    {
        private readonly UltraStatusPanel owner;
        private KeyState key;

        internal KeyStateInfo(UltraStatusPanel owner)
        {
            this.owner = owner;
        }

        public KeyState Key
        {
            get { return key; }
            set { key = value; owner.OnChanged(); }
        }
    }

    /// <summary>One panel of the status bar.</summary>
    public class UltraStatusPanel
    {
        private Appearance appearance = new Appearance();
        private bool visible = true;
        private int width = 100;
        private PanelSizingMode sizingMode;
        private PanelStyle style;
        private readonly KeyStateInfo keyStateInfo;

        public UltraStatusPanel()
        {
            keyStateInfo = new KeyStateInfo(this);
        }

        internal UltraStatusBar Owner { get; set; }

        public string Key { get; set; }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; OnChanged(); }
        }

        public KeyStateInfo KeyStateInfo
        {
            get { return keyStateInfo; }
        }

        public PanelSizingMode SizingMode
        {
            get { return sizingMode; }
            set { sizingMode = value; OnChanged(); }
        }

        public PanelStyle Style
        {
            get { return style; }
            set { style = value; OnChanged(); }
        }

        internal void OnChanged()
        {
            if (Owner != null)
                Owner.PanelsChanged();
        }

        // What the panel shows now.
        internal string DisplayText(out bool dim)
        {
            dim = false;
            switch (style)
            {
                case PanelStyle.DateTime:
                    return DateTime.Now.ToString();
                case PanelStyle.KeyState:
                    dim = !IsLocked(keyStateInfo.Key);
                    switch (keyStateInfo.Key)
                    {
                        case KeyState.Insert: return "INS";
                        case KeyState.ScrollLock: return "SCRL";
                        default: return "CAPS";
                    }
                // A panel of any style but DateTime or KeyState draws no text in this stub, unlike
                // Infragistics, whose Text style shows the panel's own text.
                default:
                    return string.Empty;
            }
        }

        private static bool IsLocked(KeyState key)
        {
            Keys keys = key == KeyState.Insert ? Keys.Insert : key == KeyState.ScrollLock ? Keys.Scroll : Keys.CapsLock;
            try
            {
                return Control.IsKeyLocked(keys);
            }
            catch (Exception)
            {
                // Some platforms cannot read a key's state.
                return false;
            }
        }
    }

    /// <summary>The panels of a status bar.</summary>
    public class StatusPanelsCollection
    {
        private readonly UltraStatusBar owner;
        private readonly List<UltraStatusPanel> panels = new List<UltraStatusPanel>();

        internal StatusPanelsCollection(UltraStatusBar owner)
        {
            this.owner = owner;
        }

        internal List<UltraStatusPanel> Items
        {
            get { return panels; }
        }

        public void AddRange(UltraStatusPanel[] panels)
        {
            if (panels == null)
                return;
            foreach (UltraStatusPanel panel in panels)
            {
                if (panel == null)
                    continue;
                panel.Owner = owner;
                this.panels.Add(panel);
            }
            owner.PanelsChanged();
        }
    }

    /// <summary>
    /// A bar docked at the bottom that draws its panels side by side: fixed-width panels at their
    /// Width, Spring panels sharing what is left; date/time and key state panels refresh each second.
    /// </summary>
    public class UltraStatusBar : Control, ISupportInitialize
    {
        private readonly StatusPanelsCollection panels;
        private readonly Timer clock = new Timer();
        private Appearance appearance;
        private Appearance panelAppearance;

        public UltraStatusBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Selectable, false);
            panels = new StatusPanelsCollection(this);
            Appearance = new Appearance();
            PanelAppearance = new Appearance();
            Dock = DockStyle.Bottom;
            Height = 23;
            clock.Interval = 1000;
            clock.Tick += delegate { Invalidate(); };
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = Watch(appearance, value); }
        }

        public Appearance PanelAppearance
        {
            get { return panelAppearance; }
            set { panelAppearance = Watch(panelAppearance, value); }
        }

        public Color ImageTransparentColor { get; set; }

        /// <summary>
        /// Only held here: this stub never draws a size grip, whereas Infragistics draws one in the
        /// bar's corner when this is True.
        /// </summary>
        public DefaultableBoolean SizeGripVisible { get; set; }

        public DefaultableBoolean UseOsThemes { get; set; }

        public int InterPanelSpacing { get; set; }

        public ResizeStyle ResizeStyle { get; set; }

        public StatusPanelsCollection Panels
        {
            get { return panels; }
        }

        public UIElementBorderStyle BorderStyle { get; set; }

        public UIElementBorderStyle BorderStylePanel { get; set; }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            PanelsChanged();
        }

        internal void PanelsChanged()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(PanelsChanged));
                return;
            }
            bool ticking = false;
            foreach (UltraStatusPanel panel in panels.Items)
            {
                if (panel.Visible && panel.Style != 0)
                    ticking = true;
            }
            clock.Enabled = ticking;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                clock.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Look.PaintBackground(g, ClientRectangle, appearance, BackColor);
            // Any border style other than None gives the same single line along the top in this
            // stub, unlike Infragistics, which draws the chosen style around the bar.
            if (BorderStyle != UIElementBorderStyle.None)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark))
                    g.DrawLine(pen, 0, 0, Width, 0);
            }

            List<UltraStatusPanel> shown = panels.Items.FindAll(p => p.Visible);
            int fixedWidth = 0;
            int springs = 0;
            foreach (UltraStatusPanel panel in shown)
            {
                if (panel.SizingMode == PanelSizingMode.Spring)
                    springs++;
                else
                    fixedWidth += panel.Width;
            }
            int spacing = Math.Max(0, InterPanelSpacing);
            int free = Math.Max(0, Width - fixedWidth - spacing * Math.Max(0, shown.Count - 1) - 2);
            int x = 1;
            foreach (UltraStatusPanel panel in shown)
            {
                int width = panel.SizingMode == PanelSizingMode.Spring ? free / springs : panel.Width;
                Rectangle bounds = new Rectangle(x, 2, width, Height - 4);
                PaintPanel(g, panel, bounds);
                x += width + spacing;
            }
        }

        private void PaintPanel(Graphics g, UltraStatusPanel panel, Rectangle bounds)
        {
            Appearance look = panel.Appearance.ImageBackground != null || !panel.Appearance.PaintBackColor.IsEmpty
                ? panel.Appearance : panelAppearance;
            Look.PaintBackground(g, bounds, look, Color.Empty);
            // Likewise, any panel border style other than None draws the same sunken 3D edge here,
            // not the style that was set.
            if (BorderStylePanel != UIElementBorderStyle.None)
                ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.SunkenOuter);

            bool dim;
            string text = panel.DisplayText(out dim);
            if (text.Length == 0)
                return;
            Color color = !panel.Appearance.ForeColor.IsEmpty ? panel.Appearance.ForeColor
                : !panelAppearance.ForeColor.IsEmpty ? panelAppearance.ForeColor : ForeColor;
            if (dim)
                color = SystemColors.GrayText;
            Font font = panel.Appearance.FontData.IsSet ? panel.Appearance.FontData.Apply(Font) : panelAppearance.FontData.Apply(Font);
            TextRenderer.DrawText(g, text, font, Rectangle.Inflate(bounds, -2, 0), color,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (font != Font)
                font.Dispose();
        }

        private Appearance Watch(Appearance old, Appearance value)
        {
            if (old != null)
                old.Changed -= AppearanceChanged;
            if (value == null)
                value = new Appearance();
            value.Changed += AppearanceChanged;
            AppearanceChanged(value, EventArgs.Empty);
            return value;
        }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new EventHandler(AppearanceChanged), sender, e);
                return;
            }
            if (appearance != null && appearance.FontData.IsSet)
                Font = appearance.FontData.Apply(Control.DefaultFont);
            Invalidate();
        }
    }
}
