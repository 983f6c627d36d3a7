/*
 * Builds a point-of-sale receipt report from a company row and a purchase DataSet. Line items
 * repeat in the detail band, while company, invoice, attendant and member details sit in the page
 * header and totals in the report footer. In sample mode no data is bound, so the layout prints
 * with the designer's placeholder text. Starting a print job calls POSPrinter.CashRegisterOpen
 * with the chosen printer name.
 */
namespace Reports
{
	using System;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using MISLib;
	using MISLib.Objects;
	using Microsoft.VisualBasic;
	using System.Data;
	
	/// <summary>
	/// Point-of-sale receipt report.
	/// </summary>
	public class Receipt : DevExpress.XtraReports.UI.XtraReport
	{
		#region Fields
		/// <summary>
		/// Printer name kept for the StartPrint handler, which skips its call when this is an empty
		/// string.
		/// </summary>
		private string _printer;
		#endregion
		
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.XRLabel xrLabel6;
		private DevExpress.XtraReports.UI.XRLabel xrLabel8;
		private DevExpress.XtraReports.UI.XRLabel xrLabel10;
		private DevExpress.XtraReports.UI.XRLabel xrLabel12;
		private DevExpress.XtraReports.UI.XRLabel lblQuantity;
		private DevExpress.XtraReports.UI.XRLabel xrLabel14;
		private DevExpress.XtraReports.UI.XRLabel xrLabel17;
		private DevExpress.XtraReports.UI.XRLabel xrLabel19;
		private DevExpress.XtraReports.UI.XRLabel xrLabel23;
		private DevExpress.XtraReports.UI.XRLabel lblCompanyName;
		private DevExpress.XtraReports.UI.XRLabel lblCompanyAddress;
		private DevExpress.XtraReports.UI.XRLabel lblComanyCSZ;
		private DevExpress.XtraReports.UI.XRLabel lblCompanyPhone;
		private DevExpress.XtraReports.UI.XRLabel BCInventoryID;
		private DevExpress.XtraReports.UI.XRLabel lblSoldBy;
		private DevExpress.XtraReports.UI.XRLabel lblMemberID;
		private DevExpress.XtraReports.UI.XRLabel lblMember;
		private DevExpress.XtraReports.UI.XRLabel lblItem;
		private DevExpress.XtraReports.UI.XRLabel lblAmount;
		private DevExpress.XtraReports.UI.XRLabel lblGross;
		private DevExpress.XtraReports.UI.XRLabel lblTax;
		private DevExpress.XtraReports.UI.XRLabel lblDiscount;
		private DevExpress.XtraReports.UI.XRLabel lblNet;
		private DevExpress.XtraReports.UI.XRLabel lblPaid;
		private DevExpress.XtraReports.UI.XRLabel lblChange;
		private DevExpress.XtraReports.UI.XRLabel lblTaxHeader;
		private DevExpress.XtraReports.UI.XRLabel lblPurchaseType;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// With bSample true, only the margins, printer and print hook are set, and the placeholder
		/// text stays. Otherwise the first table of DSPurchase becomes the data source, and it
		/// needs at least one row because the sold-by text is read from row 0.
		/// </summary>
		public Receipt(bool bSample, DataRow DRCompany, DataSet DSPurchase, string sChange,string sPaid,string sTax,string sPaymentType, string printer, PrintingMargins margins)
		{
			InitializeComponent();
			_printer = printer;

			// Runs after InitializeComponent, so these margins replace the designer's 25, 25, 0,
			// 25.
			Margins.Left = margins.Left;
			Margins.Right = margins.Right;
			Margins.Top = margins.Top;
			Margins.Bottom = margins.Bottom;

			this.PrinterName = printer;
			// The handler is attached to this report's own PrintingSystem, so it fires when this
			// receipt starts printing.
			this.PrintingSystem.StartPrint += new DevExpress.XtraPrinting.PrintDocumentEventHandler(this.printingSystem_StartPrint);

			if (!bSample)
			{
				this.DataSource = DSPurchase.Tables[0].DefaultView;

				lblCompanyName.Text = DRCompany["Name"].ToString();
				lblCompanyAddress.Text = DRCompany["Address"].ToString();
				// Parts are joined with single spaces and no comma: City "Sample", State "TX", Zip
				// "78333" gives "Sample TX 78333".
				lblComanyCSZ.Text = DRCompany["City"].ToString() + " " + DRCompany["State"].ToString() + " " + DRCompany["Zip"].ToString();
				lblCompanyPhone.Text = DRCompany["Phone"].ToString();
				// Sold-by is copied once as plain text from the first row rather than bound like
				// the fields below.
				lblSoldBy.Text = DSPurchase.Tables[0].DefaultView[0]["UserInfo"].ToString();
				// Of the bound labels, only item, quantity and amount are in the detail band,
				// which repeats once per row of the view.
				lblMember.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"FullName");
				lblMemberID.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"MEM_ID_USER");
				lblItem.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Description");
				lblQuantity.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Quantity");
				lblAmount.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Amount");
				// The format gives two decimals: 40 shows as "40.00" and 3.3 as "3.30".
				lblAmount.DataBindings["Text"].FormatString = "{0:0.00}";
				lblGross.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Gross");
				lblGross.DataBindings["Text"].FormatString = "{0:0.00}";
				lblTax.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Tax");
				lblTax.DataBindings["Text"].FormatString = "{0:0.00}";
				lblNet.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Net");
				lblNet.DataBindings["Text"].FormatString = "{0:0.00}";
				lblDiscount.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Discount");
				lblDiscount.DataBindings["Text"].FormatString = "{0:0.00}";
				BCInventoryID.DataBindings.Add("Text",DSPurchase.Tables[0].DefaultView,"Purchase_ID");
				lblPaid.Text = sPaid;
				lblChange.Text = sChange;
				lblTaxHeader.Text= sTax;
				// sPaymentType must not be null; "cash" prints as "CASH TEND".
				lblPurchaseType.Text= sPaymentType.ToUpper() + " TEND";
			}

		}
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is released here, and only when disposing is true; the
			// base class handles the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Detail = new DevExpress.XtraReports.UI.DetailBand();
			this.lblItem = new DevExpress.XtraReports.UI.XRLabel();
			this.lblQuantity = new DevExpress.XtraReports.UI.XRLabel();
			this.lblAmount = new DevExpress.XtraReports.UI.XRLabel();
			this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
			this.xrPageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
			this.lblMember = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblMemberID = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblSoldBy = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			this.BCInventoryID = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyPhone = new DevExpress.XtraReports.UI.XRLabel();
			this.lblComanyCSZ = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
			this.lblChange = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblPaid = new DevExpress.XtraReports.UI.XRLabel();
			this.lblPurchaseType = new DevExpress.XtraReports.UI.XRLabel();
			this.lblNet = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblDiscount = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTax = new DevExpress.XtraReports.UI.XRLabel();
			this.lblTaxHeader = new DevExpress.XtraReports.UI.XRLabel();
			this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
			this.lblGross = new DevExpress.XtraReports.UI.XRLabel();
			
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																						 this.lblItem,
																						 this.lblQuantity,
																						 this.lblAmount});
			this.Detail.Height = 21;
			this.Detail.Name = "Detail";
			// 
			// lblItem
			// 
			this.lblItem.Location = new System.Drawing.Point(17, 0);
			this.lblItem.Name = "lblItem";
			this.lblItem.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblItem.Size = new System.Drawing.Size(142, 17);
			this.lblItem.Text = "Sample Item";
			this.lblItem.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// lblQuantity
			// 
			this.lblQuantity.Location = new System.Drawing.Point(158, 0);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblQuantity.Size = new System.Drawing.Size(25, 17);
			this.lblQuantity.Text = "1";
			this.lblQuantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new System.Drawing.Point(184, 0);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblAmount.Size = new System.Drawing.Size(49, 17);
			this.lblAmount.Text = "40.00";
			this.lblAmount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// PageHeader
			// 
			this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							 this.xrPageInfo1,
																							 this.lblMember,
																							 this.xrLabel12,
																							 this.lblMemberID,
																							 this.xrLabel10,
																							 this.lblSoldBy,
																							 this.xrLabel8,
																							 this.BCInventoryID,
																							 this.xrLabel6,
																							 this.lblCompanyPhone,
																							 this.lblComanyCSZ,
																							 this.lblCompanyAddress,
																							 this.lblCompanyName});
			this.PageHeader.Height = 224;
			this.PageHeader.Name = "PageHeader";
			// 
			// xrPageInfo1
			// 
			this.xrPageInfo1.Format = "{0:MM/dd/yyyy h:mm tt}";
			this.xrPageInfo1.Location = new System.Drawing.Point(8, 91);
			this.xrPageInfo1.Name = "xrPageInfo1";
			this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			this.xrPageInfo1.Size = new System.Drawing.Size(250, 17);
			this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// lblMember
			// 
			this.lblMember.Location = new System.Drawing.Point(92, 196);
			this.lblMember.Name = "lblMember";
			this.lblMember.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblMember.Size = new System.Drawing.Size(167, 17);
			this.lblMember.Text = "Sample Member";
			this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel12
			// 
			this.xrLabel12.Location = new System.Drawing.Point(25, 177);
			this.xrLabel12.Name = "xrLabel12";
			this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel12.Size = new System.Drawing.Size(67, 17);
			this.xrLabel12.Text = "Member #:";
			// 
			// lblMemberID
			// 
			this.lblMemberID.Location = new System.Drawing.Point(92, 177);
			this.lblMemberID.Name = "lblMemberID";
			this.lblMemberID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblMemberID.Size = new System.Drawing.Size(167, 17);
			this.lblMemberID.Text = "1";
			this.lblMemberID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel10
			// 
			this.xrLabel10.Location = new System.Drawing.Point(25, 196);
			this.xrLabel10.Name = "xrLabel10";
			this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel10.Size = new System.Drawing.Size(67, 17);
			this.xrLabel10.Text = "Member:";
			// 
			// lblSoldBy
			// 
			this.lblSoldBy.Location = new System.Drawing.Point(92, 147);
			this.lblSoldBy.Name = "lblSoldBy";
			this.lblSoldBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblSoldBy.Size = new System.Drawing.Size(167, 17);
			this.lblSoldBy.Text = "Sample Attendant";
			this.lblSoldBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel8
			// 
			this.xrLabel8.Location = new System.Drawing.Point(25, 147);
			this.xrLabel8.Name = "xrLabel8";
			this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel8.Size = new System.Drawing.Size(67, 17);
			this.xrLabel8.Text = "Sold By:";
			// 
			// BCInventoryID
			// 
			this.BCInventoryID.Location = new System.Drawing.Point(92, 128);
			this.BCInventoryID.Name = "BCInventoryID";
			this.BCInventoryID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.BCInventoryID.Size = new System.Drawing.Size(167, 17);
			this.BCInventoryID.Text = "1";
			this.BCInventoryID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel6
			// 
			this.xrLabel6.Location = new System.Drawing.Point(25, 128);
			this.xrLabel6.Name = "xrLabel6";
			this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel6.Size = new System.Drawing.Size(67, 17);
			this.xrLabel6.Text = "Invoice #:";
			// 
			// lblCompanyPhone
			// 
			this.lblCompanyPhone.Location = new System.Drawing.Point(8, 54);
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCompanyPhone.Size = new System.Drawing.Size(250, 17);
			this.lblCompanyPhone.Text = "(555)555-0100";
			this.lblCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// lblComanyCSZ
			// 
			this.lblComanyCSZ.Location = new System.Drawing.Point(8, 36);
			this.lblComanyCSZ.Name = "lblComanyCSZ";
			this.lblComanyCSZ.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblComanyCSZ.Size = new System.Drawing.Size(250, 17);
			this.lblComanyCSZ.Text = "Sample, TX 78333";
			this.lblComanyCSZ.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// lblCompanyAddress
			// 
			this.lblCompanyAddress.Location = new System.Drawing.Point(8, 18);
			this.lblCompanyAddress.Name = "lblCompanyAddress";
			this.lblCompanyAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCompanyAddress.Size = new System.Drawing.Size(250, 17);
			this.lblCompanyAddress.Text = "309 Sample Address";
			this.lblCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Location = new System.Drawing.Point(8, 0);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCompanyName.Size = new System.Drawing.Size(250, 17);
			this.lblCompanyName.Text = "Sample Company";
			this.lblCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.lblChange,
																							  this.xrLabel23,
																							  this.lblPaid,
																							  this.lblPurchaseType,
																							  this.lblNet,
																							  this.xrLabel19,
																							  this.lblDiscount,
																							  this.xrLabel17,
																							  this.lblTax,
																							  this.lblTaxHeader,
																							  this.xrLabel14,
																							  this.lblGross});
			this.ReportFooter.Height = 157;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// lblChange
			// 
			this.lblChange.Location = new System.Drawing.Point(150, 125);
			this.lblChange.Name = "lblChange";
			this.lblChange.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblChange.Size = new System.Drawing.Size(83, 17);
			this.lblChange.Text = "0.00";
			this.lblChange.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel23
			// 
			this.xrLabel23.Location = new System.Drawing.Point(25, 125);
			this.xrLabel23.Name = "xrLabel23";
			this.xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel23.Size = new System.Drawing.Size(124, 17);
			this.xrLabel23.Text = "CHANGE DUE";
			this.xrLabel23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lblPaid
			// 
			this.lblPaid.Location = new System.Drawing.Point(150, 105);
			this.lblPaid.Name = "lblPaid";
			this.lblPaid.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblPaid.Size = new System.Drawing.Size(83, 17);
			this.lblPaid.Text = "43.30";
			this.lblPaid.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lblPurchaseType
			// 
			this.lblPurchaseType.Location = new System.Drawing.Point(25, 105);
			this.lblPurchaseType.Name = "lblPurchaseType";
			this.lblPurchaseType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblPurchaseType.Size = new System.Drawing.Size(124, 17);
			this.lblPurchaseType.Text = "CASH TEND";
			this.lblPurchaseType.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lblNet
			// 
			this.lblNet.Location = new System.Drawing.Point(150, 85);
			this.lblNet.Name = "lblNet";
			this.lblNet.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblNet.Size = new System.Drawing.Size(83, 17);
			this.lblNet.Text = "43.30";
			this.lblNet.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrLabel19
			// 
			this.xrLabel19.Location = new System.Drawing.Point(25, 85);
			this.xrLabel19.Name = "xrLabel19";
			this.xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel19.Size = new System.Drawing.Size(124, 17);
			this.xrLabel19.Text = "TOTAL";
			this.xrLabel19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lblDiscount
			// 
			this.lblDiscount.Location = new System.Drawing.Point(150, 27);
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblDiscount.Size = new System.Drawing.Size(83, 17);
			this.lblDiscount.Text = "0.00";
			this.lblDiscount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel17
			// 
			this.xrLabel17.Location = new System.Drawing.Point(25, 46);
			this.xrLabel17.Name = "xrLabel17";
			this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel17.Size = new System.Drawing.Size(124, 17);
			this.xrLabel17.Text = "SUBTOTAL";
			this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lblTax
			// 
			this.lblTax.Location = new System.Drawing.Point(150, 66);
			this.lblTax.Name = "lblTax";
			this.lblTax.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblTax.Size = new System.Drawing.Size(83, 17);
			this.lblTax.Text = "3.30";
			this.lblTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// lblTaxHeader
			// 
			this.lblTaxHeader.Location = new System.Drawing.Point(25, 66);
			this.lblTaxHeader.Name = "lblTaxHeader";
			this.lblTaxHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblTaxHeader.Size = new System.Drawing.Size(124, 17);
			this.lblTaxHeader.Text = "TAX  8.25%";
			this.lblTaxHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// xrLabel14
			// 
			this.xrLabel14.Location = new System.Drawing.Point(25, 26);
			this.xrLabel14.Name = "xrLabel14";
			this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel14.Size = new System.Drawing.Size(124, 17);
			this.xrLabel14.Text = "DISCOUNT";
			this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			// 
			// lblGross
			// 
			this.lblGross.Location = new System.Drawing.Point(150, 47);
			this.lblGross.Name = "lblGross";
			this.lblGross.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblGross.Size = new System.Drawing.Size(83, 17);
			this.lblGross.Text = "40.00";
			this.lblGross.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// Receipt
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail,
																		 this.PageHeader,
																		 this.ReportFooter});
			this.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margins = new System.Drawing.Printing.Margins(25, 25, 0, 25);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			
		}
		#endregion

		private void printingSystem_StartPrint(object sender, DevExpress.XtraPrinting.PrintDocumentEventArgs e)
		{
			// Called at print start; an empty printer name leaves POSPrinter untouched.
			if(_printer != "")
				POSPrinter.CashRegisterOpen(_printer);
		}
	}
}
