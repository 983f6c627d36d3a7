/*
 * Fixed-size, always-on-top progress window for payroll report preparation with no title-bar close
 * box. It has no logic of its own, so callers drive the public ProgressBar directly and close the
 * form themselves.
 */
namespace Global
{
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmProgress : Form
    {
        private Label label1;
        public ProgressBarControl ProgressBar;
        private System.ComponentModel.Container components = null;

        public FrmProgress()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmProgress));
            this.label1 = new Label();
            this.ProgressBar = new ProgressBarControl();
            this.ProgressBar.Properties.BeginInit();
            base.SuspendLayout();
            this.label1.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(0x10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xe8, 0x17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Preparing Payroll Report .......";
            this.ProgressBar.Location = new Point(0x10, 0x26);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Properties.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.ProgressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ProgressBar.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ProgressBar.Size = new Size(0x100, 0x18);
            this.ProgressBar.TabIndex = 1;
            base.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(0x128, 80);
            base.ControlBox = false;
            base.Controls.Add(this.ProgressBar);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "FrmProgress";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Preparing Payroll Report ....";
            base.TopMost = true;
            this.ProgressBar.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
