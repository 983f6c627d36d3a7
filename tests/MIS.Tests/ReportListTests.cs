using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Advantage.Data.Provider;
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
        static void Run(AdsConnection conn, string sql)
        {
            using (AdsCommand cmd = new AdsCommand(sql, conn))
                cmd.ExecuteNonQuery();
        }

        /// <summary>Clicks a screen's print button and closes the preview it opens.</summary>
        static void PrintAndClosePreview(Form form, string button)
        {
            Timer closer = new Timer();
            closer.Interval = 200;
            closer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                    if (open != form && open.Modal)
                        open.Close();
            };
            closer.Start();
            try
            {
                MethodInfo click = form.GetType().GetMethod(button + "_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(form, new object[] { form, EventArgs.Empty });
            }
            finally
            {
                closer.Stop();
            }
        }

        static string[] PrintedLines(Form form, string link)
        {
            DevExpress.XtraPrinting.LinkBase l = (DevExpress.XtraPrinting.LinkBase)form.GetType()
                .GetField(link, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            MemoryStream ms = new MemoryStream();
            l.PrintingSystem.ExportToCsv(ms);
            return Encoding.UTF8.GetString(ms.ToArray()).Replace("\r", "").Split('\n');
        }

        [Fact]
        public void GuestPassListPrintsItsGridWithTitleAndPageFooter()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                Run(conn, "INSERT INTO Members (MEM_ID_USER, LastName, FirstName, Balance) VALUES (1001, 'Doe', 'John', 0)");
                Run(conn, "INSERT INTO GuestPasses (MemberID, Voided, DateIssued, LastName, FirstName, City) VALUES (1, false, '2026-03-02', 'Guest', 'Greta', 'Austin')");
                Run(conn, "INSERT INTO GuestPasses (MemberID, Voided, DateIssued, LastName, FirstName, City) VALUES (1, false, '2026-03-05', 'Visitor', 'Vic', 'Dallas')");

                using (MLists.FrmGPR form = new MLists.FrmGPR(conn))
                {
                    form.Show();
                    Application.DoEvents();
                    PrintAndClosePreview(form, "CmdPrint");
                    string[] lines = PrintedLines(form, "LinkGuestPasses");

                    Assert.Contains("GUEST PASSES", lines);
                    Assert.Contains(lines, l => l.StartsWith("Member ID,Member,Date Issued,Date Used,First Name,Last Name,"));
                    Assert.Contains(lines, l => l.StartsWith("1001,Doe John,") && l.Contains(",Greta,Guest,") && l.Contains("Austin"));
                    Assert.Contains(lines, l => l.StartsWith("1001,Doe John,") && l.Contains(",Vic,Visitor,") && l.Contains("Dallas"));
                    Assert.Contains(lines, l => l.EndsWith(",Page 1 of 1"));
                }
            }
        }
    }
}
