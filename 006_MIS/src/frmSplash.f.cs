#pragma warning disable 0168

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace MIS
{
	/// <summary>
	/// Summary description for frmSplash.
	/// </summary>
	public class frmSplash : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Represents the method that will handle the StatusChange event of the frmSplash class.
		/// </summary>
		private delegate void dgtStatusChange(string sStatus);

		/// <summary>
		/// Constructor, takes the main form
		/// </summary>
		/// <param name="mainform"></param>
		public frmSplash(frmMain mainform)
		{
			this.InitializeComponent();
			this.MAINFORM = mainform;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
			this.pictureBox1 = new global::System.Windows.Forms.PictureBox();
			this.lblStatus = new global::System.Windows.Forms.Label();
			this.TIMEComplete = new global::System.Windows.Forms.Timer(this.components);
			this.marqueeProgressBarControl1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.marqueeProgressBarControl1.Properties).BeginInit();
			base.SuspendLayout();
			this.pictureBox1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Image = (Image)resourceManager.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new global::System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new global::System.Drawing.Size(328, 404);
			this.pictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.lblStatus.BackColor = global::System.Drawing.Color.White;
			this.lblStatus.ForeColor = global::System.Drawing.Color.SteelBlue;
			this.lblStatus.Location = new global::System.Drawing.Point(5, 5);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new global::System.Drawing.Size(317, 16);
			this.lblStatus.TabIndex = 1;
			this.lblStatus.Text = "Checking License";
			this.lblStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
			this.TIMEComplete.Interval = 4000;
			this.TIMEComplete.Tick += new global::System.EventHandler(this.TIMEComplete_Tick);
			this.marqueeProgressBarControl1.Location = new global::System.Drawing.Point(112, 22);
			this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
			this.marqueeProgressBarControl1.Size = new global::System.Drawing.Size(100, 13);
			this.marqueeProgressBarControl1.TabIndex = 2;
			base.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
			base.ClientSize = new global::System.Drawing.Size(328, 404);
			base.Controls.Add(this.marqueeProgressBarControl1);
			base.Controls.Add(this.lblStatus);
			base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
            base.Name = "frmSplash";
			base.ShowInTaskbar = false;
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Membership Integrity System (MIS)";
			base.Activated += new global::System.EventHandler(this.frmSplash_Activated);
			// Shown as well: without a window manager (Xvfb) the splash is never activated.
			base.Shown += new global::System.EventHandler(this.frmSplash_Activated);
			((global::System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.marqueeProgressBarControl1.Properties).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Start the initializing process (now a GUI change request) after the form is visible
		/// </summary>
		private void frmSplash_Activated(object sender, global::System.EventArgs e)
		{
			// start the real thing
			if (!this.bStarted)
			{
				// Activated fires each time the form regains focus, so this flag is set first to
				// make sure only one initialisation thread is ever started.
				this.bStarted = true;
				this.Cursor = Cursors.WaitCursor;
				this.TIMEComplete.Enabled = true;
				MISInit initer = new MISInit(this, MAINFORM);
				// Assigned before the thread starts because ChangeStatus, called from that thread,
				// passes this delegate to BeginInvoke.
				this.ChangeTheStatus = new dgtStatusChange(StatusChange);
				global::System.Threading.Thread thread = new global::System.Threading.Thread(new global::System.Threading.ThreadStart(initer.MISStart));
				// Must be set before Start; the apartment state cannot be changed once the thread
				// is running.
				thread.SetApartmentState(System.Threading.ApartmentState.STA);
				thread.Start();
			}
		}

		/// <summary>
		/// Main windows callback for the status change requests
		/// </summary>
		/// <param name="sStatus"></param>
		private void StatusChange(string sStatus)
		{
			this.lblStatus.Text = sStatus;
		}

		/// <summary>
		/// public routine to invoke the StatusChange change request (invokes as this is called from a thread)
		/// </summary>
		/// <param name="sStatus"></param>
		public void ChangeStatus(string sStatus)
		{
			// BeginInvoke queues the update on the UI thread and returns at once, so the worker
			// never waits on the screen.
			this.BeginInvoke(this.ChangeTheStatus, new object[]
			{
				sStatus
			});
		}

		/// <summary>
		/// Shows a dialog of the start on the splash's UI thread and waits for its answer (called from
		/// the start's thread: a text box that scrolls on that thread waits for an X event that the
		/// UI thread takes, under Mono).
		/// </summary>
		public DialogResult ShowStartDialog(Form dialog)
		{
			return (DialogResult)this.Invoke(new global::System.Func<DialogResult>(dialog.ShowDialog));
		}

		/// <summary>
		/// Keep the timer looping until initialization is done. After that
		/// start the scanners and close the splash form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TIMEComplete_Tick(object sender, global::System.EventArgs e)
		{
			if (this.bDone)
			{
				this.TIMEComplete.Enabled = false;
				this.ScannerInit();
				base.Close();
			}
			else
			{
				// The first tick comes after 4000 ms; after that the interval drops to 1 so bDone
				// is polled on every tick.
				this.TIMEComplete.Enabled = false;
				this.TIMEComplete.Interval = 1;
				this.TIMEComplete.Enabled = true;
			}
		}

		/// <summary>
		/// Look through the array for the sKey match
		/// </summary>
		/// <param name="sHoldArray"></param>
		/// <param name="sKey"></param>
		/// <returns></returns>
		private bool bExists(string[] sHoldArray, string sKey)
		{
			bool result = false;
			// An empty array returns false; a null array throws.
			for (int i = 0; i < sHoldArray.Length; i++)
			{
				if (sHoldArray[i] == sKey)
				{
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Try an initialize the fingerprint scanner during splash screen
		/// </summary>
		private void ScannerInit()
		{
			try
			{
				if (MIS.Properties.Settings.Default.UseFingerPrint)
				{
					// The scanner's events are invoked on frmMain, which outlives the splash; reading
					// its Handle makes its window now, before it is shown, for them to be invoked on.
					IntPtr mainWindow = this.MAINFORM.Handle;
					this.MAINFORM.scannerMan = new Neurotec.Biometrics.FPScannerMan(this.MAINFORM);
				}
				// Checked apart from the setting, so a scanner manager already present is still
				// started when UseFingerPrint is off.
				if (this.MAINFORM.scannerMan != null)
				{
					foreach (Neurotec.Biometrics.FPScanner fpscanner in this.MAINFORM.scannerMan.Scanners)
					{
						// Each scanner has its own try so one failing device does not stop the
						// others from capturing.
						try
						{
							fpscanner.ImageScanned += this.MAINFORM.scanner_ImageScanned;
							fpscanner.StartCapturing();
						}
						catch (Exception sc)
						{
							MessageBox.Show(sc.Message);
						}
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		private frmSplash.dgtStatusChange ChangeTheStatus;

		private global::System.Windows.Forms.PictureBox pictureBox1;

		private frmMain MAINFORM;

		public global::System.Windows.Forms.Timer TIMEComplete;

		public global::System.Windows.Forms.Label lblStatus;

		/// <summary>
		/// Nothing in this class sets this; the splash stays open until it is set true from
		/// outside.
		/// </summary>
		public bool bDone;

		private bool bStarted;

		private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer components;
	}
}
