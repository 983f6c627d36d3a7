using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Advantage.Data.Provider;
using Microsoft.Win32;

namespace MIS.Tests
{
    /// <summary>
    /// MIS started the way frmSplash starts it (MISInit.MISStart), on a database that MISInit makes
    /// from NewDB.xml in a temporary folder, with the trial dates set in that database so that the
    /// start passes the licence check; frmMain is then shown (not modal) and handed to the test.
    /// HKLM\SOFTWARE\MIS is saved before and put back after (a lock file keeps test runs of other
    /// processes off it meanwhile), and the folder is removed.
    /// Use:
    ///   MisFixture.Run(mis =>
    ///   {
    ///       mis.LogIn();                                   // the first user, admin/admin
    ///       using (mis.AnswerDialogs(f => ...))            // each modal form that opens is answered
    ///           mis.Call("M_Options_ItemClick");           // a handler of frmMain, by name
    ///       Assert.Equal(..., mis.Scalar("SELECT ... :p0", value));
    ///   });
    /// </summary>
    public sealed class MisFixture
    {
        /// <summary>The main form, after MISStart.</summary>
        public frmMain Main;
        /// <summary>The folder of the database.</summary>
        public string Folder;
        /// <summary>The database file, Folder/MIS.add.</summary>
        public string DbPath;
        /// <summary>The texts of the message boxes answered while AnswerDialogs ran.</summary>
        public string Said = "";
        /// <summary>True when the licence dialog was shown (and cancelled) during the start.</summary>
        public bool LicenceShown;

        const string LockFile = "/tmp/MIS.Tests.registry.lock";

