/*
 * Edits proxy settings through a checkbox and four text boxes. Each property reads or writes its
 * control directly, so values set before the dialog opens show in the fields, and values read
 * afterwards hold what the user typed. The text boxes are enabled only while the checkbox is
 * ticked.
 */
using System;
using System.Windows.Forms;

namespace ActivationWizard
{
    /// <summary>
    /// The proxy settings of online activation. MainForm fills the properties, shows the dialog and,
    /// on OK, reads them back into its settings.
    /// </summary>
    public partial class ConnectionSettingsFrm : Form
    {
        public ConnectionSettingsFrm()
        {
            InitializeComponent();
            // The handler is called once by hand so the fields start in step with the checkbox,
            // because setting ProxyEnabled later raises CheckedChanged only when the value
            // actually changes.
            cbUseProxy_CheckedChanged(this, EventArgs.Empty);
        }

        public bool ProxyEnabled
        {
            get { return cbUseProxy.Checked; }
            set { cbUseProxy.Checked = value; }
        }

        public string ProxyAddress
        {
            // Trimmed, so an entry of spaces reads back as an empty string.
            get { return tbAddress.Text.Trim(); }
            set { tbAddress.Text = value; }
        }

        public string ProxyDomain
        {
            get { return tbDomain.Text.Trim(); }
            set { tbDomain.Text = value; }
        }

        public string ProxyUsername
        {
            get { return tbUsername.Text.Trim(); }
            set { tbUsername.Text = value; }
        }

        public string ProxyPassword
        {
            // Unlike the other fields, the password comes back untrimmed, so spaces at either end
            // are kept.
            get { return tbPassword.Text; }
            set { tbPassword.Text = value; }
        }

        private void cbUseProxy_CheckedChanged(object sender, EventArgs e)
        {
            tbAddress.Enabled = tbDomain.Enabled = tbUsername.Enabled = tbPassword.Enabled = cbUseProxy.Checked;
        }
    }
}
