/*
 * Shows the EmployeeTimes table of a shared DataSet in a read-only grid. The employee columns
 * store EmployeeID and show it through lookups into the main form's Employees table. Deleting
 * through the embedded navigator writes the change back with the supplied adapter. Double-clicking
 * opens an edit dialog, copies its values into the row and recomputes the hours. Print and
 * GetPDFReport both render GTimes through printableComponentLink1 with the same header and footer;
 * the PDF path first filters the table to a date range and rebinds the grid to that filtered view.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository; 
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using Advantage.Data.Provider;
using MISLib;
using MISLib.Utilities;
using MISLib.Objects;

namespace MIS
{
	public class FrmClockedIn : System.Windows.Forms.Form
	{
		/// <summary>
		/// Separate view over Employees that feeds both lookup editors, so later RowFilter changes
		/// on the table's DefaultView do not alter what the lookups resolve.
		/// </summary>
		private DataView			_viewOfData; 
		private DevExpress.XtraGrid.GridControl GTimes;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewTimes;
		private DevExpress.XtraGrid.Columns.GridColumn GTimeIN;
		private DevExpress.XtraGrid.Columns.GridColumn GTimeOUT;
		private DevExpress.XtraGrid.Columns.GridColumn GEmployeeID;
		private DevExpress.XtraGrid.Columns.GridColumn GEmployeeLastName;
		/// <summary>
		/// Supplies the Employees table and the connection string handed to the edit dialog.
		/// </summary>
		private frmMain							_mainForm = null; 
		private DataSet							_mainDataSet = null;
		/// <summary>
		/// Sends pending EmployeeTimes changes to the database after a delete.
		/// </summary>
		private AdsDataAdapter DAClockedIn = null;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbEmpID;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbLastName;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbFirstName;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraPrinting.PrintingSystem PrintTimeClock;
		private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
		private DevExpress.XtraGrid.Columns.GridColumn GPayRate;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn GTotalHours;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private System.ComponentModel.IContainer components;

		public FrmClockedIn(frmMain mainform, System.Data.DataSet dsmain, AdsDataAdapter daclockedin)
		{
			// Must run first, because the lookup editors whose Columns[0] is rewritten below are
			// created here.
			InitializeComponent();

			_mainForm = mainform; 
			_mainDataSet = dsmain;
			DAClockedIn = daclockedin;

			// Clears any filter left on the shared Employees default view, which other forms using
			// the main DataSet will also see.
			_mainForm.DSMain.Tables["Employees"].DefaultView.RowFilter = ""; 
			_viewOfData = new DataView(_mainForm.DSMain.Tables["Employees"]);
			
			this.CmbEmpID.DataSource = _viewOfData;
			this.CmbEmpID.DisplayMember = "Emp_ID";
			this.CmbEmpID.ValueMember = "EmployeesID";
			// Repoints the lookup's single designer-made column at a real Employees field so the
			// dropdown shows it.
			this.CmbEmpID.Columns[0].FieldName = "Emp_ID";

			this.CmbLastName.DataSource = _viewOfData;
			this.CmbLastName.DisplayMember = "fullname";
			this.CmbLastName.ValueMember = "EmployeesID";
			this.CmbLastName.Columns[0].FieldName = "Employee Name";

			// Initial binding goes through the DataSet and member name; GetPDFReport later
			// replaces this with a filtered DataView.
			GTimes.DataSource = _mainDataSet; 
			GTimes.DataMember = "EmployeeTimes";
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmClockedIn));
            this.GTimes = new DevExpress.XtraGrid.GridControl();
            this.ViewTimes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GEmployeeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbEmpID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GEmployeeLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbLastName = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GPayRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.GTimeIN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.GTimeOUT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.GTotalHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbFirstName = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.PrintTimeClock = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbEmpID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbFirstName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintTimeClock)).BeginInit();
            this.SuspendLayout();
            // 
            // GTimes
            // 
            this.GTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // GTimes.EmbeddedNavigator
            // 
            this.GTimes.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.Next.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.Prev.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GTimes.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.GTimes.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.GTimes.EmbeddedNavigator.Name = "";
            this.GTimes.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.GTimes_EmbeddedNavigator_ButtonClick);
            this.GTimes.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.GTimes.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GTimes.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GTimes.LookAndFeel.UseWindowsXPTheme = true;
            this.GTimes.MainView = this.ViewTimes;
            this.GTimes.Name = "GTimes";
            this.GTimes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1,
            this.repositoryItemDateEdit2,
            this.CmbEmpID,
            this.CmbLastName,
            this.CmbFirstName,
            this.repositoryItemTextEdit1});
            this.GTimes.Size = new System.Drawing.Size(656, 384);
            this.GTimes.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GTimes.TabIndex = 73;
            this.GTimes.UseEmbeddedNavigator = true;
            this.GTimes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewTimes});
            this.GTimes.DoubleClick += new System.EventHandler(this.GTimes_DoubleClick);
            // 
            // ViewTimes
            // 
            this.ViewTimes.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewTimes.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewTimes.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewTimes.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewTimes.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewTimes.Appearance.FocusedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewTimes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GEmployeeID,
            this.GEmployeeLastName,
            this.GPayRate,
            this.GTimeIN,
            this.GTimeOUT,
            this.GTotalHours});
            this.ViewTimes.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.ViewTimes.GridControl = this.GTimes;
            this.ViewTimes.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalHours", this.GTotalHours, "{0:0.00}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "EmployeeID", this.GEmployeeID, "Total = {0:0}")});
            this.ViewTimes.Name = "ViewTimes";
            this.ViewTimes.OptionsBehavior.Editable = false;
            this.ViewTimes.OptionsPrint.UsePrintStyles = true;
            this.ViewTimes.OptionsView.ShowFooter = true;
            this.ViewTimes.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", ((DevExpress.Utils.StyleOptions)(((((((((((DevExpress.Utils.StyleOptions.StyleName | DevExpress.Utils.StyleOptions.UseBackColor) 
            | DevExpress.Utils.StyleOptions.UseBorderColor) 
            | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis) 
            | DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
            | DevExpress.Utils.StyleOptions.UseFont) 
            | DevExpress.Utils.StyleOptions.UseForeColor) 
            | DevExpress.Utils.StyleOptions.UseHorzAlignment) 
            | DevExpress.Utils.StyleOptions.UseImage) 
            | DevExpress.Utils.StyleOptions.UseTextOptions) 
            | DevExpress.Utils.StyleOptions.UseVertAlignment))), true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.WhiteSmoke, System.Drawing.Color.Black));
            this.ViewTimes.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", ((DevExpress.Utils.StyleOptions)(((((((((((DevExpress.Utils.StyleOptions.StyleName | DevExpress.Utils.StyleOptions.UseBackColor) 
            | DevExpress.Utils.StyleOptions.UseBorderColor) 
            | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis) 
            | DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
            | DevExpress.Utils.StyleOptions.UseFont) 
            | DevExpress.Utils.StyleOptions.UseForeColor) 
            | DevExpress.Utils.StyleOptions.UseHorzAlignment) 
            | DevExpress.Utils.StyleOptions.UseImage) 
            | DevExpress.Utils.StyleOptions.UseTextOptions) 
            | DevExpress.Utils.StyleOptions.UseVertAlignment))), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.WhiteSmoke, System.Drawing.Color.Black));
            this.ViewTimes.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", ((DevExpress.Utils.StyleOptions)(((((((((((DevExpress.Utils.StyleOptions.StyleName | DevExpress.Utils.StyleOptions.UseBackColor) 
            | DevExpress.Utils.StyleOptions.UseBorderColor) 
            | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis) 
            | DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
            | DevExpress.Utils.StyleOptions.UseFont) 
            | DevExpress.Utils.StyleOptions.UseForeColor) 
            | DevExpress.Utils.StyleOptions.UseHorzAlignment) 
            | DevExpress.Utils.StyleOptions.UseImage) 
            | DevExpress.Utils.StyleOptions.UseTextOptions) 
            | DevExpress.Utils.StyleOptions.UseVertAlignment))), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewTimes.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", ((DevExpress.Utils.StyleOptions)(((((((((((DevExpress.Utils.StyleOptions.StyleName | DevExpress.Utils.StyleOptions.UseBackColor) 
            | DevExpress.Utils.StyleOptions.UseBorderColor) 
            | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis) 
            | DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
            | DevExpress.Utils.StyleOptions.UseFont) 
            | DevExpress.Utils.StyleOptions.UseForeColor) 
            | DevExpress.Utils.StyleOptions.UseHorzAlignment) 
            | DevExpress.Utils.StyleOptions.UseImage) 
            | DevExpress.Utils.StyleOptions.UseTextOptions) 
            | DevExpress.Utils.StyleOptions.UseVertAlignment))), true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewTimes.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", ((DevExpress.Utils.StyleOptions)(((((((((((DevExpress.Utils.StyleOptions.StyleName | DevExpress.Utils.StyleOptions.UseBackColor) 
            | DevExpress.Utils.StyleOptions.UseBorderColor) 
            | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis) 
            | DevExpress.Utils.StyleOptions.UseDrawFocusRect) 
            | DevExpress.Utils.StyleOptions.UseFont) 
            | DevExpress.Utils.StyleOptions.UseForeColor) 
            | DevExpress.Utils.StyleOptions.UseHorzAlignment) 
            | DevExpress.Utils.StyleOptions.UseImage) 
            | DevExpress.Utils.StyleOptions.UseTextOptions) 
            | DevExpress.Utils.StyleOptions.UseVertAlignment))), true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            // 
            // GEmployeeID
            // 
            this.GEmployeeID.Caption = "Employee ID";
            this.GEmployeeID.ColumnEdit = this.CmbEmpID;
            this.GEmployeeID.FieldName = "EmployeeID";
            this.GEmployeeID.Name = "GEmployeeID";
            this.GEmployeeID.SummaryItem.DisplayFormat = "Total = {0:0}";
            this.GEmployeeID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GEmployeeID.Visible = true;
            this.GEmployeeID.VisibleIndex = 0;
            this.GEmployeeID.Width = 101;
            // 
            // CmbEmpID
            // 
            this.CmbEmpID.AutoHeight = false;
            this.CmbEmpID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.CmbEmpID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name1", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbEmpID.Name = "CmbEmpID";
            this.CmbEmpID.NullText = "";
            this.CmbEmpID.ReadOnly = true;
            this.CmbEmpID.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            // 
            // GEmployeeLastName
            // 
            this.GEmployeeLastName.Caption = "Employee Name";
            this.GEmployeeLastName.ColumnEdit = this.CmbLastName;
            this.GEmployeeLastName.FieldName = "EmployeeID";
            this.GEmployeeLastName.Name = "GEmployeeLastName";
            this.GEmployeeLastName.Visible = true;
            this.GEmployeeLastName.VisibleIndex = 1;
            this.GEmployeeLastName.Width = 136;
            // 
            // CmbLastName
            // 
            this.CmbLastName.AutoHeight = false;
            this.CmbLastName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.CmbLastName.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name2", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbLastName.Name = "CmbLastName";
            this.CmbLastName.NullText = "";
            this.CmbLastName.ReadOnly = true;
            this.CmbLastName.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            // 
            // GPayRate
            // 
            this.GPayRate.Caption = "Pay Rate";
            this.GPayRate.ColumnEdit = this.repositoryItemTextEdit1;
            this.GPayRate.DisplayFormat.FormatString = "f";
            this.GPayRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GPayRate.FieldName = "PayRate";
            this.GPayRate.Name = "GPayRate";
            this.GPayRate.Visible = true;
            this.GPayRate.VisibleIndex = 2;
            this.GPayRate.Width = 74;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.DisplayFormat.FormatString = "f";
            this.repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.EditFormat.FormatString = "f";
            this.repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // GTimeIN
            // 
            this.GTimeIN.Caption = "Time In";
            this.GTimeIN.ColumnEdit = this.repositoryItemDateEdit1;
            this.GTimeIN.FieldName = "TimeIN";
            this.GTimeIN.Name = "GTimeIN";
            this.GTimeIN.Visible = true;
            this.GTimeIN.VisibleIndex = 3;
            this.GTimeIN.Width = 115;
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.AutoHeight = false;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "g";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "g";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = "g";
            this.repositoryItemDateEdit1.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemDateEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemDateEdit1_EditValueChanging);
            // 
            // GTimeOUT
            // 
            this.GTimeOUT.Caption = "Time Out";
            this.GTimeOUT.ColumnEdit = this.repositoryItemDateEdit2;
            this.GTimeOUT.FieldName = "TimeOUT";
            this.GTimeOUT.Name = "GTimeOUT";
            this.GTimeOUT.Visible = true;
            this.GTimeOUT.VisibleIndex = 4;
            this.GTimeOUT.Width = 136;
            // 
            // repositoryItemDateEdit2
            // 
            this.repositoryItemDateEdit2.AutoHeight = false;
            this.repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.repositoryItemDateEdit2.DisplayFormat.FormatString = "g";
            this.repositoryItemDateEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit2.EditFormat.FormatString = "g";
            this.repositoryItemDateEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit2.Mask.EditMask = "g";
            this.repositoryItemDateEdit2.Mask.UseMaskAsDisplayFormat = true;
            this.repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
            this.repositoryItemDateEdit2.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            this.repositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // GTotalHours
            // 
            this.GTotalHours.Caption = "Total";
            this.GTotalHours.DisplayFormat.FormatString = "f";
            this.GTotalHours.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GTotalHours.FieldName = "TotalHours";
            this.GTotalHours.Name = "GTotalHours";
            this.GTotalHours.SummaryItem.DisplayFormat = "{0:0.00}";
            this.GTotalHours.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GTotalHours.Visible = true;
            this.GTotalHours.VisibleIndex = 5;
            this.GTotalHours.Width = 80;
            // 
            // CmbFirstName
            // 
            this.CmbFirstName.AutoHeight = false;
            this.CmbFirstName.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.CmbFirstName.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name3", "Name3", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbFirstName.Name = "CmbFirstName";
            this.CmbFirstName.NullText = "";
            this.CmbFirstName.ReadOnly = true;
            this.CmbFirstName.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdClose.Location = new System.Drawing.Point(568, 396);
            // 
            // 
            // 
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(76, 24);
            this.CmdClose.TabIndex = 75;
            this.CmdClose.Text = "&Close";
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(17, 396);
            // 
            // 
            // 
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(76, 24);
            this.CmdPrint.TabIndex = 74;
            this.CmdPrint.Text = "&Print";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // PrintTimeClock
            // 
            this.PrintTimeClock.ContinuousPageNumbering = true;
            this.PrintTimeClock.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.GTimes;
            this.printableComponentLink1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageStream")));
            this.printableComponentLink1.PrintingSystem = this.PrintTimeClock;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmClockedIn
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 430);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GTimes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmClockedIn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Time Clock";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClockedIn_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.GTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbEmpID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbFirstName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintTimeClock)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void ViewTimes_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
		}
		private void FrmClockedIn_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		private void repositoryItemDateEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Only a non-null value that turns into an empty string is refused; a null value
			// passes through.
			if (e.NewValue != null && e.NewValue.ToString() == "")
			{
				MessageBox.Show("Time In cannot be empty");
				e.Cancel = true; 
			}
		}

		/// <summary>
		/// Recomputes TotalHours on the focused row, which GTimes_DoubleClick relies on being the
		/// row it just edited. TimeIN must hold a value, because it is converted without a null
		/// check. Rebuilding each time from its short date and short time strings drops the
		/// seconds, so 8:00:40 to 16:30:10 becomes 8:00 to 16:30, giving 8.5. The result is then
		/// rounded to two decimals: 7 h 20 m gives 7.33.
		/// </summary>
		private void RecalcHours()
		{

			DataRow row = ViewTimes.GetDataRow(ViewTimes.FocusedRowHandle);
			if (row["TimeOUT"] != System.DBNull.Value) 
			{
				DateTime TimeIn = Convert.ToDateTime( Convert.ToDateTime(row["TimeIN"]).ToShortDateString() +	" " +	Convert.ToDateTime(row["TimeIN"]).ToShortTimeString());
				DateTime TimeOUT = Convert.ToDateTime(Convert.ToDateTime(row["TimeOUT"]).ToShortDateString() +" " +	Convert.ToDateTime(row["TimeOUT"]).ToShortTimeString());
				TimeSpan diff = TimeOUT - TimeIn ;

				row.BeginEdit() ;
				row["TotalHours"] = Convert.ToDouble(diff.TotalHours.ToString("0.00"));
				row.EndEdit(); 
			}
			else
			{
				row.BeginEdit() ;
				// A row with no TimeOUT is still open and counts as zero hours.
				row["TotalHours"] = 0.00;
				row.EndEdit(); 
			}
		}

		private void GTimes_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			// Only the Remove button is acted on; other navigator buttons keep their default
			// behaviour.
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				if (MessageBox.Show("Delete Current Time Clock Entry?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					DataRow row = ViewTimes.GetDataRow(ViewTimes.FocusedRowHandle);
					try
					{
						row.Delete();
						// The adapter also sends any other pending added or modified rows in
						// EmployeeTimes, not just this deletion.
						if (_mainDataSet.HasChanges(DataRowState.Added) ||
							_mainDataSet.HasChanges(DataRowState.Modified) ||
							_mainDataSet.HasChanges(DataRowState.Deleted))
							DAClockedIn.Update(_mainDataSet,"EmployeeTimes");
					}
					catch (AdsException err)
					{
						MessageBox.Show(err.Message);
					}
					catch (Exception err)
					{
						MessageBox.Show(err.Message);
					}
				}
				// Marks Remove as handled even when the user answers No, so the navigator never
				// performs its own delete.
				e.Handled = true;
			}
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The finally block restores the cursor even if building or previewing the
				// document throws.
				Cursor.Current = Cursors.WaitCursor;

				// header
				PageHeaderArea ha = new PageHeaderArea();
				// An empty first line pushes the title down one line in the page header.
				ha.Content.Add("");
				ha.Content.Add("Employee Time Clock");
				ha.LineAlignment = BrickAlignment.Center;
				ha.Font = new System.Drawing.Font("Times New Roman", 15);
				// footer
				PageFooterArea fa = new PageFooterArea();
				// Bracketed entries are printing-system placeholders that are filled in with the
				// print date and page numbering.
				fa.Content.Add("[Date Printed]");
				fa.Content.Add("[Page # of Pages #]");
				// put data together
				PageHeaderFooter hf = new PageHeaderFooter(ha, fa);
				printableComponentLink1.PageHeaderFooter = hf;
				// show report
				printableComponentLink1.CreateDocument(); 
				printableComponentLink1.ShowPreviewDialog();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void ViewTimes_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
		}

        public MailAttachment GetPDFReport(DateTime startDate, DateTime endDate)
        {
            MailAttachment attachement = null;
            // The range is inclusive at both ends and tests TimeIN only. Invariant culture keeps
            // the #date# literals in a form DataView filter syntax can parse whatever the user's
            // locale is.
            string filter = String.Format(CultureInfo.InvariantCulture, "TimeIN >= #{0}# and TimeIN <= #{1}#", startDate, endDate);
            _mainDataSet.Tables["EmployeeTimes"].DefaultView.RowFilter = filter;

            // DataMember is cleared first, because the new DataSource is a view with no
            // "EmployeeTimes" member. The filter and this binding stay in place after the call, so
            // the on-screen grid keeps showing only this range.
            GTimes.DataMember = "";
            GTimes.DataSource = _mainDataSet.Tables["EmployeeTimes"].DefaultView; ;
            GTimes.RefreshDataSource();

            // Returns null when no rows fall in the range, so callers must check before attaching.
            if (_mainDataSet.Tables["EmployeeTimes"].DefaultView.Count > 0)
            {
                attachement = _GetPDFReport();
                // Both dates go into the file name as MMddyyyy, so a one-day range repeats the
                // same eight digits twice.
                attachement.Name = String.Format("MemberClockIns{0}_{1}.pdf", startDate.ToString("MMddyyyy"), endDate.ToString("MMddyyyy"));
            }

            return attachement;
        }

        /// <summary>
        /// Exports whatever GTimes currently shows, so GetPDFReport's rebinding decides the
        /// content. It writes a compressed PDF into a new MemoryStream held by the attachment.
        /// </summary>
        private MailAttachment _GetPDFReport()
        {
            MailAttachment attachement = new MailAttachment();
            attachement.Data = new MemoryStream();
            PageHeaderArea ha = new PageHeaderArea();
            ha.Content.Add("");
            ha.Content.Add("Employee Time Clock");
            ha.LineAlignment = BrickAlignment.Center;
            ha.Font = new System.Drawing.Font("Times New Roman", 15);
            PageFooterArea fa = new PageFooterArea();
            fa.Content.Add("[Date Printed]");
            fa.Content.Add("[Page # of Pages #]");
            PageHeaderFooter hf = new PageHeaderFooter(ha, fa);
            printableComponentLink1.PageHeaderFooter = hf;
            printableComponentLink1.CreateDocument();
            printableComponentLink1.PrintingSystem.ExportOptions.Pdf.Compressed = true;
            printableComponentLink1.PrintingSystem.ExportToPdf(attachement.Data);

            return attachement;
        }

        private void GTimes_DoubleClick(object sender, EventArgs e)
        {
            DataRow selectedRow = this.ViewTimes.GetDataRow(this.ViewTimes.FocusedRowHandle);

            if (selectedRow != null)
            {
                // Passes the grid's display text for the EmployeeID field as the employee name,
                // rather than the raw key stored in the row.
                EmployeeClockIn clockIn = _GetClockInFromDataRow(selectedRow, this.ViewTimes.GetFocusedRowCellDisplayText("EmployeeID"));
                FrmEditClockIn editForm = new FrmEditClockIn(clockIn, _mainForm.MainConnection.ConnectionString);
                if (editForm.ShowDialog() == DialogResult.OK)
                {
                    EmployeeClockIn newClockIn = editForm.GetClockInFromForm();
                    // Edited values are written only to the in-memory row; this handler does not
                    // call the adapter, so they stay pending in the DataSet.
                    selectedRow.BeginEdit();
                    selectedRow["PayRate"] = newClockIn.PayRate;
                    selectedRow["TimeIn"] = newClockIn.TimeIn;
                    selectedRow["TimeOut"] = newClockIn.TimeOut;
                    selectedRow.EndEdit();
                    this.RecalcHours();
                }
            }
            else
                MessageBox.Show("No selected clock in to calculate.");
        }

        private EmployeeClockIn _GetClockInFromDataRow(DataRow row, string employeeName)
        {
            EmployeeClockIn clockIn = new EmployeeClockIn();
            // Every field goes through the Format helpers, so nullable columns such as TimeOut are
            // converted there rather than read directly.
            clockIn.Id = Format.NCInt(row["EmployeeTimesID"]);
            clockIn.EmployeeName = employeeName;
            clockIn.PayRate = Format.NCDbl(row["PayRate"]);
            clockIn.TimeIn = Format.NCDate(row["TimeIn"]);
            clockIn.TimeOut = Format.NCDate(row["TimeOut"]);
            return clockIn;
        }
	}
}
