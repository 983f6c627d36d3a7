/*
 * Builds a printable accounts-receivable summary with one detail row per record of the DataSet's
 * first table, under a header showing the caller's date-range text and above a footer of column
 * totals. The constructor binds every label to that table's default view, and the Gross, Tax,
 * Discount, Net and Paid totals come from report-wide sum summaries set up in InitializeComponent.
 * The Balance total is built by hand: each detail row's handler parses its printed balance into
 * BalanceSum, the report's BeforePrint resets it, and the footer handler prints it. Positive
 * balances show red, negative blue, zero black.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using DevExpress.XtraReports.UI;

namespace Reports {
	/// <summary>
	/// Summary description for ARSummary.
	/// </summary>
	public class ARSummary : DevExpress.XtraReports.UI.XtraReport 
	{
        DevExpress.XtraReports.UI.DetailBand Detail;
        DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        DevExpress.XtraReports.UI.XRLabel xrLabel1;
        DevExpress.XtraReports.UI.XRLabel xrLabel2;
        DevExpress.XtraReports.UI.XRLabel xrLabel3;
        DevExpress.XtraReports.UI.XRLabel xrLabel4;
        DevExpress.XtraReports.UI.XRLabel xrLabel5;
        DevExpress.XtraReports.UI.XRLabel xrLabel6;
        DevExpress.XtraReports.UI.XRLabel lblPayer;
        DevExpress.XtraReports.UI.XRLabel lblDate;
        DevExpress.XtraReports.UI.XRLabel lblAmountDue;
        DevExpress.XtraReports.UI.XRLabel lblAmountPaid;
        DevExpress.XtraReports.UI.XRLabel lblBalance;
        DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        DevExpress.XtraReports.UI.XRLabel lblBalanceSummary;
        DevExpress.XtraReports.UI.XRLabel lblAmountPaidSum;
        DevExpress.XtraReports.UI.XRLabel lblAmountDueSummary;
        DevExpress.XtraReports.UI.XRLine xrLine1;
        DevExpress.XtraReports.UI.XRLabel LblDateRange;
        DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        DevExpress.XtraReports.UI.XRLabel xrLabel8;
        DevExpress.XtraReports.UI.XRLabel lblTaxDue;
        DevExpress.XtraReports.UI.XRLabel lblTaxSummary;
        DevExpress.XtraReports.UI.XRLabel xrLabel9;
        DevExpress.XtraReports.UI.XRLabel lblGrossDue;
        DevExpress.XtraReports.UI.XRLabel lblGrossSummary;
        /// <summary>
        /// Running total of the parsed detail balances. It is shared by the two label handlers and
        /// is only meaningful once every detail row has printed.
        /// </summary>
        private decimal BalanceSum = 0;
        DevExpress.XtraReports.UI.XRLabel xrLabel7;
        DevExpress.XtraReports.UI.XRLabel lblDiscount;
        DevExpress.XtraReports.UI.XRLabel lblDiscountSummary;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Expects DSARReport to have at least one table with the columns FullName, PurchaseDate,
		/// Gross, Tax, Discount, Net, Paid and Balance. sDateRange is shown exactly as given.
		/// </summary>
		public ARSummary(
            DataSet DSARReport , 
            string sDateRange)
		{
			// This call is required by the Designer.
			InitializeComponent();

            LblDateRange.Text = sDateRange;
            // The report and every binding share this one view, so the detail band repeats once
            // for each row the view exposes.
            base.DataSource = DSARReport.Tables[0].DefaultView;
            lblPayer.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "FullName");
            lblDate.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "PurchaseDate");
            lblDate.DataBindings["Text"].FormatString = "{0:MM/dd/yyyy}";
            lblGrossDue.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Gross");
            lblGrossDue.DataBindings["Text"].FormatString = "{0:C2}";
            // Footer bindings carry no format string; the C2 format and the report-wide running
            // sum come from their XRSummary objects. lblBalanceSummary gets no binding here,
            // because its text is set in its own handler.
            lblGrossSummary.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Gross");
            lblTaxDue.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Tax");
            lblTaxDue.DataBindings["Text"].FormatString = "{0:C2}";
            lblTaxSummary.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Tax");
            lblDiscount.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Discount");
            lblDiscount.DataBindings["Text"].FormatString = "{0:C2}";
            lblDiscountSummary.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Discount");
            lblAmountDue.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Net");
            lblAmountDue.DataBindings["Text"].FormatString = "{0:C2}";
            lblAmountDueSummary.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Net");
            lblAmountPaid.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Paid");
            lblAmountPaid.DataBindings["Text"].FormatString = "{0:C2}";
            lblAmountPaidSum.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Paid");
            lblBalance.DataBindings.Add("Text", DSARReport.Tables[0].DefaultView, "Balance");
            lblBalance.DataBindings["Text"].FormatString = "{0:C2}";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.ARSummary_BeforePrint);
		}

		private void ARSummary_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Clears the total so that building the document again starts from zero instead of
			// adding to the previous run.
			BalanceSum = 0;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraReports.UI.XRSummary xrSummary1 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents1 = new DevExpress.XtraReports.UI.XRSummaryEvents();
			DevExpress.XtraReports.UI.XRSummary xrSummary2 = new DevExpress.XtraReports.UI.XRSummary();
			DevExpress.XtraReports.UI.XRSummaryEvents xrSummaryEvents2 = new DevExpress.XtraReports.UI.XRSummaryEvents();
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
			DevExpress.XtraReports.UI.XRControlStyle Title = new DevExpress.XtraReports.UI.XRControlStyle();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
			this.lblGrossDue = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTaxDue = new DevExpress.XtraReports.UI.XRLabel();
			this.lblBalance = new DevExpress.XtraReports.UI.XRLabel();
			this.lblAmountPaid = new DevExpress.XtraReports.UI.XRLabel();
			this.lblAmountDue = new DevExpress.XtraReports.UI.XRLabel();
			this.lblPayer = new DevExpress.XtraReports.UI.XRLabel();
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			this.LblDateRange = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.lblGrossSummary = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTaxSummary = new DevExpress.XtraReports.UI.XRLabel();
			this.lblAmountPaidSum = new DevExpress.XtraReports.UI.XRLabel();
			this.lblAmountDueSummary = new DevExpress.XtraReports.UI.XRLabel();
			this.lblBalanceSummary = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDiscount = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDiscountSummary = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.lblDiscount,
																						this.lblDate,
																						this.lblGrossDue,
																						this.lblTaxDue,
																						this.lblBalance,
																						this.lblAmountPaid,
																						this.lblAmountDue,
																						this.lblPayer});
			this.Detail.Height = 17;
			this.Detail.Name = "Detail";
			// 
			// lblDate
			// 
			this.lblDate.CanGrow = false;
			this.lblDate.Location = new System.Drawing.Point(233, 0);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(67, 17);
			this.lblDate.Text = "xrLabel7";
			this.lblDate.WordWrap = false;
			// 
			// lblGrossDue
			// 
			this.lblGrossDue.CanGrow = false;
			this.lblGrossDue.Location = new System.Drawing.Point(265, 0);
			this.lblGrossDue.Name = "lblGrossDue";
			this.lblGrossDue.Size = new System.Drawing.Size(92, 17);
			xrSummary1.Func = DevExpress.XtraReports.UI.SummaryFunc.Sum;
			this.lblGrossDue.Summary = xrSummary1;
			this.lblGrossDue.Text = "xrLabel7";
			this.lblGrossDue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblGrossDue.WordWrap = false;
			// 
			// lblTaxDue
			// 
			this.lblTaxDue.CanGrow = false;
			this.lblTaxDue.Location = new System.Drawing.Point(344, 0);
			this.lblTaxDue.Name = "lblTaxDue";
			this.lblTaxDue.Size = new System.Drawing.Size(78, 17);
			xrSummary2.Func = DevExpress.XtraReports.UI.SummaryFunc.Sum;
			this.lblTaxDue.Summary = xrSummary2;
			this.lblTaxDue.Text = "xrLabel7";
			this.lblTaxDue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTaxDue.WordWrap = false;
			// 
			// lblBalance
			// 
			this.lblBalance.CanGrow = false;
			this.lblBalance.Location = new System.Drawing.Point(667, 0);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(78, 17);
			xrSummary3.FormatString = "{0:C2}";
			xrSummary3.IgnoreNullValues = true;
			this.lblBalance.Summary = xrSummary3;
			this.lblBalance.Text = "xrLabel7";
			this.lblBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblBalance.WordWrap = false;
			this.lblBalance.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblBalance_BeforePrint);
			// 
			// lblAmountPaid
			// 
			this.lblAmountPaid.CanGrow = false;
			this.lblAmountPaid.Location = new System.Drawing.Point(583, 0);
			this.lblAmountPaid.Name = "lblAmountPaid";
			this.lblAmountPaid.Size = new System.Drawing.Size(84, 17);
			this.lblAmountPaid.Text = "xrLabel7";
			this.lblAmountPaid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblAmountPaid.WordWrap = false;
			// 
			// lblAmountDue
			// 
			this.lblAmountDue.CanGrow = false;
			this.lblAmountDue.Location = new System.Drawing.Point(509, 0);
			this.lblAmountDue.Name = "lblAmountDue";
			this.lblAmountDue.Size = new System.Drawing.Size(80, 17);
			xrSummary4.Func = DevExpress.XtraReports.UI.SummaryFunc.Sum;
			this.lblAmountDue.Summary = xrSummary4;
			this.lblAmountDue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblAmountDue.WordWrap = false;
			// 
			// lblPayer
			// 
			this.lblPayer.CanGrow = false;
			this.lblPayer.Font = new System.Drawing.Font("Times New Roman", 8.25F);
			this.lblPayer.Location = new System.Drawing.Point(8, 0);
			this.lblPayer.Name = "lblPayer";
			this.lblPayer.ParentStyleUsing.UseFont = false;
			this.lblPayer.Size = new System.Drawing.Size(208, 17);
			this.lblPayer.Text = "lblPayer";
			this.lblPayer.WordWrap = false;
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel7,
																							  this.xrLabel9,
																							  this.xrLabel8,
																							  this.LblDateRange,
																							  this.xrLabel6,
																							  this.xrLabel5,
																							  this.xrLabel4,
																							  this.xrLabel3,
																							  this.xrLabel2,
																							  this.xrLabel1});
			this.ReportHeader.Height = 88;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// xrLabel9
			// 
			this.xrLabel9.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel9.Location = new System.Drawing.Point(308, 67);
			this.xrLabel9.Name = "xrLabel9";
			this.xrLabel9.ParentStyleUsing.UseFont = false;
			this.xrLabel9.Size = new System.Drawing.Size(49, 17);
			this.xrLabel9.Text = "Gross";
			this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel9.WordWrap = false;
			// 
			// xrLabel8
			// 
			this.xrLabel8.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel8.Location = new System.Drawing.Point(372, 67);
			this.xrLabel8.Name = "xrLabel8";
			this.xrLabel8.ParentStyleUsing.UseFont = false;
			this.xrLabel8.Size = new System.Drawing.Size(50, 17);
			this.xrLabel8.Text = "Tax";
			this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xrLabel8.WordWrap = false;
			// 
			// LblDateRange
			// 
			this.LblDateRange.Location = new System.Drawing.Point(8, 36);
			this.LblDateRange.Name = "LblDateRange";
			this.LblDateRange.Size = new System.Drawing.Size(733, 17);
			this.LblDateRange.Text = "LblDateRange";
			this.LblDateRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel6
			// 
			this.xrLabel6.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel6.Location = new System.Drawing.Point(695, 67);
			this.xrLabel6.Name = "xrLabel6";
			this.xrLabel6.ParentStyleUsing.UseFont = false;
			this.xrLabel6.Size = new System.Drawing.Size(49, 17);
			this.xrLabel6.Text = "Balance";
			this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xrLabel6.WordWrap = false;
			// 
			// xrLabel5
			// 
			this.xrLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel5.Location = new System.Drawing.Point(617, 67);
			this.xrLabel5.Name = "xrLabel5";
			this.xrLabel5.ParentStyleUsing.UseFont = false;
			this.xrLabel5.Size = new System.Drawing.Size(59, 17);
			this.xrLabel5.Text = "Amt. Paid";
			this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel5.WordWrap = false;
			// 
			// xrLabel4
			// 
			this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel4.Location = new System.Drawing.Point(525, 67);
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.ParentStyleUsing.UseFont = false;
			this.xrLabel4.Size = new System.Drawing.Size(64, 17);
			this.xrLabel4.Text = "Amt. Due";
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel4.WordWrap = false;
			// 
			// xrLabel3
			// 
			this.xrLabel3.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel3.Location = new System.Drawing.Point(233, 67);
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.ParentStyleUsing.UseFont = false;
			this.xrLabel3.Size = new System.Drawing.Size(42, 17);
			this.xrLabel3.Text = "Date";
			// 
			// xrLabel2
			// 
			this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel2.Location = new System.Drawing.Point(8, 67);
			this.xrLabel2.Name = "xrLabel2";
			this.xrLabel2.ParentStyleUsing.UseFont = false;
			this.xrLabel2.Size = new System.Drawing.Size(67, 17);
			this.xrLabel2.Text = "Member";
			// 
			// xrLabel1
			// 
			this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 13F, System.Drawing.FontStyle.Bold);
			this.xrLabel1.Location = new System.Drawing.Point(8, 8);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.ParentStyleUsing.UseFont = false;
			this.xrLabel1.Size = new System.Drawing.Size(733, 25);
			this.xrLabel1.Text = "Account Receivables - Summary";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.lblDiscountSummary,
																							  this.lblGrossSummary,
																							  this.lblTaxSummary,
																							  this.lblAmountPaidSum,
																							  this.lblAmountDueSummary,
																							  this.lblBalanceSummary,
																							  this.xrLine1});
			this.ReportFooter.Height = 26;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// lblGrossSummary
			// 
			this.lblGrossSummary.CanGrow = false;
			this.lblGrossSummary.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lblGrossSummary.Location = new System.Drawing.Point(265, 8);
			this.lblGrossSummary.Name = "lblGrossSummary";
			this.lblGrossSummary.ParentStyleUsing.UseFont = false;
			this.lblGrossSummary.Size = new System.Drawing.Size(92, 17);
			xrSummary5.FormatString = "{0:C2}";
			xrSummary5.IgnoreNullValues = true;
			xrSummary5.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblGrossSummary.Summary = xrSummary5;
			this.lblGrossSummary.Text = "xrLabel7";
			this.lblGrossSummary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblGrossSummary.WordWrap = false;
			// 
			// lblTaxSummary
			// 
			this.lblTaxSummary.CanGrow = false;
			this.lblTaxSummary.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lblTaxSummary.Location = new System.Drawing.Point(344, 8);
			this.lblTaxSummary.Name = "lblTaxSummary";
			this.lblTaxSummary.ParentStyleUsing.UseFont = false;
			this.lblTaxSummary.Size = new System.Drawing.Size(78, 17);
			xrSummary6.FormatString = "{0:C2}";
			xrSummary6.IgnoreNullValues = true;
			xrSummary6.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblTaxSummary.Summary = xrSummary6;
			this.lblTaxSummary.Text = "xrLabel7";
			this.lblTaxSummary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTaxSummary.WordWrap = false;
			// 
			// lblAmountPaidSum
			// 
			this.lblAmountPaidSum.CanGrow = false;
			this.lblAmountPaidSum.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lblAmountPaidSum.Location = new System.Drawing.Point(583, 8);
			this.lblAmountPaidSum.Name = "lblAmountPaidSum";
			this.lblAmountPaidSum.ParentStyleUsing.UseFont = false;
			this.lblAmountPaidSum.Size = new System.Drawing.Size(84, 17);
			xrSummary7.FormatString = "{0:C2}";
			xrSummary7.IgnoreNullValues = true;
			xrSummary7.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblAmountPaidSum.Summary = xrSummary7;
			this.lblAmountPaidSum.Text = "xrLabel7";
			this.lblAmountPaidSum.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblAmountPaidSum.WordWrap = false;
			// 
			// lblAmountDueSummary
			// 
			this.lblAmountDueSummary.CanGrow = false;
			this.lblAmountDueSummary.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lblAmountDueSummary.Location = new System.Drawing.Point(500, 8);
			this.lblAmountDueSummary.Name = "lblAmountDueSummary";
			this.lblAmountDueSummary.ParentStyleUsing.UseFont = false;
			this.lblAmountDueSummary.Size = new System.Drawing.Size(89, 17);
			xrSummary8.FormatString = "{0:C2}";
			xrSummary8.IgnoreNullValues = true;
			xrSummary8.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblAmountDueSummary.Summary = xrSummary8;
			this.lblAmountDueSummary.Text = "xrLabel7";
			this.lblAmountDueSummary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblAmountDueSummary.WordWrap = false;
			// 
			// lblBalanceSummary
			// 
			this.lblBalanceSummary.CanGrow = false;
			this.lblBalanceSummary.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lblBalanceSummary.Location = new System.Drawing.Point(667, 8);
			this.lblBalanceSummary.Name = "lblBalanceSummary";
			this.lblBalanceSummary.ParentStyleUsing.UseFont = false;
			this.lblBalanceSummary.Size = new System.Drawing.Size(78, 17);
			xrSummary9.FormatString = "{0:C2}";
			xrSummary9.IgnoreNullValues = true;
			this.lblBalanceSummary.Summary = xrSummary9;
			this.lblBalanceSummary.Text = "xrLabel7";
			this.lblBalanceSummary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblBalanceSummary.WordWrap = false;
			this.lblBalanceSummary.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblBalanceSummary_BeforePrint);
			// 
			// xrLine1
			// 
			this.xrLine1.Location = new System.Drawing.Point(375, 0);
			this.xrLine1.Name = "xrLine1";
			this.xrLine1.Size = new System.Drawing.Size(367, 8);
			// 
			// PageFooter
			// 
			this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							this.xrPageInfo1});
			this.PageFooter.Height = 25;
			this.PageFooter.Name = "PageFooter";
			// 
			// xrPageInfo1
			// 
			this.xrPageInfo1.Location = new System.Drawing.Point(8, 0);
			this.xrPageInfo1.Name = "xrPageInfo1";
			this.xrPageInfo1.Size = new System.Drawing.Size(733, 17);
			this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel7
			// 
			this.xrLabel7.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel7.Location = new System.Drawing.Point(442, 67);
			this.xrLabel7.Name = "xrLabel7";
			this.xrLabel7.ParentStyleUsing.UseFont = false;
			this.xrLabel7.Size = new System.Drawing.Size(61, 17);
			this.xrLabel7.Text = "Discount";
			this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xrLabel7.WordWrap = false;
			// 
			// lblDiscount
			// 
			this.lblDiscount.CanGrow = false;
			this.lblDiscount.Location = new System.Drawing.Point(445, 0);
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Size = new System.Drawing.Size(58, 17);
			xrSummary10.Func = DevExpress.XtraReports.UI.SummaryFunc.Sum;
			this.lblDiscount.Summary = xrSummary10;
			this.lblDiscount.Text = "xrLabel7";
			this.lblDiscount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblDiscount.WordWrap = false;
			// 
			// lblDiscountSummary
			// 
			this.lblDiscountSummary.CanGrow = false;
			this.lblDiscountSummary.Font = new System.Drawing.Font("Times New Roman", 9F);
			this.lblDiscountSummary.Location = new System.Drawing.Point(428, 8);
			this.lblDiscountSummary.Name = "lblDiscountSummary";
			this.lblDiscountSummary.ParentStyleUsing.UseFont = false;
			this.lblDiscountSummary.Size = new System.Drawing.Size(75, 17);
			xrSummary11.FormatString = "{0:C2}";
			xrSummary11.IgnoreNullValues = true;
			xrSummary11.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
			this.lblDiscountSummary.Summary = xrSummary11;
			this.lblDiscountSummary.Text = "xrLabel7";
			this.lblDiscountSummary.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblDiscountSummary.WordWrap = false;
			// 
			// ARSummary
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail,
																		 this.ReportHeader,
																		 this.ReportFooter,
																		 this.PageFooter});
			this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			Title.BackColor = System.Drawing.Color.Transparent;
			Title.BackColor = System.Drawing.Color.Transparent;
			Title.BackColor = System.Drawing.Color.Transparent;
			Title.BackColor = System.Drawing.Color.Transparent;
			this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
																						Title});
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		/// <summary>
		/// Fires for each detail row after the bound, C2-formatted balance has been placed in the
		/// label's text.
		/// </summary>
		private void lblBalance_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Reads the formatted text back as a currency amount, matching the "{0:C2}" format.
			string val = this.lblBalance.Text;
			decimal bal = 0;
			bool parsed = true;
			// Under a US culture, "$12.50" parses to 12.50 and "($4.00)" parses to -4.00, since
			// NumberStyles.Currency allows parentheses.
			try { bal = Decimal.Parse(val, NumberStyles.Currency); }
			catch (FormatException) { parsed = false; }

			// Text that fails to parse is left out of the total, and the label keeps its current
			// colour.
			if (parsed)
			{
                BalanceSum = BalanceSum + bal;
                if (bal > 0) this.lblBalance.ForeColor = System.Drawing.Color.Red;
                else if (bal < 0) this.lblBalance.ForeColor = System.Drawing.Color.Blue;
                else this.lblBalance.ForeColor = System.Drawing.Color.Black;
			}
			
		}

        /// <summary>
        /// Runs in the report footer after all detail rows, so balances of 10.00 and -4.00 print as
        /// a red total of 6.00.
        /// </summary>
        private void lblBalanceSummary_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            lblBalanceSummary.Text = String.Format("{0:c2}", BalanceSum);
            if (BalanceSum > 0) lblBalanceSummary.ForeColor = System.Drawing.Color.Red;
            else if (BalanceSum < 0) lblBalanceSummary.ForeColor = System.Drawing.Color.Blue;
            else lblBalanceSummary.ForeColor = System.Drawing.Color.Black;

        }
	}
}
