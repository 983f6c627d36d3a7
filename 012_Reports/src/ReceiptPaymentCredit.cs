/*
 * Builds a printed credit-payment receipt as a DevExpress report. The constructor copies in the
 * margins and printer name and hooks the print-start event. Unless a sample is requested, it also
 * fills the company header from a data row and binds the member and amount labels to the first
 * table of the purchase data set. When printing starts, the handler opens the cash drawer on that
 * same printer. The designer code lays out the header, detail and footer bands, and its
 * placeholder text is what prints in sample mode.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MISLib.Objects;

namespace Reports
{
    public class ReceiptPaymentCredit : DevExpress.XtraReports.UI.XtraReport
    {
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
        private DevExpress.XtraReports.UI.XRLabel lblCreditNum;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private string _printer = string.Empty;
        private System.ComponentModel.Container components = null;

        public ReceiptPaymentCredit(bool bSample, System.Data.DataRow DRCompany,
                                    System.Data.DataSet DSPurchase, string sPaymentType, string printer, 
                                    string sCreditNum, PrintingMargins margins)
        {
            // Must come first, because it creates every band and label that the rest of the
            // constructor writes to or binds.
            InitializeComponent();

            // save the printer name for opening the cash drawer later...
            _printer = printer;
            // These assignments run after the designer's Margins(25, 25, 0, 25), so the caller's
            // margins always win.
            Margins.Left = margins.Left;
            Margins.Right = margins.Right;
            Margins.Top = margins.Top;
            Margins.Bottom = margins.Bottom;
            base.PrinterName = printer;

            // The handler reads _printer, which is already set by this point.
            PrintingSystem.StartPrint += printingSystem_StartPrint;

            // When bSample is true, neither DRCompany nor DSPurchase is read, so the designer
            // placeholders print as they are.
            if (!bSample)
            {
                // Data area...
                base.DataSource = DSPurchase.Tables[0].DefaultView;

                // Printing credit receipt is taken from facility records... 
                // using the logged on user...
                lblCompanyName.Text = DRCompany["Name"].ToString();
                lblCompanyAddress.Text = DRCompany["Address"].ToString();
                // Joined with single spaces and no comma, so City "Sample", State "TX" and Zip
                // "78333" give "Sample TX 78333".
                lblComanyCSZ.Text = DRCompany["City"] + " " + DRCompany["State"] + " " + DRCompany["Zip"];
                lblCompanyPhone.Text = DRCompany["Phone"].ToString();

                // Account info...
                lblSoldBy.Text = DSPurchase.Tables[0].DefaultView[0]["UserInfo"].ToString();

                // Get the MemberInfo and package it together...
                lblMember.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "FullName");
                lblMemberID.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "MEM_ID_USER");

                // The type is upper-cased and then trimmed, so "cash " becomes "CASH PAYMENT".
                lblItem.Text = sPaymentType.ToUpper().Trim() +  " PAYMENT";
                lblAmount.DataBindings.Add("Text", DSPurchase.Tables[0].DefaultView, "Amount");
                // The format gives two decimals, so 40 prints as "40.00" and 12.5 as "12.50".
                lblAmount.DataBindings["Text"].FormatString = "{0:0.00}";

                lblCreditNum.Text = sCreditNum;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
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
            this.lblCreditNum = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
                this.lblItem,
                this.lblAmount});
            this.Detail.Height = 21;
            this.Detail.Name = "Detail";
            // 
            // lblItem
            // 
            this.lblItem.Location = new System.Drawing.Point(17, 0);
            this.lblItem.Name = "lblItem";
            this.lblItem.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblItem.Size = new System.Drawing.Size(142, 17);
            this.lblItem.Text = "Sample Item";
            this.lblItem.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(184, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblAmount.Size = new System.Drawing.Size(49, 17);
            this.lblAmount.Text = "40.00";
            this.lblAmount.TextAlignment = TextAlignment.TopRight;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new XRControl[] {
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
            this.PageHeader.Height = 194;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.Format = "{0:MM/dd/yyyy h:mm tt}";
            this.xrPageInfo1.Location = new System.Drawing.Point(0, 91);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.PageInfo = DevExpress.XtraPrinting.PageInfo.DateTime;
            this.xrPageInfo1.Size = new System.Drawing.Size(250, 17);
            this.xrPageInfo1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // lblMember
            // 
            this.lblMember.Location = new System.Drawing.Point(82, 173);
            this.lblMember.Name = "lblMember";
            this.lblMember.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMember.Size = new System.Drawing.Size(167, 17);
            this.lblMember.Text = "Sample Member";
            this.lblMember.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel12
            // 
            this.xrLabel12.Location = new System.Drawing.Point(17, 154);
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.Size = new System.Drawing.Size(67, 17);
            this.xrLabel12.Text = "Member #:";
            // 
            // lblMemberID
            // 
            this.lblMemberID.Location = new System.Drawing.Point(82, 154);
            this.lblMemberID.Name = "lblMemberID";
            this.lblMemberID.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblMemberID.Size = new System.Drawing.Size(167, 17);
            this.lblMemberID.Text = "1";
            this.lblMemberID.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel10
            // 
            this.xrLabel10.Location = new System.Drawing.Point(17, 173);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.Size = new System.Drawing.Size(67, 17);
            this.xrLabel10.Text = "Member:";
            // 
            // lblSoldBy
            // 
            this.lblSoldBy.Location = new System.Drawing.Point(83, 124);
            this.lblSoldBy.Name = "lblSoldBy";
            this.lblSoldBy.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSoldBy.Size = new System.Drawing.Size(167, 17);
            this.lblSoldBy.Text = "Sample Attendant";
            this.lblSoldBy.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // xrLabel8
            // 
            this.xrLabel8.Location = new System.Drawing.Point(17, 124);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.Size = new System.Drawing.Size(67, 17);
            this.xrLabel8.Text = "Sold By:";
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.Location = new System.Drawing.Point(0, 54);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyPhone.Size = new System.Drawing.Size(250, 17);
            this.lblCompanyPhone.Text = "(555)555-0100";
            this.lblCompanyPhone.TextAlignment = TextAlignment.TopCenter;
            // 
            // lblComanyCSZ
            // 
            this.lblComanyCSZ.Location = new System.Drawing.Point(0, 38);
            this.lblComanyCSZ.Name = "lblComanyCSZ";
            this.lblComanyCSZ.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblComanyCSZ.Size = new System.Drawing.Size(250, 17);
            this.lblComanyCSZ.Text = "Sample, TX 78333";
            this.lblComanyCSZ.TextAlignment = TextAlignment.TopCenter;
            // 
            // lblCompanyAddress
            // 
            this.lblCompanyAddress.Location = new System.Drawing.Point(0, 19);
            this.lblCompanyAddress.Name = "lblCompanyAddress";
            this.lblCompanyAddress.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyAddress.Size = new System.Drawing.Size(250, 17);
            this.lblCompanyAddress.Text = "309 Sample Address";
            this.lblCompanyAddress.TextAlignment = TextAlignment.TopCenter;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.Location = new System.Drawing.Point(0, 1);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCompanyName.Size = new System.Drawing.Size(248, 17);
            this.lblCompanyName.Text = "Sample Company";
            this.lblCompanyName.TextAlignment = TextAlignment.TopCenter;
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new XRControl[] {
                this.lblCreditNum,
                this.xrLabel1});
            this.ReportFooter.Height = 50;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // lblCreditNum
            // 
            this.lblCreditNum.Location = new System.Drawing.Point(100, 16);
            this.lblCreditNum.Name = "lblCreditNum";
            this.lblCreditNum.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCreditNum.Size = new System.Drawing.Size(125, 17);
            this.lblCreditNum.Text = "43.30";
            this.lblCreditNum.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Location = new System.Drawing.Point(17, 16);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.Size = new System.Drawing.Size(83, 17);
            this.xrLabel1.Text = "ACCOUNT #";
            this.xrLabel1.TextAlignment = TextAlignment.MiddleLeft;
            // 
            // ReceiptPaymentCredit
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.Detail,
                this.PageHeader,
                this.ReportFooter});
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 0, 25);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        /// <summary>
        /// Runs when the printing system starts printing, and skips the drawer call when the
        /// printer name is empty.
        /// </summary>
        private void printingSystem_StartPrint(object sender,
                                               PrintDocumentEventArgs e)
        {
            // Automatic cash drawer opening on print...
            if (_printer != "")
                POSPrinter.CashRegisterOpen(_printer);
        }
    }
}
