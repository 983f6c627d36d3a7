/*
 * Modal dialog that asks for one money amount. The caller passes the window title, the prompt and
 * the starting text, shows the form, and on OK reads SelectedPrice, which parses the editor text.
 * OK comes either from the OK button or from pressing Enter anywhere on the form.
 */
namespace Global
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.LookAndFeel;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmMoneyInput : Form
    {
        private SimpleButton CmdOK;
        private SimpleButton CmdCancel;
        private Label lblTitle;
        public CalcEdit TxtMoney;
        private System.ComponentModel.Container components = null;

        public FrmMoneyInput(string sTitle, string sDisplayTitle, string defaultValue)
        {
            this.InitializeComponent();
            this.Text = sTitle;
            this.lblTitle.Text = sDisplayTitle;
            this.TxtMoney.Text = defaultValue;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMoneyInput));
            this.CmdOK = new SimpleButton();
            this.CmdCancel = new SimpleButton();
            this.lblTitle = new Label();
            this.TxtMoney = new CalcEdit();
            this.TxtMoney.Properties.BeginInit();
            base.SuspendLayout();
            this.CmdOK.ButtonStyle = BorderStyles.HotFlat;
            this.CmdOK.DialogResult = DialogResult.OK;
            this.CmdOK.Location = new Point(12, 0x34);
            this.CmdOK.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new Size(0x4a, 0x1a);
            this.CmdOK.TabIndex = 2;
            this.CmdOK.Text = "&OK";
            this.CmdCancel.ButtonStyle = BorderStyles.HotFlat;
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.Location = new Point(0x86, 0x34);
            this.CmdCancel.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new Size(0x4a, 0x1a);
            this.CmdCancel.TabIndex = 3;
            this.CmdCancel.Text = "&Cancel";
            this.lblTitle.Location = new Point(12, 0x13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0x62, 14);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Payment Amount:";
            this.TxtMoney.Location = new Point(0x72, 0x10);
            this.TxtMoney.Name = "TxtMoney";
            this.TxtMoney.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.TxtMoney.Properties.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.TxtMoney.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtMoney.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtMoney.Size = new Size(0x5e, 20);
            this.TxtMoney.TabIndex = 1;
            base.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(0xda, 0x5e);
            base.Controls.Add(this.TxtMoney);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.CmdCancel);
            base.Controls.Add(this.CmdOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.Name = "FrmMoneyInput";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FrmMoneyInput";
            base.KeyPress += new KeyPressEventHandler(this.FrmMoneyInput_KeyPress);
            this.TxtMoney.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Parses with the current culture. Text that fails to parse, including empty text, yields
        /// 0.0, so "12.50" gives 12.5 but "abc" gives 0.
        /// </summary>
        public double SelectedPrice
        {
            get
            {
                double num;
                if (!double.TryParse(this.TxtMoney.Text, out num))
                {
                    num = 0.0;
                }
                return num;
            }
        }

        private void TxtMoney_EditValueChanged(object sender, EventArgs e)
        {
            this.CmdOK.Enabled = this.TxtMoney.Text.Trim() != "";
        }

        private void TxtMoney_Enter(object sender, EventArgs e)
        {
            this.TxtMoney.SelectAll();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Enter reaches this handler even while the
        /// calculator editor has focus. Setting DialogResult closes a form shown with ShowDialog.
        /// </summary>
        private void FrmMoneyInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                base.DialogResult = DialogResult.OK;
            }
        }
    }
}
