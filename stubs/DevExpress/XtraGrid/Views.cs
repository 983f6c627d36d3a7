// Stand-in for DevExpress.XtraGrid.Views.Base and .Views.Grid (DevExpress WinForms): the view
// of a GridControl. GridView drives the hosted DataGridView: row handles are the positions in the
// bound list (after the list's own sort and filter), the focused row is the CurrencyManager's
// position, columns come from GridView.Columns (visible ones in VisibleIndex order), in-grid
// editors from GridColumn.ColumnEdit, and row validation (ValidateRow / InvalidRowException) runs
// when the user leaves an edited row or UpdateCurrentRow is called.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class BaseView : Component, ISupportInitialize
    {
        int initCount;
        public virtual GridControl GridControl { get; set; }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public bool IsInitializing => initCount > 0;
        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnEndInit(); }
        protected virtual void OnEndInit() { }
        public virtual void LayoutChanged() { }
        public virtual void RefreshData() { GridControl?.RefreshDataSource(); }
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() => EndInit();
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }

    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : ExceptionEventArgs
    {
        public InvalidRowExceptionEventArgs(string errorText, object row) : base(errorText, null) { Row = row; }
        public object Row { get; }
        public int RowHandle { get; internal set; }
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>
    /// This stub reads none of these appearances (RowCellStyle handlers get a fresh
    /// AppearanceObject each time), so setting them changes nothing on screen; DevExpress paints
    /// rows, panels and lines with them.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject Selection { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject Appointment { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Only ShowFooter and ShowColumnHeaders act on the grid here, and ColumnAutoWidth is read when
    /// the columns are rebuilt. The other flags are stored and ignored, whereas DevExpress shows or
    /// hides the group panel, indicator, grid lines, auto filter row and new item row from them.
    /// </summary>
    public class GridOptionsView
    {
        internal GridView Owner;
        bool showFooter, showColumnHeaders = true;
        public bool ShowFooter { get => showFooter; set { showFooter = value; Owner?.UpdateFooter(); } }
        public bool ShowColumnHeaders { get => showColumnHeaders; set { showColumnHeaders = value; Owner?.ApplyOptions(); } }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool ShowPreview { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
    }

    public class GridOptionsBehavior
    {
        internal GridView Owner;
        bool editable = true;
        public bool Editable { get => editable; set { editable = value; Owner?.ApplyOptions(); } }
        public bool ReadOnly { get => !editable; set => Editable = !value; }
        /// <summary>
        /// AllowIncrementalSearch, AutoSelectAllInEditor and FocusLeaveOnTab are stored but ignored
        /// in this stub, and an in-place editor selects all its text even when
        /// AutoSelectAllInEditor is off; DevExpress acts on each of these.
        /// </summary>
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
    }

    public class GridOptionsCustomization
    {
        internal GridView Owner;
        bool allowSort = true;
        /// <summary>
        /// Only AllowSort acts here, by setting each column's sort mode when the columns are
        /// rebuilt; AllowFilter, AllowGroup, AllowColumnMoving and AllowColumnResizing are stored
        /// and ignored, unlike DevExpress, where they limit what users can do with columns.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get => allowSort; set { allowSort = value; Owner?.OnColumnChanged(null); } }
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        internal GridView Owner;
        bool multiSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get => multiSelect; set { multiSelect = value; Owner?.ApplyOptions(); } }
    }

    public class GridOptionsPrint
    {
        public bool UsePrintStyles { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
        public bool PrintHeader { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool AllowZoomDetail { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public bool AllowExpandEmptyDetails { get; set; }
        public bool EnableDetailToolTip { get; set; }
        public bool SmartDetailHeight { get; set; }
    }

    public class GridView : BaseView
    {
        GridControl gridControl;
        CurrencyManager cm;
        int lastFocused = GridControl.InvalidRowHandle;
        bool rebuilding, validating, raisingFocus, adding;
        int validatedRow;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsView = new GridOptionsView { Owner = this };
            OptionsBehavior = new GridOptionsBehavior { Owner = this };
            OptionsCustomization = new GridOptionsCustomization { Owner = this };
            OptionsSelection = new GridOptionsSelection { Owner = this };
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        /// <summary>
        /// GroupSummary items are held but never computed or shown, because this stub makes no
        /// group rows; DevExpress shows them in group rows and group footers.
        /// </summary>
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public StyleCollection PrintStyles { get; } = new StyleCollection();
        public StyleCollection Styles { get; } = new StyleCollection();
        /// <summary>
        /// FocusRectStyle is stored but ignored here, so the hosted grid draws its own focus cue;
        /// DevExpress draws the focus rectangle in the chosen style.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string GroupPanelText { get; set; } = "";
        public string ViewCaption { get; set; } = "";
        public int RowHeight { get => Grid?.RowTemplate.Height ?? -1; set { if (Grid != null && value > 0) Grid.RowTemplate.Height = value; } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event ValidateRowEventHandler ValidateRow;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event InitNewRowEventHandler InitNewRow;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event EventHandler Layout;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler DataSourceChanged;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        public override GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                if (gridControl != null) Unhook(gridControl.DataGridView);
                gridControl = value;
                if (value != null)
                {
                    Hook(value.DataGridView);
                    if (value.MainView == null) value.MainView = this;
                }
            }
        }

        internal DataGridView Grid => gridControl?.DataGridView;

        /// <summary>The CurrencyManager of the bound list (null before binding).</summary>
        public CurrencyManager CurrencyManager => cm;

        IList List => cm?.List;

        void Hook(DataGridView g)
        {
            g.RowValidating += OnRowValidating;
            g.CellFormatting += OnCellFormatting;
            g.CellValueChanged += OnCellValueChanged;
            g.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
            g.DataError += OnDataError;
            g.ColumnDisplayIndexChanged += OnLayoutEvent;
            g.ColumnWidthChanged += OnLayoutEvent;
            g.Sorted += OnLayoutEvent;
            g.Click += OnGridClick;
            g.DoubleClick += OnGridDoubleClick;
            g.KeyDown += OnGridKeyDown;
            g.KeyUp += OnGridKeyUp;
            g.KeyPress += OnGridKeyPress;
            g.MouseDown += OnGridMouseDown;
            g.MouseUp += OnGridMouseUp;
            g.BindingContextChanged += OnGridBindingContextChanged;
            g.CellBeginEdit += OnCellBeginEdit;
            g.CurrentCellChanged += OnCurrentCellChanged;
            g.Scroll += OnGridScroll;
            g.CellParsing += OnCellParsing;
        }

        void Unhook(DataGridView g)
        {
            g.RowValidating -= OnRowValidating;
            g.CellFormatting -= OnCellFormatting;
            g.CellValueChanged -= OnCellValueChanged;
            g.CurrentCellDirtyStateChanged -= OnCurrentCellDirtyStateChanged;
            g.DataError -= OnDataError;
            g.ColumnDisplayIndexChanged -= OnLayoutEvent;
            g.ColumnWidthChanged -= OnLayoutEvent;
            g.Sorted -= OnLayoutEvent;
            g.Click -= OnGridClick;
            g.DoubleClick -= OnGridDoubleClick;
            g.KeyDown -= OnGridKeyDown;
            g.KeyUp -= OnGridKeyUp;
            g.KeyPress -= OnGridKeyPress;
            g.MouseDown -= OnGridMouseDown;
            g.MouseUp -= OnGridMouseUp;
            g.BindingContextChanged -= OnGridBindingContextChanged;
            g.CellBeginEdit -= OnCellBeginEdit;
            g.CurrentCellChanged -= OnCurrentCellChanged;
            g.Scroll -= OnGridScroll;
            g.CellParsing -= OnCellParsing;
        }

        void OnGridClick(object s, EventArgs e) => Click?.Invoke(this, e);
        void OnGridDoubleClick(object s, EventArgs e) => DoubleClick?.Invoke(this, e);
        void OnGridKeyDown(object s, KeyEventArgs e) => KeyDown?.Invoke(this, e);
        void OnGridKeyUp(object s, KeyEventArgs e) => KeyUp?.Invoke(this, e);
        void OnGridKeyPress(object s, KeyPressEventArgs e)
        {
            KeyPress?.Invoke(this, e);
            // The key that opened the in-place editor comes to the grid: it is the first character typed in the editor's text box (a spin editor's is inside it).
            TextBoxBase box = TextBoxOf(activeEditor);
            if (box != null && !e.Handled && !char.IsControl(e.KeyChar)) { box.Text = e.KeyChar.ToString(); box.SelectionStart = 1; e.Handled = true; }
        }
        /// <summary>An editor's text box (a spin editor's is inside it), or null.</summary>
        static TextBoxBase TextBoxOf(Control editor) => editor as TextBoxBase ?? editor?.Controls.OfType<TextBoxBase>().FirstOrDefault();
        void OnGridMouseDown(object s, MouseEventArgs e) => MouseDown?.Invoke(this, e);
        void OnGridMouseUp(object s, MouseEventArgs e) => MouseUp?.Invoke(this, e);
        void OnLayoutEvent(object s, EventArgs e) { if (!rebuilding) Layout?.Invoke(this, EventArgs.Empty); }
        void OnGridBindingContextChanged(object s, EventArgs e) { if (gridControl?.DataSource != null) AttachCurrencyManager(); }

        protected override void OnEndInit() => Bind();

        /// <summary>Binds the DataGridView to the GridControl's DataSource/DataMember and rebuilds the columns.</summary>
        internal void Bind()
        {
            var g = Grid;
            if (g == null || IsInitializing) return;
            rebuilding = true;
            try
            {
                g.DataSource = null;
                bool bound = gridControl.DataSource != null && HasMember(gridControl.DataSource, gridControl.DataMember);
                // A view without columns shows the fields of its data source.
                if (bound && Columns.Count == 0)
                    foreach (PropertyDescriptor pd in ItemProperties(gridControl.DataSource, gridControl.DataMember) ?? new PropertyDescriptorCollection(null)) Columns.AddVisible(pd.Name, pd.Name);
                RebuildColumns();
                if (bound)
                {
                    g.DataSource = gridControl.DataSource;
                    g.DataMember = gridControl.DataMember;
                }
                ApplyOptions();
            }
            finally { rebuilding = false; }
            AttachCurrencyManager();
            ApplySort(false);
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        // A member the source lacks (the designer's, before the code sets its own) binds nothing.
        static bool HasMember(object source, string member)
        {
            try { ListBindingHelper.GetList(source, member); return true; }
            catch (ArgumentException) { return false; }
        }

        void AttachCurrencyManager()
        {
            CurrencyManager next = null;
            var g = Grid;
            if (g?.BindingContext != null && gridControl.DataSource != null)
            {
                try { next = (CurrencyManager)g.BindingContext[gridControl.DataSource, gridControl.DataMember]; }
                catch (ArgumentException) { next = null; }
            }
            if (next == cm) return;
            if (cm != null) { cm.PositionChanged -= OnPositionChanged; cm.ListChanged -= OnListChanged; }
            cm = next;
            if (cm != null) { cm.PositionChanged += OnPositionChanged; cm.ListChanged += OnListChanged; }
            UpdateFooter();
            RaiseFocusedRowChanged();
        }

        /// <summary>Stops following the bound list, which may outlive the grid (a table's view raises its changes
        /// to every grid bound to it, and one that a disposed grid throws on ends them).</summary>
        internal void Unbind()
        {
            rebuilding = true;
            Grid.DataSource = null;
            if (cm != null) { cm.PositionChanged -= OnPositionChanged; cm.ListChanged -= OnListChanged; cm = null; }
        }

        void OnPositionChanged(object sender, EventArgs e) => RaiseFocusedRowChanged();

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateFooter();
            var g = Grid;
            if (g != null && g.IsHandleCreated) g.BeginInvoke((Action)SyncRows);
            if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.ItemAdded)
                RaiseFocusedRowChanged();
        }

        /// <summary>Rebinds the DataGridView when its rows no longer match the list (Mono's grid adds
        /// a committed new row twice).</summary>
        void SyncRows()
        {
            var g = Grid;
            if (g == null || cm == null || gridControl?.DataSource == null || g.Rows.Count == cm.Count) return;
            // A FocusedRowChanged handler may run inside the grid's own move to the row, which rebinding would break.
            if (raisingFocus && g.IsHandleCreated) { g.BeginInvoke((Action)SyncRows); return; }
            int pos = cm.Position, col = g.CurrentCell?.ColumnIndex ?? -1;
            bool was = rebuilding;
            rebuilding = true;
            try
            {
                g.DataSource = null;
                g.DataSource = gridControl.DataSource;
                g.DataMember = gridControl.DataMember;
            }
            finally { rebuilding = was; }
            if (pos >= 0 && pos < cm.Count) cm.Position = pos;
            // The current cell keeps its column.
            if (col >= 0 && pos >= 0 && pos < g.Rows.Count) { try { g.CurrentCell = g.Rows[pos].Cells[col]; } catch (InvalidOperationException) { } }
        }

        void RaiseFocusedRowChanged()
        {
            int now = FocusedRowHandle;
            if (now == lastFocused || adding) return;
            int prev = lastFocused;
            lastFocused = now;
            bool was = raisingFocus;
            raisingFocus = true;
            try { FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now)); }
            finally { raisingFocus = was; }
        }

        internal int NextVisibleIndex()
        {
            int max = -1;
            foreach (GridColumn c in Columns) max = Math.Max(max, c.VisibleIndex);
            return max + 1;
        }

        internal int NextSortIndex()
        {
            int max = -1;
            foreach (GridColumn c in Columns) max = Math.Max(max, c.SortIndex);
            return max + 1;
        }

        internal void OnColumnChanged(GridColumn column)
        {
            if (IsInitializing || Grid == null || rebuilding) return;
            bool was = rebuilding;
            rebuilding = true;
            try { RebuildColumns(); }
            finally { rebuilding = was; }
        }

        internal Type GetFieldType(string field)
        {
            var pd = FindProperty(field);
            if (pd == null) return null;
            return Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
        }

        PropertyDescriptor FindProperty(string field)
        {
            if (string.IsNullOrEmpty(field)) return null;
            PropertyDescriptorCollection props = null;
            if (cm != null) props = cm.GetItemProperties();
            else if (gridControl?.DataSource != null) props = ItemProperties(gridControl.DataSource, gridControl.DataMember);
            return props?.Find(field, true);
        }

        /// <summary>The fields of a data source's rows before it is bound (a table of a DataSet, a DataView, a list).</summary>
        static PropertyDescriptorCollection ItemProperties(object dataSource, string dataMember)
        {
            if (!string.IsNullOrEmpty(dataMember) && dataSource is DataSet set && set.Tables.Contains(dataMember))
                dataSource = set.Tables[dataMember];
            object list = dataSource is IListSource ls ? ls.GetList() : dataSource;
            if (list is ITypedList typed) return typed.GetItemProperties(null);
            if (list is IList items && items.Count > 0) return TypeDescriptor.GetProperties(items[0]);
            Type listType = list?.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
            return listType != null ? TypeDescriptor.GetProperties(listType.GetGenericArguments()[0]) : null;
        }

        /// <summary>Makes one DataGridView column for each visible GridColumn, in VisibleIndex order.</summary>
        void RebuildColumns()
        {
            var g = Grid;
            if (g == null) return;
            // Columns go in unfilled: Mono's fill gives a column added alone the whole width and keeps it.
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            g.Columns.Clear();
            foreach (GridColumn c in Columns) c.DataGridViewColumn = null;
            var visible = Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            foreach (GridColumn c in visible)
            {
                DataGridViewColumn dc = CreateColumn(c);
                dc.Name = c.Name != "" ? c.Name : c.FieldName;
                dc.DataPropertyName = c.FieldName;
                dc.HeaderText = c.GetTextCaption();
                dc.Tag = c;
                dc.ReadOnly = c.IsReadOnly;
                dc.SortMode = OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                c.DataGridViewColumn = dc;
                g.Columns.Add(dc);
                dc.DisplayIndex = g.Columns.Count - 1;
                dc.Width = Math.Max(5, c.Width);
                dc.FillWeight = Math.Max(1, c.Width);
            }
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            UpdateFooter();
        }

        DataGridViewColumn CreateColumn(GridColumn c)
        {
            RepositoryItem edit = c.ColumnEdit;
            if (edit is RepositoryItemCheckEdit || edit == null && GetFieldType(c.FieldName) == typeof(bool))
                return new DataGridViewCheckBoxColumn { ThreeState = false };
            var tc = new DataGridViewTextBoxColumn();
            if (edit is RepositoryItemTextEdit te && te.MaxLength > 0) tc.MaxInputLength = te.MaxLength;
            return tc;
        }

        internal void ApplyOptions()
        {
            var g = Grid;
            if (g == null) return;
            g.ReadOnly = !OptionsBehavior.Editable;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.SelectionMode = OptionsBehavior.Editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null) return;
            FormatInfo f = column.DisplayFormat;
            if (f.FormatString == "" && column.ColumnEdit != null) f = column.ColumnEdit.DisplayFormat;
            if (column.ColumnEdit is RepositoryItemLookUpEdit lookup)
            {
                e.Value = lookup.GetDisplayText(e.Value);
                e.FormattingApplied = true;
            }
            else if (f.FormatString != "" && !(Grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) && !(Grid.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn))
            {
                e.Value = f.Format(e.Value);
                e.FormattingApplied = true;
            }
            if (RowCellStyle != null)
            {
                var a = new AppearanceObject();
                RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, column, a));
                if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
                if (a.Font != null) e.CellStyle.Font = a.Font;
            }
        }

        /// <summary>Reads back a number or date typed in a cell, also when it is written the way the column shows it ("$10.50").</summary>
        static bool TryParseCell(string text, Type desired, out object value)
        {
            value = null;
            Type t = Nullable.GetUnderlyingType(desired) ?? desired;
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            bool numeric = t.IsPrimitive && t != typeof(bool) && t != typeof(char) || t == typeof(decimal);
            if (text.Trim() == "" && (numeric || t == typeof(DateTime))) { value = DBNull.Value; return true; }
            if (numeric && decimal.TryParse(text, System.Globalization.NumberStyles.Any, culture, out decimal number))
            {
                try { value = Convert.ChangeType(number, t); return true; }
                catch (OverflowException) { return false; }
            }
            if (t == typeof(DateTime) && DateTime.TryParse(text, culture, System.Globalization.DateTimeStyles.None, out DateTime date)) { value = date; return true; }
            return false;
        }

        void OnCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.Value is string text && e.DesiredType != null && TryParseCell(text, e.DesiredType, out object value))
            {
                e.Value = value;
                e.ParsingApplied = true;
            }
        }

        void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            var g = Grid;
            if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell)
                g.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var column = Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            object value = Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            dirtyRow = e.RowIndex;
            // Here CellValueChanging is raised only after the value is already in the cell, just
            // before CellValueChanged and with the same value; DevExpress raises it while the user
            // is still editing, before the value is posted.
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
            UpdateFooter();
        }

        void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if ((e.Context & DataGridViewDataErrorContexts.Display) != 0 || (e.Context & DataGridViewDataErrorContexts.Formatting) != 0)
            {
                e.ThrowException = false;
                return;
            }
            e.ThrowException = false;
            var column = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            // Mono's grid parses the typed text without CellParsing: read it here the way the column shows it.
            Type type = column != null ? GetFieldType(column.FieldName) : null;
            if (column != null && type != null && e.RowIndex >= 0 && Grid.EditingControl != null && TryParseCell(Grid.EditingControl.Text, type, out object parsed))
            {
                Grid.CancelEdit();
                Grid.EndEdit();
                SetRowCellValue(e.RowIndex, column, parsed);
                e.Cancel = false;
                return;
            }
            string text = e.Exception?.Message ?? "Invalid value";
            if (column != null && e.RowIndex >= 0) Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = text;
        }

        /// <summary>The row whose cells were changed through the view since it was last validated.</summary>
        int dirtyRow = GridControl.InvalidRowHandle;

        bool IsRowModified(int handle)
        {
            if (handle == dirtyRow) return true;
            var g = Grid;
            if (g != null && g.IsCurrentRowDirty && g.CurrentCell?.RowIndex == handle) return true;
            if (GetRow(handle) is DataRowView drv) return drv.IsNew || drv.IsEdit || drv.Row.RowState == DataRowState.Detached;
            return false;
        }

        void OnRowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (validating || rebuilding || e.RowIndex < 0) return;
            if (!IsRowModified(e.RowIndex)) return;
            if (!ValidateRowCore(e.RowIndex)) e.Cancel = true;
            else dirtyRow = GridControl.InvalidRowHandle;
        }

        /// <summary>Raises ValidateRow; when invalid, InvalidRowException decides. True when the row may be left.</summary>
        bool ValidateRowCore(int handle)
        {
            if (ValidateRow == null) return true;
            validating = true;
            validatedRow = handle;
            try
            {
                var args = new ValidateRowEventArgs(handle, GetRow(handle));
                ValidateRow(this, args);
                if (args.Valid) return true;
                string text = args.ErrorText;
                if (string.IsNullOrEmpty(text)) text = RowErrorText(handle);
                var ex = new InvalidRowExceptionEventArgs(text, args.Row) { RowHandle = handle };
                InvalidRowException?.Invoke(this, ex);
                switch (ex.ExceptionMode)
                {
                    case ExceptionMode.Ignore:
                        CancelUpdateCurrentRow();
                        return true;
                    case ExceptionMode.NoAction:
                        return false;
                    case ExceptionMode.ThrowException:
                        throw new WarningException(ex.ErrorText);
                    default:
                        if (MessageBox.Show(ex.ErrorText + "\r\n\r\nDo you want to correct the value?", ex.WindowCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                            return false;
                        CancelUpdateCurrentRow();
                        return true;
                }
            }
            finally { validating = false; }
        }

        string RowErrorText(int handle)
        {
            var g = Grid;
            if (g == null || handle < 0 || handle >= g.Rows.Count) return "Invalid row";
            foreach (DataGridViewCell cell in g.Rows[handle].Cells) if (!string.IsNullOrEmpty(cell.ErrorText)) return cell.ErrorText;
            return string.IsNullOrEmpty(g.Rows[handle].ErrorText) ? "Invalid row" : g.Rows[handle].ErrorText;
        }

        // ---- rows -------------------------------------------------------------------------

        public int RowCount => List?.Count ?? 0;
        public int DataRowCount => RowCount;

        /// <summary>The focused row's handle; GridControl.InvalidRowHandle when there are no rows.</summary>
        public int FocusedRowHandle
        {
            get
            {
                if (cm == null || cm.Count == 0) return GridControl.InvalidRowHandle;
                return cm.Position;
            }
            set
            {
                if (cm == null || value < 0 || value >= cm.Count) return;
                cm.Position = value;
                var g = Grid;
                if (g != null && value < g.Rows.Count && g.Columns.Count > 0 && (g.CurrentCell == null || g.CurrentCell.RowIndex != value))
                {
                    int col = g.CurrentCell?.ColumnIndex ?? FirstVisibleColumnIndex();
                    if (col >= 0) { try { g.CurrentCell = g.Rows[value].Cells[col]; } catch (InvalidOperationException) { } }
                }
                RaiseFocusedRowChanged();
            }
        }

        int FirstVisibleColumnIndex()
        {
            foreach (DataGridViewColumn c in Grid.Columns) if (c.Visible) return c.Index;
            return -1;
        }

        public GridColumn FocusedColumn
        {
            get => Grid?.CurrentCell != null ? Grid.Columns[Grid.CurrentCell.ColumnIndex].Tag as GridColumn : null;
            set
            {
                var g = Grid;
                if (g?.CurrentCell == null || value?.DataGridViewColumn == null) return;
                g.CurrentCell = g.Rows[g.CurrentCell.RowIndex].Cells[value.DataGridViewColumn.Index];
            }
        }

        public bool IsFirstRow => FocusedRowHandle == 0;
        public bool IsLastRow => FocusedRowHandle == RowCount - 1;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        /// <summary>
        /// This stub tests whether the row's DataRowView is new, so a row added by AddNewRow counts
        /// until it is posted; in DevExpress IsNewItemRow is true only for the handle
        /// GridControl.NewItemRowHandle.
        /// </summary>
        public bool IsNewItemRow(int rowHandle) => GetRow(rowHandle) is DataRowView drv && drv.IsNew;
        public bool IsDataRow(int rowHandle) => IsValidRowHandle(rowHandle);
        /// <summary>
        /// Always false, because this stub builds no group rows; in DevExpress group rows have
        /// negative handles and give true here.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;
        /// <summary>
        /// Returns the handle unchanged, which is the position in the sorted or filtered list.
        /// DevExpress returns the row's index in the data source, and the two differ once rows are
        /// sorted or filtered.
        /// </summary>
        public int GetDataSourceRowIndex(int rowHandle) => rowHandle;
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;
        public int GetVisibleIndex(int rowHandle) => rowHandle;
        public int GetVisibleRowHandle(int visibleIndex) => visibleIndex;

        /// <summary>The list item of a row (a DataRowView for tables), or null.</summary>
        public object GetRow(int rowHandle)
        {
            var list = List;
            if (list == null || rowHandle < 0 || rowHandle >= list.Count) return null;
            return list[rowHandle];
        }

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;

        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object row = GetRow(rowHandle);
            if (row == null) return null;
            var pd = FindProperty(fieldName);
            return pd?.GetValue(row);
        }

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        /// <summary>The cell's text as shown (through the column's format or lookup).</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column == null ? "" : column.GetDisplayText(GetRowCellValue(rowHandle, column.FieldName));

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns[fieldName] ?? new GridColumn { FieldName = fieldName });
        public string GetFocusedRowCellDisplayText(GridColumn column) => GetRowCellDisplayText(FocusedRowHandle, column);
        public string GetFocusedRowCellDisplayText(string fieldName) => GetRowCellDisplayText(FocusedRowHandle, fieldName);

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null) SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            var pd = FindProperty(fieldName);
            if (row == null || pd == null) return;
            pd.SetValue(row, value ?? DBNull.Value);
            dirtyRow = rowHandle;
            if (Grid != null && rowHandle < Grid.Rows.Count) Grid.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }

        public void SetFocusedRowCellValue(GridColumn column, object value) => SetRowCellValue(FocusedRowHandle, column, value);
        public void SetFocusedRowCellValue(string fieldName, object value) => SetRowCellValue(FocusedRowHandle, fieldName, value);

        public void DeleteRow(int rowHandle)
        {
            if (cm != null && rowHandle >= 0 && rowHandle < cm.Count) cm.RemoveAt(rowHandle);
        }

        public void DeleteSelectedRows()
        {
            foreach (int h in GetSelectedRows().OrderByDescending(h => h)) DeleteRow(h);
        }

        /// <summary>Adds a row to the bound list, focuses it and raises InitNewRow.</summary>
        public void AddNewRow()
        {
            if (cm == null) return;
            if (!UpdateCurrentRow()) return;
            // The new row is focused once InitNewRow has filled it, so a FocusedRowChanged handler sees it filled.
            adding = true;
            try { cm.AddNew(); }
            finally { adding = false; }
            SyncRows();
            int handle = cm.Position;
            dirtyRow = handle;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(handle));
            RaiseFocusedRowChanged();
            if (Grid != null && handle >= 0 && handle < Grid.Rows.Count) Grid.InvalidateRow(handle);
        }

        // ---- editing ----------------------------------------------------------------------

        Control activeEditor;
        GridColumn activeColumn;
        int activeRow;

        /// <summary>The in-place editor open in a cell (a stand-in editor sharing the column's repository item), or null.</summary>
        public Control ActiveEditor => activeEditor;

        public bool IsEditing => activeEditor != null || (Grid?.IsCurrentCellInEditMode ?? false);

        public void ShowEditor()
        {
            var g = Grid;
            if (g?.CurrentCell == null) return;
            var column = g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            if (column?.ColumnEdit != null && !(column.ColumnEdit is RepositoryItemCheckEdit)) ShowInplaceEditor(g.CurrentCell.RowIndex, column);
            else g.BeginEdit(true);
        }

        public void HideEditor()
        {
            CloseInplaceEditor(false);
            Grid?.CancelEdit();
            Grid?.EndEdit();
        }

        void OnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var column = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (column?.ColumnEdit == null || column.ColumnEdit is RepositoryItemCheckEdit) return;
            e.Cancel = true;
            ShowInplaceEditor(e.RowIndex, column);
        }

        void OnGridScroll(object sender, ScrollEventArgs e) => CloseInplaceEditor(true);

        // The grid takes Tab and Enter from the in-place editor and moves to the next cell: the editor closes there.
        void OnCurrentCellChanged(object sender, EventArgs e) => CloseInplaceEditor(true);

        /// <summary>Opens the column's editor over the cell, holding the cell's value.</summary>
        void ShowInplaceEditor(int rowHandle, GridColumn column)
        {
            CloseInplaceEditor(true);
            var g = Grid;
            Control editor = DevExpress.XtraEditors.InplaceEditors.Create(column.ColumnEdit);
            if (g == null || editor == null || column.DataGridViewColumn == null) return;
            editor.Bounds = g.GetCellDisplayRectangle(column.DataGridViewColumn.Index, rowHandle, false);
            g.Controls.Add(editor);
            DevExpress.XtraEditors.InplaceEditors.SetValue(editor, GetRowCellValue(rowHandle, column));
            // Open once it holds the cell's value: the item's EditValueChanged handler may close the editor (FrmInvoiceRefund's does).
            activeEditor = editor;
            activeColumn = column;
            activeRow = rowHandle;
            editor.KeyDown += OnInplaceKeyDown;
            editor.Leave += OnInplaceLeave;
            editor.Focus();
            // Its text is selected, so what is typed replaces it.
            TextBoxOf(editor)?.SelectAll();
        }

        void OnInplaceKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab) { CloseInplaceEditor(true); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { CloseInplaceEditor(false); e.Handled = true; }
        }

        void OnInplaceLeave(object sender, EventArgs e)
        {
            if (sender == activeEditor) CloseInplaceEditor(true);
        }

        /// <summary>Closes the in-place editor, writing its value into the cell when asked and changed.</summary>
        bool CloseInplaceEditor(bool commit)
        {
            Control editor = activeEditor;
            if (editor == null) return true;
            activeEditor = null;
            bool ok = true;
            if (commit)
            {
                object value = DevExpress.XtraEditors.InplaceEditors.GetValue(editor);
                object old = GetRowCellValue(activeRow, activeColumn);
                bool same = Equals(value, old) || (value == null || value is string sv && sv.Length == 0) && (old == null || old is DBNull);
                if (!same)
                {
                    try { SetRowCellValue(activeRow, activeColumn, value); }
                    catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is InvalidCastException || ex is DataException)
                    {
                        SetColumnError(activeColumn, ex.Message);
                        ok = false;
                    }
                }
            }
            editor.KeyDown -= OnInplaceKeyDown;
            editor.Leave -= OnInplaceLeave;
            // The grid has the keyboard again, unless a control outside the grid has taken it (the editor may leave with
            // the focus still in it: a drop-down editor's does when its list closes).
            Control active = Grid?.GetContainerControl()?.ActiveControl;
            bool refocus = Grid != null && (active == null || active == Grid || Grid.Contains(active));
            editor.Parent?.Controls.Remove(editor);
            if (refocus) Grid.Focus();
            if (editor.IsHandleCreated && Grid != null && Grid.IsHandleCreated) Grid.BeginInvoke((Action)editor.Dispose);
            else editor.Dispose();
            return ok;
        }

        /// <summary>Commits the value being typed into the focused cell.</summary>
        public bool CloseEditor()
        {
            var g = Grid;
            if (g == null) return true;
            bool ok = CloseInplaceEditor(true);
            return g.EndEdit() && ok;
        }

        public bool PostEditor() => CloseEditor();

        /// <summary>Validates the focused row (ValidateRow) and, when valid, posts it to the data source.</summary>
        public bool UpdateCurrentRow()
        {
            if (cm == null || cm.Count == 0) return true;
            CloseEditor();
            int handle = FocusedRowHandle;
            if (IsRowModified(handle) && !ValidateRowCore(handle)) return false;
            try { cm.EndCurrentEdit(); SyncRows(); dirtyRow = GridControl.InvalidRowHandle; }
            catch (Exception ex) when (ex is DataException || ex is ArgumentException || ex is InvalidCastException || ex is FormatException)
            {
                var args = new InvalidRowExceptionEventArgs(ex.Message, GetRow(handle)) { RowHandle = handle };
                InvalidRowException?.Invoke(this, args);
                if (args.ExceptionMode == ExceptionMode.Ignore) { CancelUpdateCurrentRow(); return true; }
                if (args.ExceptionMode == ExceptionMode.DisplayError) MessageBox.Show(args.ErrorText, args.WindowCaption);
                return false;
            }
            UpdateFooter();
            return true;
        }

        public void CancelUpdateCurrentRow()
        {
            dirtyRow = GridControl.InvalidRowHandle;
            Grid?.CancelEdit();
            cm?.CancelCurrentEdit();
        }

        /// <summary>The row that column errors are about: the one being validated, else the focused row.</summary>
        int ErrorRow => validating ? validatedRow : Grid?.CurrentCell?.RowIndex ?? FocusedRowHandle;

        /// <summary>Marks a cell of ErrorRow (or the row, when column is null) as in error.</summary>
        public void SetColumnError(GridColumn column, string errorText)
        {
            var g = Grid;
            int h = ErrorRow;
            if (g == null || h < 0 || h >= g.Rows.Count) return;
            if (column?.DataGridViewColumn != null) g.Rows[h].Cells[column.DataGridViewColumn.Index].ErrorText = errorText ?? "";
            else g.Rows[h].ErrorText = errorText ?? "";
        }

        public string GetColumnError(GridColumn column)
        {
            var g = Grid;
            int h = FocusedRowHandle;
            if (g == null || h < 0 || h >= g.Rows.Count) return "";
            return column?.DataGridViewColumn != null ? g.Rows[h].Cells[column.DataGridViewColumn.Index].ErrorText : g.Rows[h].ErrorText;
        }

        public bool HasColumnErrors => GetColumnError(null) != "" || Columns.Cast<GridColumn>().Any(c => !string.IsNullOrEmpty(GetColumnError(c)));

        public void ClearColumnErrors()
        {
            var g = Grid;
            int h = ErrorRow;
            if (g == null || h < 0 || h >= g.Rows.Count) return;
            g.Rows[h].ErrorText = "";
            foreach (DataGridViewCell cell in g.Rows[h].Cells) cell.ErrorText = "";
        }

        // ---- selection --------------------------------------------------------------------

        public int[] GetSelectedRows()
        {
            var g = Grid;
            if (g == null) return new int[0];
            var rows = new SortedSet<int>();
            foreach (DataGridViewRow r in g.SelectedRows) rows.Add(r.Index);
            foreach (DataGridViewCell c in g.SelectedCells) rows.Add(c.RowIndex);
            if (rows.Count == 0 && FocusedRowHandle >= 0) rows.Add(FocusedRowHandle);
            return rows.ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        public void SelectRow(int rowHandle)
        {
            var g = Grid;
            if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.Rows[rowHandle].Selected = true;
        }

        public void UnselectRow(int rowHandle)
        {
            var g = Grid;
            if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.Rows[rowHandle].Selected = false;
        }

        public void SelectAll() => Grid?.SelectAll();
        public void ClearSelection() => Grid?.ClearSelection();
        public bool IsRowSelected(int rowHandle) => GetSelectedRows().Contains(rowHandle);

        public void MoveFirst() => FocusedRowHandle = 0;
        public void MoveLast() => FocusedRowHandle = RowCount - 1;
        public void MoveNext() => FocusedRowHandle = Math.Min(RowCount - 1, FocusedRowHandle + 1);
        public void MovePrev() => FocusedRowHandle = Math.Max(0, FocusedRowHandle - 1);

        internal void DoNavigatorAction(DevExpress.XtraEditors.NavigatorButtonType type)
        {
            int page = Math.Max(1, Grid?.DisplayedRowCount(false) ?? 10);
            switch (type)
            {
                case DevExpress.XtraEditors.NavigatorButtonType.First: if (UpdateCurrentRow()) MoveFirst(); break;
                case DevExpress.XtraEditors.NavigatorButtonType.Last: if (UpdateCurrentRow()) MoveLast(); break;
                case DevExpress.XtraEditors.NavigatorButtonType.Next: if (UpdateCurrentRow()) MoveNext(); break;
                case DevExpress.XtraEditors.NavigatorButtonType.Prev: if (UpdateCurrentRow()) MovePrev(); break;
                case DevExpress.XtraEditors.NavigatorButtonType.NextPage: if (UpdateCurrentRow()) FocusedRowHandle = Math.Min(RowCount - 1, FocusedRowHandle + page); break;
                case DevExpress.XtraEditors.NavigatorButtonType.PrevPage: if (UpdateCurrentRow()) FocusedRowHandle = Math.Max(0, FocusedRowHandle - page); break;
                case DevExpress.XtraEditors.NavigatorButtonType.Append: AddNewRow(); break;
                case DevExpress.XtraEditors.NavigatorButtonType.Remove: DeleteRow(FocusedRowHandle); break;
                case DevExpress.XtraEditors.NavigatorButtonType.Edit: ShowEditor(); break;
                case DevExpress.XtraEditors.NavigatorButtonType.EndEdit: UpdateCurrentRow(); break;
                case DevExpress.XtraEditors.NavigatorButtonType.CancelEdit: CancelUpdateCurrentRow(); break;
            }
        }

        // ---- sorting, filter, summaries, layout ------------------------------------------

        /// <summary>Sorts the bound list by the columns' SortOrder (in SortIndex order); a changed sort raises Layout.</summary>
        internal void ApplySort(bool raiseLayout = true)
        {
            string before = List is DataView current ? current.Sort : null;
            var sorted = Columns.Cast<GridColumn>().Where(c => c.SortOrder != ColumnSortOrder.None && c.FieldName != "").OrderBy(c => c.SortIndex).ToList();
            string sort = string.Join(", ", sorted.Select(c => "[" + c.FieldName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")));
            if (List is DataView dv)
            {
                if (sorted.Count > 0 || dv.Sort != "") dv.Sort = sort;
            }
            else if (List is IBindingList bl && bl.SupportsSorting && sorted.Count > 0)
            {
                // Lists other than a DataView are sorted here by the first sorted column alone;
                // DevExpress sorts by every sorted column, in SortIndex order.
                var pd = FindProperty(sorted[0].FieldName);
                if (pd != null) bl.ApplySort(pd, sorted[0].SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending);
            }
            string after = List is DataView changed ? changed.Sort : null;
            if (raiseLayout && !IsInitializing && (List is DataView ? before != after : sorted.Count > 0)) Layout?.Invoke(this, EventArgs.Empty);
        }

        public void ClearSorting()
        {
            foreach (GridColumn c in Columns) if (c.SortOrder != ColumnSortOrder.None) c.SortOrder = ColumnSortOrder.None;
            if (List is DataView dv) dv.Sort = "";
            else if (List is IBindingList bl && bl.SupportsSorting) bl.RemoveSort();
        }

        /// <summary>The row filter of the bound list, as shown in the filter panel.</summary>
        public string FilterPanelText => List is DataView dv ? dv.RowFilter ?? "" : "";

        public string ActiveFilterString
        {
            get => FilterPanelText;
            // The string goes straight to DataView.RowFilter, so it must use that expression
            // syntax, and lists of other kinds are not filtered at all; DevExpress parses its own
            // criteria language and filters any source.
            set { if (List is DataView dv) dv.RowFilter = value ?? ""; }
        }

        public void ClearColumnsFilter() => ActiveFilterString = "";

        /// <summary>
        /// Both methods do nothing in this stub, because it has no groups; in DevExpress they
        /// expand or collapse every group row.
        /// </summary>
        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }

        /// <summary>The value of a summary over the rows of the view.</summary>
        public object CalcSummary(GridSummaryItem item)
        {
            if (item == null || item.SummaryType == SummaryItemType.None) return null;
            int n = RowCount;
            if (item.SummaryType == SummaryItemType.Count) return n;
            var values = new List<decimal>();
            for (int h = 0; h < n; h++)
            {
                object v = GetRowCellValue(h, item.FieldName);
                if (v == null || v is DBNull) continue;
                try { values.Add(Convert.ToDecimal(v)); } catch (Exception ex) when (ex is FormatException || ex is InvalidCastException) { }
            }
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum: return values.Sum();
                case SummaryItemType.Min: return values.Count > 0 ? values.Min() : (object)null;
                case SummaryItemType.Max: return values.Count > 0 ? values.Max() : (object)null;
                case SummaryItemType.Average: return values.Count > 0 ? values.Average() : (object)null;
                default: return null;
            }
        }

        /// <summary>Shows the columns' footer summaries under the grid when OptionsView.ShowFooter is on.</summary>
        internal void UpdateFooter()
        {
            var footer = gridControl?.Footer;
            if (footer == null) return;
            var parts = new List<string>();
            foreach (GridColumn c in Columns)
            {
                if (c.SummaryItem.SummaryType == SummaryItemType.None) continue;
                if (c.SummaryItem.FieldName == "") c.SummaryItem.FieldName = c.FieldName;
                object v = CalcSummary(c.SummaryItem);
                c.SummaryItem.SummaryValue = v;
                string text = c.SummaryItem.GetDisplayText(v);
                parts.Add(c.SummaryItem.DisplayFormat.Contains("{0") ? text : c.GetTextCaption() + ": " + text);
            }
            footer.Text = string.Join("    ", parts);
            footer.Visible = OptionsView.ShowFooter && parts.Count > 0;
        }

        public override void LayoutChanged()
        {
            OnColumnChanged(null);
            Grid?.Invalidate();
        }

        public override void RefreshData()
        {
            cm?.Refresh();
            UpdateFooter();
            Grid?.Invalidate();
        }

        public void RefreshRow(int rowHandle) { if (Grid != null && rowHandle >= 0 && rowHandle < Grid.Rows.Count) Grid.InvalidateRow(rowHandle); }
        public void BestFitColumns() => Grid?.AutoResizeColumns();

        /// <summary>Adds a visible column for each field of the data source.</summary>
        public void PopulateColumns()
        {
            PropertyDescriptorCollection props = cm?.GetItemProperties();
            if (props == null) return;
            BeginInit();
            Columns.Clear();
            int i = 0;
            foreach (PropertyDescriptor pd in props) Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.Name, VisibleIndex = i++ });
            EndInit();
        }

        /// <summary>With OptionsPrint.PrintDetails, what the printout puts under a row: for each detail level
        /// (LevelTree) where the row has child rows, the level's visible columns and the child rows' texts.</summary>
        internal IEnumerable<Tuple<GridColumn[], List<string[]>>> PrintedDetails(int rowHandle)
        {
            if (!OptionsPrint.PrintDetails || !(GetRow(rowHandle) is DataRowView row)) yield break;
            foreach (GridLevelNode node in gridControl.LevelTree.Nodes)
            {
                if (!(node.LevelTemplate is GridView detail)) continue;
                GridColumn[] columns = detail.VisibleColumns;
                List<string[]> rows = row.CreateChildView(node.RelationName).Cast<DataRowView>().Select(r => columns.Select(c => c.GetDisplayText(r[c.FieldName])).ToArray()).ToList();
                if (rows.Count > 0) yield return Tuple.Create(columns, rows);
            }
        }

        public GridColumn GetVisibleColumn(int visibleIndex) => Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ElementAtOrDefault(visibleIndex);
        public GridColumn[] VisibleColumns => Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToArray();

        /// <summary>Writes the columns' layout (field, visible index, width, sort) as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // The XML uses this stub's own GridLayout/Column elements. A layout file written by
            // DevExpress has none of them, so restoring one here changes no column, and DevExpress
            // cannot read this format either.
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("GridLayout");
            doc.AppendChild(root);
            foreach (GridColumn c in Columns)
            {
                XmlElement e = doc.CreateElement("Column");
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("FieldName", c.FieldName);
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString());
                e.SetAttribute("Width", c.Width.ToString());
                e.SetAttribute("SortOrder", c.SortOrder.ToString());
                e.SetAttribute("SortIndex", c.SortIndex.ToString());
                root.AppendChild(e);
            }
            doc.Save(stream);
        }

        /// <summary>Reads back a layout written by SaveLayoutToStream.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var doc = new XmlDocument();
            doc.Load(stream);
            BeginInit();
            try
            {
                foreach (XmlElement e in doc.SelectNodes("/GridLayout/Column"))
                {
                    string name = e.GetAttribute("Name");
                    GridColumn c = (name != "" ? Columns.ColumnByName(name) : null) ?? Columns[e.GetAttribute("FieldName")];
                    if (c == null) continue;
                    c.VisibleIndex = int.Parse(e.GetAttribute("VisibleIndex"));
                    c.Width = int.Parse(e.GetAttribute("Width"));
                    c.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"));
                }
            }
            finally { EndInit(); }
            ApplySort();
        }

        public void SaveLayoutToXml(string path) { using (var fs = File.Create(path)) SaveLayoutToStream(fs); }
        public void RestoreLayoutFromXml(string path) { using (var fs = File.OpenRead(path)) RestoreLayoutFromStream(fs); }
    }
}
