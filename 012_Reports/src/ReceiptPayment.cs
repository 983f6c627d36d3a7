/*
 * Builds a printable payment receipt for a member and uses the printer's start-of-print event to
 * open the cash register. The constructor applies the caller's margins and printer, then hooks
 * StartPrint. It then either leaves the designer's sample texts in place or fills the header from
 * the company row and binds the member and amount labels to the first table of the purchase data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Reports {
    public class ReceiptPayment : DevExpress.XtraReports.UI.XtraReport {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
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

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Printer name kept for the StartPrint handler. An empty value means no register call is
        /// made.
        /// </summary>
        private string _printer = string.Empty;

        public ReceiptPayment(bool bSample, DataRow DRCompany, DataSet DSPurchase, string sPaymentType, string printer, MISLib.Objects.PrintingMargins margins) {
            InitializeComponent();

            _printer = printer;

            // These assignments replace the 25, 25, 0, 25 margins set in InitializeComponent,
            // because that method has already run.
            Margins.Left = margins.Left;
            Margins.Right = margins.Right;
            Margins.Top = margins.Top;
            Margins.Bottom = margins.Bottom;

            PrinterName = printer;

            // Printing the report triggers printingSystem_StartPrint, which does the register
            // call. A preview alone does not.
            PrintingSystem.StartPrint +=new DevExpress.XtraPrinting.PrintDocumentEventHandler(printingSystem_StartPrint);
  

            // When bSample is true, DRCompany, DSPurchase and sPaymentType are never read, and the
            // labels keep texts such as "Sample Company".
            if (!bSample) {
                DataSource = DSPurchase.Tables[0].DefaultView;

                lblCompanyName.Text = DRCompany["Name"].ToString();
                lblCompanyAddress.Text = DRCompany["Address"].ToString();
                lblComanyCSZ.Text = DRCompany["City"].ToString() + " " + DRCompany["State"].ToString() + " " + DRCompany["Zip"].ToString();
                lblCompanyPhone.Text = DRCompany["Phone"].ToString();
                // Reads row 0 of the view, so the table needs at least one row here.
                lblSoldBy.Text = DSPurchase.Tables[0].DefaultView[0]["UserInfo"].ToString();


                lblMember.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "FullName");
                lblMemberID.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "MEM_ID_USER");
                // The type is upper-cased and then trimmed, so " cash " becomes "CASH PAYMENT".
                lblItem.Text = sPaymentType.ToUpper().Trim() + " PAYMENT";

                lblAmount.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Amount");
                // Formats the bound amount with two decimals, so 40 prints as "40.00" and 12.5 as
                // "12.50".
                lblAmount.DataBindings["Text"].FormatString = "{0:0.00}";
            }

        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.lblItem = new DevExpress.XtraReports.UI.XRLabel();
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
            this.lblAmount});
            this.Detail.Height = 21;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.SnapToBorderGrid = false;
            // 
            // lblItem
            // 
            this.lblItem.CanShrink = true;
            this.lblItem.Location = new System.Drawing.Point(17, 0);
            this.lblItem.Name = "lblItem";
            this.lblItem.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem.Size = new System.Drawing.Size(142, 17);
            this.lblItem.Text = "Sample Item";
            this.lblItem.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lblAmount
            // 
            this.lblAmount.CanShrink = true;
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
            this.PageHeader.Height = 198;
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
            this.lblMember.CanShrink = true;
            this.lblMember.Location = new System.Drawing.Point(82, 172);
            this.lblMember.Name = "lblMember";
            this.lblMember.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMember.Size = new System.Drawing.Size(167, 17);
            this.lblMember.Text = "Sample Member";
            this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.CanShrink = true;
            this.xrLabel12.Location = new System.Drawing.Point(17, 153);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.Size = new System.Drawing.Size(67, 17);
            this.xrLabel12.Text = "Member #:";
            // 
            // lblMemberID
            // 
            this.lblMemberID.CanShrink = true;
            this.lblMemberID.Location = new System.Drawing.Point(82, 153);
            this.lblMemberID.Name = "lblMemberID";
            this.lblMemberID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMemberID.Size = new System.Drawing.Size(167, 17);
            this.lblMemberID.Text = "1";
            this.lblMemberID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            this.xrLabel10.CanShrink = true;
            this.xrLabel10.Location = new System.Drawing.Point(17, 172);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.Size = new System.Drawing.Size(67, 17);
            this.xrLabel10.Text = "Member:";
            // 
            // lblSoldBy
            // 
            this.lblSoldBy.CanShrink = true;
            this.lblSoldBy.Location = new System.Drawing.Point(83, 123);
            this.lblSoldBy.Name = "lblSoldBy";
            this.lblSoldBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSoldBy.Size = new System.Drawing.Size(167, 17);
            this.lblSoldBy.Text = "Sample Attendant";
            this.lblSoldBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.CanShrink = true;
            this.xrLabel8.Location = new System.Drawing.Point(17, 123);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.Size = new System.Drawing.Size(67, 17);
            this.xrLabel8.Text = "Sold By:";
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.CanShrink = true;
            this.lblCompanyPhone.Location = new System.Drawing.Point(0, 53);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyPhone.Size = new System.Drawing.Size(250, 17);
            this.lblCompanyPhone.Text = "(555)555-0100";
            this.lblCompanyPhone.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblComanyCSZ
            // 
            this.lblComanyCSZ.CanShrink = true;
            this.lblComanyCSZ.Location = new System.Drawing.Point(0, 36);
            this.lblComanyCSZ.Name = "lblComanyCSZ";
            this.lblComanyCSZ.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblComanyCSZ.Size = new System.Drawing.Size(250, 17);
            this.lblComanyCSZ.Text = "Sample, TX 78333";
            this.lblComanyCSZ.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.CanShrink = true;
            this.lblCompanyAddress.Location = new System.Drawing.Point(0, 18);
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            this.lblCompanyAddress.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyAddress.Size = new System.Drawing.Size(250, 17);
            this.lblCompanyAddress.Text = "309 Sample Address";
            this.lblCompanyAddress.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.CanShrink = true;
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
            this.ReportFooter.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.ReportFooter.SnapToBorderGrid = false;
            this.ReportFooter.StyleName = "Heading";
            // 
            // ReceiptPayment
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.ReportFooter});
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 0, 25);
            this.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private void printingSystem_StartPrint(object sender, DevExpress.XtraPrinting.PrintDocumentEventArgs e)
        {
            // Opens the register only when a printer name was given.
            if (_printer != "") POSPrinter.CashRegisterOpen(_printer);
        }
    }
}
