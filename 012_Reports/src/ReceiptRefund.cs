/*
 * Builds a DevExpress refund receipt with a page header for company, refunding user and member
 * details, a detail band with item, quantity and amount per row, and a footer with no controls.
 * The constructor sets margins and the printer and hooks StartPrint. Unless a sample is requested,
 * it binds the labels to the first table of the purchase data set. In sample mode the designer
 * placeholder texts print instead. When printing starts and a printer name is set, the handler
 * passes that name to POSPrinter.CashRegisterOpen.
 */
namespace Reports
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using DevExpress.XtraReports.UI;
	using System.Drawing.Printing;
	/// <summary>
	/// Refund receipt report.
	/// </summary>
	public class ReceiptRefund : DevExpress.XtraReports.UI.XtraReport
	{
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
		private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
		private DevExpress.XtraReports.UI.XRLabel xrLabel8;
		private DevExpress.XtraReports.UI.XRLabel xrLabel10;
		private DevExpress.XtraReports.UI.XRLabel xrLabel12;
		private DevExpress.XtraReports.UI.XRLabel lblQuantity;
		private DevExpress.XtraReports.UI.XRLabel lblCompanyName;
		private DevExpress.XtraReports.UI.XRLabel lblCompanyAddress;
		private DevExpress.XtraReports.UI.XRLabel lblComanyCSZ;
		private DevExpress.XtraReports.UI.XRLabel lblCompanyPhone;
		private DevExpress.XtraReports.UI.XRLabel lblSoldBy;
		private DevExpress.XtraReports.UI.XRLabel lblMemberID;
		private DevExpress.XtraReports.UI.XRLabel lblMember;
		private DevExpress.XtraReports.UI.XRLabel lblItem;
		private DevExpress.XtraReports.UI.XRLabel lblAmount;
		private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
		/// <summary>
		/// Read by printingSystem_StartPrint; the empty default means no CashRegisterOpen call.
		/// </summary>
		private string _printer = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReceiptRefund(bool bSample, System.Data.DataRow DRCompany, System.Data.DataSet DSPurchase, string sRefund, string printer, MISLib.Objects.PrintingMargins margins)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _printer = printer;
			// Replaces the designer margins of 25, 25, 0, 25 that InitializeComponent set just
			// before.
			Margins.Left = Convert.ToInt32(margins.Left);
			Margins.Right = Convert.ToInt32(margins.Right);
			Margins.Top = Convert.ToInt32(margins.Top);
			Margins.Bottom = Convert.ToInt32(margins.Bottom);
			PrinterName  = printer;
			// The handler subscribes on every construction, so each StartPrint of this report's
			// printing system runs it.
			PrintingSystem.StartPrint += new DevExpress.XtraPrinting.PrintDocumentEventHandler(printingSystem_StartPrint);

			// In sample mode DRCompany and DSPurchase are not read, and the labels keep their
			// designer texts.
			if (!bSample)
			{
				this.DataSource = DSPurchase.Tables[0].DefaultView;
				this.lblCompanyName.Text = DRCompany["Name"].ToString();
				this.lblCompanyAddress.Text = DRCompany["Address"].ToString();
				this.lblComanyCSZ.Text = DRCompany["City"].ToString() + " " + DRCompany["State"].ToString() + " " + DRCompany["Zip"].ToString();
				this.lblCompanyPhone.Text = DRCompany["Phone"].ToString();

				// Taken once from the first row of the view rather than bound, so an empty table
				// throws here.
				this.lblSoldBy.Text = DSPurchase.Tables[0].DefaultView[0]["UserInfo"].ToString();
				this.lblMember.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "FullName");
				this.lblMemberID.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "MEM_ID_USER");

				this.lblItem.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Description");
				this.lblQuantity.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Quantity");
				this.lblAmount.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Amount");
				// Shows two decimals, so 40 prints as 40.00 and 3.5 as 3.50.
				this.lblAmount.DataBindings["Text"].FormatString = "{0:0.00}";
			}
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
			this.lblCompanyPhone = new DevExpress.XtraReports.UI.XRLabel();
			this.lblComanyCSZ = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyAddress = new DevExpress.XtraReports.UI.XRLabel();
			this.lblCompanyName = new DevExpress.XtraReports.UI.XRLabel();
			this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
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
																							this.lblCompanyPhone,
																							this.lblComanyCSZ,
																							this.lblCompanyAddress,
																							this.lblCompanyName});
			this.PageHeader.Height = 199;
			this.PageHeader.Name = "PageHeader";
			// 
			// xrPageInfo1
			// 
			this.xrPageInfo1.Format = "{0:MM/dd/yyyy h:mm tt}";
			this.xrPageInfo1.Location = new System.Drawing.Point(0, 90);
			this.xrPageInfo1.Name = "xrPageInfo1";
			this.xrPageInfo1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
			this.xrPageInfo1.Size = new System.Drawing.Size(250, 17);
			this.xrPageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// lblMember
			// 
			this.lblMember.Location = new System.Drawing.Point(100, 178);
			this.lblMember.Name = "lblMember";
			this.lblMember.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblMember.Size = new System.Drawing.Size(150, 17);
			this.lblMember.Text = "Sample Member";
			this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel12
			// 
			this.xrLabel12.Location = new System.Drawing.Point(17, 159);
			this.xrLabel12.Name = "xrLabel12";
			this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel12.Size = new System.Drawing.Size(67, 17);
			this.xrLabel12.Text = "Member #:";
			// 
			// lblMemberID
			// 
			this.lblMemberID.Location = new System.Drawing.Point(100, 159);
			this.lblMemberID.Name = "lblMemberID";
			this.lblMemberID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblMemberID.Size = new System.Drawing.Size(150, 17);
			this.lblMemberID.Text = "1";
			this.lblMemberID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel10
			// 
			this.xrLabel10.Location = new System.Drawing.Point(17, 178);
			this.xrLabel10.Name = "xrLabel10";
			this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel10.Size = new System.Drawing.Size(67, 17);
			this.xrLabel10.Text = "Member:";
			// 
			// lblSoldBy
			// 
			this.lblSoldBy.Location = new System.Drawing.Point(100, 129);
			this.lblSoldBy.Name = "lblSoldBy";
			this.lblSoldBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblSoldBy.Size = new System.Drawing.Size(150, 17);
			this.lblSoldBy.Text = "Sample Attendant";
			this.lblSoldBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel8
			// 
			this.xrLabel8.Location = new System.Drawing.Point(17, 129);
			this.xrLabel8.Name = "xrLabel8";
			this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel8.Size = new System.Drawing.Size(91, 17);
			this.xrLabel8.Text = "Refunded By:";
			// 
			// lblCompanyPhone
			// 
			this.lblCompanyPhone.Location = new System.Drawing.Point(0, 53);
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCompanyPhone.Size = new System.Drawing.Size(250, 17);
			this.lblCompanyPhone.Text = "(555)555-0100";
			this.lblCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// lblComanyCSZ
			// 
			this.lblComanyCSZ.Location = new System.Drawing.Point(0, 36);
			this.lblComanyCSZ.Name = "lblComanyCSZ";
			this.lblComanyCSZ.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblComanyCSZ.Size = new System.Drawing.Size(250, 17);
			this.lblComanyCSZ.Text = "Sample, TX 78333";
			this.lblComanyCSZ.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// lblCompanyAddress
			// 
			this.lblCompanyAddress.Location = new System.Drawing.Point(0, 18);
			this.lblCompanyAddress.Name = "lblCompanyAddress";
			this.lblCompanyAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCompanyAddress.Size = new System.Drawing.Size(250, 17);
			this.lblCompanyAddress.Text = "309 Sample Address";
			this.lblCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Location = new System.Drawing.Point(0, 0);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.lblCompanyName.Size = new System.Drawing.Size(248, 17);
			this.lblCompanyName.Text = "Sample Company";
			this.lblCompanyName.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// ReportFooter
			// 
			this.ReportFooter.Height = 25;
			this.ReportFooter.Name = "ReportFooter";
			// 
			// ReceiptRefund
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
																		 this.Detail,
																		 this.PageHeader,
																		 this.ReportFooter});
			this.Margins = new System.Drawing.Printing.Margins(25, 25, 0, 25);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
        private void printingSystem_StartPrint(object sender, DevExpress.XtraPrinting.PrintDocumentEventArgs e)
        {
            // Only a non-empty name set in the constructor leads to the CashRegisterOpen call.
            if (_printer != "")
                POSPrinter.CashRegisterOpen(_printer);
        }
	}
}
