using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIS
{
	/// <summary>
	/// Fingerprint enrolment. While it is open (frmMain.Enrollment), each scan is shown in vfFinger
	/// by frmMain.UpdateEnrollMentNow, which also sets byteImage (the compressed print) and
	/// byteFeatures (the template). The profile that opened it saves those two on OK.
	/// </summary>
	public class FrmEnrollment : System.Windows.Forms.Form
	{
		#region Global Declarations
		public Neurotec.Biometrics.Gui.NFView vfFinger;
		public byte[] byteImage = null;
		public byte[] byteFeatures = null;
		private DevExpress.XtraEditors.LabelControl label1;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmEnrollment()
		{
			InitializeComponent();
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

		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			// Nothing to save until a scan has filled the template.
			if (byteFeatures == null)
			{
				MessageBox.Show("Place the finger on the scanner first.", "Fingerprint Enrollment", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.vfFinger = new Neurotec.Biometrics.Gui.NFView();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label1.Appearance.Options.UseFont = true;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(260, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Place the finger on the scanner.";
			// 
			// vfFinger
			// 
			this.vfFinger.BackColor = System.Drawing.SystemColors.Window;
			this.vfFinger.Location = new System.Drawing.Point(8, 30);
			this.vfFinger.Name = "vfFinger";
			this.vfFinger.Size = new System.Drawing.Size(260, 300);
			this.vfFinger.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.CmdOK);
			this.panel1.Controls.Add(this.CmdCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 338);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(276, 40);
			this.panel1.TabIndex = 2;
			// 
			// CmdOK
			// 
			this.CmdOK.Location = new System.Drawing.Point(96, 6);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(80, 26);
			this.CmdOK.TabIndex = 0;
			this.CmdOK.Text = "&OK";
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(184, 6);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(80, 26);
			this.CmdCancel.TabIndex = 1;
			this.CmdCancel.Text = "&Cancel";
			// 
			// FrmEnrollment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(276, 378);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.vfFinger);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEnrollment";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Fingerprint Enrollment";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
