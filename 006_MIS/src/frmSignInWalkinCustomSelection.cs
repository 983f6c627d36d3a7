/*
 * Dialog for picking a back-dated sign-in, with one editor for the date and one for the time. The
 * constructor defaults them to today and to now. OK closes the dialog only when the date editor
 * holds a value. Cancel or Escape closes it with Cancel. Callers read the date and the time
 * separately.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIS
{
	/// <summary>
	/// Asks the date and time of a back-dated walk-in sign-in (FrmMembersSignIns). On OK,
	/// SignInDate and SignInTime hold the values chosen.
	/// </summary>
	public class frmSignInWalkinCustomSelection : System.Windows.Forms.Form
	{
		#region Global Declarations
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.DateEdit dSignInDate;
		private DevExpress.XtraEditors.TimeEdit tSignInTime;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSignInWalkinCustomSelection()
		{
			InitializeComponent();
			dSignInDate.DateTime = DateTime.Today;
			tSignInTime.Time = DateTime.Now;
		}

		public DateTime SignInDate
		{
			// .Date drops the time of day, so a value of 3/5 at 14:00 returns 3/5 at 00:00.
			get { return dSignInDate.DateTime.Date; }
		}

		public DateTime SignInTime
		{
			// The whole DateTime held by the time editor is returned, so its date part is not tied
			// to SignInDate.
			get { return tSignInTime.Time; }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// A cleared date editor keeps the dialog open and shows a prompt instead.
			if (dSignInDate.EditValue == null)
			{
				MessageBox.Show("Enter the sign in date.", "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Setting DialogResult closes the modal dialog with OK.
			this.DialogResult = DialogResult.OK;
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
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.dSignInDate = new DevExpress.XtraEditors.DateEdit();
			this.tSignInTime = new DevExpress.XtraEditors.TimeEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.dSignInDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tSignInTime.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(16, 19);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(80, 16);
			this.labelControl1.TabIndex = 4;
			this.labelControl1.Text = "Sign In Date:";
			// 
			// dSignInDate
			// 
			this.dSignInDate.Location = new System.Drawing.Point(110, 16);
			this.dSignInDate.Name = "dSignInDate";
			this.dSignInDate.Size = new System.Drawing.Size(130, 22);
			this.dSignInDate.TabIndex = 0;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(16, 51);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(80, 16);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Sign In Time:";
			// 
			// tSignInTime
			// 
			this.tSignInTime.Location = new System.Drawing.Point(110, 48);
			this.tSignInTime.Name = "tSignInTime";
			this.tSignInTime.Properties.DisplayFormat.FormatString = "t";
			this.tSignInTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.tSignInTime.Size = new System.Drawing.Size(130, 22);
			this.tSignInTime.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(80, 86);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 26);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 86);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmSignInWalkinCustomSelection
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(256, 124);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tSignInTime);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.dSignInDate);
			this.Controls.Add(this.labelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSignInWalkinCustomSelection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Walk-In Sign In";
			((System.ComponentModel.ISupportInitialize)(this.dSignInDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tSignInTime.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
