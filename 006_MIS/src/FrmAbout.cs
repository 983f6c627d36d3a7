/*
 * Shows a fixed About dialog. The constructor fills its three labels from the application's
 * product name and version and from the data dictionary version of the given connection. OK serves
 * as both the accept and the cancel button, so Enter and Escape both close the dialog with a
 * result of OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantage.Data.Provider;

namespace MIS
{
	/// <summary>
	/// Help > About: the program's name and version, and the version of the database's data
	/// dictionary on the open connection.
	/// </summary>
	public class FrmAbout : System.Windows.Forms.Form
	{
		#region Global Declarations
		private DevExpress.XtraEditors.LabelControl LblProduct;
		private DevExpress.XtraEditors.LabelControl LblVersion;
		private DevExpress.XtraEditors.LabelControl LblDBVersion;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// mainConnection must not be null. It is read only in this constructor and is not kept.
		/// </summary>
		public FrmAbout(AdsConnection mainConnection)
		{
			InitializeComponent();

			LblProduct.Text = System.Windows.Forms.Application.ProductName;
			LblVersion.Text = "Version " + System.Windows.Forms.Application.ProductVersion;
			// For example, major 10 and minor 2 give "Database Version 10.2". Each part is printed
			// as a plain integer, without padding.
			LblDBVersion.Text = "Database Version " + mainConnection.DDVersionMajor.ToString() + "." + mainConnection.DDVersionMinor.ToString();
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
			this.LblProduct = new DevExpress.XtraEditors.LabelControl();
			this.LblVersion = new DevExpress.XtraEditors.LabelControl();
			this.LblDBVersion = new DevExpress.XtraEditors.LabelControl();
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// LblProduct
			// 
			this.LblProduct.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
			this.LblProduct.Appearance.Options.UseFont = true;
			this.LblProduct.Location = new System.Drawing.Point(20, 18);
			this.LblProduct.Name = "LblProduct";
			this.LblProduct.Size = new System.Drawing.Size(260, 26);
			this.LblProduct.TabIndex = 0;
			this.LblProduct.Text = "MIS";
			// 
			// LblVersion
			// 
			this.LblVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LblVersion.Appearance.Options.UseFont = true;
			this.LblVersion.Location = new System.Drawing.Point(20, 56);
			this.LblVersion.Name = "LblVersion";
			this.LblVersion.Size = new System.Drawing.Size(260, 16);
			this.LblVersion.TabIndex = 1;
			this.LblVersion.Text = "Version";
			// 
			// LblDBVersion
			// 
			this.LblDBVersion.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.LblDBVersion.Appearance.Options.UseFont = true;
			this.LblDBVersion.Location = new System.Drawing.Point(20, 80);
			this.LblDBVersion.Name = "LblDBVersion";
			this.LblDBVersion.Size = new System.Drawing.Size(260, 16);
			this.LblDBVersion.TabIndex = 2;
			this.LblDBVersion.Text = "Database Version";
			// 
			// CmdOK
			// 
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.Location = new System.Drawing.Point(200, 112);
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(80, 26);
			this.CmdOK.TabIndex = 3;
			this.CmdOK.Text = "&OK";
			// 
			// FrmAbout
			// 
			this.AcceptButton = this.CmdOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CmdOK;
			this.ClientSize = new System.Drawing.Size(300, 150);
			this.Controls.Add(this.CmdOK);
			this.Controls.Add(this.LblDBVersion);
			this.Controls.Add(this.LblVersion);
			this.Controls.Add(this.LblProduct);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
