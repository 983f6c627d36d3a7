/*
 * Lists the "Inventory" table of the given DataSet by description and price, sorted by
 * description, in a dialog that returns OK from the Select button or a grid double-click.
 * ViewStoreItems is public, which lets other code reach the view and its focused row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ItemLists
{
	/// <summary>
	/// Summary description for FrmStoreItemSelect.
	/// </summary>
	public class FrmStoreItemSelect : System.Windows.Forms.Form
	{
		private DevExpress.XtraGrid.Columns.GridColumn GDescription;
		private DevExpress.XtraGrid.Columns.GridColumn GRate;
		private DevExpress.XtraEditors.SimpleButton CmdSelect;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DevExpress.XtraGrid.GridControl GridSelectStoreItem;
        public  DevExpress.XtraGrid.Views.Grid.GridView ViewStoreItems;

		private System.ComponentModel.Container components = null;

		public FrmStoreItemSelect(DataSet DSMain)
		{
			InitializeComponent();
		
			GridSelectStoreItem.DataSource = DSMain;
			GridSelectStoreItem.DataMember = "Inventory";
	
			GDescription.FieldName = "Description";
			GRate.FieldName = "Price";
  
            // An empty Inventory table leaves Select disabled, so neither the button nor a
            // double-click can return OK, and only Cancel ends the dialog. If the DataSet has no
            // "Inventory" table, Tables returns null and this line throws.
            CmdSelect.Enabled = DSMain.Tables["Inventory"].Rows.Count >0;
		}
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStoreItemSelect));
            this.GridSelectStoreItem = new DevExpress.XtraGrid.GridControl();
            this.ViewStoreItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdSelect = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridSelectStoreItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewStoreItems)).BeginInit();
            this.SuspendLayout();
            // 
            // GridSelectStoreItem
            // 
            this.GridSelectStoreItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridSelectStoreItem.EmbeddedNavigator.Name = "";
            this.GridSelectStoreItem.Location = new System.Drawing.Point(0, 0);
            this.GridSelectStoreItem.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridSelectStoreItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridSelectStoreItem.LookAndFeel.UseWindowsXPTheme = true;
            this.GridSelectStoreItem.MainView = this.ViewStoreItems;
            this.GridSelectStoreItem.Name = "GridSelectStoreItem";
            this.GridSelectStoreItem.Size = new System.Drawing.Size(358, 264);
            this.GridSelectStoreItem.TabIndex = 0;
            this.GridSelectStoreItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewStoreItems});
            // 
            // ViewStoreItems
            // 
            this.ViewStoreItems.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewStoreItems.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewStoreItems.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewStoreItems.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewStoreItems.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewStoreItems.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewStoreItems.Appearance.HideSelectionRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewStoreItems.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewStoreItems.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewStoreItems.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewStoreItems.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewStoreItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GDescription,
            this.GRate});
            this.ViewStoreItems.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewStoreItems.GridControl = this.GridSelectStoreItem;
            this.ViewStoreItems.Name = "ViewStoreItems";
            this.ViewStoreItems.OptionsBehavior.Editable = false;
            this.ViewStoreItems.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewStoreItems.OptionsView.ShowColumnHeaders = false;
            this.ViewStoreItems.OptionsView.ShowDetailButtons = false;
            this.ViewStoreItems.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewStoreItems.OptionsView.ShowGroupPanel = false;
            this.ViewStoreItems.OptionsView.ShowHorzLines = false;
            this.ViewStoreItems.OptionsView.ShowIndicator = false;
            this.ViewStoreItems.OptionsView.ShowVertLines = false;
            this.ViewStoreItems.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.GDescription, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.ViewStoreItems.DoubleClick += new System.EventHandler(this.ViewMemberships_DoubleClick);
            // 
            // GDescription
            // 
            this.GDescription.Caption = "Description";
            this.GDescription.Name = "GDescription";
            this.GDescription.Visible = true;
            this.GDescription.VisibleIndex = 0;
            // 
            // GRate
            // 
            this.GRate.Caption = "Rate";
            this.GRate.DisplayFormat.FormatString = "#0.00";
            this.GRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GRate.Name = "GRate";
            this.GRate.Visible = true;
            this.GRate.VisibleIndex = 1;
            // 
            // CmdSelect
            // 
            this.CmdSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdSelect.Location = new System.Drawing.Point(14, 274);
            this.CmdSelect.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSelect.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSelect.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSelect.Name = "CmdSelect";
            this.CmdSelect.Size = new System.Drawing.Size(70, 30);
            this.CmdSelect.TabIndex = 1;
            this.CmdSelect.Text = "&Select";
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(276, 274);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(70, 30);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "&Cancel";
            // 
            // FrmStoreItemSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 310);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdSelect);
            this.Controls.Add(this.GridSelectStoreItem);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStoreItemSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Store Item";
            this.Load += new System.EventHandler(this.FrmStoreItemSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridSelectStoreItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewStoreItems)).EndInit();
            this.ResumeLayout(false);

		}
		private void ViewMemberships_DoubleClick(object sender, System.EventArgs e)
		{
			// The same check as the button, so a double-click on an empty grid does not close the
			// dialog with OK.
			if (CmdSelect.Enabled)
                DialogResult = DialogResult.OK;
		}

		private void FrmStoreItemSelect_Load(object sender, System.EventArgs e)
		{
            ViewStoreItems.ClearSorting();
			ViewStoreItems.Columns["Description"].SortOrder =DevExpress.Data.ColumnSortOrder.Ascending;
		}
	}
}
