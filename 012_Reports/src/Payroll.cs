/*
 * Builds a printed payroll summary from the first table of a DataSet, with one detail row per
 * record grouped by the FullNameGroup column. Per-employee totals print in the group footer and
 * report-wide totals print in the report footer. The constructor must call InitializeComponent
 * before binding, because that call creates every label and the single group field that is renamed
 * afterwards. The print events share state: the employee label is hidden after its first row and
 * shown again after each group footer. That same footer event counts groups into iKount, which the
 * report footer prints as the employee count.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace Reports
{
	public class Payroll : DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.XRLabel LblDateRange;
        private XRLabel xrLabel5;
        private XRLabel xrLabel3;
        private XRLabel xrLabel4;
        private XRLabel xrLabel7;
        private XRLabel lblHours;
        private XRLabel xrLabel14;
        private XRLabel lblRegular;
        private XRLabel LblOTHours;
        private XRLabel lblOvertime;
        private XRLabel lblGrandTotal;
        private ReportFooterBand ReportFooter;
        private XRLabel xrLabel2;
        private XRLabel xrLabel9;
        private XRLabel lblRate;
        private GroupHeaderBand GroupHeader1;
        private GroupFooterBand GroupFooter1;
        private XRLabel lblTOTHours;
        private XRLabel lblTGrandTotal;
        private XRLabel lblTHours;
        private XRLabel lblTRegular;
        private XRLine xrLine1;
        private XRLabel lblTovertime;
        private XRLabel LblEmployee;
        private XRLine xrLine2;
        private XRLabel lblGOTHours;
        private XRLabel lblGovertime;
        private XRLabel lblGGrandTotal;
        private XRLabel lblGRegular;
        private XRLabel lblGHours;
        private XRLabel lblTotal;
        private XRLabel lblTotalEmployees;
        /// <summary>
        /// Incremented once per group footer and read when the report footer prints, so it holds
        /// the final count only after every group has printed.
        /// </summary>
        private int iKount = 0; // Global Kount
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Payroll(System.Data.DataSet DSPayroll, string sDateRange)
		{
			InitializeComponent();
            LblDateRange.Text = sDateRange;
            
            // A null dataset, or one with no tables, throws here before any label is bound.
            DataSource = DSPayroll.Tables[0].DefaultView; // Must Attach after adding new field
            // Index 0 exists because InitializeComponent adds one group field with an empty name;
            // renaming it here is what makes rows group and sort ascending by this column.
            GroupHeader1.GroupFields[0].FieldName = "FullNameGroup"; //Must attach for this to work, that's why the sort is behind the scenes
            
            LblEmployee.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "FullName");
            
            lblRate.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "PayRate" );
            lblRate.DataBindings["Text"].FormatString = "{0:C2}";

            lblHours.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "RegHrs");
            lblHours.DataBindings["Text"].FormatString = "{0:0.00}";
            // Each column is bound to a detail label and to a group-footer label. The footer
            // label's summary, running per group, supplies its own format, so only the detail
            // bindings set FormatString.
            lblTHours.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "RegHrs");
            
			lblRegular.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "RegTotal");
            lblRegular.DataBindings["Text"].FormatString = "{0:C2}";
            lblTRegular.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "RegTotal");
            
            LblOTHours.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "OTHrs");
            LblOTHours.DataBindings["Text"].FormatString = "{0:0.00}";
            lblTOTHours.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "OTHrs");
            
			lblOvertime.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "OTTotal");
            lblOvertime.DataBindings["Text"].FormatString = "{0:C2}";
            lblTovertime.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "OTTotal");
            
            lblGrandTotal.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "GrandTotal");
            lblGrandTotal.DataBindings["Text"].FormatString = "{0:C2}";
            lblTGrandTotal.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "GrandTotal");
            
            // These report-footer labels use summaries running over the whole report, which gives
            // totals across all employees.
            lblGHours.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "RegHrs");
            lblGRegular.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "RegTotal");
            lblGOTHours.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "OTHrs");
            lblGovertime.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "OTTotal");
            lblGGrandTotal.DataBindings.Add("Text", DSPayroll.Tables[0].DefaultView, "GrandTotal");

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

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents1 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary3 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents3 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary4 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents4 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary5 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents5 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary6 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents6 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary7 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents7 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary8 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents8 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary9 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents9 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary10 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents10 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary11 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents11 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary12 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents12 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            DevExpress.XtraReports.UI.XRSummary xrSummary13 = new DevExpress.XtraReports.UI.XRSummary();
            DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents13 = new DevExpress.XtraReports.UI.XRSummaryEvents();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.LblEmployee = new DevExpress.XtraReports.UI.XRLabel();
            this.lblHours = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGrandTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOvertime = new DevExpress.XtraReports.UI.XRLabel();
            this.LblOTHours = new DevExpress.XtraReports.UI.XRLabel();
            this.lblRegular = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.LblDateRange = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.lblTotalEmployees = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGHours = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGRegular = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGGrandTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGovertime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblGOTHours = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
            this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.GroupFooter1 = new DevExpress.XtraReports.UI.GroupFooterBand();
            this.lblTovertime = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblTRegular = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTHours = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTGrandTotal = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTOTHours = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.LblEmployee,
            this.lblHours,
            this.lblRate,
            this.lblGrandTotal,
            this.lblOvertime,
            this.LblOTHours,
            this.lblRegular});
            this.Detail.Height = 23;
            this.Detail.Name = "Detail";
            // 
            // LblEmployee
            // 
            this.LblEmployee.BorderColor = System.Drawing.Color.Black;
            this.LblEmployee.Font = new System.Drawing.Font("Times New Roman", 8.25F);
            this.LblEmployee.Location = new System.Drawing.Point(17, 4);
            this.LblEmployee.Name = "LblEmployee";
            this.LblEmployee.ParentStyleUsing.UseBorderColor = false;
            this.LblEmployee.ParentStyleUsing.UseFont = false;
            this.LblEmployee.Size = new System.Drawing.Size(225, 17);
            this.LblEmployee.Text = "LblEmployee";
            this.LblEmployee.AfterPrint += new System.EventHandler(this.LblEmployee_AfterPrint);
            // 
            // lblHours
            // 
            this.lblHours.Location = new System.Drawing.Point(325, 4);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(50, 17);
            this.lblHours.Text = "LblEmployee";
            this.lblHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblRate
            // 
            this.lblRate.Location = new System.Drawing.Point(251, 4);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(50, 17);
            this.lblRate.Text = "LblEmployee";
            this.lblRate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblGrandTotal
            // 
            this.lblGrandTotal.Font = new System.Drawing.Font("Times New Roman", 9.75F);
            this.lblGrandTotal.Location = new System.Drawing.Point(649, 4);
            this.lblGrandTotal.Name = "lblGrandTotal";
            this.lblGrandTotal.ParentStyleUsing.UseFont = false;
            this.lblGrandTotal.Size = new System.Drawing.Size(92, 17);
            this.lblGrandTotal.Text = "LblEmployee";
            this.lblGrandTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblOvertime
            // 
            this.lblOvertime.Location = new System.Drawing.Point(583, 4);
            this.lblOvertime.Name = "lblOvertime";
            this.lblOvertime.Size = new System.Drawing.Size(67, 17);
            this.lblOvertime.Text = "LblEmployee";
            this.lblOvertime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // LblOTHours
            // 
            this.LblOTHours.Location = new System.Drawing.Point(408, 4);
            this.LblOTHours.Name = "LblOTHours";
            this.LblOTHours.Size = new System.Drawing.Size(50, 17);
            this.LblOTHours.Text = "LblEmployee";
            this.LblOTHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblRegular
            // 
            this.lblRegular.Location = new System.Drawing.Point(492, 4);
            this.lblRegular.Name = "lblRegular";
            this.lblRegular.Size = new System.Drawing.Size(83, 17);
            this.lblRegular.Text = "LblEmployee";
            this.lblRegular.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel9,
            this.xrLabel2,
            this.xrLabel14,
            this.xrLabel7,
            this.xrLabel4,
            this.xrLabel3,
            this.xrLabel5,
            this.LblDateRange,
            this.xrLabel1});
            this.PageHeader.Height = 84;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLabel9
            // 
            this.xrLabel9.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.xrLabel9.Location = new System.Drawing.Point(268, 67);
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.ParentStyleUsing.UseFont = false;
            this.xrLabel9.Size = new System.Drawing.Size(33, 17);
            this.xrLabel9.Text = "Rate";
            this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel9.WordWrap = false;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.xrLabel2.Location = new System.Drawing.Point(17, 67);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.ParentStyleUsing.UseFont = false;
            this.xrLabel2.Size = new System.Drawing.Size(108, 17);
            this.xrLabel2.Text = "Employee Name:";
            // 
            // xrLabel14
            // 
            this.xrLabel14.Font = new System.Drawing.Font("Times New Roman", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.xrLabel14.Location = new System.Drawing.Point(683, 65);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.ParentStyleUsing.UseFont = false;
            this.xrLabel14.Size = new System.Drawing.Size(58, 17);
            this.xrLabel14.Text = "TOTAL";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel14.WordWrap = false;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.xrLabel7.Location = new System.Drawing.Point(592, 67);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.ParentStyleUsing.UseFont = false;
            this.xrLabel7.Size = new System.Drawing.Size(58, 17);
            this.xrLabel7.Text = "Overtime";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel7.WordWrap = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.xrLabel4.Location = new System.Drawing.Point(391, 67);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.ParentStyleUsing.UseFont = false;
            this.xrLabel4.Size = new System.Drawing.Size(67, 17);
            this.xrLabel4.Text = "OT Hrs.";
            this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel4.WordWrap = false;
            // 
            // xrLabel3
            // 
            this.xrLabel3.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.xrLabel3.Location = new System.Drawing.Point(317, 67);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.ParentStyleUsing.UseFont = false;
            this.xrLabel3.Size = new System.Drawing.Size(58, 17);
            this.xrLabel3.Text = "Reg. Hrs";
            this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel3.WordWrap = false;
            // 
            // xrLabel5
            // 
            this.xrLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.xrLabel5.Location = new System.Drawing.Point(525, 67);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.ParentStyleUsing.UseFont = false;
            this.xrLabel5.Size = new System.Drawing.Size(50, 17);
            this.xrLabel5.Text = "Regular";
            this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel5.WordWrap = false;
            // 
            // LblDateRange
            // 
            this.LblDateRange.Location = new System.Drawing.Point(0, 33);
            this.LblDateRange.Name = "LblDateRange";
            this.LblDateRange.Size = new System.Drawing.Size(733, 17);
            this.LblDateRange.Text = "LblDateRange";
            this.LblDateRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.Location = new System.Drawing.Point(0, 8);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.xrLabel1.Size = new System.Drawing.Size(733, 25);
            this.xrLabel1.Text = "Payroll Summary Report";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            this.PageFooter.Height = 30;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Location = new System.Drawing.Point(8, 8);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Size = new System.Drawing.Size(733, 17);
            this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTotalEmployees,
            this.lblTotal,
            this.lblGHours,
            this.lblGRegular,
            this.lblGGrandTotal,
            this.lblGovertime,
            this.lblGOTHours,
            this.xrLine2});
            this.ReportFooter.Height = 36;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // lblTotalEmployees
            // 
            this.lblTotalEmployees.CanGrow = false;
            this.lblTotalEmployees.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblTotalEmployees.Location = new System.Drawing.Point(112, 11);
            this.lblTotalEmployees.Name = "lblTotalEmployees";
            this.lblTotalEmployees.ParentStyleUsing.UseFont = false;
            this.lblTotalEmployees.Size = new System.Drawing.Size(67, 17);
            xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            xrSummary1.IgnoreNullValues = true;
            xrSummaryEvents1.OnGetResult = "private object OnGetResult(System.Collections.ArrayList accumulatedValues) {\r\n " +
                "   return null;\r\n}\r\n";
            xrSummaryEvents1.OnReset = "private void OnReset() {\r\n}\r\n";
            xrSummaryEvents1.OnRowChanged = "private void OnRowChanged() {\r\n}\r\n";
            this.lblTotalEmployees.Summary = xrSummary1;
            this.lblTotalEmployees.WordWrap = false;
            this.lblTotalEmployees.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblTotalEmployees_BeforePrint);
            // 
            // lblTotal
            // 
            this.lblTotal.CanGrow = false;
            this.lblTotal.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblTotal.Location = new System.Drawing.Point(17, 11);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.ParentStyleUsing.UseFont = false;
            this.lblTotal.Size = new System.Drawing.Size(92, 17);
            xrSummary3.Func = DevExpress.XtraReports.UI.SummaryFunc.RecordNumber;
            xrSummary3.IgnoreNullValues = true;
            xrSummaryEvents3.OnGetResult = "private object OnGetResult(System.Collections.ArrayList accumulatedValues) {\r\n " +
                "   return null;\r\n}\r\n";
            xrSummaryEvents3.OnReset = "private void OnReset() {\r\n}\r\n";
            xrSummaryEvents3.OnRowChanged = "private void OnRowChanged() {\r\n}\r\n";
            this.lblTotal.Summary = xrSummary3;
            this.lblTotal.Text = "Total Employees:";
            this.lblTotal.WordWrap = false;
            // 
            // lblGHours
            // 
            this.lblGHours.CanGrow = false;
            this.lblGHours.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblGHours.Location = new System.Drawing.Point(324, 11);
            this.lblGHours.Name = "lblGHours";
            this.lblGHours.ParentStyleUsing.UseFont = false;
            this.lblGHours.Size = new System.Drawing.Size(50, 17);
            xrSummary4.FormatString = "{0:0.00}";
            xrSummary4.IgnoreNullValues = true;
            xrSummary4.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.lblGHours.Summary = xrSummary4;
            this.lblGHours.Text = "xrLabel7";
            this.lblGHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblGHours.WordWrap = false;
            // 
            // lblGRegular
            // 
            this.lblGRegular.CanGrow = false;
            this.lblGRegular.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblGRegular.Location = new System.Drawing.Point(492, 11);
            this.lblGRegular.Name = "lblGRegular";
            this.lblGRegular.ParentStyleUsing.UseFont = false;
            this.lblGRegular.Size = new System.Drawing.Size(83, 17);
            xrSummary5.FormatString = "{0:C2}";
            xrSummary5.IgnoreNullValues = true;
            xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.lblGRegular.Summary = xrSummary5;
            this.lblGRegular.Text = "xrLabel7";
            this.lblGRegular.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblGRegular.WordWrap = false;
            // 
            // lblGGrandTotal
            // 
            this.lblGGrandTotal.CanGrow = false;
            this.lblGGrandTotal.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblGGrandTotal.Location = new System.Drawing.Point(649, 11);
            this.lblGGrandTotal.Name = "lblGGrandTotal";
            this.lblGGrandTotal.ParentStyleUsing.UseFont = false;
            this.lblGGrandTotal.Size = new System.Drawing.Size(92, 17);
            xrSummary6.FormatString = "{0:C2}";
            xrSummary6.IgnoreNullValues = true;
            xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.lblGGrandTotal.Summary = xrSummary6;
            this.lblGGrandTotal.Text = "xrLabel7";
            this.lblGGrandTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblGGrandTotal.WordWrap = false;
            // 
            // lblGovertime
            // 
            this.lblGovertime.CanGrow = false;
            this.lblGovertime.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblGovertime.Location = new System.Drawing.Point(592, 11);
            this.lblGovertime.Name = "lblGovertime";
            this.lblGovertime.ParentStyleUsing.UseFont = false;
            this.lblGovertime.Size = new System.Drawing.Size(58, 17);
            xrSummary7.FormatString = "{0:C2}";
            xrSummary7.IgnoreNullValues = true;
            xrSummary7.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.lblGovertime.Summary = xrSummary7;
            this.lblGovertime.Text = "xrLabel7";
            this.lblGovertime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblGovertime.WordWrap = false;
            // 
            // lblGOTHours
            // 
            this.lblGOTHours.CanGrow = false;
            this.lblGOTHours.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblGOTHours.Location = new System.Drawing.Point(407, 11);
            this.lblGOTHours.Name = "lblGOTHours";
            this.lblGOTHours.ParentStyleUsing.UseFont = false;
            this.lblGOTHours.Size = new System.Drawing.Size(50, 17);
            xrSummary8.FormatString = "{0:0.00}";
            xrSummary8.IgnoreNullValues = true;
            xrSummary8.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            this.lblGOTHours.Summary = xrSummary8;
            this.lblGOTHours.Text = "xrLabel7";
            this.lblGOTHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblGOTHours.WordWrap = false;
            // 
            // xrLine2
            // 
            this.xrLine2.LineWidth = 3;
            this.xrLine2.Location = new System.Drawing.Point(250, 0);
            this.xrLine2.Name = "xrLine2";
            this.xrLine2.Size = new System.Drawing.Size(492, 8);
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 0;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblTovertime,
            this.xrLine1,
            this.lblTRegular,
            this.lblTHours,
            this.lblTGrandTotal,
            this.lblTOTHours});
            this.GroupFooter1.Height = 51;
            this.GroupFooter1.Name = "GroupFooter1";
            this.GroupFooter1.AfterPrint += new System.EventHandler(this.GroupFooter1_AfterPrint);
            // 
            // lblTovertime
            // 
            this.lblTovertime.CanGrow = false;
            this.lblTovertime.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblTovertime.Location = new System.Drawing.Point(592, 8);
            this.lblTovertime.Name = "lblTovertime";
            this.lblTovertime.ParentStyleUsing.UseFont = false;
            this.lblTovertime.Size = new System.Drawing.Size(58, 17);
            xrSummary9.FormatString = "{0:C2}";
            xrSummary9.IgnoreNullValues = true;
            xrSummary9.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.lblTovertime.Summary = xrSummary9;
            this.lblTovertime.Text = "xrLabel7";
            this.lblTovertime.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTovertime.WordWrap = false;
            // 
            // xrLine1
            // 
            this.xrLine1.Location = new System.Drawing.Point(250, 0);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.Size = new System.Drawing.Size(492, 8);
            // 
            // lblTRegular
            // 
            this.lblTRegular.CanGrow = false;
            this.lblTRegular.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblTRegular.Location = new System.Drawing.Point(492, 8);
            this.lblTRegular.Name = "lblTRegular";
            this.lblTRegular.ParentStyleUsing.UseFont = false;
            this.lblTRegular.Size = new System.Drawing.Size(83, 17);
            xrSummary10.FormatString = "{0:C2}";
            xrSummary10.IgnoreNullValues = true;
            xrSummary10.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.lblTRegular.Summary = xrSummary10;
            this.lblTRegular.Text = "xrLabel7";
            this.lblTRegular.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTRegular.WordWrap = false;
            // 
            // lblTHours
            // 
            this.lblTHours.CanGrow = false;
            this.lblTHours.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblTHours.Location = new System.Drawing.Point(325, 8);
            this.lblTHours.Name = "lblTHours";
            this.lblTHours.ParentStyleUsing.UseFont = false;
            this.lblTHours.Size = new System.Drawing.Size(50, 17);
            xrSummary11.FormatString = "{0:0.00}";
            xrSummary11.IgnoreNullValues = true;
            xrSummary11.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.lblTHours.Summary = xrSummary11;
            this.lblTHours.Text = "xrLabel7";
            this.lblTHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTHours.WordWrap = false;
            // 
            // lblTGrandTotal
            // 
            this.lblTGrandTotal.CanGrow = false;
            this.lblTGrandTotal.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTGrandTotal.Location = new System.Drawing.Point(649, 8);
            this.lblTGrandTotal.Name = "lblTGrandTotal";
            this.lblTGrandTotal.ParentStyleUsing.UseFont = false;
            this.lblTGrandTotal.Size = new System.Drawing.Size(92, 17);
            xrSummary12.FormatString = "{0:C2}";
            xrSummary12.IgnoreNullValues = true;
            xrSummary12.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.lblTGrandTotal.Summary = xrSummary12;
            this.lblTGrandTotal.Text = "xrLabel7";
            this.lblTGrandTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTGrandTotal.WordWrap = false;
            // 
            // lblTOTHours
            // 
            this.lblTOTHours.CanGrow = false;
            this.lblTOTHours.Font = new System.Drawing.Font("Times New Roman", 9F);
            this.lblTOTHours.Location = new System.Drawing.Point(408, 8);
            this.lblTOTHours.Name = "lblTOTHours";
            this.lblTOTHours.ParentStyleUsing.UseFont = false;
            this.lblTOTHours.Size = new System.Drawing.Size(50, 17);
            xrSummary13.FormatString = "{0:0.00}";
            xrSummary13.IgnoreNullValues = true;
            xrSummary13.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
            this.lblTOTHours.Summary = xrSummary13;
            this.lblTOTHours.Text = "xrLabel7";
            this.lblTOTHours.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.lblTOTHours.WordWrap = false;
            // 
            // Payroll
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.PageFooter,
            this.ReportFooter,
            this.GroupHeader1,
            this.GroupFooter1});
            this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
    #endregion

        /// <summary>
        /// Turns the name white after it prints. In a group of three rows, the name is visible on
        /// the first row and blank-looking on the next two until the group footer restores the
        /// colour.
        /// </summary>
        private void LblEmployee_AfterPrint(object sender, System.EventArgs e)
        {
            LblEmployee.ForeColor = System.Drawing.Color.White; // To hide it and prevent clutter
        }

        /// <summary>
        /// The group footer prints once per FullNameGroup value, so iKount ends as the number of
        /// groups, not the number of detail rows.
        /// </summary>
        private void GroupFooter1_AfterPrint(object sender, EventArgs e)
        {
            LblEmployee.ForeColor = System.Drawing.Color.Black; // To restore it for next time
            iKount++; // Just increment counter as this event is fired once for each finished record
        }

        private void lblTotalEmployees_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The report footer prints after the last group footer, so iKount is complete by the
            // time it is written here.
            lblTotalEmployees.Text = iKount.ToString(); // Adjust text and display to total number of employees
        }
	}
}
