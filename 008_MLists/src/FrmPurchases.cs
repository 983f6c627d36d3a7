/*
 * Shows purchases between two dates in a read-only grid, filled by an Advantage data adapter whose
 * select command takes dFrom and dTo date parameters. The constructor gives the caller's
 * connection to both the adapter and a LayoutActions helper, queries once, then binds the grid to
 * the first table's default view. Date edits copy their values into the helper, and Open reads the
 * dates back from it before requerying, so a layout carries its date range. Print preview builds a
 * page header from the helper's title and font size.
 */
using System;
using System.Drawing;
using System.Data;
using Advantage.Data.Provider;
using DevExpress.XtraGrid; 
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraGrid.Print;
using DevExpress.XtraEditors;

namespace MLists
{
	public class FrmPurchases : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until the constructor assigns it, which is why the Layout handler tests for null
		/// while InitializeComponent wires the view.
		/// </summary>
		LayoutActions  ActionLayouts;
		/// <summary>
		/// Reused for every query, so the grid's binding to its first table's DefaultView stays
		/// valid across refreshes.
		/// </summary>
		private DataSet DSAccountsReceive  = new DataSet();
		private System.Windows.Forms.ImageList images;
        private AdsCommand adsInsertCommand1;
        private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberSignIns;
        private AdsCommand adsUpdateCommand1;
        private AdsCommand adsDeleteCommand1;
        private DevExpress.XtraEditors.SimpleButton CmdLoad;
        private DevExpress.XtraEditors.DateEdit dTo;
        private DevExpress.XtraEditors.DateEdit dFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton CmdSaveAs;
        private DevExpress.XtraEditors.SimpleButton CmdSave;
        private DevExpress.XtraEditors.SimpleButton CmdOpen;
        private DevExpress.XtraEditors.SimpleButton CmdSettings;
        private DevExpress.XtraEditors.SimpleButton CmdClose;
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        private AdsDataAdapter DAPurchases;
        private AdsCommand adsInsertCommand2;
        private AdsCommand adsDeleteCommand2;
        private AdsCommand adsUpdateCommand2;
        private DevExpress.XtraPrinting.PrintingSystem PrintAccountsReceivables;
        private DevExpress.XtraGrid.GridControl GridAccountsReceivables;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewAccountsReceivables;
        private DevExpress.XtraGrid.Columns.GridColumn GInvoiceID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private AdsCommand adsInsertCommand3;
        private AdsCommand adsDeleteCommand3;
        private AdsCommand adsUpdateCommand3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private AdsCommand adsInsertCommand4;
        private AdsCommand adsDeleteCommand4;
        private AdsCommand adsUpdateCommand4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private AdsCommand adsDeleteCommand5;
        private AdsCommand adsInsertCommand5;
        private AdsCommand adsSelectCommand1;
        private AdsCommand adsUpdateCommand5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private System.ComponentModel.IContainer components;

