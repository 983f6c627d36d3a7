/*
 * Shows a resizable window filled by a web browser control. The browser opens the online tutorials
 * page when the form loads, and the form is disposed once it has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using DevExpress.XtraEditors;
using Microsoft.Win32.SafeHandles;


namespace Global
{
    /// <summary>
    /// Summary description for frmOnlineVideoTutorialsBrowser.
    /// </summary>
    public class frmOnlineVideoTutorialsBrowser : System.Windows.Forms.Form
    {

        /// <summary>
        /// Navigated to only once, from the Load handler; the form itself does no other navigation.
        /// </summary>
        private const string _URL = "http://www.tutorials.example/OnlineTutorials/MISOnlineTutorials.html";

        private System.Windows.Forms.WebBrowser BrowseMIS;

        private System.ComponentModel.Container components = null;

        public frmOnlineVideoTutorialsBrowser()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOnlineVideoTutorialsBrowser));
            this.BrowseMIS = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // BrowseMIS
            // 
            this.BrowseMIS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BrowseMIS.Location = new System.Drawing.Point(0, 0);
            this.BrowseMIS.MinimumSize = new System.Drawing.Size(20, 20);
            this.BrowseMIS.Name = "BrowseMIS";
            this.BrowseMIS.Size = new System.Drawing.Size(1015, 589);
            this.BrowseMIS.TabIndex = 0;
            // 
            // frmOnlineVideoTutorialsBrowser
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1015, 589);
            this.Controls.Add(this.BrowseMIS);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOnlineVideoTutorialsBrowser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIS Online Video Tutorials";
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmUpdate_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion

        private void FrmUpdate_Load(object sender, System.EventArgs e)
        {
            // Passing false keeps the page inside this embedded control instead of opening a
            // separate browser window.
            BrowseMIS.Navigate(_URL, false);
        }

        private void FrmUpdate_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Frees the form and its browser control once the window has closed.
            base.Dispose();
        }
    }
}
