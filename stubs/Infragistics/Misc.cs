// Stands in for the Infragistics expandable group box (UltraExpandableGroupBox and its panel).
// Written from the callers in this project, not from the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { RoundedSolid = 1, Office2007RibbonBorder = 2 }

    public enum GroupBoxExpansionIndicator { Near = 1, None = 2 }

    public enum GroupBoxViewStyle { Office2003 = 1 }

    /// <summary>
    /// A box with a header line (its Text) over a panel; it collapses to the header and expands
    /// back to its expanded size, by code or by a click on the header.
    /// </summary>
    public class UltraExpandableGroupBox : Control, ISupportInitialize
    {
        private const int IndicatorWidth = 16;

        private bool expanded = true;
        private Size expandedSize;
        private Appearance appearance;
        private Appearance contentAreaAppearance;
        private Appearance headerAppearance;

        public UltraExpandableGroupBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Appearance = new Appearance();
            ContentAreaAppearance = new Appearance();
            HeaderAppearance = new Appearance();
        }

        public event CancelEventHandler ExpandedStateChanging;

        public event EventHandler ExpandedStateChanged;

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = Watch(appearance, value); }
        }

        public Appearance ContentAreaAppearance
        {
            get { return contentAreaAppearance; }
            set { contentAreaAppearance = Watch(contentAreaAppearance, value); }
        }

        public Appearance HeaderAppearance
        {
            get { return headerAppearance; }
            set { headerAppearance = Watch(headerAppearance, value); }
        }

        public GroupBoxBorderStyle BorderStyle { get; set; }

        /// <summary>
        /// Held only: painting ignores it, whereas the Infragistics box changes its drawn look with
        /// the view style.
        /// </summary>
        public GroupBoxViewStyle ViewStyle { get; set; }

        public UIElementBorderStyle HeaderBorderStyle { get; set; }

        public GroupBoxExpansionIndicator ExpansionIndicator
        {
            get { return indicator; }
            set { indicator = value; Invalidate(); }
        }

        private GroupBoxExpansionIndicator indicator;

        /// <summary>The size the box has while expanded; kept while it is collapsed.</summary>
        public Size ExpandedSize
        {
            get { return expanded ? Size : expandedSize; }
            set { expandedSize = value; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded)
                    return;
                CancelEventArgs changing = new CancelEventArgs();
                CancelEventHandler handler = ExpandedStateChanging;
                if (handler != null)
                    handler(this, changing);
                if (changing.Cancel)
                    return;
                if (value)
                {
                    expanded = true;
                    if (expandedSize.Height > HeaderHeight)
                        Height = expandedSize.Height;
                    ShowPanels(true);
                }
                else
                {
                    expandedSize = Size;
                    expanded = false;
                    ShowPanels(false);
                    Height = HeaderHeight + 1;
                }
                Invalidate();
                EventHandler changed = ExpandedStateChanged;
                if (changed != null)
                    changed(this, EventArgs.Empty);
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                int header = HeaderHeight;
                return new Rectangle(1, header, Math.Max(0, Width - 2), Math.Max(0, Height - header - 1));
            }
        }

        private int HeaderHeight
        {
            get { return Math.Max(20, Font.Height + 8); }
        }

        private bool ShowsIndicator
        {
            get { return indicator != GroupBoxExpansionIndicator.None; }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            PerformLayout();
        }

        // The designer resumes layout without performing it, so the panel is placed here.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraExpandableGroupBoxPanel)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.Visible = expanded;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight && ShowsIndicator)
                Expanded = !Expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int header = HeaderHeight;
            Appearance content = contentAreaAppearance.ImageBackground != null || !contentAreaAppearance.PaintBackColor.IsEmpty
                ? contentAreaAppearance : appearance;
            Look.PaintBackground(g, new Rectangle(0, header, Width, Height - header), content, BackColor);
            Rectangle headerBounds = new Rectangle(0, 0, Width, header);
            Look.PaintBackground(g, headerBounds, headerAppearance, SystemColors.Control);

            int textLeft = 6;
            if (ShowsIndicator)
            {
                int cx = 6 + IndicatorWidth / 2 - 2;
                int cy = header / 2;
                Point[] arrow = expanded
                    ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) }
                    : new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx + 3, cy) };
                using (Brush brush = new SolidBrush(TextColor))
                    g.FillPolygon(brush, arrow);
                textLeft += IndicatorWidth;
            }
            Rectangle textBounds = new Rectangle(textLeft, 0, Math.Max(0, Width - textLeft - 4), header);
            Font font = headerAppearance.FontData.Apply(Font);
            TextRenderer.DrawText(g, Text, font, textBounds, TextColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            if (font != Font)
                font.Dispose();

            Color border = BorderColor;
            using (Pen pen = new Pen(border))
            {
                // Every non-zero border style draws the same square one-pixel rectangle here,
                // unlike Infragistics, which draws each style differently, for example with
                // rounded corners for RoundedSolid.
                if (BorderStyle != 0)
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                if (HeaderBorderStyle != UIElementBorderStyle.None && expanded)
                    g.DrawLine(pen, 0, header - 1, Width - 1, header - 1);
            }
        }

        private Color TextColor
        {
            get
            {
                if (!headerAppearance.ForeColor.IsEmpty)
                    return headerAppearance.ForeColor;
                return appearance.ForeColor.IsEmpty ? ForeColor : appearance.ForeColor;
            }
        }

        private Color BorderColor
        {
            get
            {
                if (!appearance.BorderColor.IsEmpty)
                    return appearance.BorderColor;
                if (!contentAreaAppearance.BorderColor.IsEmpty)
                    return contentAreaAppearance.BorderColor;
                return SystemColors.ControlDark;
            }
        }

        private void ShowPanels(bool show)
        {
            foreach (Control child in Controls)
            {
                if (child is UltraExpandableGroupBoxPanel)
                    child.Visible = show;
            }
        }

        private Appearance Watch(Appearance old, Appearance value)
        {
            if (old != null)
                old.Changed -= AppearanceChanged;
            if (value == null)
                value = new Appearance();
            value.Changed += AppearanceChanged;
            Invalidate();
            return value;
        }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke(new MethodInvoker(Invalidate));
            else
                Invalidate();
        }
    }

    /// <summary>The panel of an expandable group box: it fills the box under the header.</summary>
    public class UltraExpandableGroupBoxPanel : Panel
    {
        public UltraExpandableGroupBoxPanel()
        {
        }
    }
}
