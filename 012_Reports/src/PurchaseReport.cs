/*
 * Builds a printable sales invoice as a DevExpress report from one company row and a data set
 * whose first table has a row for each invoice line. The constructor creates the layout, points
 * the report at that table's default view and writes the company block as fixed text. It then
 * binds every data label to a column of the same view. The header and footer labels read
 * invoice-wide columns, while the detail band prints one line for each row between them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;

namespace Reports {
	/// <summary>
	/// A sale's invoice on a full page: the club, the member, the lines of the sale and its totals,
	/// what was paid and the balance due.
	/// </summary>
	public class PurchaseReport : DevExpress.XtraReports.UI.XtraReport 
	{
		/// <summary>
		/// Bands print in the order Bands.AddRange lists them. The report header prints once, the
		/// page header on each page, and the detail once per row. The report footer prints once
		/// after the last line and holds the totals; the page footer prints on each page.
		/// </summary>
		DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		DevExpress.XtraReports.UI.DetailBand Detail;
		DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		DevExpress.XtraReports.UI.PageFooterBand PageFooter;
		DevExpress.XtraReports.UI.XRLabel lblCompanyName;
		DevExpress.XtraReports.UI.XRLabel lblCompanyAddress;
		DevExpress.XtraReports.UI.XRLabel lblCompanyCSZ;
		DevExpress.XtraReports.UI.XRLabel lblCompanyPhone;
		/// <summary>
		/// xrLabel1 is the INVOICE title, and xrLabel2 to xrLabel5 caption the invoice number,
		/// date, member and seller. xrLabel6 to xrLabel9 head the detail columns, and xrLabel10 to
		/// xrLabel14 caption the totals.
		/// </summary>
		DevExpress.XtraReports.UI.XRLabel xrLabel1;
		DevExpress.XtraReports.UI.XRLabel xrLabel2;
		DevExpress.XtraReports.UI.XRLabel lblInvoice;
		DevExpress.XtraReports.UI.XRLabel xrLabel3;
		DevExpress.XtraReports.UI.XRLabel lblDate;
		DevExpress.XtraReports.UI.XRLabel xrLabel4;
		DevExpress.XtraReports.UI.XRLabel lblMember;
		DevExpress.XtraReports.UI.XRLabel xrLabel5;
		DevExpress.XtraReports.UI.XRLabel lblSoldBy;
		DevExpress.XtraReports.UI.XRLabel xrLabel6;
		DevExpress.XtraReports.UI.XRLabel xrLabel7;
		DevExpress.XtraReports.UI.XRLabel xrLabel8;
		DevExpress.XtraReports.UI.XRLabel xrLabel9;
		/// <summary>
		/// xrLine1 runs from x=8 across 733 units to x=741, the right edge where every
		/// right-aligned amount column ends (620 + 121).
		/// </summary>
		DevExpress.XtraReports.UI.XRLine xrLine1;
		DevExpress.XtraReports.UI.XRLabel lblDescription;
		DevExpress.XtraReports.UI.XRLabel lblPrice;
		DevExpress.XtraReports.UI.XRLabel lblQuantity;
		DevExpress.XtraReports.UI.XRLabel lblAmount;
		DevExpress.XtraReports.UI.XRLabel xrLabel10;
		DevExpress.XtraReports.UI.XRLabel lblGross;
		DevExpress.XtraReports.UI.XRLabel xrLabel11;
		DevExpress.XtraReports.UI.XRLabel lblTax;
		DevExpress.XtraReports.UI.XRLabel xrLabel12;
		DevExpress.XtraReports.UI.XRLabel lblNet;
		DevExpress.XtraReports.UI.XRLabel xrLabel13;
		DevExpress.XtraReports.UI.XRLabel lblPaid;
		DevExpress.XtraReports.UI.XRLabel xrLabel14;
		DevExpress.XtraReports.UI.XRLabel lblBalance;
		DevExpress.XtraReports.UI.XRLine xrLine2;
		DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// DSData is one row a line of the invoice, each with the invoice's header columns
		/// (Purchase_ID, PurchaseDate, Gross, Tax, Net, Paid, Balance, UserInfo, FullName) and the
		/// line's Description, Price, Quantity and Amount. DRCompany holds Name, Address, City, State,
		/// Zip and Phone.
		/// </summary>
		public PurchaseReport(DataRow DRCompany, DataSet DSData)
		{
			InitializeComponent();

			base.DataSource = DSData.Tables[0].DefaultView;
			lblCompanyName.Text = DRCompany["Name"].ToString();
			lblCompanyAddress.Text = DRCompany["Address"].ToString();
			lblCompanyCSZ.Text = DRCompany["City"].ToString() + " " + DRCompany["State"].ToString() + " " + DRCompany["Zip"].ToString();
			lblCompanyPhone.Text = DRCompany["Phone"].ToString();
			// Purchase_ID has no FormatString, so it prints with the value's default text; an ID
			// of 1 prints as 1.
			lblInvoice.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Purchase_ID");
			lblDate.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "PurchaseDate");
			lblDate.DataBindings["Text"].FormatString = "{0:MM/dd/yyyy}";
			lblMember.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "FullName");
			lblSoldBy.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "UserInfo");
			// The detail band repeats once for each line of the invoice.
			lblDescription.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Description");
			lblPrice.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Price");
			lblPrice.DataBindings["Text"].FormatString = "{0:0.00}";
			lblQuantity.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Quantity");
			// Amount is read from the row rather than computed here. A line with Price 20.00 and
			// Quantity 2 prints whatever the Amount column holds.
			lblAmount.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Amount");
			lblAmount.DataBindings["Text"].FormatString = "{0:0.00}";
			// The totals are the invoice's own, repeated on each line, so the footer shows them as bound.
			lblGross.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Gross");
			// Each total uses the same two-decimal pattern. With the designer samples, Gross 40.00
			// plus Tax 3.30 shows Net 43.30, but the report only displays these columns and never
			// recomputes them.
			lblGross.DataBindings["Text"].FormatString = "{0:0.00}";
			lblTax.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Tax");
			lblTax.DataBindings["Text"].FormatString = "{0:0.00}";
			lblNet.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Net");
			lblNet.DataBindings["Text"].FormatString = "{0:0.00}";
			lblPaid.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Paid");
			lblPaid.DataBindings["Text"].FormatString = "{0:0.00}";
			lblBalance.DataBindings.Add("Text", DSData.Tables[0].DefaultView, "Balance");
			lblBalance.DataBindings["Text"].FormatString = "{0:0.00}";
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not during finalization. The
			// base call below always runs.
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
			this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyCSZ = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyPhone = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblInvoice = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDate = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblMember = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblSoldBy = new DevExpress.XtraReports.UI.XRLabel();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.lblDescription = new DevExpress.XtraReports.UI.XRLabel();
			this.lblPrice = new DevExpress.XtraReports.UI.XRLabel();
			this.lblQuantity = new DevExpress.XtraReports.UI.XRLabel();
			this.lblAmount = new DevExpress.XtraReports.UI.XRLabel();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblGross = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTax = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblNet = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblPaid = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblBalance = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLine2 = new DevExpress.XtraReports.UI.XRLine();
			this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// ReportHeader
			// 
			this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.lblCompanyName,
																		this.lblCompanyAddress,
																		this.lblCompanyCSZ,
																		this.lblCompanyPhone,
																		this.xrLabel1,
																		this.xrLabel2,
																		this.lblInvoice,
																		this.xrLabel3,
																		this.lblDate,
																		this.xrLabel4,
																		this.lblMember,
																		this.xrLabel5,
																		this.lblSoldBy});
			this.ReportHeader.Height = 125;
			this.ReportHeader.Name = "ReportHeader";
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.lblCompanyName.Location = new System.Drawing.Point(8, 8);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.ParentStyleUsing.UseFont = false;
			this.lblCompanyName.Size = new System.Drawing.Size(400, 20);
			this.lblCompanyName.Text = "Sample Company";
			this.lblCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyName.WordWrap = false;
			// 
			// lblCompanyAddress
			// 
			this.lblCompanyAddress.Location = new System.Drawing.Point(8, 28);
			this.lblCompanyAddress.Name = "lblCompanyAddress";
			this.lblCompanyAddress.Size = new System.Drawing.Size(400, 17);
			this.lblCompanyAddress.Text = "309 Sample Address";
			this.lblCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyAddress.WordWrap = false;
			// 
			// lblCompanyCSZ
			// 
			this.lblCompanyCSZ.Location = new System.Drawing.Point(8, 45);
			this.lblCompanyCSZ.Name = "lblCompanyCSZ";
			this.lblCompanyCSZ.Size = new System.Drawing.Size(400, 17);
			this.lblCompanyCSZ.Text = "Sample, TX 78333";
			this.lblCompanyCSZ.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyCSZ.WordWrap = false;
			// 
			// lblCompanyPhone
			// 
			this.lblCompanyPhone.Location = new System.Drawing.Point(8, 62);
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.Size = new System.Drawing.Size(400, 17);
			this.lblCompanyPhone.Text = "(555)555-0100";
			this.lblCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblCompanyPhone.WordWrap = false;
			// 
			// xrLabel1
			// 
			this.xrLabel1.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Bold);
			this.xrLabel1.Location = new System.Drawing.Point(500, 8);
			this.xrLabel1.Name = "xrLabel1";
			this.xrLabel1.ParentStyleUsing.UseFont = false;
			this.xrLabel1.Size = new System.Drawing.Size(241, 25);
			this.xrLabel1.Text = "INVOICE";
			this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel1.WordWrap = false;
			// 
			// xrLabel2
			// 
			this.xrLabel2.Location = new System.Drawing.Point(500, 45);
			this.xrLabel2.Name = "xrLabel2";
			this.xrLabel2.Size = new System.Drawing.Size(100, 17);
			this.xrLabel2.Text = "Invoice #:";
			this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel2.WordWrap = false;
			// 
			// lblInvoice
			// 
			this.lblInvoice.Location = new System.Drawing.Point(605, 45);
			this.lblInvoice.Name = "lblInvoice";
			this.lblInvoice.Size = new System.Drawing.Size(136, 17);
			this.lblInvoice.Text = "1";
			this.lblInvoice.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblInvoice.WordWrap = false;
			// 
			// xrLabel3
			// 
			this.xrLabel3.Location = new System.Drawing.Point(500, 62);
			this.xrLabel3.Name = "xrLabel3";
			this.xrLabel3.Size = new System.Drawing.Size(100, 17);
			this.xrLabel3.Text = "Date:";
			this.xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel3.WordWrap = false;
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(605, 62);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(136, 17);
			this.lblDate.Text = "01/01/2000";
			this.lblDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblDate.WordWrap = false;
			// 
			// xrLabel4
			// 
			this.xrLabel4.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.xrLabel4.Location = new System.Drawing.Point(8, 100);
			this.xrLabel4.Name = "xrLabel4";
			this.xrLabel4.ParentStyleUsing.UseFont = false;
			this.xrLabel4.Size = new System.Drawing.Size(80, 17);
			this.xrLabel4.Text = "Bill To:";
			this.xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel4.WordWrap = false;
			// 
			// lblMember
			// 
			this.lblMember.Location = new System.Drawing.Point(90, 100);
			this.lblMember.Name = "lblMember";
			this.lblMember.Size = new System.Drawing.Size(400, 17);
			this.lblMember.Text = "Sample Member";
			this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.lblMember.WordWrap = false;
			// 
			// xrLabel5
			// 
			this.xrLabel5.Location = new System.Drawing.Point(500, 100);
			this.xrLabel5.Name = "xrLabel5";
			this.xrLabel5.Size = new System.Drawing.Size(100, 17);
			this.xrLabel5.Text = "Sold By:";
			this.xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel5.WordWrap = false;
			// 
			// lblSoldBy
			// 
			this.lblSoldBy.Location = new System.Drawing.Point(605, 100);
			this.lblSoldBy.Name = "lblSoldBy";
			this.lblSoldBy.Size = new System.Drawing.Size(136, 17);
			this.lblSoldBy.Text = "Sample Attendant";
			this.lblSoldBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblSoldBy.WordWrap = false;
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.xrLabel6,
																		this.xrLabel7,
																		this.xrLabel8,
																		this.xrLabel9,
																		this.xrLine1});
			this.PageHeader.Height = 30;
			this.PageHeader.Name = "PageHeader";
			// 
			// xrLabel6
			// 
			this.xrLabel6.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel6.Location = new System.Drawing.Point(8, 8);
			this.xrLabel6.Name = "xrLabel6";
			this.xrLabel6.ParentStyleUsing.UseFont = false;
			this.xrLabel6.Size = new System.Drawing.Size(400, 17);
			this.xrLabel6.Text = "Description";
			this.xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel6.WordWrap = false;
			// 
			// xrLabel7
			// 
			this.xrLabel7.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel7.Location = new System.Drawing.Point(420, 8);
			this.xrLabel7.Name = "xrLabel7";
			this.xrLabel7.ParentStyleUsing.UseFont = false;
			this.xrLabel7.Size = new System.Drawing.Size(100, 17);
			this.xrLabel7.Text = "Price";
			this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel7.WordWrap = false;
			// 
			// xrLabel8
			// 
			this.xrLabel8.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel8.Location = new System.Drawing.Point(530, 8);
			this.xrLabel8.Name = "xrLabel8";
			this.xrLabel8.ParentStyleUsing.UseFont = false;
			this.xrLabel8.Size = new System.Drawing.Size(80, 17);
			this.xrLabel8.Text = "Quantity";
			this.xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel8.WordWrap = false;
			// 
			// xrLabel9
			// 
			this.xrLabel9.Font = new System.Drawing.Font("Times New Roman", 9.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.xrLabel9.Location = new System.Drawing.Point(620, 8);
			this.xrLabel9.Name = "xrLabel9";
			this.xrLabel9.ParentStyleUsing.UseFont = false;
			this.xrLabel9.Size = new System.Drawing.Size(121, 17);
			this.xrLabel9.Text = "Amount";
			this.xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel9.WordWrap = false;
			// 
			// xrLine1
			// 
			this.xrLine1.Location = new System.Drawing.Point(8, 25);
			this.xrLine1.Name = "xrLine1";
			this.xrLine1.Size = new System.Drawing.Size(733, 5);
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.lblDescription,
																		this.lblPrice,
																		this.lblQuantity,
																		this.lblAmount});
			this.Detail.Height = 17;
			this.Detail.Name = "Detail";
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(400, 17);
			this.lblDescription.Text = "Sample Item";
			this.lblDescription.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lblPrice
			// 
			this.lblPrice.Location = new System.Drawing.Point(420, 0);
			this.lblPrice.Name = "lblPrice";
			this.lblPrice.Size = new System.Drawing.Size(100, 17);
			this.lblPrice.Text = "40.00";
			this.lblPrice.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblPrice.WordWrap = false;
			// 
			// lblQuantity
			// 
			this.lblQuantity.Location = new System.Drawing.Point(530, 0);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(80, 17);
			this.lblQuantity.Text = "1";
			this.lblQuantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblQuantity.WordWrap = false;
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(620, 0);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(121, 17);
			this.lblAmount.Text = "40.00";
			this.lblAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblAmount.WordWrap = false;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																		this.xrLabel10,
																		this.lblGross,
																		this.xrLabel11,
																		this.lblTax,
																		this.xrLabel12,
																		this.lblNet,
																		this.xrLabel13,
																		this.lblPaid,
																		this.xrLabel14,
																		this.lblBalance,
																		this.xrLine2});
			this.ReportFooter.Height = 100;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// xrLabel10
			// 
			this.xrLabel10.Location = new System.Drawing.Point(500, 12);
			this.xrLabel10.Name = "xrLabel10";
			this.xrLabel10.Size = new System.Drawing.Size(110, 17);
			this.xrLabel10.Text = "Subtotal";
			this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel10.WordWrap = false;
			// 
			// lblGross
			// 
			this.lblGross.Location = new System.Drawing.Point(620, 12);
			this.lblGross.Name = "lblGross";
			this.lblGross.Size = new System.Drawing.Size(121, 17);
			this.lblGross.Text = "40.00";
			this.lblGross.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblGross.WordWrap = false;
			// 
			// xrLabel11
			// 
			this.xrLabel11.Location = new System.Drawing.Point(500, 29);
			this.xrLabel11.Name = "xrLabel11";
			this.xrLabel11.Size = new System.Drawing.Size(110, 17);
			this.xrLabel11.Text = "Tax";
			this.xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel11.WordWrap = false;
			// 
			// lblTax
			// 
			this.lblTax.Location = new System.Drawing.Point(620, 29);
			this.lblTax.Name = "lblTax";
			this.lblTax.Size = new System.Drawing.Size(121, 17);
			this.lblTax.Text = "3.30";
			this.lblTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblTax.WordWrap = false;
			// 
			// xrLabel12
			// 
			this.xrLabel12.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.xrLabel12.Location = new System.Drawing.Point(500, 46);
			this.xrLabel12.Name = "xrLabel12";
			this.xrLabel12.ParentStyleUsing.UseFont = false;
			this.xrLabel12.Size = new System.Drawing.Size(110, 17);
			this.xrLabel12.Text = "Total";
			this.xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel12.WordWrap = false;
			// 
			// lblNet
			// 
			this.lblNet.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblNet.Location = new System.Drawing.Point(620, 46);
			this.lblNet.Name = "lblNet";
			this.lblNet.ParentStyleUsing.UseFont = false;
			this.lblNet.Size = new System.Drawing.Size(121, 17);
			this.lblNet.Text = "43.30";
			this.lblNet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblNet.WordWrap = false;
			// 
			// xrLabel13
			// 
			this.xrLabel13.Location = new System.Drawing.Point(500, 63);
			this.xrLabel13.Name = "xrLabel13";
			this.xrLabel13.Size = new System.Drawing.Size(110, 17);
			this.xrLabel13.Text = "Paid";
			this.xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel13.WordWrap = false;
			// 
			// lblPaid
			// 
			this.lblPaid.Location = new System.Drawing.Point(620, 63);
			this.lblPaid.Name = "lblPaid";
			this.lblPaid.Size = new System.Drawing.Size(121, 17);
			this.lblPaid.Text = "43.30";
			this.lblPaid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblPaid.WordWrap = false;
			// 
			// xrLabel14
			// 
			this.xrLabel14.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.xrLabel14.Location = new System.Drawing.Point(500, 80);
			this.xrLabel14.Name = "xrLabel14";
			this.xrLabel14.ParentStyleUsing.UseFont = false;
			this.xrLabel14.Size = new System.Drawing.Size(110, 17);
			this.xrLabel14.Text = "Balance Due";
			this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel14.WordWrap = false;
			// 
			// lblBalance
			// 
			this.lblBalance.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblBalance.Location = new System.Drawing.Point(620, 80);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.ParentStyleUsing.UseFont = false;
			this.lblBalance.Size = new System.Drawing.Size(121, 17);
			this.lblBalance.Text = "0.00";
			this.lblBalance.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.lblBalance.WordWrap = false;
			// 
			// xrLine2
			// 
			this.xrLine2.Location = new System.Drawing.Point(500, 2);
			this.xrLine2.Name = "xrLine2";
			this.xrLine2.Size = new System.Drawing.Size(241, 8);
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
			this.xrPageInfo1.Location = new System.Drawing.Point(541, 4);
			this.xrPageInfo1.Name = "xrPageInfo1";
			this.xrPageInfo1.Size = new System.Drawing.Size(200, 17);
			this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// PurchaseReport
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		this.ReportHeader,
																		this.PageHeader,
																		this.Detail,
																		this.ReportFooter,
																		this.PageFooter});
			this.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
