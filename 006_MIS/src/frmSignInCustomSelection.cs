/*
 * A modal dialog that collects a member ID, a date and a time for one sign-in, for the caller to
 * read through MemberId, SignInDate and SignInTime. The constructor starts the editors at today
 * and the current time, and FillRecord can overwrite all three afterwards. Each change to the ID
 * text clears the name label and, for a positive ID, looks the member up through DataLayer. OK
 * closes the dialog only after its checks pass, while Cancel closes it through the form's
 * CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MISLib;

namespace MIS
{
	/// <summary>
	/// Asks the member ID, date and time of a back-dated member sign-in, or of a sign-in being
	/// changed (FillRecord shows the one there is). The member's name is looked up as the ID is
	/// typed; on OK, MemberId, SignInDate and SignInTime hold the values chosen.
	/// </summary>
	public class frmSignInCustomSelection : System.Windows.Forms.Form
	{
		#region Global Declarations
		private string _connectionString;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl lblMemberName;
		private DevExpress.XtraEditors.TextEdit txtMemberId;
		private DevExpress.XtraEditors.DateEdit dSignInDate;
		private DevExpress.XtraEditors.TimeEdit tSignInTime;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSignInCustomSelection(string connectionString)
		{
			InitializeComponent();
			_connectionString = connectionString;
			dSignInDate.DateTime = DateTime.Today;
			tSignInTime.Time = DateTime.Now;
		}

		/// <summary>
		/// The member's user ID (MEM_ID_USER) as typed; 0 when it is not a number.
		/// </summary>
		public int MemberId
		{
			get
			{
				int memberId;
				// TryParse leaves memberId at 0 for empty text, letters or a value too large for
				// an int, such as "99999999999". A negative entry like "-5" parses as -5, which
				// the > 0 and <= 0 checks below treat as invalid.
				Int32.TryParse(txtMemberId.Text.Trim(), out memberId);
				return memberId;
			}
		}

		public DateTime SignInDate
		{
			// .Date drops the time part, so this always carries midnight and the time of day comes
			// from SignInTime.
			get { return dSignInDate.DateTime.Date; }
		}

		public DateTime SignInTime
		{
			get { return tSignInTime.Time; }
		}

		/// <summary>
		/// Shows an existing sign-in for editing.
		/// </summary>
		public void FillRecord(int memberId, DateTime signInDate, DateTime signInTime)
		{
			txtMemberId.Text = memberId.ToString();
			dSignInDate.DateTime = signInDate;
			tSignInTime.Time = signInTime;
		}

		private void txtMemberId_EditValueChanged(object sender, System.EventArgs e)
		{
			// The label is cleared first so a previous member's name never stays beside an ID that
			// no longer parses or no longer matches.
			lblMemberName.Text = "";
			if (MemberId > 0)
			{
				// One database query runs per edit with a positive ID, so typing "123" looks up
				// members 1, 12 and 123 in turn.
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				MISLib.Objects.Member member = dl.GetMemberByMemberUserId(MemberId);
				if (member != null)
					lblMemberName.Text = member.MemberFirstMiddleLast;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The ID check runs before the date check and returns focus to the ID box.
			if (MemberId <= 0)
			{
				MessageBox.Show("Enter the member ID.", "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtMemberId.Focus();
				return;
			}
			if (dSignInDate.EditValue == null)
			{
				MessageBox.Show("Enter the sign in date.", "Sign In", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Each failed check returns early, so the dialog stays open until both checks pass.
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
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.lblMemberName = new DevExpress.XtraEditors.LabelControl();
			this.txtMemberId = new DevExpress.XtraEditors.TextEdit();
			this.dSignInDate = new DevExpress.XtraEditors.DateEdit();
			this.tSignInTime = new DevExpress.XtraEditors.TimeEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.txtMemberId.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dSignInDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tSignInTime.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Location = new System.Drawing.Point(16, 19);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(80, 16);
			this.labelControl3.TabIndex = 6;
			this.labelControl3.Text = "Member ID:";
			// 
			// txtMemberId
			// 
			this.txtMemberId.Location = new System.Drawing.Point(110, 16);
			this.txtMemberId.Name = "txtMemberId";
			this.txtMemberId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.txtMemberId.Properties.Appearance.Options.UseFont = true;
			this.txtMemberId.Size = new System.Drawing.Size(130, 22);
			this.txtMemberId.TabIndex = 0;
			this.txtMemberId.EditValueChanged += new System.EventHandler(this.txtMemberId_EditValueChanged);
			// 
			// lblMemberName
			// 
			this.lblMemberName.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblMemberName.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.lblMemberName.Appearance.Options.UseFont = true;
			this.lblMemberName.Appearance.Options.UseForeColor = true;
			this.lblMemberName.Location = new System.Drawing.Point(16, 44);
			this.lblMemberName.Name = "lblMemberName";
			this.lblMemberName.Size = new System.Drawing.Size(260, 16);
			this.lblMemberName.TabIndex = 7;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(16, 71);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(80, 16);
			this.labelControl1.TabIndex = 4;
			this.labelControl1.Text = "Sign In Date:";
			// 
			// dSignInDate
			// 
			this.dSignInDate.Location = new System.Drawing.Point(110, 68);
			this.dSignInDate.Name = "dSignInDate";
			this.dSignInDate.Size = new System.Drawing.Size(130, 22);
			this.dSignInDate.TabIndex = 1;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(16, 103);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(80, 16);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Sign In Time:";
			// 
			// tSignInTime
			// 
			this.tSignInTime.Location = new System.Drawing.Point(110, 100);
			this.tSignInTime.Name = "tSignInTime";
			this.tSignInTime.Properties.DisplayFormat.FormatString = "t";
			this.tSignInTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.tSignInTime.Size = new System.Drawing.Size(130, 22);
			this.tSignInTime.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(110, 138);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 26);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(195, 138);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 26);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmSignInCustomSelection
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(288, 176);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tSignInTime);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.dSignInDate);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.lblMemberName);
			this.Controls.Add(this.txtMemberId);
			this.Controls.Add(this.labelControl3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSignInCustomSelection";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Member Sign In";
			((System.ComponentModel.ISupportInitialize)(this.txtMemberId.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dSignInDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tSignInTime.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
