/*
 * Builds a printable accounts receivable report from an ARSummaryDetails list and a date-range
 * caption supplied by the caller. The constructor first runs the designer setup, which creates the
 * bands and labels. It then binds the group header labels to per-invoice fields and the detail
 * labels to item fields of the same list, and the report engine fills them row by row while
 * printing. The group header starts again whenever InvoiceId changes, and it does not re-sort the
 * rows. The footer totals are not bound: the list computes them once and they are written in as
 * fixed text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;
using MISLib.Objects;

namespace Reports {
	/// <summary>
	/// Accounts receivable summary with details: one group a sale (invoice, member, date and its
	/// totals) with its item lines under it, and the totals of the range at the end.
	/// </summary>
	public class ARDetailSummary : DevExpress.XtraReports.UI.XtraReport 
	{
		/// <summary>
		/// Bands print in this order: the report header once, the group header once per run of rows
		/// with equal InvoiceId, and the detail once per row.
		/// </summary>
		DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
		DevExpress.XtraReports.UI.DetailBand Detail;
		DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		DevExpress.XtraReports.UI.XRLine xrLine1;
		DevExpress.XtraReports.UI.XRLabel xrLabel1;
		DevExpress.XtraReports.UI.XRLabel LblDateRange;
		DevExpress.XtraReports.UI.XRLabel xrLabel2;
		DevExpress.XtraReports.UI.XRLabel xrLabel3;
		DevExpress.XtraReports.UI.XRLabel xrLabel4;
		DevExpress.XtraReports.UI.XRLabel xrLabel5;
		DevExpress.XtraReports.UI.XRLabel xrLabel6;
		DevExpress.XtraReports.UI.XRLabel xrLabel7;
		DevExpress.XtraReports.UI.XRLabel xrLabel8;
		DevExpress.XtraReports.UI.XRLabel xrLabel9;
		DevExpress.XtraReports.UI.XRLabel xrLabel10;
		DevExpress.XtraReports.UI.XRLabel lblInvoice;
		DevExpress.XtraReports.UI.XRLabel lblMember;
		DevExpress.XtraReports.UI.XRLabel lblDate;
		DevExpress.XtraReports.UI.XRLabel lblGross;
		DevExpress.XtraReports.UI.XRLabel lblTax;
		DevExpress.XtraReports.UI.XRLabel lblDiscount;
		DevExpress.XtraReports.UI.XRLabel lblNet;
		DevExpress.XtraReports.UI.XRLabel lblPaid;
		DevExpress.XtraReports.UI.XRLabel lblBalance;
		DevExpress.XtraReports.UI.XRLabel lblQuantity;
		DevExpress.XtraReports.UI.XRLabel lblInventory;
		DevExpress.XtraReports.UI.XRLabel lblPrice;
		DevExpress.XtraReports.UI.XRLabel xrLabel11;
		DevExpress.XtraReports.UI.XRLabel lblTotalGross;
		DevExpress.XtraReports.UI.XRLabel lblTotalTax;
		DevExpress.XtraReports.UI.XRLabel lblTotalDiscount;
		DevExpress.XtraReports.UI.XRLabel lblTotalNet;
		DevExpress.XtraReports.UI.XRLabel lblTotalPaid;
		DevExpress.XtraReports.UI.XRLabel lblTotalBalance;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The footer totals are set here as plain text, so they show the list as it stands when
		/// the constructor runs.
		/// </summary>
		public ARDetailSummary(ARSummaryDetails data, string sDateRange)
		{
			// This must run first, because it creates the labels that the bindings below use.
			InitializeComponent();

			// The lines come ordered by date and invoice, so the lines of one invoice are one group;
			// the group keeps that order.
			base.DataSource = data;
			// The caption is shown exactly as passed, with no formatting.
			LblDateRange.Text = sDateRange;
			lblInvoice.DataBindings.Add("Text", data, "InvoiceId");
			lblMember.DataBindings.Add("Text", data, "FullName");
			lblDate.DataBindings.Add("Text", data, "PurchaseDate");
			// MM/dd/yyyy prints a two-digit month and day and a four-digit year, and drops the
			// time of day.
			lblDate.DataBindings["Text"].FormatString = "{0:MM/dd/yyyy}";
			lblGross.DataBindings.Add("Text", data, "Gross");
			// C2 uses the current culture's currency symbol with two decimals; under en-US, 1234.5
			// prints as $1,234.50.
			lblGross.DataBindings["Text"].FormatString = "{0:C2}";
			lblTax.DataBindings.Add("Text", data, "Tax");
			lblTax.DataBindings["Text"].FormatString = "{0:C2}";
			lblDiscount.DataBindings.Add("Text", data, "Discount");
			lblDiscount.DataBindings["Text"].FormatString = "{0:C2}";
			lblNet.DataBindings.Add("Text", data, "Net");
			lblNet.DataBindings["Text"].FormatString = "{0:C2}";
			lblPaid.DataBindings.Add("Text", data, "Paid");
			lblPaid.DataBindings["Text"].FormatString = "{0:C2}";
			lblBalance.DataBindings.Add("Text", data, "Balance");
			lblBalance.DataBindings["Text"].FormatString = "{0:C2}";
			// Quantity and Inventory get no format string, so they print as their default text.
			lblQuantity.DataBindings.Add("Text", data, "Quantity");
			lblInventory.DataBindings.Add("Text", data, "Inventory");
			lblPrice.DataBindings.Add("Text", data, "Price");
			lblPrice.DataBindings["Text"].FormatString = "{0:C2}";
			// The invoice totals repeat on every line of an invoice, so the report totals come from
			// the list, which counts each invoice once.
			data.CalculateTotals();
			// Using the same C2 format as the bound columns keeps the footer figures in the same
			// style as the group lines above them.
			lblTotalGross.Text = string.Format("{0:C2}", data.TotalGross);
			lblTotalTax.Text = string.Format("{0:C2}", data.TotalTax);
			lblTotalDiscount.Text = string.Format("{0:C2}", data.TotalDiscount);
			lblTotalNet.Text = string.Format("{0:C2}", data.TotalNet);
			lblTotalPaid.Text = string.Format("{0:C2}", data.TotalPaid);
			lblTotalBalance.Text = string.Format("{0:C2}", data.TotalBalance);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose call, not from a
			// finalizer.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs in both paths, so the report's own cleanup always happens.
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.GroupHeader1 = new DevExpress.XtraReports.UI.GroupHeaderBand();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.LblDateRange = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblInvoice = new DevExpress.XtraReports.UI.XRLabel();
			this.lblMember = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
			this.lblGross = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTax = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDiscount = new DevExpress.XtraReports.UI.XRLabel();
			this.lblNet = new DevExpress.XtraReports.UI.XRLabel();
			this.lblPaid = new DevExpress.XtraReports.UI.XRLabel();
			this.lblBalance = new DevExpress.XtraReports.UI.XRLabel();
			this.lblQuantity = new DevExpress.XtraReports.UI.XRLabel();
			this.lblInventory = new DevExpress.XtraReports.UI.XRLabel();
			this.lblPrice = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalGross = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalTax = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalDiscount = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalNet = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalPaid = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTotalBalance = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.xrLabel1,
																						this.LblDateRange,
																						this.xrLabel2,
																						this.xrLabel3,
																						this.xrLabel4,
																						this.xrLabel5,
																						this.xrLabel6,
																						this.xrLabel7,
																						this.xrLabel8,
																						this.xrLabel9,
																						this.xrLabel10});
			this.ReportHeader.Height = 88;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// xrLabel1
			// 
			this.xrLabel1.Location = new System.Drawing.Point(8, 8);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.Size = new System.Drawing.Size(733, 25);
			this.xrLabel1.Text = "Account Receivables - Summary/Detail";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xrLabel1.WordWrap = false;
			// 
			// LblDateRange
			// 
			this.LblDateRange.Location = new System.Drawing.Point(8, 36);
			this.LblDateRange.Name = "LblDateRange";
			this.LblDateRange.Size = new System.Drawing.Size(733, 17);
			this.LblDateRange.Text = "LblDateRange";
			this.LblDateRange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.LblDateRange.WordWrap = false;
			// 
			// xrLabel2
			// 
			this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel2.Location = new System.Drawing.Point(8, 67);
			this.xrLabel2.Name = "xrLabel2";
			this.xrLabel2.ParentStyleUsing.UseFont = false;
			this.xrLabel2.Size = new System.Drawing.Size(60, 17);
			this.xrLabel2.Text = "Invoice";
			this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel2.WordWrap = false;
			// 
			// xrLabel3
			// 
			this.xrLabel3.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel3.Location = new System.Drawing.Point(70, 67);
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.ParentStyleUsing.UseFont = false;
			this.xrLabel3.Size = new System.Drawing.Size(200, 17);
			this.xrLabel3.Text = "Member";
			this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel3.WordWrap = false;
			// 
			// xrLabel4
			// 
			this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel4.Location = new System.Drawing.Point(290, 67);
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.ParentStyleUsing.UseFont = false;
			this.xrLabel4.Size = new System.Drawing.Size(80, 17);
			this.xrLabel4.Text = "Date";
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel4.WordWrap = false;
			// 
			// xrLabel5
			// 
			this.xrLabel5.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel5.Location = new System.Drawing.Point(380, 67);
			this.xrLabel5.Name = "xrLabel5";
			this.xrLabel5.ParentStyleUsing.UseFont = false;
			this.xrLabel5.Size = new System.Drawing.Size(60, 17);
			this.xrLabel5.Text = "Gross";
			this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel5.WordWrap = false;
			// 
			// xrLabel6
			// 
			this.xrLabel6.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel6.Location = new System.Drawing.Point(440, 67);
			this.xrLabel6.Name = "xrLabel6";
			this.xrLabel6.ParentStyleUsing.UseFont = false;
			this.xrLabel6.Size = new System.Drawing.Size(60, 17);
			this.xrLabel6.Text = "Tax";
			this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel6.WordWrap = false;
			// 
			// xrLabel7
			// 
			this.xrLabel7.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel7.Location = new System.Drawing.Point(500, 67);
			this.xrLabel7.Name = "xrLabel7";
			this.xrLabel7.ParentStyleUsing.UseFont = false;
			this.xrLabel7.Size = new System.Drawing.Size(60, 17);
			this.xrLabel7.Text = "Discount";
			this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel7.WordWrap = false;
			// 
			// xrLabel8
			// 
			this.xrLabel8.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel8.Location = new System.Drawing.Point(560, 67);
			this.xrLabel8.Name = "xrLabel8";
			this.xrLabel8.ParentStyleUsing.UseFont = false;
			this.xrLabel8.Size = new System.Drawing.Size(60, 17);
			this.xrLabel8.Text = "Net";
			this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel8.WordWrap = false;
			// 
			// xrLabel9
			// 
			this.xrLabel9.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel9.Location = new System.Drawing.Point(620, 67);
			this.xrLabel9.Name = "xrLabel9";
			this.xrLabel9.ParentStyleUsing.UseFont = false;
			this.xrLabel9.Size = new System.Drawing.Size(60, 17);
			this.xrLabel9.Text = "Paid";
			this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel9.WordWrap = false;
			// 
			// xrLabel10
			// 
			this.xrLabel10.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel10.Location = new System.Drawing.Point(680, 67);
			this.xrLabel10.Name = "xrLabel10";
			this.xrLabel10.ParentStyleUsing.UseFont = false;
			this.xrLabel10.Size = new System.Drawing.Size(60, 17);
			this.xrLabel10.Text = "Balance";
			this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel10.WordWrap = false;
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.lblInvoice,
																						this.lblMember,
																						this.lblDate,
																						this.lblGross,
																						this.lblTax,
																						this.lblDiscount,
																						this.lblNet,
																						this.lblPaid,
																						this.lblBalance});
			this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
																						new DevExpress.XtraReports.UI.GroupField("InvoiceId", DevExpress.XtraReports.UI.XRColumnSortOrder.None)});
			this.GroupHeader1.Height = 20;
			this.GroupHeader1.Name = "GroupHeader1";
			// 
			// lblInvoice
			// 
			this.lblInvoice.Location = new System.Drawing.Point(8, 2);
			this.lblInvoice.Name = "lblInvoice";
			this.lblInvoice.Size = new System.Drawing.Size(60, 17);
			this.lblInvoice.Text = "lblInvoice";
			this.lblInvoice.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblInvoice.WordWrap = false;
			// 
			// lblMember
			// 
			this.lblMember.Location = new System.Drawing.Point(70, 2);
			this.lblMember.Name = "lblMember";
			this.lblMember.Size = new System.Drawing.Size(215, 17);
			this.lblMember.Text = "lblMember";
			this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblMember.WordWrap = false;
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(290, 2);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(80, 17);
			this.lblDate.Text = "lblDate";
			this.lblDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblDate.WordWrap = false;
			// 
			// lblGross
			// 
			this.lblGross.Location = new System.Drawing.Point(380, 2);
			this.lblGross.Name = "lblGross";
			this.lblGross.Size = new System.Drawing.Size(60, 17);
			this.lblGross.Text = "0.00";
			this.lblGross.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblGross.WordWrap = false;
			// 
			// lblTax
			// 
			this.lblTax.Location = new System.Drawing.Point(440, 2);
			this.lblTax.Name = "lblTax";
			this.lblTax.Size = new System.Drawing.Size(60, 17);
			this.lblTax.Text = "0.00";
			this.lblTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTax.WordWrap = false;
			// 
			// lblDiscount
			// 
			this.lblDiscount.Location = new System.Drawing.Point(500, 2);
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Size = new System.Drawing.Size(60, 17);
			this.lblDiscount.Text = "0.00";
			this.lblDiscount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblDiscount.WordWrap = false;
			// 
			// lblNet
			// 
			this.lblNet.Location = new System.Drawing.Point(560, 2);
			this.lblNet.Name = "lblNet";
			this.lblNet.Size = new System.Drawing.Size(60, 17);
			this.lblNet.Text = "0.00";
			this.lblNet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblNet.WordWrap = false;
			// 
			// lblPaid
			// 
			this.lblPaid.Location = new System.Drawing.Point(620, 2);
			this.lblPaid.Name = "lblPaid";
			this.lblPaid.Size = new System.Drawing.Size(60, 17);
			this.lblPaid.Text = "0.00";
			this.lblPaid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblPaid.WordWrap = false;
			// 
			// lblBalance
			// 
			this.lblBalance.Location = new System.Drawing.Point(680, 2);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(60, 17);
			this.lblBalance.Text = "0.00";
			this.lblBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblBalance.WordWrap = false;
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.lblQuantity,
																						this.lblInventory,
																						this.lblPrice});
			this.Detail.Height = 17;
			this.Detail.Name = "Detail";
			// 
			// lblQuantity
			// 
			this.lblQuantity.Location = new System.Drawing.Point(70, 0);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(40, 17);
			this.lblQuantity.Text = "1";
			this.lblQuantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblQuantity.WordWrap = false;
			// 
			// lblInventory
			// 
			this.lblInventory.Location = new System.Drawing.Point(120, 0);
			this.lblInventory.Name = "lblInventory";
			this.lblInventory.Size = new System.Drawing.Size(250, 17);
			this.lblInventory.Text = "lblInventory";
			this.lblInventory.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblInventory.WordWrap = false;
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(380, 0);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(60, 17);
			this.lblPrice.Text = "0.00";
			this.lblPrice.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblPrice.WordWrap = false;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						this.xrLabel11,
																						this.lblTotalGross,
																						this.lblTotalTax,
																						this.lblTotalDiscount,
																						this.lblTotalNet,
																						this.lblTotalPaid,
																						this.lblTotalBalance,
																						this.xrLine1});
			this.ReportFooter.Height = 30;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// xrLabel11
			// 
			this.xrLabel11.Location = new System.Drawing.Point(290, 8);
			this.xrLabel11.Name = "xrLabel11";
			this.xrLabel11.Size = new System.Drawing.Size(80, 17);
			this.xrLabel11.Text = "Totals";
			this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel11.WordWrap = false;
			// 
			// lblTotalGross
			// 
			this.lblTotalGross.Location = new System.Drawing.Point(380, 8);
			this.lblTotalGross.Name = "lblTotalGross";
			this.lblTotalGross.Size = new System.Drawing.Size(60, 17);
			this.lblTotalGross.Text = "0.00";
			this.lblTotalGross.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTotalGross.WordWrap = false;
			// 
			// lblTotalTax
			// 
			this.lblTotalTax.Location = new System.Drawing.Point(440, 8);
			this.lblTotalTax.Name = "lblTotalTax";
			this.lblTotalTax.Size = new System.Drawing.Size(60, 17);
			this.lblTotalTax.Text = "0.00";
			this.lblTotalTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTotalTax.WordWrap = false;
			// 
			// lblTotalDiscount
			// 
			this.lblTotalDiscount.Location = new System.Drawing.Point(500, 8);
			this.lblTotalDiscount.Name = "lblTotalDiscount";
			this.lblTotalDiscount.Size = new System.Drawing.Size(60, 17);
			this.lblTotalDiscount.Text = "0.00";
			this.lblTotalDiscount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTotalDiscount.WordWrap = false;
			// 
			// lblTotalNet
			// 
			this.lblTotalNet.Location = new System.Drawing.Point(560, 8);
			this.lblTotalNet.Name = "lblTotalNet";
			this.lblTotalNet.Size = new System.Drawing.Size(60, 17);
			this.lblTotalNet.Text = "0.00";
			this.lblTotalNet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTotalNet.WordWrap = false;
			// 
			// lblTotalPaid
			// 
			this.lblTotalPaid.Location = new System.Drawing.Point(620, 8);
			this.lblTotalPaid.Name = "lblTotalPaid";
			this.lblTotalPaid.Size = new System.Drawing.Size(60, 17);
			this.lblTotalPaid.Text = "0.00";
			this.lblTotalPaid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTotalPaid.WordWrap = false;
			// 
			// lblTotalBalance
			// 
			this.lblTotalBalance.Location = new System.Drawing.Point(680, 8);
			this.lblTotalBalance.Name = "lblTotalBalance";
			this.lblTotalBalance.Size = new System.Drawing.Size(60, 17);
			this.lblTotalBalance.Text = "0.00";
			this.lblTotalBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTotalBalance.WordWrap = false;
			// 
			// xrLine1
			// 
			this.xrLine1.Location = new System.Drawing.Point(8, 0);
			this.xrLine1.Name = "xrLine1";
			this.xrLine1.Size = new System.Drawing.Size(733, 8);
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
			// ARDetailSummary
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																						this.ReportHeader,
																						this.GroupHeader1,
																						this.Detail,
																						this.ReportFooter,
																						this.PageFooter});
			this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
