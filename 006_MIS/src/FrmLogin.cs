/*
 * Fills the name list from the passed DataSet, then checks the typed credentials with a
 * parameterised query on the passed connection. The form does not open or close that connection,
 * so it has to be open before OK is clicked. On a match, the open reader is handed out through
 * SRUserInfo and belongs to the form until Dispose, so the caller has to read the row first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Advantage.Data.Provider;

namespace MIS
{
	/// <summary>
	/// Staff log-in. The user name and password are checked against Users, both compared in upper
	/// case; on OK, SRUserInfo is the open reader on that user's row, from which frmMain.LogUserIn
	/// reads the rights. The reader is closed when the form is disposed.
	/// </summary>
	public class FrmLogin : System.Windows.Forms.Form
	{
		#region Global Declarations
		/// <summary>
		/// Read only in the constructor, to fill the name list.
		/// </summary>
		private DataSet DSMain;
		private AdsConnection MainConnection;
		/// <summary>
		/// Null until a match; after that it sits on the matched row.
		/// </summary>
		public AdsDataReader SRUserInfo = null;
		private DevExpress.XtraEditors.ComboBoxEdit TxtUserName;
		private DevExpress.XtraEditors.TextEdit TxtPassword;
		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.Windows.Forms.Panel panel1;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmLogin(DataSet dsMain, AdsConnection mainConnection)
		{
			InitializeComponent();

			DSMain = dsMain;
			MainConnection = mainConnection;

			// The user names of the loaded Users table are offered in the list; any name may
			// still be typed.
			if (DSMain != null && DSMain.Tables.IndexOf("Users") > -1)
			{
				foreach (DataRow row in DSMain.Tables["Users"].Rows)
				{
					// RowState is tested first because reading a field of a deleted row throws; &&
					// skips that read.
					if (row.RowState != DataRowState.Deleted && row["UserName"] != DBNull.Value)
						TxtUserName.Properties.Items.Add(row["UserName"].ToString().Trim());
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Set to null after closing, so a second Dispose does not close it again.
				if (SRUserInfo != null)
				{
					SRUserInfo.Close();
					SRUserInfo = null;
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			AdsDataReader dr = null;
			// UPPER on both sides makes the match case-insensitive: typed "admin" matches a stored
			// "Admin".
			AdsCommand CmdCheck = new AdsCommand("SELECT * FROM users where UPPER(UserName) = :pUserName and UPPER(Password) = :pPassword", MainConnection);
			CmdCheck.Parameters.Add(new AdsParameter("pUserName", DbType.String, -1));
			CmdCheck.Parameters.Add(new AdsParameter("pPassword", DbType.String, -1));

			// The inputs are trimmed and upper-cased; " bob " is sent as "BOB".
			CmdCheck.Parameters["pUserName"].Value = TxtUserName.Text.Trim().ToUpper();
			CmdCheck.Parameters["pPassword"].Value = TxtPassword.Text.Trim().ToUpper();

			dr = CmdCheck.ExecuteReader();

			// Only the first matching row is used.
			if (dr.Read())
			{
				SRUserInfo = dr;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				// Each later OK builds a new command and a new reader.
				dr.Close();
				MessageBox.Show("Invalid user name or password.", "Log In", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// The user name is kept; only the password is cleared for the retry.
				TxtPassword.Text = "";
				TxtPassword.Focus();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.TxtUserName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.TxtPassword = new DevExpress.XtraEditors.TextEdit();
			this.label1 = new DevExpress.XtraEditors.LabelControl();
			this.label2 = new DevExpress.XtraEditors.LabelControl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.TxtUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPassword.Properties)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label1.Appearance.Options.UseFont = true;
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "User Name:";
			// 
			// TxtUserName
			// 
			this.TxtUserName.Location = new System.Drawing.Point(96, 16);
			this.TxtUserName.Name = "TxtUserName";
			this.TxtUserName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.TxtUserName.Properties.Appearance.Options.UseFont = true;
			this.TxtUserName.Properties.MaxLength = 20;
			this.TxtUserName.Size = new System.Drawing.Size(180, 22);
			this.TxtUserName.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.label2.Appearance.Options.UseFont = true;
			this.label2.Location = new System.Drawing.Point(16, 51);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Password:";
			// 
			// TxtPassword
			// 
			this.TxtPassword.Location = new System.Drawing.Point(96, 48);
			this.TxtPassword.Name = "TxtPassword";
			this.TxtPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.TxtPassword.Properties.Appearance.Options.UseFont = true;
			this.TxtPassword.Properties.MaxLength = 20;
			this.TxtPassword.Properties.PasswordChar = '*';
			this.TxtPassword.Size = new System.Drawing.Size(180, 22);
			this.TxtPassword.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.CmdOK);
			this.panel1.Controls.Add(this.CmdCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 86);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(294, 40);
			this.panel1.TabIndex = 6;
			// 
			// CmdOK
			// 
			this.CmdOK.Location = new System.Drawing.Point(112, 6);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(80, 26);
			this.CmdOK.TabIndex = 2;
			this.CmdOK.Text = "&OK";
			this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(200, 6);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(80, 26);
			this.CmdCancel.TabIndex = 3;
			this.CmdCancel.Text = "&Cancel";
			// 
			// FrmLogin
			// 
			this.AcceptButton = this.CmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(294, 126);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.TxtPassword);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.TxtUserName);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmLogin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Log In";
			((System.ComponentModel.ISupportInitialize)(this.TxtUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPassword.Properties)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
