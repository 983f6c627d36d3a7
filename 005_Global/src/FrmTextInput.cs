/*
 * Prompts for one line of text. The constructor sets the caption, the length limit and the
 * starting text. OK is enabled only while the text holds something other than whitespace.
 * TextValue returns the text as typed, spaces included, because only the enable check trims it.
 */
namespace Global
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for one line of text of at most the given length. The caller reads TextValue after OK.
	/// </summary>
	public class FrmTextInput : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private System.Windows.Forms.Label lblTitle;
		private DevExpress.XtraEditors.TextEdit TxtText;
		private System.ComponentModel.Container components = null;

		public FrmTextInput(int iMaxLength, string sDisplayTitle, string sDefaultValue)
		{
			InitializeComponent();

			this.lblTitle.Text = sDisplayTitle;
			this.TxtText.Properties.MaxLength = iMaxLength;
			this.TxtText.Text = sDefaultValue;
			// This is checked once here because the default text may already be blank. For
			// example, "" or "   " leaves OK disabled until the user types.
			this.CmdOK.Enabled = this.TxtText.Text.Trim() != "";
		}

		public string TextValue
		{
			get { return this.TxtText.Text; }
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
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.lblTitle = new System.Windows.Forms.Label();
			this.TxtText = new DevExpress.XtraEditors.TextEdit();
			this.SuspendLayout();
			// 
			// CmdOK
			// 
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.Location = new System.Drawing.Point(152, 48);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(60, 26);
			this.CmdOK.TabIndex = 1;
			this.CmdOK.Text = "&OK";
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(220, 48);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(60, 26);
			this.CmdCancel.TabIndex = 2;
			this.CmdCancel.Text = "&Cancel";
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(8, 19);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(100, 14);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// TxtText
			// 
			this.TxtText.Location = new System.Drawing.Point(112, 16);
			this.TxtText.Name = "TxtText";
			this.TxtText.Size = new System.Drawing.Size(168, 20);
			this.TxtText.TabIndex = 0;
			this.TxtText.EditValueChanged += new System.EventHandler(this.TxtText_EditValueChanged);
			// 
			// FrmTextInput
			// 
			this.AcceptButton = this.CmdOK;
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(292, 84);
			this.Controls.Add(this.TxtText);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTextInput";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MIS";
			this.ResumeLayout(false);
		}

		private void TxtText_EditValueChanged(object sender, System.EventArgs e)
		{
			// Re-evaluated on every edit, so clearing the box or leaving only spaces disables OK
			// again.
			this.CmdOK.Enabled = this.TxtText.Text.Trim() != "";
		}
	}
}
