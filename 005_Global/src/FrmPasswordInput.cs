/*
 * A small, fixed-size prompt that collects one password and masks it with asterisks. OK returns
 * DialogResult.OK, and so does Enter because OK is the accept button; Cancel returns
 * DialogResult.Cancel. With the control box hidden, these two buttons are the only ways to close
 * it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data.SqlClient;
using DevExpress.XtraEditors;

namespace Global
{
	/// <summary>
	/// Summary description for FrmPasswordInput.
	/// </summary>
	public class FrmPasswordInput : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Button CmdOK;
        private System.Windows.Forms.Button CmdCancel;
        /// <summary>
        /// Public so the caller can read the typed text once ShowDialog has returned.
        /// </summary>
        public System.Windows.Forms.TextBox TxtPassword;
        private System.ComponentModel.Container components = null;

        public FrmPasswordInput()
        {
            InitializeComponent();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPasswordInput));
            this.lblPassword = new System.Windows.Forms.Label();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.CmdOK = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(16, 16);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(232, 16);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Enter Password";
            // 
            // TxtPassword
            // 
            this.TxtPassword.Location = new System.Drawing.Point(16, 35);
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.PasswordChar = '*';
            this.TxtPassword.Size = new System.Drawing.Size(328, 20);
            this.TxtPassword.TabIndex = 0;
            this.TxtPassword.Text = "";
            // 
            // CmdOK
            // 
            this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmdOK.Location = new System.Drawing.Point(41, 64);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(88, 24);
            this.CmdOK.TabIndex = 1;
            this.CmdOK.Text = "&OK";
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CmdCancel.Location = new System.Drawing.Point(233, 64);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(88, 24);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "&Cancel";
            // 
            // FrmPasswordInput
            // 
            this.AcceptButton = this.CmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 101);
            this.ControlBox = false;
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.TxtPassword);
            this.Controls.Add(this.lblPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPasswordInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Password";
            this.ResumeLayout(false);

        }
		#endregion
	}
}
