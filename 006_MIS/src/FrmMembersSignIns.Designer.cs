using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace MIS
{
	public class FrmMembersSignIns : System.Windows.Forms.Form
	{
		private MLists.LayoutActions ActionLayouts;

		private System.Data.DataSet DSSignIns = new DataSet();
		private DevExpress.XtraGrid.Columns.GridColumn GMemID;
		private DevExpress.XtraGrid.Columns.GridColumn GMemberName;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraGrid.Columns.GridColumn GSignInDate;
		private DevExpress.XtraGrid.Columns.GridColumn GSignInTime;
		private DevExpress.XtraGrid.GridControl GridMemberSignIns;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberSignIns;
		private DevExpress.XtraPrinting.PrintingSystem PrintMemberSignIns;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberSignIns;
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
		private Advantage.Data.Provider.AdsDataAdapter DASignIns;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand2;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand2;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand2;
		private DevExpress.XtraGrid.Columns.GridColumn gMembership;
		private DevExpress.XtraGrid.Columns.GridColumn GClassStart;
		private DevExpress.XtraGrid.Columns.GridColumn GClassEnd;
		private DevExpress.XtraEditors.CheckEdit ChkAutoExpand;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraGrid.Columns.GridColumn gSignInRate;
		private DevExpress.XtraGrid.Columns.GridColumn gEmployeeName;
		private System.Windows.Forms.LinkLabel lblDelete;
		private System.Windows.Forms.LinkLabel lnkWalkInSignIn;
		private System.Windows.Forms.LinkLabel lnkMemberSignIn;
		private DevExpress.XtraEditors.CheckEdit chkShowAbsent;
		private Advantage.Data.Provider.AdsDataAdapter DAAbsent;
		private DevExpress.XtraGrid.Columns.GridColumn GBarcode;
		private DevExpress.XtraGrid.Columns.GridColumn GCurrentMembership;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand3;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand3;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand3;
		private Advantage.Data.Provider.AdsCommand adsCommand1;
		private Advantage.Data.Provider.AdsCommand adsCommand2;
		private Advantage.Data.Provider.AdsCommand adsCommand3;
		private Advantage.Data.Provider.AdsCommand adsCommand4;
		private IContainer components;
	private frmMain _mainForm=null;

		public FrmMembersSignIns(frmMain mainForm)
		{
			InitializeComponent();

			_mainForm = mainForm;
			ActionLayouts = new MLists.LayoutActions(this.Name, this.Text, _mainForm.MainConnection, this.ViewMemberSignIns);

				DASignIns.SelectCommand.Connection = _mainForm.MainConnection;
				DAAbsent.SelectCommand.Connection = _mainForm.MainConnection;

			dFrom.EditValue = System.DateTime.Now.Date;
			dTo.EditValue = System.DateTime.Now.Date.AddDays(1).AddMinutes(-1);
			this.Requery();

			this.GMemID.FieldName = "MEM_ID_USER";
			this.GBarcode.FieldName = "BarCode"; 
			this.GCurrentMembership.FieldName = "Membership";
			this.GMemberName.FieldName = "FullName";
			this.GSignInDate.FieldName = "SignInDate";
			this.GSignInTime.FieldName = "SignInTime";

			this.GridMemberSignIns.DataSource = DSSignIns.Tables[0].DefaultView;
			this.GridMemberSignIns.DataMember = string.Empty;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMembersSignIns));
            this.GridMemberSignIns = new DevExpress.XtraGrid.GridControl();
            this.ViewMemberSignIns = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GMemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GSignInDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GSignInTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gEmployeeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GClassStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GClassEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gSignInRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.PrintMemberSignIns = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkMemberSignIns = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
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
            this.DASignIns = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.ChkAutoExpand = new DevExpress.XtraEditors.CheckEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.lblDelete = new System.Windows.Forms.LinkLabel();
            this.lnkWalkInSignIn = new System.Windows.Forms.LinkLabel();
            this.lnkMemberSignIn = new System.Windows.Forms.LinkLabel();
            this.chkShowAbsent = new DevExpress.XtraEditors.CheckEdit();
            this.DAAbsent = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.GBarcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCurrentMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GridMemberSignIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberSignIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberSignIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAutoExpand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAbsent.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GridMemberSignIns
            // 
            this.GridMemberSignIns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.GridMemberSignIns.EmbeddedNavigator.Name = "";
            this.GridMemberSignIns.Location = new System.Drawing.Point(0, 46);
            this.GridMemberSignIns.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridMemberSignIns.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridMemberSignIns.LookAndFeel.UseWindowsXPTheme = true;
            this.GridMemberSignIns.MainView = this.ViewMemberSignIns;
            this.GridMemberSignIns.Name = "GridMemberSignIns";
            this.GridMemberSignIns.Size = new System.Drawing.Size(790, 345);
            this.GridMemberSignIns.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberSignIns.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberSignIns.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberSignIns.TabIndex = 12;
            this.GridMemberSignIns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMemberSignIns});
            // 
            // ViewMemberSignIns
            // 
            this.ViewMemberSignIns.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.Empty.Options.UseBackColor = true;
            this.ViewMemberSignIns.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMemberSignIns.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberSignIns.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMemberSignIns.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMemberSignIns.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberSignIns.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewMemberSignIns.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberSignIns.Appearance.Row.Options.UseBackColor = true;
            this.ViewMemberSignIns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GMemID,
            this.GBarcode,
            this.GCurrentMembership,
            this.GMemberName,
            this.GSignInDate,
            this.GSignInTime,
            this.gMembership,
            this.gEmployeeName,
            this.GClassStart,
            this.GClassEnd,
            this.gSignInRate});
            this.ViewMemberSignIns.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewMemberSignIns.GridControl = this.GridMemberSignIns;
            this.ViewMemberSignIns.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MEM_ID_USER", null, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SignInRate", this.gSignInRate, "{0:C2}")});
            this.ViewMemberSignIns.Name = "ViewMemberSignIns";
            this.ViewMemberSignIns.OptionsBehavior.Editable = false;
            this.ViewMemberSignIns.OptionsPrint.ExpandAllGroups = false;
            this.ViewMemberSignIns.OptionsPrint.UsePrintStyles = true;
            this.ViewMemberSignIns.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMemberSignIns.OptionsView.ColumnAutoWidth = false;
            this.ViewMemberSignIns.OptionsView.ShowDetailButtons = false;
            this.ViewMemberSignIns.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewMemberSignIns.OptionsView.ShowFooter = true;
            this.ViewMemberSignIns.OptionsView.ShowGroupedColumns = true;
            this.ViewMemberSignIns.OptionsView.ShowHorzLines = false;
            this.ViewMemberSignIns.OptionsView.ShowIndicator = false;
            this.ViewMemberSignIns.OptionsView.ShowVertLines = false;
            this.ViewMemberSignIns.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewMemberSignIns.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberSignIns.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewMemberSignIns.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewMemberSignIns.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewMemberSignIns.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewMemberSignIns.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberSignIns.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberSignIns.DoubleClick += new System.EventHandler(this.ViewMemberSignIns_DoubleClick);
            // 
            // GMemID
            // 
            this.GMemID.Caption = "ID";
            this.GMemID.Name = "GMemID";
            this.GMemID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GMemID.Visible = true;
            this.GMemID.VisibleIndex = 0;
            this.GMemID.Width = 64;
            // 
            // GMemberName
            // 
            this.GMemberName.Caption = "Member Name";
            this.GMemberName.Name = "GMemberName";
            this.GMemberName.Visible = true;
            this.GMemberName.VisibleIndex = 3;
            this.GMemberName.Width = 130;
            // 
            // GSignInDate
            // 
            this.GSignInDate.Caption = "Date";
            this.GSignInDate.Name = "GSignInDate";
            this.GSignInDate.Visible = true;
            this.GSignInDate.VisibleIndex = 4;
            this.GSignInDate.Width = 85;
            // 
            // GSignInTime
            // 
            this.GSignInTime.Caption = "Time";
            this.GSignInTime.DisplayFormat.FormatString = "h:mm tt";
            this.GSignInTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GSignInTime.Name = "GSignInTime";
            this.GSignInTime.Visible = true;
            this.GSignInTime.VisibleIndex = 5;
            this.GSignInTime.Width = 78;
            // 
            // gMembership
            // 
            this.gMembership.Caption = "Class";
            this.gMembership.FieldName = "Class";
            this.gMembership.Name = "gMembership";
            this.gMembership.Visible = true;
            this.gMembership.VisibleIndex = 6;
            // 
            // gEmployeeName
            // 
            this.gEmployeeName.Caption = "Instructor";
            this.gEmployeeName.FieldName = "EmployeeName";
            this.gEmployeeName.Name = "gEmployeeName";
            this.gEmployeeName.Visible = true;
            this.gEmployeeName.VisibleIndex = 7;
            // 
            // GClassStart
            // 
            this.GClassStart.Caption = "Start";
            this.GClassStart.DisplayFormat.FormatString = "h:mm tt";
            this.GClassStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GClassStart.FieldName = "ClassStartTime";
            this.GClassStart.Name = "GClassStart";
            this.GClassStart.Visible = true;
            this.GClassStart.VisibleIndex = 8;
            // 
            // GClassEnd
            // 
            this.GClassEnd.Caption = "End";
            this.GClassEnd.DisplayFormat.FormatString = "h:mm tt";
            this.GClassEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GClassEnd.FieldName = "ClassEndTime";
            this.GClassEnd.Name = "GClassEnd";
            this.GClassEnd.Visible = true;
            this.GClassEnd.VisibleIndex = 9;
            // 
            // gSignInRate
            // 
            this.gSignInRate.Caption = "Sign In Rate";
            this.gSignInRate.DisplayFormat.FormatString = "C";
            this.gSignInRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gSignInRate.FieldName = "SignInRate";
            this.gSignInRate.Name = "gSignInRate";
            this.gSignInRate.SummaryItem.DisplayFormat = "{0:C2}";
            this.gSignInRate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gSignInRate.Visible = true;
            this.gSignInRate.VisibleIndex = 10;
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
            this.CmdClose.TabIndex = 17;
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
            // PrintMemberSignIns
            // 
            this.PrintMemberSignIns.ContinuousPageNumbering = true;
            this.PrintMemberSignIns.Links.AddRange(new object[] {
            this.LinkMemberSignIns});
            // 
            // LinkMemberSignIns
            // 
            this.LinkMemberSignIns.Component = this.GridMemberSignIns;
            this.LinkMemberSignIns.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMemberSignIns.ImageStream")));
            this.LinkMemberSignIns.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.LinkMemberSignIns.PrintingSystem = this.PrintMemberSignIns;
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
            this.CmdSaveAs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CmdSaveAs.ImageIndex = 3;
            this.CmdSaveAs.ImageList = this.images;
            this.CmdSaveAs.Location = new System.Drawing.Point(237, 11);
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
            this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSave.Enabled = false;
            this.CmdSave.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CmdSave.ImageIndex = 2;
            this.CmdSave.ImageList = this.images;
            this.CmdSave.Location = new System.Drawing.Point(159, 11);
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
            this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CmdOpen.ImageIndex = 1;
            this.CmdOpen.ImageList = this.images;
            this.CmdOpen.Location = new System.Drawing.Point(83, 11);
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
            this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.CmdSettings.ImageIndex = 0;
            this.CmdSettings.ImageList = this.images;
            this.CmdSettings.Location = new System.Drawing.Point(5, 11);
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
            this.CmdLoad.Location = new System.Drawing.Point(482, 10);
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
            this.dTo.Location = new System.Drawing.Point(354, 25);
            this.dTo.Name = "dTo";
            this.dTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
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
            this.dFrom.Location = new System.Drawing.Point(354, 2);
            this.dFrom.Name = "dFrom";
            this.dFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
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
            this.label2.Location = new System.Drawing.Point(318, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(316, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "From:";
            // 
            // DASignIns
            // 
            this.DASignIns.DeleteCommand = this.adsDeleteCommand3;
            this.DASignIns.InsertCommand = this.adsInsertCommand3;
            this.DASignIns.SelectCommand = this.adsSelectCommand1;
            this.DASignIns.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DASignIns.UpdateCommand = this.adsUpdateCommand3;
            // 
            // ChkAutoExpand
            // 
            this.ChkAutoExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkAutoExpand.Location = new System.Drawing.Point(144, 404);
            this.ChkAutoExpand.Name = "ChkAutoExpand";
            this.ChkAutoExpand.Properties.Caption = "Auto Expand Groups";
            this.ChkAutoExpand.Properties.LookAndFeel.SkinName = "iMaginary";
            this.ChkAutoExpand.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkAutoExpand.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkAutoExpand.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkAutoExpand.Size = new System.Drawing.Size(142, 18);
            this.ChkAutoExpand.TabIndex = 14;
            this.ChkAutoExpand.CheckedChanged += new System.EventHandler(this.ChkAutoExpand_CheckedChanged);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this.lblDelete.Location = new System.Drawing.Point(742, 14);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(38, 13);
            this.lblDelete.TabIndex = 11;
            this.lblDelete.TabStop = true;
            this.lblDelete.Text = "Delete";
            this.lblDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblDelete_LinkClicked);
            // 
            // lnkWalkInSignIn
            // 
            this.lnkWalkInSignIn.AutoSize = true;
            this.lnkWalkInSignIn.Location = new System.Drawing.Point(649, 14);
            this.lnkWalkInSignIn.Name = "lnkWalkInSignIn";
            this.lnkWalkInSignIn.Size = new System.Drawing.Size(80, 13);
            this.lnkWalkInSignIn.TabIndex = 10;
            this.lnkWalkInSignIn.TabStop = true;
            this.lnkWalkInSignIn.Text = "Walk-In Sign In";
            this.lnkWalkInSignIn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWalkInSignIn_LinkClicked);
            // 
            // lnkMemberSignIn
            // 
            this.lnkMemberSignIn.AutoSize = true;
            this.lnkMemberSignIn.Location = new System.Drawing.Point(558, 14);
            this.lnkMemberSignIn.Name = "lnkMemberSignIn";
            this.lnkMemberSignIn.Size = new System.Drawing.Size(81, 13);
            this.lnkMemberSignIn.TabIndex = 9;
            this.lnkMemberSignIn.TabStop = true;
            this.lnkMemberSignIn.Text = "Member Sign In";
            this.lnkMemberSignIn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMemberSignIn_LinkClicked);
            // 
            // chkShowAbsent
            // 
            this.chkShowAbsent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkShowAbsent.Location = new System.Drawing.Point(324, 404);
            this.chkShowAbsent.Name = "chkShowAbsent";
            this.chkShowAbsent.Properties.Caption = "Show absent";
            this.chkShowAbsent.Properties.LookAndFeel.SkinName = "iMaginary";
            this.chkShowAbsent.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkShowAbsent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkShowAbsent.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkShowAbsent.Size = new System.Drawing.Size(142, 18);
            this.chkShowAbsent.TabIndex = 15;
            this.chkShowAbsent.CheckedChanged += new System.EventHandler(this.chkShowAbsent_CheckedChanged);
            // 
            // DAAbsent
            // 
            this.DAAbsent.DeleteCommand = this.adsCommand1;
            this.DAAbsent.InsertCommand = this.adsCommand2;
            this.DAAbsent.SelectCommand = this.adsCommand3;
            this.DAAbsent.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DAAbsent.UpdateCommand = this.adsCommand4;
            // 
            // adsSelectCommand1
            // 
            this.adsSelectCommand1.CommandText = resources.GetString("adsSelectCommand1.CommandText");
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dFrom", System.Data.DbType.DateTime, -1));
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dTo", System.Data.DbType.DateTime, -1));
            // 
            // adsCommand3
            // 
            this.adsCommand3.CommandText = resources.GetString("adsCommand3.CommandText");
            this.adsCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dFrom", System.Data.DbType.DateTime, -1));
            this.adsCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("dTo", System.Data.DbType.DateTime, -1));
            // 
            // GBarcode
            // 
            this.GBarcode.Caption = "Barcode";
            this.GBarcode.Name = "GBarcode";
            this.GBarcode.Visible = true;
            this.GBarcode.VisibleIndex = 1;
            // 
            // GCurrentMembership
            // 
            this.GCurrentMembership.Caption = "Membership";
            this.GCurrentMembership.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.GCurrentMembership.Name = "GCurrentMembership";
            this.GCurrentMembership.Visible = true;
            this.GCurrentMembership.VisibleIndex = 2;
            // 
            // FrmMembersSignIns
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(790, 433);
            this.Controls.Add(this.chkShowAbsent);
            this.Controls.Add(this.lnkMemberSignIn);
            this.Controls.Add(this.lnkWalkInSignIn);
            this.Controls.Add(this.lblDelete);
            this.Controls.Add(this.ChkAutoExpand);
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
            this.Controls.Add(this.GridMemberSignIns);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMembersSignIns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Member Sign-Ins Report";
            this.Load += new System.EventHandler(this.FrmMembersSignIns_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMembersSignIns_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.GridMemberSignIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberSignIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberSignIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAutoExpand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowAbsent.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}	
		#region local Function

		private void Requery() 
		{
			DSSignIns.Clear();
			int msFrom = dFrom.DateTime.Second;
			int msTo = dTo.DateTime.Second;
			int ticksFrom = dFrom.DateTime.Millisecond;
			int ticksTo = dTo.DateTime.Millisecond;

			DateTime tonight = dFrom.DateTime.AddSeconds(-msFrom).AddMilliseconds(-ticksFrom);
			DateTime tomorrow = dTo.DateTime.AddSeconds(-msTo).AddMilliseconds(-ticksTo).AddMinutes(1);

			if (chkShowAbsent.Checked)
			{
				DAAbsent.SelectCommand.Parameters["dFrom"].Value = tonight;
				DAAbsent.SelectCommand.Parameters["dTo"].Value = tomorrow;
				DAAbsent.Fill(DSSignIns);
			}
			else
			{
				DASignIns.SelectCommand.Parameters["dFrom"].Value = tonight;
				DASignIns.SelectCommand.Parameters["dTo"].Value = tomorrow;
				DASignIns.Fill(DSSignIns);
			}

			if (chkShowAbsent.Checked)
				ActionLayouts.sReportTitle = "Member Absent Report";
			else
				ActionLayouts.sReportTitle = "Member Sign-Ins Report";
		}
		#endregion

		#region Click Event

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();	
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			try {
				Cursor.Current = Cursors.WaitCursor;
				DevExpress.XtraPrinting.PageHeaderArea phArea = new DevExpress.XtraPrinting.PageHeaderArea();
				phArea.Content.Add("");
				phArea.Content.Add(ActionLayouts.sReportTitle);
				phArea.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
				phArea.Font = new System.Drawing.Font ("Times New Roman", ActionLayouts.iFontSize + 7);
				DevExpress.XtraPrinting.PageFooterArea pfArea = new DevExpress.XtraPrinting.PageFooterArea();
				pfArea.Content.Add("[Date Printed]");
				pfArea.Content.Add("[Page # of Pages #]");
				DevExpress.XtraPrinting.PageHeaderFooter phf = new DevExpress.XtraPrinting.PageHeaderFooter(phArea, pfArea);
				LinkMemberSignIns.PageHeaderFooter = phf; 
				LinkMemberSignIns.CreateDocument();
				LinkMemberSignIns.ShowPreview();
			} 
			finally {
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

		#region Layout	
	
		private void ViewMemberSignIns_Layout(object sender, System.EventArgs e)
		{
			CmdSave.Enabled = !(ActionLayouts == null) && !ActionLayouts.bSkipToggle;
		}

		private void FrmMembersSignIns_Load(object sender, System.EventArgs e)
		{
			ViewMemberSignIns.Layout += new System.EventHandler(this.ViewMemberSignIns_Layout);
		}

		private void CmdSettings_Click(object sender, System.EventArgs e)
		{
			ActionLayouts.LayoutSettings();
		}

		private void CmdOpen_Click(object sender, System.EventArgs e)
		{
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
		#endregion

		private void FrmMembersSignIns_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.DASignIns.SelectCommand.Dispose(); 
			this.DAAbsent.SelectCommand.Dispose();
		}

		private void CmdLoad_Click(object sender, System.EventArgs e)
		{
			Requery(); 
		}

		private void dFrom_EditValueChanged(object sender, System.EventArgs e)
		{
			ActionLayouts.dFrom = dFrom.DateTime;
		}

		private void dTo_EditValueChanged(object sender, System.EventArgs e)
		{
			ActionLayouts.dTo = dTo.DateTime;
		}

		private void ChkAutoExpand_CheckedChanged(object sender, System.EventArgs e)
		{
			ViewMemberSignIns.OptionsPrint.ExpandAllGroups = ChkAutoExpand.Checked;
		}

		private void lblDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DataRow row = this.ViewMemberSignIns.GetDataRow(this.ViewMemberSignIns.FocusedRowHandle);
			if (row != null)
			{
				if (MessageBox.Show("About to delete selected sign-in!", "Delete Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
				{
					int signInId = MISLib.Utilities.Format.NCInt(row["SignIN_ID"]);
					MISLib.DataLayer dl = new MISLib.DataLayer(_mainForm.MainConnection.ConnectionString);
					dl.DeleteSignIn(signInId);
					Requery();
				}
			}
		}

		private void lnkWalkInSignIn_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmSignInWalkinCustomSelection frm = new frmSignInWalkinCustomSelection();
			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				bool useSchedule = MISLib.Utilities.Format.NCBool(_mainForm.DSMain.Tables["Options"].Rows[0]["UseSchedule"]);
				if (useSchedule)
				{
					frmSignInScheduleWalkInCustom frmScheduleWalkIn = new frmSignInScheduleWalkInCustom(_mainForm.MainConnection.ConnectionString, frm.SignInDate, frm.SignInTime);
					if (frmScheduleWalkIn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						dFrom.DateTime = frm.SignInDate;
						dTo.DateTime = frm.SignInDate;
						Requery();
					}
					frmScheduleWalkIn.Dispose();
				}
				else
				{
					MISLib.DataLayer dl = new MISLib.DataLayer(_mainForm.MainConnection.ConnectionString);
					MISLib.Objects.SignIn row = new MISLib.Objects.SignIn();
					row.MemId = -1;
					row.SignInDate = frm.SignInDate;
					row.SignInTime = frm.SignInTime;
					dl.InsertSignIn(row);
					dFrom.DateTime = frm.SignInDate;
					dTo.DateTime = frm.SignInDate;
					Requery();
				}
			}
			frm.Dispose();
		}

		private void lnkMemberSignIn_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			frmSignInCustomSelection frm = new frmSignInCustomSelection(_mainForm.MainConnection.ConnectionString);
			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				bool useSchedule = MISLib.Utilities.Format.NCBool(_mainForm.DSMain.Tables["Options"].Rows[0]["UseSchedule"]);
				if (useSchedule)
				{
					frmSignInScheduleCustom frmSignInSchedule = new frmSignInScheduleCustom(frm.MemberId, _mainForm.MainConnection.ConnectionString, frm.SignInDate, frm.SignInTime);
					if (frmSignInSchedule.Member != null)
					{
						if (frmSignInSchedule.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							dFrom.DateTime = frm.SignInDate;
							dTo.DateTime = frm.SignInDate;
							Requery();
						}
					}
					else
					{
						frmSignInSchedule.Dispose();
						MessageBox.Show(String.Format("Member Id '{0}' does not exist.", frm.MemberId));
					}
					frmSignInSchedule.Dispose();
				}
				else
				{
					MISLib.DataLayer dl = new MISLib.DataLayer(_mainForm.MainConnection.ConnectionString);
					MISLib.Objects.Member member = dl.GetMemberByMemberUserId(frm.MemberId);
					if (member != null)
					{
						MISLib.Objects.SignIn row = new MISLib.Objects.SignIn();
						row.MemId = member.MemId;
						row.SignInDate = frm.SignInDate;
						row.SignInTime = frm.SignInTime;
						dl.InsertSignIn(row);
						dFrom.DateTime = frm.SignInDate;
						dTo.DateTime = frm.SignInDate;
						Requery();
					}
					else
						MessageBox.Show(String.Format("Member Id '{0}' does not exist.", frm.MemberId));
				}

			}
			frm.Dispose();

		}

		private void chkShowAbsent_CheckedChanged(object sender, System.EventArgs e)
		{
			Requery();
		}

		public MISLib.MailAttachment GetPDFReport(DateTime startDate, DateTime endDate)
		{
			dFrom.DateTime = startDate;
			dTo.DateTime = endDate;
			Requery();
			MISLib.MailAttachment ma = _GetPDFReport();
			ma.Name = String.Format("MemberSignIns{0}_{1}.pdf", dFrom.DateTime.ToString("MMddyyyy"), dTo.DateTime.ToString("MMddyyyy"));
			return ma;
		}

		private MISLib.MailAttachment _GetPDFReport()
		{
			MISLib.MailAttachment ma = new MISLib.MailAttachment();
			ma.Data = new System.IO.MemoryStream();
			DevExpress.XtraPrinting.PageHeaderArea phArea = new DevExpress.XtraPrinting.PageHeaderArea();
			phArea.Content.Add("");
			phArea.Content.Add(ActionLayouts.sReportTitle);
			phArea.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
			phArea.Font = new System.Drawing.Font("Times New Roman", ActionLayouts.iFontSize + 7);
			DevExpress.XtraPrinting.PageFooterArea pfArea = new DevExpress.XtraPrinting.PageFooterArea();
			pfArea.Content.Add("[Date Printed]");
			pfArea.Content.Add("[Page # of Pages #]");
			DevExpress.XtraPrinting.PageHeaderFooter phf = new DevExpress.XtraPrinting.PageHeaderFooter(phArea, pfArea);
			LinkMemberSignIns.PageHeaderFooter = phf;
			LinkMemberSignIns.CreateDocument();
				
				LinkMemberSignIns.PrintingSystem.ExportOptions.Pdf.Compressed = true;
			LinkMemberSignIns.PrintingSystem.ExportToPdf(ma.Data);
				
			return ma;
		}

		private void ViewMemberSignIns_DoubleClick(object sender, System.EventArgs e)
		{
			DataRow row = this.ViewMemberSignIns.GetDataRow(this.ViewMemberSignIns.FocusedRowHandle);
			if (row != null)
			{
				int memberId = MISLib.Utilities.Format.NCInt(row["MEM_ID_USER"]);
				int signInId = MISLib.Utilities.Format.NCInt(row["SignIN_ID"]);
				DateTime signInDate = MISLib.Utilities.Format.NCDate(row["SignInDate"]);
				DateTime signInTime = MISLib.Utilities.Format.NCDate(row["SignInTime"]);
				frmSignInCustomSelection frm = new frmSignInCustomSelection(_mainForm.MainConnection.ConnectionString);
				frm.FillRecord(memberId, signInDate, signInTime);
				if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					MISLib.DataLayer dl = new MISLib.DataLayer(_mainForm.MainConnection.ConnectionString);
					MISLib.Objects.Member member = dl.GetMemberByMemberUserId(frm.MemberId);
					if (member != null)
					{
						MISLib.Objects.SignIn o = new MISLib.Objects.SignIn();
						o.SignInId = signInId;
						o.MemId = member.MemId;
						o.SignInDate = frm.SignInDate;
						o.SignInTime = frm.SignInTime;
						dl.UpdateSignIn(o);
						dFrom.DateTime = frm.SignInDate;
						dTo.DateTime = frm.SignInDate;
						Requery();
					}
					else
						MessageBox.Show(String.Format("Member Id '{0}' does not exist.", frm.MemberId));
				}
				frm.Dispose();
			}

		}


	} //end Form

} //end Namespace
