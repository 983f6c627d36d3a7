using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantage.Data.Provider ;

namespace MIS
{
	public class FrmProcessIndicator : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label LblProgressIndicator;
        private Boolean bStarted = false;
        private CloseForm CloseTheForm;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;
        public Boolean bError = false;
        private string sFileName;
        private string sBackupPath;
        private frmMain MAINFORM;
        private Boolean bRestore;
        private Boolean bDelete;
		private System.ComponentModel.Container components = null;
		
		public FrmProcessIndicator(String sTitle, string sfilename, string sbackuppath, frmMain mainform, Boolean brestore, Boolean bdelete)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.Text = sTitle ;
            LblProgressIndicator.Text = sTitle;
            sFileName = sfilename;
            sBackupPath = sbackuppath;
            MAINFORM = mainform;
            bRestore = brestore;
            bDelete = bdelete ;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.LblProgressIndicator = new System.Windows.Forms.Label();
            this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LblProgressIndicator
            // 
            this.LblProgressIndicator.Location = new System.Drawing.Point(4, 9);
            this.LblProgressIndicator.Name = "LblProgressIndicator";
            this.LblProgressIndicator.Size = new System.Drawing.Size(284, 14);
            this.LblProgressIndicator.TabIndex = 1;
            this.LblProgressIndicator.Text = "Restoring \'C:\\Sample.bak\"";
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(4, 34);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(284, 18);
            this.marqueeProgressBarControl1.TabIndex = 2;
            // 
            // FrmProcessIndicator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 62);
            this.ControlBox = false;
            this.Controls.Add(this.marqueeProgressBarControl1);
            this.Controls.Add(this.LblProgressIndicator);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmProcessIndicator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Process Indicator";
            this.Activated += new System.EventHandler(this.FrmProcessIndicator_Activated);
            // Shown as well: without a window manager (Xvfb) the form is never activated.
            this.Shown += new System.EventHandler(this.FrmProcessIndicator_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Starts the backup or restore on a worker thread only on the first activation. The form
        /// stays responsive and closes itself when the worker calls CloseMe. The worker uses an STA
        /// apartment.
        /// </summary>
        private void FrmProcessIndicator_Activated(object sender, System.EventArgs e)
        {
            RestoreDataBase RDB;
            System.Threading.Thread tThread;
            if (!bStarted)
            {
                this.Cursor = Cursors.WaitCursor;
                bStarted = true;
                // set up our cross-thread method to allow us to close the form
                CloseTheForm = new CloseForm(MeClose);
                if (bRestore)
                {
                    RDB = new RestoreDataBase( sFileName, sBackupPath, MAINFORM, this, bDelete);
                    tThread = new System.Threading.Thread(new System.Threading.ThreadStart(RDB.DataBaseRestore));
                    tThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    tThread.Start();
                }
                else
                {
                    RDB = new RestoreDataBase( sFileName, sBackupPath, MAINFORM, this, bDelete);
                    tThread = new System.Threading.Thread(new System.Threading.ThreadStart(RDB.DataBaseBackUp));
                    tThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    tThread.Start();
                }
            }
        }

        /// <summary>
        /// This is the actual procedure to close our display form when it has done
        /// it's work.  This is started by the BeginInvoke call in CloseMe
        /// </summary>
        /// <param name="bRESTORE">Boolean</param>
        private void MeClose(bool bRESTORE)
        {
            if (bRESTORE) MAINFORM.ResetData(true); // reset data and pop up main screen
            this.Close();
        }

        /// <summary>
        /// CLOSE This will close this form from another thread
        /// </summary>
        public void CloseMe(bool bRESTORE)
        {
            // Called from the worker thread. BeginInvoke marshals the close onto the UI thread
            // without blocking the worker.
            this.BeginInvoke(CloseTheForm, new object[] { bRESTORE });
        }


        private delegate void CloseForm(bool bRestore);
    }
}
