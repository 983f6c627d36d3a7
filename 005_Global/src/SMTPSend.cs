/*
 * Sends one plain-text message, with the same subject, body and attachments, to each recipient in
 * a list, one SMTP send per address, and shows a running log. The constructor copies the settings
 * and lists, and EmailSend then works through the recipients. EmailSend reports progress through
 * delegates that run on the form's thread, with the newest line at the top of the log. An abort
 * flag, set by the Abort button or by closing the form, is checked before each recipient. When the
 * run ends the button becomes Close, and only then may the form close.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.Data.Odbc;
using Advantage.Data.Provider;

namespace Global
{
	/// <summary>
	/// Summary description for SMTPSend.
	/// </summary>
	public class SMTPSend : System.Windows.Forms.Form
	{
        /// <summary>
        /// UI updates from EmailSend go through these delegates, so they run on the thread that
        /// owns the form's controls; the log's are waited for (Invoke), since each new line is put
        /// before the text as it then stands.
        /// </summary>
        private delegate void dgtlblChange(string sDesc);
        private dgtlblChange ChangeTheLabel;

        private delegate void dgttxtChange(string sDesc);
        private dgttxtChange ChangeTheText;

        private delegate void dgtcmdChange(string sDesc);
        private dgtcmdChange ChangeTheCmd;
        
        private DevExpress.XtraEditors.SimpleButton CmdAbort;
        private DevExpress.XtraEditors.MemoEdit TxtSend;
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// The constructor fills these with copies of the caller's lists, so adding or removing
        /// items in those lists later does not change this run.
        /// </summary>
        ArrayList ALEmailSend = null;
        ArrayList ALEmailAttach = null;
        string sEmailFrom = "";
        string sEmailBody = "";
        string sEmailSubject = "";
        string sHostName = "";
        string sUserName = "";
        string sPassword = "";
        /// <summary>
        /// Zero means the port is left as the library sets it.
        /// </summary>
        private int _emailPort = 0;
        bool _isSSL = false;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Set on the form's thread and read by EmailSend before each recipient; nothing in this
        /// class clears it again.
        /// </summary>
        bool bAbort = false;

        public SMTPSend(	ArrayList alemailsend, ArrayList alemailattach,
                            string semailfrom, string semailbody, 
                            string semailsubject, string shostname, string susername, string spassword, int emailPort, bool isSSL)
		{
			InitializeComponent();

            sHostName = shostname;
            sUserName = susername;
            sPassword = spassword;
            sEmailFrom = semailfrom;
            sEmailBody = semailbody;
            sEmailSubject = semailsubject;
            _emailPort = emailPort;
            _isSSL = isSSL;

            ALEmailSend = new ArrayList();
            ALEmailAttach = new ArrayList();

            ALEmailSend.Clear();
            ALEmailAttach.Clear();

            // Items are copied in order; a null list throws here, before anything is sent.
            for (int i=0;i<alemailsend.Count;i++)
            {
                ALEmailSend.Add(alemailsend[i]);
            }

            for (int i=0;i<alemailattach.Count;i++)
            {
                ALEmailAttach.Add(alemailattach[i]);
            }

            // Bound last, because EmailSend needs these delegates, and Invoke and BeginInvoke also
            // need the form's window handle to exist.
            ChangeTheLabel = new dgtlblChange(LabelChange);
            ChangeTheText = new dgttxtChange(TextChange);
            ChangeTheCmd = new dgtcmdChange(CmdChange);	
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMTPSend));
            TxtSend = new DevExpress.XtraEditors.MemoEdit();
            CmdAbort = new DevExpress.XtraEditors.SimpleButton();
            lblStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(TxtSend.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // TxtSend
            // 
            TxtSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            TxtSend.EditValue = "";
            TxtSend.Location = new System.Drawing.Point(0, 0);
            TxtSend.Name = "TxtSend";
            TxtSend.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            TxtSend.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            TxtSend.Properties.LookAndFeel.UseWindowsXPTheme = true;
            TxtSend.Size = new System.Drawing.Size(626, 442);
            TxtSend.TabIndex = 0;
            // 
            // CmdAbort
            // 
            CmdAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            CmdAbort.Location = new System.Drawing.Point(544, 448);
            CmdAbort.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            CmdAbort.LookAndFeel.UseDefaultLookAndFeel = false;
            CmdAbort.LookAndFeel.UseWindowsXPTheme = true;
            CmdAbort.Name = "CmdAbort";
            CmdAbort.Size = new System.Drawing.Size(64, 32);
            CmdAbort.TabIndex = 1;
            CmdAbort.Text = "&Abort";
            CmdAbort.Click += new System.EventHandler(CmdAbort_Click);
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Location = new System.Drawing.Point(16, 456);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(0, 13);
            lblStatus.TabIndex = 2;
            // 
            // SMTPSend
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(626, 488);
            this.Controls.Add(lblStatus);
            this.Controls.Add(CmdAbort);
            this.Controls.Add(TxtSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SMTPSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sending .....";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(SMTPSend_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SMTPSend_Closing);
            ((System.ComponentModel.ISupportInitialize)(TxtSend.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void LabelChange(string sDesc)
        {
            lblStatus.Text = sDesc;

        }

        private void TextChange(string sDesc)
        {
            TxtSend.Text = sDesc;
        }

        private void CmdChange(string sDesc)
        {
            CmdAbort.Text = sDesc;
        }	

        private void SMTPSend_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            base.Dispose();
        }

        private void CmdAbort_Click(object sender, System.EventArgs e)
        {
            // During a run the button reads &Abort, so a click only raises the flag and the loop
            // stops before the next recipient. Once EmailSend has changed the text to &Close, a
            // click closes the form.
            if (CmdAbort.Text != "&Close")
                bAbort = true;
            else
                Close();
        }

        public void EmailSend()
        {
            MailBee.SmtpMail.Smtp.LicenseKey = "<MAILBEE_LICENSE_KEY>";
            MailBee.SmtpMail.Smtp mailObj = new MailBee.SmtpMail.Smtp();
		
            try
            {
                // Both lists are emptied so the one server added below is SmtpServers[0], the
                // entry the next lines configure.
                mailObj.DnsServers.Clear ();
                mailObj.SmtpServers.Clear ();   

                // Credentials are passed only when both the user name and the password are
                // non-blank after trimming; otherwise the server is added without them.
                if (sUserName.Trim() != "" && sPassword.Trim() != "")
                    mailObj.SmtpServers.Add(sHostName,sUserName,sPassword);
                else
                    mailObj.SmtpServers.Add(sHostName);

                // SSL here means upgrading the connection with STARTTLS.
                if (_isSSL)
                    mailObj.SmtpServers[0].SslMode = MailBee.Security.SslStartupMode.UseStartTls;
                if (_emailPort != 0)
                    mailObj.SmtpServers[0].Port = _emailPort;
				
                mailObj.SmtpServers[0].AuthMethods = MailBee.AuthenticationMethods.Auto;

                // One Smtp object serves every recipient, so From, To, subject, body and
                // attachments are set again on each pass.
                for (int i=0 ; i < ALEmailSend.Count ; i++)
                {
                    if (!bAbort)
                    {
                        bool bError = false;
                        try
                        {
                            this.BeginInvoke(ChangeTheLabel, new Object[]{"Sending " + (i+1) + " Of " + ALEmailSend.Count});
                            // Each line goes before the current text, so the log reads newest
                            // first. After good sends to a and then b, it starts with SUCCESS b,
                            // STATUS b, SUCCESS a, STATUS a.
                            this.Invoke(ChangeTheText, new Object[]{"STATUS: Sending email to '" + ALEmailSend[i].ToString() + "' ...\r\n\r\n" + TxtSend.EditValue});

                            Application.DoEvents();

                            mailObj.From.AsString = sEmailFrom;
                            mailObj.To.AsString = ALEmailSend[i].ToString();
                            mailObj.Subject = sEmailSubject;
                            mailObj.Message.BodyPlainText = sEmailBody;
                            // Cleared first, so the attachments are not added again on top of the
                            // previous recipient's copies.
                            mailObj.Message.Attachments.Clear();
                            for (int j=0;j<ALEmailAttach.Count;j++)
                                mailObj.Message.Attachments.Add(ALEmailAttach[j].ToString());
                            // A false return counts as a failure, and bError then stops the
                            // finally block from also logging SUCCESS.
                            if (!mailObj.Send())
                            {
                                bError = true;
                                this.Invoke(ChangeTheText, new Object[]{"ERROR: Failed to send email to '" + ALEmailSend[i].ToString() + "' ...\r\n\r\n" + TxtSend.EditValue});
                            }
                        }
                        catch (MailBee.MailBeeException e)
                        {
                            bError = true;
                            this.Invoke(ChangeTheText, new Object[]{"ERROR: Failed to send email to '" + ALEmailSend[i].ToString() + "' ...\r\n" + e.Message 
                                             + "\r\n\r\n" + TxtSend.EditValue });
                        }
                        catch (Exception e)
                        {
                            bError = true;
                            this.Invoke(ChangeTheText, new Object[]{"ERROR: Failed to send email to '" + ALEmailSend[i].ToString() + "' ...\r\n" + e.Message 
                                             + "\r\n\r\n" + TxtSend.EditValue });
                        }
                        finally
                        {
                            // SUCCESS is logged only when no failure was seen, so each recipient's
                            // STATUS line is followed by a single outcome line.
                            if (!bError)
                            {
                                this.Invoke(ChangeTheText, new Object[]{"SUCCESS: Sent email to '" + ALEmailSend[i].ToString() + "' ...\r\n\r\n" + TxtSend.EditValue});
                            }

                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        // Reached on the first pass that finds the flag set, and the remaining
                        // recipients are skipped. If the flag is set during the last send, the
                        // loop ends without this line and FINISHED is not written either.
                        this.Invoke(ChangeTheText, new Object[]{"ABORTED...\r\n\r\n" + TxtSend.EditValue});
                        break;
                    }
                }
                if (!bAbort)
                    this.Invoke(ChangeTheText, new Object[]{"FINISHED...\r\n\r\n" + TxtSend.EditValue});
            }
            catch (MailBee.MailBeeException e)
            {
                // An error outside the per-recipient try, such as one during server setup, ends
                // the whole run with a line that names no recipient.
                this.Invoke(ChangeTheText, new Object[]{"ERROR: " + e.Message + "\r\n\r\n" + TxtSend.EditValue});									
            }
            catch (Exception e)
            {
                this.Invoke(ChangeTheText, new Object[]{"ERROR: " + e.Message + "\r\n\r\n" + TxtSend.EditValue});									
            }
            finally
            {
                // Runs on every exit. The connection is closed if open, the object is disposed,
                // and the button switches to Close, which is what lets the form close.
                if (mailObj.IsConnected)
                    mailObj.Disconnect();
                mailObj.Dispose();
                this.BeginInvoke(ChangeTheCmd, new Object[]{"&Close"});	
            }
        }

        private void SMTPSend_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing mid-run stops the loop before the next recipient, and the form stays open
            // until the run has ended, since EmailSend still writes to it.
            bAbort = true;
            e.Cancel = CmdAbort.Text != "&Close";
        }
	}
}
