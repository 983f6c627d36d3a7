/*
 * Shows a small fixed dialog that asks for one whole number. The constructor sets the window
 * caption, the label text and the editor's starting value, and the caller reads the public
 * TxtInteger after the dialog closes. The OK and Cancel buttons close the dialog through their own
 * DialogResult settings. KeyPreview lets the form see key presses before the focused control, so
 * Enter closes it with OK.
 */
namespace Global
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class FrmIntegerInput : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.Windows.Forms.Label lblTitle;
		public DevExpress.XtraEditors.CalcEdit TxtInteger;
		private System.ComponentModel.Container components = null;

		public FrmIntegerInput(string sTitle, string sDisplayTitle,int iDefaultValue)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text=sTitle;
			this.lblTitle.Text=sDisplayTitle;
			// Both the display and edit formats are "0", so a default of 5 shows as "5" with no
			// decimals.
			this.TxtInteger.Text=iDefaultValue.ToString();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIntegerInput));
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblTitle = new System.Windows.Forms.Label();
            this.TxtInteger = new DevExpress.XtraEditors.CalcEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtInteger.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdOK
            // 
            this.CmdOK.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.Location = new System.Drawing.Point(12, 48);
            this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(48, 26);
            this.CmdOK.TabIndex = 1;
            this.CmdOK.Text = "&OK";
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(110, 48);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(48, 26);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "&Cancel";
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(20, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(51, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Quantity:";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TxtInteger
            // 
            this.TxtInteger.Location = new System.Drawing.Point(76, 16);
            this.TxtInteger.Name = "TxtInteger";
            this.TxtInteger.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtInteger.Properties.DisplayFormat.FormatString = "0";
            this.TxtInteger.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtInteger.Properties.EditFormat.FormatString = "0";
            this.TxtInteger.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtInteger.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtInteger.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtInteger.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtInteger.Size = new System.Drawing.Size(82, 20);
            this.TxtInteger.TabIndex = 0;
            // 
            // FrmIntegerInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(172, 84);
            this.Controls.Add(this.TxtInteger);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIntegerInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmIntegerInput";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmIntegerInput_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.TxtInteger.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion


        private void TxtInteger_EditValueChanged(object sender, System.EventArgs e)
        {
            this.CmdOK.Enabled = this.TxtInteger.Text.Trim() != "";
        }

		private void TxtInteger_Enter(object sender, System.EventArgs e)
		{
			this.TxtInteger.SelectAll();
		}

		private void FrmIntegerInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// '\r' is the KeyChar for Enter. This handler only runs because KeyPreview is true,
			// and setting DialogResult on a modal form closes it.
			if(e.KeyChar=='\r') this.DialogResult=DialogResult.OK;
		}

		private void CmdOK_Click(object sender, System.EventArgs e)
		{

		}
	}
}
