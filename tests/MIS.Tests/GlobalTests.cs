/*
 * Checks the shared dialogs and the payroll rule of 005_Global by driving them the way the program
 * does. The SMTPSend test runs a one-message SMTP server on its own thread, on a loopback port the
 * operating system picks. It then checks both the window's log and the conversation the server
 * recorded. The payroll test feeds PayRollCalculate a hand-built week and checks regular and
 * overtime hours per rate. The referrer, money and integer forms are shown and given text, some of
 * it through Type, which ItemListsTests also uses to send keystrokes.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Global;
using Xunit;

namespace MIS.Tests
{
    /// <summary>
    /// The shared dialogs and rules of 005_Global: sending e-mail through SMTPSend, the payroll's
    /// overtime, and the money input.
    /// </summary>
    public class GlobalTests
    {
        [Fact]
        public void SmtpSendDeliversAMessageWithItsAttachment()
        {
            // A unique temporary file, so parallel or repeated runs never share an attachment; it
            // is deleted in the finally block.
            string attachment = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(attachment, "Towels are handed out at the desk.");
            // Port 0 lets the operating system choose a free port, which is read back from
            // LocalEndpoint once the listener has started.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string received = null;
            // The server blocks in AcceptTcpClient, so it needs its own thread while the test
            // thread drives the form; its result is read only after server.Join.
            Thread server = new Thread(() => received = ServeOneMessage(listener));
            server.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                using (SMTPSend form = new SMTPSend(new ArrayList { "ann@club.test" }, new ArrayList { attachment },
                    "desk@club.test", "See the rules attached.", "Club rules", "127.0.0.1", "", "", port, false))
                {
                    // As frmMain does: the window shows, the sending runs on a thread of its own.
                    form.Show();
                    // EmailSend blocks on the network, so it runs off the UI thread while this
                    // thread keeps pumping messages to let the window update.
                    Thread send = new Thread(form.EmailSend);
                    send.SetApartmentState(ApartmentState.STA);
                    send.Start();
                    DevExpress.XtraEditors.SimpleButton abort = MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(form, "CmdAbort");
                    // The abort button's text turning to "&Close" marks the end of the run; the 30
                    // s limit keeps a hung send from blocking the test forever.
                    DateTime until = DateTime.Now.AddSeconds(30);
                    while (abort.Text != "&Close" && DateTime.Now < until)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // Join waits for the sending thread to finish, and the DoEvents after it runs
                    // any UI updates that thread queued before the log is read.
                    send.Join();
                    Application.DoEvents();

                    string log = MisFixture.Field<DevExpress.XtraEditors.MemoEdit>(form, "TxtSend").Text;
                    Assert.StartsWith("FINISHED...\r\n\r\nSUCCESS: Sent email to 'ann@club.test'", log);
                    Assert.DoesNotContain("ERROR", log);
                }
                // The SMTP client sends QUIT once it is done, which ends ServeOneMessage; the 10 s
                // limit bounds the wait if it never does.
                server.Join(10000);
                Assert.Contains("RCPT TO:<ann@club.test>", received);
                Assert.Contains("Subject: Club rules", received);
                Assert.Contains(Path.GetFileName(attachment), received);
                // Line breaks are stripped because the Base64 body of the attachment may be split
                // across several lines in the message.
                Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("Towels are handed out at the desk.")), received.Replace("\r\n", ""));

                // Closed while it sends, the window stays until the run has stopped.
                listener.Stop();
                // With the listener stopped, nothing accepts connections on that port any more, so
                // this send cannot reach a server and ends with an error.
                using (SMTPSend form = new SMTPSend(new ArrayList { "bo@club.test" }, new ArrayList(),
                    "desk@club.test", "", "", "127.0.0.1", "", "", port, false))
                {
                    form.Show();
                    Thread send = new Thread(form.EmailSend);
                    send.Start();
                    // Close is called right after the thread starts, so it lands while the send is
                    // still running.
                    form.Close();
                    DevExpress.XtraEditors.SimpleButton abort = MisFixture.Field<DevExpress.XtraEditors.SimpleButton>(form, "CmdAbort");
                    // Pump keeps messages flowing until the run reports it has stopped, which
                    // happens only after the send thread has finished its work.
                    MisFixture.Pump(() => abort.Text == "&Close");
                    Assert.True(send.Join(1000));
                    // The window is still visible after the close request made during the send.
                    Assert.True(form.Visible);
                }
            }
            finally
            {
                listener.Stop();
                File.Delete(attachment);
            }
        }

        // A small SMTP server: takes one message and returns the whole conversation from the client.
        static string ServeOneMessage(TcpListener listener)
        {
            // Collects every line the client sent, commands and message body alike, in the order
            // received.
            StringBuilder said = new StringBuilder();
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
            using (StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                // Without a read timeout, a client that stops talking would leave ReadLine, and so
                // server.Join, waiting forever.
                client.ReceiveTimeout = 10000;
                // SMTP clients wait for the server's greeting before sending anything, so it is
                // written before the first read.
                writer.WriteLine("220 club.test ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    said.AppendLine(line);
                    // Only the verb matters, so "MAIL FROM:<...>" and "RCPT TO:<...>" both get the
                    // plain "250 OK" reply in the else branch.
                    string verb = line.Split(' ')[0].ToUpperInvariant();
                    if (verb == "DATA")
                    {
                        // After 354 the client sends the headers and body until a line holding
                        // only a dot, and those lines are recorded as well.
                        writer.WriteLine("354 end with .");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            said.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (verb == "QUIT")
                    {
                        writer.WriteLine("221 bye");
                        break;
                    }
                    else
                        writer.WriteLine("250 OK");
                }
            }
            // A closed connection (ReadLine returning null) also ends the loop, so the text is
            // returned even if QUIT never arrives.
            return said.ToString();
        }

        [Fact]
        public void PayrollCountsHoursPastFortyAWeekAsOvertime()
        {
            DateTime monday = new DateTime(2026, 3, 2);
            DataSet week = new DataSet();
            DataTable times = week.Tables.Add();
            times.Columns.Add("PayRate", typeof(double));
            times.Columns.Add("TimeIN", typeof(DateTime));
            times.Columns.Add("TimeOUT", typeof(DateTime));
            times.Columns.Add("DStart", typeof(DateTime));
            times.Columns.Add("DEnd", typeof(DateTime));
            // Five days of nine hours at 12.50, then one of two hours at another rate.
            for (int day = 0; day < 5; day++)
                times.Rows.Add(12.5, monday.AddDays(day).AddHours(8), monday.AddDays(day).AddHours(17), monday, monday.AddDays(6));
            // The sixth day comes after 45 hours at 12.50, so all 2 hours at 20.00 are past forty
            // and count as overtime.
            times.Rows.Add(20.0, monday.AddDays(5).AddHours(9), monday.AddDays(5).AddHours(11), monday, monday.AddDays(6));

            DataSet[] weeks = { week };
            // The first five rows give 5 × 9 = 45 hours at 12.50: 40 regular and 5 overtime. The
            // call returns one PayTotals per rate, in the order the rates appear.
            ArrayList totals = new PayRoll().PayRollCalculate(ref weeks, monday, -1);
            PayTotals regular = (PayTotals)totals[0];
            PayTotals other = (PayTotals)totals[1];
            Assert.Equal(12.5, regular.dRate);
            Assert.Equal(40.0, regular.dReg, 2);
            Assert.Equal(5.0, regular.dOT, 2);
            Assert.Equal(0.0, other.dReg, 2);
            Assert.Equal(2.0, other.dOT, 2);

            // A week marked as paying no overtime counts the regular hours only.
            weeks = new[] { week };
            // The weeks array is built again because PayRollCalculate takes it by ref and may
            // replace it; with 0, the same 45 + 2 hours give 40 regular and no overtime at either
            // rate.
            totals = new PayRoll().PayRollCalculate(ref weeks, monday, 0);
            Assert.Equal(40.0, ((PayTotals)totals[0]).dReg, 2);
            Assert.Equal(0.0, ((PayTotals)totals[0]).dOT, 2);
            Assert.Equal(0.0, ((PayTotals)totals[1]).dOT, 2);
        }

        [Fact]
        public void ReferrerIsFoundByLastNameAndIsNeverTheMemberHimself()
        {
            DataTable members = new DataTable("Members");
            members.Columns.Add("MEM_ID", typeof(int));
            members.Columns.Add("MEM_ID_USER", typeof(int));
            members.Columns.Add("LastName", typeof(string));
            members.Columns.Add("FirstName", typeof(string));
            members.Rows.Add(1, 100, "O'Brien", "Ann");
            members.Rows.Add(2, 101, "Oakes", "Bo");
            members.Rows.Add(3, 102, "O'Brien", "Cy");

            // Member 1 is passed as the member being referred, so it is left out of the list from
            // the start.
            using (FrmReferrelSelect form = new FrmReferrelSelect(new DataView(members), 1, "Referred By"))
            {
                form.Show();
                // Three rows minus member 1 leaves 2 rows before any search.
                Assert.Equal(2, form.ViewMain.RowCount);
                // Search mode 1 is the last-name search the test name speaks of; the search text
                // holds an apostrophe.
                MisFixture.Field<DevExpress.XtraEditors.RadioGroup>(form, "GSearchBy").SelectedIndex = 1;
                MisFixture.Field<DevExpress.XtraEditors.TextEdit>(form, "TxtSearch").Text = "O'B";
                // "O'B" matches both O'Brien rows, but member 1 is excluded, so only MEM_ID 3 is
                // left, and it is focused.
                Assert.Equal(1, form.ViewMain.RowCount);
                Assert.Equal(3, form.ViewMain.GetDataRow(form.ViewMain.FocusedRowHandle)["MEM_ID"]);
            }
        }

        [Fact]
        public void MoneyInputTakesAnAmountAndRefusesText()
        {
            using (FrmMoneyInput form = new FrmMoneyInput("Enter Price", "Price", "0.00"))
            {
                form.Show();
                // The amount is written with the current culture's decimal separator, so the form
                // parses it in the same culture.
                form.TxtMoney.Text = 12.5m.ToString();
                Assert.Equal(12.5, form.SelectedPrice);
                form.TxtMoney.Text = "twelve";
                // Text that does not parse gives a price of 0.
                Assert.Equal(0.0, form.SelectedPrice);
            }
        }

        // Types each character into the control as the keyboard does (a WM_CHAR message).
        internal static void Type(string text, Control control)
        {
            // WndProc is protected, so it is called through reflection, and each character goes
            // through the control's normal key handling.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            // Reading control.Handle creates the window handle if the control has none yet; char
            // codes such as '\r' arrive as the Enter key.
            foreach (char c in text)
                wndProc.Invoke(control, new object[] { Message.Create(control.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
            // Lets any messages the keystrokes queued be handled before the caller reads the
            // control.
            Application.DoEvents();
        }

        [Fact]
        public void IntegerInputRefusesLettersTyped()
        {
            using (FrmIntegerInput form = new FrmIntegerInput("Enter Quantity Amount", "Quantity:", 3))
            {
                form.Show();
                // Selecting the starting value of 3 makes the first typed key replace it instead
                // of adding to it.
                form.TxtInteger.SelectAll();
                Type("x1y2", form.TxtInteger);
                // "x1y2" loses both letters, leaving "12".
                Assert.Equal("12", form.TxtInteger.Text);
                Assert.Equal(12m, form.TxtInteger.Value);
            }
        }
    }
}
