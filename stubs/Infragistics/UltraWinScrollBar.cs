// Stands in for the Infragistics scroll bar look settings that the grid designers set.
// Written from the callers in this project, not from the vendor's code.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>Scroll bar look settings; held only (the grid keeps the system scroll bars).</summary>
    public class ScrollBarLook
    {
        private Appearance appearance = new Appearance();
        private Appearance buttonAppearance = new Appearance();
        private Appearance thumbAppearance = new Appearance();
        private Appearance trackAppearance = new Appearance();

        public ScrollBarLook()
        {
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); }
        }

        public Appearance ButtonAppearance
        {
            get { return buttonAppearance; }
            set { buttonAppearance = value ?? new Appearance(); }
        }

        public Appearance ThumbAppearance
        {
            get { return thumbAppearance; }
            set { thumbAppearance = value ?? new Appearance(); }
        }

        public Appearance TrackAppearance
        {
            get { return trackAppearance; }
            set { trackAppearance = value ?? new Appearance(); }
        }

        public DefaultableBoolean ShowMinMaxButtons { get; set; }
    }
}
