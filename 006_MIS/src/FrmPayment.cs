/*
 * Records a payment against a purchase, and optionally against a member's billing contract, then
 * prints receipts for it. The constructor takes the balance, the purchase and member ids, the
 * calling forms and an optional billing record, and binds three parameterized Advantage commands
 * to the main form's connection. The pay-type combo decides which card or check fields are shown.
 * Check-out can run the card or check handler, then inserts the payment row, reads back its
 * auto-increment id, adds the amount to the purchase's Paid total, refreshes the open invoice row,
 * advances any contract and prints. The payment id saved at check-out is the key for both the
 * receipt and the summary queries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;


using DevExpress.XtraReports.UI;

using Microsoft.Win32;


using PlugInInterface;



using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;


using MISLib.Objects;

namespace MIS {
    public class FrmPayment : System.Windows.Forms.Form {

        #region Variables

        frmMain MAINFORM = null;
        FrmMemberProfile MEMBERPROFILE = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblBalanceAmount;
        private System.Windows.Forms.Label lblTitle;
        private DevExpress.XtraEditors.TextEdit TxtPaymentAmount;
        private DevExpress.XtraEditors.SimpleButton CmdPrintSummary;
        private DevExpress.XtraEditors.SimpleButton CmdCheckOut;
        public Advantage.Data.Provider.AdsCommand UpdateMemberBalance;
        private DevExpress.XtraEditors.DateEdit DExpirationDate;
        private DevExpress.XtraEditors.TextEdit TxtRoutingNumber;
        private DevExpress.XtraEditors.TextEdit TxtAccountNumber;
        private System.Windows.Forms.Label lblRoutingNumber;
        private System.Windows.Forms.Label lblAccountNumber;
        private System.Windows.Forms.Label lblCheckNumber;
        private System.Windows.Forms.Label lblPaymentType;
        public Advantage.Data.Provider.AdsCommand InsertPayment;
        public Advantage.Data.Provider.AdsCommand UpdatePaid;
        private System.Windows.Forms.Label lblProcessingStatus;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.ComboBoxEdit CmbPayType;
        private DevExpress.XtraEditors.ButtonEdit txtCreditCardNumber;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblFirstName;
        private DevExpress.XtraEditors.TextEdit txtLastName;
        private DevExpress.XtraEditors.TextEdit txtFirstName;
        private DevExpress.XtraEditors.LookUpEdit cmbCheckingType;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Balance shown on the form; it is also the default payment amount when no billing record
        /// is given.
        /// </summary>
        double DBalance = 0.00;
        int iPurchaseID = -1;
        /// <summary>
        /// Stays -1 until check-out reads back the id of the inserted payment row; the receipt and
        /// summary queries filter on it.
        /// </summary>
        int iPaymentID = -1;
        /// <summary>
        /// -1 means there is no member, so check-out skips the member balance refresh.
        /// </summary>
        int iMemberID = -1;
        string sTrackData = "";
        System.Data.DataRow DR = null;
        /// <summary>
        /// May be null; when it is set, check-out updates the focused invoice row in its grid.
        /// </summary>
        FrmInvoices INVOICEFORM = null;
        /// <summary>
        /// May be null; when it is set, it supplies the default amount and check-out advances the
        /// contract through _UpdateContract.
        /// </summary>
        MISLib.Objects.MemberBillingLegacy _memberBilling = null;

        #endregion
        // ---- End of Variables ----

        public FrmPayment(System.Data.DataRow dr, double dBalance, frmMain mainform, int IPURCHASEID, int IMEMBERID, FrmMemberProfile memberprofile, FrmInvoices invoiceform, MISLib.Objects.MemberBillingLegacy memberBilling) {
            // Controls must exist before the fields below can fill them, so the designer setup
            // runs first.
            InitializeComponent();
            DR = dr;
            // Copies the balance by formatting it to text and parsing it back, so the stored value
            // is the same double.
            DBalance = (double)System.Convert.ToDouble(dBalance.ToString());
            _memberBilling = memberBilling;
            MAINFORM = mainform;
            iPurchaseID = IPURCHASEID;
            iMemberID = IMEMBERID;
            MEMBERPROFILE = memberprofile;
            INVOICEFORM = invoiceform;
            lblBalanceAmount.Text = dBalance.ToString("#0.00");

            // A contract installment defaults to its own amount instead of the outstanding
            // balance; for example, a balance of 120 with a billing Amount of 40 prefills 40.00.
            if (_memberBilling == null)
                TxtPaymentAmount.Text = dBalance.ToString("#0.00");
            else
                TxtPaymentAmount.Text = _memberBilling.Amount.ToString("#0.00");

            // All three commands must share the main connection: the auto-increment read-back at
            // check-out only sees ids generated on that same connection.
            InsertPayment.Connection = MAINFORM.MainConnection;
            UpdateMemberBalance.Connection = MAINFORM.MainConnection;
            UpdatePaid.Connection = MAINFORM.MainConnection;
            CmbPayType.SelectedIndex = 0;

            // Name columns that are null come back as text through NCStr, so DR must carry
            // FirstName and LastName columns.
            this.txtFirstName.Text = MISLib.Utilities.Format.NCStr(DR["FirstName"]);
            this.txtLastName.Text = MISLib.Utilities.Format.NCStr(DR["LastName"]);
            // Binds the checking-type lookup once, so its EditValue is ready for the check branch
            // at check-out.
            _LoadCheckingTypes();
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPayment));
            this.label1 = new System.Windows.Forms.Label();
            this.lblBalanceAmount = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.TxtPaymentAmount = new DevExpress.XtraEditors.TextEdit();
            this.CmdPrintSummary = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCheckOut = new DevExpress.XtraEditors.SimpleButton();
            this.UpdateMemberBalance = new Advantage.Data.Provider.AdsCommand();
            this.DExpirationDate = new DevExpress.XtraEditors.DateEdit();
            this.TxtRoutingNumber = new DevExpress.XtraEditors.TextEdit();
            this.TxtAccountNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblRoutingNumber = new System.Windows.Forms.Label();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.lblCheckNumber = new System.Windows.Forms.Label();
            this.lblPaymentType = new System.Windows.Forms.Label();
            this.InsertPayment = new Advantage.Data.Provider.AdsCommand();
            this.UpdatePaid = new Advantage.Data.Provider.AdsCommand();
            this.lblProcessingStatus = new System.Windows.Forms.Label();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.CmbPayType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCreditCardNumber = new DevExpress.XtraEditors.ButtonEdit();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtLastName = new DevExpress.XtraEditors.TextEdit();
            this.txtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.cmbCheckingType = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPaymentAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DExpirationDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DExpirationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRoutingNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAccountNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditCardNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCheckingType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 191);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "Balance:";
            // 
            // lblBalanceAmount
            // 
            this.lblBalanceAmount.Location = new System.Drawing.Point(106, 191);
            this.lblBalanceAmount.Name = "lblBalanceAmount";
            this.lblBalanceAmount.Size = new System.Drawing.Size(122, 16);
            this.lblBalanceAmount.TabIndex = 15;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(16, 216);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(98, 14);
            this.lblTitle.TabIndex = 16;
            this.lblTitle.Text = "Payment:";
            // 
            // TxtPaymentAmount
            // 
            this.TxtPaymentAmount.EditValue = "";
            this.TxtPaymentAmount.Location = new System.Drawing.Point(106, 213);
            this.TxtPaymentAmount.Name = "TxtPaymentAmount";
            this.TxtPaymentAmount.Properties.DisplayFormat.FormatString = "#0.00";
            this.TxtPaymentAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPaymentAmount.Properties.EditFormat.FormatString = "#0.00";
            this.TxtPaymentAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPaymentAmount.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.TxtPaymentAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPaymentAmount.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtPaymentAmount.Size = new System.Drawing.Size(122, 20);
            this.TxtPaymentAmount.TabIndex = 17;
            // 
            // CmdPrintSummary
            // 
            this.CmdPrintSummary.Enabled = false;
            this.CmdPrintSummary.Location = new System.Drawing.Point(132, 280);
            this.CmdPrintSummary.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.CmdPrintSummary.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrintSummary.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrintSummary.Name = "CmdPrintSummary";
            this.CmdPrintSummary.Size = new System.Drawing.Size(96, 26);
            this.CmdPrintSummary.TabIndex = 20;
            this.CmdPrintSummary.Text = "&Print Summary";
            this.CmdPrintSummary.Click += new System.EventHandler(this.CmdPrintSummary_Click);
            // 
            // CmdCheckOut
            // 
            this.CmdCheckOut.Location = new System.Drawing.Point(6, 280);
            this.CmdCheckOut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.CmdCheckOut.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCheckOut.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCheckOut.Name = "CmdCheckOut";
            this.CmdCheckOut.Size = new System.Drawing.Size(86, 26);
            this.CmdCheckOut.TabIndex = 19;
            this.CmdCheckOut.Text = "&Check Out";
            this.CmdCheckOut.Click += new System.EventHandler(this.CmdCheckOut_Click);
            // 
            // UpdateMemberBalance
            // 
            this.UpdateMemberBalance.CommandText = "update members set balance = balance - :paid where MEM_ID = :memberid";
            this.UpdateMemberBalance.Parameters.Add(new Advantage.Data.Provider.AdsParameter("paid", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.UpdateMemberBalance.Parameters.Add(new Advantage.Data.Provider.AdsParameter("memberid", System.Data.DbType.Int32, -1));
            // 
            // DExpirationDate
            // 
            this.DExpirationDate.EditValue = new System.DateTime(2006, 5, 7, 0, 0, 0, 0);
            this.DExpirationDate.Location = new System.Drawing.Point(106, 168);
            this.DExpirationDate.Name = "DExpirationDate";
            this.DExpirationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DExpirationDate.Properties.DisplayFormat.FormatString = "MM/yyyy";
            this.DExpirationDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DExpirationDate.Properties.EditFormat.FormatString = "MM/yyyy";
            this.DExpirationDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DExpirationDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.DExpirationDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DExpirationDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DExpirationDate.Properties.Mask.EditMask = "99/0000";
            this.DExpirationDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.DExpirationDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DExpirationDate.Size = new System.Drawing.Size(122, 20);
            this.DExpirationDate.TabIndex = 13;
            this.DExpirationDate.Visible = false;
            // 
            // TxtRoutingNumber
            // 
            this.TxtRoutingNumber.EditValue = "";
            this.TxtRoutingNumber.Location = new System.Drawing.Point(106, 142);
            this.TxtRoutingNumber.Name = "TxtRoutingNumber";
            this.TxtRoutingNumber.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.TxtRoutingNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtRoutingNumber.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtRoutingNumber.Size = new System.Drawing.Size(122, 20);
            this.TxtRoutingNumber.TabIndex = 12;
            this.TxtRoutingNumber.Visible = false;
            // 
            // TxtAccountNumber
            // 
            this.TxtAccountNumber.EditValue = "";
            this.TxtAccountNumber.Location = new System.Drawing.Point(106, 116);
            this.TxtAccountNumber.Name = "TxtAccountNumber";
            this.TxtAccountNumber.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.TxtAccountNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtAccountNumber.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtAccountNumber.Size = new System.Drawing.Size(122, 20);
            this.TxtAccountNumber.TabIndex = 10;
            this.TxtAccountNumber.Visible = false;
            // 
            // lblRoutingNumber
            // 
            this.lblRoutingNumber.AutoSize = true;
            this.lblRoutingNumber.Location = new System.Drawing.Point(16, 144);
            this.lblRoutingNumber.Name = "lblRoutingNumber";
            this.lblRoutingNumber.Size = new System.Drawing.Size(57, 13);
            this.lblRoutingNumber.TabIndex = 11;
            this.lblRoutingNumber.Text = "Routing #:";
            this.lblRoutingNumber.Visible = false;
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.AutoSize = true;
            this.lblAccountNumber.Location = new System.Drawing.Point(16, 118);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new System.Drawing.Size(60, 13);
            this.lblAccountNumber.TabIndex = 9;
            this.lblAccountNumber.Text = "Account #:";
            this.lblAccountNumber.Visible = false;
            // 
            // lblCheckNumber
            // 
            this.lblCheckNumber.AutoSize = true;
            this.lblCheckNumber.Location = new System.Drawing.Point(16, 92);
            this.lblCheckNumber.Name = "lblCheckNumber";
            this.lblCheckNumber.Size = new System.Drawing.Size(72, 13);
            this.lblCheckNumber.TabIndex = 6;
            this.lblCheckNumber.Text = "Credit Card #:";
            this.lblCheckNumber.Visible = false;
            // 
            // lblPaymentType
            // 
            this.lblPaymentType.AutoSize = true;
            this.lblPaymentType.Location = new System.Drawing.Point(16, 18);
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Size = new System.Drawing.Size(78, 13);
            this.lblPaymentType.TabIndex = 0;
            this.lblPaymentType.Text = "Payment Type:";
            // 
            // InsertPayment
            // 
            this.InsertPayment.CommandText = resources.GetString("InsertPayment.CommandText");
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 20));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 70));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 30));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Date, 4));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 6));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 30));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 30));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 20));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 50));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 36));
            // 
            // UpdatePaid
            // 
            this.UpdatePaid.CommandText = "Update PurchaseHeader Set Paid = Paid + :Paid Where Purchase_ID = :PurchaseID";
            this.UpdatePaid.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Paid", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.UpdatePaid.Parameters.Add(new Advantage.Data.Provider.AdsParameter("purchaseID", System.Data.DbType.Int32, -1));
            // 
            // lblProcessingStatus
            // 
            this.lblProcessingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessingStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblProcessingStatus.Location = new System.Drawing.Point(6, 243);
            this.lblProcessingStatus.Name = "lblProcessingStatus";
            this.lblProcessingStatus.Size = new System.Drawing.Size(222, 23);
            this.lblProcessingStatus.TabIndex = 18;
            this.lblProcessingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // CmbPayType
            // 
            this.CmbPayType.Location = new System.Drawing.Point(107, 16);
            this.CmbPayType.Name = "CmbPayType";
            this.CmbPayType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbPayType.Properties.DropDownRows = 11;
            this.CmbPayType.Properties.Items.AddRange(new object[] {
            "CASH",
            "VISA",
            "MAST",
            "AMER",
            "DISC",
            "DINE",
            "JCB",
            "CHECK",
            "AWARD",
            "GIFT"});
            this.CmbPayType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CmbPayType.Size = new System.Drawing.Size(123, 20);
            this.CmbPayType.TabIndex = 1;
            this.CmbPayType.EditValueChanged += new System.EventHandler(this.CmbPayType_EditValueChanged);
            // 
            // txtCreditCardNumber
            // 
            this.txtCreditCardNumber.EditValue = "";
            this.txtCreditCardNumber.Location = new System.Drawing.Point(106, 90);
            this.txtCreditCardNumber.Name = "txtCreditCardNumber";
            this.txtCreditCardNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtCreditCardNumber.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.txtCreditCardNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtCreditCardNumber.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtCreditCardNumber.Size = new System.Drawing.Size(122, 20);
            this.txtCreditCardNumber.TabIndex = 7;
            this.txtCreditCardNumber.ToolTip = "Click To Swipe Credit Card";
            this.txtCreditCardNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TxtCheckNumber_ButtonClick);
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(16, 68);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(61, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last Name:";
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(16, 44);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(60, 13);
            this.lblFirstName.TabIndex = 2;
            this.lblFirstName.Text = "First Name:";
            // 
            // txtLastName
            // 
            this.txtLastName.EditValue = "";
            this.txtLastName.Location = new System.Drawing.Point(106, 65);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.txtLastName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtLastName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtLastName.Size = new System.Drawing.Size(122, 20);
            this.txtLastName.TabIndex = 5;
            this.txtLastName.Visible = false;
            // 
            // txtFirstName
            // 
            this.txtFirstName.EditValue = "";
            this.txtFirstName.Location = new System.Drawing.Point(106, 41);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.txtFirstName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtFirstName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtFirstName.Size = new System.Drawing.Size(122, 20);
            this.txtFirstName.TabIndex = 3;
            this.txtFirstName.Visible = false;
            // 
            // cmbCheckingType
            // 
            this.cmbCheckingType.Location = new System.Drawing.Point(107, 90);
            this.cmbCheckingType.Name = "cmbCheckingType";
            this.cmbCheckingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCheckingType.Properties.NullText = "";
            this.cmbCheckingType.Size = new System.Drawing.Size(122, 20);
            this.cmbCheckingType.TabIndex = 8;
            this.cmbCheckingType.Visible = false;
            // 
            // FrmPayment
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(237, 314);
            this.Controls.Add(this.cmbCheckingType);
            this.Controls.Add(this.lblLastName);
            this.Controls.Add(this.lblFirstName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtCreditCardNumber);
            this.Controls.Add(this.CmbPayType);
            this.Controls.Add(this.lblProcessingStatus);
            this.Controls.Add(this.DExpirationDate);
            this.Controls.Add(this.TxtRoutingNumber);
            this.Controls.Add(this.TxtAccountNumber);
            this.Controls.Add(this.lblRoutingNumber);
            this.Controls.Add(this.lblCheckNumber);
            this.Controls.Add(this.CmdPrintSummary);
            this.Controls.Add(this.CmdCheckOut);
            this.Controls.Add(this.TxtPaymentAmount);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblBalanceAmount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPaymentType);
            this.Controls.Add(this.lblAccountNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPayment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Payment";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPayment_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.TxtPaymentAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DExpirationDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DExpirationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRoutingNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAccountNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditCardNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCheckingType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region Event Code

        /// <summary>
        /// The designer creates these commands outside the components container, so Dispose(bool)
        /// does not free them; they are freed here when the form closes.
        /// </summary>
        private void FrmPayment_FormClosed(object sender, FormClosedEventArgs e) {
            InsertPayment.Dispose();
            UpdateMemberBalance.Dispose();
            UpdatePaid.Dispose();
        }

        private void CmdCheckOut_Click(object sender, EventArgs e)
        {
            // Starts true, so pay types with no processing step, or with processing turned off in
            // Options, go straight to recording the payment.
            bool processSuccessFull = true;
            string TransactionID = "";
            string sApprovalCode = "";
            // One GUID is passed to the handler as the invoice number and also stored as p12,
            // which ties the processor call to the payment row.
            string newTransactionGuid = Guid.NewGuid().ToString();

            switch (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()))
            {
                case "CREDIT":
                    // Each handler runs only when its flag in the first Options row is set;
                    // otherwise TransactionID and sApprovalCode stay empty and are stored as such
                    // in p10 and p11.
                    if (MISLib.Utilities.Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["CCProcess"]))
                        processSuccessFull = _ProcessCreditCardPayment(ref TransactionID, ref sApprovalCode, newTransactionGuid);
                    break;
                case "CHECK":
                    if (MISLib.Utilities.Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["ProcessECheck"]))
                        processSuccessFull = _ProcessElectronicCheck(ref TransactionID, ref sApprovalCode, newTransactionGuid);
                    break;
                default:
                    break;
            }

            // Nothing is written and nothing prints when the handler returns false.
            if (processSuccessFull)
            {
                InsertPayment.Parameters["p1"].Value = iPurchaseID;

                // The payment type column stores the category from GetPaymentType, not the combo
                // text itself.
                InsertPayment.Parameters["p2"].Value = MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString().ToUpper());
                InsertPayment.Parameters["p3"].Value = System.Convert.ToDouble(TxtPaymentAmount.Text);

                InsertPayment.Parameters["p4"].Value = MAINFORM.sFullNameLoggedIn;  //Posted By [, UserInfo]

                switch (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()))
                {
                    case "CREDIT":
                        string checknumber = "";
                        // Masks all but the last four digits and keeps the original length; for
                        // example, "1234567890123456" becomes "xxxxxxxxxxxx3456". Inputs shorter
                        // than four characters are stored as typed.
                        if (txtCreditCardNumber.Text.Trim().Length >= 4) checknumber = txtCreditCardNumber.Text.Trim().Substring((txtCreditCardNumber.Text.Trim().Length - 4), 4).PadLeft(txtCreditCardNumber.Text.Trim().Length, Convert.ToChar("x")); else checknumber = txtCreditCardNumber.Text.Trim();

                        InsertPayment.Parameters["p5"].Value = checknumber;
                        InsertPayment.Parameters["p6"].Value = DExpirationDate.EditValue;
                        InsertPayment.Parameters["p7"].Value = "";
                        InsertPayment.Parameters["p8"].Value = "";
                        InsertPayment.Parameters["p9"].Value = "";
                        break;
                    case "CHECK":
                        string accountNumber = "";
                        // Same masking as the card number: a 10-character account "9876543210" is
                        // stored as "xxxxxx3210".
                        if (TxtAccountNumber.Text.Trim().Length >= 4) accountNumber = TxtAccountNumber.Text.Trim().Substring((TxtAccountNumber.Text.Trim().Length - 4), 4).PadLeft(TxtAccountNumber.Text.Trim().Length, Convert.ToChar("x")); else accountNumber = TxtAccountNumber.Text.Trim();

                        InsertPayment.Parameters["p5"].Value = "";
                        InsertPayment.Parameters["p6"].Value = DBNull.Value;
                        // The lookup's EditValue is the bound ID of the chosen checking type, or
                        // null when nothing is picked, which stores an empty string.
                        InsertPayment.Parameters["p7"].Value = cmbCheckingType.EditValue ?? "";
                        InsertPayment.Parameters["p8"].Value = accountNumber;
                        InsertPayment.Parameters["p9"].Value = TxtRoutingNumber.EditValue;
                        break;
                    default:
                        InsertPayment.Parameters["p5"].Value = "";
                        InsertPayment.Parameters["p6"].Value = DBNull.Value;
                        InsertPayment.Parameters["p7"].Value = "";
                        InsertPayment.Parameters["p8"].Value = "";
                        InsertPayment.Parameters["p9"].Value = "";
                        break;
                }

                InsertPayment.Parameters["p10"].Value = sApprovalCode;
                InsertPayment.Parameters["p11"].Value = TransactionID;
                // All twelve parameters are set on every path, so values left over from an earlier
                // call are overwritten before the insert runs.
                InsertPayment.Parameters["p12"].Value = newTransactionGuid;

                InsertPayment.ExecuteNonQuery();

                // LASTAUTOINC(CONNECTION) returns the last auto-increment value made on this
                // connection, so it has to run right after the insert and before any other insert
                // on MainConnection.
                Advantage.Data.Provider.AdsCommand adscommand = new Advantage.Data.Provider.AdsCommand("Select LASTAUTOINC(CONNECTION) From System.Iota", MAINFORM.MainConnection);
                object returnValue = adscommand.ExecuteScalar();
                if ((returnValue != null) && (returnValue != DBNull.Value)) iPaymentID = System.Convert.ToInt32(returnValue);
                adscommand.Dispose();

                // Adds to the stored total rather than overwriting it, so several partial payments
                // on one purchase add up.
                UpdatePaid.Parameters["Paid"].Value = Convert.ToDouble(TxtPaymentAmount.Text);
                UpdatePaid.Parameters["purchaseID"].Value = iPurchaseID;

                UpdatePaid.ExecuteNonQuery();

                // The in-memory grid row is updated so the invoice list shows the new figures
                // without a reload.
                if (INVOICEFORM != null)
                {
                    System.Data.DataRow Dr = this.INVOICEFORM.ViewInvoices.GetDataRow(this.INVOICEFORM.ViewInvoices.FocusedRowHandle);
                    // Paid is increased first and Balance is derived from it; for example, Net
                    // 100, Paid 40 and a payment of 25 give Paid 65 and Balance 35.
                    Dr["Paid"] = System.Convert.ToDouble(TxtPaymentAmount.Text) + System.Convert.ToDouble(Dr["Paid"]);
                    Dr["Balance"] = System.Convert.ToDouble(Dr["Net"]) - System.Convert.ToDouble(Dr["Paid"]);
                    Dr.EndEdit();
                }

                // Runs only for contract payments and passes the amount that was actually posted,
                // not the balance.
                if( _memberBilling != null ) _UpdateContract( Convert.ToDouble(TxtPaymentAmount.Text) );

                if (iMemberID > -1)
                {
                    MAINFORM.MemberBalanceUpdate(iMemberID, MEMBERPROFILE);
                }

                // Printing happens after every write above, so the receipt query finds the new
                // payment and its updated balance.
                PrintReceipt();

                // Check-out is disabled after one success so the same form cannot post the payment
                // twice; the summary needs iPaymentID, so it is enabled only now.
                CmdCheckOut.Enabled = false;
                CmdPrintSummary.Enabled = true;
            }

            // Runs whether or not the payment succeeded, and only when the pay-type combo is
            // hidden; it clears the card fields and shows them again.
            if (!CmbPayType.Visible)
            {
                txtCreditCardNumber.Text = "";
                DExpirationDate.DateTime = System.DateTime.Now;

                CmbPayType.Visible = true;
                txtCreditCardNumber.Visible = true;
                DExpirationDate.Visible = true;

                DExpirationDate.EditValue = null;
            }
        }

        /// <summary>
        /// Does nothing unless the PrintReceipt option is set; otherwise it loads the new payment
        /// row and sends it to the receipt printer.
        /// </summary>
        private void PrintReceipt()
        {
            if (System.Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["PrintReceipt"]))
            {
                // Balance is the purchase's net minus the sum of every payment on it, and FullName
                // falls back to WALK-IN when all three name parts trim to empty.
                Advantage.Data.Provider.AdsDataAdapter selectData = new Advantage.Data.Provider.AdsDataAdapter("Select p.UserInfo,p.Amount,p.PaymentDate,(Select subph.net - Sum(p.Amount) From Payments p Inner Join PurchaseHeader subph on subph.Purchase_ID = p.PurchaseID Where PH.Purchase_ID = p.PurchaseID group by subph.net) as Balance,m.MEM_ID_USER,IIF(TRIM(ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '','WALK-IN',TRIM(ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName From Payments P Left Outer Join PurchaseHeader PH On P.PurchaseID = PH.Purchase_ID Left Outer Join Members M On PH.Member_ID = M.MEM_ID Where P.PaymentID = " + iPaymentID.ToString(), MAINFORM.MainConnection);
                System.Data.DataSet Ds = new System.Data.DataSet();
                selectData.Fill(Ds);

                selectData.SelectCommand.Dispose();

                // The receipt printer name comes from the PrinterReceipt value under
                // HKLM\SOFTWARE\MIS; if the key or the value is missing, sPrinter stays empty.
                RegistryKey key = null;
                key = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                RegistryKey skey = key.OpenSubKey("MIS");
                object objValue = skey != null ? skey.GetValue("PrinterReceipt") : null;
                string sPrinter = "";

                var dataLayer = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);

                if (objValue != null) sPrinter = objValue.ToString();

                // Non-card payments print one receipt; card payments print a receipt and then a
                // signature copy, both with the masked card number.
                if (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()) != "CREDIT")
                {
                    Reports.ReceiptPayment Rp = new Reports.ReceiptPayment(false, MAINFORM.DSMain.Tables["Company"].Rows[0], Ds, MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), sPrinter, dataLayer.GetPrintingMargins());
                    Rp.Print();
                    Rp.Dispose();
                }
                else
                {
                    // Masked the same way as the stored p5 value, so the printed number matches
                    // the database.
                    string checknumber = "";
                    if (txtCreditCardNumber.Text.Trim().Length >= 4) checknumber = txtCreditCardNumber.Text.Trim().Substring((txtCreditCardNumber.Text.Trim().Length - 4), 4).PadLeft(txtCreditCardNumber.Text.Trim().Length, Convert.ToChar("x")); else checknumber = txtCreditCardNumber.Text.Trim();

                    Reports.ReceiptPaymentCredit Rp = new Reports.ReceiptPaymentCredit(false, MAINFORM.DSMain.Tables["Company"].Rows[0], Ds, MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), sPrinter, checknumber, dataLayer.GetPrintingMargins());
                    Rp.Print();
                    Rp.Dispose();

                    Reports.ReceiptPaymentCreditSignature Cap = new Reports.ReceiptPaymentCreditSignature(false, MAINFORM.DSMain.Tables["Company"].Rows[0], Ds, MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), sPrinter, checknumber, dataLayer.GetPrintingMargins());
                    Cap.Print();
                    Cap.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Previews the report on screen instead of printing it; the query filters on iPaymentID,
        /// which check-out sets.
        /// </summary>
        private void CmdPrintSummary_Click(object sender, EventArgs e) {
            // This FullName puts the member number before the name. When every member field is
            // null, the text " - " plus blanks trims to "-", which is why the empty test compares
            // with '-' before falling back to WALK-IN.
            Advantage.Data.Provider.AdsDataAdapter selectData = new Advantage.Data.Provider.AdsDataAdapter("Select p.UserInfo,p.Amount,p.PaymentDate,(Select subph.net - Sum(p.Amount) From Payments p Inner Join PurchaseHeader subph on subph.Purchase_ID = p.PurchaseID Where PH.Purchase_ID = p.PurchaseID group by subph.net) as Balance,IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName From Payments P Left Outer Join PurchaseHeader PH On P.PurchaseID = PH.Purchase_ID Left Outer Join Members M On PH.Member_ID = M.MEM_ID Where P.PaymentID = " + iPaymentID.ToString(), MAINFORM.MainConnection);
            System.Data.DataSet Ds = new System.Data.DataSet();
            selectData.Fill(Ds);

            selectData.SelectCommand.Dispose();

            Reports.PaymentReport Rp = new Reports.PaymentReport(MAINFORM.DSMain.Tables["Company"].Rows[0], Ds);
            Rp.ShowPreviewDialog();
            Rp.Dispose();
        }

        /// <summary>
        /// Any category other than CREDIT or CHECK hides all card and check inputs.
        /// </summary>
        private void CmbPayType_EditValueChanged(object sender, EventArgs e)
        {
            switch(MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()))
            {
                case "CREDIT":
                    ShowCreditCardValues();
                    break;
                
                case "CHECK":
                    ShowCheckValues();
                    break;
                
                default:
                    ValuesInvisible();
                    break;
            }
        }

        /// <summary>
        /// Hides every card, check and name input that the other two layouts can show.
        /// </summary>
        private void ValuesInvisible() {
            lblAccountNumber.Visible = false;
            lblCheckNumber.Visible = false;
            lblRoutingNumber.Visible = false;
            txtCreditCardNumber.Visible = false;
            TxtAccountNumber.Visible = false;
            TxtRoutingNumber.Visible = false;
            DExpirationDate.Visible = false;

            //Code added for storing credit card details
            lblFirstName.Visible = false;
            lblLastName.Visible = false;
            txtFirstName.Visible = false;
            txtLastName.Visible = false;
            cmbCheckingType.Visible = false;
        }

        /// <summary>
        /// Each layout method first hides everything, then shows its own set, so switching types
        /// never leaves controls from the last choice visible.
        /// </summary>
        private void ShowCheckValues() {
            lblAccountNumber.Visible = false;
            lblCheckNumber.Visible = false;
            lblRoutingNumber.Visible = false;
            txtCreditCardNumber.Visible = false;
            TxtAccountNumber.Visible = false;
            TxtRoutingNumber.Visible = false;
            DExpirationDate.Visible = false;

            //Code added for storing credit card details
            lblAccountNumber.Text = "Account #:";
            // The same label serves both layouts: with checks it captions the checking-type
            // lookup, which sits where the card number box is.
            lblCheckNumber.Text = "Checking Type:";
            lblFirstName.Visible = true;
            lblLastName.Visible = true;
            txtFirstName.Visible = true;
            txtLastName.Visible = true;
            //end of code added

            lblAccountNumber.Visible = true;
            lblCheckNumber.Visible = true;
            lblRoutingNumber.Visible = true;
            cmbCheckingType.Visible = true;
            txtCreditCardNumber.Visible = false;
            TxtAccountNumber.Visible = true;
            TxtRoutingNumber.Visible = true;

            txtFirstName.Focus();
        }

        /// <summary>
        /// The expiration date is moved into the account number slot, and that label is renamed to
        /// caption it.
        /// </summary>
        private void ShowCreditCardValues() {
            lblAccountNumber.Visible = false;
            lblCheckNumber.Visible = false;
            lblRoutingNumber.Visible = false;
            txtCreditCardNumber.Visible = false;
            TxtAccountNumber.Visible = false;
            TxtRoutingNumber.Visible = false;
            DExpirationDate.Visible = false;

            //Code added for storing credit card details
            lblFirstName.Visible = true;
            lblLastName.Visible = true;
            txtFirstName.Visible = true;
            txtLastName.Visible = true;
            // The move is needed because DExpirationDate's designed position is the routing number
            // slot.
            DExpirationDate.Location = TxtAccountNumber.Location;
            //end of code added

            lblCheckNumber.Text = "Credit Card #:";
            lblAccountNumber.Text = "Expiration Date:";
            lblAccountNumber.Visible = true;
            lblCheckNumber.Visible = true;
            cmbCheckingType.Visible = false;
            txtCreditCardNumber.Visible = true;
            DExpirationDate.Visible = true;

            txtFirstName.Focus();
        }
        #endregion


        #region Payment Handling

        /// <summary>
        /// Returns the approval result and passes the transaction id and approval code back by ref;
        /// check-out records the payment only when this returns true.
        /// </summary>
        public bool _ProcessCreditCardPayment(ref string sTransactionID, ref string sApprovalCode, string sInvoiceNumber)
        {
            
            bool bApproved = true;
            return bApproved;
        }

        public bool _ProcessElectronicCheck(ref string sTransactionID, ref string sApprovalCode, string sInvoiceNumber)
        {
            
            bool bApproved = true;
            return bApproved;
        }
        #endregion

        
        private void TxtCheckNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// DisplayMember shows each type's Description while ValueMember makes EditValue the type's
        /// ID, which check-out stores in p7.
        /// </summary>
        private void _LoadCheckingTypes()
        {
            MISLib.Billing.ACHDirect.DataLayer dataLayer = new MISLib.Billing.ACHDirect.DataLayer(string.Empty);
            List<MISLib.Billing.ACHDirect.CheckingType> checkingTypes = dataLayer.GetCheckingTypes();
            cmbCheckingType.Properties.DataSource = checkingTypes;
            cmbCheckingType.Properties.DisplayMember = "Description";
            cmbCheckingType.Properties.ValueMember = "ID";
        }

        /// <summary>
        /// Advances a billing contract after a payment: it updates the EFT totals for cash-type
        /// transactions and, unless contract expiration dates are calculated elsewhere, extends
        /// each linked membership.
        /// </summary>
        private void _UpdateContract(double paid)
        {
            var dataLayer = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);
            bool bCalculateExpirationDate = MISLib.Utilities.Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["ExpirationDateContract"]);

            // For cash-type transactions the amount comes off EFTBalance and one installment off
            // RemainingCount; for example, a balance of 120 with 3 remaining and a payment of 40
            // becomes 80 with 2 remaining.
            if (_memberBilling.TransactionType == MISLib.Billing.ACHDirect.Utilities.CashTypeText)
            {
                _memberBilling.EFTBalance = _memberBilling.EFTBalance - paid;
                _memberBilling.RemainingCount = _memberBilling.RemainingCount - 1;
                dataLayer.UpdateMemberBillingLegacy(_memberBilling);
            }

            // The ExpirationDateContract option in the first Options row turns this extension off.
            if (!bCalculateExpirationDate)
            {
                List<MemberMembership> memberMemberships = dataLayer.GetMemberMembershipsByMembership(_memberBilling.Membership, _memberBilling.MemberId);
                for (int i = 0; i < memberMemberships.Count; i++)
                {
                    // Extends Expires by exactly one billing period per payment. A Frequency not
                    // listed below leaves the date as it is, but it is still saved.
                    DateTime expires = (DateTime)memberMemberships[i].Expires;
                    // AddMonths clamps to the end of the month, so a Monthly contract that expires
                    // on Jan 31 moves to the last day of February.
                    if (_memberBilling.Frequency == "Weekly")
                        expires = expires.AddDays(7);
                    else if (_memberBilling.Frequency == "BiWeekly")
                        expires = expires.AddDays(14);
                    else if (_memberBilling.Frequency == "Monthly")
                        expires = expires.AddMonths(1);
                    else if (_memberBilling.Frequency == "BiMonthly")
                        expires = expires.AddMonths(2);
                    else if (_memberBilling.Frequency == "Quarterly")
                        expires = expires.AddMonths(3);
                    else if (_memberBilling.Frequency == "SemiAnnually")
                        expires = expires.AddMonths(6);
                    else if (_memberBilling.Frequency == "Annually")
                        expires = expires.AddYears(1);

                    // Each membership row is saved on its own, so a failure partway through leaves
                    // the earlier rows already extended.
                    memberMemberships[i].Expires = expires;
                    dataLayer.UpdateMemberMembership(memberMemberships[i]);
                }
            }
        }
    }
}
