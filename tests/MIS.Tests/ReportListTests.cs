/*
 * Drives the program's list and report screens and checks what they print or save. Each test
 * builds a fresh TestDatabase and fills it through raw SQL (Run, Sale), TestDatabase.Execute or
 * DataLayer. It then either invokes a screen's private click handler by reflection and reads the
 * printed grid as CSV lines through ReportRendererTests.Csv, or asks FrmARFilter for a PDF
 * attachment and reads the words of its first page with PdfPig. Modal dialogs and previews opened
 * during a click are answered by a WinForms timer or by MisFixture.WhenShown, which is set up
 * before the click so that it can answer them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Advantage.Data.Provider;
using UglyToad.PdfPig;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The list screens of 008_MLists print their grid through the grid link of the DevExpress
    /// stand-in: the grid's visible columns and rows, with the page header and footer the screen
    /// sets. The preview the screen opens is closed by the test. Forms and their modal previews
    /// run alone, not beside other tests' forms.
    /// </summary>
    [CollectionDefinition("ReportList", DisableParallelization = true)]
    public class ReportListCollection { }

    [Collection("ReportList")]
    public class ReportListTests
    {
        /// <summary>
        /// Runs one statement with no parameters on the caller's connection, which must already be
        /// open; used only for seeding rows.
        /// </summary>
        static void Run(AdsConnection conn, string sql)
        {
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        /// <summary>Clicks a screen's print button and closes the preview it opens (each dialog it opens is given answer's result, when answer is given).</summary>
        static void PrintAndClosePreview(Form form, string button, Func<Form, DialogResult> answer = null)
        {
            // A WinForms timer ticks on the UI thread, so it keeps firing inside the modal message
            // loop that a dialog or preview runs while the click below has not yet returned.
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += (s, e) =>
            {
                // Each tick handles every modal form except the screen itself, so a chain of
                // dialogs (a confirmation, then a preview) is answered one after another. ToArray
                // takes a snapshot first, because closing a form changes Application.OpenForms
                // while it is being enumerated. Setting DialogResult on a modal form closes it
                // with that result.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Modal).ToArray())
                    if (answer != null)
                        open.DialogResult = answer(open);
                    else
                        open.Close();
            };
            // The timer starts before the click, because the click does not return while a modal
            // form it opened is still showing.
            closer.Start();
            try
            {
                // The handler is found by the name pattern button + "_Click" among non-public
                // instance methods. If there is no such method, click is null and Invoke throws.
                // Exceptions from the handler itself reach the test wrapped in
                // TargetInvocationException.
                MethodInfo click = form.GetType().GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(form, new object[] { form, EventArgs.Empty });
            }
            finally
            {
                // Stopped in finally so the timer cannot close forms that a later step or test
                // opens.
                closer.Stop();
            }
        }

        /// <summary>Shows a screen, clicks its print button and returns what its link printed, a line a row.</summary>
        static string[] Printed(Form form, string button, string link)
        {
            // Showing the form and pumping messages lets its Load work and grid binding finish
            // before printing.
            form.Show();
            Application.DoEvents();
            PrintAndClosePreview(form, button);
            // The printing link is a private field, read only after the preview has closed; its
            // PrintingSystem holds the document that the link built, which Csv turns into one line
            // per row.
            DevExpress.XtraPrinting.LinkBase l = (DevExpress.XtraPrinting.LinkBase)form.GetType()
                .GetField(link, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            return ReportRendererTests.Csv(l.PrintingSystem);
        }

        [Fact]
        public void BarcodeLabelsSaveAsManyGuestPassesAsTheQuantityTypedLast()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            using (MLists.FrmBarcodeGenerator form = new MLists.FrmBarcodeGenerator(conn, false, null))
            {
                form.Show();
                Application.DoEvents();
                // The radio group's index is set directly, without clicking, before the quantity
                // is typed.
                MisFixture.Field<DevExpress.XtraEditors.RadioGroup>(form, "rgOptions").SelectedIndex = 2;
                // TxtQuantity is a composite control; the single TextBox inside it is the one that
                // receives keystrokes.
                TextBox quantity = MisFixture.Field<Control>(form, "TxtQuantity").Controls.OfType<TextBox>().Single();
                foreach (string typed in new[] { "3", "5" })
                {
                    // Focus and SelectAll make the second typing replace the previous text;
                    // otherwise "5" would be appended to make "35".
                    quantity.Focus();
                    quantity.SelectAll();
                    GlobalTests.Type(typed, quantity);
                    // Saving is confirmed (Yes), no spots are skipped (OK) and the preview is closed.
                    PrintAndClosePreview(form, "CmdPreview", dialog => dialog is MLists.FrmPrintGuestPasses ? DialogResult.OK : DialogResult.Yes);
                }

                // Passes from both prints add up: 3 from the first and 5 from the second give 8.
                // If the second print reused the first quantity, the count would be 6.
                using (AdsCommand count = new AdsCommand("SELECT COUNT(*) FROM GuestPasses", conn))
                    Assert.Equal(3 + 5, Convert.ToInt32(count.ExecuteScalar()));
            }
        }

        [Fact]
        public void LockerListPrintsTheTitleSetInItsSettings()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            using (frmLockers form = new frmLockers(new MISLib.DataLayer(conn.ConnectionString).GetLockers(1, 2, 3, 4), conn))
            {
                form.Show();
                Application.DoEvents();
                // Every modal form shown after this point is answered with OK; only the layout
                // settings dialog also has its report title changed first.
                MisFixture.WhenShown(f => f.Modal, f =>
                {
                    if (f is MLists.FrmLayoutSettings settings)
                        settings.txtReportTitle.EditValue = "Spa Lockers";
                    f.DialogResult = DialogResult.OK;
                });
                MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(form, "CmdSettings").PerformClick();

                // Assert.Contains on an array matches a whole line, so the title must be printed
                // on a line of its own, in upper case.
                Assert.Contains("SPA LOCKERS", Printed(form, "CmdPrint", "printableComponentLink1"));
            }
        }

        [Fact]
        public void GuestPassListPrintsItsGridWithTitleAndPageFooter()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // In the new database the first member gets key 1, which both GuestPasses rows
                // reference through MemberID.
                Run(conn, "INSERT INTO Members (MEM_ID_USER, LastName, FirstName, Balance) VALUES (1001, 'Doe', 'John', 0)");
                Run(conn, "INSERT INTO GuestPasses (MemberID, Voided, DateIssued, LastName, FirstName, City) VALUES (1, false, '2026-03-02', 'Guest', 'Greta', 'Austin')");
                Run(conn, "INSERT INTO GuestPasses (MemberID, Voided, DateIssued, LastName, FirstName, City) VALUES (1, false, '2026-03-05', 'Visitor', 'Vic', 'Dallas')");

                using (MLists.FrmGPR form = new MLists.FrmGPR(conn))
                {
                    string[] lines = Printed(form, "CmdPrint", "LinkGuestPasses");

                    Assert.Contains("GUEST PASSES", lines);
                    // The header line fixes the column order: member ID, then the member's name as
                    // last name followed by first name, with the guest's first name before the
                    // guest's last name.
                    Assert.Contains(lines, l => l.StartsWith("Member ID,Member,Date Issued,Date Used,First Name,Last Name,"));
                    Assert.Contains(lines, l => l.StartsWith("1001,Doe John,") && l.Contains(",Greta,Guest,") && l.Contains("Austin"));
                    Assert.Contains(lines, l => l.StartsWith("1001,Doe John,") && l.Contains(",Vic,Visitor,") && l.Contains("Dallas"));
                    // The page footer ends a printed line, after the other footer fields.
                    Assert.Contains(lines, l => l.EndsWith(",Page 1 of 1"));
                }
            }
        }

        [Fact]
        public void MemberContractsDetailPrintsEachContractsInstalmentsUnderIt()
        {
            using (TestDatabase db = new TestDatabase())
            {
                db.Execute("INSERT INTO Members (MEM_ID_USER, LastName, FirstName, Balance) VALUES (1001, 'Doe', 'John', 0)");
                // Execute returns the new contract's autoinc key, which becomes the :id parameter
                // of each instalment row.
                int contract = db.Execute("INSERT INTO ContractHeader (Mem_ID, Description, CDescription, Rate, StartDate, EndDate, ContractAmount, PaidAmount, Status, DaysLate, Active) VALUES (1, 'GOLD YEAR', 'Gold yearly', 25, '2026-01-01', '2026-12-31', 300, 0, 'ACTIVE', 0, true)");
                foreach (string due in new[] { "2026-01-01", "2026-02-01" })
                    db.Execute("INSERT INTO ContractDetail (ContractHeaderID, DueDate, Paid, LateFee) VALUES (:id, :due, false, 0)", "id", contract, "due", due);

                using (AdsConnection conn = db.Open())
                using (MLists.FrmMemberContractList form = new MLists.FrmMemberContractList(conn, ""))
                {
                    // The "MDetail" handler prints the contracts together with their instalment
                    // rows.
                    string[] lines = Printed(form, "MDetail", "LinkMemberContracts");

                    // Finds the member's contract line. The line after it must be the detail
                    // header, and the two instalments must follow it, so exactly two later lines
                    // carry the contract description.
                    int row = Array.FindIndex(lines, l => l.StartsWith("1001,Doe John"));
                    Assert.Equal("Due Date,Date Paid,Description,Amount Due,Late Fee", lines[row + 1]);
                    Assert.Equal(2, lines.Skip(row + 2).Count(l => l.Contains(",GOLD YEAR,")));
                }
            }
        }

        [Fact]
        public void MemberContractMailingLabelsPrintTheNameAboveTheAddress()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                Run(conn, "INSERT INTO Members (MEM_ID_USER, LastName, FirstName, Address, City, State, Zip, Balance) VALUES (1001, 'Doe', 'John', '1 Main St', 'Austin', 'TX', '78701', 0)");
                Run(conn, "INSERT INTO ContractHeader (Mem_ID, Description) VALUES (1, 'Gym')");

                // As Reports > Member Contracts opens it, then Print > Mailing Labels.
                using (MLists.FrmMemberContractList form = new MLists.FrmMemberContractList(conn, "5160"))
                {
                    form.Show();
                    // Filled by the WhenShown handler when the preview appears. If no preview is
                    // shown, lines stays null and the final assertion throws.
                    string[] lines = null;
                    MisFixture.WhenShown(f => f.Text == "Print Preview", f =>
                    {
                        // The preview's private printingSystem field is read before the preview is
                        // closed.
                        lines = ReportRendererTests.Csv(MisFixture.Field<DevExpress.XtraPrinting.PrintingSystemBase>(f, "printingSystem"));
                        f.Close();
                    });
                    MisFixture.Field<MenuItem>(form, "MMailingLabels").PerformClick();

                    // Blank and padded cells are dropped, so only the three label lines remain, in
                    // order: the name, the street, then city, state and zip.
                    Assert.Equal(new[] { "Doe John", "1 Main St", "Austin TX 78701" }, lines.Select(l => l.Trim()).Where(l => l != "").ToArray());
                }
            }
        }

        /// <summary>
        /// The receivables filter screen as frmEmailReports opens it (no membership lists), on a
        /// database holding member 8001 (MEM_ID 1), Kai Moss.
        /// </summary>
        static Reports.FrmARFilter ArFilter(AdsConnection conn)
        {
            // The helper inserts the member itself, so each caller gets its own copy of that row
            // in its own database.
            Run(conn, "INSERT INTO Members (MEM_ID_USER, LastName, FirstName, Balance) VALUES (8001, 'Moss', 'Kai', 0)");
            // The screen is given the two membership tables with only the description column each
            // and no rows, which is the shape it reads here.
            DataSet dsMain = new DataSet();
            dsMain.Tables.Add("MembershipsHeader").Columns.Add("Membership_Description");
            dsMain.Tables.Add("MembershipsDetail").Columns.Add("Description");
            return new Reports.FrmARFilter(conn, dsMain);
        }

        /// <summary>
        /// Only page 1 is read, with its words joined by single spaces, so multi-word phrases in
        /// assertions match only when their words sit next to each other on that page.
        /// </summary>
        static string PdfText(MISLib.MailAttachment attachment)
        {
            using (PdfDocument pdf = PdfDocument.Open(attachment.Data.ToArray()))
                return string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
        }

        /// <summary>
        /// Each sale belongs to member key 1. The date and time come from the same value, gross
        /// equals net, and tax and discount are zero, so the balance of a sale is net minus paid.
        /// </summary>
        static void Sale(AdsConnection conn, DateTime when, double net, double paid, string payment)
        {
            using (AdsCommand cmd = new AdsCommand("INSERT INTO PurchaseHeader (Member_ID, PurchaseDate, PurchaseTime, Gross, Tax, Discount, Net, Paid, PrimaryPayment) VALUES (1, :date, :time, :net, 0, 0, :net, :paid, :payment)", conn))
            {
                cmd.Parameters.Add(new AdsParameter("date", when.Date));
                cmd.Parameters.Add(new AdsParameter("time", when));
                cmd.Parameters.Add(new AdsParameter("net", net));
                cmd.Parameters.Add(new AdsParameter("paid", paid));
                cmd.Parameters.Add(new AdsParameter("payment", payment));
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void EmailedReceivablesSummaryIsAPdfOfTheSalesOfTheRangeLessCreditTabs()
        {
            DateTime day = new DateTime(2026, 11, 3);
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // The cash sale has net 40 and paid 10, which leaves a balance of 30. The credit
                // tab sale of 99 must not appear in the report at all.
                Sale(conn, day.AddHours(10), 40, 10, "CASH");
                Sale(conn, day.AddHours(11), 99, 0, "CREDIT TAB");

                using (Reports.FrmARFilter filter = ArFilter(conn))
                {
                    // The range runs from midnight to one minute before the next midnight, which
                    // covers both sales' hours.
                    MISLib.MailAttachment attachment = filter.GetPDFReport(Reports.FrmARFilter.ReportType.Summary, day, day.AddDays(1).AddMinutes(-1));

                    Assert.StartsWith("Summary", attachment.Name);
                    Assert.EndsWith(".pdf", attachment.Name);
                    string text = PdfText(attachment);
                    Assert.Contains("Account Receivables - Summary", text);
                    Assert.Contains("8001 - Moss Kai", text);
                    Assert.Contains("40.00", text);
                    Assert.Contains("30.00", text);
                    Assert.DoesNotContain("99.00", text);
                }
            }
        }

        [Fact]
        public void GuestPassEditedInItsDialogIsWrittenToItsRowOnOk()
        {
            // An in-memory table stands in for the dialog's data source. The dialog edits
            // whichever row the view exposes first.
            DataTable passes = new DataTable("GuestPasses");
            passes.Columns.Add("GuestPassID", typeof(int));
            foreach (string c in new[] { "FirstName", "LastName", "Address", "City", "State", "Zip", "Phone", "Email" })
                passes.Columns.Add(c);
            passes.Columns.Add("DateIssued", typeof(DateTime));
            passes.Columns.Add("DateUsed", typeof(DateTime));
            passes.Columns.Add("Voided", typeof(bool));
            passes.Rows.Add(7, "Greta", "Guest", "1 Elm", "Austin", "TX", "78701", "555", "g@x.org", new DateTime(2026, 3, 2), DBNull.Value, false);
            DataSet local = new DataSet();
            // The States table feeds the state lookup, so "OK" is a valid choice for that lookup.
            DataTable states = local.Tables.Add("States");
            states.Columns.Add("StateCode");
            states.Columns.Add("StateName");
            states.Rows.Add("TX", "Texas");
            states.Rows.Add("OK", "Oklahoma");
            // The filter leaves only pass 7 in the view, so dvPass[0] is that pass.
            DataView dvPass = new DataView(passes) { RowFilter = "GuestPassID = 7" };

            using (MLists.FrmGuestPassInput dialog = new MLists.FrmGuestPassInput(dvPass, local))
            {
                Timer answer = new Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    // The timer stops first, so the edits and the OK click happen once.
                    answer.Stop();
                    ((DevExpress.XtraEditors.TextEdit)Field(dialog, "TxtCity")).EditValue = "Tulsa";
                    ((DevExpress.XtraEditors.LookUpEdit)Field(dialog, "CmbStates")).EditValue = "OK";
                    ((DevExpress.XtraEditors.CheckEdit)Field(dialog, "ChkVoided")).EditValue = true;
                    // Invoking CmdOK_Click directly closes the dialog through its own OK path, so
                    // ShowDialog returns OK.
                    dialog.GetType().GetMethod("CmdOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                };
                answer.Start();

                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            }
            // City, state and voided flag take the edited values, while the untouched first name
            // keeps its value.
            Assert.Equal(new object[] { "Tulsa", "OK", true, "Greta" }, new[] { dvPass[0]["City"], dvPass[0]["State"], dvPass[0]["Voided"], dvPass[0]["FirstName"] });
        }


        [Fact]
        public void EmailedSummaryWithDetailsGroupsEachSalesLinesUnderIt()
        {
            DateTime day = new DateTime(2026, 11, 3);
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // Sale 1 has net 45, all paid. Sale 2 has net 20, nothing paid. Their detail lines
                // below (5 + 40 for sale 1, 20 for sale 2) match each sale's net.
                Sale(conn, day.AddHours(10), 45, 45, "CASH");
                Sale(conn, day.AddHours(12), 20, 0, "CASH");
                MISLib.DataLayer dl = new MISLib.DataLayer(db.ConnectionString);
                // PurchaseId 1 and 2 match the autoinc keys that the two sales received in
                // insertion order.
                dl.InsertPurchaseDetail(new MISLib.Objects.PurchaseDetail { PurchaseId = 1, Description = "Towel", Price = 5, Quantity = 1, PurchaseDate = day });
                dl.InsertPurchaseDetail(new MISLib.Objects.PurchaseDetail { PurchaseId = 1, Description = "Monthly Dues", Price = 40, Quantity = 1, PurchaseDate = day });
                dl.InsertPurchaseDetail(new MISLib.Objects.PurchaseDetail { PurchaseId = 2, Description = "Water", Price = 20, Quantity = 1, PurchaseDate = day });

                using (Reports.FrmARFilter filter = ArFilter(conn))
                {
                    MISLib.MailAttachment attachment = filter.GetPDFReport(Reports.FrmARFilter.ReportType.SummaryDetail, day, day.AddDays(1).AddMinutes(-1));

                    string text = PdfText(attachment);
                    // Each sale's line with its totals, then its items under it.
                    int first = text.IndexOf("Kai Moss"), towel = text.IndexOf("Towel"), second = text.IndexOf("Kai Moss", first + 1), water = text.IndexOf("Water");
                    // The member's name must appear once per sale, with each sale's items before
                    // the next sale. Passing text as the message shows the whole PDF text if the
                    // check fails.
                    Assert.True(first >= 0 && first < towel && towel < second && second < water, text);
                    Assert.Contains("Monthly Dues", text);
                    // The range's totals count each sale once: net 65, paid 45, balance 20.
                    string totals = text.Substring(text.IndexOf("Totals"));
                    foreach (string total in new[] { "65.00", "45.00", "20.00" })
                        Assert.Contains(total, totals);
                }
            }
        }


        [Fact]
        public void EmailedReceivablesDetailListsTheSalesItemsAndPayments()
        {
            DateTime day = new DateTime(2026, 11, 3);
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                // The sale has net 45 and paid 25. The payment row below records the 25 paid, so
                // 45 − 25 leaves 20.
                Sale(conn, day.AddHours(10), 45, 25, "CASH");
                MISLib.DataLayer dl = new MISLib.DataLayer(db.ConnectionString);
                dl.InsertPurchaseDetail(new MISLib.Objects.PurchaseDetail { PurchaseId = 1, Description = "Monthly Dues", Price = 45, Quantity = 1, PurchaseDate = day });
                Run(conn, "INSERT INTO Payments (PurchaseID, PaymentType, Amount, PaymentDate, UserInfo) VALUES (1, 'CASH', 25, '2026-11-03 10:05:00', 'clerk')");

                using (Reports.FrmARFilter filter = ArFilter(conn))
                {
                    MISLib.MailAttachment attachment = filter.GetPDFReport(Reports.FrmARFilter.ReportType.Detail, day, day.AddDays(1).AddMinutes(-1));

                    Assert.NotNull(attachment);
                    string text = PdfText(attachment);
                    Assert.True(text.Contains("Monthly Dues"), text);
                    Assert.True(text.Contains("Account Receivables - Detail"), text);
                    Assert.True(text.Contains("Moss Kai"), text);
                    Assert.True(text.Contains("Monthly Dues"), text);
                    // The payment is a line of its sale, taken off: the lines add up to the balance.
                    Assert.True(text.Contains("CASH clerk"), text);
                    // Searches from "Line Total" onward. If that label is missing, IndexOf gives
                    // −1 and Substring throws instead of failing the assertion.
                    Assert.True(text.Substring(text.IndexOf("Line Total")).Contains("20.00"), text);
                }
            }
        }

        /// <summary>
        /// Reads a private instance field by name. An unknown name makes GetField return null, and
        /// the call then throws.
        /// </summary>
        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
