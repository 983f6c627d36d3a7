/*
 * Starts the program: registers a handler for unhandled UI-thread exceptions, builds the main
 * form, shows it to a modal splash dialog, then either disposes the main form if its bInitFailed
 * flag is set or shows it modally. Any exception thrown during startup appears in an error box.
 */
using System;
using System.Windows.Forms;
using Global;

namespace MIS
{
	public class AppStart
	{
        public AppStart()
		{
		}

        [STAThread] 
        public static void Main()
        {
            try
            {
                Global.FunctionsMessages FunctionsMessages = new FunctionsMessages();
                Application.ThreadException += FunctionsMessages.Application_ThreadException;
                frmMain frmMain = new MIS.frmMain();

                frmSplash splash = new frmSplash(frmMain);
                splash.ShowDialog();
                splash.Dispose();

                // The flag is read only after the splash dialog has closed.
                if (frmMain.bInitFailed)
                {
                    if (frmMain.MainConnection.State == System.Data.ConnectionState.Open)
                        frmMain.MainConnection.Close();
                    // The form was never shown, so its close handler is called directly with null
                    // arguments.
                    frmMain.frmMain_FormClosed(null, null);
                    frmMain.Dispose();
                }
                else
                {
                    // The modal dialog runs the message loop until the main form closes.
                    frmMain.ShowDialog();
                }
            }
            catch (Exception x) 
            {
                MessageBox.Show(x.Message, "Error Starting MIS [Main]", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
