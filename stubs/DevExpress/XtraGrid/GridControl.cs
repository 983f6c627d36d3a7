// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms): a control that hosts one
// WinForms DataGridView (its only grid child, docked to fill) and an embedded navigator. The
// grid's DataSource/DataMember are bound through the form's BindingContext, as WinForms does, so
// other controls bound to the same table follow the focused row. MainView (a GridView) drives
// the DataGridView: columns, formats, editors, sorting, validation, events.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;

        readonly DataGridView grid;
        readonly ControlNavigator navigator;
        readonly Label footer;
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        bool useEmbeddedNavigator;
        int initCount;

        public GridControl()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                BackgroundColor = SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
            };
            navigator = new ControlNavigator(this) { Dock = DockStyle.Bottom, Visible = false };
            footer = new Label { Dock = DockStyle.Bottom, Visible = false, AutoSize = false, Height = 18, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(grid);
            Controls.Add(footer);
            Controls.Add(navigator);
            ViewCollection = new ViewCollection(this);
            grid.Click += (s, e) => OnClick(e);
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
            grid.MouseDown += (s, e) => OnMouseDown(e);
            grid.MouseUp += (s, e) => OnMouseUp(e);
            grid.KeyDown += (s, e) => OnKeyDown(e);
            grid.KeyUp += (s, e) => OnKeyUp(e);
            grid.KeyPress += (s, e) => OnKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) (mainView as GridView)?.Unbind();
            base.Dispose(disposing);
        }

        /// <summary>The hosted WinForms grid.</summary>
        [Browsable(false)]
        public DataGridView DataGridView => grid;

        internal Label Footer => footer;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; OnDataSourceChanged(); }
        }

        public string DataMember
        {
            get => dataMember;
            set { dataMember = value ?? ""; OnDataSourceChanged(); }
        }

        void OnDataSourceChanged()
        {
            if (initCount == 0) (mainView as GridView)?.Bind();
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null)
                {
                    value.GridControl = this;
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                }
            }
        }

        public BaseView DefaultView => mainView;
        /// <summary>
        /// The setter ignores its value here, so the main view stays the focused one; in DevExpress
        /// it moves the focus to the given view, such as an opened detail view.
        /// </summary>
        public BaseView FocusedView { get => mainView; set { } }

        public ViewCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ControlNavigator EmbeddedNavigator => navigator;
        /// <summary>
        /// LookAndFeel and Styles are held but never applied to the hosted grid in this stub,
        /// unlike DevExpress, which paints the grid from its skin and styles.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public StyleCollection Styles { get; } = new StyleCollection();
        public bool ShowOnlyPredefinedDetails { get; set; }

        public bool UseEmbeddedNavigator
        {
            get => useEmbeddedNavigator;
            set { useEmbeddedNavigator = value; navigator.Visible = value; navigator.UpdateButtons(); }
        }

        /// <summary>Re-reads the data source and redraws the rows.</summary>
        public void RefreshDataSource()
        {
            var view = mainView as GridView;
            if (view == null) return;
            if (view.CurrencyManager == null || grid.DataSource != dataSource) view.Bind();
            else
            {
                view.CurrencyManager.Refresh();
                view.UpdateFooter();
            }
            grid.Invalidate();
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0) (mainView as GridView)?.Bind();
        }

        public void BeginUpdate() { grid.SuspendLayout(); }
        public void EndUpdate() { grid.ResumeLayout(); grid.Invalidate(); }
    }

    /// <summary>The views of a grid (the designer adds the main view here).</summary>
    public class ViewCollection : CollectionBase
    {
        readonly GridControl owner;
        internal ViewCollection(GridControl owner) { this.owner = owner; }
        public BaseView this[int index] => (BaseView)List[index];
        public int Add(BaseView view) { view.GridControl = owner; return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
        public bool Contains(BaseView view) => List.Contains(view);
    }

    /// <summary>The in-grid editors the designer registers (GridColumn.ColumnEdit picks from them).</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] => (RepositoryItem)List[index];
        public int Add(RepositoryItem item) => List.Add(item);
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }
    }

    /// <summary>A detail level of a master–detail grid (the detail view is kept; only the master is shown).</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; } = "";
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : CollectionBase
    {
        public GridLevelNode this[int index] => (GridLevelNode)List[index];
        public int Add(GridLevelNode node) => List.Add(node);
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) List.Add(n); }
    }

    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    /// <summary>The data navigator under the grid: buttons that move, add, remove, edit and post rows.</summary>
    public class ControlNavigator : FlowLayoutPanel
    {
        readonly GridControl owner;

        internal ControlNavigator(GridControl owner)
        {
            this.owner = owner;
            Height = 26;
            FlowDirection = FlowDirection.LeftToRight;
            WrapContents = false;
            foreach (NavigatorButton b in Buttons.All) b.Changed += (s, e) => { if (Visible) UpdateButtons(); };
        }

        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public event NavigatorButtonClickEventHandler ButtonClick;

        static string Glyph(NavigatorButtonType t)
        {
            switch (t)
            {
                case NavigatorButtonType.First: return "|<";
                case NavigatorButtonType.PrevPage: return "<<";
                case NavigatorButtonType.Prev: return "<";
                case NavigatorButtonType.Next: return ">";
                case NavigatorButtonType.NextPage: return ">>";
                case NavigatorButtonType.Last: return ">|";
                case NavigatorButtonType.Append: return "+";
                case NavigatorButtonType.Remove: return "-";
                case NavigatorButtonType.Edit: return "Edit";
                case NavigatorButtonType.EndEdit: return "OK";
                default: return "X";
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) UpdateButtons();
        }

        internal void UpdateButtons()
        {
            Controls.Clear();
            foreach (NavigatorButton b in Buttons.All)
            {
                if (!b.Visible) continue;
                var btn = new GlyphButton { Text = Glyph(b.ButtonType), Tag = b, Enabled = b.Enabled, Width = 32, Height = 22, Margin = new Padding(1), TabStop = false };
                btn.Click += (s, e) => PerformClick((NavigatorButton)((Button)s).Tag);
                Controls.Add(btn);
            }
        }

        /// <summary>Clicks a navigator button: ButtonClick first; unless handled, the button's own action.</summary>
        public void PerformClick(NavigatorButton button)
        {
            var e = new NavigatorButtonClickEventArgs(button);
            ButtonClick?.Invoke(this, e);
            if (!e.Handled) (owner.MainView as GridView)?.DoNavigatorAction(button.ButtonType);
        }
    }

    /// <summary>A summary of a column or of a group: its kind, field and format.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
        public DevExpress.Data.SummaryItemType SummaryType { get; set; } = DevExpress.Data.SummaryItemType.None;
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }

        /// <summary>The value through DisplayFormat ("{0:C2}", "Total = {0:0}" or a bare format).</summary>
        public string GetDisplayText(object value)
        {
            string f = DisplayFormat ?? "";
            if (value == null) return "";
            if (f.Contains("{0")) return string.Format(f, value);
            if (f != "" && value is IFormattable fm) return fm.ToString(f, null);
            return Convert.ToString(value);
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
    }

    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, Columns.GridColumn showInGroupColumnFooter, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
            ShowInGroupColumnFooter = showInGroupColumnFooter;
        }
        public Columns.GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridGroupSummaryItemCollection : CollectionBase
    {
        public GridGroupSummaryItem this[int index] => (GridGroupSummaryItem)List[index];
        public int Add(GridGroupSummaryItem item) => List.Add(item);
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) List.Add(i); }
    }
}

namespace DevExpress.XtraGrid.Print
{
    // Stand-in for DevExpress.XtraGrid.Print: imported by the code, nothing used from it.
    public static class ImportedNamespace { }
}

namespace DevExpress.XtraGrid.Repository
{
    // Stand-in for DevExpress.XtraGrid.Repository: imported by the code, nothing used from it.
    public static class ImportedNamespace { }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo: imported by the code, nothing used from it.
    public static class ImportedNamespace { }
}
