/*
 * Loads every member contract and its installment rows from an Advantage database into a two-table
 * DataSet, shows them in a master-detail DevExpress grid, and prints them as a summary, a detailed
 * listing or mailing labels. The constructor fills both tables once, and the grid links them
 * through "Relation1" on ContractHeaderID. The Print Preview button opens a context menu whose
 * items pass a choice number to PrintReport. Grid layouts are configured, opened and saved through
 * a LayoutActions object bound to the main view, which also supplies the printed title and font
 * size.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils.Paint;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Data;
using Advantage.Data.Provider;

namespace MLists
{
	public class FrmMemberContractList : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kept so PrintReport can run its own mailing-label query on the same connection.
		/// </summary>
		AdsConnection MAINCONNECTION = null;
		/// <summary>
		/// Created in the constructor, so handlers that dereference it must not run before
		/// construction finishes.
		/// </summary>
		LayoutActions ActionLayouts;
		/// <summary>
		/// Only checked for emptiness, to decide whether the Mailing Labels menu item is enabled.
		/// </summary>
		string SMailingLabels = "";
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private System.Data.DataSet DSContracts;
		private System.Data.DataTable ContractHeaderReport;
		private System.Data.DataColumn MEM_ID_USER;
		private System.Data.DataColumn ContractHeaderID;
		private System.Data.DataColumn FullName;
		private System.Data.DataColumn CDescription;
		private System.Data.DataColumn StartDate;
		private System.Data.DataColumn EndDate;
		private System.Data.DataColumn Status;
		private System.Data.DataColumn Active;
		private System.Data.DataColumn PaidAmount;
		private System.Data.DataColumn ContractAmount;
		private System.Data.DataColumn DaysLate;
		private System.Data.DataTable ContractDetailReport;
		private System.Data.DataColumn ContractDetailID;
		private System.Data.DataColumn ContractHeaderIDDetail;
		private System.Data.DataColumn DueDate;
		private System.Data.DataColumn LateFee;
		private System.Data.DataColumn DatePaid;
		private DevExpress.XtraPrinting.PrintingSystem PrintContracts;
		private System.Windows.Forms.ContextMenu CMPrint;
		private System.Windows.Forms.MenuItem MMailingLabels;
		private System.Windows.Forms.MenuItem MSummary;
		private System.Windows.Forms.MenuItem MDetail;
		private DevExpress.XtraGrid.GridControl GrMemberContracts;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberContracts;
		private DevExpress.XtraGrid.Columns.GridColumn GMemID;
		private DevExpress.XtraGrid.Columns.GridColumn GMemberName;
		private DevExpress.XtraGrid.Columns.GridColumn GDescription;
		private DevExpress.XtraGrid.Columns.GridColumn GStartDate;
		private DevExpress.XtraGrid.Columns.GridColumn GEndDate;
		private DevExpress.XtraGrid.Columns.GridColumn GPaidAmount;
		private DevExpress.XtraGrid.Columns.GridColumn GContractAmount;
		private DevExpress.XtraGrid.Columns.GridColumn GDaysLate;
		private DevExpress.XtraGrid.Columns.GridColumn GStatus;
		private DevExpress.XtraGrid.Views.Grid.GridView GMemDetail;
		private DevExpress.XtraGrid.Columns.GridColumn GDueDate;
		private DevExpress.XtraGrid.Columns.GridColumn GDatePaid;
		private DevExpress.XtraGrid.Columns.GridColumn GLateFee;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberContracts;
		private DevExpress.XtraGrid.Columns.GridColumn GDescriptionDetail;
		private DevExpress.XtraGrid.Columns.GridColumn GAmountDue;
		private System.Data.DataColumn Description;
		private System.Data.DataColumn Rate;
		private System.Windows.Forms.ImageList images;
		private DevExpress.XtraEditors.SimpleButton CmdSaveAs;
		private DevExpress.XtraEditors.SimpleButton CmdSave;
		private DevExpress.XtraEditors.SimpleButton CmdOpen;
		private DevExpress.XtraEditors.SimpleButton CmdSettings;
		private DevExpress.XtraGrid.Columns.GridColumn GEmail;
		private DevExpress.XtraGrid.Columns.GridColumn GEmail2;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private System.ComponentModel.IContainer components;

		public FrmMemberContractList(AdsConnection MainConnection,string smailinglabels)
		{
			InitializeComponent();

			// InitializeComponent must run first, because ViewMemberContracts and DSContracts are
			// created there.
			ActionLayouts = new LayoutActions(this.Name,this.Text,MainConnection,ViewMemberContracts);

			MAINCONNECTION = MainConnection;

			// One row per contract, joined implicitly on MEM_ID. ISNULL keeps a missing name part
			// from nulling the whole FullName: LastName "Smith", FirstName "John" and Middle null
			// give "Smith John ". Email and Email2 are not in the designed table, so Fill adds
			// them as new columns.
			AdsDataAdapter daHeader = new AdsDataAdapter("Select M.MEM_ID_USER,ISNULL(RTRIM(M.LastName), '') + ' ' + ISNULL(RTRIM(M.FirstName), '') + ' ' + ISNULL(RTRIM(M.Middle), '') AS FullName,M.Email,M.Email2,CH.ContractHeaderID,CH.Description,CH.Rate,CH.CDescription,CH.StartDate,CH.EndDate,CH.Status,CH.Active,CH.PaidAmount,CH.ContractAmount,CH.DaysLate From Members M,ContractHeader CH Where M.MEM_ID = CH.Mem_ID",MainConnection);
			// Rate and Description come from the contract header, so every installment of a
			// contract shows the same amount due.
			AdsDataAdapter daDetails = new AdsDataAdapter("Select CH.Rate,CH.Description,CD.ContractDetailID,CD.ContractHeaderID,CD.DueDate,CD.LateFee,CD.DatePaid From ContractHeader CH INNER JOIN ContractDetail CD ON CH.ContractHeaderID = CD.ContractHeaderID order by CD.DueDate",MainConnection);

			// Headers must be filled before details, because the ContractRelation foreign key
			// rejects detail rows whose ContractHeaderID has no parent row yet.
			daHeader.Fill(DSContracts,"ContractHeaderReport");
			daDetails.Fill(DSContracts,"ContractDetailReport");
			daHeader.SelectCommand.Dispose();
			daDetails.SelectCommand.Dispose();

			SMailingLabels = smailinglabels;
			// The menu item stays disabled when the caller passes an empty string.
			MMailingLabels.Enabled = SMailingLabels != "";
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
			DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberContractList));
			this.GMemDetail = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GDatePaid = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GDescriptionDetail = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GAmountDue = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GLateFee = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GrMemberContracts = new DevExpress.XtraGrid.GridControl();
			this.DSContracts = new System.Data.DataSet();
			this.ContractHeaderReport = new System.Data.DataTable();
			this.MEM_ID_USER = new System.Data.DataColumn();
			this.ContractHeaderID = new System.Data.DataColumn();
			this.FullName = new System.Data.DataColumn();
			this.CDescription = new System.Data.DataColumn();
			this.StartDate = new System.Data.DataColumn();
			this.EndDate = new System.Data.DataColumn();
			this.Status = new System.Data.DataColumn();
			this.Active = new System.Data.DataColumn();
			this.PaidAmount = new System.Data.DataColumn();
			this.ContractAmount = new System.Data.DataColumn();
			this.DaysLate = new System.Data.DataColumn();
			this.ContractDetailReport = new System.Data.DataTable();
			this.ContractDetailID = new System.Data.DataColumn();
			this.ContractHeaderIDDetail = new System.Data.DataColumn();
			this.DueDate = new System.Data.DataColumn();
			this.LateFee = new System.Data.DataColumn();
			this.DatePaid = new System.Data.DataColumn();
			this.Description = new System.Data.DataColumn();
			this.Rate = new System.Data.DataColumn();
			this.ViewMemberContracts = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GMemID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GEmail = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GEmail2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GEndDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GContractAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GPaidAmount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GDaysLate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
			this.PrintContracts = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.LinkMemberContracts = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
			this.CMPrint = new System.Windows.Forms.ContextMenu();
			this.MSummary = new System.Windows.Forms.MenuItem();
			this.MDetail = new System.Windows.Forms.MenuItem();
			this.MMailingLabels = new System.Windows.Forms.MenuItem();
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.GMemDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GrMemberContracts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DSContracts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ContractHeaderReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ContractDetailReport)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewMemberContracts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintContracts)).BeginInit();
			this.SuspendLayout();
			// 
			// GMemDetail
			// 
			this.GMemDetail.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							  this.GDueDate,
																							  this.GDatePaid,
																							  this.GDescriptionDetail,
																							  this.GAmountDue,
																							  this.GLateFee});
			this.GMemDetail.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.GMemDetail.GridControl = this.GrMemberContracts;
			this.GMemDetail.Name = "GMemDetail";
			this.GMemDetail.OptionsBehavior.Editable = false;
			this.GMemDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.GMemDetail.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.GMemDetail.OptionsView.ColumnAutoWidth = false;
			this.GMemDetail.OptionsView.ShowGroupPanel = false;
			this.GMemDetail.OptionsView.ShowHorzLines = false;
			this.GMemDetail.OptionsView.ShowIndicator = false;
			this.GMemDetail.OptionsView.ShowVertLines = false;
			// 
			// GDueDate
			// 
			this.GDueDate.Caption = "Due Date";
			this.GDueDate.FieldName = "DueDate";
			this.GDueDate.Name = "GDueDate";
			this.GDueDate.Visible = true;
			this.GDueDate.VisibleIndex = 0;
			// 
			// GDatePaid
			// 
			this.GDatePaid.Caption = "Date Paid";
			this.GDatePaid.FieldName = "DatePaid";
			this.GDatePaid.Name = "GDatePaid";
			this.GDatePaid.Visible = true;
			this.GDatePaid.VisibleIndex = 1;
			// 
			// GDescriptionDetail
			// 
			this.GDescriptionDetail.Caption = "Description";
			this.GDescriptionDetail.FieldName = "Description";
			this.GDescriptionDetail.Name = "GDescriptionDetail";
			this.GDescriptionDetail.Visible = true;
			this.GDescriptionDetail.VisibleIndex = 2;
			// 
			// GAmountDue
			// 
			this.GAmountDue.Caption = "Amount Due";
			this.GAmountDue.DisplayFormat.FormatString = "C";
			this.GAmountDue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GAmountDue.FieldName = "Rate";
			this.GAmountDue.Name = "GAmountDue";
			this.GAmountDue.Visible = true;
			this.GAmountDue.VisibleIndex = 3;
			// 
			// GLateFee
			// 
			this.GLateFee.Caption = "Late Fee";
			this.GLateFee.DisplayFormat.FormatString = "C";
			this.GLateFee.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GLateFee.FieldName = "LateFee";
			this.GLateFee.Name = "GLateFee";
			this.GLateFee.Visible = true;
			this.GLateFee.VisibleIndex = 4;
			// 
			// GrMemberContracts
			// 
			this.GrMemberContracts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.GrMemberContracts.DataMember = "ContractHeaderReport";
			this.GrMemberContracts.DataSource = this.DSContracts;
			this.GrMemberContracts.EmbeddedNavigator.Name = "";
			gridLevelNode1.LevelTemplate = this.GMemDetail;
			gridLevelNode1.RelationName = "Relation1";
			this.GrMemberContracts.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
																										gridLevelNode1});
			this.GrMemberContracts.Location = new System.Drawing.Point(0, 26);
			this.GrMemberContracts.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.GrMemberContracts.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GrMemberContracts.LookAndFeel.UseWindowsXPTheme = true;
			this.GrMemberContracts.MainView = this.ViewMemberContracts;
			this.GrMemberContracts.Name = "GrMemberContracts";
			this.GrMemberContracts.Size = new System.Drawing.Size(830, 402);
			this.GrMemberContracts.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrMemberContracts.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrMemberContracts.Styles.AddReplace("Style4", new DevExpress.Utils.ViewStyleEx("Style4", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrMemberContracts.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.DefaultAlign, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrMemberContracts.TabIndex = 4;
			this.GrMemberContracts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											 this.ViewMemberContracts,
																											 this.GMemDetail});
			// 
			// DSContracts
			// 
			this.DSContracts.DataSetName = "DSContracts";
			this.DSContracts.Locale = new System.Globalization.CultureInfo("en-US");
			this.DSContracts.Relations.AddRange(new System.Data.DataRelation[] {
																				   new System.Data.DataRelation("Relation1", "ContractHeaderReport", "ContractDetailReport", new string[] {
																																															  "ContractHeaderID"}, new string[] {
																																																									"ContractHeaderID"}, false)});
			this.DSContracts.Tables.AddRange(new System.Data.DataTable[] {
																			 this.ContractHeaderReport,
																			 this.ContractDetailReport});
			// 
			// ContractHeaderReport
			// 
			this.ContractHeaderReport.Columns.AddRange(new System.Data.DataColumn[] {
																						 this.MEM_ID_USER,
																						 this.ContractHeaderID,
																						 this.FullName,
																						 this.CDescription,
																						 this.StartDate,
																						 this.EndDate,
																						 this.Status,
																						 this.Active,
																						 this.PaidAmount,
																						 this.ContractAmount,
																						 this.DaysLate});
			this.ContractHeaderReport.Constraints.AddRange(new System.Data.Constraint[] {
																							 new System.Data.UniqueConstraint("Constraint1", new string[] {
																																							   "ContractHeaderID"}, true)});
			this.ContractHeaderReport.PrimaryKey = new System.Data.DataColumn[] {
																					this.ContractHeaderID};
			this.ContractHeaderReport.TableName = "ContractHeaderReport";
			// 
			// MEM_ID_USER
			// 
			this.MEM_ID_USER.ColumnName = "MEM_ID_USER";
			// 
			// ContractHeaderID
			// 
			this.ContractHeaderID.AllowDBNull = false;
			this.ContractHeaderID.ColumnName = "ContractHeaderID";
			this.ContractHeaderID.DataType = typeof(int);
			// 
			// FullName
			// 
			this.FullName.ColumnName = "FullName";
			// 
			// CDescription
			// 
			this.CDescription.ColumnName = "CDescription";
			// 
			// StartDate
			// 
			this.StartDate.ColumnName = "StartDate";
			this.StartDate.DataType = typeof(System.DateTime);
			// 
			// EndDate
			// 
			this.EndDate.ColumnName = "EndDate";
			this.EndDate.DataType = typeof(System.DateTime);
			// 
			// Status
			// 
			this.Status.ColumnName = "Status";
			// 
			// Active
			// 
			this.Active.ColumnName = "Active";
			this.Active.DataType = typeof(bool);
			// 
			// PaidAmount
			// 
			this.PaidAmount.ColumnName = "PaidAmount";
			this.PaidAmount.DataType = typeof(double);
			// 
			// ContractAmount
			// 
			this.ContractAmount.ColumnName = "ContractAmount";
			this.ContractAmount.DataType = typeof(double);
			// 
			// DaysLate
			// 
			this.DaysLate.ColumnName = "DaysLate";
			this.DaysLate.DataType = typeof(int);
			// 
			// ContractDetailReport
			// 
			this.ContractDetailReport.Columns.AddRange(new System.Data.DataColumn[] {
																						this.ContractDetailID,
																						this.ContractHeaderIDDetail,
																						this.DueDate,
																						this.LateFee,
																						this.DatePaid,
																						this.Description,
																						this.Rate});
			this.ContractDetailReport.Constraints.AddRange(new System.Data.Constraint[] {
																							new System.Data.UniqueConstraint("Constraint1", new string[] {
																																							  "ContractDetailID"}, true),
																							new System.Data.ForeignKeyConstraint("ContractRelation", "ContractHeaderReport", new string[] {
																																															  "ContractHeaderID"}, new string[] {
																																																									"ContractHeaderID"}, System.Data.AcceptRejectRule.Cascade, System.Data.Rule.Cascade, System.Data.Rule.Cascade)});
			this.ContractDetailReport.PrimaryKey = new System.Data.DataColumn[] {
																					this.ContractDetailID};
			this.ContractDetailReport.TableName = "ContractDetailReport";
			// 
			// ContractDetailID
			// 
			this.ContractDetailID.AllowDBNull = false;
			this.ContractDetailID.ColumnName = "ContractDetailID";
			this.ContractDetailID.DataType = typeof(int);
			// 
			// ContractHeaderIDDetail
			// 
			this.ContractHeaderIDDetail.ColumnName = "ContractHeaderID";
			this.ContractHeaderIDDetail.DataType = typeof(int);
			// 
			// DueDate
			// 
			this.DueDate.ColumnName = "DueDate";
			this.DueDate.DataType = typeof(System.DateTime);
			// 
			// LateFee
			// 
			this.LateFee.ColumnName = "LateFee";
			this.LateFee.DataType = typeof(double);
			// 
			// DatePaid
			// 
			this.DatePaid.ColumnName = "DatePaid";
			this.DatePaid.DataType = typeof(System.DateTime);
			// 
			// Description
			// 
			this.Description.ColumnName = "Description";
			// 
			// Rate
			// 
			this.Rate.ColumnName = "Rate";
			this.Rate.DataType = typeof(double);
			// 
			// ViewMemberContracts
			// 
			this.ViewMemberContracts.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.Empty.Options.UseBackColor = true;
			this.ViewMemberContracts.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewMemberContracts.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.ViewMemberContracts.Appearance.FocusedCell.Options.UseBackColor = true;
			this.ViewMemberContracts.Appearance.FocusedCell.Options.UseForeColor = true;
			this.ViewMemberContracts.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.ViewMemberContracts.Appearance.FocusedRow.Options.UseBackColor = true;
			this.ViewMemberContracts.Appearance.FocusedRow.Options.UseForeColor = true;
			this.ViewMemberContracts.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.Row.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberContracts.Appearance.Row.Options.UseBackColor = true;
			this.ViewMemberContracts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									   this.GMemID,
																									   this.GMemberName,
																									   this.GEmail,
																									   this.GEmail2,
																									   this.GDescription,
																									   this.GStartDate,
																									   this.GEndDate,
																									   this.GContractAmount,
																									   this.GPaidAmount,
																									   this.GDaysLate,
																									   this.GStatus});
			this.ViewMemberContracts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.ViewMemberContracts.GridControl = this.GrMemberContracts;
			this.ViewMemberContracts.Name = "ViewMemberContracts";
			this.ViewMemberContracts.OptionsBehavior.Editable = false;
			this.ViewMemberContracts.OptionsDetail.AllowExpandEmptyDetails = true;
			this.ViewMemberContracts.OptionsDetail.AllowZoomDetail = false;
			this.ViewMemberContracts.OptionsDetail.EnableDetailToolTip = true;
			this.ViewMemberContracts.OptionsDetail.SmartDetailHeight = true;
			this.ViewMemberContracts.OptionsPrint.ExpandAllDetails = true;
			this.ViewMemberContracts.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ViewMemberContracts.OptionsView.ColumnAutoWidth = false;
			this.ViewMemberContracts.OptionsView.RowAutoHeight = true;
			this.ViewMemberContracts.OptionsView.ShowChildrenInGroupPanel = true;
			this.ViewMemberContracts.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewMemberContracts.OptionsView.ShowFooter = true;
			this.ViewMemberContracts.OptionsView.ShowGroupedColumns = true;
			this.ViewMemberContracts.OptionsView.ShowHorzLines = false;
			this.ViewMemberContracts.OptionsView.ShowIndicator = false;
			this.ViewMemberContracts.OptionsView.ShowVertLines = false;
			this.ViewMemberContracts.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
			this.ViewMemberContracts.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewMemberContracts.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
			this.ViewMemberContracts.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.DefaultAlign, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
			this.ViewMemberContracts.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
			this.ViewMemberContracts.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
			this.ViewMemberContracts.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewMemberContracts.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.DefaultAlign, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			this.GMemID.Caption = "ID";
			this.GMemID.FieldName = "MEM_ID_USER";
			this.GMemID.Name = "GMemID";
			this.GMemID.Visible = true;
			this.GMemID.VisibleIndex = 0;
			this.GMemID.Width = 51;
			// 
			// GMemberName
			// 
			this.GMemberName.Caption = "Member Name";
			this.GMemberName.FieldName = "FullName";
			this.GMemberName.Name = "GMemberName";
			this.GMemberName.Visible = true;
			this.GMemberName.VisibleIndex = 1;
			this.GMemberName.Width = 119;
			// 
			// GEmail
			// 
			this.GEmail.Caption = "Email";
			this.GEmail.FieldName = "Email";
			this.GEmail.Name = "GEmail";
			this.GEmail.Visible = true;
			this.GEmail.VisibleIndex = 2;
			// 
			// GEmail2
			// 
			this.GEmail2.Caption = "Email";
			this.GEmail2.FieldName = "Email2";
			this.GEmail2.Name = "GEmail2";
			this.GEmail2.Visible = true;
			this.GEmail2.VisibleIndex = 3;
			// 
			// GDescription
			// 
			this.GDescription.Caption = "Description";
			this.GDescription.FieldName = "CDescription";
			this.GDescription.Name = "GDescription";
			this.GDescription.Visible = true;
			this.GDescription.VisibleIndex = 4;
			this.GDescription.Width = 108;
			// 
			// GStartDate
			// 
			this.GStartDate.Caption = "Start Date";
			this.GStartDate.FieldName = "StartDate";
			this.GStartDate.Name = "GStartDate";
			this.GStartDate.Visible = true;
			this.GStartDate.VisibleIndex = 5;
			this.GStartDate.Width = 57;
			// 
			// GEndDate
			// 
			this.GEndDate.Caption = "End Date";
			this.GEndDate.FieldName = "EndDate";
			this.GEndDate.Name = "GEndDate";
			this.GEndDate.Visible = true;
			this.GEndDate.VisibleIndex = 6;
			this.GEndDate.Width = 57;
			// 
			// GContractAmount
			// 
			this.GContractAmount.Caption = "Contract Amount";
			this.GContractAmount.DisplayFormat.FormatString = "C";
			this.GContractAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GContractAmount.FieldName = "ContractAmount";
			this.GContractAmount.Name = "GContractAmount";
			this.GContractAmount.Visible = true;
			this.GContractAmount.VisibleIndex = 8;
			this.GContractAmount.Width = 65;
			// 
			// GPaidAmount
			// 
			this.GPaidAmount.Caption = "Paid Amount";
			this.GPaidAmount.DisplayFormat.FormatString = "C";
			this.GPaidAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.GPaidAmount.FieldName = "PaidAmount";
			this.GPaidAmount.Name = "GPaidAmount";
			this.GPaidAmount.Visible = true;
			this.GPaidAmount.VisibleIndex = 7;
			this.GPaidAmount.Width = 68;
			// 
			// GDaysLate
			// 
			this.GDaysLate.Caption = "Late Days";
			this.GDaysLate.FieldName = "DaysLate";
			this.GDaysLate.Name = "GDaysLate";
			this.GDaysLate.Visible = true;
			this.GDaysLate.VisibleIndex = 9;
			this.GDaysLate.Width = 58;
			// 
			// GStatus
			// 
			this.GStatus.Caption = "Status";
			this.GStatus.FieldName = "Status";
			this.GStatus.Name = "GStatus";
			this.GStatus.Visible = true;
			this.GStatus.VisibleIndex = 10;
			this.GStatus.Width = 59;
			// 
			// CmdClose
			// 
			this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdClose.Location = new System.Drawing.Point(736, 440);
			this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(84, 24);
			this.CmdClose.TabIndex = 6;
			this.CmdClose.Text = "&Close";
			this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// CmdPrint
			// 
			this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CmdPrint.Location = new System.Drawing.Point(12, 440);
			this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdPrint.Name = "CmdPrint";
			this.CmdPrint.Size = new System.Drawing.Size(84, 24);
			this.CmdPrint.TabIndex = 5;
			this.CmdPrint.Text = "&Print Preview";
			this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
			// 
			// PrintContracts
			// 
			this.PrintContracts.ContinuousPageNumbering = true;
			this.PrintContracts.Links.AddRange(new object[] {
																this.LinkMemberContracts});
			// 
			// LinkMemberContracts
			// 
			this.LinkMemberContracts.Component = this.GrMemberContracts;
			this.LinkMemberContracts.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMemberContracts.ImageStream")));
			this.LinkMemberContracts.Landscape = true;
			this.LinkMemberContracts.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			this.LinkMemberContracts.PrintingSystem = this.PrintContracts;
			// 
			// CMPrint
			// 
			this.CMPrint.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					
																					this.MSummary,
																					this.MDetail,
																					this.MMailingLabels});
			// 
			// MSummary
			// 
			this.MSummary.Index = 0;
			this.MSummary.Text = "Summary";
			this.MSummary.Click += new System.EventHandler(this.MSummary_Click);
			// 
			// MDetail
			// 
			this.MDetail.Index = 1;
			this.MDetail.Text = "Detail";
			this.MDetail.Click += new System.EventHandler(this.MDetail_Click);
			// 
			// MMailingLabels
			// 
			this.MMailingLabels.Index = 2;
			this.MMailingLabels.Text = "Mailing Labels";
			this.MMailingLabels.Click += new System.EventHandler(this.MMailingLabels_Click);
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
			this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.CmdSaveAs.ImageIndex = 3;
			this.CmdSaveAs.ImageList = this.images;
			this.CmdSaveAs.Location = new System.Drawing.Point(231, 1);
			this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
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
			this.CmdSave.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.CmdSave.ImageIndex = 2;
			this.CmdSave.ImageList = this.images;
			this.CmdSave.Location = new System.Drawing.Point(153, 1);
			this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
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
			this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.CmdOpen.ImageIndex = 1;
			this.CmdOpen.ImageList = this.images;
			this.CmdOpen.Location = new System.Drawing.Point(77, 1);
			this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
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
			this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.CmdSettings.ImageIndex = 0;
			this.CmdSettings.ImageList = this.images;
			this.CmdSettings.Location = new System.Drawing.Point(1, 1);
			this.CmdSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSettings.Name = "CmdSettings";
			this.CmdSettings.Size = new System.Drawing.Size(75, 23);
			this.CmdSettings.TabIndex = 0;
			this.CmdSettings.Text = "&Settings";
			this.CmdSettings.Click += new System.EventHandler(this.CmdSettings_Click);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// FrmMemberContractList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(830, 472);
			this.Controls.Add(this.CmdSaveAs);
			this.Controls.Add(this.CmdSave);
			this.Controls.Add(this.CmdOpen);
			this.Controls.Add(this.CmdSettings);
			this.Controls.Add(this.GrMemberContracts);
			this.Controls.Add(this.CmdClose);
			this.Controls.Add(this.CmdPrint);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmMemberContractList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Member Contract Report";
			this.Load += new System.EventHandler(this.FrmMemberContractList_Load);
			((System.ComponentModel.ISupportInitialize)(this.GMemDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GrMemberContracts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DSContracts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ContractHeaderReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ContractDetailReport)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewMemberContracts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintContracts)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			// Opens the print menu at a 20,20 offset inside the button; the menu items decide what
			// is printed.
			CMPrint.Show(CmdPrint,new Point(20,20));
		}

		/// <summary>
		/// A choice of 0 prints the summary and 1 the summary with expanded detail rows; any other
		/// value prints mailing labels.
		/// </summary>
		private void PrintReport(int iChoice)
		{
			try
			{
				if(iChoice==0 | iChoice==1)
				{
					// Details are printed only for choice 1; the designer's ExpandAllDetails then
					// prints every child row.
					ViewMemberContracts.OptionsPrint.PrintDetails = (iChoice==1);	

					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;	

					DevExpress.XtraPrinting.PageHeaderArea PageHeader = new DevExpress.XtraPrinting.PageHeaderArea();
					// The empty first entry leaves a blank slot before the title in the page
					// header.
					PageHeader.Content.Add("");
					PageHeader.Content.Add(ActionLayouts.sReportTitle);
					PageHeader.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
					// The title font is the layout font size plus 7, so a size of 9 gives 16
					// points.
					PageHeader.Font = new Font("Times New Roman",ActionLayouts.iFontSize+7);

					DevExpress.XtraPrinting.PageFooterArea PageFooter = new DevExpress.XtraPrinting.PageFooterArea();
					PageFooter.Content.Add("[Date Printed]");
					PageFooter.Content.Add("[Page # of Pages #]");

					DevExpress.XtraPrinting.PageHeaderFooter PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(PageHeader,PageFooter);
					LinkMemberContracts.PageHeaderFooter = PageHeaderFooter;

					// The document is rebuilt after the new header and footer are assigned, so
					// they appear in this preview.
					LinkMemberContracts.CreateDocument();

					LinkMemberContracts.ShowPreview();
				}
				else
				{
					// Labels are read fresh from the database, and the join to ContractHeader
					// limits them to members with at least one contract.
					string sSQL = "Select M.MEM_ID,MEM_ID_USER,ISNULL(RTRIM(LastName), '') + ' ' + ISNULL(RTRIM(FirstName), '') + ' ' + ISNULL(RTRIM(Middle), '') AS FullName,Address,City,State,Zip,ISNULL(RTRIM(City), '') + ' ' + ISNULL(RTRIM(State), '') + ' ' + ISNULL(RTRIM(Zip), '') AS CityStateZip From Members M,ContractHeader CH Where M.MEM_ID = CH.Mem_ID";

					// Drops members missing any name or address part, and groups so a member with
					// several contracts gets one label.
					sSQL = sSQL + " And NOT LastName Is Null And LastName <> '' And NOT FirstName Is Null And FirstName <> '' And NOT Address Is Null And Address <> '' And NOT City Is Null And City <> '' And NOT State Is Null And State <> '' And NOT Zip Is Null And Zip <> '' Group By M.MEM_ID,MEM_ID_USER,FullName,Address,City,State,Zip";

					AdsDataAdapter daMemberAdapter = new AdsDataAdapter(sSQL,MAINCONNECTION);
					DataSet dsData = new DataSet();
					daMemberAdapter.Fill(dsData);
					daMemberAdapter.SelectCommand.Dispose();
					// MailingLabelsAvery prints the name from LabelFullName.
					dsData.Tables[0].Columns["FullName"].ColumnName = "LabelFullName";

					// When the grid is filtered, labels are limited to members whose ID appears in
					// a row that passes the filter.
					if(ViewMemberContracts.FilterPanelText.Trim()!="")
					{
						HashSet<string> filteredMembers = new HashSet<string>();
						for (int i = 0; i < ViewMemberContracts.DataRowCount; i++)
							filteredMembers.Add(Convert.ToString(ViewMemberContracts.GetRowCellValue(i,GMemID)));

						// Select() returns an array snapshot, so rows can be deleted while it is
						// being iterated.
						foreach (DataRow row in dsData.Tables[0].Select())
						{
							if(!filteredMembers.Contains(Convert.ToString(row["MEM_ID_USER"])))
								row.Delete();
						}
						// Commits the deletions so the removed rows are gone from the table before
						// its view is passed on.
						dsData.Tables[0].AcceptChanges();
					}

					MailingLabelsAvery frmMailingLabelsA = new MailingLabelsAvery(dsData.Tables[0].DefaultView);
					frmMailingLabelsA.ShowPreviewDialog();
					// The label form is disposed once its preview dialog closes.
					frmMailingLabelsA.Dispose();
				}
			}
			finally
			{
				// Restores the cursor even if a query or preview throws.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void MSummary_Click(object sender, System.EventArgs e)
		{
			PrintReport(0);
		}

		private void MDetail_Click(object sender, System.EventArgs e)
		{
			PrintReport(1);
		}

		private void MMailingLabels_Click(object sender, System.EventArgs e)
		{
			PrintReport(2);		
		}

		private void ViewMemberContracts_Layout(object sender, System.EventArgs e)
		{
			// Any layout change enables Save unless LayoutActions has set bSkipToggle; without a
			// LayoutActions object, Save stays disabled.
			CmdSave.Enabled = ActionLayouts!=null?!ActionLayouts.bSkipToggle:false;
		}

		private void FrmMemberContractList_Load(object sender, System.EventArgs e)
		{
			// Hooked in Load rather than in the constructor, so layout changes made before the
			// form loads do not enable Save.
			ViewMemberContracts.Layout += new EventHandler(ViewMemberContracts_Layout);
		}

		private void CmdSettings_Click(object sender, System.EventArgs e)
		{
			ActionLayouts.LayoutSettings();
		}

		private void CmdOpen_Click(object sender, System.EventArgs e)
		{
			// Each layout action returns the caption to show, which replaces the form's title.
			Text = ActionLayouts.LayoutOpen(Text);
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			Text = ActionLayouts.LayoutSave(Text);
		}

		private void CmdSaveAs_Click(object sender, System.EventArgs e)
		{
			Text = ActionLayouts.LayoutSaveAs(Text);
		}
	}
}
