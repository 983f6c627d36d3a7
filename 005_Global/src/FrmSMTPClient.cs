/*
 * Builds an e-mail dialog. The constructor fills the recipient list and a server summary line; the
 * user edits the sender, subject, body and attachment list; and Send closes the dialog with OK.
 * The caller reads the entered values straight from the public controls. The two attachment
 * buttons are the only wired handlers, and they change only the list.
 */
namespace Global
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// Composes an e-mail to a list of recipients: sender, subject, body and attachments. On OK the
	/// caller reads the fields and sends the message through SMTPSend with the server it names.
	/// </summary>
	public class FrmSMTPClient : System.Windows.Forms.Form
	{
		/// <summary>
		/// These are public so the caller can read the fields from the controls after the dialog
		/// has closed.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit TxtFrom;
		public DevExpress.XtraEditors.TextEdit TxtSubject;
		public DevExpress.XtraEditors.MemoEdit TxtBody;
		public DevExpress.XtraEditors.ComboBoxEdit CmbTO;
		public System.Windows.Forms.ListView LstAttachments;
		private System.Windows.Forms.Label lblFrom;
		private System.Windows.Forms.Label lblTo;
		private System.Windows.Forms.Label lblSubject;
		private System.Windows.Forms.Label lblAttachments;
		private System.Windows.Forms.Label lblServer;
		private DevExpress.XtraEditors.SimpleButton CmdAddAttachment;
		private DevExpress.XtraEditors.SimpleButton CmdRemoveAttachment;
		private DevExpress.XtraEditors.SimpleButton CmdSend;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.Windows.Forms.OpenFileDialog OpenAttachment;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// toList must not be null, because it is both enumerated and counted. sHostName and
		/// sUserName feed only the summary label.
		/// </summary>
		public FrmSMTPClient(List<string> toList, string sFrom, string sHostName, string sUserName, string sPassword)
		{
			InitializeComponent();

			foreach (string sTo in toList)
				CmbTO.Properties.Items.Add(sTo);
			// With an empty list nothing is selected and the dropdown stays empty, while the label
			// still reports 0 recipient(s).
			if (toList.Count > 0)
				CmbTO.SelectedIndex = 0;
			TxtFrom.Text = sFrom;
			// For example, host "mail", user "bob" and three recipients give "Server: mail (bob),
			// 3 recipient(s)". An empty user name drops the part in brackets.
			lblServer.Text = "Server: " + sHostName + (sUserName == "" ? "" : " (" + sUserName + ")") + ", " + toList.Count.ToString() + " recipient(s)";
		}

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

		private void InitializeComponent()
		{
			this.TxtFrom = new DevExpress.XtraEditors.TextEdit();
			this.TxtSubject = new DevExpress.XtraEditors.TextEdit();
			this.TxtBody = new DevExpress.XtraEditors.MemoEdit();
			this.CmbTO = new DevExpress.XtraEditors.ComboBoxEdit();
			this.LstAttachments = new System.Windows.Forms.ListView();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.lblSubject = new System.Windows.Forms.Label();
			this.lblAttachments = new System.Windows.Forms.Label();
			this.lblServer = new System.Windows.Forms.Label();
			this.CmdAddAttachment = new DevExpress.XtraEditors.SimpleButton();
			this.CmdRemoveAttachment = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSend = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.OpenAttachment = new System.Windows.Forms.OpenFileDialog();
			this.SuspendLayout();
			this.lblFrom.Location = new System.Drawing.Point(8, 12);
			this.lblFrom.Size = new System.Drawing.Size(70, 16);
			this.lblFrom.Text = "From:";
			this.TxtFrom.Location = new System.Drawing.Point(80, 10);
			this.TxtFrom.Size = new System.Drawing.Size(400, 20);
			this.TxtFrom.TabIndex = 0;
			this.lblTo.Location = new System.Drawing.Point(8, 38);
			this.lblTo.Size = new System.Drawing.Size(70, 16);
			this.lblTo.Text = "To:";
			this.CmbTO.Location = new System.Drawing.Point(80, 36);
			this.CmbTO.Size = new System.Drawing.Size(400, 20);
			this.CmbTO.TabIndex = 1;
			this.lblSubject.Location = new System.Drawing.Point(8, 64);
			this.lblSubject.Size = new System.Drawing.Size(70, 16);
			this.lblSubject.Text = "Subject:";
			this.TxtSubject.Location = new System.Drawing.Point(80, 62);
			this.TxtSubject.Size = new System.Drawing.Size(400, 20);
			this.TxtSubject.TabIndex = 2;
			this.TxtBody.Location = new System.Drawing.Point(8, 90);
			this.TxtBody.Size = new System.Drawing.Size(472, 180);
			this.TxtBody.TabIndex = 3;
			this.lblAttachments.Location = new System.Drawing.Point(8, 278);
			this.lblAttachments.Size = new System.Drawing.Size(100, 16);
			this.lblAttachments.Text = "Attachments:";
			this.LstAttachments.Location = new System.Drawing.Point(8, 296);
			this.LstAttachments.Size = new System.Drawing.Size(380, 70);
			this.LstAttachments.View = System.Windows.Forms.View.List;
			this.LstAttachments.TabIndex = 4;
			this.CmdAddAttachment.Location = new System.Drawing.Point(396, 296);
			this.CmdAddAttachment.Size = new System.Drawing.Size(84, 26);
			this.CmdAddAttachment.TabIndex = 5;
			this.CmdAddAttachment.Text = "&Add...";
			this.CmdAddAttachment.Click += new System.EventHandler(this.CmdAddAttachment_Click);
			this.CmdRemoveAttachment.Location = new System.Drawing.Point(396, 328);
			this.CmdRemoveAttachment.Size = new System.Drawing.Size(84, 26);
			this.CmdRemoveAttachment.TabIndex = 6;
			this.CmdRemoveAttachment.Text = "&Remove";
			this.CmdRemoveAttachment.Click += new System.EventHandler(this.CmdRemoveAttachment_Click);
			this.lblServer.Location = new System.Drawing.Point(8, 380);
			this.lblServer.Size = new System.Drawing.Size(320, 16);
			this.CmdSend.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdSend.Location = new System.Drawing.Point(336, 376);
			this.CmdSend.Size = new System.Drawing.Size(68, 26);
			this.CmdSend.TabIndex = 7;
			this.CmdSend.Text = "&Send";
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(412, 376);
			this.CmdCancel.Size = new System.Drawing.Size(68, 26);
			this.CmdCancel.TabIndex = 8;
			this.CmdCancel.Text = "&Cancel";
			this.OpenAttachment.Multiselect = true;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(488, 410);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblFrom, this.TxtFrom, this.lblTo, this.CmbTO, this.lblSubject, this.TxtSubject, this.TxtBody,
				this.lblAttachments, this.LstAttachments, this.CmdAddAttachment, this.CmdRemoveAttachment,
				this.lblServer, this.CmdSend, this.CmdCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSMTPClient";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "E-Mail";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Each attachment shows its file name; its Tag holds the full path that SMTPSend attaches.
		/// </summary>
		private void CmdAddAttachment_Click(object sender, System.EventArgs e)
		{
			if (OpenAttachment.ShowDialog() == DialogResult.OK)
			{
				foreach (string sFile in OpenAttachment.FileNames)
				{
					// Multiselect is on, so one pick can add several files. Picking a file that is
					// already listed adds a second, separate item.
					ListViewItem item = new ListViewItem(Path.GetFileName(sFile));
					// The display text is only the file name, so two files with the same name in
					// different folders are told apart only by this Tag.
					item.Tag = sFile;
					LstAttachments.Items.Add(item);
				}
			}
		}

		private void CmdRemoveAttachment_Click(object sender, System.EventArgs e)
		{
			// Removes each selected entry. With nothing selected, the click changes nothing.
			foreach (ListViewItem item in LstAttachments.SelectedItems)
				LstAttachments.Items.Remove(item);
		}
	}
}
