/*
 * Prompts for a single scanned member ID, which the caller reads from the public txtScan once the
 * dialog returns OK. AcceptButton is CmdOK, so Enter runs btnOK_Click. CancelButton is CmdCancel,
 * so Escape closes the dialog as Cancel.
 */
namespace Global
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FrmQuickAccess : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public DevExpress.XtraEditors.TextEdit txtScan;
		public DevExpress.XtraEditors.SimpleButton CmdOK;
		public DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.ComponentModel.Container components = null;

		public FrmQuickAccess()
		{
			//
			// Required for Windows Form Designer support
			//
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuickAccess));
            this.label1 = new System.Windows.Forms.Label();
            this.txtScan = new DevExpress.XtraEditors.TextEdit();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Member ID:";
            // 
            // txtScan
            // 
            this.txtScan.EditValue = "";
            this.txtScan.Location = new System.Drawing.Point(78, 25);
            this.txtScan.Name = "txtScan";
            this.txtScan.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.txtScan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtScan.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtScan.Size = new System.Drawing.Size(158, 20);
            this.txtScan.TabIndex = 1;
            // 
            // CmdOK
            // 
            this.CmdOK.Location = new System.Drawing.Point(15, 67);
            this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(75, 23);
            this.CmdOK.TabIndex = 2;
            this.CmdOK.Text = "&OK";
            this.CmdOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(161, 67);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(75, 23);
            this.CmdCancel.TabIndex = 3;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmQuickAccess
            // 
            this.AcceptButton = this.CmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(251, 104);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.txtScan);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmQuickAccess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scan Member";
            ((System.ComponentModel.ISupportInitialize)(this.txtScan.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// CmdCancel already carries DialogResult.Cancel, so this ends the dialog the same way a
		/// click would on its own.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;		
		}

		/// <summary>
		/// CmdOK has no DialogResult of its own, so this handler is what closes the form with OK,
		/// for both clicks and Enter through AcceptButton.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void txtScan_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return | e.KeyCode == Keys.Return) this.DialogResult = DialogResult.OK;
		}
	}
}
