/*
 * Shows a fixed, centred dialog that points demo users to online video tutorials and a home page,
 * with a caller-supplied message in its disclaimer label. Clicking the image button opens a
 * separate tutorials browser window, the link opens the home page through the operating system,
 * and Close returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Global;

namespace MIS
{
	/// <summary>
	/// Summary description for frmDemoTutorials.
	/// </summary>
	public class FrmDemoTutorials : System.Windows.Forms.Form
	{
        private frmMain MAINFORM;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton CmdClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDemoDisclaimer;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton btnOnlineVideoTutorials;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel lnkHomePage;

		/// <summary>
		/// Required designer variable.
		/// </summary>

		private System.ComponentModel.Container components = null;

        public FrmDemoTutorials(frmMain mainform, string sdescription)
		{
			//
			// Required for Windows Form Designer support
			//
            this.InitializeComponent();
            this.MAINFORM = mainform;

            // This must come after InitializeComponent, which creates the label and sets its
            // default text that this line replaces.
            lblDemoDisclaimer.Text = sdescription;
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, but the base form is
			// always disposed.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDemoTutorials));
            this.label1 = new System.Windows.Forms.Label();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDemoDisclaimer = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOnlineVideoTutorials = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.lnkHomePage = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(24, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(488, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "CLICK ON THE VIDEO IMAGE BELOW TO VIEW THE ONLINE VIDEO TUTORIALS";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmdClose
            // 
            this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdClose.Location = new System.Drawing.Point(231, 390);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(75, 24);
            this.CmdClose.TabIndex = 7;
            this.CmdClose.Text = "&Close";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(488, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "You Need To Have An Internet Connection To Access The Online Video Tutorials";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDemoDisclaimer
            // 
            this.lblDemoDisclaimer.Location = new System.Drawing.Point(25, 360);
            this.lblDemoDisclaimer.Name = "lblDemoDisclaimer";
            this.lblDemoDisclaimer.Size = new System.Drawing.Size(488, 23);
            this.lblDemoDisclaimer.TabIndex = 6;
            this.lblDemoDisclaimer.Text = "This Screen Only Shows Up On Demo";
            this.lblDemoDisclaimer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 332);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(488, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "The Demo UserName Is Admin And The Password Is Left Blank";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOnlineVideoTutorials
            // 
            this.btnOnlineVideoTutorials.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOnlineVideoTutorials.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.btnOnlineVideoTutorials.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOnlineVideoTutorials.Image = ((System.Drawing.Image)(resources.GetObject("btnOnlineVideoTutorials.Image")));
            this.btnOnlineVideoTutorials.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnOnlineVideoTutorials.Location = new System.Drawing.Point(122, 113);
            this.btnOnlineVideoTutorials.Name = "btnOnlineVideoTutorials";
            this.btnOnlineVideoTutorials.Size = new System.Drawing.Size(286, 210);
            this.btnOnlineVideoTutorials.TabIndex = 4;
            this.btnOnlineVideoTutorials.Click += new System.EventHandler(this.btnOnlineVideoTutorials_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(488, 23);
            this.label4.TabIndex = 2;
            this.label4.Text = "If you do not have an internet connection, please contact customer service at 1-" +
                "800-555-0100";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnkHomePage
            // 
            this.lnkHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkHomePage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHomePage.Location = new System.Drawing.Point(24, 71);
            this.lnkHomePage.Name = "lnkHomePage";
            this.lnkHomePage.Size = new System.Drawing.Size(488, 26);
            this.lnkHomePage.TabIndex = 3;
            this.lnkHomePage.TabStop = true;
            this.lnkHomePage.Text = "www.vendor-home.example";
            this.lnkHomePage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHomePage_LinkClicked);
            // 
            // FrmDemoTutorials
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(538, 421);
            this.Controls.Add(this.lnkHomePage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnOnlineVideoTutorials);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblDemoDisclaimer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmDemoTutorials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIS Tutorials";
            this.ResumeLayout(false);

		}
		#endregion

        private void btnOnlineVideoTutorials_Click(object sender, System.EventArgs e)
        {
            // Show is modeless, so this dialog stays open and each click opens another window.
            Global.frmOnlineVideoTutorialsBrowser frmOnlineVideoTutorialsBrowser = new Global.frmOnlineVideoTutorialsBrowser();
            frmOnlineVideoTutorialsBrowser.Show();
            
        }

        private void lnkHomePage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the address to the shell, which opens the default browser.
            System.Diagnostics.Process.Start("http://www.vendor-home.example");
        }

        
	}
}
