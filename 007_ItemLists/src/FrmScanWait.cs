/*
 * Modal dialog that captures one barcode scan. The scanner's keystrokes fill the text box. The
 * carriage return that ends a scan copies the text into sUPC and closes the dialog with OK. Cancel
 * or Escape leaves sUPC as "".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ItemLists
{
	/// <summary>
	/// Waits for the barcode scanner. The scanner types the UPC and then Enter, which closes the
	/// window; the caller reads sUPC, which stays empty when the window is closed without a scan.
	/// </summary>
	public class FrmScanWait : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblScan;
		private System.Windows.Forms.TextBox TxtScan;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		public string sUPC = "";

		private System.ComponentModel.Container components = null;

		public FrmScanWait()
		{
			InitializeComponent();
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
			this.lblScan = new System.Windows.Forms.Label();
			this.TxtScan = new System.Windows.Forms.TextBox();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// lblScan
			// 
			this.lblScan.Location = new System.Drawing.Point(8, 12);
			this.lblScan.Name = "lblScan";
			this.lblScan.Size = new System.Drawing.Size(276, 18);
			this.lblScan.TabIndex = 0;
			this.lblScan.Text = "Scan the item's barcode now.";
			this.lblScan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TxtScan
			// 
			this.TxtScan.Location = new System.Drawing.Point(8, 36);
			this.TxtScan.Name = "TxtScan";
			this.TxtScan.Size = new System.Drawing.Size(276, 20);
			this.TxtScan.TabIndex = 1;
			this.TxtScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtScan_KeyPress);
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(112, 66);
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(68, 26);
			this.CmdCancel.TabIndex = 2;
			this.CmdCancel.Text = "&Cancel";
			// 
			// FrmScanWait
			// 
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(292, 100);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.TxtScan);
			this.Controls.Add(this.lblScan);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmScanWait";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Scan UPC";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void TxtScan_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// Marking the key handled stops the Enter character from reaching the text box.
				e.Handled = true;
				// Enter on an empty box still gives OK, with sUPC left as "".
				sUPC = TxtScan.Text;
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