		public FrmPurchases(AdsConnection mainconnection)
		{
			InitializeComponent();
			// Must come before the date assignments below, since setting EditValue fires the
			// change handlers that write into this helper.
			ActionLayouts = new LayoutActions(Name,Text,mainconnection, ViewAccountsReceivables);
            DAPurchases.SelectCommand.Connection = mainconnection;
            dFrom.EditValue = DateTime.Now;
            dTo.EditValue = DateTime.Now;

			// Runs before binding because Tables[0] exists only once Fill has added a table to the
			// data set.
			Requery();
			GridAccountsReceivables.DataSource = DSAccountsReceive.Tables[0].DefaultView ;
			GridAccountsReceivables.DataMember = "";
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchases));
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.LinkMemberSignIns = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.GridAccountsReceivables = new DevExpress.XtraGrid.GridControl();
            this.ViewAccountsReceivables = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GInvoiceID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrintAccountsReceivables = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.CmdLoad = new DevExpress.XtraEditors.SimpleButton();
            this.dTo = new DevExpress.XtraEditors.DateEdit();
            this.dFrom = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
            this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.DAPurchases = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridAccountsReceivables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAccountsReceivables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintAccountsReceivables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            // 
            // LinkMemberSignIns
            // 
            this.LinkMemberSignIns.Component = this.GridAccountsReceivables;
            this.LinkMemberSignIns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMemberSignIns.ImageStream")));
            this.LinkMemberSignIns.Landscape = true;
            this.LinkMemberSignIns.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.LinkMemberSignIns.PrintingSystem = this.PrintAccountsReceivables;
            // 
            // GridAccountsReceivables
            // 
            this.GridAccountsReceivables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // GridAccountsReceivables.EmbeddedNavigator
            // 
            this.GridAccountsReceivables.EmbeddedNavigator.Name = "";
            this.GridAccountsReceivables.Location = new System.Drawing.Point(-5, 28);
            this.GridAccountsReceivables.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridAccountsReceivables.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridAccountsReceivables.LookAndFeel.UseWindowsXPTheme = true;
            this.GridAccountsReceivables.MainView = this.ViewAccountsReceivables;
            this.GridAccountsReceivables.Name = "GridAccountsReceivables";
            this.GridAccountsReceivables.Size = new System.Drawing.Size(922, 388);
            this.GridAccountsReceivables.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridAccountsReceivables.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridAccountsReceivables.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridAccountsReceivables.TabIndex = 18;
            this.GridAccountsReceivables.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewAccountsReceivables});
            // 
            // ViewAccountsReceivables
            // 
            // 
            // ViewAccountsReceivables.Appearance.Empty
            // 
            this.ViewAccountsReceivables.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Empty.Options.UseBackColor = true;
            // 
            // ViewAccountsReceivables.Appearance.EvenRow
            // 
            this.ViewAccountsReceivables.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.EvenRow.Options.UseBackColor = true;
            // 
            // ViewAccountsReceivables.Appearance.FocusedCell
            // 
            this.ViewAccountsReceivables.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewAccountsReceivables.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Appearance.FocusedCell.Options.UseForeColor = true;
            // 
            // ViewAccountsReceivables.Appearance.FocusedRow
            // 
            this.ViewAccountsReceivables.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAccountsReceivables.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Appearance.FocusedRow.Options.UseForeColor = true;
            // 
            // ViewAccountsReceivables.Appearance.Row
            // 
            this.ViewAccountsReceivables.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Row.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GInvoiceID,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn12,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn13,
            this.gridColumn11});
            this.ViewAccountsReceivables.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewAccountsReceivables.GridControl = this.GridAccountsReceivables;
            this.ViewAccountsReceivables.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Purchase_ID", this.GInvoiceID, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Price", this.gridColumn9, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", this.gridColumn10, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalAmount", this.gridColumn13, "{0:C2}")});
            this.ViewAccountsReceivables.Name = "ViewAccountsReceivables";
            this.ViewAccountsReceivables.OptionsBehavior.Editable = false;
            this.ViewAccountsReceivables.OptionsPrint.UsePrintStyles = true;
            this.ViewAccountsReceivables.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewAccountsReceivables.OptionsView.ColumnAutoWidth = false;
            this.ViewAccountsReceivables.OptionsView.ShowDetailButtons = false;
            this.ViewAccountsReceivables.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewAccountsReceivables.OptionsView.ShowFooter = true;
            this.ViewAccountsReceivables.OptionsView.ShowGroupedColumns = true;
            this.ViewAccountsReceivables.OptionsView.ShowHorzLines = false;
            this.ViewAccountsReceivables.OptionsView.ShowIndicator = false;
            this.ViewAccountsReceivables.OptionsView.ShowVertLines = false;
            this.ViewAccountsReceivables.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseBorderColor | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawLines | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.Layout += new System.EventHandler(this.ViewAccountsReceivables_Layout);
            // 
            // GInvoiceID
            // 
            this.GInvoiceID.Caption = "Invoice ID";
            this.GInvoiceID.FieldName = "Purchase_ID";
            this.GInvoiceID.Name = "GInvoiceID";
            this.GInvoiceID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GInvoiceID.Visible = true;
            this.GInvoiceID.VisibleIndex = 0;
            this.GInvoiceID.Width = 64;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Member ID";
            this.gridColumn5.FieldName = "MEM_ID_USER";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 72;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Member";
            this.gridColumn6.FieldName = "FullName";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 131;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Tag";
            this.gridColumn12.FieldName = "Tag";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Date";
            this.gridColumn1.FieldName = "PurchaseDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 4;
            this.gridColumn1.Width = 57;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Time";
            this.gridColumn2.DisplayFormat.FormatString = "T";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "PurchaseTime";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 5;
            this.gridColumn2.Width = 55;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Membership";
            this.gridColumn3.FieldName = "Membership";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 6;
            this.gridColumn3.Width = 72;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Description";
            this.gridColumn4.FieldName = "Description";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            this.gridColumn4.Width = 91;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Parent ID";
            this.gridColumn7.FieldName = "parentid";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 11;
            this.gridColumn7.Width = 63;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Parent";
            this.gridColumn8.FieldName = "parentfullname";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 12;
            this.gridColumn8.Width = 117;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Price";
            this.gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Price";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.SummaryItem.DisplayFormat = "{0:C2}";
            this.gridColumn9.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 49;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Quantity";
            this.gridColumn10.FieldName = "Quantity";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            this.gridColumn10.Width = 53;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Total";
            this.gridColumn13.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "TotalAmount";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.SummaryItem.DisplayFormat = "{0:C2}";
            this.gridColumn13.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 10;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "User";
            this.gridColumn11.FieldName = "UserInfo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 13;
            this.gridColumn11.Width = 96;
            // 
            // PrintAccountsReceivables
            // 
            this.PrintAccountsReceivables.ContinuousPageNumbering = true;
            this.PrintAccountsReceivables.Links.AddRange(new object[] {
            this.LinkMemberSignIns});
            // 
            // CmdLoad
            // 
            this.CmdLoad.Location = new System.Drawing.Point(543, 3);
            this.CmdLoad.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdLoad.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdLoad.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdLoad.Name = "CmdLoad";
            this.CmdLoad.Size = new System.Drawing.Size(56, 23);
            this.CmdLoad.TabIndex = 17;
            this.CmdLoad.Text = "Refresh";
            this.CmdLoad.Click += new System.EventHandler(this.CmdLoad_Click);
            // 
            // dTo
            // 
            this.dTo.EditValue = new System.DateTime(2006, 5, 13, 0, 0, 0, 0);
            this.dTo.Location = new System.Drawing.Point(455, 4);
            this.dTo.Name = "dTo";
            // 
            // dTo.Properties
            // 
            this.dTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dTo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.dTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dTo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.dTo.Properties.Mask.EditMask = "99/99/0000";
            this.dTo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.dTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dTo.Size = new System.Drawing.Size(83, 20);
            this.dTo.TabIndex = 16;
            this.dTo.EditValueChanged += new System.EventHandler(this.dTo_EditValueChanged);
            // 
            // dFrom
            // 
            this.dFrom.EditValue = new System.DateTime(2006, 5, 13, 0, 0, 0, 0);
            this.dFrom.Location = new System.Drawing.Point(348, 4);
            this.dFrom.Name = "dFrom";
            // 
            // dFrom.Properties
            // 
            this.dFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dFrom.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.dFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dFrom.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.dFrom.Properties.Mask.EditMask = "99/99/0000";
            this.dFrom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.dFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dFrom.Size = new System.Drawing.Size(83, 20);
            this.dFrom.TabIndex = 14;
            this.dFrom.EditValueChanged += new System.EventHandler(this.dFrom_EditValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(433, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 14);
            this.label2.TabIndex = 15;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(313, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "From:";
            // 
            // CmdSaveAs
            // 
            this.CmdSaveAs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CmdSaveAs.ImageIndex = 3;
            this.CmdSaveAs.ImageList = this.images;
            this.CmdSaveAs.Location = new System.Drawing.Point(233, 1);
            this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSaveAs.Name = "CmdSaveAs";
            this.CmdSaveAs.Size = new System.Drawing.Size(75, 23);
            this.CmdSaveAs.TabIndex = 12;
            this.CmdSaveAs.Text = "Save &As";
            this.CmdSaveAs.Click += new System.EventHandler(this.CmdSaveAs_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSave.Enabled = false;
            this.CmdSave.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CmdSave.ImageIndex = 2;
            this.CmdSave.ImageList = this.images;
            this.CmdSave.Location = new System.Drawing.Point(155, 1);
            this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 11;
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdOpen
            // 
            this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CmdOpen.ImageIndex = 1;
            this.CmdOpen.ImageList = this.images;
            this.CmdOpen.Location = new System.Drawing.Point(79, 1);
            this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOpen.Name = "CmdOpen";
            this.CmdOpen.Size = new System.Drawing.Size(75, 23);
            this.CmdOpen.TabIndex = 10;
            this.CmdOpen.Text = "&Open";
            this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
            // 
            // CmdSettings
            // 
            this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.CmdSettings.ImageIndex = 0;
            this.CmdSettings.ImageList = this.images;
            this.CmdSettings.Location = new System.Drawing.Point(1, 1);
            this.CmdSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSettings.Name = "CmdSettings";
            this.CmdSettings.Size = new System.Drawing.Size(75, 23);
            this.CmdSettings.TabIndex = 9;
            this.CmdSettings.Text = "&Settings";
            this.CmdSettings.Click += new System.EventHandler(this.CmdSettings_Click);
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdClose.Location = new System.Drawing.Point(816, 423);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(88, 24);
            this.CmdClose.TabIndex = 20;
            this.CmdClose.Text = "&Close";
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(8, 423);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(88, 24);
            this.CmdPrint.TabIndex = 19;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // DAPurchases
            // 
            this.DAPurchases.DeleteCommand = this.adsDeleteCommand5;
            this.DAPurchases.InsertCommand = this.adsInsertCommand5;
            this.DAPurchases.SelectCommand = this.adsSelectCommand1;
            this.DAPurchases.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DAPurchases.UpdateCommand = this.adsUpdateCommand5;
            // 
            // adsSelectCommand1
            // 
            this.adsSelectCommand1.CommandText = resources.GetString("adsSelectCommand1.CommandText");
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dFrom", System.Data.DbType.Date, -1));
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dTo", System.Data.DbType.Date, -1));
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmPurchases
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(912, 454);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridAccountsReceivables);
            this.Controls.Add(this.CmdLoad);
            this.Controls.Add(this.dTo);
            this.Controls.Add(this.dFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmdSaveAs);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdOpen);
            this.Controls.Add(this.CmdSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPurchases";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Purchases";
            this.Load += new System.EventHandler(this.FrmPurchases_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPurchases_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.GridAccountsReceivables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewAccountsReceivables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintAccountsReceivables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties)).EndInit();
            this.ResumeLayout(false);

        }

		private void Requery()
		{
			// Clear empties the rows but keeps the table and its columns, so the grid's view
			// survives; without it Fill would add the new range's rows to the old ones.
			DSAccountsReceive.Clear();

            // On the first load both dates are today, as the constructor set them.
            DAPurchases.SelectCommand.Parameters["dFrom"].Value = dFrom.DateTime;
            DAPurchases.SelectCommand.Parameters["dTo"].Value = dTo.DateTime;
            DAPurchases.Fill(DSAccountsReceive);
		}

		private void ViewAccountsReceivables_Layout(object sender, System.EventArgs e)
		{
			// Any layout change, such as a moved or grouped column, enables Save unless the helper
			// has set bSkipToggle.
			CmdSave.Enabled = (ActionLayouts!=null) && !(ActionLayouts.bSkipToggle) ;
		}

		private void FrmPurchases_Load(object sender, System.EventArgs e)
		{
			// InitializeComponent already subscribes this handler, so it now runs twice per Layout
			// event; each run only recomputes the same flag.
			ViewAccountsReceivables.Layout +=new EventHandler(ViewAccountsReceivables_Layout);
		}

		private void CmdSettings_Click(object sender, System.EventArgs e)
		{
			ActionLayouts.LayoutSettings();
		}

		private void CmdOpen_Click(object sender, System.EventArgs e)
		{	
			// LayoutOpen returns the new window title; the helper's dates are then pushed into the
			// editors so the requery uses the opened range.
			Text = ActionLayouts.LayoutOpen(Text);
			dFrom.EditValue = ActionLayouts.dFrom;
			dTo.DateTime = ActionLayouts.dTo;
			Requery();
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			Text = ActionLayouts.LayoutSave(Text);
		}

		private void CmdSaveAs_Click(object sender, System.EventArgs e)
		{
			Text = ActionLayouts.LayoutSaveAs(Text);
		}

		private void FrmPurchases_FormClosed(object sender, FormClosedEventArgs e)
		{
            // Disposes only the adapter's four commands; the connection came from the caller and
            // is left open.
            DAPurchases.SelectCommand.Dispose();
            DAPurchases.UpdateCommand.Dispose();
            DAPurchases.InsertCommand.Dispose();
            DAPurchases.DeleteCommand.Dispose();
		}

		private void CmdLoad_Click(object sender, System.EventArgs e)
		{
			Requery();
		}

		private void dFrom_EditValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the helper in step with the editor so a later save stores the range on screen.
			ActionLayouts.dFrom = dFrom.DateTime;
		}

		private void dTo_EditValueChanged(object sender, System.EventArgs e)
		{
			ActionLayouts.dTo = dTo.DateTime;
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// An empty first entry leaves the left slot blank, so the report title lands in
				// the centre slot.
				DevExpress.XtraPrinting.PageHeaderArea pgHeader = new DevExpress.XtraPrinting.PageHeaderArea();
				pgHeader.Content.Add("");
				pgHeader.Content.Add(ActionLayouts.sReportTitle );
				pgHeader.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;

				// The header font is seven points above the helper's size, for example 8 gives a
				// 15-point title.
				pgHeader.Font = new System.Drawing.Font( "Times New Roman",ActionLayouts.iFontSize +7);
            
				DevExpress.XtraPrinting.PageFooterArea PageFooter = new DevExpress.XtraPrinting.PageFooterArea();
				// Placeholders the printing system replaces with the print date and page numbering
				// at render time.
				PageFooter.Content.Add(  "[Date Printed]" );
				PageFooter.Content.Add(  "[Page # of Pages #]" );
				DevExpress.XtraPrinting.PageHeaderFooter pgHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(pgHeader,PageFooter);
				this.LinkMemberSignIns.PageHeaderFooter  = pgHeaderFooter;


				// The document is rebuilt on every click so the preview reflects the grid's
				// current rows and layout.
				this.LinkMemberSignIns.CreateDocument();
				this.LinkMemberSignIns.ShowPreview();
			}
			finally 
			{
				// Runs in finally so the wait cursor is cleared even if building or previewing the
				// document throws.
				Cursor.Current = Cursors.Default;
			}		
		}
	}
}
