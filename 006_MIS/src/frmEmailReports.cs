/*
 * Lets the user tick reports, enter a destination address and a date range, then builds the chosen
 * reports as attachments and mails them in one message. Send Now validates the inputs, then a
 * first BackgroundWorker runs _LoadAttachments, which re-enters the UI thread through Invoke to
 * build each report. Its completion handler either starts a second worker for _SendEmail or passes
 * the generation error straight to _EmailCompleted. _EmailCompleted restores the controls and
 * shows the result. The steps share their state through _attachments, _loadAttachmentMessage and
 * _emailMessage, and the company options loaded in the constructor supply the default address and
 * the SMTP settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MISLib;
using MISLib.Objects;

namespace MIS
{
	public class frmEmailReports : System.Windows.Forms.Form
	{	
		#region <<< set the private fields >>>

		private frmMain			_mainForm;
		private MISLib.Objects.Option		_options;
		/// <summary>
		/// Cleared at the start of each run, filled by _LoadAttachments and handed whole to the
		/// mail object in _SendEmail.
		/// </summary>
		private List<MailAttachment> _attachments = new List<MailAttachment>();
		/// <summary>
		/// Empty means generation finished without an exception; otherwise it holds the exception
		/// text and decides whether mailing runs.
		/// </summary>
		private string					_loadAttachmentMessage;
		/// <summary>
		/// Final text for the user; when it is empty, no message box is shown.
		/// </summary>
		private string					_emailMessage;
	
		#endregion

		#region <<< designer declarations >>>

		private DevExpress.XtraEditors.CheckedListBoxControl chkReports;
		private DevExpress.XtraEditors.TextEdit txtSendTo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.SimpleButton btnSendNow;
		private DevExpress.XtraEditors.SimpleButton btnClose;
		private DevExpress.XtraEditors.DateEdit DTo;
		private DevExpress.XtraEditors.DateEdit DFrom;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private DevExpress.XtraEditors.MarqueeProgressBarControl ProgressProcessing;
		private DevExpress.XtraEditors.LabelControl lblProcessing;

		private System.ComponentModel.IContainer components = null;

		#endregion
		public frmEmailReports(frmMain mainForm)
		{
			InitializeComponent();

			_mainForm				= mainForm;
			// Must follow the _mainForm assignment, because _FillOptions reads the connection
			// string from it.
			_FillOptions();

			DFrom.EditValue		= DateTime.Now.Date;
			// Defaults to all of today: from midnight to 23:59, one minute before the next
			// midnight.
			DTo.EditValue			= DateTime.Now.Date.AddDays(1).AddMinutes(-1);

			txtSendTo.Text		    = _options.ReportDestination;

			lblProcessing.Visible		= false;
			ProgressProcessing.Visible	= false;
		}

		private void btnSendNow_Click(object sender, System.EventArgs e)
		{		
			if ( _IsValidated() )
				_SetupLoadAttachments();
		}

		private void _LoadAttachmentsCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Empty message chains into mailing; otherwise mailing is skipped and the error is
			// shown through the shared completion path.
			if ( string.IsNullOrEmpty( _loadAttachmentMessage ) )
				_SetupMail();
			else
			{
				_emailMessage = _loadAttachmentMessage;
				_EmailCompleted( sender, e );
			}
		}

		/// <summary>
		/// Ends both paths and undoes what _SetupLoadAttachments hid, so the user can send again or
		/// close.
		/// </summary>
		private void _EmailCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			lblProcessing.Visible		= false;
			ProgressProcessing.Visible	= false;
			btnSendNow.Visible			= true;
			btnClose.Visible			= true;
			ControlBox					= true;
			Cursor						= Cursors.Default;

			if ( !string.IsNullOrEmpty( _emailMessage ) )
				MessageBox.Show( _emailMessage );
		}

		private void _SetupLoadAttachments()
		{
			lblProcessing.Text			= "Generating Reports ...";
			// Hiding both buttons and the control box stops a second run or closing the form while
			// workers are active.
			btnSendNow.Visible			= false;
			btnClose.Visible			= false;
			ControlBox					= false;

			// Report generation runs inside this worker's DoWork, but it is marshalled back to the
			// UI thread, so the marquee only moves when messages are pumped.
			System.ComponentModel.BackgroundWorker bw  = new System.ComponentModel.BackgroundWorker();
			bw.DoWork				+= new System.ComponentModel.DoWorkEventHandler(_LoadAttachments);
			bw.RunWorkerCompleted	+= new System.ComponentModel.RunWorkerCompletedEventHandler(_LoadAttachmentsCompleted);
			bw.RunWorkerAsync();

			lblProcessing.Visible		= true;
			ProgressProcessing.Visible	= true;
			Cursor						= Cursors.WaitCursor;
		}

		private void _SetupMail()
		{
			lblProcessing.Text = "Emailing Reports ...";

			// Second stage; its completion handler, _EmailCompleted, reports the send result.
			System.ComponentModel.BackgroundWorker bw  = new System.ComponentModel.BackgroundWorker();
			bw.DoWork				+= new System.ComponentModel.DoWorkEventHandler(_SendEmail);
			bw.RunWorkerCompleted	+= new System.ComponentModel.RunWorkerCompletedEventHandler(_EmailCompleted);
			bw.RunWorkerAsync();
		}

		private void _FillOptions()
		{
			MISLib.Company.DataLayer dlCompany	= new MISLib.Company.DataLayer( _mainForm.MainConnection.ConnectionString );
			_options							= dlCompany.GetOption();
		}

		private bool _IsValidated()
		{
			bool result;

			// Checks run in order and only the first failure is shown; for example, with no report
			// ticked and Send To empty, only the report message appears.
			if ( chkReports.CheckedItems.Count == 0 )
			{
				MessageBox.Show("You must have at least one report selected.");
				result = false;
			}
			else if( txtSendTo.Text.Length == 0 )
			{
				MessageBox.Show("Send To cannot be empty.");
				result = false;
			}
			else if( DFrom.DateTime > DTo.DateTime )
			{
				MessageBox.Show("From cannot come after To");
				result = false;
			}
			else
				result = true;

			return result;
		}

		private void _LoadAttachments(object sender, System.ComponentModel.DoWorkEventArgs e)
		{	
			// The whole generation is run on the UI thread, and the worker thread blocks in Invoke
			// until it returns.
			if ( InvokeRequired )
			{
				Invoke( new System.ComponentModel.DoWorkEventHandler( _LoadAttachments ), sender, e );
				return;
			}

			try
			{
				_loadAttachmentMessage = string.Empty;
				_attachments.Clear();

				// Checked positions follow the item order in chkReports: 0 to 2 are the
				// receivables reports, 3 is member sign-ins, 4 is employee clock-ins and 5 is
				// payments. Any other index adds nothing.
				for(int i = 0; i < chkReports.CheckedIndices.Count; i++)
				{
					switch ( chkReports.CheckedIndices[ i ] )
					{
						case 0:
						{		
							Reports.FrmARFilter   arFilter	= new Reports.FrmARFilter( _mainForm.MainConnection, _mainForm.DSMain );
							MailAttachment attachment		= arFilter.GetPDFReport( Reports.FrmARFilter.ReportType.Summary, DFrom.DateTime, DTo.DateTime );

							// A null attachment is skipped silently; if every report returns null,
							// _SendEmail reports that none were found.
							if ( attachment != null )
								_attachments.Add( attachment );
							
							break;
						}
							

						case 1:
						{
							Reports.FrmARFilter   arFilter	= new Reports.FrmARFilter( _mainForm.MainConnection, _mainForm.DSMain );
							MailAttachment attachment		= arFilter.GetPDFReport( Reports.FrmARFilter.ReportType.Detail, DFrom.DateTime, DTo.DateTime );

							if (attachment != null)
								_attachments.Add( attachment );
							
							break;
						}


						case 2:
						{
							Reports.FrmARFilter   arFilter	= new Reports.FrmARFilter( _mainForm.MainConnection, _mainForm.DSMain );
							MailAttachment attachment		= arFilter.GetCSVReport( Reports.FrmARFilter.ReportType.SummaryDetail, DFrom.DateTime, DTo.DateTime );

							if ( attachment != null )
								_attachments.Add( attachment );

							break;
						}
							
						case 3:
						{
							FrmMembersSignIns signIn		= new FrmMembersSignIns( _mainForm );
							MailAttachment attachment		= signIn.GetPDFReport( DFrom.DateTime, DTo.DateTime );

							if ( attachment != null )
								_attachments.Add( attachment );

							break;
						}

						case 4:
						{
							// Clock-in data is loaded into a fresh DataSet and its totals are
							// refreshed before the report is built; the set and the form are
							// disposed afterwards.
							System.Data.DataSet dsClockedIn	= new System.Data.DataSet();
							_mainForm.DATimeClock.Fill( dsClockedIn );
							_mainForm.CheckAndRefillTotals( dsClockedIn );

							FrmClockedIn frmIn				= new FrmClockedIn( _mainForm, dsClockedIn, _mainForm.DATimeClock );
							MailAttachment attachment		= frmIn.GetPDFReport( DFrom.DateTime, DTo.DateTime );

							dsClockedIn.Dispose();
							frmIn.Dispose();

							if ( attachment != null )
								_attachments.Add( attachment );

							break;
						}
							
						case 5:
						{
							MLists.FrmPayments frmPayments	= new MLists.FrmPayments( _mainForm.MainConnection );
							MailAttachment attachment		= frmPayments.GetPDFReport( DFrom.DateTime, DTo.DateTime );

							if ( attachment != null )
								_attachments.Add( attachment );

							break;
						}	
					}
						
					// Each report is built from controls and forms touched on the UI thread,
					// and this pumps messages between reports while generation runs.
					Application.DoEvents();
				}
			}
			catch( Exception error )
			{
				// An exception stops the remaining reports; attachments already added stay in the
				// list, but mailing is skipped.
				_loadAttachmentMessage = error.Message;
			}
		}

		private void _SendEmail(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				_emailMessage = string.Empty;

				// An empty list sends nothing and tells the user that the range held no reports.
				if ( _attachments.Count > 0 )
				{
					// Uses short dates, so the subject omits the time parts of the range.
					string reportName		    = string.Format( "Reports For [{0} - {1}]",
						DFrom.DateTime.ToShortDateString(), DTo.DateTime.ToShortDateString() );

					Mail mail				    = new Mail();
					mail.Host				    = _options.SMTPHost;
					mail.UserName			    = _options.SMTPUserName;
					mail.Password			    = _options.SMTPPassword;
					mail.From				    = _options.SMTPEmail;
					mail.To					    = txtSendTo.Text;
					mail.Port					= _options.SMTPPort;
					mail.Subject			    = reportName;
					mail.Message			    = reportName;
					mail.Attachments			= _attachments;

					// Send reports success as a bool; on false, the mail object's own error text
					// is shown.
					if ( mail.Send() )
						_emailMessage = string.Format( "Report(s) Successfully Sent To {0}", mail.To );
					else
						_emailMessage = mail.EmailError;
				}
				else
					_emailMessage = "No reports were found in the current date range";
			}
			catch( Exception error )
			{
				_emailMessage = error.Message;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Only the components container is disposed here before the base form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region <<< generated code >>>

		/// <summary>
		/// The order of the chkReports items fixes the index numbers that _LoadAttachments switches
		/// on, so reordering them changes which report is built.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frmEmailReports ) );
			this.chkReports = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.txtSendTo = new DevExpress.XtraEditors.TextEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnSendNow = new DevExpress.XtraEditors.SimpleButton();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.DTo = new DevExpress.XtraEditors.DateEdit();
			this.DFrom = new DevExpress.XtraEditors.DateEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.ProgressProcessing = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.lblProcessing = new DevExpress.XtraEditors.LabelControl();
			( (System.ComponentModel.ISupportInitialize)( this.chkReports ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.txtSendTo.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.DTo.Properties.VistaTimeProperties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.DTo.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.DFrom.Properties.VistaTimeProperties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.DFrom.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.ProgressProcessing.Properties ) ).BeginInit();
			this.SuspendLayout();
			// 
			// chkReports
			// 
			this.chkReports.CheckOnClick = true;
			this.chkReports.Items.AddRange( new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] {
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Accounts Recievables - Summary"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Accounts Receivables - Detail"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Accounts Receivables - Summary/Detail"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Member Sign Ins"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Employee Clock Ins"),
			new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Payments")} );
			this.chkReports.Location = new System.Drawing.Point( 8, 24 );
			this.chkReports.Name = "chkReports";
			this.chkReports.Size = new System.Drawing.Size( 304, 244 );
			this.chkReports.TabIndex = 0;
			// 
			// txtSendTo
			// 
			this.txtSendTo.Location = new System.Drawing.Point( 8, 294 );
			this.txtSendTo.Name = "txtSendTo";
			this.txtSendTo.Size = new System.Drawing.Size( 302, 20 );
			this.txtSendTo.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 10, 279 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 51, 13 );
			this.label1.TabIndex = 2;
			this.label1.Text = "Send To:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point( 10, 9 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 44, 13 );
			this.label2.TabIndex = 3;
			this.label2.Text = "Reports";
			// 
			// btnSendNow
			// 
			this.btnSendNow.Location = new System.Drawing.Point( 8, 379 );
			this.btnSendNow.Name = "btnSendNow";
			this.btnSendNow.Size = new System.Drawing.Size( 75, 23 );
			this.btnSendNow.TabIndex = 4;
			this.btnSendNow.Text = "Send Now";
			this.btnSendNow.Click += new System.EventHandler( this.btnSendNow_Click );
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point( 230, 379 );
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size( 75, 23 );
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler( this.btnClose_Click );
			// 
			// DTo
			// 
			this.DTo.EditValue = new System.DateTime( 2005, 4, 21, 0, 0, 0, 0 );
			this.DTo.Location = new System.Drawing.Point( 164, 341 );
			this.DTo.Name = "DTo";
			this.DTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.DTo.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.DTo.Properties.DisplayFormat.FormatString = "g";
			this.DTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DTo.Properties.EditFormat.FormatString = "g";
			this.DTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DTo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.DTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DTo.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DTo.Properties.Mask.EditMask = "g";
			this.DTo.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.DTo.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.DTo.Size = new System.Drawing.Size( 146, 20 );
			this.DTo.TabIndex = 7;
			// 
			// DFrom
			// 
			this.DFrom.EditValue = new System.DateTime( 2005, 4, 21, 0, 0, 0, 0 );
			this.DFrom.Location = new System.Drawing.Point( 8, 340 );
			this.DFrom.Name = "DFrom";
			this.DFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			this.DFrom.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo )} );
			this.DFrom.Properties.DisplayFormat.FormatString = "g";
			this.DFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DFrom.Properties.EditFormat.FormatString = "g";
			this.DFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.DFrom.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.DFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DFrom.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DFrom.Properties.Mask.EditMask = "g";
			this.DFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.DFrom.Properties.VistaTimeProperties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()} );
			this.DFrom.Size = new System.Drawing.Size( 146, 20 );
			this.DFrom.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point( 11, 325 );
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size( 33, 13 );
			this.label3.TabIndex = 8;
			this.label3.Text = "From:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point( 164, 325 );
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size( 23, 13 );
			this.label4.TabIndex = 9;
			this.label4.Text = "To:";
			// 
			// ProgressProcessing
			// 
			this.ProgressProcessing.EditValue = 0;
			this.ProgressProcessing.Location = new System.Drawing.Point( 84, 383 );
			this.ProgressProcessing.Name = "ProgressProcessing";
			this.ProgressProcessing.Size = new System.Drawing.Size( 146, 18 );
			this.ProgressProcessing.TabIndex = 10;
			// 
			// lblProcessing
			// 
			this.lblProcessing.Appearance.Options.UseTextOptions = true;
			this.lblProcessing.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblProcessing.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblProcessing.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.lblProcessing.Location = new System.Drawing.Point( 3, 364 );
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size( 314, 20 );
			this.lblProcessing.TabIndex = 11;
			this.lblProcessing.Text = "Processing ...";
			// 
			// frmEmailReports
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 318, 410 );
			this.Controls.Add( this.ProgressProcessing );
			this.Controls.Add( this.lblProcessing );
			this.Controls.Add( this.DTo );
			this.Controls.Add( this.DFrom );
			this.Controls.Add( this.chkReports );
			this.Controls.Add( this.txtSendTo );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label4 );
			this.Controls.Add( this.label3 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.btnClose );
			this.Controls.Add( this.btnSendNow );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmailReports";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Email Reports";
			( (System.ComponentModel.ISupportInitialize)( this.chkReports ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.txtSendTo.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.DTo.Properties.VistaTimeProperties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.DTo.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.DFrom.Properties.VistaTimeProperties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.DFrom.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.ProgressProcessing.Properties ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion
	}
}
