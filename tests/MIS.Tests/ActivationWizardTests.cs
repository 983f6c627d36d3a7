/*
 * Drives the activation wizard's main form through its private button handlers, each test on a
 * dedicated STA thread in a fresh temp folder that is the current directory and holds the ID tool.
 * GenerateId fills in the serial and presses Generate before any step that needs an ID.
 * AnswerDialogs answers the modal dialogs a handler opens. Results are read back from the wizard's
 * log, its controls and its saved settings, and the online tests point both activation server
 * settings at loopback addresses.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ActivationWizard;
using Xunit;

namespace MIS.Tests
{
    // The wizard works in its current directory (pgd.conf, its log, id_gen.exe), so its tests run
    // alone.
    [CollectionDefinition("ActivationWizard", DisableParallelization = true)]
    public class ActivationWizardCollection { }

    [Collection("ActivationWizard")]
    public class ActivationWizardTests
    {
        /// <summary>
        /// Eight groups of four upper-case hex digits joined by hyphens, the form the ID tool
        /// accepts before it writes an ID.
        /// </summary>
        const string Serial = "0123-4567-89AB-CDEF-0123-4567-89AB-CDEF";

        [Fact]
        public void IdIsGeneratedFromSerialAndSavedToFile()
        {
            InWizard((form, dir) =>
            {
                string id = GenerateId(form);
                // The ID tool writes the ID as one unbroken line; the wizard shows it over 16
                // lines, so splitting on line feeds gives 16 parts.
                Assert.Equal(16, id.Split('\n').Length);

                string file = Path.Combine(dir, "computer.id");
                // The save dialog that the handler opens is answered by typing this path into its
                // file-name box and pressing Save.
                using (AnswerDialogs(dialog => SaveAs(dialog, file)))
                    Call(form, "btnSaveToFile_Click");

                // The saved file holds the ID without the line breaks it is shown with.
                Assert.Equal(id.Replace("\r", "").Replace("\n", ""), File.ReadAllText(file));
                Assert.Contains("File saved.", Log(dir));
            });
        }

        [Fact]
        public void OnlineActivationIsRefusedAndReported()
        {
            // A loopback port found free just before the server is started on it.
            int port = FreePort();
            using (var server = new ActivationServer.Server(port))
            {
                server.Start();
                InWizard((form, dir) =>
                {
                    // Both server settings point here, so whichever one the wizard tries reaches
                    // the local server.
                    PointActivationAt("http://127.0.0.1:" + port + "/cgi-bin/activation.cgi");
                    GenerateId(form);

                    // Any dialog other than a message box is accepted with OK; AnswerDialogs
                    // closes message boxes itself.
                    using (AnswerDialogs(dialog => dialog.DialogResult = DialogResult.OK))
                    {
                        Call(form, "btnActivateOnline_Click");
                        // Messages are pumped until the log mentions Activation, so the wizard's
                        // background step can report back and the dialog timer keeps ticking.
                        MisFixture.Pump(() => Log(dir).Contains("Activation"));
                    }

                    Assert.Contains("Activation error. This computer can't be activated online", Log(dir));
                    Assert.Contains("(Serial: " + Serial + ")", Log(dir));
                    // Exactly one request reached the server, and no licence file was written into
                    // the wizard's folder.
                    Assert.Equal(1, server.Requests);
                    Assert.False(File.Exists(Path.Combine(dir, "license.lic")));
                });
            }
        }

        [Fact]
        public void ProxySettingsAreSavedAndReadBack()
        {
            // Fetched outside the wizard's thread so the finally can reset it even when a wizard
            // run fails.
            ApplicationSettingsBase settings = Settings();
            try
            {
                InWizard((form, dir) =>
                {
                    // Nothing listens at the proxy: the activation can't connect and says so.
                    PointActivationAt("http://127.0.0.1:" + FreePort() + "/cgi-bin/activation.cgi");
                    GenerateId(form);
                    // Fills in the proxy fields of the connection settings dialog; any other
                    // dialog is only accepted.
                    using (AnswerDialogs(dialog =>
                    {
                        var proxy = dialog as ConnectionSettingsFrm;
                        if (proxy != null)
                        {
                            proxy.ProxyEnabled = true;
                            // Another unused port serves as the proxy, so the request can't
                            // connect and the wizard logs Activation failed.
                            proxy.ProxyAddress = "http://127.0.0.1:" + FreePort();
                            proxy.ProxyDomain = "CLUB";
                            proxy.ProxyUsername = "desk";
                            proxy.ProxyPassword = "s3cret";
                        }
                        dialog.DialogResult = DialogResult.OK;
                    }))
                    {
                        Call(form, "btnActivateOnline_Click");
                        MisFixture.Pump(() => Log(dir).Contains("Activation failed."));
                    }
                    Assert.Contains("Activation failed.", Log(dir));
                });

                // Reload reads the stored values again, which shows the dialog's values were saved
                // and not only held in memory.
                settings.Reload();
                Assert.Equal(true, settings["useProxy"]);
                Assert.Equal("desk", settings["proxyUsername"]);

                // A second wizard run, whose connection settings dialog should show what the first
                // run saved.
                InWizard((form, dir) =>
                {
                    ConnectionSettingsFrm shown = null;
                    using (AnswerDialogs(dialog =>
                    {
                        // Keeps the first proxy dialog seen; "as" gives null for any other form,
                        // and the ?? stops a later dialog from clearing it.
                        shown = shown ?? dialog as ConnectionSettingsFrm;
                        dialog.DialogResult = DialogResult.Cancel;
                    }))
                        Call(form, "btnActivateOnline_Click");

                    Assert.True(shown.ProxyEnabled);
                    Assert.StartsWith("http://127.0.0.1:", shown.ProxyAddress);
                    Assert.Equal("CLUB", shown.ProxyDomain);
                    Assert.Equal("desk", shown.ProxyUsername);
                    Assert.Equal("s3cret", shown.ProxyPassword);
                });
            }
            finally
            {
                // Puts the settings back to their defaults, so the proxy and server values don't
                // carry over to other tests.
                settings.Reset();
            }
        }

        [Fact]
        public void SupportInformationIsGatheredIntoItsReport()
        {
            InWizard((form, dir) =>
            {
                GenerateId(form);
                Call(form, "btnSupport_Click");

                RichTextBox report = MisFixture.Field<RichTextBox>(form, "rtbCompInf");
                // The report is filled in by a background step; messages are pumped until its log
                // file heading shows before the checks run.
                MisFixture.Pump(() => report.Text.Contains("ActivationWizard Log File:"));

                Assert.Contains("General info:", report.Text);
                Assert.Contains("Selected license model: ", report.Text);
                Assert.Contains("No pgs are running!", report.Text);
                Assert.Contains("Component info:", report.Text);
                Assert.Contains("Path: ", report.Text);
            });
        }

        // The wizard on a thread of its own with a WinForms synchronization context (its background
        // steps report back through it), in a folder of its own holding the ID tool beside it.
        static void InWizard(Action<MainForm, string> body)
        {
            // Each run gets a unique root; the wizard's folder is the Bin folder inside it, and
            // the whole root is deleted afterwards.
            string root = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
            string dir = Path.Combine(root, "Bin");
            Directory.CreateDirectory(dir);
            // The wizard runs id_gen.exe from its current directory, so a copy from the test
            // output folder is placed there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "id_gen.exe"), Path.Combine(dir, "id_gen.exe"));

            string oldDir = Directory.GetCurrentDirectory();
            Exception error = null;
            var thread = new Thread(() =>
            {
                // Mono hands every WinForms synchronization context's posts to one control, made on
                // the thread that first used it; the wizard's background steps report back through
                // it, so while the wizard runs that control is one made on the wizard's thread.
                FieldInfo invokeControl = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);
                // Mono's own control is kept so it can be restored in the finally; on a runtime
                // without this field, both steps are skipped.
                object monoControl = invokeControl?.GetValue(null);
                if (invokeControl != null)
                {
                    var control = new Control();
                    // CreateControl makes the control's handle now, on this thread, so posts
                    // through it run here.
                    control.CreateControl();
                    invokeControl.SetValue(null, control);
                }
                // The wizard's background steps post their results through this context, which
                // runs them on this thread's message loop.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The current directory is process-wide; the non-parallel collection keeps other
                // tests from seeing this change.
                Directory.SetCurrentDirectory(dir);
                MainForm form = null;
                try
                {
                    form = new MainForm();
                    body(form, dir);
                }
                catch (Exception e)
                {
                    // Caught here because an exception on this thread would not reach xUnit; it is
                    // rethrown after Join.
                    error = e;
                }
                finally
                {
                    form?.Dispose();
                    // Restores Mono's control and the old directory even when the body fails.
                    invokeControl?.SetValue(null, monoControl);
                    Directory.SetCurrentDirectory(oldDir);
                }
            });
            // WinForms forms and dialogs are run on a single-threaded apartment thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Deleted only once the thread has disposed the form and left the folder.
            Directory.Delete(root, true);
            // ExceptionDispatchInfo rethrows the thread's exception on the test thread with its
            // original stack trace.
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static string GenerateId(MainForm form)
        {
            MisFixture.Field<TextBox>(form, "tbSerialNo").Text = Serial;
            Call(form, "btnGenerate_Click");
            return MisFixture.Field<RichTextBox>(form, "rtbID").Text;
        }

        static ApplicationSettingsBase Settings()
        {
            // Settings.Default is reached by reflection from the wizard's assembly; the values set
            // through it are shared with the wizard in the same process.
            return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ActivationWizard.Properties.Settings")
                .GetProperty("Default").GetValue(null);
        }

        static void PointActivationAt(string url)
        {
            Settings()["activationServer1"] = url;
            Settings()["activationServer2"] = url;
        }

        static string Log(string dir)
        {
            string file = Path.Combine(dir, "ActivationWizard.log");
            // A missing log reads as empty, so Pump conditions can poll before the wizard has
            // written anything.
            return File.Exists(file) ? File.ReadAllText(file) : "";
        }

        // Answers each modal dialog that opens while the returned timer runs; message boxes are
        // closed (what they say is in the wizard's log).
        static IDisposable AnswerDialogs(Action<Form> answer)
        {
            // A WinForms timer ticks on the thread that created it and only while messages are
            // pumped there, including inside a modal dialog's own loop.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied to an array because closing a dialog changes OpenForms while it is being
                // walked.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Mono's message box form is recognised by its type name.
                    if (dialog.GetType().FullName.EndsWith("MessageBoxForm"))
                        dialog.Close();
                    else
                        answer(dialog);
                }
            };
            timer.Start();
            // Disposing the returned timer stops it, which ends the answers.
            return timer;
        }

        static void SaveAs(Form dialog, string file)
        {
            var controls = dialog.Controls.Cast<Control>();
            // The file-name box is taken to be the first editable ComboBox in the dialog; First
            // throws if there is none.
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back and then released at
            // once.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static void Call(object o, string handler)
        {
            // Calls a private handler the way its click would, with the form as sender and empty
            // event args.
            o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { o, EventArgs.Empty });
        }
    }
}
