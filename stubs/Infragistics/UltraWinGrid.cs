// Stands in for the Infragistics grid (UltraGrid, its layout, bands, columns and rows).
// Written from the callers in this project, not from the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinGrid
{
    public enum AddNewBoxStyle { Compact = 1 }

    public enum AllowAddNew { No = 1 }

    public enum AllowColMoving { NotAllowed = 1 }

    public enum AllowColSizing { Free = 1 }

    public enum AllowColSwapping { NotAllowed = 1 }

    public enum AllowGroupMoving { NotAllowed = 1 }

    public enum AllowGroupSwapping { NotAllowed = 1 }

    [Flags]
    public enum AllowMultiCellOperation
    {
        Copy = 1,
        Fill = 2,
        Increment = 4,
        Decrement = 8,
        SetAdjustableCellValue = 16,
        PercentAdjustableCellValue = 32,
        IncrementAdjustableCellValue = 64
    }

    public enum AllowRowSummaries { False = 1 }

    public enum AutoFitStyle { ResizeAllColumns = 1 }

    public enum CellClickAction { RowSelect = 1 }

    public enum ColumnSizingArea { EntireColumn = 1 }

    public enum HeaderClickAction { Select = 1, SortMulti = 2 }

    public enum Scrollbars { Automatic = 1 }

    public enum ScrollBounds { ScrollToFill = 1, ScrollToLastItem = 2 }

    public enum SelectType { Extended = 1 }

    public enum UltraGridAction { FirstCellInRow = 1, EnterEditMode = 2 }

    public delegate void BandEventHandler(object sender, BandEventArgs e);

    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);

    public class BandEventArgs : EventArgs
    {
        internal BandEventArgs()
        {
        }
    }

    public class DoubleClickRowEventArgs : EventArgs
    {
        internal DoubleClickRowEventArgs()
        {
        }
    }

    /// <summary>The add-row box settings; held only (the grid adds no rows itself).</summary>
    public class AddNewBox
    {
        internal AddNewBox()
        {
            Appearance = new Appearance();
            ButtonAppearance = new Appearance();
        }

        public AddNewBoxStyle Style { get; set; }

        public Appearance Appearance { get; set; }

        public Appearance ButtonAppearance { get; set; }

        public string Prompt { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }

        public UIElementButtonStyle ButtonStyle { get; set; }
    }

    public class ColScrollRegion
    {
        private readonly int width;

        public ColScrollRegion(int width)
        {
            this.width = width;
        }

        internal int Width
        {
            get { return width; }
        }
    }

    public class ColScrollRegionsCollection
    {
        private readonly List<ColScrollRegion> regions = new List<ColScrollRegion>();

        internal ColScrollRegionsCollection()
        {
        }

        /// <summary>
        /// Only stores the region: the grid stays one scrolling area, while Infragistics splits the
        /// grid into separate column scroll regions.
        /// </summary>
        public void Add(ColScrollRegion region)
        {
            regions.Add(region);
        }
    }

    /// <summary>A column or band header.</summary>
    public class HeaderBase
    {
        private Appearance appearance;
        private string caption;
        private string toolTipText;

        internal HeaderBase()
        {
            Enabled = true;
            Appearance = new Appearance();
        }

        internal event EventHandler Changed;

        public Appearance Appearance
        {
            get { return appearance; }
            set { appearance = value ?? new Appearance(); OnChanged(); }
        }

        public bool Enabled { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; OnChanged(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; OnChanged(); }
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    /// <summary>Settings for the rows, cells and headers of a band or of the whole layout.</summary>
    public class UltraGridOverride
    {
        private Appearance activeCellAppearance;
        private Appearance addRowAppearance;
        private Appearance cellAppearance;
        private Appearance headerAppearance;
        private Appearance rowAppearance;
        private DefaultableBoolean allowUpdate;
        private DefaultableBoolean rowSelectors;
        private int rowSpacingAfter;
        private int rowSpacingBefore;

        internal UltraGridOverride()
        {
        }

        internal event EventHandler Changed;

        public AllowAddNew AllowAddNew { get; set; }

        public AllowColMoving AllowColMoving { get; set; }

        public AllowColSizing AllowColSizing { get; set; }

        public AllowColSwapping AllowColSwapping { get; set; }

        public AllowGroupMoving AllowGroupMoving { get; set; }

        public AllowGroupSwapping AllowGroupSwapping { get; set; }

        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }

        public AllowRowSummaries AllowRowSummaries { get; set; }

        public Appearance ActiveCellAppearance
        {
            get { return activeCellAppearance ?? (activeCellAppearance = Hook(null, new Appearance())); }
            set { activeCellAppearance = Hook(activeCellAppearance, value); }
        }

        public Appearance AddRowAppearance
        {
            get { return addRowAppearance ?? (addRowAppearance = Hook(null, new Appearance())); }
            set { addRowAppearance = Hook(addRowAppearance, value); }
        }

        public Appearance CellAppearance
        {
            get { return cellAppearance ?? (cellAppearance = Hook(null, new Appearance())); }
            set { cellAppearance = Hook(cellAppearance, value); }
        }

        public Appearance HeaderAppearance
        {
            get { return headerAppearance ?? (headerAppearance = Hook(null, new Appearance())); }
            set { headerAppearance = Hook(headerAppearance, value); }
        }

        public Appearance RowAppearance
        {
            get { return rowAppearance ?? (rowAppearance = Hook(null, new Appearance())); }
            set { rowAppearance = Hook(rowAppearance, value); }
        }

        public CellClickAction CellClickAction { get; set; }

        public ColumnSizingArea ColumnSizingArea { get; set; }

        public DefaultableBoolean AllowDelete { get; set; }

        /// <summary>
        /// Held only: rows are never grouped here, while Infragistics lets the user group rows by a
        /// column when this is True.
        /// </summary>
        public DefaultableBoolean AllowGroupBy { get; set; }

        /// <summary>
        /// Held only: no row filtering is offered here, unlike Infragistics, which shows filter
        /// controls when this is True.
        /// </summary>
        public DefaultableBoolean AllowRowFiltering { get; set; }

        public DefaultableBoolean AllowUpdate
        {
            get { return allowUpdate; }
            set { allowUpdate = value; OnChanged(); }
        }

        public DefaultableBoolean RowSelectors
        {
            get { return rowSelectors; }
            set { rowSelectors = value; OnChanged(); }
        }

        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }

        public HeaderClickAction HeaderClickAction { get; set; }

        public int RowSpacingAfter
        {
            get { return rowSpacingAfter; }
            set { rowSpacingAfter = value; OnChanged(); }
        }

        public int RowSpacingBefore
        {
            get { return rowSpacingBefore; }
            set { rowSpacingBefore = value; OnChanged(); }
        }

        public SelectType SelectTypeCell { get; set; }

        public SelectType SelectTypeRow { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleHeader { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        // Set appearances only, without creating unset ones.
        internal Appearance RowAppearanceOrNull
        {
            get { return rowAppearance; }
        }

        internal Appearance CellAppearanceOrNull
        {
            get { return cellAppearance; }
        }

        internal Appearance HeaderAppearanceOrNull
        {
            get { return headerAppearance; }
        }

        private Appearance Hook(Appearance old, Appearance value)
        {
            if (old != null)
                old.Changed -= PartChanged;
            if (value == null)
                value = new Appearance();
            value.Changed += PartChanged;
            OnChanged();
            return value;
        }

        private void PartChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    /// <summary>One column of a band: one per field of the bound table, in the table's order.</summary>
    public class UltraGridColumn
    {
        private readonly string key;
        private readonly HeaderBase header = new HeaderBase();
        private Appearance cellAppearance;
        private bool hidden;
        private int width = 100;

        internal UltraGridColumn(string key)
        {
            this.key = key;
            header.Changed += PartChanged;
            CellAppearance = new Appearance();
        }

        internal event EventHandler Changed;

        internal string Key
        {
            get { return key; }
        }

        // The field this column shows, and the WinForms column that shows it.
        internal PropertyDescriptor Descriptor { get; set; }

        internal DataGridViewColumn View { get; set; }

        public Appearance CellAppearance
        {
            get { return cellAppearance; }
            set
            {
                if (cellAppearance != null)
                    cellAppearance.Changed -= PartChanged;
                cellAppearance = value ?? new Appearance();
                cellAppearance.Changed += PartChanged;
                OnChanged();
            }
        }

        public bool Hidden
        {
            get { return hidden; }
            set { hidden = value; OnChanged(); }
        }

        public HeaderBase Header
        {
            get { return header; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; OnChanged(); }
        }

        private void PartChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    public class ColumnsCollection : IEnumerable
    {
        private readonly UltraGridBand band;
        private List<UltraGridColumn> columns = new List<UltraGridColumn>();

        internal ColumnsCollection(UltraGridBand band)
        {
            this.band = band;
        }

        internal List<UltraGridColumn> Items
        {
            get { return columns; }
        }

        public int Count
        {
            get { return columns.Count; }
        }

        public UltraGridColumn this[int index]
        {
            get { return columns[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return columns.ToArray().GetEnumerator();
        }

        // One column per field, keeping the settings of columns whose key stays.
        internal void Rebind(PropertyDescriptorCollection fields)
        {
            List<UltraGridColumn> next = new List<UltraGridColumn>();
            foreach (PropertyDescriptor field in fields)
            {
                UltraGridColumn column = columns.Find(c => string.Equals(c.Key, field.Name, StringComparison.OrdinalIgnoreCase));
                if (column == null)
                {
                    column = new UltraGridColumn(field.Name);
                    column.Changed += band.PartChanged;
                }
                column.Descriptor = field;
                next.Add(column);
            }
            columns = next;
        }
    }

    /// <summary>A band: the grid shows one, whose columns are the bound table's fields.</summary>
    public class UltraGridBand
    {
        private readonly string key;
        private readonly ColumnsCollection columns;
        private readonly HeaderBase header = new HeaderBase();
        private readonly UltraGridOverride bandOverride = new UltraGridOverride();
        private bool colHeadersVisible = true;

        public UltraGridBand(string key, int parentIndex)
        {
            this.key = key;
            columns = new ColumnsCollection(this);
            bandOverride.Changed += PartChanged;
        }

        internal event EventHandler Changed;

        internal string Key
        {
            get { return key; }
        }

        /// <summary>
        /// Held only: no preview text appears under the rows here, unlike Infragistics when this is
        /// true.
        /// </summary>
        public bool AutoPreviewEnabled { get; set; }

        public bool ColHeadersVisible
        {
            get { return colHeadersVisible; }
            set { colHeadersVisible = value; PartChanged(this, EventArgs.Empty); }
        }

        public ColumnsCollection Columns
        {
            get { return columns; }
        }

        public HeaderBase Header
        {
            get { return header; }
        }

        public UltraGridOverride Override
        {
            get { return bandOverride; }
        }

        internal void PartChanged(object sender, EventArgs e)
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    public class BandsCollection
    {
        private readonly UltraGridLayout layout;
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

        internal BandsCollection(UltraGridLayout layout)
        {
            this.layout = layout;
        }

        /// <summary>The band at this index; band 0 is made when none was added.</summary>
        public UltraGridBand this[int index]
        {
            get
            {
                if (index == 0 && bands.Count == 0)
                    Add(new UltraGridBand(string.Empty, -1));
                return bands[index];
            }
        }

        internal int Count
        {
            get { return bands.Count; }
        }

        internal void Add(UltraGridBand band)
        {
            if (band == null || bands.Contains(band))
                return;
            band.Changed += layout.PartChanged;
            bands.Add(band);
            layout.PartChanged(this, EventArgs.Empty);
        }

        /// <summary>Makes the band of the bound list the first band, in place of a band laid out for another key.</summary>
        internal void BindFirst(string key)
        {
            if (bands.Count > 0 && bands[0].Key == key)
                return;
            bands.Clear();
            Add(new UltraGridBand(key, -1));
        }
    }

    public class BandsSerializer
    {
        private readonly BandsCollection bands;

        internal BandsSerializer(BandsCollection bands)
        {
            this.bands = bands;
        }

        public void Add(UltraGridBand band)
        {
            bands.Add(band);
        }
    }

    /// <summary>The grid's layout: its bands, default settings and look.</summary>
    public class UltraGridLayout
    {
        private readonly BandsCollection bands;
        private readonly BandsSerializer bandsSerializer;
        private readonly UltraGridOverride layoutOverride = new UltraGridOverride();
        private readonly ColScrollRegionsCollection colScrollRegions = new ColScrollRegionsCollection();
        private AddNewBox addNewBox = new AddNewBox();
        private Appearance appearance;
        private Appearance captionAppearance = new Appearance();
        private AutoFitStyle autoFitStyle;
        private UIElementBorderStyle borderStyle;
        private ScrollBarLook scrollBarLook = new ScrollBarLook();

        internal UltraGridLayout()
        {
            bands = new BandsCollection(this);
            bandsSerializer = new BandsSerializer(bands);
            layoutOverride.Changed += PartChanged;
            Appearance = new Appearance();
        }

        internal event EventHandler Changed;

        public AddNewBox AddNewBox
        {
            get { return addNewBox; }
            set { addNewBox = value ?? new AddNewBox(); }
        }

        public Appearance Appearance
        {
            get { return appearance; }
            set
            {
                if (appearance != null)
                    appearance.Changed -= PartChanged;
                appearance = value ?? new Appearance();
                appearance.Changed += PartChanged;
                PartChanged(this, EventArgs.Empty);
            }
        }

        public Appearance CaptionAppearance
        {
            get { return captionAppearance; }
            set { captionAppearance = value ?? new Appearance(); }
        }

        public AutoFitStyle AutoFitStyle
        {
            get { return autoFitStyle; }
            set { autoFitStyle = value; PartChanged(this, EventArgs.Empty); }
        }

        public BandsCollection Bands
        {
            get { return bands; }
        }

        public BandsSerializer BandsSerializer
        {
            get { return bandsSerializer; }
        }

        /// <summary>
        /// Held only: the headers offer no way to fix columns in place here, as they do in
        /// Infragistics when this is true.
        /// </summary>
        public bool UseFixedHeaders { get; set; }

        public Color RowConnectorColor { get; set; }

        public ColScrollRegionsCollection ColScrollRegions
        {
            get { return colScrollRegions; }
        }

        public int MaxRowScrollRegions { get; set; }

        public ScrollBarLook ScrollBarLook
        {
            get { return scrollBarLook; }
            set { scrollBarLook = value ?? new ScrollBarLook(); }
        }

        public Scrollbars Scrollbars { get; set; }

        public ScrollBounds ScrollBounds { get; set; }

        public UIElementBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; PartChanged(this, EventArgs.Empty); }
        }

        public UIElementBorderStyle BorderStyleCaption { get; set; }

        public UltraGridOverride Override
        {
            get { return layoutOverride; }
        }

        // Band 0 when one was added, without making one.
        internal UltraGridBand FirstBandOrNull
        {
            get { return bands.Count > 0 ? bands[0] : null; }
        }

        internal void PartChanged(object sender, EventArgs e)
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    /// <summary>One cell: the value of a field of a bound row; writing it writes the data.</summary>
    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly UltraGridColumn column;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
        {
            this.row = row;
            this.column = column;
        }

        public object Value
        {
            get { return row.GetCellValue(column); }
            set { row.Grid.SetValue(row.Item, column, value); }
        }

        public string Text
        {
            get
            {
                object value = Value;
                return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row)
        {
            this.row = row;
        }

        public UltraGridCell this[int index]
        {
            get { return new UltraGridCell(row, row.Grid.ColumnAt(index)); }
        }
    }

    /// <summary>A bound row, as the grid shows it now.</summary>
    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        private readonly object item;
        private readonly int indexHint;

        internal UltraGridRow(UltraGrid grid, object item, int indexHint)
        {
            this.grid = grid;
            this.item = item;
            this.indexHint = indexHint;
        }

        internal UltraGrid Grid
        {
            get { return grid; }
        }

        internal object Item
        {
            get { return item; }
        }

        public Appearance Appearance
        {
            get { return grid.AppearanceOf(item); }
        }

        public CellsCollection Cells
        {
            get { return new CellsCollection(this); }
        }

        /// <summary>The row's place in the grid's rows, in the order shown.</summary>
        public int Index
        {
            get { return grid.IndexOf(item, indexHint); }
        }

        public int VisibleIndex
        {
            get { return Index; }
        }

        public object GetCellValue(UltraGridColumn column)
        {
            return grid.GetValue(item, column);
        }
    }

    /// <summary>The grid's rows, read live from the bound data in display order.</summary>
    public class RowsCollection : IEnumerable
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.RowCount; }
        }

        public UltraGridRow this[int index]
        {
            get { return grid.RowAt(index); }
        }

        public UltraGridRow[] All
        {
            get
            {
                int count = grid.RowCount;
                UltraGridRow[] rows = new UltraGridRow[count];
                for (int i = 0; i < count; i++)
                    rows[i] = grid.RowAt(i);
                return rows;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return All.GetEnumerator();
        }
    }

    /// <summary>The rows the user has selected, in display order.</summary>
    public class SelectedRowsCollection : IEnumerable
    {
        private readonly UltraGrid grid;

        internal SelectedRowsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        public int Count
        {
            get { return grid.SelectedRowList().Count; }
        }

        public UltraGridRow this[int index]
        {
            get { return grid.SelectedRowList()[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return grid.SelectedRowList().GetEnumerator();
        }

        public void AddRange(UltraGridRow[] rows)
        {
            grid.SelectRows(rows);
        }

        public void Clear()
        {
            grid.SelectRows(null);
        }
    }

    // Rows are selected whole, so there are no cell or column selections to clear.
    public class SelectedCellsCollection
    {
        internal SelectedCellsCollection()
        {
        }

        /// <summary>
        /// Does nothing here; in Infragistics it removes all cells from the selection.
        /// </summary>
        public void Clear()
        {
        }
    }

    public class SelectedColsCollection
    {
        internal SelectedColsCollection()
        {
        }

        public void Clear()
        {
        }
    }

    public class Selected
    {
        private readonly SelectedCellsCollection cells = new SelectedCellsCollection();
        private readonly SelectedColsCollection columns = new SelectedColsCollection();
        private readonly SelectedRowsCollection rows;

        internal Selected(UltraGrid grid)
        {
            rows = new SelectedRowsCollection(grid);
        }

        public SelectedCellsCollection Cells
        {
            get { return cells; }
        }

        public SelectedColsCollection Columns
        {
            get { return columns; }
        }

        public SelectedRowsCollection Rows
        {
            get { return rows; }
        }
    }

    /// <summary>
    /// A grid over bound data (a DataSet's first table, a DataTable, a DataView or a
    /// BindingSource): a WinForms DataGridView inside shows it, with whole-row multiple
    /// selection, header-click sorting and per-row colours; the rows follow changes to the data.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        // The inner grid; it notes when a selection change comes from the user's mouse or keys.
        private sealed class GridView : DataGridView
        {
            internal int UserInput;

            internal GridView()
            {
                DoubleBuffered = true;
            }

            internal bool VerticalBarShown
            {
                get { return VerticalScrollBar != null && VerticalScrollBar.Visible; }
            }

            // Raised for a right button press, which the inner grid does not see.
            internal event MouseEventHandler RightMouseDown;

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right click opens the context menu for the rows already selected; it
                    // selects nothing.
                    MouseEventHandler handler = RightMouseDown;
                    if (handler != null)
                        handler(this, e);
                    return;
                }
                UserInput++;
                try { base.OnMouseDown(e); }
                finally { UserInput--; }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                UserInput++;
                try { base.OnMouseUp(e); }
                finally { UserInput--; }
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                UserInput++;
                try { base.OnMouseMove(e); }
                finally { UserInput--; }
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                UserInput++;
                try { base.OnKeyDown(e); }
                finally { UserInput--; }
            }

            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                UserInput++;
                try { return base.ProcessDataGridViewKey(e); }
                finally { UserInput--; }
            }

            protected override bool ProcessDialogKey(Keys keyData)
            {
                UserInput++;
                try { return base.ProcessDialogKey(keyData); }
                finally { UserInput--; }
            }
        }

        private readonly GridView view = new GridView();
        private readonly UltraGridLayout layout = new UltraGridLayout();
        private readonly RowsCollection rows;
        private readonly Selected selected;
        private readonly Dictionary<object, Appearance> rowAppearances = new Dictionary<object, Appearance>();
        private object dataSource;
        private IList list;
        private bool initializing;
        private int ownSelection;
        private int rowHeight;
        private bool fitting;

        public UltraGrid()
        {
            rows = new RowsCollection(this);
            selected = new Selected(this);
            layout.Changed += LayoutChanged;

            view.Dock = DockStyle.Fill;
            view.AutoGenerateColumns = false;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.AllowUserToOrderColumns = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = true;
            view.EditMode = DataGridViewEditMode.EditProgrammatically;
            view.ReadOnly = true;
            view.BackgroundColor = SystemColors.Window;
            view.SelectionChanged += ViewSelectionChanged;
            view.DataBindingComplete += delegate { ClearNonUserSelection(); };
            view.CellFormatting += ViewCellFormatting;
            view.ColumnHeaderMouseClick += ViewColumnHeaderMouseClick;
            view.MouseDoubleClick += ViewMouseDoubleClick;
            view.MouseDown += ViewMouseDown;
            view.RightMouseDown += ViewMouseDown;
            view.KeyDown += ViewKeyDown;
            view.Layout += delegate { FitColumns(); };
            view.RowsAdded += delegate { FitColumns(); };
            view.RowsRemoved += delegate { FitColumns(); };
            Controls.Add(view);
        }

        public event BandEventHandler AfterSortChange;

        public event DoubleClickRowEventHandler DoubleClickRow;

        public event EventHandler AfterRowsDeleted;

        public AlphaBlendMode AlphaBlendMode { get; set; }

        /// <summary>
        /// Held only: the inner grid's drawing ignores it, whereas in Infragistics it chooses
        /// whether elements are drawn with the operating system's themes.
        /// </summary>
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>The bound data; setting it binds at once.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                if (!initializing)
                    Bind();
            }
        }

        public RowsCollection Rows
        {
            get { return rows; }
        }

        public Selected Selected
        {
            get { return selected; }
        }

        public UltraGridLayout DisplayLayout
        {
            get { return layout; }
        }

        /// <summary>The row with the focus cell, or null; setting it leaves the selection as it is.</summary>
        public UltraGridRow ActiveRow
        {
            get
            {
                DataGridViewCell cell = view.CurrentCell;
                if (cell == null || list == null || cell.RowIndex < 0 || cell.RowIndex >= list.Count)
                    return null;
                return RowAt(cell.RowIndex);
            }
            set
            {
                List<int> keep = SelectedIndexes();
                ownSelection++;
                try
                {
                    if (value == null)
                    {
                        view.CurrentCell = null;
                    }
                    else
                    {
                        int index = value.Index;
                        DataGridViewColumn column = FirstShownColumn();
                        if (index >= 0 && index < view.Rows.Count && column != null)
                            view.CurrentCell = view.Rows[index].Cells[column.Index];
                    }
                    RestoreSelection(keep);
                }
                finally
                {
                    ownSelection--;
                }
            }
        }

        /// <summary>Binds (again) to DataSource.</summary>
        public void DataBind()
        {
            Bind();
        }

        /// <summary>Deletes the selected rows from the data and raises AfterRowsDeleted.</summary>
        public bool DeleteSelectedRows(bool displayPrompt)
        {
            List<UltraGridRow> doomed = SelectedRowList();
            if (doomed.Count == 0)
                return false;
            if (displayPrompt)
            {
                string question = string.Format(CultureInfo.CurrentCulture,
                    "You have selected {0} row(s) for deletion.\nChoose Yes to delete the row(s) or No to exit.", doomed.Count);
                if (MessageBox.Show(FindForm(), question, "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return false;
            }
            ownSelection++;
            try
            {
                foreach (UltraGridRow row in doomed)
                {
                    DataRowView rowView = row.Item as DataRowView;
                    if (rowView != null)
                    {
                        DataRow dataRow = rowView.Row;
                        if (dataRow.RowState != DataRowState.Detached)
                            dataRow.Table.Rows.Remove(dataRow);
                    }
                    else if (list != null && !list.IsReadOnly && !list.IsFixedSize)
                    {
                        list.Remove(row.Item);
                    }
                    lock (rowAppearances)
                        rowAppearances.Remove(KeyOf(row.Item));
                }
                view.ClearSelection();
            }
            finally
            {
                ownSelection--;
            }
            EventHandler handler = AfterRowsDeleted;
            if (handler != null)
                handler(this, EventArgs.Empty);
            return true;
        }

        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            switch (action)
            {
                case UltraGridAction.FirstCellInRow:
                    DataGridViewCell cell = view.CurrentCell;
                    DataGridViewColumn first = FirstShownColumn();
                    if (cell == null || first == null)
                        return false;
                    view.CurrentCell = view.Rows[cell.RowIndex].Cells[first.Index];
                    return true;
                case UltraGridAction.EnterEditMode:
                    return !view.ReadOnly && view.CurrentCell != null && view.BeginEdit(true);
                default:
                    return false;
            }
        }

        void ISupportInitialize.BeginInit()
        {
            initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            initializing = false;
            if (dataSource != null)
                Bind();
            else
                ApplyLayout();
        }

        // The designer resumes layout without performing it, so the inner grid is placed here.
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            PerformLayout();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            view.Focus();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ApplyLayout();
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        // ---- data ----

        internal int RowCount
        {
            get
            {
                IList current = list;
                return current == null ? 0 : current.Count;
            }
        }

        internal UltraGridRow RowAt(int index)
        {
            IList current = list;
            if (current == null || index < 0 || index >= current.Count)
                throw new ArgumentOutOfRangeException("index");
            return new UltraGridRow(this, current[index], index);
        }

        internal int IndexOf(object item, int hint)
        {
            IList current = list;
            if (current == null)
                return -1;
            object key = KeyOf(item);
            if (hint >= 0 && hint < current.Count && KeyOf(current[hint]) == key)
                return hint;
            int index = current.IndexOf(item);
            if (index >= 0)
                return index;
            for (int i = 0; i < current.Count; i++)
            {
                if (KeyOf(current[i]) == key)
                    return i;
            }
            return -1;
        }

        internal UltraGridColumn ColumnAt(int index)
        {
            UltraGridBand band = layout.FirstBandOrNull;
            if (band == null || index < 0 || index >= band.Columns.Count)
                throw new ArgumentOutOfRangeException("index");
            return band.Columns[index];
        }

        internal object GetValue(object item, UltraGridColumn column)
        {
            if (column == null)
                throw new ArgumentNullException("column");
            DataRowView rowView = item as DataRowView;
            if (rowView != null)
                return rowView.Row[column.Key];
            return column.Descriptor == null ? null : column.Descriptor.GetValue(item);
        }

        internal void SetValue(object item, UltraGridColumn column, object value)
        {
            DataRowView rowView = item as DataRowView;
            if (rowView != null)
                rowView.Row[column.Key] = value ?? DBNull.Value;
            else if (column.Descriptor != null)
                column.Descriptor.SetValue(item, value);
        }

        // A row's colours, kept with its data row so they follow it through sorting.
        internal Appearance AppearanceOf(object item)
        {
            object key = KeyOf(item);
            Appearance appearance;
            lock (rowAppearances)
            {
                if (!rowAppearances.TryGetValue(key, out appearance))
                {
                    appearance = new Appearance();
                    appearance.Changed += delegate { InvalidateItem(item); };
                    rowAppearances.Add(key, appearance);
                }
            }
            return appearance;
        }

        private static object KeyOf(object item)
        {
            DataRowView rowView = item as DataRowView;
            return rowView != null ? rowView.Row : item;
        }

        /// <summary>
        /// A DataSet yields only its first table's view. The Infragistics grid also shows the rows
        /// of related tables as child bands, which this grid never does.
        /// </summary>
        private static IList ListOf(object source)
        {
            DataSet dataSet = source as DataSet;
            if (dataSet != null)
                return dataSet.Tables.Count > 0 ? dataSet.Tables[0].DefaultView : null;
            DataTable table = source as DataTable;
            if (table != null)
                return table.DefaultView;
            IListSource listSource = source as IListSource;
            if (listSource != null)
                return listSource.GetList();
            return source as IList;
        }

        private void Bind()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new MethodInvoker(Bind));
                return;
            }
            IList next = ListOf(dataSource);
            if (next != list)
            {
                lock (rowAppearances)
                    rowAppearances.Clear();
            }

            PropertyDescriptorCollection fields = PropertyDescriptorCollection.Empty;
            ITypedList typed = next as ITypedList;
            if (typed != null)
                fields = typed.GetItemProperties(null);
            else if (next != null && next.Count > 0 && next[0] != null)
                fields = TypeDescriptor.GetProperties(next[0]);

            ownSelection++;
            try
            {
                view.DataSource = null;
                view.Columns.Clear();
                list = next;
                // A band laid out at design time applies only to the list of its own key.
                layout.Bands.BindFirst(typed != null ? typed.GetListName(null) : string.Empty);
                UltraGridBand band = layout.Bands[0];
                band.Columns.Rebind(fields);
                foreach (UltraGridColumn column in band.Columns.Items)
                {
                    DataGridViewTextBoxColumn shown = new DataGridViewTextBoxColumn();
                    shown.Name = column.Key;
                    shown.DataPropertyName = column.Key;
                    shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                    column.View = shown;
                    view.Columns.Add(shown);
                }
                rowHeight = 0;
                ApplyLayout();
                view.DataSource = next;
                view.ClearSelection();
            }
            finally
            {
                ownSelection--;
            }
        }

        // ---- layout ----

        private void LayoutChanged(object sender, EventArgs e)
        {
            if (!initializing)
                ApplyLayout();
        }

        // Shows the layout's settings: fonts, colours, widths, hidden columns, headers.
        private void ApplyLayout()
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ApplyLayout));
                return;
            }
            UltraGridBand band = layout.FirstBandOrNull;
            UltraGridOverride bandOverride = band == null ? null : band.Override;
            UltraGridOverride layoutOverride = layout.Override;

            Font rowFont = layout.Appearance.FontData.Apply(Font);
            rowFont = ApplyFont(layoutOverride.RowAppearanceOrNull, rowFont);
            if (bandOverride != null)
                rowFont = ApplyFont(bandOverride.RowAppearanceOrNull, rowFont);
            if (!rowFont.Equals(view.DefaultCellStyle.Font))
                view.DefaultCellStyle.Font = rowFont;

            Color back = layout.Appearance.PaintBackColor;
            if (!back.IsEmpty && back.A == 255)
            {
                view.BackgroundColor = back;
                view.DefaultCellStyle.BackColor = back;
            }
            Color fore = FirstColor(
                bandOverride == null || bandOverride.RowAppearanceOrNull == null ? Color.Empty : bandOverride.RowAppearanceOrNull.ForeColor,
                layoutOverride.RowAppearanceOrNull == null ? Color.Empty : layoutOverride.RowAppearanceOrNull.ForeColor,
                layout.Appearance.ForeColor);
            if (!fore.IsEmpty)
                view.DefaultCellStyle.ForeColor = fore;
            Color lines = FirstColor(
                bandOverride == null || bandOverride.CellAppearanceOrNull == null ? Color.Empty : bandOverride.CellAppearanceOrNull.BorderColor,
                layoutOverride.CellAppearanceOrNull == null ? Color.Empty : layoutOverride.CellAppearanceOrNull.BorderColor);
            if (!lines.IsEmpty && lines.A == 255)
                view.GridColor = lines;

            Font headerFont = ApplyFont(layoutOverride.HeaderAppearanceOrNull, Font);
            if (bandOverride != null)
                headerFont = ApplyFont(bandOverride.HeaderAppearanceOrNull, headerFont);
            if (!headerFont.Equals(view.ColumnHeadersDefaultCellStyle.Font))
                view.ColumnHeadersDefaultCellStyle.Font = headerFont;

            view.BorderStyle = layout.BorderStyle == UIElementBorderStyle.None ? BorderStyle.None : BorderStyle.FixedSingle;
            view.ColumnHeadersVisible = band == null || band.ColHeadersVisible;
            view.RowHeadersVisible = Resolve(bandOverride, layoutOverride, o => o.RowSelectors) != DefaultableBoolean.False;
            // When AllowUpdate is left at Default, the grid is read-only here, whereas the
            // Infragistics grid allows cell editing by default.
            view.ReadOnly = Resolve(bandOverride, layoutOverride, o => o.AllowUpdate) != DefaultableBoolean.True;

            int spacing = Math.Max(0, layoutOverride.RowSpacingBefore + layoutOverride.RowSpacingAfter);
            if (bandOverride != null && bandOverride.RowSpacingBefore + bandOverride.RowSpacingAfter > 0)
                spacing = bandOverride.RowSpacingBefore + bandOverride.RowSpacingAfter;
            int height = rowFont.Height + 6 + spacing;
            if (height != rowHeight)
            {
                rowHeight = height;
                view.RowTemplate.Height = height;
                foreach (DataGridViewRow row in view.Rows)
                    row.Height = height;
            }

            if (band != null)
                ApplyColumns(band);
            FitColumns();
        }

        private void ApplyColumns(UltraGridBand band)
        {
            foreach (UltraGridColumn column in band.Columns.Items)
            {
                DataGridViewColumn shown = column.View;
                if (shown == null || shown.DataGridView != view)
                    continue;
                shown.Visible = !column.Hidden;
                shown.HeaderText = string.IsNullOrEmpty(column.Header.Caption) ? column.Key : column.Header.Caption;
                shown.ToolTipText = column.Header.ToolTipText ?? string.Empty;
                shown.MinimumWidth = 5;
                shown.Width = Math.Max(shown.MinimumWidth, column.Width);
                switch (column.CellAppearance.TextHAlign)
                {
                    case HAlign.Center: shown.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
                    case HAlign.Left: shown.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
                }
            }
        }

        // With AutoFitStyle.ResizeAllColumns the shown columns share the grid's width in
        // proportion to their Width settings.
        private void FitColumns()
        {
            UltraGridBand band = layout.FirstBandOrNull;
            if (fitting || band == null || layout.AutoFitStyle != AutoFitStyle.ResizeAllColumns)
                return;
            fitting = true;
            try
            {
                List<UltraGridColumn> shown = band.Columns.Items.FindAll(c => !c.Hidden && c.View != null && c.View.DataGridView == view);
                int total = 0;
                foreach (UltraGridColumn column in shown)
                    total += Math.Max(1, column.Width);
                int available = view.ClientSize.Width - 2
                    - (view.RowHeadersVisible ? view.RowHeadersWidth : 0)
                    - (view.VerticalBarShown ? SystemInformation.VerticalScrollBarWidth : 0);
                if (shown.Count == 0 || available <= shown.Count * 5)
                    return;
                int left = available;
                for (int i = 0; i < shown.Count; i++)
                {
                    int width = i == shown.Count - 1 ? left : available * Math.Max(1, shown[i].Width) / total;
                    width = Math.Max(5, width);
                    if (shown[i].View.Width != width)
                        shown[i].View.Width = width;
                    left -= width;
                }
            }
            finally
            {
                fitting = false;
            }
        }

        private DataGridViewColumn FirstShownColumn()
        {
            foreach (DataGridViewColumn column in view.Columns)
            {
                if (column.Visible)
                    return column;
            }
            return null;
        }

        private static Font ApplyFont(Appearance appearance, Font font)
        {
            return appearance == null ? font : appearance.FontData.Apply(font);
        }

        private static Color FirstColor(params Color[] colors)
        {
            foreach (Color color in colors)
            {
                if (!color.IsEmpty)
                    return color;
            }
            return Color.Empty;
        }

        private static DefaultableBoolean Resolve(UltraGridOverride band, UltraGridOverride whole, Func<UltraGridOverride, DefaultableBoolean> read)
        {
            DefaultableBoolean value = band == null ? 0 : read(band);
            return value != 0 ? value : read(whole);
        }

        private HeaderClickAction ResolveHeaderClick()
        {
            UltraGridBand band = layout.FirstBandOrNull;
            HeaderClickAction action = band == null ? 0 : band.Override.HeaderClickAction;
            return action != 0 ? action : layout.Override.HeaderClickAction;
        }

        // ---- selection ----

        internal List<UltraGridRow> SelectedRowList()
        {
            List<UltraGridRow> result = new List<UltraGridRow>();
            foreach (int index in SelectedIndexes())
                result.Add(RowAt(index));
            return result;
        }

        private List<int> SelectedIndexes()
        {
            List<int> indexes = new List<int>();
            int count = RowCount;
            foreach (DataGridViewRow row in view.SelectedRows)
            {
                if (row.Index >= 0 && row.Index < count)
                    indexes.Add(row.Index);
            }
            indexes.Sort();
            return indexes;
        }

        internal void SelectRows(UltraGridRow[] chosen)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                Invoke(new Action<UltraGridRow[]>(SelectRows), new object[] { chosen });
                return;
            }
            ownSelection++;
            try
            {
                if (chosen == null)
                {
                    view.ClearSelection();
                    return;
                }
                foreach (UltraGridRow row in chosen)
                {
                    int index = row == null ? -1 : row.Index;
                    if (index >= 0 && index < view.Rows.Count)
                        view.Rows[index].Selected = true;
                }
            }
            finally
            {
                ownSelection--;
            }
        }

        private void RestoreSelection(List<int> indexes)
        {
            view.ClearSelection();
            foreach (int index in indexes)
            {
                if (index < view.Rows.Count)
                    view.Rows[index].Selected = true;
            }
        }

        // Rows become selected only by the user or through Selected.Rows, not by binding or by
        // rows being added to an empty grid.
        private void ViewSelectionChanged(object sender, EventArgs e)
        {
            ClearNonUserSelection();
        }

        private void ClearNonUserSelection()
        {
            if (view.UserInput > 0 || ownSelection > 0 || view.SelectedRows.Count == 0)
                return;
            ownSelection++;
            try
            {
                view.ClearSelection();
            }
            finally
            {
                ownSelection--;
            }
        }

        // ---- events of the inner grid ----

        private void ViewCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            IList current = list;
            if (e.RowIndex < 0 || current == null || e.RowIndex >= current.Count)
                return;
            Appearance appearance;
            lock (rowAppearances)
            {
                if (!rowAppearances.TryGetValue(KeyOf(current[e.RowIndex]), out appearance))
                    return;
            }
            if (!appearance.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = appearance.ForeColor;
            if (!appearance.PaintBackColor.IsEmpty && appearance.PaintBackColor.A == 255)
                e.CellStyle.BackColor = appearance.PaintBackColor;
            if (appearance.FontData.IsSet)
                e.CellStyle.Font = appearance.FontData.Apply(e.CellStyle.Font ?? Font);
        }

        private void InvalidateItem(object item)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new Action<object>(InvalidateItem), item);
                return;
            }
            int index = IndexOf(item, -1);
            if (index >= 0 && index < view.Rows.Count)
                view.InvalidateRow(index);
        }

        private void ViewColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0 || ResolveHeaderClick() == HeaderClickAction.Select)
                return;
            IBindingList bindingList = list as IBindingList;
            if (bindingList == null || !bindingList.SupportsSorting)
                return;
            DataGridViewColumn column = view.Columns[e.ColumnIndex];
            // One click sorts by the clicked column alone, switching between ascending and
            // descending. SortMulti behaves the same way here, while in Infragistics it lets the
            // user add further sort columns.
            ListSortDirection direction = view.SortedColumn == column && view.SortOrder == SortOrder.Ascending
                ? ListSortDirection.Descending : ListSortDirection.Ascending;
            try
            {
                view.Sort(column, direction);
            }
            catch (InvalidOperationException)
            {
                return;
            }
            BandEventHandler handler = AfterSortChange;
            if (handler != null)
                handler(this, new BandEventArgs());
        }

        private void ViewMouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0)
                return;
            DoubleClickRowEventHandler handler = DoubleClickRow;
            if (handler != null)
                handler(this, new DoubleClickRowEventArgs());
        }

        private void ViewMouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + view.Left, e.Y + view.Top, e.Delta));
        }

        private void ViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || e.Modifiers != Keys.None)
                return;
            UltraGridBand band = layout.FirstBandOrNull;
            if (Resolve(band == null ? null : band.Override, layout.Override, o => o.AllowDelete) == DefaultableBoolean.False)
                return;
            e.Handled = true;
            DeleteSelectedRows(true);
        }
    }
}
