using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using MISLib.Objects;

namespace Reports
{
    /// <summary>
    /// The signature copy of ReceiptPaymentCredit, as ReceiptCreditSignature is to ReceiptCredit:
    /// the same receipt with a signature line under the footer, printed after it for the member
    /// to sign. Printing it does not open the cash drawer again.
    /// </summary>
    public class ReceiptPaymentCreditSignature : ReceiptPaymentCredit
    {
        private XRLabel xrLabelX;
        private XRLine xrLineSignature;

        public ReceiptPaymentCreditSignature(bool bSample, System.Data.DataRow DRCompany,
                                             System.Data.DataSet DSPurchase, string sPaymentType, string printer,
                                             string sCreditNum, PrintingMargins margins)
            // The receipt gets no printer name, so its StartPrint handler leaves the drawer shut;
            // the copy still goes to the printer named.
            : base(bSample, DRCompany, DSPurchase, sPaymentType, "", sCreditNum, margins)
        {
            base.PrinterName = printer;

            xrLabelX = new XRLabel();
            xrLabelX.Location = new System.Drawing.Point(17, 62);
            xrLabelX.Name = "xrLabelX";
            xrLabelX.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrLabelX.Size = new System.Drawing.Size(17, 17);
            xrLabelX.Text = "X";
            xrLabelX.TextAlignment = TextAlignment.BottomLeft;

            xrLineSignature = new XRLine();
            xrLineSignature.Location = new System.Drawing.Point(25, 75);
            xrLineSignature.Name = "xrLineSignature";
            xrLineSignature.Size = new System.Drawing.Size(208, 8);

            foreach (Band band in Bands)
            {
                if (band is ReportFooterBand)
                {
                    band.Controls.AddRange(new XRControl[] { xrLabelX, xrLineSignature });
                    band.Height = 90;
                }
            }
        }
    }
}
