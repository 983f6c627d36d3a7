using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using MISLib.Objects;
using UglyToad.PdfPig;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The printed reports of 012_Reports and 008_MLists, laid out by the XtraReports stand-in's
    /// band renderer from data the test builds. What a report shows is read back from its
    /// document through the exports the program itself uses (CSV: one line a printed row; PDF).
    /// </summary>
    public class ReportRendererTests
    {
        static DataRow Company()
        {
            DataTable t = new DataTable("Company");
            foreach (string c in new[] { "Name", "Address", "City", "State", "Zip", "Phone" })
                t.Columns.Add(c);
            return t.Rows.Add("Iron Club", "12 Main St", "Austin", "TX", "78701", "(512)555-0100");
        }

        static PrintingMargins Margins()
        {
            PrintingMargins m = new PrintingMargins();
            m.Left = 10; m.Right = 10; m.Top = 0; m.Bottom = 10;
            return m;
        }

        /// <summary>A purchase of two items, the way FrmPurchaseMember hands it to the receipt.</summary>
        static DataSet Purchase()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("Purchase");
            foreach (string c in new[] { "UserInfo", "FullName", "MEM_ID_USER", "Description", "Quantity", "Purchase_ID" })
                t.Columns.Add(c);
            foreach (string c in new[] { "Amount", "Gross", "Tax", "Net", "Discount" })
                t.Columns.Add(c, typeof(decimal));
            t.Rows.Add("clerk", "Doe John", "1001", "Protein Bar", "2", "77", 5.5m, 45.5m, 3.75m, 49.25m, 0m);
            t.Rows.Add("clerk", "Doe John", "1001", "Monthly Dues", "1", "77", 40m, 45.5m, 3.75m, 49.25m, 0m);
            return ds;
        }

        static string[] Csv(DevExpress.XtraPrinting.PrintingSystem ps)
        {
            MemoryStream ms = new MemoryStream();
            ps.ExportToCsv(ms);
            return Encoding.UTF8.GetString(ms.ToArray()).Replace("\r", "").Split('\n');
        }

        [Fact]
        public void PurchaseReceiptShowsEachItemLineTheTaxAndTheTotal()
        {
            Reports.Receipt receipt = new Reports.Receipt(false, Company(), Purchase(), "0.75", "50.00", "TAX 8.25%", "cash", "", Margins());
            receipt.CreateDocument();
            string[] lines = Csv(receipt.PrintingSystem);

            Assert.Contains("Protein Bar,2,5.50", lines);
            Assert.Contains("Monthly Dues,1,40.00", lines);
            Assert.Contains("TAX 8.25%,3.75", lines);
            Assert.Contains("TOTAL,49.25", lines);
            Assert.Contains("CASH TEND,50.00", lines);
            // The header is printed once, with the member and invoice of the purchase.
            Assert.Single(lines, l => l == "Member:,Doe John");
            Assert.Contains("Invoice #:,77", lines);
        }

        [Fact]
        public void PdfExportHoldsTheReportsText()
        {
            Reports.Receipt receipt = new Reports.Receipt(false, Company(), Purchase(), "0.75", "50.00", "TAX 8.25%", "cash", "", Margins());
            receipt.CreateDocument();
            MemoryStream pdf = new MemoryStream();
            receipt.PrintingSystem.ExportOptions.Pdf.Compressed = true;
            receipt.PrintingSystem.ExportToPdf(pdf);

            using (PdfDocument doc = PdfDocument.Open(pdf.ToArray()))
            {
                Assert.Equal(1, doc.NumberOfPages);
                string text = string.Join(" ", doc.GetPage(1).GetWords().Select(w => w.Text));
                Assert.Contains("Iron Club", text);
                Assert.Contains("Protein Bar", text);
                Assert.Contains("Monthly Dues", text);
                Assert.Contains("49.25", text);
            }
        }
    }
}
