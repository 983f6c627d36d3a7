/*
 * Prints a report of member log entries whose description contains "Expiration" and whose log date
 * falls within a chosen date range. The caller passes in the Advantage connection, and the form
 * keeps it for the print query. CmdPrint_Click joins Members to MemberLog and fills a DataSet. It
 * then hands the DataSet to ExpirationDateChanged for a modal preview, or shows a message when no
 * rows match.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Advantage.Data.Provider;
using Global;
using Microsoft.Win32;

namespace MLists
{
	public class FrmReportsAdmin : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.ListBoxControl LstReports;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.DateEdit DStart;
		private DevExpress.XtraEditors.DateEdit DEnd;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The caller owns this connection, and the form never disposes it.
		/// </summary>
		AdsConnection MAINCONNECTION = null;

		public FrmReportsAdmin(AdsConnection mainconnection)
		{
			InitializeComponent();
			// Both editors default to today, replacing the fixed designer date, so an immediate
			// Print covers only the current day.
			DStart.DateTime = System.DateTime.Now;
			DEnd.DateTime = System.DateTime.Now;
			this.LstReports.SelectedIndex =0;
			MAINCONNECTION = mainconnection;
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReportsAdmin));
			this.LstReports = new DevExpress.XtraEditors.ListBoxControl();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.DStart = new DevExpress.XtraEditors.DateEdit();
			this.DEnd = new DevExpress.XtraEditors.DateEdit();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.LstReports)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DEnd.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DEnd.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// LstReports
			// 
			this.LstReports.ItemHeight = 15;
			this.LstReports.Items.AddRange(new object[] {
															"Expiration Date Changed"});
			this.LstReports.Location = new System.Drawing.Point(16, 8);
			this.LstReports.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.LstReports.LookAndFeel.UseDefaultLookAndFeel = false;
			this.LstReports.LookAndFeel.UseWindowsXPTheme = true;
			this.LstReports.Name = "LstReports";
			this.LstReports.Size = new System.Drawing.Size(152, 96);
			this.LstReports.TabIndex = 0;
			// 
			// CmdClose
			// 
			this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdClose.Location = new System.Drawing.Point(268, 115);
			this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(76, 24);
			this.CmdClose.TabIndex = 4;
			this.CmdClose.Text = "&Close";
			this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// CmdPrint
			// 
			this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CmdPrint.Location = new System.Drawing.Point(16, 115);
			this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdPrint.Name = "CmdPrint";
			this.CmdPrint.Size = new System.Drawing.Size(76, 24);
			this.CmdPrint.TabIndex = 3;
			this.CmdPrint.Text = "&Print";
			this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(192, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 14);
			this.label1.TabIndex = 5;
			this.label1.Text = "From:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(192, 71);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 14);
			this.label2.TabIndex = 6;
			this.label2.Text = "To:";
			// 
			// DStart
			// 
			this.DStart.EditValue = new System.DateTime(2005, 9, 12, 0, 0, 0, 0);
			this.DStart.Location = new System.Drawing.Point(248, 24);
			this.DStart.Name = "DStart";
			this.DStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.DStart.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.DStart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DStart.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DStart.Properties.Mask.EditMask = "99/99/0000";
			this.DStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.DStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DStart.Size = new System.Drawing.Size(96, 20);
			this.DStart.TabIndex = 7;
			// 
			// DEnd
			// 
			this.DEnd.EditValue = new System.DateTime(2005, 9, 12, 0, 0, 0, 0);
			this.DEnd.Location = new System.Drawing.Point(248, 68);
			this.DEnd.Name = "DEnd";
			this.DEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.DEnd.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.DEnd.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DEnd.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DEnd.Properties.Mask.EditMask = "99/99/0000";
			this.DEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
			this.DEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DEnd.Size = new System.Drawing.Size(96, 20);
			this.DEnd.TabIndex = 8;
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.WindowsXP;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// FrmReportsAdmin
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(362, 152);
			this.Controls.Add(this.DEnd);
			this.Controls.Add(this.DStart);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CmdClose);
			this.Controls.Add(this.CmdPrint);
			this.Controls.Add(this.LstReports);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmReportsAdmin";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Admin Reports";
			((System.ComponentModel.ISupportInitialize)(this.LstReports)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DEnd.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DEnd.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			// Convert to SQL_DATE drops the time of LogDate, so BETWEEN compares whole days
			// inclusively; with both editors on 12 Sep, an entry logged at 23:59 that day still
			// matches. ISNULL turns missing name parts into empty strings before joining them.
			AdsDataAdapter ad = new AdsDataAdapter("Select M.MEM_ID_USER, ISNULL(RTRIM(M.LastName), '') + ' ' + ISNULL(RTRIM(M.FirstName), '') + ' ' + ISNULL(RTRIM(M.Middle), '') AS FullName,ML.Description,LogDate From Members M INNER JOIN MemberLog ML On M.Mem_ID = ML.Mem_ID Where Description Like '%Expiration%' And Convert(ML.LogDate,SQL_DATE) Between :DStart and :DEnd Order By LogDate", MAINCONNECTION);	
			ad.SelectCommand.Parameters.Add(new AdsParameter("DStart", System.Data.DbType.Date, -1));
			ad.SelectCommand.Parameters.Add(new AdsParameter("DEnd", System.Data.DbType.Date, -1));
			// .Date strips the editor's time part to match the date-only comparison in the query.
			ad.SelectCommand.Parameters["DStart"].Value = this.DStart.DateTime.Date;
			ad.SelectCommand.Parameters["DEnd"].Value = this.DEnd.DateTime.Date;
			DataSet ds = new DataSet();
			ad.Fill(ds);
			if (ds.Tables[0].Rows.Count > 0)
			{
				ExpirationDateChanged edc = new ExpirationDateChanged (ds);
				edc.ShowPreviewDialog ();
				// The report is disposed only after the modal preview has closed.
				edc.Dispose();
			}
			else 
				MessageBox.Show ("There Have Been No Expiration Dates That Have Been Changed Within The Given Date Range");
		}
	}
}
