using System;
using System.Windows.Forms;

namespace ActivationWizard
{
    /// <summary>
    /// The progress window of long steps (support information, online activation). The steps run on
    /// a BackgroundWorker and report through SetExecutionText and SetExecutionValue, so both hand the
    /// change to the window's own thread.
    /// </summary>
    public partial class SplashForm : Form
    {
        public SplashForm()
        {
            InitializeComponent();
        }

        public void SetExecutionText(string text)
        {
            onUiThread(delegate { lblExecution.Text = text; });
        }

        public void SetExecutionValue(int value)
        {
            onUiThread(delegate { pbExecution.Value = Math.Max(pbExecution.Minimum, Math.Min(pbExecution.Maximum, value)); });
        }

        void onUiThread(MethodInvoker action)
        {
            if (IsDisposed)
                return;

            if (InvokeRequired)
                BeginInvoke(action);
            else
                action();
        }
    }
}
