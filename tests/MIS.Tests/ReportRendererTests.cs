/*
 * Renders the program's printed reports from data each test builds by hand, then reads back what
 * was printed. The static helpers supply a company row, receipt margins and purchase and payroll
 * tables, and Csv turns a printing system into one string per printed row. Each test builds a
 * report, calls CreateDocument, then checks either CSV lines or the words, pages and images of a
 * PDF export, which PdfPig reads. No state is shared between tests: every one builds fresh tables
 * and a fresh report.
 */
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
        /// <summary>
        /// Rows.Add returns the new DataRow, so callers get a row still attached to its six-column
        /// text table; the Name "Iron Club" is what the PDF test later searches for.
        /// </summary>
        static DataRow Company()
        {
            DataTable t = new DataTable("Company");
            foreach (string c in new[] { "Name", "Address", "City", "State", "Zip", "Phone" })
                t.Columns.Add(c);
            return t.Rows.Add("Iron Club", "12 Main St", "Austin", "TX", "78701", "(512)555-0100");
        }

        /// <summary>
        /// The same margins (left and right 10, top 0, bottom 10) are passed to every receipt in
        /// this file.
        /// </summary>
        static PrintingMargins Margins()
        {
            PrintingMargins m = new PrintingMargins();
            m.Left = 10; m.Right = 10; m.Top = 0; m.Bottom = 10;
            return m;
        }

        /// <summary>A purchase of two items, the way FrmPurchaseMember hands it to the receipt.</summary>
        static DataSet Purchase()
        {
            // Gross, Tax and Net are purchase-wide totals repeated on both rows; only Description,
            // Quantity and Amount differ per item. Worked: 5.5 + 40 = 45.5 gross, plus 3.75 tax
            // gives 49.25 net.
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

        /// <summary>What a printing system printed, a line a row.</summary>
        internal static string[] Csv(DevExpress.XtraPrinting.PrintingSystemBase ps)
        {
            // Dropping "\r" and splitting on "\n" gives the same array for CRLF or LF line ends; a
            // trailing newline leaves an empty last entry, which the Contains and Single checks
            // ignore.
            return MoneyTests.Text(ps).Replace("\r", "").Split('\n');
        }

        [Fact]
        public void PurchaseReceiptShowsEachItemLineTheTaxAndTheTotal()
        {
            // The first argument false means a real receipt. "50.00" is later printed as the cash
            // tendered, and "cash" appears upper-cased as "CASH TEND"; the tax line prints the Tax
            // column's 3.75, not a percentage.
            Reports.Receipt receipt = new Reports.Receipt(false, Company(), Purchase(), "0.75", "50.00", "TAX 8.25%", "cash", "", Margins());
            // CreateDocument has to run before PrintingSystem holds anything to export.
            receipt.CreateDocument();
            string[] lines = Csv(receipt.PrintingSystem);

            // Each printed row is its cells joined by commas, and the decimal 5.5m comes out with
            // two places as "5.50".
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
            // Compression is turned on, so the words below are read back through compressed
            // content streams, not plain text in the file.
            receipt.PrintingSystem.ExportOptions.Pdf.Compressed = true;
            receipt.PrintingSystem.ExportToPdf(pdf);

            // ToArray copies the whole buffer whatever the stream's position, which sits at the
            // end after the export.
            using (PdfDocument doc = PdfDocument.Open(pdf.ToArray()))
            {
                Assert.Equal(1, doc.NumberOfPages);
                // Joining the words with spaces lets multi-word phrases such as "Iron Club" match
                // across word boundaries.
                string text = string.Join(" ", doc.GetPage(1).GetWords().Select(w => w.Text));
                Assert.Contains("Iron Club", text);
                Assert.Contains("Protein Bar", text);
                Assert.Contains("Monthly Dues", text);
                Assert.Contains("49.25", text);
            }
        }

        [Fact]
        public void PaymentReceiptShowsThePaymentAndWhoMadeIt()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("Payment");
            foreach (string c in new[] { "UserInfo", "MEM_ID_USER", "FullName" })
                t.Columns.Add(c);
            t.Columns.Add("Amount", typeof(double));
            t.Columns.Add("Balance", typeof(double));
            t.Columns.Add("PaymentDate", typeof(DateTime));
            // Amount 25.5 as a double is expected to print as "25.50" after the upper-cased
            // payment type "CHECK".
            t.Rows.Add("clerk", "1001", "Doe John", 25.5, 14.5, new DateTime(2026, 3, 2));

            Reports.ReceiptPayment receipt = new Reports.ReceiptPayment(false, Company(), ds, "check", "", Margins());
            receipt.CreateDocument();
            string[] lines = Csv(receipt.PrintingSystem);

            Assert.Contains("CHECK PAYMENT,25.50", lines);
            Assert.Contains("Member:,Doe John", lines);
            Assert.Contains("Member #:,1001", lines);
        }

        /// <summary>Payroll rows as FrmPayroll computes them: one a pay rate of an employee.</summary>
        static DataSet Payroll()
        {
            // Jane's two rate rows are split by Bob's row, so the adjacency checks below only pass
            // if the report sorts by FullNameGroup. Totals: regular hours 30 + 20 + 10 = 60,
            // overtime 5, grand 375 + 240 + 100 = 715.
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("Payroll");
            t.Columns.Add("FullNameGroup");
            t.Columns.Add("FullName");
            foreach (string c in new[] { "PayRate", "RegHrs", "RegTotal", "OTHrs", "OTTotal", "GrandTotal" })
                t.Columns.Add(c, typeof(double));
            t.Rows.Add("Smith Jane", "Smith Jane", 10, 30, 300, 5, 75, 375);
            t.Rows.Add("Brown Bob", "Brown Bob", 12, 20, 240, 0, 0, 240);
            t.Rows.Add("Smith Jane", "Smith Jane", 10, 10, 100, 0, 0, 100);
            return ds;
        }

        [Fact]
        public void PayrollGroupsEachEmployeesRatesAndTotalsHoursWithOvertime()
        {
            Reports.Payroll report = new Reports.Payroll(Payroll(), "03/01/2026 - 03/14/2026");
            report.CreateDocument();
            string[] lines = Csv(report.PrintingSystem);
            // FindIndex returns the first matching line, or -1 when none matches, so jane is the
            // first row of Jane's group.
            int bob = Array.FindIndex(lines, l => l.StartsWith("Brown Bob,"));
            int jane = Array.FindIndex(lines, l => l.StartsWith("Smith Jane,"));

            // Rows come sorted by the group field, each employee's rates together.
            Assert.True(bob >= 0 && jane > bob);
            // Jane's first row keeps its input order within the group: 30 regular hours and 5
            // overtime.
            Assert.Contains(",30.00,5.00,", lines[jane]);
            Assert.StartsWith("Smith Jane,", lines[jane + 1]);
            // Each group footer totals its own employee: Bob's 20 hours, then Jane's 40.
            Assert.StartsWith("20.00,0.00,", lines[bob + 1]);
            // Two detail rows then the footer: Jane's hours are 30 + 10 = 40 regular and 5
            // overtime.
            Assert.StartsWith("40.00,5.00,", lines[jane + 2]);
            // The report footer counts the employees (one group footer each) and sums every row.
            string footer = lines.Single(l => l.StartsWith("Total Employees:"));
            // Two employees, 60 regular and 5 overtime hours over all rows.
            Assert.StartsWith("Total Employees:,2,60.00,5.00,", footer);
            Assert.Contains("715.00", footer);
        }

        [Fact]
        public void DailyRosterPrintsEachClassOnItsOwnPageWithItsMemberCount()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("Roster");
            foreach (string c in new[] { "ScheduleID", "Subject", "TimeDesc", "MEM_ID_USER", "FullName" })
                t.Columns.Add(c);
            t.Columns.Add("TodaysDate", typeof(DateTime));
            DateTime day = new DateTime(2026, 3, 2);
            // The stored time is two times joined by a comma; the page shows them as "9:00 AM -
            // 10:00 AM".
            t.Rows.Add("1", "Yoga", "9:00 AM,10:00 AM", "11", "Ann Able", day);
            t.Rows.Add("2", "Spin", "6:00 PM,7:00 PM", "12", "Ben Best", day);
            t.Rows.Add("1", "Yoga", "9:00 AM,10:00 AM", "13", "Cal Cole", day);

            Reports.Roster roster = new Reports.Roster(ds, "");
            roster.CreateDocument();
            MemoryStream pdf = new MemoryStream();
            roster.PrintingSystem.ExportToPdf(pdf);

            using (PdfDocument doc = PdfDocument.Open(pdf.ToArray()))
            {
                // Two pages for two ScheduleIDs: both Yoga rows land on the first page though the
                // Spin row lies between them in the table.
                Assert.Equal(2, doc.NumberOfPages);
                string yoga = string.Join(" ", doc.GetPage(1).GetWords().Select(w => w.Text));
                string spin = string.Join(" ", doc.GetPage(2).GetWords().Select(w => w.Text));
                Assert.Contains("Yoga", yoga);
                Assert.Contains("9:00 AM - 10:00 AM", yoga);
                Assert.Contains("Ann Able", yoga);
                Assert.Contains("Cal Cole", yoga);
                Assert.DoesNotContain("Ben Best", yoga);
                Assert.Contains("Total Members: 2", yoga);
                Assert.Contains("Spin", spin);
                Assert.Contains("Total Members: 1", spin);
            }
        }

        [Fact]
        public void AccountsReceivableSummaryTotalsTheSalesOfTheRange()
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("AR");
            t.Columns.Add("FullName");
            t.Columns.Add("PurchaseDate", typeof(DateTime));
            foreach (string c in new[] { "Gross", "Tax", "Discount", "Net", "Paid", "Balance" })
                t.Columns.Add(c, typeof(decimal));
            // Sums over both rows: gross 140, tax 11.55, discount 10, net 43.3 + 98.25 = 141.55,
            // paid 43.3 + 50 = 93.3, balance 48.25.
            t.Rows.Add("1001 - Doe John", new DateTime(2026, 3, 2), 40m, 3.3m, 0m, 43.3m, 43.3m, 0m);
            t.Rows.Add("1002 - Roe Jane", new DateTime(2026, 3, 3), 100m, 8.25m, 10m, 98.25m, 50m, 48.25m);

            Reports.ARSummary report = new Reports.ARSummary(ds, "03/01/2026 03/31/2026");
            report.CreateDocument();
            string[] lines = Csv(report.PrintingSystem);

            // PurchaseDate prints as MM/dd/yyyy, the second cell of each line.
            Assert.Contains(lines, l => l.StartsWith("1001 - Doe John,03/02/2026,") && l.Contains("43.30"));
            Assert.Contains(lines, l => l.StartsWith("1002 - Roe Jane,03/03/2026,") && l.Contains("48.25"));
            // The footer sums every sale: gross, tax, discount, net, paid and the balance.
            string totals = lines.Single(l => l.Contains("140.00"));
            foreach (string total in new[] { "11.55", "10.00", "141.55", "93.30", "48.25" })
                Assert.Contains(total, totals);

            // A credit balance, shown negative, is taken off the balance total.
            t.Rows.Add("1003 - Poe Al", new DateTime(2026, 3, 4), 0m, 0m, 0m, 0m, 5m, -5m);
            // A new report is built and rendered so the third row is included. Its zero gross
            // leaves the footer's 140.00 in place while the balance total becomes 48.25 - 5 =
            // 43.25.
            report = new Reports.ARSummary(ds, "03/01/2026 03/31/2026");
            report.CreateDocument();
            Assert.Contains("43.25", Csv(report.PrintingSystem).Single(l => l.Contains("140.00")));
        }

        [Fact]
        public void BarcodeLabelsPrintOneCardForEachMemberWithItsNumber()
        {
            DataTable ids = new DataTable("BARCODE");
            ids.Columns.Add("BarcodeID");
            ids.Rows.Add("1001");
            ids.Rows.Add("1002");
            DataTable company = new DataTable("Company");
            // A byte array Logo column; the row added below leaves it without a picture.
            company.Columns.Add("Logo", typeof(byte[]));

            // The null is wrapped in an array so it is the Logo value, not a null argument list
            // for Rows.Add. The rows come in through a DataView, with "BarcodeID" naming the
            // column that holds each number.
            MLists.BarcodeLabels2 labels = new MLists.BarcodeLabels2(company.Rows.Add(new object[] { null }), ids.DefaultView, "BarcodeID", true, true);
            labels.CreateDocument();

            // A guest card's number gets its G; each is printed under its bars.
            Assert.Contains("G1001", Csv(labels.PrintingSystem));
            // Csv is called again here, so the document is exported a second time for this check.
            Assert.Contains("G1002", Csv(labels.PrintingSystem));
        }

        [Fact]
        public void InvoiceShowsTheCompanyTheLinesAndTheBalanceDue()
        {
            // The columns FrmInvoices selects for an invoice.
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("Invoice");
            foreach (string c in new[] { "Purchase_ID", "UserInfo", "FullName", "Description" })
                t.Columns.Add(c);
            t.Columns.Add("PurchaseDate", typeof(DateTime));
            foreach (string c in new[] { "Gross", "Tax", "Net", "Paid", "Balance", "Price", "Quantity", "Amount" })
                t.Columns.Add(c, typeof(double));
            // Per line, Amount is Price times Quantity: 2.75 × 2 = 5.5 and 40 × 1 = 40; Balance
            // 29.25 is Net 49.25 less Paid 20.
            t.Rows.Add("77", "clerk", "1001 - Doe John", "Protein Bar", new DateTime(2026, 3, 2), 45.5, 3.75, 49.25, 20, 29.25, 2.75, 2, 5.5);
            t.Rows.Add("77", "clerk", "1001 - Doe John", "Monthly Dues", new DateTime(2026, 3, 2), 45.5, 3.75, 49.25, 20, 29.25, 40, 1, 40);

            Reports.PurchaseReport invoice = new Reports.PurchaseReport(Company(), ds);
            invoice.CreateDocument();
            string[] lines = Csv(invoice.PrintingSystem);

            // The first printed row pairs the company name with the title.
            Assert.Equal("Iron Club,INVOICE", lines[0]);
            Assert.Contains("Protein Bar,2.75,2,5.50", lines);
            Assert.Contains("Monthly Dues,40.00,1,40.00", lines);
            // "Bill To" shows FullName and "Sold By" shows UserInfo, on one printed row.
            Assert.Contains("Bill To:,1001 - Doe John,Sold By:,clerk", lines);
            Assert.Contains("Balance Due,29.25", lines);
        }

        [Fact]
        public void SignInStatisticsPrintTheirThreeChartsUnderTheTitle()
        {
            // Twenty-four hourly counts with only hours 8 and 17 set; the daily array holds seven
            // values and the monthly twelve.
            int[] hourly = new int[24];
            hourly[8] = 5;
            hourly[17] = 9;
            Reports.StatOverall report = new Reports.StatOverall(hourly, new double[] { 5, 9, 8, 7, 12, 10, 4 },
                new double[] { 30, 25, 40, 35, 20, 22, 28, 31, 27, 33, 29, 41 }, "01/01/2026 - 12/31/2026", "Sign-In Statistics", "Sign-Ins");
            report.CreateDocument();
            MemoryStream pdf = new MemoryStream();
            report.PrintingSystem.ExportToPdf(pdf);

            using (PdfDocument doc = PdfDocument.Open(pdf.ToArray()))
            {
                // All three charts and the title fit on a single page.
                Assert.Equal(1, doc.NumberOfPages);
                Assert.Contains("Sign-In Statistics", string.Join(" ", doc.GetPage(1).GetWords().Select(w => w.Text)));
                // The hourly, daily and monthly charts, each a ZedGraph control drawn as a picture.
                Assert.Equal(3, doc.GetPage(1).GetImages().Count());
            }
        }

        [Fact]
        public void MailingLabelsFillEachColumnDownBeforeTheNext()
        {
            // Twelve labels, named Member 01 to Member 12, fill the first column's ten rows and
            // two rows of the second.
            DataTable t = new DataTable("Labels");
            foreach (string c in new[] { "LabelFullName", "Address", "CityStateZip" })
                t.Columns.Add(c);
            for (int i = 1; i <= 12; i++)
                t.Rows.Add("Member " + i.ToString("00"), i + " Main St", "Austin TX 78701");

            MLists.MailingLabelsAvery labels = new MLists.MailingLabelsAvery(t.DefaultView);
            labels.CreateDocument();
            string[] lines = Csv(labels.PrintingSystem);

            // A sheet holds ten labels down each of its three columns: the eleventh label starts the
            // second column, beside the first.
            Assert.Contains("Member 01,Member 11", lines);
            // The second row of the sheet pairs labels 2 and 12.
            Assert.Contains("Member 02,Member 12", lines);
            // The second column holds only two labels, so from the third row down the first
            // column's label stands alone, as "Member 10" does on the tenth row.
            Assert.Contains("Member 10", lines);
            // Address lines are paired in the same way as the names, label 1 beside label 11.
            Assert.Contains("1 Main St,11 Main St", lines);
        }

        [Fact]
        public void ExpirationChangesReportListsEachLoggedChange()
        {
            // The columns FrmReportsAdmin selects from the member log.
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("Log");
            foreach (string c in new[] { "MEM_ID_USER", "FullName", "Description" })
                t.Columns.Add(c);
            t.Columns.Add("LogDate", typeof(DateTime));
            t.Rows.Add("1001", "Doe John", "Expiration Date Changed From 03/01/2026 To 04/01/2026", new DateTime(2026, 3, 2, 9, 30, 0));
            t.Rows.Add("1002", "Roe Jane", "Expiration Date Changed From 05/01/2026 To 05/15/2026", new DateTime(2026, 3, 4, 14, 0, 0));

            MLists.ExpirationDateChanged report = new MLists.ExpirationDateChanged(ds);
            report.CreateDocument();
            string[] lines = Csv(report.PrintingSystem);

            // LogDate prints as date then 12-hour time: 9:30 becomes "9:30 AM" and 14:00 becomes
            // "2:00 PM".
            Assert.Contains("1001,Doe John,Expiration Date Changed From 03/01/2026 To 04/01/2026,03/02/2026 9:30 AM", lines);
            Assert.Contains("1002,Roe Jane,Expiration Date Changed From 05/01/2026 To 05/15/2026,03/04/2026 2:00 PM", lines);
        }

        [Fact]
        public void SampleReceiptOfTheOptionsScreenPrintsTheLayoutOnce()
        {
            // FrmOptions prints this to try the receipt printer and its margins.
            Reports.Receipt sample = new Reports.Receipt(true, null, null, "", "", "", "", "", Margins());
            sample.CreateDocument();
            string[] lines = Csv(sample.PrintingSystem);

            Assert.Contains("Sample Company", lines);
            // Single fails if the sample item row is printed more than once.
            Assert.Single(lines, l => l.StartsWith("Sample Item,1,"));
            Assert.Contains("TOTAL,43.30", lines);
        }
    }
}
