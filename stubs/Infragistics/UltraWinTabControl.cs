// Stands in for the Infragistics tab control (UltraTabControl, its tabs and tab pages).
// Written from the callers in this project, not from the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>The panel that holds one tab's controls.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTabPageControl()
        {
        }
    }

    /// <summary>The page of controls shared by all tabs; this project puts nothing on it.</summary>
    public class UltraTabSharedControlsPage : Panel
    {
        public UltraTabSharedControlsPage()
        {
        }
    }

    /// <summary>One tab: its caption, its page and whether it is shown.</summary>
    public class UltraTab
    {
        private Appearance appearance = new Appearance();
        private Appearance clientAreaAppearance = new Appearance();
        private bool visible = true;
        private string text = string.Empty;
        private UltraTabPageControl tabPage;

        public UltraTab()
        {
        }

        internal UltraTabControl Owner { get; set; }

        // The WinForms page that shows this tab.
        internal TabPage Host { get; set; }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); Changed(); }
        }

        public Appearance ClientAreaAppearance
        {
            get { return clientAreaAppearance; }
            set { clientAreaAppearance = value ?? new Appearance(); Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; Changed(); }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set { tabPage = value; Changed(); }
        }

        private void Changed()
        {
            if (Owner != null)
                Owner.SyncTabs();
        }
    }

    /// <summary>The tabs of a tab control.</summary>
    public class UltraTabsCollection
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> tabs = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        internal List<UltraTab> Items
        {
            get { return tabs; }
        }

        public UltraTab this[int index]
        {
            get { return tabs[index]; }
        }

        public void AddRange(UltraTab[] tabs)
        {
            if (tabs == null)
                return;
            foreach (UltraTab tab in tabs)
            {
                if (tab == null)
                    continue;
                tab.Owner = owner;
                this.tabs.Add(tab);
            }
            owner.SyncTabs();
        }
    }

    /// <summary>
    /// A tab control: a WinForms TabControl inside, one TabPage per visible UltraTab, each
    /// holding that tab's UltraTabPageControl.
    /// </summary>
    public class UltraTabControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Unlike Infragistics, whose tab control draws its own tabs, this stub shows them through
        /// a standard WinForms TabControl, so the tab headers look and behave as that control's do.
        /// </summary>
        private readonly TabControl inner = new TabControl();
        private readonly UltraTabsCollection tabs;
        private Appearance appearance = new Appearance();
        private Appearance clientAreaAppearance = new Appearance();
        private UltraTabSharedControlsPage sharedControlsPage;
        private bool initializing;
        private bool syncing;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
        }

        public Appearance Appearance
        {
            get { return appearance; }
            // Only held: the inner TabControl never takes this look, while Infragistics applies it
            // to the control and its tab headers.
            set { appearance = value ?? new Appearance(); }
        }

        public Appearance ClientAreaAppearance
        {
            get { return clientAreaAppearance; }
            set { clientAreaAppearance = value ?? new Appearance(); SyncTabs(); }
        }

        public DefaultableBoolean UseOsThemes { get; set; }

        public UltraTabsCollection Tabs
        {
            get { return tabs; }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get { return sharedControlsPage; }
            set
            {
                // Hidden here, so controls placed on the shared page never show, whereas in
                // Infragistics they appear on every tab.
                sharedControlsPage = value;
                if (value != null)
                    value.Visible = false;
            }
        }

        public UltraTab SelectedTab
        {
            get
            {
                TabPage page = inner.SelectedTab;
                return page == null ? null : tabs.Items.Find(t => t.Host == page);
            }
            set
            {
                if (value == null || value.Host == null || !inner.TabPages.Contains(value.Host))
                    return;
                inner.SelectedTab = value.Host;
            }
        }

        public UltraTab ActiveTab
        {
            get { return SelectedTab; }
            // ActiveTab just mirrors SelectedTab in this stub, whereas Infragistics tracks the
            // active tab separately from the selected one.
            set { SelectedTab = value; }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            SyncTabs();
        }

        // The designer resumes layout without performing it, so the inner control is placed here.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabSharedControlsPage)
                e.Control.Visible = false;
            else if (e.Control is UltraTabPageControl)
                SyncTabs();
        }

        // Puts each tab's page into its TabPage and shows the visible tabs, in order.
        internal void SyncTabs()
        {
            if (initializing || syncing)
                return;
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(SyncTabs));
                return;
            }
            syncing = true;
            try
            {
                List<TabPage> wanted = new List<TabPage>();
                foreach (UltraTab tab in tabs.Items)
                {
                    if (tab.Host == null)
                        tab.Host = new TabPage();
                    tab.Host.Text = tab.Text;
                    UltraTabPageControl page = tab.TabPage;
                    if (page != null)
                    {
                        if (page.Parent != tab.Host)
                            tab.Host.Controls.Add(page);
                        page.Dock = DockStyle.Fill;
                        page.Visible = true;
                        ApplyClientArea(tab, page);
                    }
                    if (tab.Visible)
                        wanted.Add(tab.Host);
                }

                bool same = wanted.Count == inner.TabPages.Count;
                for (int i = 0; same && i < wanted.Count; i++)
                    same = inner.TabPages[i] == wanted[i];
                if (same)
                    return;

                TabPage selected = inner.SelectedTab;
                inner.SuspendLayout();
                inner.TabPages.Clear();
                inner.TabPages.AddRange(wanted.ToArray());
                if (selected != null && wanted.Contains(selected))
                    inner.SelectedTab = selected;
                inner.ResumeLayout();
            }
            finally
            {
                syncing = false;
            }
        }

        private void ApplyClientArea(UltraTab tab, UltraTabPageControl page)
        {
            Appearance look = tab.ClientAreaAppearance.ImageBackground != null || !tab.ClientAreaAppearance.BackColor.IsEmpty
                ? tab.ClientAreaAppearance : clientAreaAppearance;
            try
            {
                if (!look.BackColor.IsEmpty)
                    page.BackColor = look.BackColor;
            }
            catch (ArgumentException)
            {
                // A colour the page cannot take leaves its own.
            }
            if (look.ImageBackground != null)
            {
                page.BackgroundImage = look.ImageBackground;
                page.BackgroundImageLayout = Look.LayoutOf(look.ImageBackgroundStyle);
            }
        }
    }
}
