/*
 * Edits the names and payment token of one member payment account in a modal dialog. The abstract
 * base fills three text boxes and checks on OK that none of them is blank after trimming, then
 * calls SaveAccount in the subclass. The checking-account subclass copies the trimmed values into
 * the account object it was given, then inserts the account when its id is 0 and updates it
 * otherwise. A save that succeeds sets DialogResult to OK, which closes the dialog. A save that
 * throws shows the error, and the dialog stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MISLib.Objects;

namespace MIS
{
    /// <summary>
    /// The dialog that adds or edits one payment account of a member (a checking account or a
    /// credit card): the account holder's names and the payment token, the id under which the
    /// processor keeps the account. OK writes it through MISLib's data layer and closes.
    /// </summary>
    public abstract class frmPaymentAccountInsert : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblMerchant;
        protected DevExpress.XtraEditors.TextEdit txtFirstName;
        protected DevExpress.XtraEditors.TextEdit txtLastName;
        protected DevExpress.XtraEditors.TextEdit txtPaymentToken;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Kept only for subclasses, which build their own data layer from it inside SaveAccount.
        /// </summary>
        protected string _connectionString;

        protected frmPaymentAccountInsert(Option currentOption, string connectionString, string firstName, string lastName, string paymentToken)
        {
            InitializeComponent();
            _connectionString = connectionString;
            txtFirstName.Text = firstName;
            txtLastName.Text = lastName;
            txtPaymentToken.Text = paymentToken;
            // The merchant line is shown only when an option with a non-empty MerchantId is
            // passed; otherwise the label stays blank.
            if (currentOption != null && !String.IsNullOrEmpty(currentOption.MerchantId))
                lblMerchant.Text = "Payment token of the account at merchant " + currentOption.MerchantId.Trim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblMerchant = new DevExpress.XtraEditors.LabelControl();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.txtPaymentToken = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentToken.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 128);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(380, 42);
            this.panelControl1.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(6, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(274, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(90, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "First Name:";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(110, 12);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.MaxLength = 35;
            this.txtFirstName.Size = new System.Drawing.Size(258, 20);
            this.txtFirstName.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Last Name:";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(110, 38);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.MaxLength = 35;
            this.txtLastName.Size = new System.Drawing.Size(258, 20);
            this.txtLastName.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 67);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Payment Token:";
            // 
            // txtPaymentToken
            // 
            this.txtPaymentToken.Location = new System.Drawing.Point(110, 64);
            this.txtPaymentToken.Name = "txtPaymentToken";
            this.txtPaymentToken.Properties.MaxLength = 50;
            this.txtPaymentToken.Size = new System.Drawing.Size(258, 20);
            this.txtPaymentToken.TabIndex = 5;
            // 
            // lblMerchant
            // 
            this.lblMerchant.Location = new System.Drawing.Point(110, 92);
            this.lblMerchant.Name = "lblMerchant";
            this.lblMerchant.Size = new System.Drawing.Size(258, 13);
            this.lblMerchant.TabIndex = 6;
            this.lblMerchant.Text = "";
            // 
            // frmPaymentAccountInsert
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 170);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtPaymentToken);
            this.Controls.Add(this.lblMerchant);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPaymentAccountInsert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaymentToken.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>Writes the account through the data layer.</summary>
        protected abstract void SaveAccount();

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sValidate = String.Empty;
            // Fields are checked in the order first name, last name, token, and only the first
            // failure is reported. Because of Trim, text made only of spaces counts as empty.
            if (txtFirstName.Text.Trim() == String.Empty)
                sValidate = "First Name Cannot Be Empty";
            else if (txtLastName.Text.Trim() == String.Empty)
                sValidate = "Last Name Cannot Be Empty";
            else if (txtPaymentToken.Text.Trim() == String.Empty)
                sValidate = "Payment Token Cannot Be Empty";

            if (sValidate != String.Empty)
            {
                MessageBox.Show(sValidate, "Validate Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returning here leaves the dialog open with what the user typed, and nothing is
                // saved.
                return;
            }
            try
            {
                SaveAccount();
                // DialogResult is set only after SaveAccount returns, so an exception skips it and
                // the dialog stays open for another try.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>Adds a checking account to the member (or edits the one given).</summary>
    public class frmCheckingAccountInsert : frmPaymentAccountInsert
    {
        private MemberCheckingAccount _checkingAccount;

        /// <summary>
        /// The account's stored names win, and the caller's names fill in only when those are null
        /// or empty; the token is shown as stored. The base-call arguments read checkingAccount
        /// before the body runs, so it must not be null.
        /// </summary>
        public frmCheckingAccountInsert(Option currentOption, string connectionString, MemberCheckingAccount checkingAccount, string firstName, string lastName)
            : base(currentOption, connectionString,
                   String.IsNullOrEmpty(checkingAccount.FirstName) ? firstName : checkingAccount.FirstName,
                   String.IsNullOrEmpty(checkingAccount.LastName) ? lastName : checkingAccount.LastName,
                   checkingAccount.PaymentToken)
        {
            _checkingAccount = checkingAccount;
            Text = checkingAccount.MemberCheckingAccountId == 0 ? "New Checking Account" : "Checking Account";
        }

        /// <summary>A new account (no id yet) is inserted, an existing one updated.</summary>
        protected override void SaveAccount()
        {
            MISLib.DataLayer dtLayer = new MISLib.DataLayer(_connectionString);
            // The edits are written into the caller's object before the database call, so the
            // object holds them even if the insert or update throws.
            _checkingAccount.FirstName = txtFirstName.Text.Trim();
            _checkingAccount.LastName = txtLastName.Text.Trim();
            _checkingAccount.PaymentToken = txtPaymentToken.Text.Trim();
            // An id of 0 marks an account that has not been stored yet.
            if (_checkingAccount.MemberCheckingAccountId == 0)
                dtLayer.InsertMemberCheckingAccount(_checkingAccount);
            else
                dtLayer.UpdateMemberCheckingAccount(_checkingAccount);
        }
    }
}
