// Stand-in for the DevExpress WinForms controls, built on plain Windows Forms.
// This file: XtraGrid. GridControl hosts a DataGridView (AutoGenerateColumns = false, read-only);
// GridView maps the XtraGrid API onto it: columns by FieldName, row handles (= index in the bound
// DataView), focus shared with BindingContext[DataSource].Position, selection, in-place editors
// created from the columns' repository items, and the view events the screens handle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Imitates the XtraGrid types on top of a Windows Forms DataGridView. The GridControl owns the
    /// DataGridView and passes it to whichever GridView is set as MainView. That view subscribes to
    /// the DataGridView's events, rebuilds its columns from the visible GridColumns and rebinds the
    /// rows whenever DataSource changes. Focus follows the CurrencyManager position of the
    /// DataSource, and the view raises FocusedRowChanged itself, using a counter to keep its own
    /// rebinds from raising it. Cell edits run through one BaseEdit per repository item, laid over
    /// the current cell and written to the DataRow on commit. Work done between BeginUpdate and
    /// EndUpdate is deferred through dirty flags.
    /// </summary>
    public class ControlNavigator
    {
        public string Name { get; set; }
    }

    public class ViewRepositoryCollection : IEnumerable
    {
        readonly List<BaseView> items = new List<BaseView>();
        public void AddRange(BaseView[] views) { items.AddRange(views); }
        public int Count { get { return items.Count; } }
        public BaseView this[int i] { get { return items[i]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class GridSummaryItem
    {
        /// <summary>
        /// SummaryType is only stored in this stub, and no summary is computed or shown anywhere,
        /// whereas DevExpress shows column summaries in the view's footer.
        /// </summary>
        public SummaryItemType SummaryType { get; set; }
    }

    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView Grid;
        object dataSource;
        BaseView mainView;

        public GridControl()
        {
            Grid = new DataGridView();
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.ReadOnly = true;
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = false;
            Grid.RowHeadersWidth = 24;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            Grid.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            Grid.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };
            Grid.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
            Grid.MouseUp += delegate(object s, MouseEventArgs e) { OnMouseUp(e); };
            Grid.Click += delegate(object s, EventArgs e) { OnClick(e); };
            Grid.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            Controls.Add(Grid);
            SetStyle(ControlStyles.Selectable, false);
            EmbeddedNavigator = new ControlNavigator();
            LookAndFeel = new UserLookAndFeel();
            ViewCollection = new ViewRepositoryCollection();
            RepositoryItems = new RepositoryItemCollection();
        }
        protected override Size DefaultSize { get { return new Size(400, 200); } }
        GridView View { get { return mainView as GridView; } }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; if (View != null) View.Bind(); }
        }
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                GridView old = View;
                mainView = value;
                if (old != null) old.Detach();
                if (View != null) View.Attach(this);
            }
        }
        /// <summary>
        /// The navigator here carries only a Name and is never shown, unlike the DevExpress
        /// embedded navigator with its record buttons.
        /// </summary>
        public ControlNavigator EmbeddedNavigator { get; private set; }
        public bool FormsUseDefaultLookAndFeel { get; set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public ViewRepositoryCollection ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public void BeginUpdate() { if (View != null) View.BeginUpdate(); }
        public void EndUpdate() { if (View != null) View.EndUpdate(); }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub and never reach the view, whereas in
        /// DevExpress they bracket initialisation of the control.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public new bool Focus() { return Grid.Focus(); }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Grid.CanFocus) Grid.Focus();
        }
        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (View != null) View.HookCurrency();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public OptionsColumn() { AllowEdit = true; }
        public bool AllowEdit { get; set; }
    }

    public class GridColumn
    {
        internal GridView view;
        internal int pendingIndex = -1;
        string caption, fieldName = "";
        int width = 75;
        RepositoryItem edit;

        public GridColumn()
        {
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            SummaryItem = new GridSummaryItem();
        }
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; if (view != null) view.UpdateHeader(this); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; if (view != null) view.RebuildColumns(); } }
        public int Width { get { return width; } set { width = value; if (view != null) view.UpdateHeader(this); } }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public GridSummaryItem SummaryItem { get; private set; }
        public RepositoryItem ColumnEdit
        {
            get { return edit; }
            set
            {
                if (edit != null) edit.Changed -= OnEditChanged;
                edit = value;
                if (edit != null) edit.Changed += OnEditChanged;
                if (view != null) view.RebuildColumns();
            }
        }
        void OnEditChanged(object s, EventArgs e) { if (view != null) view.Repaint(); }
        // -1 hides the column; n places it at position n among the visible columns.
        public int VisibleIndex
        {
            get { return view != null ? view.visible.IndexOf(this) : (pendingIndex == int.MaxValue ? -1 : pendingIndex); }
            set { if (view != null) view.SetVisibleIndex(this, value); else pendingIndex = value < 0 ? -1 : value; }
        }
        public bool Visible
        {
            get { return view != null ? view.visible.Contains(this) : pendingIndex >= 0; }
            set
            {
                if (value == Visible) return;
                if (view != null) view.SetVisibleIndex(this, value ? view.visible.Count : -1);
                else pendingIndex = value ? int.MaxValue : -1;
            }
        }
        internal string DisplayText(object v)
        {
            RepositoryItemLookUpEdit lk = edit as RepositoryItemLookUpEdit;
            if (lk != null) return lk.DisplayText(v);
            if (DxUtil.IsNull(v)) return edit != null ? edit.NullText : "";
            string f = DisplayFormat.Active;
            if (f == null && edit != null) return edit.DisplayText(v);
            if (f == null && v is DateTime)
            {
                DateTime d = (DateTime)v;
                // With no active display format, a DateTime is shown here with a fixed
                // day/month/year pattern, adding the time only when it is not midnight, whereas
                // DevExpress uses the current culture's date formats.
                return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm:ss");
            }
            return DxUtil.Format(v, f);
        }
    }

    public class GridColumnCollection : IEnumerable
    {
        readonly GridView view;
        internal readonly List<GridColumn> Items = new List<GridColumn>();
        internal GridColumnCollection(GridView v) { view = v; }
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns)
            {
                if (c == null || c.view == view) continue;
                Items.Add(c);
                c.view = view;
                if (c.pendingIndex >= 0) view.visible.Insert(Math.Min(c.pendingIndex, view.visible.Count), c);
                c.pendingIndex = -1;
            }
            view.RebuildColumns();
        }
        public void Clear()
        {
            foreach (GridColumn c in Items) { c.pendingIndex = c.VisibleIndex; c.view = null; }
            Items.Clear();
            view.visible.Clear();
            view.RebuildColumns();
        }
        public int Count { get { return Items.Count; } }
        public GridColumn this[int index] { get { return Items[index]; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : IEnumerable
    {
        internal readonly List<GridColumnSortInfo> Items = new List<GridColumnSortInfo>();
        public void AddRange(GridColumnSortInfo[] infos) { Items.AddRange(infos); }
        public void Clear() { Items.Clear(); }
        public int Count { get { return Items.Count; } }
        public GridColumnSortInfo this[int i] { get { return Items[i]; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        internal GridControl grid;
        internal int initCount;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return grid; }
            set { if (value != null && value.MainView != this) value.MainView = this; }
        }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) OnEndInit(); }
        internal virtual void OnEndInit() { }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; Valid = true; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public bool Valid { get; set; }
        public string ErrorText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }

    public class GridOptionsView
    {
        bool autoWidth = true;
        internal Action Changed;
        public bool ColumnAutoWidth { get { return autoWidth; } set { autoWidth = value; if (Changed != null) Changed(); } }
        /// <summary>
        /// ShowGroupPanel and ShowFooter are only stored in this stub and change nothing on screen,
        /// whereas DevExpress shows the group panel (on by default there, off here) and the footer.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowFooter { get; set; }
    }

    public class GridOptionsBehavior
    {
        /// <summary>
        /// Stored only in this stub, so typing on a cell opens the in-place editor instead, whereas
        /// DevExpress moves focus to the row matching the typed text.
        /// </summary>
        public bool AllowIncrementalSearch { get; set; }
    }

    public class GridOptionsSelection
    {
        bool multi; GridMultiSelectMode mode;
        internal Action Changed;
        public bool MultiSelect { get { return multi; } set { multi = value; if (Changed != null) Changed(); } }
        public GridMultiSelectMode MultiSelectMode { get { return mode; } set { mode = value; if (Changed != null) Changed(); } }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridView : BaseView
    {
        const int InvalidHandle = int.MinValue;
        internal readonly List<GridColumn> visible = new List<GridColumn>();
        int updateCount, localFocus, lastFocus = InvalidHandle, suppressFocus;
        bool colsDirty, rowsDirty, sortedByGrid, downOnCurrent, committing, editExternal, holding, cmAfterUs;
        DataRow lastFocusRow, editRow;
        GridColumn editCol, pendingFocusCol;
        BaseEdit editor;
        CurrencyManager cm; BindingContext cmContext; object cmSource;
        IBindingList hookedList;
        readonly Dictionary<RepositoryItem, BaseEdit> editors = new Dictionary<RepositoryItem, BaseEdit>();
        readonly RepositoryItemTextEdit defText = new RepositoryItemTextEdit();
        readonly RepositoryItemDateEdit defDate = new RepositoryItemDateEdit();

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            OptionsView = new GridOptionsView();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsSelection = new GridOptionsSelection();
            SortInfo = new GridColumnSortInfoCollection();
            OptionsView.Changed = delegate { RebuildColumns(); };
            OptionsSelection.Changed = ApplyOptions;
        }
        public GridColumnCollection Columns { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        /// <summary>
        /// Rows are never grouped in this stub, so GroupCount is a plain stored value with no
        /// effect, whereas DevExpress groups rows by that many columns.
        /// </summary>
        public int GroupCount { get; set; }
        /// <summary>
        /// Only stored in this stub, so the DataGridView's border does not change, whereas
        /// DevExpress draws the view's border in this style.
        /// </summary>
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        DataGridView Dgv { get { return grid != null ? grid.Grid : null; } }

        // ---- wiring ----
        internal void Attach(GridControl g)
        {
            if (grid == g) return;
            if (grid != null) Detach();
            grid = g;
            DataGridView d = g.Grid;
            d.CellFormatting += OnCellFormatting;
            d.CellMouseDown += OnCellMouseDown;
            d.CellClick += OnCellClick;
            d.KeyDown += OnDgvKeyDown;
            d.KeyUp += OnDgvKeyUp;
            d.KeyPress += OnDgvKeyPress;
            d.DoubleClick += OnDgvDoubleClick;
            d.MouseDown += OnDgvMouseDown;
            d.Scroll += OnDgvScroll;
            d.ColumnHeaderMouseClick += OnHeaderClick;
            d.DataError += OnDataError;
            if (g.MainView != this) g.MainView = this;
            ApplyOptions();
            Bind();
        }
        internal void Detach()
        {
            DataGridView d = Dgv;
            if (d == null) return;
            CloseEditor();
            UnhookData();
            d.CellFormatting -= OnCellFormatting;
            d.CellMouseDown -= OnCellMouseDown;
            d.CellClick -= OnCellClick;
            d.KeyDown -= OnDgvKeyDown;
            d.KeyUp -= OnDgvKeyUp;
            d.KeyPress -= OnDgvKeyPress;
            d.DoubleClick -= OnDgvDoubleClick;
            d.MouseDown -= OnDgvMouseDown;
            d.Scroll -= OnDgvScroll;
            d.ColumnHeaderMouseClick -= OnHeaderClick;
            d.DataError -= OnDataError;
            if (cm != null) { cm.PositionChanged -= OnPositionChanged; cm.ListChanged -= OnCurrencyListChanged; }
            cm = null; cmContext = null; cmSource = null; grid = null;
        }
        internal override void OnEndInit() { ApplyOptions(); RebuildColumns(); }

        void ApplyOptions()
        {
            DataGridView d = Dgv;
            if (d == null) return;
            try
            {
                d.SelectionMode = OptionsSelection.MultiSelectMode == GridMultiSelectMode.CellSelect
                    ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                d.MultiSelect = OptionsSelection.MultiSelect;
            }
            catch { }
        }

        internal void Bind()
        {
            DataGridView d = Dgv;
            if (d == null) return;
            CloseEditor();
            UnhookData();
            int prev = lastFocus;
            suppressFocus++;
            try
            {
                SetGridSource(d, null);
                RebuildColumns();
                ApplySortInfo();
                hookedList = DxUtil.ListOf(grid.DataSource) as IBindingList;
                if (hookedList != null) hookedList.ListChanged += OnListChanged;
                if (grid.DataSource != null) SetGridSource(d, grid.DataSource);
                cmContext = null;
                HookCurrency();
            }
            finally { suppressFocus--; }
            localFocus = 0; lastFocus = InvalidHandle; lastFocusRow = null;
            int f = FocusedRowHandle;
            if (f >= 0) RaiseFocus(prev, f);
        }
        void UnhookData()
        {
            if (hookedList != null) hookedList.ListChanged -= OnListChanged;
            hookedList = null;
        }
        internal void HookCurrency()
        {
            if (grid == null) return;
            BindingContext bc = grid.BindingContext;
            object ds = grid.DataSource;
            if (cmContext == bc && cmSource == ds) return;
            if (cm != null) { cm.PositionChanged -= OnPositionChanged; cm.ListChanged -= OnCurrencyListChanged; }
            if (holding) { holding = false; suppressFocus--; }
            cm = null; cmContext = bc; cmSource = ds; cmAfterUs = false;
            if (bc == null || ds == null) return;
            try { cm = bc[ds] as CurrencyManager; } catch { cm = null; }
            if (cm == null) return;
            cm.PositionChanged += OnPositionChanged;
            AfterGridBound();
            // Mono's CurrencyManager does not clamp its position on ListChanged.Reset and then fails;
            // our list handler must run before it to fix the position.
            ListChangedEventHandler h = null;
            foreach (string name in new string[] { "ListChangedHandler", "List_ListChanged" })
                if (h == null) h = (ListChangedEventHandler)Delegate.CreateDelegate(typeof(ListChangedEventHandler), cm, name, false, false);
            cmAfterUs = h != null && hookedList != null && cm.List == hookedList;
            if (cmAfterUs)
            {
                hookedList.ListChanged -= h;
                hookedList.ListChanged += h;
            }
        }
        // Our CurrencyManager.ListChanged handler must run after the DataGridView's.
        void AfterGridBound()
        {
            if (cm == null) return;
            cm.ListChanged -= OnCurrencyListChanged;
            cm.ListChanged += OnCurrencyListChanged;
        }
        CurrencyManager CM { get { HookCurrency(); return cm; } }
        IList List { get { return grid == null ? null : DxUtil.ListOf(grid.DataSource); } }
        DataTable Table
        {
            get
            {
                object ds = grid != null ? grid.DataSource : null;
                DataView v = ds as DataView;
                return v != null ? v.Table : ds as DataTable;
            }
        }
        // The DataGridView shows exactly the rows of the list (it is realised and not stale).
        bool InSync
        {
            get { DataGridView d = Dgv; return d != null && d.DataSource != null && d.Rows.Count == RowCount; }
        }
        void ApplySortInfo()
        {
            DataView dv = List as DataView;
            if (dv == null || SortInfo.Count == 0) return;
            List<string> parts = new List<string>();
            foreach (GridColumnSortInfo si in SortInfo.Items)
                if (si.Column != null && dv.Table.Columns.Contains(si.Column.FieldName))
                    parts.Add("[" + si.Column.FieldName + "]" + (si.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC"));
            if (parts.Count == 0) return;
            try { dv.Sort = string.Join(", ", parts.ToArray()); sortedByGrid = true; } catch { }
        }

        static readonly System.Reflection.FieldInfo ListPosition = typeof(CurrencyManager).GetField("listposition",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
        // Runs before the CurrencyManager: a Reset that shrank the list below its position would make
        // Mono's CurrencyManager fail, so the stale position is clamped first.
        void OnListChanged(object s, ListChangedEventArgs e)
        {
            if (cm == null)
            {
                if (e.ListChangedType != ListChangedType.ItemChanged && editor != null) CloseEditor();
                Repaint();
                return;
            }
            int n = cm.Count;
            ListChangedType t = e.ListChangedType;
            if (t == ListChangedType.Reset && cm.Position >= n && ListPosition != null)
                try { ListPosition.SetValue(cm, n - 1); } catch { }
            // the CurrencyManager may move its position while handling a deletion; the focused row is
            // restored afterwards in OnCurrencyListChanged
            if ((t == ListChangedType.Reset || t == ListChangedType.ItemDeleted) && cmAfterUs && !holding) { holding = true; suppressFocus++; }
        }
        void OnCurrencyListChanged(object s, ListChangedEventArgs e)
        {
            ListChangedType t = e.ListChangedType;
            if (t == ListChangedType.PropertyDescriptorAdded || t == ListChangedType.PropertyDescriptorDeleted
                || t == ListChangedType.PropertyDescriptorChanged) return;
            if (holding) { holding = false; suppressFocus--; }
            if (t != ListChangedType.ItemChanged && editor != null) CloseEditor();
            if (t == ListChangedType.ItemMoved || !InSync) { Resync(); return; }
            Repaint();
            if (t == ListChangedType.ItemChanged) return;
            if (t == ListChangedType.ItemAdded) { SyncCurrentCell(); return; }
            int idx = IndexOfRow(lastFocusRow);
            if (idx >= 0 && cm.Position != idx)
            {
                suppressFocus++;
                try { cm.Position = idx; } catch { } finally { suppressFocus--; }
            }
            SyncCurrentCell();
            int now = FocusedRowHandle;
            if (now >= 0 && (now != lastFocus || GetDataRow(now) != lastFocusRow)) RaiseFocus(lastFocus, now);
        }
        // Puts the DataGridView's current cell on the focused row (Mono does not when the row
        // arrives after the position change).
        void SyncCurrentCell()
        {
            DataGridView d = Dgv;
            int h = FocusedRowHandle;
            if (d == null || h < 0 || !InSync || (d.CurrentCell != null && d.CurrentCell.RowIndex == h)) return;
            int ci = d.CurrentCell != null ? d.CurrentCell.ColumnIndex : ColIndex(pendingFocusCol);
            if (ci < 0) ci = FirstVisibleCell(d);
            suppressFocus++;
            try { if (ci >= 0) d.CurrentCell = d.Rows[h].Cells[ci]; } catch { } finally { suppressFocus--; }
        }
        // Re-reads the list into the DataGridView, keeping the focused row.
        void Resync()
        {
            DataGridView d = Dgv;
            if (d == null || grid.DataSource == null) return;
            if (updateCount > 0) { rowsDirty = true; return; }
            rowsDirty = false;
            CloseEditor();
            DataRow keep = lastFocusRow;
            int prev = lastFocus, idx = keep != null ? IndexOfRow(keep) : -1, n = RowCount;
            CurrencyManager c = CM;
            suppressFocus++;
            try
            {
                // the position must be valid for the new list before the grid re-reads it
                if (c != null && n > 0)
                {
                    int target = idx >= 0 ? idx : Math.Min(Math.Max(c.Position, 0), n - 1);
                    if (c.Position != target) try { c.Position = target; } catch { }
                }
                Rebind(d);
            }
            finally { suppressFocus--; }
            SyncCurrentCell();
            int now = FocusedRowHandle;
            if (now >= 0 && (now != prev || GetDataRow(now) != keep)) RaiseFocus(prev, now);
            else lastFocus = now;
        }
        // Re-reads the list when the DataGridView is out of step with it (moved items, missed changes).
        void Rebind(DataGridView d)
        {
            SetGridSource(d, null);
            SetGridSource(d, grid.DataSource);
            AfterGridBound();
        }
        static void SetGridSource(DataGridView d, object ds)
        {
            try
            {
                if (ds == null) d.CurrentCell = null;
                d.DataSource = ds;
            }
            catch
            {
                // Mono's grid keeps an internal "binding" flag set after an exception; clear it
                System.Reflection.FieldInfo fi = typeof(DataGridView).GetField("is_binding",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (fi != null) try { fi.SetValue(d, false); } catch { }
            }
        }
        internal void Repaint() { if (Dgv != null) Dgv.Invalidate(); }

        // ---- columns ----
        internal void SetVisibleIndex(GridColumn c, int index)
        {
            visible.Remove(c);
            if (index >= 0) visible.Insert(Math.Min(index, visible.Count), c);
            RebuildColumns();
        }
        internal void RebuildColumns()
        {
            DataGridView d = Dgv;
            if (d == null) return;
            if (initCount > 0 || updateCount > 0) { colsDirty = true; return; }
            colsDirty = false;
            CloseEditor();
            DataTable table = Table;
            suppressFocus++;
            try
            {
                d.Columns.Clear();
                foreach (GridColumn c in visible)
                {
                    DataColumn dc = table != null && c.FieldName.Length > 0 && table.Columns.Contains(c.FieldName) ? table.Columns[c.FieldName] : null;
                    bool chk = c.ColumnEdit is RepositoryItemCheckEdit || (c.ColumnEdit == null && dc != null && dc.DataType == typeof(bool));
                    DataGridViewColumn col = chk ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    if (dc != null) col.DataPropertyName = dc.ColumnName;
                    col.HeaderText = c.Caption ?? c.FieldName;
                    col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
                    col.Tag = c;
                    col.ReadOnly = true;
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    if (OptionsView.ColumnAutoWidth)
                    {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        col.FillWeight = Math.Max(1, Math.Min(1000, c.Width));
                    }
                    else col.Width = Math.Max(5, c.Width);
                    d.Columns.Add(col);
                }
            }
            catch { }
            finally { suppressFocus--; }
            SyncCurrentCell();
        }
        internal void UpdateHeader(GridColumn c)
        {
            DataGridView d = Dgv;
            if (d == null) return;
            foreach (DataGridViewColumn col in d.Columns)
                if (col.Tag == c)
                {
                    col.HeaderText = c.Caption ?? c.FieldName;
                    if (!OptionsView.ColumnAutoWidth && col.Width != c.Width) col.Width = Math.Max(5, c.Width);
                }
        }
        int ColIndex(GridColumn c)
        {
            DataGridView d = Dgv;
            if (d != null && c != null) foreach (DataGridViewColumn col in d.Columns) if (col.Tag == c) return col.Index;
            return -1;
        }
        GridColumn ColumnByField(string field)
        {
            foreach (GridColumn c in Columns.Items) if (string.Equals(c.FieldName, field, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }

        // ---- rows, focus, selection ----
        public int RowCount { get { IList l = List; return l == null ? 0 : l.Count; } }
        public DataRow GetDataRow(int rowHandle)
        {
            IList l = List;
            if (l == null || rowHandle < 0 || rowHandle >= l.Count) return null;
            DataRowView v = l[rowHandle] as DataRowView;
            return v != null ? v.Row : null;
        }
        int IndexOfRow(DataRow r)
        {
            IList l = List;
            if (l == null || r == null) return -1;
            for (int i = 0; i < l.Count; i++) { DataRowView v = l[i] as DataRowView; if (v != null && v.Row == r) return i; }
            return -1;
        }
        public int FocusedRowHandle
        {
            get
            {
                int n = RowCount;
                if (n == 0) return InvalidHandle;
                CurrencyManager c = CM;
                int p = c != null ? c.Position : localFocus;
                return p < 0 ? 0 : Math.Min(p, n - 1);
            }
            set
            {
                CloseEditor();
                if (value < 0 || value >= RowCount) return;
                CurrencyManager c = CM;
                if (c != null) { try { c.Position = value; } catch { } }
                else { int old = localFocus; localFocus = value; if (old != value) RaiseFocus(old, value); }
                DataGridView d = Dgv;
                if (d != null && InSync && value < d.Rows.Count && (d.CurrentCell == null || d.CurrentCell.RowIndex != value))
                {
                    int ci = d.CurrentCell != null ? d.CurrentCell.ColumnIndex : FirstVisibleCell(d);
                    try { if (ci >= 0) d.CurrentCell = d.Rows[value].Cells[ci]; } catch { }
                }
            }
        }
        static int FirstVisibleCell(DataGridView d)
        {
            foreach (DataGridViewColumn c in d.Columns) if (c.Visible) return c.Index;
            return -1;
        }
        void OnPositionChanged(object s, EventArgs e)
        {
            if (editor != null) CloseEditor();
            if (suppressFocus > 0 || cm == null) return;
            int now = cm.Position;
            if (now < 0 || now >= RowCount) return;
            if (now == lastFocus && GetDataRow(now) == lastFocusRow) return;
            RaiseFocus(lastFocus, now);
        }
        void RaiseFocus(int prev, int now)
        {
            lastFocus = now;
            lastFocusRow = GetDataRow(now);
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, now));
        }
        public GridColumn FocusedColumn
        {
            get
            {
                DataGridView d = Dgv;
                if (d != null && d.CurrentCell != null)
                {
                    GridColumn c = d.Columns[d.CurrentCell.ColumnIndex].Tag as GridColumn;
                    if (c != null) return c;
                }
                return pendingFocusCol ?? (visible.Count > 0 ? visible[0] : null);
            }
            set
            {
                pendingFocusCol = value;
                DataGridView d = Dgv;
                int i = ColIndex(value);
                if (d == null || i < 0) return;
                if (d.CurrentCell == null) SyncCurrentCell();
                else if (d.CurrentCell.ColumnIndex != i)
                {
                    CloseEditor();
                    try { d.CurrentCell = d.Rows[d.CurrentCell.RowIndex].Cells[i]; } catch { }
                }
            }
        }
        public int[] GetSelectedRows()
        {
            List<int> res = new List<int>();
            DataGridView d = Dgv;
            int n = RowCount, f = FocusedRowHandle;
            if (!OptionsSelection.MultiSelect || d == null || !d.IsHandleCreated || !InSync)
            {
                if (f >= 0 && f < n) res.Add(f);
                return res.ToArray();
            }
            if (d.SelectionMode == DataGridViewSelectionMode.CellSelect)
                foreach (DataGridViewCell c in d.SelectedCells) { if (c.RowIndex >= 0 && c.RowIndex < n) res.Add(c.RowIndex); }
            else
                foreach (DataGridViewRow r in d.SelectedRows) { if (r.Index >= 0 && r.Index < n) res.Add(r.Index); }
            res.Sort();
            return res.ToArray();
        }
        public void SelectRow(int rowHandle)
        {
            DataGridView d = Dgv;
            if (d == null || !InSync || rowHandle < 0 || rowHandle >= d.Rows.Count) return;
            try
            {
                if (d.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    foreach (DataGridViewCell c in d.Rows[rowHandle].Cells) c.Selected = true;
                else d.Rows[rowHandle].Selected = true;
            }
            catch { }
        }
        public void ClearSelection()
        {
            if (Dgv != null) try { Dgv.ClearSelection(); } catch { }
        }
        public void Focus() { if (Dgv != null) Dgv.Focus(); }

        // ---- updates, sorting, groups ----
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate()
        {
            if (updateCount == 0 || --updateCount > 0) return;
            if (colsDirty) RebuildColumns();
            if (rowsDirty || (Dgv != null && Dgv.IsHandleCreated && !InSync)) Resync();
            Repaint();
        }
        public void RefreshData() { if (updateCount == 0) Resync(); else rowsDirty = true; }
        /// <summary>
        /// Does nothing in this stub because rows are never grouped, whereas DevExpress expands
        /// every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void BestFitColumns()
        {
            DataGridView d = Dgv;
            if (d == null) return;
            try
            {
                foreach (DataGridViewColumn c in d.Columns)
                    if (c.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) d.AutoResizeColumn(c.Index, DataGridViewAutoSizeColumnMode.AllCells);
            }
            catch { }
        }
        public void ClearSorting()
        {
            if (!sortedByGrid) return;
            sortedByGrid = false;
            DataView dv = List as DataView;
            if (dv != null) try { dv.Sort = ""; } catch { }
            DataGridView d = Dgv;
            if (d != null) foreach (DataGridViewColumn c in d.Columns) c.HeaderCell.SortGlyphDirection = SortOrder.None;
        }
        void OnHeaderClick(object s, DataGridViewCellMouseEventArgs e)
        {
            DataGridView d = Dgv;
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
            GridColumn gc = d.Columns[e.ColumnIndex].Tag as GridColumn;
            DataView dv = List as DataView;
            if (gc == null || dv == null || !dv.Table.Columns.Contains(gc.FieldName)) return;
            CloseEditor();
            bool desc = d.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending;
            try { dv.Sort = "[" + gc.FieldName + "]" + (desc ? " DESC" : " ASC"); sortedByGrid = true; } catch { return; }
            foreach (DataGridViewColumn c in d.Columns) c.HeaderCell.SortGlyphDirection = SortOrder.None;
            d.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = desc ? SortOrder.Descending : SortOrder.Ascending;
        }

        // ---- cell values ----
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRow r = GetDataRow(rowHandle);
            if (r == null || fieldName == null || !r.Table.Columns.Contains(fieldName)) return;
            GridColumn c = ColumnByField(fieldName);
            if (c == null) { c = new GridColumn(); c.FieldName = fieldName; }
            WriteCell(rowHandle, r, c, value, false);
        }
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value);
        }
        bool WriteCell(int h, DataRow r, GridColumn c, object v, bool changing)
        {
            DataColumn dc = r.Table.Columns[c.FieldName];
            bool ok;
            object val = DxUtil.ToType(v, dc.DataType, out ok);
            if (!ok) return false;
            if (changing && CellValueChanging != null) CellValueChanging(this, new CellValueChangedEventArgs(h, c, val));
            object cur = r[dc];
            if (Equals(cur, val)) return false;
            try { r[dc] = val; } catch { return false; }
            if (CellValueChanged != null) CellValueChanged(this, new CellValueChangedEventArgs(h, c, val));
            Repaint();
            return true;
        }
        // Commits the open in-place editor into its DataRow.
        public void CloseEditor() { CommitEditor(true); }
        // Ends the edit of the focused row so RowState / GetChanges() see it.
        public void UpdateCurrentRow()
        {
            CloseEditor();
            CurrencyManager c = CM;
            if (c != null) try { c.EndCurrentEdit(); } catch { }
            DataRow r = GetDataRow(FocusedRowHandle);
            if (r != null && r.HasVersion(DataRowVersion.Proposed)) try { r.EndEdit(); } catch { }
        }

        // ---- in-place editing ----
        bool CanEdit(GridColumn c, int h)
        {
            if (c == null || !c.OptionsColumn.AllowEdit || (c.ColumnEdit != null && c.ColumnEdit.ReadOnly)) return false;
            DataRow r = GetDataRow(h);
            if (r == null || !r.Table.Columns.Contains(c.FieldName) || r.Table.Columns[c.FieldName].ReadOnly) return false;
            if (ShowingEditor != null)
            {
                CancelEventArgs e = new CancelEventArgs();
                ShowingEditor(this, e);
                if (e.Cancel) return false;
            }
            return true;
        }
        void ToggleCheck(int h, GridColumn c)
        {
            if (!CanEdit(c, h)) return;
            DataRow r = GetDataRow(h);
            RepositoryItemCheckEdit item = c.ColumnEdit as RepositoryItemCheckEdit;
            object cur = r[c.FieldName];
            bool on = item != null ? item.IsChecked(cur) : DxUtil.ToBool(cur);
            object v = on ? (item != null ? item.ValueUnchecked : false) : (item != null ? item.ValueChecked : true);
            WriteCell(h, r, c, v, true);
        }
        void ShowEditor(bool mouse, char ch)
        {
            DataGridView d = Dgv;
            if (d == null || editor != null || d.CurrentCell == null) return;
            int ci = d.CurrentCell.ColumnIndex, h = d.CurrentCell.RowIndex;
            GridColumn c = d.Columns[ci].Tag as GridColumn;
            if (c == null || d.Columns[ci] is DataGridViewCheckBoxColumn || !CanEdit(c, h)) return;
            DataRow r = GetDataRow(h);
            Type t = r.Table.Columns[c.FieldName].DataType;
            RepositoryItem item = c.ColumnEdit ?? (t == typeof(DateTime) ? (RepositoryItem)defDate : defText);
            BaseEdit ed = EditorFor(item);
            editCol = c; editRow = r; editExternal = false; editor = ed;
            ed.LoadValue(r[c.FieldName]);
            ed.Bounds = d.GetCellDisplayRectangle(ci, h, false);
            ed.Visible = true;
            ed.BringToFront();
            ed.Focus();
            r.Table.ColumnChanged += OnEditColumnChanged;
            if (ch != '\0') ed.TypeChar(ch);
            else if (mouse) ed.DropDown();
        }
        BaseEdit EditorFor(RepositoryItem item)
        {
            BaseEdit ed;
            if (editors.TryGetValue(item, out ed) && !ed.IsDisposed) return ed;
            ed = item.CreateEditor();
            ed.SetProps(item);
            ed.Visible = false;
            ed.KeyDown += OnEditorKeyDown;
            ed.Leave += delegate { CommitEditor(false); };
            ed.EditValueChanged += OnEditorValueChanged;
            ed.PopupClosed += delegate { CommitEditor(true); };
            grid.Controls.Add(ed);
            editors[item] = ed;
            return ed;
        }
        void OnEditColumnChanged(object s, DataColumnChangeEventArgs e)
        {
            if (!committing && editor != null && e.Row == editRow && string.Equals(e.Column.ColumnName, editCol.FieldName, StringComparison.OrdinalIgnoreCase))
                editExternal = true;
        }
        void OnEditorValueChanged(object s, EventArgs e)
        {
            BaseEdit ed = s as BaseEdit;
            if (ed == null || ed != editor || !ed.changedSinceLoad || CellValueChanging == null) return;
            CellValueChanging(this, new CellValueChangedEventArgs(IndexOfRow(editRow), editCol, ed.EditValue));
        }
        void OnEditorKeyDown(object s, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { e.Handled = true; CommitEditor(true); }
            else if (e.KeyCode == Keys.Escape) { e.Handled = true; editExternal = true; CommitEditor(true); }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && s != null && s.GetType() == typeof(TextEdit))
            {
                // plain text cells: commit and move to the previous / next row, as the original grid does
                e.Handled = true;
                int h = FocusedRowHandle + (e.KeyCode == Keys.Up ? -1 : 1);
                CommitEditor(true);
                if (h >= 0 && h < RowCount) FocusedRowHandle = h;
            }
        }
        void CommitEditor(bool refocus)
        {
            BaseEdit ed = editor;
            if (ed == null || committing) return;
            committing = true;
            bool hadFocus = ed.ContainsFocus;
            try
            {
                editRow.Table.ColumnChanged -= OnEditColumnChanged;
                if (ed.changedSinceLoad && editRow.RowState != DataRowState.Deleted && editRow.RowState != DataRowState.Detached)
                {
                    int h = IndexOfRow(editRow);
                    if (!editExternal) WriteCell(h, editRow, editCol, ed.EditValue, false);
                    else if (DxUtil.SameKey(editRow[editCol.FieldName], ed.EditValue) && CellValueChanged != null)
                        CellValueChanged(this, new CellValueChangedEventArgs(h, editCol, editRow[editCol.FieldName]));
                }
            }
            catch { }
            finally
            {
                editor = null; editRow = null; editCol = null;
                if (refocus && hadFocus && Dgv != null) Dgv.Focus();
                ed.Visible = false;
                committing = false;
                Repaint();
            }
        }

        // ---- DataGridView events ----
        void OnCellFormatting(object s, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView d = Dgv;
            if (d == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridColumn c = d.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null) return;
            try
            {
                if (d.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    RepositoryItemCheckEdit item = c.ColumnEdit as RepositoryItemCheckEdit;
                    e.Value = item != null ? item.IsChecked(e.Value) : DxUtil.ToBool(e.Value);
                }
                else e.Value = c.DisplayText(e.Value);
                e.FormattingApplied = true;
                if (RowCellStyle != null)
                {
                    AppearanceObject ap = new AppearanceObject();
                    RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, c, ap));
                    if (!ap.BackColor.IsEmpty) e.CellStyle.BackColor = ap.BackColor;
                    if (!ap.ForeColor.IsEmpty) e.CellStyle.ForeColor = ap.ForeColor;
                    if (ap.Font != null) e.CellStyle.Font = ap.Font;
                }
            }
            catch { }
        }
        void OnDataError(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }
        void OnCellMouseDown(object s, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewCell cur = Dgv.CurrentCell;
            downOnCurrent = e.Button == MouseButtons.Left && cur != null && cur.RowIndex == e.RowIndex && cur.ColumnIndex == e.ColumnIndex;
        }
        void OnCellClick(object s, DataGridViewCellEventArgs e)
        {
            DataGridView d = Dgv;
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Control.ModifierKeys != Keys.None) return;
            if (d.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                ToggleCheck(e.RowIndex, d.Columns[e.ColumnIndex].Tag as GridColumn);
            else if (downOnCurrent) ShowEditor(true, '\0');
        }
        void OnDgvKeyDown(object s, KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(this, e);
            DataGridView d = Dgv;
            if (e.Handled || d.CurrentCell == null) return;
            if (e.KeyCode == Keys.F2) { ShowEditor(false, '\0'); e.Handled = true; }
            else if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None && d.Columns[d.CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                ToggleCheck(d.CurrentCell.RowIndex, d.Columns[d.CurrentCell.ColumnIndex].Tag as GridColumn);
                e.Handled = true;
            }
        }
        void OnDgvKeyUp(object s, KeyEventArgs e) { if (KeyUp != null) KeyUp(this, e); }
        void OnDgvKeyPress(object s, KeyPressEventArgs e)
        {
            DataGridView d = Dgv;
            if (e.Handled || char.IsControl(e.KeyChar) || d.CurrentCell == null) return;
            if (d.Columns[d.CurrentCell.ColumnIndex] is DataGridViewCheckBoxColumn) return;
            ShowEditor(false, e.KeyChar);
            if (editor != null) e.Handled = true;
        }
        void OnDgvDoubleClick(object s, EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }
        void OnDgvMouseDown(object s, MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
        void OnDgvScroll(object s, ScrollEventArgs e) { CloseEditor(); }
    }
}

namespace DevExpress.XtraGrid.Repository { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal static class NamespaceAnchor { } }
