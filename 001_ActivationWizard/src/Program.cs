/*
 * Checks whether the current Windows user holds the Administrator role before opening the main
 * form. On Windows NT 6.0 or later a non-administrator gets an error box, and the program exits
 * without opening any window. On earlier versions the user gets an informational warning, and the
 * form still opens.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;

namespace ActivationWizard
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Stays true unless the NT 6.0+ branch below refuses to start; it alone decides
            // whether Application.Run is reached.
            bool flag = true;
            WindowsIdentity curIdentity = WindowsIdentity.GetCurrent();
            WindowsPrincipal myPrincipal = new WindowsPrincipal(curIdentity);

            if (!myPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                // Version 6.0 or higher on the Win32NT platform means Vista or later. For example,
                // 6.1 takes the error branch, while 5.1 only shows the warning.
                bool vista = (Environment.OSVersion.Version >= new System.Version("6.0.0") && Environment.OSVersion.Platform == PlatformID.Win32NT);
                if (vista)
                {
                    MessageBox.Show("ActivationWizard needs administrator rights to function.\nPlease run this program as administrator.", "ActivationWizard", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    flag = false;
                }
                else
                {
                    MessageBox.Show("Some of ActivationWizard functionality will not be available.\n" +
                        "You should run this program as administrator.", "ActivationWizard", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }

            if (flag)
            {
                // Both calls must come before the first form is created, because the text
                // rendering default cannot be changed once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }
    }
}
