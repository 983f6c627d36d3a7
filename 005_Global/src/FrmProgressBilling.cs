/*
 * Step-counting progress window. The caller creates it with the total step count, shows it, and
 * calls Increment once per finished step. The bar runs from 0 to max, and the form closes and
 * disposes itself when the count reaches max. Application.DoEvents lets the window repaint while
 * the caller's loop keeps the UI thread busy.
 */
namespace Global
{
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmProgressBilling : Form
    {
        private ProgressBarControl prProgress;
        private LabelControl lblDisplay;
        private int _max;
        private System.ComponentModel.IContainer components = null;

        public FrmProgressBilling(int max, string display, string title)
        {
            this.InitializeComponent();
            this._max = max;
            this.lblDisplay.Text = display;
            this.Text = title;
            this.prProgress.Properties.Minimum = 0;
            this.prProgress.Properties.Maximum = max;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Disposes the form as soon as it closes, so the instance cannot be shown again after the
        /// final Increment.
        /// </summary>
        private void FrmProgressBilling_FormClosed(object sender, FormClosedEventArgs e)
        {
            base.Dispose();
        }

        private void FrmProgressBilling_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        public void Increment()
        {
            this.prProgress.Increment(1);
            Application.DoEvents();
            // Closes on the call whose increment brings the value to max; with max 3, that is the
            // third call.
            if ((int) this.prProgress.EditValue == this._max)
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmProgressBilling));
            this.prProgress = new ProgressBarControl();
            this.lblDisplay = new LabelControl();
            this.prProgress.Properties.BeginInit();
            base.SuspendLayout();
            this.prProgress.Location = new Point(5, 0x22);
            this.prProgress.Name = "prProgress";
            this.prProgress.Size = new Size(0x110, 20);
            this.prProgress.TabIndex = 0;
            this.lblDisplay.Appearance.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDisplay.Appearance.Options.UseFont = true;
            this.lblDisplay.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            this.lblDisplay.Location = new Point(9, 11);
            this.lblDisplay.Name = "lblDisplay";
            this.lblDisplay.Size = new Size(20, 0x10);
            this.lblDisplay.TabIndex = 1;
            this.lblDisplay.Text = ".....";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x11b, 0x45);
            base.ControlBox = false;
            base.Controls.Add(this.lblDisplay);
            base.Controls.Add(this.prProgress);
            this.Cursor = Cursors.WaitCursor;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmProgressBilling";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Processing Billing";
            base.Load += new EventHandler(this.FrmProgressBilling_Load);
            base.FormClosed += new FormClosedEventHandler(this.FrmProgressBilling_FormClosed);
            this.prProgress.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
