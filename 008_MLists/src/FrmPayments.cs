/*
 * Loads payment rows for a chosen date range into a DataSet and shows them in a read-only grid
 * with a count of member IDs and a currency sum of amounts. The constructor connects a
 * LayoutActions helper to the grid view and the connection, sets both dates to today, fills the
 * DataSet and then binds the grid to its first table. The date editors copy their values into the
 * helper, so saved layouts keep the range, and opening a layout restores it and requeries. Print
 * preview and PDF export build the same page header and footer on the printable link over the
 * grid.
 */
using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MISLib;
using Advantage.Data.Provider;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;

namespace MLists
{
	/// <summary>
	/// Lists member payments for a date range.
	/// </summary>
	public class FrmPayments : System.Windows.Forms.Form
	{
        /// <summary>
        /// Holds state shared with the layout buttons. The form reads dFrom, dTo, bSkipToggle,
        /// sReportTitle and iFontSize from it and writes the date range back to it.
        /// </summary>
        private LayoutActions ActionLayouts;
        private System.Windows.Forms.ImageList images;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberSignIns;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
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
		private Advantage.Data.Provider.AdsCommand adsInsertCommand2;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand2;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand2;
        private DevExpress.XtraPrinting.PrintingSystem PrintAccountsReceivables;
        private DevExpress.XtraGrid.GridControl GridAccountsReceivables;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewAccountsReceivables;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand3;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand3;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand4;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand4;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand4;
        /// <summary>
        /// This single DataSet is reused by every requery. Requery clears its rows and refills
        /// them, so the grid stays bound to the same table's view.
        /// </summary>
        System.Data.DataSet DSAccountsReceive = new System.Data.DataSet();
		private Advantage.Data.Provider.AdsDataAdapter DAPayments;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private AdsCommand adsDeleteCommand5;
        private AdsCommand adsInsertCommand5;
        private AdsCommand adsSelectCommand1;
        private AdsCommand adsUpdateCommand5;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FrmPayments(Advantage.Data.Provider.AdsConnection mainconnection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The helper must exist before the date lines below. Setting EditValue fires the
            // EditValueChanged handlers, and they write into ActionLayouts.
            ActionLayouts = new LayoutActions(this.Name, this.Text, mainconnection, ViewAccountsReceivables);
            // Only the select command gets the connection, because Fill is the only adapter
            // operation this form calls.
            DAPayments.SelectCommand.Connection = mainconnection;
            dFrom.EditValue = DateTime.Now;
            dTo.EditValue = DateTime.Now;
            // Requery has to run before the binding below. Tables[0] exists only after the first
            // Fill has created it.
            Requery();
            GridAccountsReceivables.DataSource = DSAccountsReceive.Tables[0].DefaultView;
            GridAccountsReceivables.DataMember = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayments));
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.LinkMemberSignIns = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.GridAccountsReceivables = new DevExpress.XtraGrid.GridControl();
            this.ViewAccountsReceivables = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.DAPayments = new Advantage.Data.Provider.AdsDataAdapter();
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
            this.GridAccountsReceivables.EmbeddedNavigator.Name = "";
            this.GridAccountsReceivables.Location = new System.Drawing.Point(-5, 28);
            this.GridAccountsReceivables.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridAccountsReceivables.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridAccountsReceivables.LookAndFeel.UseWindowsXPTheme = true;
            this.GridAccountsReceivables.MainView = this.ViewAccountsReceivables;
            this.GridAccountsReceivables.Name = "GridAccountsReceivables";
            this.GridAccountsReceivables.Size = new System.Drawing.Size(1008, 388);
            this.GridAccountsReceivables.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridAccountsReceivables.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridAccountsReceivables.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridAccountsReceivables.TabIndex = 18;
            this.GridAccountsReceivables.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewAccountsReceivables});
            // 
            // ViewAccountsReceivables
            // 
            this.ViewAccountsReceivables.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Empty.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewAccountsReceivables.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewAccountsReceivables.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewAccountsReceivables.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewAccountsReceivables.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.ViewAccountsReceivables.Appearance.Row.Options.UseBackColor = true;
            this.ViewAccountsReceivables.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.ViewAccountsReceivables.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewAccountsReceivables.GridControl = this.GridAccountsReceivables;
            this.ViewAccountsReceivables.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MEM_ID_USER", this.gridColumn5, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Amount", this.gridColumn2, "{0:C2}")});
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
            this.ViewAccountsReceivables.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseVertAlignment | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewAccountsReceivables.Layout += new System.EventHandler(this.ViewAccountsReceivables_Layout);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Member ID";
            this.gridColumn5.FieldName = "MEM_ID_USER";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 104;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Tag";
            this.gridColumn9.FieldName = "Tag";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Member";
            this.gridColumn6.FieldName = "FullName";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 47;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Parent ID";
            this.gridColumn7.FieldName = "parentid";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 139;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Parent";
            this.gridColumn8.FieldName = "parentfullname";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            this.gridColumn8.Width = 139;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Date";
            this.gridColumn1.FieldName = "PaymentDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 5;
            this.gridColumn1.Width = 73;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Amount";
            this.gridColumn2.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "Amount";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.SummaryItem.DisplayFormat = "{0:C2}";
            this.gridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 6;
            this.gridColumn2.Width = 82;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Type";
            this.gridColumn3.FieldName = "PaymentType";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 7;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "User";
            this.gridColumn4.FieldName = "UserInfo";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 8;
            this.gridColumn4.Width = 87;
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
            this.CmdClose.Location = new System.Drawing.Point(902, 423);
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
            // DAPayments
            // 
            this.DAPayments.DeleteCommand = this.adsDeleteCommand5;
            this.DAPayments.InsertCommand = this.adsInsertCommand5;
            this.DAPayments.SelectCommand = this.adsSelectCommand1;
            this.DAPayments.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DAPayments.UpdateCommand = this.adsUpdateCommand5;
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
            // FrmPayments
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(998, 454);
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
            this.Name = "FrmPayments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Payments";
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
        #endregion

        private void Requery()
        {
            DSAccountsReceive.Clear();
            // The parameter names match the two Date parameters added to adsSelectCommand1 in
            // InitializeComponent.
            DAPayments.SelectCommand.Parameters["dFrom"].Value = dFrom.DateTime;
            DAPayments.SelectCommand.Parameters["dTo"].Value = dTo.DateTime;
            // Fill adds rows to the existing table instead of creating a new one, so the grid's
            // DefaultView stays valid.
            DAPayments.Fill(DSAccountsReceive);
        }

        private void ViewAccountsReceivables_Layout(object sender, System.EventArgs e)
        {
            // The Layout handler is attached in InitializeComponent, so it can fire before the
            // constructor assigns ActionLayouts. In that case Save stays disabled. Otherwise Save
            // is enabled unless the helper sets bSkipToggle.
            CmdSave.Enabled = ActionLayouts == null ? false : !ActionLayouts.bSkipToggle;
        }

        private void FrmPurchases_Load(object sender, System.EventArgs e)
        {
            ViewAccountsReceivables.Layout += new EventHandler(ViewAccountsReceivables_Layout);
        }

        private void CmdSettings_Click(object sender, System.EventArgs e)
        {
            ActionLayouts.LayoutSettings();
        }

        private void CmdOpen_Click(object sender, System.EventArgs e)
        {
            // LayoutOpen returns the new caption, and the date range is then read back from the
            // helper. Setting the editors writes the same values back to the helper through the
            // change handlers. Requery then loads the restored range.
            this.Text = ActionLayouts.LayoutOpen(this.Text);
            dFrom.EditValue = ActionLayouts.dFrom;
            dTo.DateTime = ActionLayouts.dTo;
            Requery();
        }

        private void CmdSave_Click(object sender, System.EventArgs e)
        {
            this.Text = ActionLayouts.LayoutSave(this.Text);
        }

        private void CmdSaveAs_Click(object sender, System.EventArgs e)
        {
            this.Text = ActionLayouts.LayoutSaveAs(this.Text);
        }

        private void FrmPurchases_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // These are the four designer-created commands assigned to DAPayments in
            // InitializeComponent, so none of them is null here.
            DAPayments.SelectCommand.Dispose();
            DAPayments.UpdateCommand.Dispose();
            DAPayments.InsertCommand.Dispose();
            DAPayments.DeleteCommand.Dispose();
        }

        private void CmdLoad_Click(object sender, System.EventArgs e)
        {
            Requery();
        }

        private void dFrom_EditValueChanged(object sender, System.EventArgs e)
        {
            // Keeps the helper's start date in step with the editor, so Save and Save As record
            // the range currently shown.
            ActionLayouts.dFrom = dFrom.DateTime;
        }

        private void dTo_EditValueChanged(object sender, System.EventArgs e)
        {
            ActionLayouts.dTo = dTo.DateTime;
        }

        private void CmdPrint_Click(object sender, System.EventArgs e)
        {
            PageHeaderArea headerArea;
            PageFooterArea footerArea;
            PageHeaderFooter phfMember;
            try
            {
                // The finally block restores the cursor even if building the document throws.
                Cursor.Current = Cursors.WaitCursor;
                headerArea = new PageHeaderArea();
                // Header content entries fill the left, center and right sections in that order.
                // The empty first entry puts the report title in the center.
                headerArea.Content.Add("");
                headerArea.Content.Add(ActionLayouts.sReportTitle);
                headerArea.LineAlignment = BrickAlignment.Center;
                // The title is 7 points larger than the helper's font size, so a size of 8 gives a
                // 15-point title.
                headerArea.Font = new Font("Times New Roman", ActionLayouts.iFontSize + 7);
                footerArea = new PageFooterArea();
                // These bracketed strings are page-info placeholders that the printing system
                // replaces when it renders each page, giving the print date on the left and the
                // page count in the center.
                footerArea.Content.Add("[Date Printed]");
                footerArea.Content.Add("[Page # of Pages #]");
                phfMember = new PageHeaderFooter(headerArea, footerArea);
                LinkMemberSignIns.PageHeaderFooter = phfMember;
                LinkMemberSignIns.CreateDocument();
                LinkMemberSignIns.ShowPreview();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// PDF Export for Emailed Reports
        /// </summary>
        public MailAttachment GetPDFReport(DateTime startDate, DateTime endDate)
        {
            // Setting the editors also updates the helper's range through the change handlers.
            // Requery then loads exactly the requested period before the export.
            dFrom.DateTime = startDate;
            dTo.DateTime = endDate;
            Requery();
            MailAttachment rMailAttachment = _GetPDFReport();
            // The name takes each date as month, day and four-digit year with no separators, start
            // date first, for example Payments01152024_02292024.pdf.
            rMailAttachment.Name = string.Format("Payments{0}_{1}.pdf", dFrom.DateTime.ToString("MMddyyyy"), dTo.DateTime.ToString("MMddyyyy"));
            return rMailAttachment;
        }

        private MailAttachment _GetPDFReport()
        {
            MailAttachment rMailAttachment = new MailAttachment();
            // The PDF is written into this in-memory stream, which is returned to the caller
            // inside the attachment.
            rMailAttachment.Data = new System.IO.MemoryStream();

            PageHeaderArea headerArea;
            PageFooterArea footerArea;
            PageHeaderFooter phfMember;
                headerArea = new PageHeaderArea();
                headerArea.Content.Add("");
                headerArea.Content.Add(ActionLayouts.sReportTitle);
                headerArea.LineAlignment = BrickAlignment.Center;
                headerArea.Font = new Font("Times New Roman", ActionLayouts.iFontSize + 7);
                footerArea = new PageFooterArea();
                footerArea.Content.Add("[Date Printed]");
                footerArea.Content.Add("[Page # of Pages #]");
                phfMember = new PageHeaderFooter(headerArea, footerArea);
                LinkMemberSignIns.PageHeaderFooter = phfMember;
                LinkMemberSignIns.CreateDocument();
                // This sets compression on the printing system the link shares with print preview,
                // so the setting stays in place for later exports from this form.
                LinkMemberSignIns.PrintingSystem.ExportOptions.Pdf.Compressed = true;
                LinkMemberSignIns.PrintingSystem.ExportToPdf(rMailAttachment.Data);
            return rMailAttachment;
        }
 
	}
}
