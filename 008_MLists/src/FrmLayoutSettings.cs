/*
 * Dialog that edits a report title and a font size, pre-filled from constructor arguments and read
 * back by the caller through the public editors after OK. OK starts disabled, and one change
 * handler shared by both editors enables it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MLists
{
	public class FrmLayoutSettings : System.Windows.Forms.Form
	{
 		private System.Windows.Forms.Label lblReportTitle;
		public DevExpress.XtraEditors.TextEdit txtReportTitle;
		private System.Windows.Forms.Label label2;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		public DevExpress.XtraEditors.SpinEdit TxtFontSize;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The title editor uppercases input and caps it at 50 characters, and the font size stays
		/// within 1 to 50.
		/// </summary>
		public FrmLayoutSettings(string sTitle, int ifontsize)
		{
			InitializeComponent();
            txtReportTitle.Text = sTitle;
            TxtFontSize.EditValue = ifontsize;
		}
 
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLayoutSettings));
            this.lblReportTitle = new System.Windows.Forms.Label();
            this.txtReportTitle = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtFontSize = new DevExpress.XtraEditors.SpinEdit();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtReportTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFontSize.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.AutoSize = true;
            this.lblReportTitle.Location = new System.Drawing.Point(16, 9);
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Size = new System.Drawing.Size(65, 13);
            this.lblReportTitle.TabIndex = 0;
            this.lblReportTitle.Text = "Report Title:";
            // 
            // txtReportTitle
            // 
            this.txtReportTitle.EditValue = "";
            this.txtReportTitle.Location = new System.Drawing.Point(16, 25);
            this.txtReportTitle.Name = "txtReportTitle";
            this.txtReportTitle.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtReportTitle.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.txtReportTitle.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtReportTitle.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtReportTitle.Properties.MaxLength = 50;
            this.txtReportTitle.Size = new System.Drawing.Size(240, 20);
            this.txtReportTitle.TabIndex = 1;
            this.txtReportTitle.EditValueChanged += new System.EventHandler(this.txtReportTitle_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Font Size";
            // 
            // TxtFontSize
            // 
            this.TxtFontSize.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TxtFontSize.Location = new System.Drawing.Point(16, 73);
            this.TxtFontSize.Name = "TxtFontSize";
            this.TxtFontSize.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtFontSize.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtFontSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtFontSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtFontSize.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.TxtFontSize.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TxtFontSize.Size = new System.Drawing.Size(75, 20);
            this.TxtFontSize.TabIndex = 3;
            this.TxtFontSize.EditValueChanged += new System.EventHandler(this.txtReportTitle_EditValueChanged);
            // 
            // CmdOK
            // 
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Enabled = false;
            this.CmdOK.Location = new System.Drawing.Point(16, 109);
            this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(64, 23);
            this.CmdOK.TabIndex = 4;
            this.CmdOK.Text = "&OK";
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(192, 109);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(64, 23);
            this.CmdCancel.TabIndex = 5;
            this.CmdCancel.Text = "&Cancel";
            // 
            // FrmLayoutSettings
            // 
            this.AcceptButton = this.CmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(272, 142);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.TxtFontSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtReportTitle);
            this.Controls.Add(this.lblReportTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmLayoutSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Layout Settings";
            ((System.ComponentModel.ISupportInitialize)(this.txtReportTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFontSize.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
        /// <summary>
        /// Before the form is shown, Visible is false, so the constructor's pre-fill does not
        /// enable OK; only later edits do.
        /// </summary>
        private void txtReportTitle_EditValueChanged(object sender, System.EventArgs e)
        {
            if (txtReportTitle.Visible) CmdOK.Enabled = true;
        }
    }
}
