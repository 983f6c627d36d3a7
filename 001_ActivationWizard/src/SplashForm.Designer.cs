namespace ActivationWizard
{
    partial class SplashForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblExecution = new System.Windows.Forms.Label();
            this.pbExecution = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblExecution
            // 
            this.lblExecution.Location = new System.Drawing.Point(12, 12);
            this.lblExecution.Name = "lblExecution";
            this.lblExecution.Size = new System.Drawing.Size(296, 20);
            this.lblExecution.TabIndex = 0;
            this.lblExecution.Text = "Please wait...";
            // 
            // pbExecution
            // 
            this.pbExecution.Location = new System.Drawing.Point(12, 38);
            this.pbExecution.Name = "pbExecution";
            this.pbExecution.Size = new System.Drawing.Size(296, 20);
            this.pbExecution.TabIndex = 1;
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 72);
            this.ControlBox = false;
            this.Controls.Add(this.pbExecution);
            this.Controls.Add(this.lblExecution);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Activation Wizard";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblExecution;
        private System.Windows.Forms.ProgressBar pbExecution;
    }
}
