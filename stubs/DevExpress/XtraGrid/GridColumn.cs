// Stand-in for DevExpress.XtraGrid.Columns (DevExpress WinForms): a grid column (field, caption,
// visibility and order, width, format, in-grid editor, summary, sort order) that its GridView
// turns into a DataGridView column.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal GridColumn Owner;
        bool readOnly, allowEdit = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; Owner?.EditOptionsChanged(); } }
        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Owner?.EditOptionsChanged(); } }
        /// <summary>
        /// AllowFocus, AllowGroup, AllowMove, AllowSize, FixedWidth and ShowInCustomizationForm are
        /// stored but never read in this stub, so they change nothing. DevExpress uses them to stop
        /// users from focusing, grouping, moving or resizing a column that turns them off.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = "";
        int visibleIndex = -1, width = 75, sortIndex = -1;
        ColumnSortOrder sortOrder;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn { Owner = this };
            SummaryItem = new GridColumnSummaryItem();
        }

        /// <summary>The view the column belongs to (set when it is added to GridView.Columns).</summary>
        public GridView View { get; internal set; }

        internal System.Windows.Forms.DataGridViewColumn DataGridViewColumn;

        internal void Changed() => View?.OnColumnChanged(this);

        internal bool IsReadOnly => OptionsColumn.ReadOnly || !OptionsColumn.AllowEdit || columnEdit != null && columnEdit.ReadOnly;

        // Set on the shown column in place: a rebuild under the current cell breaks Mono's grid (OnCellEnter).
        internal void EditOptionsChanged() { if (DataGridViewColumn != null) DataGridViewColumn.ReadOnly = IsReadOnly; }

        public string Name { get; set; } = "";
        public string Caption { get => caption; set { caption = value ?? ""; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }

        public string GetTextCaption() => caption != "" ? caption : fieldName;

        /// <summary>A value's text as the column shows it (through its lookup or format).</summary>
        internal string GetDisplayText(object v)
        {
            if (columnEdit is RepositoryItemLookUpEdit lookup) return lookup.GetDisplayText(v);
            FormatInfo f = DisplayFormat;
            if (f.FormatString == "" && columnEdit != null) f = columnEdit.DisplayFormat;
            return f.FormatString != "" ? f.Format(v) : (v == null || v is DBNull ? "" : Convert.ToString(v));
        }

        /// <summary>Position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set { visibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View?.NextVisibleIndex() ?? 0) : -1;
                Changed();
            }
        }

        public int Width
        {
            get => DataGridViewColumn?.Width ?? width;
            set { width = value; if (DataGridViewColumn != null) DataGridViewColumn.Width = Math.Max(5, value); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public GridColumnSummaryItem SummaryItem { get; }
        public OptionsColumn OptionsColumn { get; }
        /// <summary>
        /// Both appearances are stored but never applied to the header or cells in this stub,
        /// whereas DevExpress paints the column's header and cells with them.
        /// </summary>
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public System.Drawing.StringAlignment ImageAlignment { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// GroupIndex is only stored, because this stub never groups rows; DevExpress groups the
        /// view by each column whose GroupIndex is 0 or more.
        /// </summary>
        public int GroupIndex { get; set; } = -1;
        public string ToolTip { get; set; } = "";
        public Type ColumnType => View?.GetFieldType(fieldName) ?? typeof(object);
        public int AbsoluteIndex => View?.Columns.IndexOf(this) ?? -1;

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set { columnEdit = value; Changed(); }
        }

        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                sortOrder = value;
                if (value != ColumnSortOrder.None && sortIndex < 0) sortIndex = View?.NextSortIndex() ?? 0;
                if (value == ColumnSortOrder.None) sortIndex = -1;
                View?.ApplySort();
            }
        }

        public int SortIndex
        {
            get => sortIndex;
            set { sortIndex = value; if (value < 0) sortOrder = ColumnSortOrder.None; else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending; View?.ApplySort(); }
        }

        public override string ToString() => GetTextCaption();
    }

    public class GridColumnCollection : CollectionBase
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[int index] => (GridColumn)List[index];

        /// <summary>The column of a field (or, failing that, of that name); null when none.</summary>
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) return c;
                foreach (GridColumn c in List) if (c.Name == fieldName) return c;
                return null;
            }
        }

        public GridColumn ColumnByFieldName(string fieldName) => this[fieldName];
        public GridColumn ColumnByName(string name) { foreach (GridColumn c in List) if (c.Name == name) return c; return null; }

        public int Add(GridColumn column) => List.Add(column);

        public GridColumn Add()
        {
            var c = new GridColumn();
            List.Add(c);
            return c;
        }

        public GridColumn AddField(string fieldName)
        {
            var c = new GridColumn { FieldName = fieldName };
            List.Add(c);
            return c;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var c = AddField(fieldName);
            c.Caption = caption;
            c.Visible = true;
            return c;
        }

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) List.Add(c); }
        public void Remove(GridColumn column) => List.Remove(column);
        public int IndexOf(GridColumn column) => List.IndexOf(column);
        public bool Contains(GridColumn column) => List.Contains(column);

        protected override void OnInsertComplete(int index, object value)
        {
            var c = (GridColumn)value;
            c.View = view;
            view.OnColumnChanged(c);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((GridColumn)value).View = null;
            view.OnColumnChanged(null);
        }

        protected override void OnClearComplete() => view.OnColumnChanged(null);
    }

    /// <summary>A column and a sort direction (GridView.SortInfo).</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : CollectionBase
    {
        readonly GridView view;
        internal GridColumnSortInfoCollection(GridView view) { this.view = view; }
        public GridColumnSortInfo this[int index] => (GridColumnSortInfo)List[index];

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var i in infos)
            {
                List.Add(i);
                if (i.Column != null) i.Column.SortOrder = i.SortOrder;
            }
        }

        public int Add(GridColumnSortInfo info) { AddRange(new[] { info }); return Count - 1; }

        public new void Clear()
        {
            foreach (GridColumnSortInfo i in List) if (i.Column != null) i.Column.SortOrder = ColumnSortOrder.None;
            base.Clear();
        }
    }
}
