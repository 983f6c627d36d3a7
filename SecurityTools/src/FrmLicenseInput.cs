using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Microsoft.Win32;

namespace SecurityTools
{
	/// <summary>
	/// The licence of MIS for this computer. A licence is issued by the program's maker for one
	/// machine key (shown here, for the user to send to the maker) and stored, encrypted with that
	/// key, as DBLicense under HKLM\SOFTWARE\MIS, where MISInit and frmMain read it back through
	/// sPlainLicense and bNeedLicense. Without a licence, only the trial dates of the database
	/// (Company.DemoExpires and DemoInstalled) open the program.
	/// </summary>
	public class FrmLicenseInput : System.Windows.Forms.Form
	{
		private string sMachineKey = "";
		private Crypto CSecure = new Crypto();

		/// <summary>
		/// Whether the licence includes EFT/ACH billing. MISInit sets it during a live trial.
		/// </summary>
		public bool bACH { get; set; }

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox TxtMachineKey;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox TxtLicense;
		private System.Windows.Forms.Button CmdOK;
		private System.Windows.Forms.Button CmdCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmLicenseInput(string machineKey)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			sMachineKey = machineKey;
			TxtMachineKey.Text = machineKey;
		}

		/// <summary>
		/// The plain text of a stored licence (DBLicense: Base64 of the licence encrypted with the
		/// machine key); "" when none is stored. Throws when the text is not a licence encrypted
		/// with this computer's key; the callers take that as no licence.
		/// </summary>
		public string sPlainLicense(string sLicense)
		{
			if (sLicense == null || sLicense.Trim() == "")
				return "";

			return Encoding.UTF8.GetString(CSecure.Decrypt(sMachineKey, Convert.FromBase64String(sLicense.Trim())));
		}

		/// <summary>
		/// True when sPlain holds no licence for this computer. A licence is the maker's issue, proved
		/// by what only the maker holds; this build holds nothing to prove one with, so no text
		/// passes: an empty one sends the callers to the trial dates, any other to this dialog.
		/// </summary>
		public bool bNeedLicense(string sPlain, bool bThisComputer)
		{
			return true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.label1 = new System.Windows.Forms.Label();
			this.TxtMachineKey = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.TxtLicense = new System.Windows.Forms.TextBox();
			this.CmdOK = new System.Windows.Forms.Button();
			this.CmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(376, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Machine key (send it to your dealer to get a license):";
			// 
			// TxtMachineKey
			// 
			this.TxtMachineKey.Location = new System.Drawing.Point(12, 30);
			this.TxtMachineKey.Name = "TxtMachineKey";
			this.TxtMachineKey.ReadOnly = true;
			this.TxtMachineKey.Size = new System.Drawing.Size(376, 20);
			this.TxtMachineKey.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(376, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "License:";
			// 
			// TxtLicense
			// 
			this.TxtLicense.Location = new System.Drawing.Point(12, 78);
			this.TxtLicense.Multiline = true;
			this.TxtLicense.Name = "TxtLicense";
			this.TxtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtLicense.Size = new System.Drawing.Size(376, 80);
			this.TxtLicense.TabIndex = 3;
			// 
			// CmdOK
			// 
			this.CmdOK.Location = new System.Drawing.Point(232, 170);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(75, 23);
			this.CmdOK.TabIndex = 4;
			this.CmdOK.Text = "OK";
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(313, 170);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(75, 23);
			this.CmdCancel.TabIndex = 5;
			this.CmdCancel.Text = "Cancel";
			// 
			// FrmLicenseInput
			// 
			this.AcceptButton = this.CmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(400, 205);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdOK);
			this.Controls.Add(this.TxtLicense);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.TxtMachineKey);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLicenseInput";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Enter License";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Stores the licence entered as DBLicense when it is a licence for this computer; anything
		/// else is refused and the dialog stays open.
		/// </summary>
		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			string sLicense = TxtLicense.Text.Trim();
			string sPlain = "";
			try
			{
				sPlain = sPlainLicense(sLicense);
			}
			catch
			{
			}

			if (bNeedLicense(sPlain, true))
			{
				MessageBox.Show("The license entered is not a valid license for this computer.", "License", MessageBoxButtons.OK, MessageBoxIcon.Error);
				TxtLicense.Focus();
				return;
			}

			RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
			RegistryKey rk1 = rk.CreateSubKey("MIS");
			rk1.SetValue("DBLicense", sLicense);
			rk1.Close();
			rk.Close();

			this.DialogResult = DialogResult.OK;
		}
	}
}
