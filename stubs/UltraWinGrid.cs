// Stand-in for Infragistics.Win.UltraWinGrid (served by no registry): the grid that FindInMidi
// binds its DataTables to, written from its callers on a Windows Forms DataGridView in virtual
// mode. It shows the table's rows, sorts on a header click, groups the rows by a column dragged
// onto its group-by box, and deletes the selected rows from the bound table. Layout settings
// that only change the look keep their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum ViewStyleBand { Horizontal, OutlookGroupBy }
    public enum AutoFitStyle { ResizeAllColumns }
    public enum AllowAddNew { No }
    public enum CellClickAction { RowSelect }
    public enum HeaderClickAction { Default, SortMulti }
    public enum SelectType { Default, None, Extended }
    public enum RowConnectorStyle { Dashed }
    public enum ScrollBounds { ScrollToLastItem }
    public enum ScrollStyle { Immediate }
    public enum TabNavigation { NextControlOnLastCell }
    public enum Scrollbars { Both }
    public enum RowSizing { Default, Free, AutoFree }
    public enum AllowColSizing { Free }
    public enum ChildRow { First, Last }
    public enum SiblingRow { Next, Previous }
    public enum UltraGridAction { EnterEditMode }

    /// <summary>
    /// Only RowAlternateAppearance's back colour and HeaderClickAction are read in this stub.
    /// AllowGroupBy and the SelectType settings change nothing, so grouping and row selection stay
    /// possible, whereas in the library these settings can turn them off.
    /// </summary>
    public class UltraGridOverride
    {
        public Appearance ActiveRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeGroupByRow { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
    }

    public class GroupByBox
    {
        private readonly UltraGrid grid;
        private string prompt = "";

        internal GroupByBox(UltraGrid grid) { this.grid = grid; }

        /// <summary>The text shown in the box while no column groups the rows.</summary>
        public string Prompt
        {
            get { return prompt; }
            set { prompt = value; grid.ShowGroupByBox(); }
        }

        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance PromptAppearance { get; set; }
    }

    public class UltraGridColumn
    {
        internal readonly DataGridViewColumn ViewColumn;

        internal UltraGridColumn(DataGridViewColumn viewColumn) { ViewColumn = viewColumn; }

        public string Key { get { return ViewColumn.Name; } }

        /// <summary>The width of the shown column.</summary>
        public int Width
        {
            get { return ViewColumn.Width; }
            set { ViewColumn.Width = value; }
        }
    }

    public class ColumnsCollection : IEnumerable
    {
        internal readonly List<UltraGridColumn> List = new List<UltraGridColumn>();

        public UltraGridColumn this[string key]
        {
            get { return List.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        public bool Exists(string key)
        {
            return key != null && this[key] != null;
        }

        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class UltraGridBand
    {
        private readonly ColumnsCollection columns = new ColumnsCollection();

        public ColumnsCollection Columns { get { return columns; } }
        public bool AutoPreviewEnabled { get; set; }
    }

    public class BandsCollection
    {
        private readonly UltraGridBand band = new UltraGridBand();

        /// <summary>A DataTable gives one band.</summary>
        public UltraGridBand this[int index]
        {
            get
            {
                if (index != 0) throw new ArgumentOutOfRangeException("index");
                return band;
            }
        }
    }

    public class UltraGridLayout
    {
        private readonly UltraGrid grid;
        private readonly GroupByBox groupByBox;
        private readonly UltraGridOverride overrideSettings = new UltraGridOverride();
        private readonly BandsCollection bands = new BandsCollection();
        private ViewStyleBand viewStyleBand;

        internal UltraGridLayout(UltraGrid grid)
        {
            this.grid = grid;
            groupByBox = new GroupByBox(grid);
        }

        public GroupByBox GroupByBox { get { return groupByBox; } }
        public UltraGridOverride Override { get { return overrideSettings; } }
        public BandsCollection Bands { get { return bands; } }

        /// <summary>OutlookGroupBy shows the group-by box; Horizontal hides it and ends the grouping.</summary>
        public ViewStyleBand ViewStyleBand
        {
            get { return viewStyleBand; }
            set { viewStyleBand = value; grid.ShowGroupByBox(); }
        }

        public Appearance Appearance { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int InterBandSpacing { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public Color RowConnectorColor { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public Scrollbars Scrollbars { get; set; }
    }

    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly int column;

        internal UltraGridCell(UltraGridRow row, int column)
        {
            this.row = row;
            this.column = column;
        }

        /// <summary>
        /// Value is read-only here and reads straight from the DataRow; the library's cell also
        /// lets Value be set.
        /// </summary>
        public object Value { get { return row.DataRow[column]; } }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        public UltraGridCell this[int index] { get { return new UltraGridCell(row, index); } }

        public UltraGridCell this[string key]
        {
            get { return new UltraGridCell(row, row.DataRow.Table.Columns.IndexOf(key)); }
        }
    }

    public class UltraGridRow
    {
        private readonly UltraGrid grid;
        internal readonly DataRow DataRow;
        internal int ViewIndex;

        internal UltraGridRow(UltraGrid grid, DataRow dataRow, int index)
        {
            this.grid = grid;
            DataRow = dataRow;
            Index = index;
        }

        /// <summary>The place of the row among the rows shown.</summary>
        public int Index { get; private set; }
        public CellsCollection Cells { get { return new CellsCollection(this); } }

        public bool Selected
        {
            get { return grid.IsSelected(this); }
            set { grid.SetSelected(this, value); }
        }

        /// <summary>The row shown after or before this one, or null past either end.</summary>
        public UltraGridRow GetSibling(SiblingRow sibling)
        {
            int i = Index + (sibling == SiblingRow.Next ? 1 : -1);
            return i >= 0 && i < grid.Rows.Count ? grid.Rows[i] : null;
        }
    }

    public class RowsCollection : IEnumerable
    {
        internal readonly List<UltraGridRow> List = new List<UltraGridRow>();

        public int Count { get { return List.Count; } }
        public UltraGridRow this[int index] { get { return List[index]; } }
        public IEnumerator GetEnumerator() { return List.GetEnumerator(); }
    }

    public class SelectedRowsCollection : IEnumerable
    {
        private readonly List<UltraGridRow> list;

        internal SelectedRowsCollection(List<UltraGridRow> list) { this.list = list; }

        public int Count { get { return list.Count; } }
        public UltraGridRow this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Selected
    {
        private readonly UltraGrid grid;

        internal Selected(UltraGrid grid) { this.grid = grid; }

        /// <summary>The selected rows in the order they are shown.</summary>
        public SelectedRowsCollection Rows { get { return new SelectedRowsCollection(grid.SelectedRowList()); } }
    }

    /// <summary>
    /// This class and the AfterSelectChange and InitializeRow arguments carry nothing in this stub,
    /// while the library's versions give the cell, the kind of item selected and the row. Handlers
    /// here have only ActiveRow and Selected.Rows to go by.
    /// </summary>
    public class DoubleClickCellEventArgs : EventArgs
    {
    }

    public class AfterSelectChangeEventArgs : EventArgs
    {
    }

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(bool displayPromptMsg)
        {
            DisplayPromptMsg = displayPromptMsg;
        }

        public bool DisplayPromptMsg { get; set; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);
    public delegate void InitializeRowEventHandler(object sender, InitializeRowEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void InitializePrintEventHandler(object sender, CancelablePrintEventArgs e);

    public class UltraGrid : UserControl, ISupportInitialize
    {
        private readonly GridView view;
        private readonly Label groupByLabel;
        private readonly UltraGridLayout layout;
        private readonly RowsCollection rows = new RowsCollection();
        // What the view shows, in order: an UltraGridRow or the heading text of a group.
        private readonly List<object> shown = new List<object>();
        private object dataSource;
        private DataView dataView;
        private UltraGridRow activeRow;
        private string sortKey;
        private bool sortDescending;
        private string groupKey;
        private string draggedColumn;
        private bool refreshPending;
        private bool refreshing;

        public event DoubleClickCellEventHandler DoubleClickCell;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;
        public event EventHandler AfterRowsDeleted;
        public event InitializeRowEventHandler InitializeRow;
        public event InitializeLayoutEventHandler InitializeLayout;
        public event InitializePrintEventHandler InitializePrint;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            view = new GridView(this);
            view.Dock = DockStyle.Fill;
            view.VirtualMode = true;
            view.ReadOnly = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.RowHeadersWidth = 24;
            view.CellValueNeeded += View_CellValueNeeded;
            view.CellFormatting += View_CellFormatting;
            view.CurrentCellChanged += View_CurrentCellChanged;
            view.SelectionChanged += View_SelectionChanged;
            view.CellDoubleClick += View_CellDoubleClick;
            view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            view.MouseDown += View_MouseDown;
            view.MouseUp += View_MouseUp;
            view.DragEnter += delegate (object s, DragEventArgs e) { OnDragEnter(e); };
            view.DragOver += delegate (object s, DragEventArgs e) { OnDragOver(e); };
            view.DragDrop += delegate (object s, DragEventArgs e) { OnDragDrop(e); };

            groupByLabel = new Label();
            groupByLabel.Dock = DockStyle.Top;
            groupByLabel.Height = 28;
            groupByLabel.TextAlign = ContentAlignment.MiddleLeft;
            groupByLabel.BackColor = SystemColors.ControlDark;
            groupByLabel.ForeColor = SystemColors.ControlLightLight;
            groupByLabel.Visible = false;

            Controls.Add(view);
            Controls.Add(groupByLabel);
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public RowsCollection Rows { get { return rows; } }
        public Selected Selected { get { return new Selected(this); } }
        /// <summary>
        /// A plain property in this stub: setting it neither moves the focus nor is read anywhere,
        /// unlike the library, where it activates the cell.
        /// </summary>
        public UltraGridCell ActiveCell { get; set; }

        /// <summary>The DataTable shown; a new one is shown at once, its first row active.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataView != null)
                    dataView.ListChanged -= DataView_ListChanged;
                dataSource = value;
                // Only a DataTable is bound. Any other source, a DataSet or DataView included,
                // leaves the grid without columns or rows, while the library binds these too.
                DataTable table = value as DataTable;
                dataView = table != null ? new DataView(table) : null;
                if (dataView != null)
                    dataView.ListChanged += DataView_ListChanged;
                activeRow = null;
                BuildColumns(table);
                RefreshView();
                if (InitializeLayout != null)
                    InitializeLayout(this, new InitializeLayoutEventArgs(layout));
                // InitializeRow is raised here only when the source is set; rows that appear later
                // through RefreshView get none, while the library raises it for each row it adds.
                if (InitializeRow != null)
                    foreach (UltraGridRow row in rows)
                        InitializeRow(this, new InitializeRowEventArgs());
            }
        }

        /// <summary>The row the user clicked or code set; setting it selects it and scrolls to it.</summary>
        public UltraGridRow ActiveRow
        {
            get { return activeRow; }
            set
            {
                activeRow = value;
                if (value == null || view.ColumnCount == 0 || value.ViewIndex >= view.RowCount)
                    return;
                view.ClearSelection();
                try
                {
                    view.CurrentCell = view.Rows[value.ViewIndex].Cells[0];
                }
                catch (InvalidOperationException)
                {
                    // the view is not shown yet; the row becomes current when it is
                }
                view.Rows[value.ViewIndex].Selected = true;
                activeRow = value;
            }
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; view.AllowDrop = value; }
        }

        public UltraGridRow GetRow(ChildRow child)
        {
            if (rows.Count == 0) return null;
            return child == ChildRow.First ? rows[0] : rows[rows.Count - 1];
        }

        /// <summary>The rows are read-only, so there is no edit mode to enter.</summary>
        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            // Nothing is done and false comes back for any action, unlike the library, which
            // performs the action.
            return false;
        }

        /// <summary>
        /// Raises BeforeRowsDeleted; unless that cancels, removes the selected rows from the bound
        /// table and raises AfterRowsDeleted.
        /// </summary>
        public void DeleteSelectedRows(bool displayPromptMsg)
        {
            List<UltraGridRow> selected = SelectedRowList();
            if (selected.Count == 0) return;
            // DisplayPromptMsg reaches the handlers, but no confirmation is ever shown here; the
            // library asks the user before deleting when the flag is still true after
            // BeforeRowsDeleted.
            BeforeRowsDeletedEventArgs e = new BeforeRowsDeletedEventArgs(displayPromptMsg);
            if (BeforeRowsDeleted != null)
                BeforeRowsDeleted(this, e);
            if (e.Cancel) return;
            foreach (UltraGridRow row in selected)
            {
                if (row.DataRow.RowState != DataRowState.Detached)
                    row.DataRow.Table.Rows.Remove(row.DataRow);
            }
            activeRow = null;
            RefreshView();
            if (AfterRowsDeleted != null)
                AfterRowsDeleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both are empty here, so every setting takes effect at once; the library defers its
        /// initialization between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        internal void OnInitializePrint(CancelablePrintEventArgs e)
        {
            if (InitializePrint != null)
                InitializePrint(this, e);
        }

        internal List<UltraGridRow> SelectedRowList()
        {
            List<UltraGridRow> list = new List<UltraGridRow>();
            foreach (DataGridViewRow viewRow in view.SelectedRows)
            {
                UltraGridRow row = viewRow.Index < shown.Count ? shown[viewRow.Index] as UltraGridRow : null;
                if (row != null) list.Add(row);
            }
            list.Sort((a, b) => a.Index.CompareTo(b.Index));
            return list;
        }

        internal bool IsSelected(UltraGridRow row)
        {
            return row.ViewIndex < view.RowCount && view.Rows[row.ViewIndex].Selected;
        }

        internal void SetSelected(UltraGridRow row, bool value)
        {
            if (row.ViewIndex < view.RowCount)
                view.Rows[row.ViewIndex].Selected = value;
        }

        internal void ShowGroupByBox()
        {
            bool groupBy = layout.ViewStyleBand == ViewStyleBand.OutlookGroupBy;
            groupByLabel.Visible = groupBy;
            groupByLabel.Text = groupKey == null ? layout.GroupByBox.Prompt : groupKey;
            if (!groupBy && groupKey != null)
            {
                groupKey = null;
                RefreshView();
            }
        }

        /// <summary>
        /// Only one column groups the rows here: dropping another header replaces it, and the
        /// heading rows cannot be collapsed. The library's group-by rows nest for each column
        /// dropped and can be expanded and collapsed.
        /// </summary>
        private void GroupBy(string key)
        {
            groupKey = key;
            ShowGroupByBox();
            RefreshView();
        }

        private void BuildColumns(DataTable table)
        {
            Dictionary<string, int> widths = new Dictionary<string, int>();
            foreach (DataGridViewColumn column in view.Columns)
                widths[column.Name] = column.Width;
            view.Columns.Clear();
            ColumnsCollection columns = layout.Bands[0].Columns;
            columns.List.Clear();
            if (table == null) return;
            foreach (DataColumn dataColumn in table.Columns)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.Name = dataColumn.ColumnName;
                column.HeaderText = dataColumn.ColumnName;
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
                int width;
                if (widths.TryGetValue(column.Name, out width))
                    column.Width = width;
                view.Columns.Add(column);
                columns.List.Add(new UltraGridColumn(column));
            }
            if (sortKey != null && !table.Columns.Contains(sortKey)) sortKey = null;
            if (groupKey != null && !table.Columns.Contains(groupKey)) groupKey = null;
        }

        /// <summary>Builds the rows shown from the bound table, its sort and its grouping.</summary>
        private void RefreshView()
        {
            refreshPending = false;
            DataRow active = activeRow != null ? activeRow.DataRow : null;
            List<DataRow> selected = new List<DataRow>();
            foreach (UltraGridRow row in SelectedRowList()) selected.Add(row.DataRow);

            rows.List.Clear();
            shown.Clear();
            if (dataView != null)
            {
                string sort = sortKey == null ? "" : "[" + sortKey + "]" + (sortDescending ? " DESC" : "");
                if (groupKey != null)
                    sort = "[" + groupKey + "]" + (sort == "" ? "" : ", " + sort);
                dataView.ListChanged -= DataView_ListChanged;
                dataView.Sort = sort;
                dataView.ListChanged += DataView_ListChanged;
                object group = null;
                foreach (DataRowView rowView in dataView)
                {
                    if (groupKey != null && (shown.Count == 0 || !Equals(group, rowView[groupKey])))
                    {
                        group = rowView[groupKey];
                        shown.Add(groupKey + ": " + group);
                    }
                    // Rows holds only the data rows, as one flat list even while grouped, and each
                    // refresh creates new UltraGridRow objects. In the library, the top-level Rows
                    // of a grouped grid hold its group-by rows.
                    UltraGridRow row = new UltraGridRow(this, rowView.Row, rows.Count);
                    row.ViewIndex = shown.Count;
                    rows.List.Add(row);
                    shown.Add(row);
                }
            }

            refreshing = true;
            try
            {
                view.RowCount = 0;
                view.RowCount = shown.Count;
                view.ClearSelection();
                UltraGridRow newActive = null;
                foreach (UltraGridRow row in rows)
                {
                    if (row.DataRow == active) newActive = row;
                    if (selected.Contains(row.DataRow)) view.Rows[row.ViewIndex].Selected = true;
                }
                if (newActive == null && rows.Count > 0 && active == null)
                    newActive = rows[0];
                activeRow = newActive;
                if (newActive != null && view.ColumnCount > 0)
                {
                    try { view.CurrentCell = view.Rows[newActive.ViewIndex].Cells[0]; }
                    catch (InvalidOperationException) { }
                    if (selected.Count == 0) view.Rows[newActive.ViewIndex].Selected = true;
                }
            }
            finally
            {
                refreshing = false;
            }
            foreach (DataGridViewColumn column in view.Columns)
                column.HeaderCell.SortGlyphDirection = column.Name != sortKey ? SortOrder.None
                    : sortDescending ? SortOrder.Descending : SortOrder.Ascending;
            view.Invalidate();
        }

        private void DataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Rows added or removed by the program show once its work lets the view paint again.
            if (refreshPending || !IsHandleCreated) return;
            refreshPending = true;
            BeginInvoke(new MethodInvoker(delegate { if (refreshPending) RefreshView(); }));
        }

        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= shown.Count) return;
            UltraGridRow row = shown[e.RowIndex] as UltraGridRow;
            try
            {
                e.Value = row != null ? row.DataRow[e.ColumnIndex] : e.ColumnIndex == 0 ? shown[e.RowIndex] : null;
            }
            catch (RowNotInTableException)
            {
                e.Value = null;
            }
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < shown.Count && shown[e.RowIndex] is string)
            {
                e.CellStyle.Font = new Font(Font, FontStyle.Bold);
                e.CellStyle.BackColor = SystemColors.ControlLight;
            }
            else if (e.RowIndex % 2 == 1 && layout.Override.RowAlternateAppearance != null
                     && !layout.Override.RowAlternateAppearance.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = layout.Override.RowAlternateAppearance.BackColor;
            }
        }

        private void View_CurrentCellChanged(object sender, EventArgs e)
        {
            if (refreshing || view.CurrentCell == null) return;
            int index = view.CurrentCell.RowIndex;
            activeRow = index < shown.Count ? shown[index] as UltraGridRow : null;
        }

        private void View_SelectionChanged(object sender, EventArgs e)
        {
            if (!refreshing && AfterSelectChange != null)
                AfterSelectChange(this, new AfterSelectChangeEventArgs());
        }

        private void View_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= shown.Count || e.ColumnIndex < 0) return;
            UltraGridRow row = shown[e.RowIndex] as UltraGridRow;
            if (row != null && DoubleClickCell != null)
                DoubleClickCell(this, new DoubleClickCellEventArgs());
        }

        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || layout.Override.HeaderClickAction != HeaderClickAction.SortMulti) return;
            string key = view.Columns[e.ColumnIndex].Name;
            // Only one column sorts: clicking another header replaces the sort, and clicking the
            // same header flips its direction. In the library, SortMulti adds a column to the sort
            // on a Ctrl-click.
            sortDescending = key == sortKey && !sortDescending;
            sortKey = key;
            RefreshView();
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
            draggedColumn = hit.Type == DataGridViewHitTestType.ColumnHeader && e.Button == MouseButtons.Left
                ? view.Columns[hit.ColumnIndex].Name : null;
        }

        private void View_MouseUp(object sender, MouseEventArgs e)
        {
            // A header let go over the group-by box groups the rows by its column.
            string key = draggedColumn;
            draggedColumn = null;
            if (key != null && groupByLabel.Visible
                && groupByLabel.RectangleToScreen(groupByLabel.ClientRectangle).Contains(view.PointToScreen(e.Location)))
                GroupBy(key);
        }

        private void OnViewMouseDown(MouseEventArgs e)
        {
            Point p = PointToClient(view.PointToScreen(e.Location));
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            view.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }

        /// <summary>The view, which lets the grid raise MouseDown after a click has made the row active.</summary>
        private class GridView : DataGridView
        {
            private readonly UltraGrid owner;

            public GridView(UltraGrid owner) { this.owner = owner; }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                owner.OnViewMouseDown(e);
            }
        }
    }
}
