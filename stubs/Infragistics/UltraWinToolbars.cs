// Stands in for the Infragistics toolbars manager (UltraToolbarsManager, its toolbars, tools and
// dock areas). Written from the callers in this project, not from the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top = 1, Bottom = 2, Left = 3, Right = 4 }

    public enum DropDownArrowStyle { Standard = 1 }

    public enum RuntimeCustomizationOptions { None = 1 }

    public enum ToolbarStyle { OfficeXP = 1 }

    public enum ToolDisplayStyle { ImageAndText = 1, TextOnlyAlways = 2 }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    public class ToolEventArgs : EventArgs
    {
        private readonly ToolBase tool;

        internal ToolEventArgs(ToolBase tool)
        {
            this.tool = tool;
        }

        public ToolBase Tool
        {
            get { return tool; }
        }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        internal ToolClickEventArgs(ToolBase tool) : base(tool)
        {
        }
    }

    public class AppearancesSmall
    {
        private readonly SharedProps owner;
        private Appearance appearance = new Appearance();

        internal AppearancesSmall(SharedProps owner)
        {
            this.owner = owner;
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); owner.OnChanged(); }
        }
    }

    public class AppearancesLarge
    {
        internal AppearancesLarge()
        {
            Appearance = new Appearance();
            AppearanceOnMenu = new Appearance();
        }

        public Appearance Appearance { get; set; }

        public Appearance AppearanceOnMenu { get; set; }
    }

    public class InstanceProps
    {
        internal InstanceProps()
        {
        }

        public bool IsFirstInGroup { get; set; }
    }

    public class PopupMenuSettings
    {
        internal PopupMenuSettings()
        {
        }

        public DefaultableBoolean IsSideStripVisible { get; set; }
    }

    /// <summary>
    /// The settings of a tool that every place showing it shares: a change shows at once in each
    /// menu item and button made for the tool.
    /// </summary>
    public class SharedProps
    {
        private readonly AppearancesSmall appearancesSmall;
        private readonly AppearancesLarge appearancesLarge = new AppearancesLarge();
        private bool enabled = true;
        private bool visible = true;
        private Shortcut shortcut = Shortcut.None;
        private string caption;
        private string toolTipText;
        private ToolDisplayStyle displayStyle;

        internal SharedProps()
        {
            appearancesSmall = new AppearancesSmall(this);
        }

        internal event EventHandler Changed;

        internal void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public AppearancesLarge AppearancesLarge
        {
            get { return appearancesLarge; }
        }

        public AppearancesSmall AppearancesSmall
        {
            get { return appearancesSmall; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public Shortcut Shortcut
        {
            get { return shortcut; }
            set { shortcut = value; OnChanged(); }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public string Category { get; set; }

        public string CustomizerCaption { get; set; }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; OnChanged(); }
        }

        public ToolDisplayStyle DisplayStyle
        {
            get { return displayStyle; }
            set { displayStyle = value; OnChanged(); }
        }

        internal Image SmallImage
        {
            get { return appearancesSmall.Appearance.Image as Image; }
        }
    }

    /// <summary>
    /// A tool. The manager's Tools hold the root tools; a tool of the same key in a toolbar or a
    /// popup menu is an instance of the root one and shares its SharedProps.
    /// </summary>
    public abstract class ToolBase
    {
        private readonly string key;
        private readonly SharedProps ownProps = new SharedProps();
        private readonly InstanceProps instanceProps = new InstanceProps();

        internal ToolBase(string key)
        {
            this.key = key ?? string.Empty;
        }

        // The collection this tool was added to.
        internal ToolsCollection Collection { get; set; }

        internal UltraToolbarsManager Manager
        {
            get { return Collection == null ? null : Collection.Manager; }
        }

        // The manager's tool of this key, or this tool when there is none.
        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager manager = Manager;
                ToolBase root = manager == null ? null : manager.Tools[key];
                return root ?? this;
            }
        }

        public string Key
        {
            get { return key; }
        }

        public InstanceProps InstanceProps
        {
            get { return instanceProps; }
        }

        public SharedProps SharedProps
        {
            get
            {
                ToolBase root = Root;
                return root == this ? ownProps : root.SharedProps;
            }
        }

        public bool OwnerIsToolbar
        {
            get
            {
                UltraToolbar toolbar = Collection == null ? null : Collection.Owner as UltraToolbar;
                return toolbar != null && !toolbar.IsMainMenuBar;
            }
        }

        public bool OwnerIsMenu
        {
            get
            {
                if (Collection == null)
                    return false;
                UltraToolbar toolbar = Collection.Owner as UltraToolbar;
                return Collection.Owner is PopupMenuTool || (toolbar != null && toolbar.IsMainMenuBar);
            }
        }
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }
    }

    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;
        private readonly PopupMenuSettings settings = new PopupMenuSettings();

        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection(this);
        }

        public DropDownArrowStyle DropDownArrowStyle { get; set; }

        public PopupMenuSettings Settings
        {
            get { return settings; }
        }

        public ToolsCollection Tools
        {
            get { return tools; }
        }
    }

    /// <summary>Tools held by the manager, a toolbar or a popup menu; found by key.</summary>
    public class ToolsCollection
    {
        private readonly object owner;
        private readonly List<ToolBase> tools = new List<ToolBase>();

        internal ToolsCollection(object owner)
        {
            this.owner = owner;
        }

        internal object Owner
        {
            get { return owner; }
        }

        internal List<ToolBase> Items
        {
            get { return tools; }
        }

        internal UltraToolbarsManager Manager
        {
            get
            {
                UltraToolbarsManager manager = owner as UltraToolbarsManager;
                if (manager != null)
                    return manager;
                UltraToolbar toolbar = owner as UltraToolbar;
                if (toolbar != null)
                    return toolbar.Manager;
                PopupMenuTool popup = owner as PopupMenuTool;
                return popup == null ? null : popup.Manager;
            }
        }

        /// <summary>The tool with this key, or null when there is none.</summary>
        public ToolBase this[string key]
        {
            get
            {
                if (key == null)
                    return null;
                ToolBase found = tools.Find(t => string.Equals(t.Key, key, StringComparison.Ordinal));
                return found ?? tools.Find(t => string.Equals(t.Key, key, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void AddRange(ToolBase[] tools)
        {
            if (tools == null)
                return;
            foreach (ToolBase tool in tools)
            {
                if (tool == null)
                    continue;
                tool.Collection = this;
                this.tools.Add(tool);
            }
            UltraToolbarsManager manager = owner as UltraToolbarsManager;
            if (manager != null)
                manager.ToolsChanged();
        }
    }

    public class ToolbarSettings
    {
        internal ToolbarSettings()
        {
        }

        public Appearance Appearance { get; set; }

        public DefaultableBoolean AllowCustomize { get; set; }

        public DefaultableBoolean AllowDockBottom { get; set; }

        public DefaultableBoolean AllowDockLeft { get; set; }

        public DefaultableBoolean AllowDockRight { get; set; }

        public DefaultableBoolean AllowDockTop { get; set; }

        public DefaultableBoolean AllowFloating { get; set; }

        public DefaultableBoolean AllowHiding { get; set; }

        public DefaultableBoolean FillEntireRow { get; set; }

        public TextPlacement CaptionPlacement { get; set; }

        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    /// <summary>A toolbar: the main menu bar (a MenuStrip) or a row of buttons (a ToolStrip).</summary>
    public class UltraToolbar
    {
        private readonly string key;
        private readonly ToolsCollection tools;
        private readonly ToolbarSettings settings = new ToolbarSettings();

        public UltraToolbar(string key)
        {
            this.key = key;
            tools = new ToolsCollection(this);
            Text = key;
        }

        internal UltraToolbarsManager Manager { get; set; }

        internal string Key
        {
            get { return key; }
        }

        public bool IsMainMenuBar { get; set; }

        public bool ShowInToolbarList { get; set; }

        /// <summary>
        /// Used by this stub only to order the bars in Rebuild; every toolbar gets a full-width row
        /// of its own, while the real manager puts toolbars that share a DockedRow side by side in
        /// column order.
        /// </summary>
        public int DockedColumn { get; set; }

        public int DockedRow { get; set; }

        /// <summary>
        /// FloatingLocation and FloatingSize are never read by this stub, which cannot float a
        /// toolbar; every bar is docked at the top of the form.
        /// </summary>
        public Point FloatingLocation { get; set; }

        public Size FloatingSize { get; set; }

        public string Text { get; set; }

        public ToolbarSettings Settings
        {
            get { return settings; }
        }

        public ToolsCollection Tools
        {
            get { return tools; }
        }
    }

    public class ToolbarsCollection
    {
        private readonly UltraToolbarsManager owner;
        private readonly List<UltraToolbar> toolbars = new List<UltraToolbar>();

        internal ToolbarsCollection(UltraToolbarsManager owner)
        {
            this.owner = owner;
        }

        internal List<UltraToolbar> Items
        {
            get { return toolbars; }
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            if (toolbars == null)
                return;
            foreach (UltraToolbar toolbar in toolbars)
            {
                if (toolbar == null)
                    continue;
                toolbar.Manager = owner;
                this.toolbars.Add(toolbar);
            }
            owner.ToolsChanged();
        }
    }

    /// <summary>
    /// A strip along one edge of the form that holds the manager's bars; the top one hosts the
    /// menu bar and the toolbars and takes their height, the others stay empty.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition;
        private UltraToolbarsManager toolbarsManager;

        public UltraToolbarsDockArea()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        public DockedPosition DockedPosition
        {
            get { return dockedPosition; }
            set
            {
                dockedPosition = value;
                switch (value)
                {
                    case DockedPosition.Top: Dock = DockStyle.Top; break;
                    case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
                    case DockedPosition.Left: Dock = DockStyle.Left; break;
                    case DockedPosition.Right: Dock = DockStyle.Right; break;
                }
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return toolbarsManager; }
            set
            {
                if (toolbarsManager == value)
                    return;
                if (toolbarsManager != null)
                    toolbarsManager.RemoveDockArea(this);
                toolbarsManager = value;
                if (value != null)
                    value.AddDockArea(this);
            }
        }
    }

    /// <summary>
    /// Shows the tools to the user: the main menu bar as a MenuStrip, the other toolbars as
    /// ToolStrips on the form it is docked within, and popup menus as context menus; a click on a
    /// tool raises ToolClick.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize, IPersistComponentSettings
    {
        // How each shown item maps back to its tool.
        private sealed class ItemBinding
        {
            internal ToolBase Tool;
            internal SharedProps Props;
            internal bool OnToolbar;
            internal UltraToolbar Toolbar;
        }

        private const int MaxMenuDepth = 8;

        private readonly ToolsCollection tools;
        private readonly ToolbarsCollection toolbars;
        private readonly ToolbarSettings toolbarSettings = new ToolbarSettings();
        private readonly PopupMenuSettings menuSettings = new PopupMenuSettings();
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private readonly List<ToolStrip> strips = new List<ToolStrip>();
        private readonly List<ToolStripItem> items = new List<ToolStripItem>();
        private readonly List<SharedProps> watched = new List<SharedProps>();
        private readonly Dictionary<string, ContextMenuStrip> contextMenus = new Dictionary<string, ContextMenuStrip>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<Control, string> contextTargets = new Dictionary<Control, string>();
        private Appearance appearance = new Appearance();
        private ContainerControl dockWithinContainer;
        private UltraToolbarsDockArea topHost;
        private bool initializing;
        private bool built;
        private bool enabled = true;

        public UltraToolbarsManager(IContainer container)
        {
            tools = new ToolsCollection(this);
            toolbars = new ToolbarsCollection(this);
            ImageSizeSmall = new Size(16, 16);
            if (container != null)
                container.Add(this);
        }

        public event ToolClickEventHandler ToolClick;

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                OnUiThread(delegate
                {
                    foreach (ToolStrip strip in strips)
                        strip.Enabled = value;
                });
            }
        }

        /// <summary>
        /// Stored but never read by this stub, so toolbars can never be moved here whatever its
        /// value; in the real manager, false lets the user drag toolbars to other rows or edges.
        /// </summary>
        public bool LockToolbars { get; set; }

        /// <summary>
        /// Stored but never read here, and LoadComponentSettings and SaveComponentSettings do
        /// nothing even when it is true; the real manager uses it to persist the user's toolbar
        /// layout under SettingsKey.
        /// </summary>
        public bool SaveSettings { get; set; }

        /// <summary>
        /// Ignored by this stub, so no quick customize button appears at the end of any bar, unlike
        /// the real manager, which shows one when this is true.
        /// </summary>
        public bool ShowQuickCustomizeButton { get; set; }

        public ContainerControl DockWithinContainer
        {
            get { return dockWithinContainer; }
            set
            {
                dockWithinContainer = value;
                Rebuild();
            }
        }

        public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

        public int DesignerFlags { get; set; }

        public int ShowFullMenusDelay { get; set; }

        public PopupMenuSettings MenuSettings
        {
            get { return menuSettings; }
        }

        /// <summary>
        /// Stored but never read; the stub offers no runtime customizing of toolbars or menus
        /// whatever this holds.
        /// </summary>
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

        public Size ImageSizeSmall { get; set; }

        public string SettingsKey { get; set; }

        public ToolbarsCollection Toolbars
        {
            get { return toolbars; }
        }

        public ToolbarSettings ToolbarSettings
        {
            get { return toolbarSettings; }
        }

        /// <summary>
        /// Never read by this stub: bars are drawn by the WinForms ToolStrip renderers, or the
        /// system renderer when a solid back colour is set, not in the Office style the real
        /// manager paints.
        /// </summary>
        public ToolbarStyle Style { get; set; }

        public ToolsCollection Tools
        {
            get { return tools; }
        }

        // The toolbars are locked and cannot be rearranged, so there is nothing to keep.
        public void LoadComponentSettings()
        {
        }

        /// <summary>
        /// Writes nothing in this stub, unlike the real manager, which saves the toolbar layout
        /// when SaveSettings is true.
        /// </summary>
        public void SaveComponentSettings()
        {
        }

        void IPersistComponentSettings.ResetComponentSettings()
        {
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            Rebuild();
        }

        /// <summary>Makes the popup menu of this key the control's context menu.</summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            if (control == null)
                return;
            contextTargets[control] = popupMenuKey;
            if (!initializing)
                control.ContextMenuStrip = ContextMenuFor(popupMenuKey);
        }

        internal void AddDockArea(UltraToolbarsDockArea area)
        {
            if (!dockAreas.Contains(area))
                dockAreas.Add(area);
            if (built)
                Rebuild();
        }

        internal void RemoveDockArea(UltraToolbarsDockArea area)
        {
            dockAreas.Remove(area);
        }

        internal void ToolsChanged()
        {
            if (built)
                Rebuild();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TearDown();
                foreach (ContextMenuStrip menu in contextMenus.Values)
                    menu.Dispose();
                contextMenus.Clear();
                contextTargets.Clear();
            }
            base.Dispose(disposing);
        }

        // Builds the strips from the toolbars and the context menus from the popups.
        private void Rebuild()
        {
            if (initializing || dockWithinContainer == null)
                return;
            if (dockWithinContainer.IsHandleCreated && dockWithinContainer.InvokeRequired)
            {
                dockWithinContainer.BeginInvoke(new MethodInvoker(Rebuild));
                return;
            }
            TearDown();
            built = true;

            List<UltraToolbar> ordered = new List<UltraToolbar>(toolbars.Items);
            ordered.Sort((a, b) => a.IsMainMenuBar != b.IsMainMenuBar ? (a.IsMainMenuBar ? -1 : 1)
                : a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
            foreach (UltraToolbar toolbar in ordered)
                strips.Add(toolbar.IsMainMenuBar ? BuildMenuBar(toolbar) : BuildToolbar(toolbar));

            topHost = dockAreas.Find(a => a.DockedPosition == DockedPosition.Top && !a.IsDisposed);
            Control host = (Control)topHost ?? dockWithinContainer;
            host.SuspendLayout();
            // A control added later docks first, so the bottom row goes in first.
            for (int i = strips.Count - 1; i >= 0; i--)
            {
                strips[i].Dock = DockStyle.Top;
                strips[i].Enabled = enabled;
                host.Controls.Add(strips[i]);
                strips[i].SizeChanged += StripSizeChanged;
            }
            host.ResumeLayout(true);
            // The stub's toolbars carry no dock edge, so every bar is stacked in the top area and
            // the bottom, left and right areas are shrunk to nothing; the real manager shows
            // toolbars docked to those edges in their areas.
            foreach (UltraToolbarsDockArea area in dockAreas)
            {
                if (area == topHost)
                    continue;
                if (area.DockedPosition == DockedPosition.Left || area.DockedPosition == DockedPosition.Right)
                    area.Width = 0;
                else
                    area.Height = 0;
            }
            FitTopHost();

            Form form = dockWithinContainer as Form;
            MenuStrip menuBar = strips.Find(s => s is MenuStrip) as MenuStrip;
            if (form != null && menuBar != null)
                form.MainMenuStrip = menuBar;

            foreach (ContextMenuStrip menu in contextMenus.Values)
                menu.Dispose();
            contextMenus.Clear();
            foreach (KeyValuePair<Control, string> target in contextTargets)
                target.Key.ContextMenuStrip = ContextMenuFor(target.Value);
        }

        private void TearDown()
        {
            foreach (SharedProps props in watched)
                props.Changed -= PropsChanged;
            watched.Clear();
            items.Clear();
            foreach (ToolStrip strip in strips)
            {
                strip.SizeChanged -= StripSizeChanged;
                if (strip.Parent != null)
                    strip.Parent.Controls.Remove(strip);
                strip.Dispose();
            }
            strips.Clear();
        }

        private void StripSizeChanged(object sender, EventArgs e)
        {
            FitTopHost();
        }

        // The top dock area takes the height of the bars it holds.
        private void FitTopHost()
        {
            if (topHost == null)
                return;
            int height = 0;
            foreach (ToolStrip strip in strips)
                height += strip.Height;
            if (topHost.Height != height)
                topHost.Height = height;
        }

        private MenuStrip BuildMenuBar(UltraToolbar toolbar)
        {
            MenuStrip strip = new MenuStrip();
            StyleStrip(strip, toolbar);
            AddItems(strip.Items, toolbar.Tools, toolbar, false, 0);
            ShowBackgroundThrough(strip);
            return strip;
        }

        private ToolStrip BuildToolbar(UltraToolbar toolbar)
        {
            ToolStrip strip = new ToolStrip();
            StyleStrip(strip, toolbar);
            strip.GripStyle = ToolStripGripStyle.Hidden;
            AddItems(strip.Items, toolbar.Tools, toolbar, true, 0);
            ShowBackgroundThrough(strip);
            // Captions below images need the height of both; Mono's automatic size leaves the
            // image out, so the height is set here.
            foreach (ToolStripItem item in strip.Items)
            {
                if (item.Image != null && item.DisplayStyle == ToolStripItemDisplayStyle.ImageAndText
                    && item.TextImageRelation == TextImageRelation.ImageAboveText)
                {
                    strip.AutoSize = false;
                    strip.Height = strip.ImageScalingSize.Height + strip.Font.Height + 14;
                    break;
                }
            }
            return strip;
        }

        private void StyleStrip(ToolStrip strip, UltraToolbar toolbar)
        {
            strip.Text = toolbar.Text;
            if (!ImageSizeSmall.IsEmpty)
                strip.ImageScalingSize = ImageSizeSmall;
            if (!string.IsNullOrEmpty(appearance.FontData.Name) || appearance.FontData.SizeInPoints > 0)
                strip.Font = appearance.FontData.Apply(strip.Font);
            Appearance look = toolbar.Settings.Appearance ?? toolbarSettings.Appearance ?? appearance;
            Color back = !look.PaintBackColor.IsEmpty ? look.PaintBackColor : appearance.PaintBackColor;
            if (!back.IsEmpty && back.A == 255)
            {
                strip.RenderMode = ToolStripRenderMode.System;
                strip.BackColor = back;
            }
            if (look.ImageBackground != null)
            {
                strip.BackgroundImage = look.ImageBackground;
                strip.BackgroundImageLayout = Look.LayoutOf(look.ImageBackgroundStyle);
            }
        }

        // Items over a background image leave it visible instead of painting their own colour.
        private static void ShowBackgroundThrough(ToolStrip strip)
        {
            if (strip.BackgroundImage == null)
                return;
            foreach (ToolStripItem item in strip.Items)
                item.BackColor = Color.Transparent;
        }

        // Adds one item per tool (and a separator before each tool that starts a group).
        private void AddItems(ToolStripItemCollection target, ToolsCollection source, UltraToolbar toolbar, bool onToolbar, int depth)
        {
            if (depth > MaxMenuDepth)
                return;
            foreach (ToolBase tool in source.Items)
            {
                ToolBase root = tool.Root;
                SharedProps props = root.SharedProps;
                if (tool.InstanceProps.IsFirstInGroup && target.Count > 0)
                {
                    ToolStripSeparator separator = new ToolStripSeparator();
                    Bind(separator, tool, props, onToolbar, toolbar);
                    target.Add(separator);
                }
                PopupMenuTool popup = root as PopupMenuTool ?? tool as PopupMenuTool;
                ToolStripItem item;
                if (popup != null)
                {
                    ToolStripDropDownItem dropDown = onToolbar ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
                    AddItems(dropDown.DropDownItems, popup.Tools, toolbar, false, depth + 1);
                    item = dropDown;
                }
                else if (onToolbar)
                {
                    item = new ToolStripButton();
                }
                else
                {
                    item = new ToolStripMenuItem();
                }
                if (popup == null)
                    item.Click += ItemClick;
                Bind(item, tool, props, onToolbar, toolbar);
                target.Add(item);
            }
        }

        private void Bind(ToolStripItem item, ToolBase tool, SharedProps props, bool onToolbar, UltraToolbar toolbar)
        {
            item.Tag = new ItemBinding { Tool = tool, Props = props, OnToolbar = onToolbar, Toolbar = toolbar };
            items.Add(item);
            if (!watched.Contains(props))
            {
                watched.Add(props);
                props.Changed += PropsChanged;
            }
            Apply(item);
        }

        private void PropsChanged(object sender, EventArgs e)
        {
            SharedProps props = (SharedProps)sender;
            OnUiThread(delegate
            {
                foreach (ToolStripItem item in items.ToArray())
                {
                    ItemBinding binding = item.Tag as ItemBinding;
                    if (binding != null && binding.Props == props)
                        Apply(item);
                }
            });
        }

        // Shows a tool's shared settings on one of its items.
        private void Apply(ToolStripItem item)
        {
            ItemBinding binding = (ItemBinding)item.Tag;
            SharedProps props = binding.Props;
            item.Available = props.Visible;
            if (item is ToolStripSeparator)
                return;
            item.Enabled = props.Enabled;
            item.Text = string.IsNullOrEmpty(props.Caption) ? binding.Tool.Key : props.Caption;
            item.ToolTipText = props.ToolTipText;
            item.Image = props.SmallImage;

            if (binding.OnToolbar)
            {
                ToolDisplayStyle style = props.DisplayStyle != 0 ? props.DisplayStyle
                    : binding.Toolbar.Settings.ToolDisplayStyle != 0 ? binding.Toolbar.Settings.ToolDisplayStyle
                    : toolbarSettings.ToolDisplayStyle;
                if (style == ToolDisplayStyle.TextOnlyAlways || item.Image == null)
                    item.DisplayStyle = ToolStripItemDisplayStyle.Text;
                else if (style == ToolDisplayStyle.ImageAndText)
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                else
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                TextPlacement placement = binding.Toolbar.Settings.CaptionPlacement != 0
                    ? binding.Toolbar.Settings.CaptionPlacement : toolbarSettings.CaptionPlacement;
                item.TextImageRelation = placement == TextPlacement.BelowImage ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            }
            else
            {
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem != null && props.Shortcut != Shortcut.None && menuItem.DropDownItems.Count == 0)
                {
                    try
                    {
                        menuItem.ShortcutKeys = (Keys)props.Shortcut;
                    }
                    catch (Exception)
                    {
                        // A key WinForms does not take as a shortcut is left off.
                    }
                }
            }
        }

        private void ItemClick(object sender, EventArgs e)
        {
            ItemBinding binding = ((ToolStripItem)sender).Tag as ItemBinding;
            if (binding == null || !enabled || !binding.Props.Enabled)
                return;
            ToolClickEventHandler handler = ToolClick;
            if (handler != null)
                handler(this, new ToolClickEventArgs(binding.Tool));
        }

        // The context menu built from the popup menu tool of this key (kept per key).
        private ContextMenuStrip ContextMenuFor(string key)
        {
            ContextMenuStrip menu;
            if (key != null && contextMenus.TryGetValue(key, out menu))
                return menu;
            PopupMenuTool popup = tools[key] as PopupMenuTool;
            if (popup == null)
                return null;
            menu = new ContextMenuStrip();
            if (!ImageSizeSmall.IsEmpty)
                menu.ImageScalingSize = ImageSizeSmall;
            AddItems(menu.Items, popup.Tools, null, false, 1);
            SharedProps popupProps = popup.SharedProps;
            menu.Opening += delegate(object sender, CancelEventArgs e)
            {
                e.Cancel = !enabled || !popupProps.Enabled || !popupProps.Visible;
            };
            contextMenus[key] = menu;
            return menu;
        }

        // Runs an update of the shown items on the thread that owns them.
        private void OnUiThread(MethodInvoker action)
        {
            Control owner = dockWithinContainer;
            if (owner != null && owner.IsHandleCreated && owner.InvokeRequired)
                owner.BeginInvoke(action);
            else
                action();
        }
    }
}
