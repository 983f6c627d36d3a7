/*
 * Builds a printable DevExpress receipt for a credit purchase that ends in a signature line. The
 * page header shows company details, date and time, invoice number, seller and member. The detail
 * band prints one row per item with description, quantity and amount. The report footer holds
 * discount, subtotal, tax, total, tendered amount, account number, and an "X" above a line. The
 * constructor lays out the designer controls, applies margins and the printer, and outside sample
 * mode fills the labels from a company row and the first table of the purchase dataset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Reports
{
    public class ReceiptCreditSignature : XtraReport
    {
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private XRLabel xrLabel6;
        private XRLabel xrLabel8;
        private XRLabel xrLabel10;
        private XRLabel xrLabel12;
        private XRLabel lblQuantity;
        private XRLabel xrLabel14;
        private XRLabel xrLabel17;
        private XRLabel xrLabel19;
        private XRLabel lblCompanyName;
        private XRLabel lblCompanyAddress;
        private XRLabel lblComanyCSZ;
        private XRLabel lblCompanyPhone;
        private XRLabel BCInventoryID;
        private XRLabel lblSoldBy;
        private XRLabel lblMemberID;
        private XRLabel lblMember;
        private XRLabel lblItem;
        private XRLabel lblAmount;
        private XRLabel lblGross;
        private XRLabel lblTax;
        private XRLabel lblDiscount;
        private XRLabel lblNet;
        private XRLabel lblPaid;
        private XRLabel lblTaxHeader;
        private XRLabel lblPurchaseType;
        private XRPageInfo xrPageInfo1;
        private XRLabel lblCreditNum;
        private XRLabel xrLabel1;
        private XRLabel xrLabel2;
        private XRLine xrLine1;
        /// <summary>
        /// Receives the printer name from the constructor; the same value is also given to
        /// PrinterName.
        /// </summary>
        private string _printer = string.Empty;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ReceiptCreditSignature(bool bSample, DataRow DRCompany, System.Data.DataSet DSPurchase, string sTax, string sPaymentType,
                                 string printer, string sCredit, MISLib.Objects.PrintingMargins margins)
        {
            // Must run first: it creates every label and band, so setting Text or bindings before
            // it would hit null fields.
            InitializeComponent();
            _printer = printer;

            // Runs after InitializeComponent so these caller margins replace the designer's 25,
            // 25, 0, 25.
            Margins.Left = margins.Left;
            Margins.Right = margins.Right;
            Margins.Top = margins.Top;
            Margins.Bottom = margins.Bottom;

            PrinterName = printer;

            // In sample mode no data source is set and DRCompany and DSPurchase are never read, so
            // the designer placeholder texts such as "Sample Company" print instead.
            if (!bSample)
            {
                // Setting this view as DataSource makes the Detail band repeat once per row of the
                // view.
                DataSource = DSPurchase.Tables[0].DefaultView;
                lblCompanyName.Text = DRCompany["Name"].ToString();
                lblCompanyAddress.Text = DRCompany["Address"].ToString();
                // Joined with single spaces and no comma, e.g. "Austin", "TX", "78701" gives
                // "Austin TX 78701".
                lblComanyCSZ.Text = DRCompany["City"].ToString() + " " + DRCompany["State"].ToString() + " " + DRCompany["Zip"].ToString();
                lblCompanyPhone.Text = DRCompany["Phone"].ToString();
                // Read once from row 0 rather than bound, so an empty view throws here.
                lblSoldBy.Text = DSPurchase.Tables[0].DefaultView[0]["UserInfo"].ToString();
                // Every binding uses the same view as DataSource, so the labels follow the
                // report's current row.
                lblMember.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "FullName");
                lblMemberID.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "MEM_ID_USER");
                lblItem.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Description");
                lblQuantity.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Quantity");
                lblAmount.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Amount");
                // Shows two decimals, e.g. 3.3 prints as "3.30"; the same format is applied to
                // each money label below.
                lblAmount.DataBindings["Text"].FormatString = "{0:0.00}";
                lblGross.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Gross");
                lblGross.DataBindings["Text"].FormatString = "{0:0.00}";
                lblTax.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Tax");
                lblTax.DataBindings["Text"].FormatString = "{0:0.00}";
                lblNet.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Net");
                lblNet.DataBindings["Text"].FormatString = "{0:0.00}";
                lblPaid.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Paid");
                lblPaid.DataBindings["Text"].FormatString = "{0:0.00}";
                lblDiscount.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Discount");
                lblDiscount.DataBindings["Text"].FormatString = "{0:0.00}";
                // The "Invoice #" label shows Purchase_ID.
                BCInventoryID.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Purchase_ID");
                lblTaxHeader.Text = sTax;
                // Upper-cased with a suffix, e.g. "cash" becomes "CASH TEND"; a null sPaymentType
                // throws.
                lblPurchaseType.Text = sPaymentType.ToUpper() + " TEND";
                lblCreditNum.Text = sCredit;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, while the base
            // cleanup runs in both cases.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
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
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLine1 = new DevExpress.XtraReports.UI.XRLine();
            this.lblCreditNum = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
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
            this.PageHeader.Height = 216;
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
            this.lblMember.Location = new System.Drawing.Point(82, 195);
            this.lblMember.Name = "lblMember";
            this.lblMember.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMember.Size = new System.Drawing.Size(167, 17);
            this.lblMember.Text = "Sample Member";
            this.lblMember.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Location = new System.Drawing.Point(17, 176);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.Size = new System.Drawing.Size(67, 17);
            this.xrLabel12.Text = "Member #:";
            // 
            // lblMemberID
            // 
            this.lblMemberID.Location = new System.Drawing.Point(82, 176);
            this.lblMemberID.Name = "lblMemberID";
            this.lblMemberID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMemberID.Size = new System.Drawing.Size(167, 17);
            this.lblMemberID.Text = "1";
            this.lblMemberID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Location = new System.Drawing.Point(17, 195);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.Size = new System.Drawing.Size(67, 17);
            this.xrLabel10.Text = "Member:";
            // 
            // lblSoldBy
            // 
            this.lblSoldBy.Location = new System.Drawing.Point(83, 146);
            this.lblSoldBy.Name = "lblSoldBy";
            this.lblSoldBy.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSoldBy.Size = new System.Drawing.Size(167, 17);
            this.lblSoldBy.Text = "Sample Attendant";
            this.lblSoldBy.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Location = new System.Drawing.Point(17, 146);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.Size = new System.Drawing.Size(67, 17);
            this.xrLabel8.Text = "Sold By:";
            // 
            // BCInventoryID
            // 
            this.BCInventoryID.Location = new System.Drawing.Point(83, 127);
            this.BCInventoryID.Name = "BCInventoryID";
            this.BCInventoryID.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.BCInventoryID.Size = new System.Drawing.Size(167, 17);
            this.BCInventoryID.Text = "1";
            this.BCInventoryID.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel6
            // 
            this.xrLabel6.Location = new System.Drawing.Point(17, 127);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.Size = new System.Drawing.Size(67, 17);
            this.xrLabel6.Text = "Invoice #:";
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
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2,
            this.xrLine1,
            this.lblCreditNum,
            this.xrLabel1,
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
            this.ReportFooter.Height = 234;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // xrLabel2
            // 
            this.xrLabel2.Location = new System.Drawing.Point(25, 201);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.Size = new System.Drawing.Size(25, 12);
            this.xrLabel2.Text = "X";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLine1
            // 
            this.xrLine1.Location = new System.Drawing.Point(25, 212);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.Size = new System.Drawing.Size(208, 8);
            // 
            // lblCreditNum
            // 
            this.lblCreditNum.Location = new System.Drawing.Point(108, 142);
            this.lblCreditNum.Name = "lblCreditNum";
            this.lblCreditNum.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCreditNum.Size = new System.Drawing.Size(125, 17);
            this.lblCreditNum.Text = "43.30";
            this.lblCreditNum.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Location = new System.Drawing.Point(25, 142);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.Size = new System.Drawing.Size(83, 17);
            this.xrLabel1.Text = "ACCOUNT #";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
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
            this.lblDiscount.Location = new System.Drawing.Point(150, 25);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDiscount.Size = new System.Drawing.Size(83, 17);
            this.lblDiscount.Text = "0.00";
            this.lblDiscount.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel17
            // 
            this.xrLabel17.Location = new System.Drawing.Point(25, 44);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel17.Size = new System.Drawing.Size(124, 17);
            this.xrLabel17.Text = "SUBTOTAL";
            this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(150, 64);
            this.lblTax.Name = "lblTax";
            this.lblTax.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTax.Size = new System.Drawing.Size(83, 17);
            this.lblTax.Text = "3.30";
            this.lblTax.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // lblTaxHeader
            // 
            this.lblTaxHeader.Location = new System.Drawing.Point(25, 64);
            this.lblTaxHeader.Name = "lblTaxHeader";
            this.lblTaxHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTaxHeader.Size = new System.Drawing.Size(124, 17);
            this.lblTaxHeader.Text = "TAX  8.25%";
            this.lblTaxHeader.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel14
            // 
            this.xrLabel14.Location = new System.Drawing.Point(25, 25);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.Size = new System.Drawing.Size(124, 17);
            this.xrLabel14.Text = "DISCOUNT";
            this.xrLabel14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // lblGross
            // 
            this.lblGross.Location = new System.Drawing.Point(150, 44);
            this.lblGross.Name = "lblGross";
            this.lblGross.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblGross.Size = new System.Drawing.Size(83, 17);
            this.lblGross.Text = "40.00";
            this.lblGross.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // ReceiptCreditSignature
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.PageHeader,
            this.ReportFooter});
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 0, 25);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