        /// <summary>
        /// Runs body on a thread of its own (STA, with a WinForms synchronization context) with MIS
        /// started behind the licence check. With trial false, no trial dates are set and the
        /// start stops at the licence dialog (Main.bInitFailed; body still runs). beforeStart runs
        /// when the database is made; answer is handed each other dialog of the start.
        /// </summary>
        public static void Run(Action<MisFixture> body, bool trial = true, Action<MisFixture> beforeStart = null, Action<MisFixture, Form> answer = null)
        {
            OnOwnThread(fixture =>
            {
                fixture.Folder = Path.Combine(Path.GetTempPath(), "MIS.Tests", Guid.NewGuid().ToString("N"));
                fixture.DbPath = Path.Combine(fixture.Folder, "MIS.add");
                try
                {
                    fixture.Start(init =>
                    {
                        // MISInit makes the database where the registry will point (its own step
                        // of a first start), then the test's trial dates go into it.
                        typeof(MISInit).GetMethod("NewDataBaseScript", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(init, new object[] { fixture.DbPath });
                        if (trial)
                            using (AdsConnection conn = fixture.OpenFile())
                            {
                                AdsCommand cmd = new AdsCommand("INSERT INTO Company (DemoInstalled, DemoExpires) VALUES (:p0, :p1)", conn);
                                cmd.Parameters.Add(new AdsParameter("p0", DateTime.Today.AddDays(-1)));
                                cmd.Parameters.Add(new AdsParameter("p1", DateTime.Today.AddDays(30)));
                                cmd.ExecuteNonQuery();
                            }
                        beforeStart?.Invoke(fixture);
                    }, answer);
                    if (!fixture.Main.bInitFailed)
                    {
                        fixture.Main.Show();
                        Application.DoEvents();
                    }
                    body(fixture);
                }
                finally
                {
                    AdsConnection.FlushConnectionPool();
                    if (Directory.Exists(fixture.Folder))
                        Directory.Delete(fixture.Folder, true);
                }
            });
        }

        /// <summary>
        /// Runs body on its own STA thread with HKLM\SOFTWARE\MIS saved and put back, the WinForms
        /// synchronization context alive (see ActivationWizardTests.InWizard), and frmMain closed
        /// and disposed after.
        /// </summary>
        public static void OnOwnThread(Action<MisFixture> body)
        {
            MisFixture fixture = new MisFixture();
            Exception error = null;
            using (Lock())
            using (StatesBesideHost())
            {
                Dictionary<string, object> saved = SaveRegistry();
                Thread thread = new Thread(() =>
                {
                    FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
                    object monoControl = invokeControl?.GetValue(null);
                    if (invokeControl != null)
                    {
                        Control control = new Control();
                        control.CreateControl();
                        invokeControl.SetValue(null, control);
                    }
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    try
                    {
                        body(fixture);
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        if (fixture.Main != null)
                        {
                            // As AppStart does for a start that failed: the cleanup of FormClosed,
                            // without the "Close MIS?" question of closing.
                            fixture.Main.frmMain_FormClosed(null, null);
                            fixture.Main.Hide();
                            fixture.Main.Dispose();
                        }
                        invokeControl?.SetValue(null, monoControl);
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                thread.Join();
                RestoreRegistry(saved);
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Builds frmMain and the splash and runs MISInit.MISStart on this thread, after
        /// beforeStart (given the MISInit), then starts the scanners as the splash does when the
        /// start is done (ScannerInit) and closes the splash. The licence dialog, if it opens, is
        /// cancelled; any other is handed to answer.
        /// </summary>
        public void Start(Action<MISInit> beforeStart, Action<MisFixture, Form> answer = null)
        {
            Main = new frmMain();
            frmSplash splash = new frmSplash(Main);
            // ChangeStatus posts to the splash, which needs its window (it is not shown here).
            splash.CreateControl();
            IntPtr handle = splash.Handle;
            MISInit init = new MISInit(splash, Main);
            beforeStart(init);
            using (AnswerDialogs(dialog =>
            {
                Said += dialog.GetType().Name + ": " + dialog.Text + "\n";
                if (dialog is SecurityTools.FrmLicenseInput)
                {
                    LicenceShown = true;
                    dialog.DialogResult = DialogResult.Cancel;
                }
                else
                    answer?.Invoke(this, dialog);
            }))
                init.MISStart();
            Application.DoEvents();
            typeof(frmSplash).GetMethod("ScannerInit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(splash, null);
            splash.Dispose();
        }

        /// <summary>Logs the first user in through File > Log In (admin/admin, as the README says).</summary>
        public void LogIn(string user = "admin", string password = "admin")
        {
            using (AnswerDialogs(dialog =>
            {
                if (dialog is FrmLogin)
                {
                    Field<Control>(dialog, "TxtUserName").Text = user;
                    Field<Control>(dialog, "TxtPassword").Text = password;
                    Field<DevExpress.XtraEditors.SimpleButton>(dialog, "CmdOK").PerformClick();
                    if (dialog.DialogResult != DialogResult.OK)
                        dialog.DialogResult = DialogResult.Cancel;
                }
            }))
                Call("M_LogIn_Click");
        }

        /// <summary>
        /// While the returned timer runs, each modal form that opens is handed to answer; message
        /// boxes are closed and their text kept in Said. Answer closes the form (e.g. by setting
        /// DialogResult or clicking its OK button).
        /// </summary>
        public IDisposable AnswerDialogs(Action<Form> answer)
        {
            // Each form is answered once, after the timer's tick has returned: an answer that opens
            // a message box (a nested modal loop) must not hold the tick that answers it.
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
                {
                    if (!answered.Add(dialog))
                        continue;
                    if (dialog.GetType().Name == "MessageBoxForm")
                    {
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        Said += (text == null ? "" : Convert.ToString(text.GetValue(dialog))) + "\n";
                        Button yes = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "OK");
                        dialog.BeginInvoke(new Action(() =>
                        {
                            if (yes != null)
                                yes.PerformClick();
                            else
                                dialog.Close();
                        }));
                    }
                    else
                        dialog.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                answer(dialog);
                            }
                            finally
                            {
                                // A form the answer left open (e.g. its input refused, or the answer failed) is cancelled.
                                if (!dialog.IsDisposed && dialog.Visible && dialog.DialogResult == DialogResult.None)
                                    dialog.DialogResult = DialogResult.Cancel;
                            }
                        }));
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Calls a handler of frmMain by name with (frmMain, EventArgs.Empty).</summary>
        public void Call(string handler)
        {
            typeof(frmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(Main, new object[] { Main, EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>A connection of its own to the database file, as before the start opens the program's.</summary>
        public AdsConnection OpenFile()
        {
            AdsConnection conn = new AdsConnection("Data Source=" + DbPath + "; User ID = AdsSys; TableType = ADT; ServerType = LOCAL;");
            conn.Open();
            return conn;
        }

        /// <summary>Runs SQL with :p0, :p1 … on the program's own connection.</summary>
        public int Execute(string sql, params object[] values)
        {
            using (AdsCommand cmd = Command(sql, values))
                return cmd.ExecuteNonQuery();
        }

        public object Scalar(string sql, params object[] values)
        {
            using (AdsCommand cmd = Command(sql, values))
                return cmd.ExecuteScalar();
        }

        AdsCommand Command(string sql, object[] values)
        {
            AdsCommand cmd = new AdsCommand(sql, Main.MainConnection);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.Add(new AdsParameter("p" + i, values[i]));
            return cmd;
        }

        /// <summary>A field of a form by name (the designer's fields are private).</summary>
        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(f.IsStatic ? null : o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>
        /// Runs the answer on the first shown form that matches, from a timer of this thread, which
        /// ticks inside the modal loop of the dialog; gives up after ten seconds.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            DateTime until = DateTime.Now.AddSeconds(10);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Visible && match(f))
                    {
                        timer.Stop();
                        answer(f);
                        return;
                    }
                }
                if (DateTime.Now > until) timer.Stop();
            };
            timer.Start();
        }

        /// <summary>Pumps the message loop until done or 30 seconds.</summary>
        public static void Pump(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        // The file exists while a run holds HKLM\SOFTWARE\MIS; one left by a run that died is
        // taken over after the wait.
        static IDisposable Lock()
        {
            DateTime until = DateTime.Now.AddMinutes(2);
            while (true)
            {
                try
                {
                    new FileStream(LockFile, FileMode.CreateNew, FileAccess.Write).Dispose();
                    return new Released(() => File.Delete(LockFile));
                }
                catch (IOException)
                {
                    if (DateTime.Now > until)
                    {
                        File.Delete(LockFile);
                        until = DateTime.Now.AddMinutes(2);
                    }
                    Thread.Sleep(200);
                }
            }
        }

        /// <summary>
        /// MISInit reads States.xml beside the program (Application.ExecutablePath), which under
        /// the test host is the host's folder: it is put there for the run and taken away after.
        /// </summary>
        static IDisposable StatesBesideHost()
        {
            string host = Path.GetDirectoryName(Application.ExecutablePath);
            string target = Path.Combine(host, "States.xml");
            string custom = Path.Combine(host, "CUSTOM");
            bool hadStates = File.Exists(target), hadCustom = Directory.Exists(custom);
            if (!hadStates)
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(frmMain).Assembly.Location), "States.xml"), target);
            // frmMain.PluginsLoad makes the CUSTOM plug-in folder there too.
            return new Released(() =>
            {
                if (!hadStates)
                    File.Delete(target);
                if (!hadCustom && Directory.Exists(custom) && !Directory.EnumerateFileSystemEntries(custom).Any())
                    Directory.Delete(custom);
            });
        }

        sealed class Released : IDisposable
        {
            readonly Action release;
            public Released(Action release) { this.release = release; }
            public void Dispose() { release(); }
        }

        static RegistryKey MisKey()
        {
            return Registry.LocalMachine.OpenSubKey("SOFTWARE", true).CreateSubKey("MIS");
        }

        static Dictionary<string, object> SaveRegistry()
        {
            RegistryKey key = MisKey();
            Dictionary<string, object> saved = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            foreach (string name in saved.Keys)
                key.DeleteValue(name, false);
            key.Close();
            return saved;
        }

        static void RestoreRegistry(Dictionary<string, object> saved)
        {
            RegistryKey key = MisKey();
            foreach (string name in key.GetValueNames())
                key.DeleteValue(name, false);
            foreach (KeyValuePair<string, object> value in saved)
                key.SetValue(value.Key, value.Value);
            key.Close();
        }
    }
}
