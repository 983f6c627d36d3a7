/*
 * Shows access-control scan records for a chosen date range in a read-only grid, with print
 * preview and saved grid layouts. The constructor builds the layout helper over the grid view,
 * sets the range to today and loads data. Requery fetches scans for the range in the two date
 * editors and binds the list to the grid. Each date edit is copied into the layout helper, so a
 * saved layout carries the range, and Open restores that range before requerying.
 */
namespace MIS
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using MLists;
	using MISLib;
	
	using DevExpress.XtraEditors;
	using DevExpress.XtraReports;
	using DevExpress.XtraTab;
	
	using Advantage.Data.Provider;

	public class FrmAccessControlScans : System.Windows.Forms.Form
	{
		/// <summary>
		/// Its ConnectionString builds a new data layer on every requery; the same connection is
		/// handed to the layout helper.
		/// </summary>
		private AdsConnection _mainConnection;
		/// <summary>
		/// Supplies the print title and font size, holds the saved date range and decides whether
		/// Save is enabled.
		/// </summary>
		private MLists.LayoutActions ActionLayouts;

		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraGrid.GridControl GridAccessControlScans;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewAccessControlScans;
		private DevExpress.XtraPrinting.PrintingSystem PrintAccessControlScans;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkAccessControlScans;
		private System.Windows.Forms.ImageList images;
		private DevExpress.XtraEditors.SimpleButton CmdSaveAs;
		private DevExpress.XtraEditors.SimpleButton CmdSave;
		private DevExpress.XtraEditors.SimpleButton CmdOpen;
		private DevExpress.XtraEditors.SimpleButton CmdSettings;
		private DevExpress.XtraEditors.SimpleButton CmdLoad;
		private DevExpress.XtraEditors.DateEdit dTo;
		private DevExpress.XtraEditors.DateEdit dFrom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand2;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand2;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand2;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private System.ComponentModel.IContainer components;
		public FrmAccessControlScans(AdsConnection mainConnection)
		{
			InitializeComponent();

			_mainConnection = mainConnection;


			// Must come after InitializeComponent, which sets Name, Text and the view, and before
			// the dates are set, because the date change handlers write into this helper.
			ActionLayouts = new MLists.LayoutActions(this.Name, this.Text, _mainConnection, ViewAccessControlScans);
			
			dFrom.EditValue = System.DateTime.Now.Date;
			// The default range is today from 00:00 to 23:59, one minute before tomorrow's
			// midnight.
			dTo.EditValue = System.DateTime.Now.Date.AddDays(1).AddMinutes(-1);

			Requery();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccessControlScans));
			this.GridAccessControlScans = new DevExpress.XtraGrid.GridControl();
			this.ViewAccessControlScans = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
			this.PrintAccessControlScans = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.LinkAccessControlScans = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
			this.CmdLoad = new DevExpress.XtraEditors.SimpleButton();
			this.dTo = new DevExpress.XtraEditors.DateEdit();
			this.dFrom = new DevExpress.XtraEditors.DateEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsInsertCommand2 = new Advantage.Data.Provider.AdsCommand();
			this.adsDeleteCommand2 = new Advantage.Data.Provider.AdsCommand();
			this.adsUpdateCommand2 = new Advantage.Data.Provider.AdsCommand();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.GridAccessControlScans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewAccessControlScans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintAccessControlScans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dTo.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dTo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// GridAccessControlScans
			// 
			this.GridAccessControlScans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right);
			// 
			// GridAccessControlScans.EmbeddedNavigator
			// 
			this.GridAccessControlScans.EmbeddedNavigator.Name = "";
			this.GridAccessControlScans.Location = new System.Drawing.Point(0, 30);
			this.GridAccessControlScans.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GridAccessControlScans.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GridAccessControlScans.LookAndFeel.UseWindowsXPTheme = true;
			this.GridAccessControlScans.MainView = this.ViewAccessControlScans;
			this.GridAccessControlScans.Name = "GridAccessControlScans";
			this.GridAccessControlScans.Size = new System.Drawing.Size(790, 361);
			this.GridAccessControlScans.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridAccessControlScans.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridAccessControlScans.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridAccessControlScans.TabIndex = 12;
			this.GridAccessControlScans.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewAccessControlScans});
			// 
			// ViewAccessControlScans
			// 
			this.ViewAccessControlScans.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.Empty.Options.UseBackColor = true;
			this.ViewAccessControlScans.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewAccessControlScans.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.ViewAccessControlScans.Appearance.FocusedCell.Options.UseBackColor = true;
			this.ViewAccessControlScans.Appearance.FocusedCell.Options.UseForeColor = true;
			this.ViewAccessControlScans.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.ViewAccessControlScans.Appearance.FocusedRow.Options.UseForeColor = true;
			this.ViewAccessControlScans.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.Row.BackColor2 = System.Drawing.Color.White;
			this.ViewAccessControlScans.Appearance.Row.Options.UseBackColor = true;
			this.ViewAccessControlScans.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn9,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn5,
            this.gridColumn6});
			this.ViewAccessControlScans.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.ViewAccessControlScans.GridControl = this.GridAccessControlScans;
			this.ViewAccessControlScans.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MEM_ID_USER", null, "")});
			this.ViewAccessControlScans.Name = "ViewAccessControlScans";
			this.ViewAccessControlScans.OptionsBehavior.Editable = false;
			this.ViewAccessControlScans.OptionsPrint.ExpandAllGroups = false;
			this.ViewAccessControlScans.OptionsPrint.UsePrintStyles = true;
			this.ViewAccessControlScans.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ViewAccessControlScans.OptionsView.ColumnAutoWidth = false;
			this.ViewAccessControlScans.OptionsView.ShowDetailButtons = false;
			this.ViewAccessControlScans.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ShowAlways;
			this.ViewAccessControlScans.OptionsView.ShowFooter = true;
			this.ViewAccessControlScans.OptionsView.ShowGroupedColumns = true;
			this.ViewAccessControlScans.OptionsView.ShowHorzLines = false;
			this.ViewAccessControlScans.OptionsView.ShowIndicator = false;
			this.ViewAccessControlScans.OptionsView.ShowVertLines = false;
			this.ViewAccessControlScans.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
			this.ViewAccessControlScans.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewAccessControlScans.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
			this.ViewAccessControlScans.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
			this.ViewAccessControlScans.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
			this.ViewAccessControlScans.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
			this.ViewAccessControlScans.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewAccessControlScans.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Scan Date";
			this.gridColumn1.DisplayFormat.FormatString = "g";
			this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn1.FieldName = "ScanDate";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 129;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Access Id";
			this.gridColumn2.FieldName = "AccessId";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 2;
			this.gridColumn2.Width = 76;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Member id";
			this.gridColumn3.FieldName = "MemberId";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 3;
			this.gridColumn3.Width = 79;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "First Name";
			this.gridColumn4.FieldName = "FirstName";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 4;
			this.gridColumn4.Width = 153;
			// 
			// gridColumn7
			// 
			this.gridColumn7.Caption = "Middle";
			this.gridColumn7.FieldName = "MiddleName";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 5;
			this.gridColumn7.Width = 52;
			// 
			// gridColumn8
			// 
			this.gridColumn8.Caption = "Last Name";
			this.gridColumn8.FieldName = "LastName";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 6;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Action";
			this.gridColumn5.FieldName = "Action";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 7;
			this.gridColumn5.Width = 124;
			// 
			// gridColumn6
			// 
			this.gridColumn6.Caption = "Notes";
			this.gridColumn6.FieldName = "Notes";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 8;
			// 
			// CmdClose
			// 
			this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdClose.Location = new System.Drawing.Point(696, 401);
			this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(84, 24);
			this.CmdClose.TabIndex = 16;
			this.CmdClose.Text = "&Close";
			this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// CmdPrint
			// 
			this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CmdPrint.Location = new System.Drawing.Point(12, 401);
			this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdPrint.Name = "CmdPrint";
			this.CmdPrint.Size = new System.Drawing.Size(84, 24);
			this.CmdPrint.TabIndex = 13;
			this.CmdPrint.Text = "&Print Preview";
			this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
			// 
			// PrintAccessControlScans
			// 
			this.PrintAccessControlScans.ContinuousPageNumbering = true;
			this.PrintAccessControlScans.Links.AddRange(new object[] {
            this.LinkAccessControlScans});
			// 
			// LinkAccessControlScans
			// 
			this.LinkAccessControlScans.Component = this.GridAccessControlScans;
			this.LinkAccessControlScans.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkAccessControlScans.ImageStream")));
			this.LinkAccessControlScans.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			this.LinkAccessControlScans.PrintingSystem = this.PrintAccessControlScans;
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
			// CmdSaveAs
			// 
			this.CmdSaveAs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.CmdSaveAs.ImageIndex = 3;
			this.CmdSaveAs.ImageList = this.images;
			this.CmdSaveAs.Location = new System.Drawing.Point(237, 3);
			this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSaveAs.Name = "CmdSaveAs";
			this.CmdSaveAs.Size = new System.Drawing.Size(75, 23);
			this.CmdSaveAs.TabIndex = 3;
			this.CmdSaveAs.Text = "Save &As";
			this.CmdSaveAs.Click += new System.EventHandler(this.CmdSaveAs_Click);
			// 
			// CmdSave
			// 
			this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.CmdSave.Enabled = false;
			this.CmdSave.ImageAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.CmdSave.ImageIndex = 2;
			this.CmdSave.ImageList = this.images;
			this.CmdSave.Location = new System.Drawing.Point(159, 3);
			this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new System.Drawing.Size(75, 23);
			this.CmdSave.TabIndex = 2;
			this.CmdSave.Text = "&Save";
			this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
			// 
			// CmdOpen
			// 
			this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.CmdOpen.ImageIndex = 1;
			this.CmdOpen.ImageList = this.images;
			this.CmdOpen.Location = new System.Drawing.Point(83, 3);
			this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdOpen.Name = "CmdOpen";
			this.CmdOpen.Size = new System.Drawing.Size(75, 23);
			this.CmdOpen.TabIndex = 1;
			this.CmdOpen.Text = "&Open";
			this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
			// 
			// CmdSettings
			// 
			this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.CmdSettings.ImageIndex = 0;
			this.CmdSettings.ImageList = this.images;
			this.CmdSettings.Location = new System.Drawing.Point(5, 3);
			this.CmdSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSettings.Name = "CmdSettings";
			this.CmdSettings.Size = new System.Drawing.Size(75, 23);
			this.CmdSettings.TabIndex = 0;
			this.CmdSettings.Text = "&Settings";
			this.CmdSettings.Click += new System.EventHandler(this.CmdSettings_Click);
			// 
			// CmdLoad
			// 
			this.CmdLoad.Location = new System.Drawing.Point(636, 2);
			this.CmdLoad.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdLoad.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdLoad.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdLoad.Name = "CmdLoad";
			this.CmdLoad.Size = new System.Drawing.Size(56, 23);
			this.CmdLoad.TabIndex = 8;
			this.CmdLoad.Text = "Refresh";
			this.CmdLoad.Click += new System.EventHandler(this.CmdLoad_Click);
			// 
			// dTo
			// 
			this.dTo.EditValue = new System.DateTime(2006, 5, 13, 0, 0, 0, 0);
			this.dTo.Location = new System.Drawing.Point(510, 4);
			this.dTo.Name = "dTo";
			this.dTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.dTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dTo.Properties.DisplayFormat.FormatString = "g";
			this.dTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dTo.Properties.EditFormat.FormatString = "g";
			this.dTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dTo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.dTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dTo.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.dTo.Properties.Mask.EditMask = "g";
			this.dTo.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.dTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dTo.Size = new System.Drawing.Size(124, 20);
			this.dTo.TabIndex = 7;
			this.dTo.EditValueChanged += new System.EventHandler(this.dTo_EditValueChanged);
			// 
			// dFrom
			// 
			this.dFrom.EditValue = new System.DateTime(2006, 5, 13, 0, 0, 0, 0);
			this.dFrom.Location = new System.Drawing.Point(354, 4);
			this.dFrom.Name = "dFrom";
			this.dFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.dFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dFrom.Properties.DisplayFormat.FormatString = "g";
			this.dFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dFrom.Properties.EditFormat.FormatString = "g";
			this.dFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dFrom.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.dFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.dFrom.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.dFrom.Properties.Mask.EditMask = "g";
			this.dFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.dFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dFrom.Size = new System.Drawing.Size(124, 20);
			this.dFrom.TabIndex = 5;
			this.dFrom.EditValueChanged += new System.EventHandler(this.dFrom_EditValueChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(488, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(23, 14);
			this.label2.TabIndex = 6;
			this.label2.Text = "To:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(316, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 14);
			this.label1.TabIndex = 4;
			this.label1.Text = "From:";
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// gridColumn9
			// 
			this.gridColumn9.Caption = "Door Name";
			this.gridColumn9.FieldName = "DoorName";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 1;
			this.gridColumn9.Width = 98;
			// 
			// FrmAccessControlScans
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(790, 433);
			this.Controls.Add(this.CmdLoad);
			this.Controls.Add(this.dTo);
			this.Controls.Add(this.dFrom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CmdSaveAs);
			this.Controls.Add(this.CmdSave);
			this.Controls.Add(this.CmdOpen);
			this.Controls.Add(this.CmdSettings);
			this.Controls.Add(this.CmdClose);
			this.Controls.Add(this.CmdPrint);
			this.Controls.Add(this.GridAccessControlScans);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmAccessControlScans";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Access Control Scans";
			this.Load += new System.EventHandler(this.FrmMembersSignIns_Load);
			((System.ComponentModel.ISupportInitialize)(this.GridAccessControlScans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewAccessControlScans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintAccessControlScans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dTo.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dTo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// A new DataLayer is made per call, and the returned list replaces whatever the grid
		/// showed before.
		/// </summary>
		private void Requery()
		{

			DateTime dStart = dFrom.DateTime;
			DateTime dEnd = dTo.DateTime;

			DataLayer dl = new DataLayer(_mainConnection.ConnectionString);
			List<MISLib.Objects.AccessControlScan> memwatchwatch = dl.GetAccessControlScansByDate(dStart, dEnd);
			GridAccessControlScans.DataSource = memwatchwatch;
		}

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;	
				//design header
				DevExpress.XtraPrinting.PageHeaderArea header = new DevExpress.XtraPrinting.PageHeaderArea();
				// The blank first entry leaves the left slot empty so the title lands in the
				// centre slot.
				header.Content.Add("");
				header.Content.Add(this.ActionLayouts.sReportTitle);
				header.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
				// Header text is the layout font size plus 7, so a layout size of 10 prints a
				// 17-point title.
				header.Font = new System.Drawing.Font("Times New Roman",ActionLayouts.iFontSize + 7);

				//design print footer               
				DevExpress.XtraPrinting.PageFooterArea footer = new DevExpress.XtraPrinting.PageFooterArea();
				// The bracketed entries are placeholders that the printing system fills in on each
				// page.
				footer.Content.Add("[Date Printed]");
				footer.Content.Add("[Page # of Pages #]");

				//The following codes assign header and footer, and allows component automatically adjust when continueous page printing
				DevExpress.XtraPrinting.PageHeaderFooter header_footer = new DevExpress.XtraPrinting.PageHeaderFooter(header, footer);
				this.LinkAccessControlScans.PageHeaderFooter = header_footer;
				this.LinkAccessControlScans.CreateDocument();
				this.LinkAccessControlScans.ShowPreview();
			}
			finally
			{
				// Runs even if building or showing the preview throws, so the wait cursor is never
				// left on.
				Cursor.Current = Cursors.Default;
			}

		}
		private void ViewMemberSignIns_Layout(object sender, EventArgs e)
		{
			// Save stays disabled until the helper exists and it does not ask to skip the toggle.
			CmdSave.Enabled = !(this.ActionLayouts == null) && !(this.ActionLayouts.bSkipToggle);
		}

		private void FrmMembersSignIns_Load(object sender, EventArgs e)
		{
			// The handler is attached on Load rather than in the constructor, so layout changes
			// made during construction do not touch the Save button.
			this.ViewAccessControlScans.Layout += new EventHandler(this.ViewMemberSignIns_Layout);
		}

		private void CmdSettings_Click(object sender, System.EventArgs e)
		{
			this.ActionLayouts.LayoutSettings();
		}

		private void CmdOpen_Click(object sender, System.EventArgs e)
		{
			// The helper returns the new window title; the range it loaded is then pushed into the
			// editors, which fires their change handlers with the same values.
			this.Text = this.ActionLayouts.LayoutOpen(this.Text);
			dFrom.EditValue = this.ActionLayouts.dFrom;
			dTo.DateTime = this.ActionLayouts.dTo;
			Requery();
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			this.Text = this.ActionLayouts.LayoutSave(this.Text);
		}

		private void CmdSaveAs_Click(object sender, System.EventArgs e)
		{
			this.Text = this.ActionLayouts.LayoutSaveAs(this.Text);
		}

		private void CmdLoad_Click(object sender, System.EventArgs e)
		{
			
			Requery();
		}

		private void dFrom_EditValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the helper's range in step with the editor so that Save and Save As store the
			// range now shown.
			this.ActionLayouts.dFrom = dFrom.DateTime;
		}

		private void dTo_EditValueChanged(object sender, System.EventArgs e)
		{
			this.ActionLayouts.dTo = dTo.DateTime;
		}



	}
}
