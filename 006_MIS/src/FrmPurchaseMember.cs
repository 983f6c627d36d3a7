/*
 * Runs a point-of-sale dialog that builds a cart of memberships, awards, store items and scanned
 * products for one member or for a walk-in (member id -1). It totals the cart with sales tax and a
 * discount, and on checkout writes membership, inventory, purchase and payment changes inside a
 * transaction begun on the shared connection. Each cart line is a ListView item whose Tag holds
 * its source DataRow: sub-item 1 is the price text, 2 the quantity, 3 a due date and 4 a detail
 * id. The tagged row's table name decides how a line is priced, taxed and posted. CalculateItems
 * reruns after every cart change and copies the net into the paid box, which enables checkout;
 * CmdCheckOut_Click clears card, check or credit-tab payment first, then commits or rolls back and
 * prints a receipt.
 */
using System;

namespace MIS
{
	/// <summary>
	/// Works directly on the main form's DataSet and on the member profile form's DSMembers tables
	/// and adapters, so edits made here show up in those forms' data before and after saving.
	/// </summary>
	public class FrmPurchaseMember : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies the shared connection, the main DataSet (Options, Inventory, MembershipsHeader,
        /// Company tables), the error display and the admin-password check used by nearly every
        /// method here.
        /// </summary>
        private frmMain MAINFORM;
        /// <summary>
        /// Member profile whose Members, Memberships, PromotionHeader and GuestPasses tables are
        /// edited and saved at checkout; it is dereferenced mainly on paths guarded by a member id
        /// above -1 or by the awards button, which the constructor enables only when this is
        /// non-null.
        /// </summary>
        private FrmMemberProfile MEMBERPROFILE;
        private DevExpress.XtraEditors.SimpleButton CmdCheckOut;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        private DevExpress.XtraEditors.SimpleButton CmdAddMembership;
        private System.Windows.Forms.Label LBLNET;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit TxtGross;
        private DevExpress.XtraEditors.TextEdit TxtTax;
        private DevExpress.XtraEditors.TextEdit TxtNet;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit TxtChange;
        private DevExpress.XtraEditors.SimpleButton CmdStoreItemAdd;
        /// <summary>
        /// Hidden fourth and fifth columns (width 0) hold the due date and the detail id, which
        /// drive the guest-pass path in MembershipExpiresInventoryProcess.
        /// </summary>
        public System.Windows.Forms.ListView LstShoppingCart;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>
        /// Parameterised insert run once per membership change by MembershipHistoryAdd; checkout
        /// gives it the open transaction when a member is present.
        /// </summary>
        private Advantage.Data.Provider.AdsCommand CInsertMembershipHistory;
        /// <summary>
        /// Executed once per checkout; the id it generates is read back with LASTAUTOINC and reused
        /// for detail and payment rows.
        /// </summary>
        public Advantage.Data.Provider.AdsCommand InsertPurchaseHeader;
        /// <summary>
        /// Executed once per cart line, keyed to the header id held in _purchaseId.
        /// </summary>
        public Advantage.Data.Provider.AdsCommand InsertPurchaseDetail;
        private DevExpress.XtraEditors.SimpleButton CmdPrintSummary;
        private DevExpress.XtraEditors.TextEdit TxtPaid;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>
        /// These contract commands get the shared connection in the constructor and are disposed in
        /// FrmPurchaseMember_FormClosed.
        /// </summary>
        public Advantage.Data.Provider.AdsCommand UpdateContractDetail;
        public Advantage.Data.Provider.AdsCommand UpdateContractComplete;
        public Advantage.Data.Provider.AdsCommand UpdateContractPurchase;
        public Advantage.Data.Provider.AdsCommand UpdateStatusLate;
        public Advantage.Data.Provider.AdsCommand UpdateLateDays;
        /// <summary>
        /// Context menu on the cart list offering change quantity, change price and remove; its
        /// Popup handler enables two of the items only when a line is selected.
        /// </summary>
        private System.Windows.Forms.ContextMenu CMChangeQuantity;
        private System.Windows.Forms.MenuItem MRemoveSelection;
        private System.Windows.Forms.MenuItem MChangeQuantity;
        /// <summary>
        /// Inserts one payment row at checkout, and only when the recorded paid amount is above
        /// zero.
        /// </summary>
        public Advantage.Data.Provider.AdsCommand InsertPayment;
        private System.Windows.Forms.Label lblPaymentType;
        private DevExpress.XtraEditors.SimpleButton CmdAwards;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Read-only button editor whose text holds the discount amount; CalculateItems subtracts
        /// it and checkout stores it in header parameter p8, so it must always parse as a number.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit CmdDiscount;
        /// <summary>
        /// Barcode entry; pressing Enter looks the text up as an inventory UPC code.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit TxtScan;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Payment type list; its text is mapped through GetPaymentType to choose the gateway path,
        /// header type and receipt layout.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit CmbPayType;
        private System.Windows.Forms.Label lblTotalHours;
        /// <summary>
        /// Walk-in hourly clock; when present, HOURLY lines take its HoursSpan as their quantity
        /// and the label shows its time range.
        /// </summary>
        private MISLib.Objects.WalkInTimeClock _walkInTimeClock = null;
        private System.Windows.Forms.MenuItem MChangePrice;
        /// <summary>
        /// Decides whether the discount reduces the taxable or the non-taxable subtotal in
        /// CalculateItems.
        /// </summary>
        private System.Windows.Forms.CheckBox ChkDiscountTaxable;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// -1 means a walk-in sale; every member-profile read or save is gated on a value above -1.
        /// </summary>
        private int _memberId = -1;
        /// <summary>
        /// Set from LASTAUTOINC right after the header insert; detail and payment rows and both
        /// report queries use it, and it stays -1 until a checkout succeeds.
        /// </summary>
        private int _purchaseId = -1;
        /// <summary>
        /// Reset to empty after a successful checkout.
        /// </summary>
        private string _trackData = string.Empty;
        /// <summary>
        /// View over the profile's Members table; ExpiredBody and CreditMembership set Status to
        /// ACTIVE on its current row through the BindingContext. It is only created when a member
        /// id and profile are given.
        /// </summary>
        private System.Data.DataView DV = null;

        /// <summary>
        /// Contract whose remaining count and balance are reduced after a successful member
        /// checkout; null skips that step.
        /// </summary>
        private MISLib.Objects.MemberContract _memberContract;
        /// <summary>
        /// Records whether the last checkout attempt committed.
        /// </summary>
        private bool bCheckedOut = false;

        /// <summary>
        /// Wires the form to its caller's data before it is shown; errors are reported through the
        /// main form and the form still opens.
        /// </summary>
        public FrmPurchaseMember(frmMain mainform, int IMEMBERID, bool bFamilyMember, FrmMemberProfile 
            memberprofile, MISLib.Objects.MemberContract memberContract, MISLib.Objects.WalkInTimeClock walkInTimeClock)
        {
            // Must run first, because the commands and controls used below are created inside it.
            InitializeComponent();
            try
            {
                MAINFORM = mainform;
                MEMBERPROFILE = memberprofile;
                _memberId = IMEMBERID;

                // Family members cannot buy memberships; only the memberships button is affected.
                CmdAddMembership.Enabled = !bFamilyMember;

                _memberContract = memberContract;

                // Both the member view and the awards button depend on a real member with a loaded
                // profile; otherwise DV stays null and awards stay disabled.
                if (IMEMBERID > -1)
                {
                    if (MEMBERPROFILE != null)
                    {
                        DV = new System.Data.DataView(MEMBERPROFILE.DSMembers.Tables["Members"]);

                        // Awards are offered only when the member's PromotionHeader table has
                        // rows.
                        CmdAwards.Enabled = MEMBERPROFILE.DSMembers.Tables["PromotionHeader"].Rows.Count > 0;
                    }
                }
                // All commands share the main connection so that they run on the connection whose
                // transaction checkout begins.
                CInsertMembershipHistory.Connection = MAINFORM.MainConnection;
                InsertPurchaseHeader.Connection = MAINFORM.MainConnection;
                InsertPurchaseDetail.Connection = MAINFORM.MainConnection;
                UpdateContractDetail.Connection = MAINFORM.MainConnection;
                UpdateContractComplete.Connection = MAINFORM.MainConnection;
                UpdateContractPurchase.Connection = MAINFORM.MainConnection;
                UpdateStatusLate.Connection = MAINFORM.MainConnection;
                UpdateLateDays.Connection = MAINFORM.MainConnection;
                InsertPayment.Connection = MAINFORM.MainConnection;

                // Index 0 is CASH, so the default payment type is cash.
                CmbPayType.SelectedIndex = 0;

                _walkInTimeClock = walkInTimeClock;

                // Example: HoursSpan 3 with a 9:00 to 12:00 clock shows "3 hours [9:00 AM-12:00
                // PM]" (time format follows the current culture); an EndTime without a value
                // throws here and the general handler below reports it.
                if (_walkInTimeClock != null)
                    lblTotalHours.Text = string.Format("{0} hours [{1}-{2}]", _walkInTimeClock.HoursSpan, 
                        _walkInTimeClock.StartTime.ToShortTimeString(), _walkInTimeClock.EndTime.Value.ToShortTimeString());
                else
                    lblTotalHours.Text = string.Empty;
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                // Database errors are shown with the constructor name as context; the form is
                // still usable afterwards.
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "FrmPurchaseMember");
            }
            catch (Exception e)
            {
                MAINFORM.MessagesDisplay.DisplayError(e.Message,
                       "General Error",
                       "FrmPurchaseMember");
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
            // Only managed components are released here; the Advantage commands are disposed in
            // the FormClosed handler.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}
		
		#region Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPurchaseMember));
            this.CmdCheckOut = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.CmdAddMembership = new DevExpress.XtraEditors.SimpleButton();
            this.CmdStoreItemAdd = new DevExpress.XtraEditors.SimpleButton();
            this.LBLNET = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtGross = new DevExpress.XtraEditors.TextEdit();
            this.TxtTax = new DevExpress.XtraEditors.TextEdit();
            this.TxtNet = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtChange = new DevExpress.XtraEditors.TextEdit();
            this.LstShoppingCart = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.CMChangeQuantity = new System.Windows.Forms.ContextMenu();
            this.MChangeQuantity = new System.Windows.Forms.MenuItem();
            this.MChangePrice = new System.Windows.Forms.MenuItem();
            this.MRemoveSelection = new System.Windows.Forms.MenuItem();
            this.CInsertMembershipHistory = new Advantage.Data.Provider.AdsCommand();
            this.InsertPurchaseHeader = new Advantage.Data.Provider.AdsCommand();
            this.InsertPurchaseDetail = new Advantage.Data.Provider.AdsCommand();
            this.CmdPrintSummary = new DevExpress.XtraEditors.SimpleButton();
            this.TxtPaid = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.UpdateContractDetail = new Advantage.Data.Provider.AdsCommand();
            this.UpdateContractComplete = new Advantage.Data.Provider.AdsCommand();
            this.UpdateContractPurchase = new Advantage.Data.Provider.AdsCommand();
            this.UpdateStatusLate = new Advantage.Data.Provider.AdsCommand();
            this.UpdateLateDays = new Advantage.Data.Provider.AdsCommand();
            this.InsertPayment = new Advantage.Data.Provider.AdsCommand();
            this.lblPaymentType = new System.Windows.Forms.Label();
            this.CmdAwards = new DevExpress.XtraEditors.SimpleButton();
            this.label5 = new System.Windows.Forms.Label();
            this.CmdDiscount = new DevExpress.XtraEditors.ButtonEdit();
            this.TxtScan = new DevExpress.XtraEditors.TextEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.CmbPayType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblTotalHours = new System.Windows.Forms.Label();
            this.ChkDiscountTaxable = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.TxtGross.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtNet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPaid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdDiscount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtScan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType.Properties)).BeginInit();
            this.SuspendLayout();
            // CmdCheckOut
            this.CmdCheckOut.Enabled = false;
            this.CmdCheckOut.Location = new System.Drawing.Point(6, 430);
            this.CmdCheckOut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCheckOut.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCheckOut.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCheckOut.Name = "CmdCheckOut";
            this.CmdCheckOut.Size = new System.Drawing.Size(86, 26);
            this.CmdCheckOut.TabIndex = 32;
            this.CmdCheckOut.Text = "&Check Out";
            this.CmdCheckOut.Click += new System.EventHandler(this.CmdCheckOut_Click);
            // CmdCancel
            this.CmdCancel.Location = new System.Drawing.Point(334, 430);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(86, 26);
            this.CmdCancel.TabIndex = 34;
            this.CmdCancel.Text = "E&xit";
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // CmdAddMembership
            this.CmdAddMembership.Location = new System.Drawing.Point(6, 8);
            this.CmdAddMembership.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdAddMembership.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdAddMembership.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdAddMembership.Name = "CmdAddMembership";
            this.CmdAddMembership.Size = new System.Drawing.Size(106, 26);
            this.CmdAddMembership.TabIndex = 0;
            this.CmdAddMembership.TabStop = false;
            this.CmdAddMembership.Text = "&Memberships";
            this.CmdAddMembership.Click += new System.EventHandler(this.CmdAddMembership_Click);
            // CmdStoreItemAdd
            this.CmdStoreItemAdd.Location = new System.Drawing.Point(315, 8);
            this.CmdStoreItemAdd.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdStoreItemAdd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdStoreItemAdd.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdStoreItemAdd.Name = "CmdStoreItemAdd";
            this.CmdStoreItemAdd.Size = new System.Drawing.Size(106, 26);
            this.CmdStoreItemAdd.TabIndex = 2;
            this.CmdStoreItemAdd.TabStop = false;
            this.CmdStoreItemAdd.Text = "&Store Item";
            this.CmdStoreItemAdd.Click += new System.EventHandler(this.CmdStoreItemAdd_Click);
            // LBLNET
            this.LBLNET.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLNET.Location = new System.Drawing.Point(220, 267);
            this.LBLNET.Name = "LBLNET";
            this.LBLNET.Size = new System.Drawing.Size(80, 18);
            this.LBLNET.TabIndex = 26;
            this.LBLNET.Text = "NET:";
            // label1
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(220, 242);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 24;
            this.label1.Text = "TAX:";
            // label2
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(220, 217);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 22;
            this.label2.Text = "GROSS:";
            // TxtGross
            this.TxtGross.EditValue = "";
            this.TxtGross.Location = new System.Drawing.Point(306, 215);
            this.TxtGross.Name = "TxtGross";
            this.TxtGross.Properties.Appearance.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.TxtGross.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtGross.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtGross.Properties.Appearance.Options.UseBackColor = true;
            this.TxtGross.Properties.Appearance.Options.UseFont = true;
            this.TxtGross.Properties.Appearance.Options.UseForeColor = true;
            this.TxtGross.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtGross.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtGross.Properties.DisplayFormat.FormatString = "#0.00";
            this.TxtGross.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtGross.Properties.EditFormat.FormatString = "#0.00";
            this.TxtGross.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtGross.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtGross.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtGross.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtGross.Properties.ReadOnly = true;
            this.TxtGross.Size = new System.Drawing.Size(114, 22);
            this.TxtGross.TabIndex = 23;
            // TxtTax
            this.TxtTax.EditValue = "";
            this.TxtTax.Location = new System.Drawing.Point(306, 240);
            this.TxtTax.Name = "TxtTax";
            this.TxtTax.Properties.Appearance.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.TxtTax.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtTax.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtTax.Properties.Appearance.Options.UseBackColor = true;
            this.TxtTax.Properties.Appearance.Options.UseFont = true;
            this.TxtTax.Properties.Appearance.Options.UseForeColor = true;
            this.TxtTax.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtTax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtTax.Properties.DisplayFormat.FormatString = "#0.00";
            this.TxtTax.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtTax.Properties.EditFormat.FormatString = "#0.00";
            this.TxtTax.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtTax.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtTax.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtTax.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtTax.Properties.ReadOnly = true;
            this.TxtTax.Size = new System.Drawing.Size(114, 22);
            this.TxtTax.TabIndex = 25;
            // TxtNet
            this.TxtNet.EditValue = "";
            this.TxtNet.Location = new System.Drawing.Point(306, 265);
            this.TxtNet.Name = "TxtNet";
            this.TxtNet.Properties.Appearance.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.TxtNet.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtNet.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.TxtNet.Properties.Appearance.Options.UseBackColor = true;
            this.TxtNet.Properties.Appearance.Options.UseFont = true;
            this.TxtNet.Properties.Appearance.Options.UseForeColor = true;
            this.TxtNet.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtNet.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtNet.Properties.DisplayFormat.FormatString = "#0.00";
            this.TxtNet.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtNet.Properties.EditFormat.FormatString = "#0.00";
            this.TxtNet.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtNet.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtNet.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtNet.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtNet.Properties.ReadOnly = true;
            this.TxtNet.Size = new System.Drawing.Size(114, 22);
            this.TxtNet.TabIndex = 27;
            // label4
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(220, 354);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "CHANGE:";
            // TxtChange
            this.TxtChange.EditValue = "";
            this.TxtChange.Location = new System.Drawing.Point(306, 349);
            this.TxtChange.Name = "TxtChange";
            this.TxtChange.Properties.Appearance.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.TxtChange.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtChange.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtChange.Properties.Appearance.Options.UseBackColor = true;
            this.TxtChange.Properties.Appearance.Options.UseFont = true;
            this.TxtChange.Properties.Appearance.Options.UseForeColor = true;
            this.TxtChange.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtChange.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtChange.Properties.AutoHeight = false;
            this.TxtChange.Properties.DisplayFormat.FormatString = "#0.00";
            this.TxtChange.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtChange.Properties.EditFormat.FormatString = "#0.00";
            this.TxtChange.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtChange.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtChange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtChange.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtChange.Properties.ReadOnly = true;
            this.TxtChange.Size = new System.Drawing.Size(114, 27);
            this.TxtChange.TabIndex = 31;
            // LstShoppingCart
            this.LstShoppingCart.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LstShoppingCart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LstShoppingCart.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.LstShoppingCart.ContextMenu = this.CMChangeQuantity;
            this.LstShoppingCart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstShoppingCart.FullRowSelect = true;
            this.LstShoppingCart.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LstShoppingCart.Location = new System.Drawing.Point(6, 68);
            this.LstShoppingCart.MultiSelect = false;
            this.LstShoppingCart.Name = "LstShoppingCart";
            this.LstShoppingCart.Size = new System.Drawing.Size(414, 114);
            this.LstShoppingCart.TabIndex = 4;
            this.LstShoppingCart.UseCompatibleStateImageBehavior = false;
            this.LstShoppingCart.View = System.Windows.Forms.View.Details;
            // columnHeader1
            this.columnHeader1.Text = "Description";
            this.columnHeader1.Width = 255;
            // columnHeader2
            this.columnHeader2.Text = "Price";
            this.columnHeader2.Width = 70;
            // columnHeader3
            this.columnHeader3.Text = "Quantity";
            this.columnHeader3.Width = 75;
            // columnHeader4
            this.columnHeader4.Width = 0;
            // columnHeader5
            this.columnHeader5.Width = 0;
            // CMChangeQuantity
            this.CMChangeQuantity.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MChangeQuantity,
            this.MChangePrice,
            this.MRemoveSelection});
            this.CMChangeQuantity.Popup += new System.EventHandler(this.CMChangeQuantity_Popup);
            // MChangeQuantity
            this.MChangeQuantity.Index = 0;
            this.MChangeQuantity.Text = "Change Quantity";
            this.MChangeQuantity.Click += new System.EventHandler(this.MChangeQuantity_Click);
            // MChangePrice
            this.MChangePrice.Index = 1;
            this.MChangePrice.Text = "Change Price";
            this.MChangePrice.Click += new System.EventHandler(MChangePrice_Click);
            // MRemoveSelection
            this.MRemoveSelection.Index = 2;
            this.MRemoveSelection.Text = "Remove Selection";
            this.MRemoveSelection.Click += new System.EventHandler(this.MRemoveSelection_Click);
            // CInsertMembershipHistory
            this.CInsertMembershipHistory.CommandText = resources.GetString("CInsertMembershipHistory.CommandText");
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.DateTime, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.DateTime, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Boolean, -1));
            this.CInsertMembershipHistory.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, -1));
            // InsertPurchaseHeader
            this.InsertPurchaseHeader.CommandText = resources.GetString("InsertPurchaseHeader.CommandText");
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 70));
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Double, -1));
            this.InsertPurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 30));
            // InsertPurchaseDetail
            this.InsertPurchaseDetail.CommandText = resources.GetString("InsertPurchaseDetail.CommandText");
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, -1));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Boolean, -1));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Boolean, -1));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 70));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, -1));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Int32, -1));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, -1));
            // CmdPrintSummary
            this.CmdPrintSummary.Enabled = false;
            this.CmdPrintSummary.Location = new System.Drawing.Point(104, 430);
            this.CmdPrintSummary.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrintSummary.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrintSummary.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrintSummary.Name = "CmdPrintSummary";
            this.CmdPrintSummary.Size = new System.Drawing.Size(96, 26);
            this.CmdPrintSummary.TabIndex = 33;
            this.CmdPrintSummary.Text = "&Print Summary";
            this.CmdPrintSummary.Click += new System.EventHandler(this.CmdPrintSummary_Click);
            // TxtPaid
            this.TxtPaid.EditValue = "";
            this.TxtPaid.Location = new System.Drawing.Point(306, 315);
            this.TxtPaid.Name = "TxtPaid";
            this.TxtPaid.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPaid.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtPaid.Properties.Appearance.Options.UseFont = true;
            this.TxtPaid.Properties.Appearance.Options.UseForeColor = true;
            this.TxtPaid.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtPaid.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtPaid.Properties.AutoHeight = false;
            this.TxtPaid.Properties.DisplayFormat.FormatString = "#0.00";
            this.TxtPaid.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPaid.Properties.EditFormat.FormatString = "#0.00";
            this.TxtPaid.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPaid.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtPaid.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPaid.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtPaid.Size = new System.Drawing.Size(114, 27);
            this.TxtPaid.TabIndex = 29;
            this.TxtPaid.EditValueChanged += new System.EventHandler(this.TxtPaid_EditValueChanged);
            // label3
            this.label3.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(220, 319);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 18);
            this.label3.TabIndex = 28;
            this.label3.Text = "PAID:";
            // UpdateContractDetail
            this.UpdateContractDetail.CommandText = "Update ContractDetail Set Paid = true,DatePaid = CURDATE( ),TimePaid =  CURTIME( " +
    ") Where ContractDetailID = :ContractDetailID";
            this.UpdateContractDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ContractDetailID", System.Data.DbType.Int32, -1));
            // UpdateContractComplete
            this.UpdateContractComplete.CommandText = resources.GetString("UpdateContractComplete.CommandText");
            this.UpdateContractComplete.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ContractHeaderID", System.Data.DbType.Int32, -1));
            this.UpdateContractComplete.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Kount", System.Data.DbType.Int32, -1));
            // UpdateContractPurchase
            this.UpdateContractPurchase.CommandText = "Update ContractHeader Set PaidAmount = PaidAmount + :PaidAmount Where  ContractHe" +
    "aderID = :ContractHeaderID";
            this.UpdateContractPurchase.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ContractHeaderID", System.Data.DbType.Int32, -1));
            this.UpdateContractPurchase.Parameters.Add(new Advantage.Data.Provider.AdsParameter("PaidAmount", System.Data.DbType.Double, -1));
            // UpdateStatusLate
            this.UpdateStatusLate.CommandText = "Update ContractHeader Set Status = \'ACTIVE\'  Where Status = \'LATE\' AND DaysLate =" +
    " 0 And ContractHeaderID = :ContractHeaderID";
            this.UpdateStatusLate.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ContractHeaderID", System.Data.DbType.Int32, -1));
            // UpdateLateDays
            this.UpdateLateDays.CommandText = resources.GetString("UpdateLateDays.CommandText");
            this.UpdateLateDays.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ContractHeaderID", System.Data.DbType.Int32, -1));
            // InsertPayment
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
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 50));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 50));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 36));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 35));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.String, 35));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 20));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 20));
            // lblPaymentType
            this.lblPaymentType.AutoSize = true;
            this.lblPaymentType.Location = new System.Drawing.Point(10, 195);
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Size = new System.Drawing.Size(78, 13);
            this.lblPaymentType.TabIndex = 5;
            this.lblPaymentType.Text = "Payment Type:";
            // CmdAwards
            this.CmdAwards.Enabled = false;
            this.CmdAwards.Location = new System.Drawing.Point(158, 8);
            this.CmdAwards.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdAwards.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdAwards.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdAwards.Name = "CmdAwards";
            this.CmdAwards.Size = new System.Drawing.Size(106, 26);
            this.CmdAwards.TabIndex = 1;
            this.CmdAwards.TabStop = false;
            this.CmdAwards.Text = "&Awards";
            this.CmdAwards.Click += new System.EventHandler(this.CmdAwards_Click);
            // label5
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(220, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 18);
            this.label5.TabIndex = 20;
            this.label5.Text = "DISCOUNT:";
            // CmdDiscount
            this.CmdDiscount.EditValue = "0.00";
            this.CmdDiscount.Location = new System.Drawing.Point(305, 192);
            this.CmdDiscount.Name = "CmdDiscount";
            this.CmdDiscount.Properties.Appearance.Options.UseTextOptions = true;
            this.CmdDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CmdDiscount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.CmdDiscount.Properties.DisplayFormat.FormatString = "#0.00";
            this.CmdDiscount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CmdDiscount.Properties.EditFormat.FormatString = "#0.00";
            this.CmdDiscount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CmdDiscount.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdDiscount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdDiscount.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdDiscount.Properties.ReadOnly = true;
            this.CmdDiscount.Size = new System.Drawing.Size(61, 20);
            this.CmdDiscount.TabIndex = 21;
            this.CmdDiscount.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(CmdDiscount_ButtonClick);
            // TxtScan
            this.TxtScan.EditValue = "";
            this.TxtScan.Location = new System.Drawing.Point(6, 38);
            this.TxtScan.Name = "TxtScan";
            this.TxtScan.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtScan.Properties.Appearance.Options.UseFont = true;
            this.TxtScan.Properties.AutoHeight = false;
            this.TxtScan.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtScan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtScan.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtScan.Size = new System.Drawing.Size(414, 26);
            this.TxtScan.TabIndex = 3;
            this.TxtScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtScan_KeyPress);
            // defaultLookAndFeel1
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // CmbPayType
            this.CmbPayType.Location = new System.Drawing.Point(90, 192);
            this.CmbPayType.Name = "CmbPayType";
            this.CmbPayType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbPayType.Properties.DropDownRows = 12;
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
            "GIFT",
            "BAR TAB",
            "CREDIT TAB"});
            this.CmbPayType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CmbPayType.Size = new System.Drawing.Size(123, 20);
            this.CmbPayType.TabIndex = 6;
            // lblTotalHours
            this.lblTotalHours.AutoSize = true;
            this.lblTotalHours.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalHours.Location = new System.Drawing.Point(10, 391);
            this.lblTotalHours.Name = "lblTotalHours";
            this.lblTotalHours.Size = new System.Drawing.Size(0, 17);
            this.lblTotalHours.TabIndex = 35;
            // ChkDiscountTaxable
            this.ChkDiscountTaxable.AutoSize = true;
            this.ChkDiscountTaxable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChkDiscountTaxable.Location = new System.Drawing.Point(368, 194);
            this.ChkDiscountTaxable.Margin = new System.Windows.Forms.Padding(0);
            this.ChkDiscountTaxable.Name = "ChkDiscountTaxable";
            this.ChkDiscountTaxable.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ChkDiscountTaxable.Size = new System.Drawing.Size(61, 17);
            this.ChkDiscountTaxable.TabIndex = 36;
            this.ChkDiscountTaxable.Text = "Taxable";
            this.ChkDiscountTaxable.UseVisualStyleBackColor = true;
            this.ChkDiscountTaxable.CheckedChanged += new System.EventHandler(ChkDiscountTaxable_CheckedChanged);
            // FrmPurchaseMember
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(428, 467);
            this.Controls.Add(this.ChkDiscountTaxable);
            this.Controls.Add(this.lblTotalHours);
            this.Controls.Add(this.CmbPayType);
            this.Controls.Add(this.TxtScan);
            this.Controls.Add(this.CmdDiscount);
            this.Controls.Add(this.CmdAwards);
            this.Controls.Add(this.CmdPrintSummary);
            this.Controls.Add(this.LstShoppingCart);
            this.Controls.Add(this.TxtChange);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TxtPaid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TxtNet);
            this.Controls.Add(this.TxtTax);
            this.Controls.Add(this.TxtGross);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LBLNET);
            this.Controls.Add(this.CmdStoreItemAdd);
            this.Controls.Add(this.CmdAddMembership);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdCheckOut);
            this.Controls.Add(this.lblPaymentType);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmPurchaseMember";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Purchase";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPurchaseMember_FormClosed);
            
            ((System.ComponentModel.ISupportInitialize)(this.TxtGross.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtTax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtNet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPaid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdDiscount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtScan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion
        /// <summary>
        /// Closing does not touch any dataset; any change already made to a tagged row, such as an
        /// award marked used, stays in memory.
        /// </summary>
        private void CmdCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Adds a membership or award row to the cart with price, quantity, due date and detail id
        /// columns, then recomputes totals; both callers pass empty due date and detail id, so
        /// these lines take the regular membership path at checkout.
        /// </summary>
        private void AddToList(System.Data.DataRow DR, string sDueDate, string sDetailID)
        {
            System.Windows.Forms.ListViewItem LVI = new System.Windows.Forms.ListViewItem();
            LVI.Text = DR["Description"].ToString();
            // The Rate column is shown as price; a missing or DBNull Rate makes Convert throw,
            // which callers report.
            LVI.SubItems.Add(Convert.ToDouble(DR["Rate"]).ToString("0.00"));
            DateTime DRemainingDays;

            int iDaysRemaining;

            // ProRate empty (DBNull gives "") or false means a full unit, quantity 1.
            if (DR["ProRate"].ToString() == "")
                LVI.SubItems.Add("1");
            else
            {
                if (!Convert.ToBoolean(DR["ProRate"]))
                    LVI.SubItems.Add("1");
                else
                {
                    // Builds the first day of next month, rolling the year over in December, by
                    // parsing a month/day/year string, so parsing depends on a culture that
                    // accepts that order.
                    if (DateTime.Now.Month == 12)
                        DRemainingDays = Convert.ToDateTime("1/1/" + Convert.ToInt32(DateTime.Now.Year + 1));
                    else
                        DRemainingDays = Convert.ToDateTime(Convert.ToInt32(DateTime.Now.Month + 1) + "/1/" + Convert.ToInt32(DateTime.Now.Year));

                    // Days left including today. Example: on the 20th of a 30-day month, DateDiff
                    // counts 11 day boundaries to the 1st of next month, plus 1 gives a quantity
                    // of 12.
                    iDaysRemaining = Convert.ToInt32(Microsoft.VisualBasic.DateAndTime.DateDiff("d", System.DateTime.Now, DRemainingDays, Microsoft.VisualBasic.FirstDayOfWeek.System, Microsoft.VisualBasic.FirstWeekOfYear.System)) + 1;

                    LVI.SubItems.Add(iDaysRemaining.ToString());
                }
            }
            // Sub-item 3 (due date) is empty here, marking a regular purchase rather than a
            // guest-pass renewal.
            LVI.SubItems.Add(sDueDate);
            LVI.SubItems.Add(sDetailID);
            // The tagged row is read again by CalculateItems and checkout; its table name picks
            // the price column and the posting path.
            LVI.Tag = DR;
            if (_walkInTimeClock != null)
            {
                // With a walk-in clock, an HOURLY line's quantity becomes the clock's hour span
                // instead of 1 or the prorated days.
                if (DR["Span"].ToString() == "HOURLY")
                    LVI.SubItems[2].Text = _walkInTimeClock.HoursSpan.ToString();
            }

            this.LstShoppingCart.Items.Add(LVI);
            // Totals are recomputed after each addition, which also overwrites the paid box with
            // the new net.
            CalculateItems();
            TxtPaid.Focus();
        }

        /// <summary>
        /// Shows the membership picker over the main dataset's MembershipsDetail table and adds the
        /// chosen row to the cart.
        /// </summary>
        private void MembershipsSelectShow()
        {
            ItemLists.FrmMembershipSelect FMS = new ItemLists.FrmMembershipSelect(MAINFORM.DSMain,"MembershipsDetail");
            System.Data.DataRow DR;
            if (FMS.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DR = FMS.ViewMemberships.GetDataRow(FMS.ViewMemberships.FocusedRowHandle);
                // Admin memberships need a passing admin check; a failed check adds nothing and
                // shows no message here.
                if (Convert.ToBoolean(DR["Admin"])) //this is a admininstration membership, lets make sure the user has correct permissions and security
                {
                    if (MAINFORM.bAdminPass())
                    {
                        AddToList(DR, "","");
                    }
                }
                else
                    AddToList(DR, "","");
            }
            // Disposed on every path, including cancel.
            FMS.Dispose();
        }

        /// <summary>
        /// Shows the member's unused awards, hiding those already in the cart, and adds the chosen
        /// one after an admin check.
        /// </summary>
        private void AwardSelectShow()
        {
            ItemLists.FrmMembershipSelect FMS = new ItemLists.FrmMembershipSelect(MEMBERPROFILE.DSMembers,"PromotionHeader");
            // The filter must be set before the dialog opens so already-chosen awards are hidden;
            // an empty filter shows all rows.
            MEMBERPROFILE.DSMembers.Tables["PromotionHeader"].DefaultView.RowFilter = sGetNotUsedAwards();
            System.Data.DataRow DR;

            if (FMS.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                DR = FMS.ViewMemberships.GetDataRow(FMS.ViewMemberships.FocusedRowHandle);
                if (MAINFORM.bAdminPass())
                {
                    // The award is marked used in DSMembers right away; it reaches the database
                    // only when checkout updates PromotionHeader.
                    DR.BeginEdit();
                    DR["Used"] = true;
                    DR.EndEdit();
                    AddToList(DR, "","");
                }
            }
            FMS.Dispose();
        }

        /// <summary>
        /// Builds a RowFilter excluding every award already in the cart. Example: awards 4 and 9 in
        /// the cart give "PromotionHeaderID &lt;&gt; 4 And PromotionHeaderID &lt;&gt; 9"; a cart
        /// with no awards gives an empty string, which clears the filter.
        /// </summary>
        private string sGetNotUsedAwards()
        {
            System.Data.DataRow DR;
            string sFilter = "";
            string sAnd = "";
            for (int i = 0; i < LstShoppingCart.Items.Count; i++)
            {
                DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;
                // Only lines tagged with a PROMOTIONHEADER row count, matched case-insensitively.
                if (DR.Table.TableName.ToUpper() == "PROMOTIONHEADER")
                {
                    sFilter = sFilter + sAnd + "PromotionHeaderID <> " + DR["PromotionHeaderID"].ToString();
                    sAnd = " And ";
                }
            }
            return sFilter;
        }

        /// <summary>
        /// Wraps the membership picker so any failure is reported instead of escaping the click.
        /// </summary>
        private void CmdAddMembership_Click(object sender, System.EventArgs e)
        {

            try
            {
                MembershipsSelectShow();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "CmdAddMembership_Click");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "CmdAddMembership_Click");
            }
        }

        /// <summary>
        /// Validates the payment method, then posts the whole cart. Only after approval does it
        /// open a transaction, update memberships, credits, inventory and guest passes, insert
        /// header, detail and payment rows, then commit and refresh or roll back and re-enable the
        /// button.
        /// </summary>
        private void CmdCheckOut_Click(object sender, System.EventArgs e)
        {
            MISLib.Billing.ACHDirect.Response response = null;
            bool proceed = true;
            int punchCardRow = -1;
            double currentCredits = 0;
            double dblCheck = 0;

            // Disabled at once so a second click cannot start another checkout; every failure path
            // below turns it back on.
            CmdCheckOut.Enabled = false;
            // Only the mapped results CREDIT, CHECK and CREDIT TAB get extra handling; any other
            // type leaves proceed true.
            switch (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()))
            {
                case "CREDIT":
                    // process credit card first
                    if (MISLib.Utilities.Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["CCProcess"]))
                    {
                        response = _ProcessCreditCardPayment();
                        // A null response means the payment dialog was closed without OK.
                        if (response == null)
                        {
                            proceed = false;
                        }
                        else
                        {
                            if (response.IsApproved)
                                proceed = true;
                            else
                            {
                                proceed = false;
                                // A declined card shows the gateway's description and stops the
                                // checkout.
                                System.Windows.Forms.MessageBox.Show(response.ResponseDescription);
                            }
                        }
                    }
                    break;
                case "CHECK":
                    // process check
                    if (MISLib.Utilities.Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["ProcessECheck"]))
                    {
                        response = _ProcessElectronicCheck();
                        if (response == null)
                        {
                            proceed = false;
                        }
                        else
                        {
                            if (response.IsApproved)
                                proceed = true;
                            else
                            {
                                proceed = false;
                                System.Windows.Forms.MessageBox.Show(response.ResponseDescription);
                            }
                        }
                    }
                    break;
                case "CREDIT TAB":
                    {
                        // Credit tab needs a member with a punch-card membership; the helper
                        // returns the row and its credits and shows a message when none exists.
                        proceed = _GetPunchCardRowMembership(ref punchCardRow, ref currentCredits);
                        break;
                    }

            }
            if (proceed)
            {
                bool bCheckoutSucceed;
                bCheckoutSucceed = false;

                // A bar tab records nothing paid, so no payment row is written and the whole net
                // stays as balance.
                if (CmbPayType.EditValue.ToString() == "BAR TAB") TxtPaid.Text = "0.00";
                try
                {
                    // Example: net 42.50 and paid 50.00 give change 7.50; a net of zero or less
                    // shows 0.00 change.
                    if (Convert.ToDouble(TxtNet.Text.Trim()) > 0)
                    {
                        dblCheck = Convert.ToDouble(TxtPaid.Text.Trim()) - Convert.ToDouble(TxtNet.Text.Trim());
                        TxtChange.Text = dblCheck.ToString("#0.00");
                    }
                    else
                    {
                        dblCheck = 0;
                        TxtChange.Text = dblCheck.ToString("#0.00");
                    }
                    double _paidAmount = 0d;
                    // The transaction is on the shared connection; the identity query runs on the
                    // same connection so it sees this session's last autoincrement.
                    Advantage.Data.Provider.AdsTransaction MyTrans = MAINFORM.MainConnection.BeginTransaction();
                    Advantage.Data.Provider.AdsCommand IdentityCommand = new Advantage.Data.Provider.AdsCommand("Select LASTAUTOINC(CONNECTION) From System.Iota", MAINFORM.MainConnection);
                    try
                    {
                        // These adapters and commands get the transaction explicitly; the member
                        // ones only when a member is present, because walk-ins never touch the
                        // profile.
                        MAINFORM.DAInventory.UpdateCommand.Transaction = MyTrans;
                        if (_memberId > -1)
                        {
                            MEMBERPROFILE.DAMembers.UpdateCommand.Transaction = MyTrans;
                            MEMBERPROFILE.DAMemberships.InsertCommand.Transaction = MyTrans;
                            MEMBERPROFILE.DAMemberships.UpdateCommand.Transaction = MyTrans;
                            UpdateContractDetail.Transaction = MyTrans;
                            CInsertMembershipHistory.Transaction = MyTrans;
                        }

                        // An empty paid box records zero paid.
                        if (TxtPaid.Text.Trim() != "")
                            _paidAmount = Convert.ToDouble(TxtPaid.Text);

                        if (Convert.ToDouble(TxtNet.Text) > 0)
                        {
                            // The recorded paid amount is capped at the net. Example: paid 50.00
                            // on a net of 42.50 records 42.50; with a net of zero or less no cap
                            // applies.
                            if (_paidAmount > Convert.ToDouble(TxtNet.Text)) _paidAmount = Convert.ToDouble(TxtNet.Text);
                        }
                        // Credit tab replaces the membership and inventory pass: it only subtracts
                        // the paid amount from the punch-card credits. Example: 10 credits and
                        // 4.00 paid leave 6.
                        if (CmbPayType.Text != "CREDIT TAB")
                        {
                            MembershipExpiresInventoryProcess();
                        }
                        else
                        {
                            UpdateCredits(punchCardRow, currentCredits - _paidAmount);
                        }

                        // Saves inventory stock changes made by DeductInventory.
                        MAINFORM.DAInventory.Update(MAINFORM.DSMain, "Inventory");

                        if (_memberId > -1)
                        {
                            // Members first, then Memberships; the Memberships table is then
                            // cleared and refilled from the database so the profile shows stored
                            // rows.
                            MEMBERPROFILE.DAMembers.Update(MEMBERPROFILE.DSMembers, "Members");
                            MEMBERPROFILE.DAMemberships.Update(MEMBERPROFILE.DSMembers, "Memberships");
                            MEMBERPROFILE.DSMembers.Tables["Memberships"].Clear();
                            MEMBERPROFILE.DAMemberships.Fill(MEMBERPROFILE.DSMembers);
                        }

                        // p2 is not set here; the header takes member id, user name, gross, tax,
                        // net, capped paid, discount and upper-cased payment type.
                        InsertPurchaseHeader.Parameters["p1"].Value = _memberId;
                        InsertPurchaseHeader.Parameters["p3"].Value = MAINFORM.sFullNameLoggedIn;
                        InsertPurchaseHeader.Parameters["p4"].Value = Convert.ToDouble(TxtGross.Text);
                        InsertPurchaseHeader.Parameters["p5"].Value = Convert.ToDouble(TxtTax.Text);
                        InsertPurchaseHeader.Parameters["p6"].Value = Convert.ToDouble(TxtNet.Text);
                        InsertPurchaseHeader.Parameters["p7"].Value = _paidAmount;
                        InsertPurchaseHeader.Parameters["p8"].Value = Convert.ToDouble(CmdDiscount.Text);
                        InsertPurchaseHeader.Parameters["p9"].Value = MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()).ToUpper();
                        InsertPurchaseHeader.ExecuteNonQuery();

                        // Must follow the header insert directly, before any other insert on this
                        // connection, or LASTAUTOINC would return a different row's id.
                        _purchaseId = Convert.ToInt32(IdentityCommand.ExecuteScalar());

                        // One detail row per cart line, in cart order.
                        for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                        {
                            System.Data.DataRow DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;

                            //Finance Category======================
                            bool bGuest = false;
                            string sFinanceCat = "";
                            // Finance category is looked up only for membership-style rows;
                            // LATEFEE, PAYMENT, CREDIT and INVENTORY rows get an empty category.
                            if (DR.Table.TableName.ToUpper() != "LATEFEE" & DR.Table.TableName.ToUpper() != "PAYMENT" & DR.Table.TableName.ToUpper() != "CREDIT")
                            {
                                if (DR.Table.TableName.ToUpper() != "INVENTORY")
                                    sFinanceCat = sRetrieveCategory(Convert.ToInt32(DR["Membershiips_Parent_ID"]), out bGuest);
                            }
                            //======================================

                            InsertPurchaseDetail.Parameters["p1"].Value = _purchaseId;
                            InsertPurchaseDetail.Parameters["p2"].Value = DR["Description"];
                            bool bTaxable = false;
                            if (DR["Taxable"] != System.DBNull.Value)
                                bTaxable = Convert.ToBoolean(DR["Taxable"]);
                            InsertPurchaseDetail.Parameters["p5"].Value = bTaxable;
                            double dblPrice = 0;
                            // Inventory lines store Price and link p11 to the item; other lines
                            // store Rate and link p10 to the membership detail, except
                            // CONTRACTHEADER rows, which leave it null.
                            if (DR.Table.TableName.ToUpper() == "INVENTORY")
                            {
                                dblPrice = Convert.ToDouble(DR["Price"]);
                                InsertPurchaseDetail.Parameters["p11"].Value = DR["InventoryID"];
                                InsertPurchaseDetail.Parameters["p10"].Value = System.DBNull.Value;
                            }
                            else
                            {
                                dblPrice = Convert.ToDouble(DR["Rate"]);
                                if (DR.Table.TableName.ToUpper() != "CONTRACTHEADER")
                                    InsertPurchaseDetail.Parameters["p10"].Value = DR["Memberships_Detail_ID"];
                                else
                                    InsertPurchaseDetail.Parameters["p10"].Value = System.DBNull.Value;
                                InsertPurchaseDetail.Parameters["p11"].Value = System.DBNull.Value;
                            }
                            InsertPurchaseDetail.Parameters["p3"].Value = dblPrice;

                            // The same quantity text feeds p4 as a double and p8 as an integer, so
                            // a non-integer quantity throws here.
                            InsertPurchaseDetail.Parameters["p4"].Value = Convert.ToDouble(LstShoppingCart.Items[i].SubItems[2].Text);
                            InsertPurchaseDetail.Parameters["p6"].Value = false;
                            InsertPurchaseDetail.Parameters["p7"].Value = MAINFORM.sFullNameLoggedIn;

                            InsertPurchaseDetail.Parameters["p8"].Value = Convert.ToInt32(LstShoppingCart.Items[i].SubItems[2].Text);
                            InsertPurchaseDetail.Parameters["p9"].Value = -1;
                            InsertPurchaseDetail.Parameters["p12"].Value = sFinanceCat;

                            InsertPurchaseDetail.ExecuteNonQuery();
                        }
                        // PromotionHeader is saved and reloaded only when an award was in the
                        // cart, then the profile's reward count label is updated.
                        if (_memberId > -1)
                        {
                            bool bChangedAwards = false;
                            for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                            {
                                System.Data.DataRow DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;
                                if (DR.Table.TableName.ToUpper() == "PROMOTIONHEADER")
                                    bChangedAwards = true;
                            }
                            if (bChangedAwards)
                            {
                                MEMBERPROFILE.DARewards.Update(MEMBERPROFILE.DSMembers, "PromotionHeader");
                                MEMBERPROFILE.DSMembers.Tables["PromotionHeader"].Clear();
                                MEMBERPROFILE.DARewards.Fill(MEMBERPROFILE.DSMembers);
                                MEMBERPROFILE.lblRewards.Text = MEMBERPROFILE.DSMembers.Tables["PromotionHeader"].Rows.Count.ToString() + " Rewards";
                            }
                        }
                        // A zero paid amount, as with bar tabs or free carts, writes no payment
                        // row.
                        if (_paidAmount > 0)
                        {
                            InsertPayment.Parameters["p1"].Value = _purchaseId;
                            InsertPayment.Parameters["p2"].Value = MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString());
                            InsertPayment.Parameters["p3"].Value = _paidAmount;
                            InsertPayment.Parameters["p4"].Value = MAINFORM.sFullNameLoggedIn;
                            // All three branches currently set the same blank values for p5 to p9.
                            switch (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()))
                            {
                                case "CREDIT":
                                    InsertPayment.Parameters["p5"].Value = string.Empty;
                                    InsertPayment.Parameters["p6"].Value = System.DBNull.Value;
                                    InsertPayment.Parameters["p7"].Value = string.Empty;
                                    InsertPayment.Parameters["p8"].Value = string.Empty;
                                    InsertPayment.Parameters["p9"].Value = string.Empty;
                                    break;
                                case "CHECK":
                                    InsertPayment.Parameters["p5"].Value = string.Empty;
                                    InsertPayment.Parameters["p6"].Value = System.DBNull.Value;
                                    InsertPayment.Parameters["p7"].Value = string.Empty;
                                    InsertPayment.Parameters["p8"].Value = string.Empty;
                                    InsertPayment.Parameters["p9"].Value = string.Empty;
                                    break;
                                default:
                                    InsertPayment.Parameters["p5"].Value = string.Empty;
                                    InsertPayment.Parameters["p6"].Value = System.DBNull.Value;
                                    InsertPayment.Parameters["p7"].Value = string.Empty;
                                    InsertPayment.Parameters["p8"].Value = string.Empty;
                                    InsertPayment.Parameters["p9"].Value = string.Empty;
                                    break;
                            }

                            // A response exists only when a card or check was sent to the gateway;
                            // it supplies authorization, trace and invoice values.
                            if (response != null)
                            {
                                InsertPayment.Parameters["p10"].Value = response.AuthorizationCode;
                                InsertPayment.Parameters["p11"].Value = response.TraceNumber;
                                InsertPayment.Parameters["p12"].Value = response.InvoiceId;
                            }
                            else
                            {
                                InsertPayment.Parameters["p10"].Value = string.Empty;
                                InsertPayment.Parameters["p11"].Value = string.Empty;
                                InsertPayment.Parameters["p12"].Value = string.Empty;
                            }

                            InsertPayment.Parameters["p13"].Value = string.Empty;
                            InsertPayment.Parameters["p14"].Value = string.Empty;
                            // p15 stores the raw combo text, while p2 stores the mapped payment
                            // type.
                            InsertPayment.Parameters["p15"].Value = CmbPayType.Text;
                            InsertPayment.Parameters["p16"].Value = string.Empty;
                            InsertPayment.ExecuteNonQuery();
                        }

                        // Set only after every write above; any exception leaves it false so the
                        // finally block rolls back.
                        bCheckoutSucceed = true;

                        // A finished sale cannot be edited or checked out again; only printing and
                        // exit remain.
                        CmdCheckOut.Enabled = false;
                        CmdAddMembership.Enabled = false;
                        CmdStoreItemAdd.Enabled = false;
                        TxtPaid.Properties.ReadOnly = true;
                    }
                    catch (Advantage.Data.Provider.AdsException ae)
                    {
                        MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                               "Ads Error",
                               "CmdCheckOut_Click");
                    }
                    finally
                    {
                        // Commits or rolls back according to the success flag, so a failure
                        // anywhere in the try leaves nothing committed on this transaction.
                        IdentityCommand.Dispose();
                        if (bCheckoutSucceed)
                        {
                            MyTrans.Commit();
                            
                            if (_memberId > -1)
                            {
                                // Profile refresh happens after commit so it reads committed data.
                                MEMBERPROFILE.UpdateThumbnails();
                                MEMBERPROFILE.RefreshMainMembers();
                            }
                            // Printing the summary needs _purchaseId, which is only valid after a
                            // commit.
                            CmdPrintSummary.Enabled = true;

                            _trackData = string.Empty;
                            if (_memberId > -1)
                            {
                                MAINFORM.MemberBalanceUpdate(_memberId, MEMBERPROFILE);

                                // The contract is updated through a separate DataLayer after
                                // commit. Example: remaining 3 and balance 100.00 with 42.50 paid
                                // become 2 and 57.50; either value is clamped at zero.
                                if (_memberContract != null)
                                {
                                    MISLib.DataLayer logic = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);
                                   
                                    // lets get the current values and start modifying them.
                                    int remaining = _memberContract.Remaining;
                                    double balance = _memberContract.Balance;

                                    remaining = remaining - 1;
                                    balance = balance - _paidAmount;
                                    if(remaining < 0) remaining = 0;
                                    if (balance < 0) balance = 0;

                                    _memberContract.Remaining = remaining;
                                    _memberContract.Balance = balance;

                                    logic.UpdateMemberContract(_memberContract);
                                }
                            }
                            // Receipt printing depends on the PrintReceipt option and uses the
                            // gateway response for card receipts.
                            PrintReceipt(response);
                        }
                        else
                        {
                            // Rollback restores the button so the cashier can retry; dataset edits
                            // made during the attempt are not undone by this.
                            MyTrans.Rollback();
                            CmdCheckOut.Enabled = true;
                        }
                    }
                }
                catch (Exception er)
                {
                    MAINFORM.MessagesDisplay.DisplayError(er.Message,
                           "General Error",
                           "CmdCheckOut_Click");
                }
                finally
                {
                    // Runs on every path, so bCheckedOut always reflects this attempt.
                    bCheckedOut = bCheckoutSucceed;
                }
            }
            else
                CmdCheckOut.Enabled = true;
        }

        /// <summary>
        /// Sums price times quantity into taxable and non-taxable subtotals, applies the discount
        /// to one of them, adds tax on the taxable part, and writes gross, tax, net and paid boxes.
        /// </summary>
        private void CalculateItems()
        {
            try
            {
                double dblGross = 0;
                double dblGrossNonTaxable = 0;
                double dblTax;
                for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                {
                    bool bTaxable = false;
                    double dblPrice = 0;
                    int intQuantity = 0;
                    System.Data.DataRow DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;
                    if (DR["Taxable"] != System.DBNull.Value)
                        bTaxable = Convert.ToBoolean(DR["Taxable"]);
                    // Inventory rows are priced from Price, every other table from Rate.
                    if (DR.Table.TableName.ToUpper() == "INVENTORY")
                        dblPrice = Convert.ToDouble(DR["Price"]);
                    else
                        dblPrice = Convert.ToDouble(DR["Rate"]);
                    // Quantity text must parse as an integer; a decimal such as 1.5 throws and is
                    // reported, leaving the boxes unchanged.
                    intQuantity = Convert.ToInt32(LstShoppingCart.Items[i].SubItems[2].Text);
                    if (bTaxable)
                        dblGross = dblGross + (dblPrice * intQuantity);
                    else
                        dblGrossNonTaxable = dblGrossNonTaxable + (dblPrice * intQuantity);

                }
                double taxRate = Convert.ToDouble(MAINFORM.DSMain.Tables["Options"].Rows[0]["SalesTax"]);
                // Example: taxable 10.00 x2 and non-taxable 5.00 x1 with a 2.00 non-taxable
                // discount give 20.00 and 3.00; at 8 percent tax is 1.60, gross 23.00 and net
                // 24.60.
                if (ChkDiscountTaxable.Checked)
                    dblGross = dblGross - Convert.ToDouble(CmdDiscount.Text);
                else
                    dblGrossNonTaxable = dblGrossNonTaxable - Convert.ToDouble(CmdDiscount.Text);
                // SalesTax in Options is a percentage, so 8 means 8 percent.
                dblTax = dblGross * (Convert.ToDouble(MAINFORM.DSMain.Tables["Options"].Rows[0]["SalesTax"]) / 100);
                TxtGross.Text = Convert.ToDouble(dblGross + dblGrossNonTaxable).ToString("0.00");
                TxtTax.Text = dblTax.ToString("0.00");
                TxtNet.Text = (dblGross + dblGrossNonTaxable + dblTax).ToString("0.00");
                // Copying net into paid overwrites any amount the cashier typed, and through its
                // change event keeps checkout enabled.
                TxtPaid.Text = TxtNet.Text;
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "CalculateItems");
            }
            catch (Exception e)
            {
                MAINFORM.MessagesDisplay.DisplayError(e.Message,
                       "General Error",
                       "CalculateItems");
            }
        }

        /// <summary>
        /// Checkout is allowed only when the paid box is non-empty and the cart has at least one
        /// line; removing the last line leaves the button state until the paid value next changes.
        /// </summary>
        private void TxtPaid_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                CmdCheckOut.Enabled = TxtPaid.EditValue.ToString() != "" & LstShoppingCart.Items.Count > 0;
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "TxtPaid_EditValueChanged");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "TxtPaid_EditValueChanged");
            }
        }

        /// <summary>
        /// Applies the cart to the member's data before saving: extends or creates memberships,
        /// adds credits, reduces stock and issues guest passes. For walk-ins it only reduces stock.
        /// </summary>
        private void MembershipExpiresInventoryProcess()
        {
            System.Data.DataRow DR = null;
            try
            {
                {
                    // Member path: three passes over the cart, whose order matters because later
                    // passes read memberships that earlier ones changed.
                    if (_memberId > -1) // This is a member
                    {
                        for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                        {
                            if (LstShoppingCart.Items[i].SubItems[3].Text.Trim() == "")
                            {
                                DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;
                                if (DR.Table.TableName.ToUpper() != "INVENTORY" & DR.Table.TableName.ToUpper() != "LATEFEE" & DR.Table.TableName.ToUpper() != "PAYMENT" & DR.Table.TableName.ToUpper() != "CREDIT")
                                {
                                    // DAILY memberships are applied in the first pass, before
                                    // other spans.
                                    if (Convert.ToString(DR["Span"]) == "DAILY")
                                        ExpiredBody(LstShoppingCart.Items[i]);
                                }
                            }
                        }

                        //This must occur after the body 2x
                        for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                        {
                            if (LstShoppingCart.Items[i].SubItems[3].Text.Trim() == "")
                            {
                                DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;
                                if (DR.Table.TableName.ToUpper() != "LATEFEE" & DR.Table.TableName.ToUpper() != "PAYMENT" & DR.Table.TableName.ToUpper() != "CREDIT")
                                {
                                    if (DR.Table.TableName.ToUpper() != "INVENTORY")
                                    {
                                        // Remaining memberships extend expiry; CREDIT spans add
                                        // punch-card credits; CHARGE spans change no membership
                                        // data.
                                        if (Convert.ToString(DR["Span"]) != "DAILY" && Convert.ToString(DR["Span"]) != "CHARGE" && Convert.ToString(DR["Span"]) != "CREDIT")
                                            ExpiredBody(LstShoppingCart.Items[i]);
                                        else
                                            if(Convert.ToString(DR["Span"]) == "CREDIT")
                                                CreditMembership(LstShoppingCart.Items[i]);
                                    }
                                    else
                                    {
                                        // Non-guest inventory loses one unit per cart line,
                                        // whatever the line's quantity.
                                        if (!Convert.ToBoolean(DR["Guest"]))
                                            DeductInventory(Convert.ToInt32(DR["InventoryID"]));
                                    }
                                }
                            }
                        }

                        //For GuestPass System
                        for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                        {
                            // Lines with a due date are applied last, using that date as the base
                            // instead of the stored expiry.
                            if (LstShoppingCart.Items[i].SubItems[3].Text.Trim() != "")
                                ExpiredBody(LstShoppingCart.Items[i]);
                        }
                    }
                    else // this is walk-in.
                    {
                        // Walk-ins have no memberships, so only non-guest inventory stock is
                        // reduced.
                        for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                        {
                            DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;
                            if (DR.Table.TableName.ToUpper() != "LATEFEE" & DR.Table.TableName.ToUpper() != "PAYMENT" & DR.Table.TableName.ToUpper() != "CREDIT")
                            {
                                if (DR.Table.TableName.ToUpper() == "INVENTORY")
                                {
                                    if (!Convert.ToBoolean(DR["Guest"]))
                                        DeductInventory(Convert.ToInt32(DR["InventoryID"]));

                                }
                            }
                        }
                    }

                    // Guest-pass inventory items issue one GuestPasses row per unit of quantity.
                    // Example: quantity 3 adds three rows.
                    if (_memberId > -1) // Update guest passes count
                    {
                        DR = null;
                        for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                        {
                            DR = (System.Data.DataRow)LstShoppingCart.Items[i].Tag;
                            if (DR.Table.TableName.ToUpper() == "INVENTORY")
                            {
                                if (Convert.ToBoolean(DR["Guest"]))
                                {
                                    if (LstShoppingCart.Items[i].SubItems[2].Text.Trim() != "")
                                    {
                                        // Guest Passes ==============
                                        for (int j = 0; j < Convert.ToInt32(LstShoppingCart.Items[i].SubItems[2].Text); j++)
                                        {
                                            System.Data.DataRow DGuest = MEMBERPROFILE.DSMembers.Tables["GuestPasses"].NewRow();
                                            DGuest["MemberID"] = MEMBERPROFILE._memberId;
                                            // Round-tripping through the short date string stores
                                            // the date with no time part.
                                            DGuest["DateIssued"] = Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
                                            DGuest["Voided"] = false;
                                            MEMBERPROFILE.DSMembers.Tables["GuestPasses"].Rows.Add(DGuest);
                                        }
                                        // Saved right after the rows are added, then the profile
                                        // label shows the count from the table's default view.
                                        MEMBERPROFILE.DAGuestPasses.Update(MEMBERPROFILE.DSMembers, "GuestPasses");
                                        MEMBERPROFILE.lblGuestPasses.Text = MEMBERPROFILE.DSMembers.Tables["GuestPasses"].DefaultView.Count.ToString() + " Guest Passes";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "MembershipExpiresInventoryProcess");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "MembershipExpiresInventoryProcess");
            }

        }
        /// <summary>
        /// Adds punch-card credits for a CREDIT-span membership line, updating or creating the
        /// member's row for that category, logging history, and reactivating the member when
        /// credits remain.
        /// </summary>
        private void CreditMembership(System.Windows.Forms.ListViewItem LVI)
        {
            try
            {
                int intFoundRow = -1;
                System.Data.DataRow DR = (System.Data.DataRow)LVI.Tag;
                string sDescription = DR["Description"].ToString();
                
                bool bGuest = false;
                string sCategory;
                double credits;

                // Rows from the apply-credit link, whose table is CREDIT, are skipped.
                if (DR.Table.TableName.ToUpper() != "CREDIT")
                {
                    sCategory = sRetrieveCategory(MISLib.Utilities.Format.NCInt(DR["Membershiips_Parent_ID"]), out bGuest);
                    credits = RetrieveCurrentCredits(sCategory, ref intFoundRow, LVI.Index);
                    // Example: cart quantity 2 on a membership row with Quantity 10 adds 20
                    // credits to an existing 5, giving 25.
                    credits = credits + (Convert.ToDouble(LVI.SubItems[2].Text) * MISLib.Utilities.Format.NCInt(DR["Quantity"])); // Add credits or subtract credits

                    // A found row for the category is updated in place; otherwise a new membership
                    // row is added.
                    if (intFoundRow > -1)
                        MembershipsReplace(DateTime.Now, sCategory, intFoundRow, MISLib.Utilities.Format.NCDbl(DR["Rate"]),
                                MISLib.Utilities.Format.NCInt(DR["SignInRate"]), credits, bGuest, sDescription, false, string.Empty);
                    else
                        MembershipsAdd(DateTime.Now, sCategory, MISLib.Utilities.Format.NCDbl(DR["Rate"]),
                                MISLib.Utilities.Format.NCInt(DR["SignInRate"]), credits, bGuest, sDescription, false, string.Empty);

                    MembershipHistoryAdd(System.DateTime.Now, sCategory, System.DateTime.Now, MISLib.Utilities.Format.NCDbl(DR["Rate"]), MISLib.Utilities.Format.NCInt(DR["SignInRate"]), credits, bGuest, sDescription, false, string.Empty);
                    // Guest memberships never change the member's status.
                    if (credits > 0 & !bGuest)
                    {
                        // Reactivate
                        System.Data.DataRowView DRV = (System.Data.DataRowView)this.BindingContext[DV].Current;
                        DRV["Status"] = "ACTIVE";

                        this.BindingContext[DV].EndCurrentEdit();
                    }
                }
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "CreditMembership");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "CreditMembership");
            }
        }
        /// <summary>
        /// Extends or creates a date-based membership for one cart line: picks a base date, adds
        /// the span times the quantities, pins the day of month if configured, writes membership
        /// and history rows, and reactivates the member when the new expiry is not past.
        /// </summary>
        private void ExpiredBody(System.Windows.Forms.ListViewItem LVI)
        {
            try
            {
                int intFoundRow = -1;
                bool bGuest = false;
                System.Data.DataRow DR = (System.Data.DataRow)LVI.Tag;
                string sDescription = DR["Description"].ToString();

                string membershipType = MISLib.Utilities.Format.NCStr(DR["MembershipType"]);
                bool isLocker;

                // Locker memberships are flagged so the locker assignment is carried forward.
                if (membershipType == MISLib.Utilities.Shared.LockerMembership)
                    isLocker = true;
                else
                    isLocker = false;

                if (DR.Table.TableName.ToUpper() != "LATEFEE" & DR.Table.TableName.ToUpper() != "PAYMENT" & DR.Table.TableName.ToUpper() != "CREDIT")
                {
                    string sCategory = sRetrieveCategory(MISLib.Utilities.Format.NCInt(DR["Membershiips_Parent_ID"]), out bGuest);
                    // Returns the stored expiry as the base if it lapsed no more than
                    // DaysMemberClosed days ago, otherwise now; intFoundRow is set when the
                    // category exists.
                    MISLib.Objects.MemberMembership membershipOriginal = RetrieveMembershipExpire(sCategory, ref intFoundRow, LVI.Index);

                    DateTime existingExpireDate = membershipOriginal.Expires.Value;

                    // With no due date the base comes from the stored membership; a due date in
                    // sub-item 3 replaces it.
                    if (LVI.SubItems[3].Text.Trim() == string.Empty)
                    {
                        if (existingExpireDate > System.DateTime.Now)
                            existingExpireDate.AddDays(1);
                    }
                    else
                        existingExpireDate = System.Convert.ToDateTime(LVI.SubItems[3].Text);

                    // Kept so the history row can record the date the extension started from.
                    DateTime origExpires = existingExpireDate;
                    // Example: MONTHLY with cart quantity 1 and row Quantity 3 adds 3 months;
                    // DAILY with 2 and 7 adds 14 days. An unknown span leaves the date unchanged.
                    switch (Convert.ToString(DR["Span"]).Trim())
                    {
                        // Hourly purchases record a sign-in ending quantity hours from now instead
                        // of writing a membership row.
                        case "HOURLY":
                            // ADD member to hourly
                            _HourlySetup(MISLib.Utilities.Format.NCInt(DR["Quantity"]));
                            break;
                        case "DAILY":
                            existingExpireDate = existingExpireDate.AddDays(MISLib.Utilities.Format.NCInt(LVI.SubItems[2].Text) * MISLib.Utilities.Format.NCInt(DR["Quantity"]));
                            break;
                        case "WEEKLY":
                            existingExpireDate = existingExpireDate.AddDays(MISLib.Utilities.Format.NCInt(LVI.SubItems[2].Text) * MISLib.Utilities.Format.NCInt(DR["Quantity"]) * 7);
                            break;
                        case "MONTHLY":
                            existingExpireDate = existingExpireDate.AddMonths(MISLib.Utilities.Format.NCInt(LVI.SubItems[2].Text) * MISLib.Utilities.Format.NCInt(DR["Quantity"]));
                            break;
                        case "YEARLY":
                            existingExpireDate = existingExpireDate.AddYears(MISLib.Utilities.Format.NCInt(LVI.SubItems[2].Text) * MISLib.Utilities.Format.NCInt(DR["Quantity"]));
                            break;
                    }
                    if (LVI.SubItems[3].Text.Trim() == string.Empty)
                    {
                        // When Options set a DayExpired above zero and DisableExpired is off,
                        // non-daily renewals without a due date expire on that day of the computed
                        // month. Example: a computed day of 17 with DayExpired 1 becomes day 1 of
                        // the same month and year. A day the month lacks makes the conversion
                        // throw, and the catch below reports it.
                        if (Convert.ToString(DR["Span"]) != "DAILY" & MISLib.Utilities.Format.NCInt(MAINFORM.DSMain.Tables["Options"].Rows[0]["DayExpired"]) > 0 & !Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["DisableExpired"]))
                        {
                            existingExpireDate = Convert.ToDateTime(existingExpireDate.Month + "/" + Convert.ToString(MAINFORM.DSMain.Tables["Options"].Rows[0]["DayExpired"]) + "/" + existingExpireDate.Year);
                        }
                    }


                    string assignedLocker;


                    // The locker already assigned to the existing membership is carried over; new
                    // memberships start with none.
                    if (intFoundRow > -1)
                        assignedLocker = membershipOriginal.AssignedLocker;
                    else
                        assignedLocker = string.Empty;

                    if (Convert.ToString(DR["Span"]).Trim() != "HOURLY")
                    {
                        // A credit value of -1 tells the writers this is a date-based membership,
                        // so Expires is set and credits are left alone.
                        if (intFoundRow > -1)
                            MembershipsReplace(existingExpireDate, sCategory, intFoundRow, MISLib.Utilities.Format.NCDbl(DR["Rate"]),
                                MISLib.Utilities.Format.NCDbl(DR["SignInRate"]), -1, bGuest, sDescription, isLocker, assignedLocker);
                        else
                            MembershipsAdd(existingExpireDate, sCategory, MISLib.Utilities.Format.NCDbl(DR["Rate"]),
                                MISLib.Utilities.Format.NCDbl(DR["SignInRate"]), -1, bGuest, sDescription, isLocker, assignedLocker);

                        MembershipHistoryAdd(existingExpireDate, sCategory, origExpires, MISLib.Utilities.Format.NCDbl(DR["Rate"]),
                            MISLib.Utilities.Format.NCDbl(DR["SignInRate"]), -1, bGuest, sDescription, isLocker, assignedLocker);
                    }
                    // A guest membership never reactivates the member; otherwise an expiry of now
                    // or later sets Status to ACTIVE.
                    if (existingExpireDate >= System.DateTime.Now & !bGuest)
                    {
                        // Reactivate
                        System.Data.DataRowView DRV = (System.Data.DataRowView)this.BindingContext[DV, string.Empty].Current;
                        DRV["Status"] = "ACTIVE";

                        this.BindingContext[DV, string.Empty].EndCurrentEdit();
                    }
                }
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "ExpiredBody");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "ExpiredBody");
            }
        }

        /// <summary>
        /// Returns the credits of the first membership row whose trimmed, upper-cased category
        /// equals sCategory, setting intFoundRow to its index; no match returns 0 and leaves
        /// intFoundRow unchanged.
        /// </summary>
        private double RetrieveCurrentCredits(string sCategory, ref int intFoundRow, int IIndex)
        {
            double tempCredits = 0;

            try
            {
                for (int i = 0; i < MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows.Count; i++)
                {
                    // sCategory is already trimmed and upper-case from sRetrieveCategory, so both
                    // sides compare alike.
                    if (MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["CategoryDesc"].ToString().Trim().ToUpper() == sCategory)
                    {
                        intFoundRow = i;
                        tempCredits = 0;
                        if (MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["Credits"] != System.DBNull.Value)
                            tempCredits = Convert.ToDouble(MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["Credits"]);
                        break;
                    }
                }
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "RetrieveCurrentCredits");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "RetrieveCurrentCredits");
            }
            return tempCredits;
        }

        /// <summary>
        /// Finds the first membership row with a non-null Credits value and returns its index and
        /// credits; walk-ins and members without such a row get a message and false, which stops
        /// checkout.
        /// </summary>
        private bool _GetPunchCardRowMembership(ref int punchCardRow, ref double currentCredits)
        {
            bool punchCardFound = false;

            if (_memberId > -1)
            {
                for (int i = 0; i < MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows.Count; i++)
                {
                    if (MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["Credits"] != System.DBNull.Value)
                    {
                        punchCardRow = i;
                        currentCredits = Convert.ToDouble(MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["Credits"]);
                        punchCardFound = true;
                        break;
                    }
                }

                if (!punchCardFound)
                    System.Windows.Forms.MessageBox.Show("This member must have at least one punch card membership to purchase with credit tab");
            }
            else
                System.Windows.Forms.MessageBox.Show("Cannot purchase with credit tab from walk-in purchase");

            return punchCardFound;
        }

        /// <summary>
        /// Builds the base expiry for an extension: now, unless a membership in the category lapsed
        /// recently enough. Example: with DaysMemberClosed 30, an expiry 10 days ago is kept, 45
        /// days ago gives now, and a future expiry (negative days) is kept.
        /// </summary>
        private MISLib.Objects.MemberMembership RetrieveMembershipExpire(string sCategory, ref int intFoundRow, int IIndex)
        {
            MISLib.Objects.MemberMembership memberMembership = new MISLib.Objects.MemberMembership();
            memberMembership.Expires = DateTime.Now;

            try
            {
                for (int i = 0; i < MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows.Count; i++)
                {
                    if (MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["CategoryDesc"].ToString().Trim().ToUpper() == sCategory)
                    {
                        intFoundRow = i;
                        TimeSpan TS = System.DateTime.Now - System.Convert.ToDateTime(MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["Expires"]);
                        if (TS.Days <= System.Convert.ToInt32(MAINFORM.DSMain.Tables["Options"].Rows[0]["DaysMemberClosed"]))
                            memberMembership.Expires = System.Convert.ToDateTime(MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["Expires"]);

                        // The assigned locker is copied from the matched row whatever its expiry.
                        memberMembership.AssignedLocker = MISLib.Utilities.Format.NCStr(MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[i]["AssignedLocker"]);
                        break;
                    }
                }
                return memberMembership;
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "RetrieveMembershipExpire");
                return memberMembership;
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "RetrieveMembershipExpire");
                return memberMembership;
            }
        }

        /// <summary>
        /// Looks up a membership header by id and returns its description trimmed and upper-cased,
        /// with its Guest flag. Zero or several matches return an empty string and false.
        /// </summary>
        private string sRetrieveCategory(int CategoryID, out bool bGuest)
        {
            string sReturn = "";
            bGuest = false;
            try
            {
                MAINFORM.DSMain.Tables["MembershipsHeader"].DefaultView.RowFilter = "Membership_Header_ID = " + CategoryID;
                if (MAINFORM.DSMain.Tables["MembershipsHeader"].DefaultView.Count == 1)
                {
                    sReturn = MAINFORM.DSMain.Tables["MembershipsHeader"].DefaultView[0]["Membership_Description"].ToString();
                    bGuest = Convert.ToBoolean(MAINFORM.DSMain.Tables["MembershipsHeader"].DefaultView[0]["Guest"]);
                }
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "sRetrieveCategory");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "sRetrieveCategory");
            }
            finally
            {
                // The shared view's filter is cleared on every path so other code sees all headers
                // again.
                MAINFORM.DSMain.Tables["MembershipsHeader"].DefaultView.RowFilter = "";
            }
            return sReturn.Trim().ToUpper();
        }

        /// <summary>
        /// Sets the credits on one membership row in DSMembers; it is saved when checkout updates
        /// the Memberships table.
        /// </summary>
        private void UpdateCredits(int intRowToUpdate, double credits)
        {
            try
            {
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate].BeginEdit();
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["Credits"] = credits;
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate].EndEdit();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "DeductCredits");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "DeductCredits");
            }
        }

        /// <summary>
        /// Overwrites an existing membership row in place. A credit value of -1 means date-based
        /// and sets Expires; any other value sets Credits and, when credits expire per Options,
        /// CreditsExpire.
        /// </summary>
        private void MembershipsReplace(System.DateTime DExpires, string sCatDesc, int intRowToUpdate, double dRate, double dSignInRate, double iCredit, bool bGuest, string description, bool isLocker, string assignedLocker)
        {
            try
            {
                bool bCreditExpires;
                int iDaysCreditsExpire;
                if (iCredit != -1)
                {
                    if (MAINFORM.DSMain.Tables["Options"].Rows[0]["CreditsExpire"] != System.DBNull.Value)
                        bCreditExpires = Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["CreditsExpire"]);
                    else
                        bCreditExpires = false;
                }
                else
                    bCreditExpires = false;

                // Example: DaysCreditsExpire 90 sets CreditsExpire to 90 days from now; a DBNull
                // setting gives 0 days, which is now.
                if (bCreditExpires)
                {
                    if (MAINFORM.DSMain.Tables["Options"].Rows[0]["DaysCreditsExpire"] != System.DBNull.Value)
                        iDaysCreditsExpire = Convert.ToInt32(MAINFORM.DSMain.Tables["Options"].Rows[0]["DaysCreditsExpire"]);
                    else
                        iDaysCreditsExpire = 0;
                }
                else
                    iDaysCreditsExpire = 0;

                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate].BeginEdit();
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["CategoryDesc"] = sCatDesc;
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["PriceMembership"] = dRate;
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["SignInRate"] = dSignInRate;
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["Guest"] = bGuest;
                if (iCredit == -1)
                    MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["Expires"] = DExpires;
                else
                {
                    MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["Credits"] = iCredit;
                    if (bCreditExpires)
                        MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["CreditsExpire"] = System.DateTime.Now.AddDays(iDaysCreditsExpire);
                }
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["Description"] = description;
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["IsLocker"] = isLocker;
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate]["AssignedLocker"] = assignedLocker;

                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows[intRowToUpdate].EndEdit();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "MembershipsReplace");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "MembershipsReplace");
            }
        }

        /// <summary>
        /// Reduces the stock count by one for the matching inventory row in the main dataset; an id
        /// not found changes nothing.
        /// </summary>
        private void DeductInventory(int intInventoryID)
        {
            try
            {
                MAINFORM.DSMain.Tables["Inventory"].DefaultView.Sort = "InventoryID";
                int intFound = MAINFORM.DSMain.Tables["Inventory"].DefaultView.Find(intInventoryID);
                if (intFound > -1)
                {
                    int intStock = Convert.ToInt32(MAINFORM.DSMain.Tables["Inventory"].Rows[intFound]["InStock"]);
                    MAINFORM.DSMain.Tables["Inventory"].Rows[intFound].BeginEdit();
                    MAINFORM.DSMain.Tables["Inventory"].Rows[intFound]["InStock"] = intStock - 1;
                    MAINFORM.DSMain.Tables["Inventory"].Rows[intFound].EndEdit();
                }
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "DeductInventory");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "DeductInventory");
            }
        }

        /// <summary>
        /// Adds a new membership row for this member with the same credit and expiry rules as
        /// MembershipsReplace; it is inserted into the database when checkout updates Memberships.
        /// </summary>
        private void MembershipsAdd(System.DateTime DExpires, string sCatDesc, double dRate, double dSignInRate, double iCredit, bool bGuest, string description, bool isLocker, string assignedLocker)
        {
            try
            {
                bool bCreditExpires;
                int iDaysCreditsExpire;
                if (iCredit != -1)
                {

                    if (MAINFORM.DSMain.Tables["Options"].Rows[0]["CreditsExpire"] != System.DBNull.Value)
                        bCreditExpires = Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["CreditsExpire"]);
                    else
                        bCreditExpires = false;

                }
                else
                    bCreditExpires = false;

                if (bCreditExpires)
                {
                    if (MAINFORM.DSMain.Tables["Options"].Rows[0]["DaysCreditsExpire"] != System.DBNull.Value)
                        iDaysCreditsExpire = Convert.ToInt32(MAINFORM.DSMain.Tables["Options"].Rows[0]["DaysCreditsExpire"]);
                    else
                        iDaysCreditsExpire = 0;

                }
                else
                    iDaysCreditsExpire = 0;

                System.Data.DataRow DR = MEMBERPROFILE.DSMembers.Tables["Memberships"].NewRow();
                DR["CategoryDesc"] = sCatDesc;
                DR["PriceMembership"] = dRate;
                DR["SignInRate"] = dSignInRate;
                DR["Mem_ID"] = _memberId;
                if (iCredit == -1)
                    DR["Expires"] = DExpires;
                else
                {
                    DR["Credits"] = iCredit;
                    if (bCreditExpires)
                        DR["CreditsExpire"] = System.DateTime.Now.AddDays(iDaysCreditsExpire);
                }
                DR["Guest"] = bGuest;
                DR["Description"] = description;
                DR["IsLocker"] = isLocker;
                DR["AssignedLocker"] = assignedLocker;
                MEMBERPROFILE.DSMembers.Tables["Memberships"].Rows.Add(DR);
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "MembershipsAdd");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "MembershipsAdd");
            }
        }
        /// <summary>
        /// Writes one history row at once, on the checkout transaction when a member is present.
        /// Date-based entries set the start date in p4 and leave credits null; credit entries do
        /// the reverse, and p9 gets a credit expiry only when credits expire per Options.
        /// </summary>
        private void MembershipHistoryAdd(System.DateTime DExpires, string sCatDesc, System.DateTime DDateSet, double dRate, double dSignInRate, double iCredit, bool bGuest, string description, bool isLocker, string assignedLocker)
        {
            try
            {
                bool bCreditExpires;
                int iDaysCreditsExpire;
                if (iCredit != -1)
                {
                    if (MAINFORM.DSMain.Tables["Options"].Rows[0]["CreditsExpire"] != System.DBNull.Value)
                        bCreditExpires = Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["CreditsExpire"]);
                    else
                        bCreditExpires = false;

                }
                else
                    bCreditExpires = false;

                if (bCreditExpires)
                {
                    if (MAINFORM.DSMain.Tables["Options"].Rows[0]["DaysCreditsExpire"] != System.DBNull.Value)
                        iDaysCreditsExpire = Convert.ToInt32(MAINFORM.DSMain.Tables["Options"].Rows[0]["DaysCreditsExpire"]);
                    else
                        iDaysCreditsExpire = 0;

                }
                else
                    iDaysCreditsExpire = 0;

                CInsertMembershipHistory.Parameters["p1"].Value =_memberId;
                CInsertMembershipHistory.Parameters["p2"].Value = sCatDesc;
                CInsertMembershipHistory.Parameters["p3"].Value = DExpires;
                if (iCredit == -1)
                {
                    CInsertMembershipHistory.Parameters["p4"].Value = DDateSet;
                    CInsertMembershipHistory.Parameters["p6"].Value = System.DBNull.Value;
                }
                else
                {
                    CInsertMembershipHistory.Parameters["p4"].Value = System.DBNull.Value;
                    CInsertMembershipHistory.Parameters["p6"].Value = iCredit;
                }
                CInsertMembershipHistory.Parameters["p5"].Value = dRate;
                CInsertMembershipHistory.Parameters["p7"].Value = bGuest;
                CInsertMembershipHistory.Parameters["p8"].Value = dSignInRate;
                if (bCreditExpires)
                    CInsertMembershipHistory.Parameters["p9"].Value = System.DateTime.Now.AddDays(iDaysCreditsExpire);
                else
                    CInsertMembershipHistory.Parameters["p9"].Value = System.DBNull.Value;
                CInsertMembershipHistory.Parameters["p10"].Value = description;
                CInsertMembershipHistory.Parameters["p11"].Value = isLocker;
                CInsertMembershipHistory.Parameters["p12"].Value = assignedLocker;

                CInsertMembershipHistory.ExecuteNonQuery();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "MembershipHistoryAdd");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "MembershipHistoryAdd");
            }
        }
        /// <summary>
        /// Recomputes totals and returns focus to the paid box after an edit.
        /// </summary>
        private void ViewPurchase_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            try
            {
                CalculateItems();
                TxtPaid.Focus();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "ViewPurchase_CellValueChanged");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "ViewPurchase_CellValueChanged");
            }
        }
        /// <summary>
        /// Adds the chosen store item as a cart line priced from Price, with the item row's
        /// Quantity as its quantity and blank due date and detail id.
        /// </summary>
        private void CmdStoreItemAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                ItemLists.FrmStoreItemSelect FSI = new ItemLists.FrmStoreItemSelect(MAINFORM.DSMain);
                if (FSI.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Data.DataRow DR = FSI.ViewStoreItems.GetDataRow(FSI.ViewStoreItems.FocusedRowHandle);
                    System.Windows.Forms.ListViewItem LVI = new System.Windows.Forms.ListViewItem();
                    LVI.Text = DR["Description"].ToString();
                    LVI.SubItems.Add(Convert.ToDouble(DR["Price"]).ToString("0.00"));
                    LVI.SubItems.Add(DR["Quantity"].ToString());
                    LVI.SubItems.Add("");
                    LVI.SubItems.Add("");

                    LVI.Tag = DR;
                    this.LstShoppingCart.Items.Add(LVI);
                    CalculateItems();
                    TxtPaid.Focus();

                }
                FSI.Dispose();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "CmdStoreItemAdd_Click");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "CmdStoreItemAdd_Click");
            }
        }

        /// <summary>
        /// Writes the spin editor's value into the Quantity of the current PurchaseHeader.RPurchase
        /// row in the main dataset, commits that edit, and recomputes totals.
        /// </summary>
        private void Quantity_EditValueChanged(object sender, System.EventArgs e)
        {

            try
            {
                DevExpress.XtraEditors.SpinEdit editor = (DevExpress.XtraEditors.SpinEdit)sender;
                System.Data.DataRowView DRV = (System.Data.DataRowView)this.BindingContext[MAINFORM.DSMain, "PurchaseHeader.RPurchase"].Current;
                DRV["Quantity"] = editor.Value;

                this.BindingContext[MAINFORM.DSMain, "PurchaseHeader.RPurchase"].EndCurrentEdit();

                CalculateItems();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "Quantity_EditValueChanged");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "Quantity_EditValueChanged");
            }
        }

        /// <summary>
        /// Releases the Advantage commands created by the designer, which Dispose does not cover.
        /// </summary>
        private void FrmPurchaseMember_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            CInsertMembershipHistory.Dispose();
            InsertPurchaseHeader.Dispose();
            InsertPurchaseDetail.Dispose();
            UpdateContractDetail.Dispose();
            UpdateContractComplete.Dispose();
            UpdateContractPurchase.Dispose();
            UpdateStatusLate.Dispose();
            UpdateLateDays.Dispose();
            InsertPayment.Dispose();
        }

        /// <summary>
        /// Loads the committed purchase by _purchaseId and previews a summary report. The SQL names
        /// a member with no id or name as WALK-IN, because the joined text trims to a lone dash.
        /// </summary>
        private void CmdPrintSummary_Click(object sender, System.EventArgs e)
        {
            Advantage.Data.Provider.AdsDataAdapter DAPurchase = new Advantage.Data.Provider.AdsDataAdapter(
                "Select PH.Purchase_ID, PH.PurchaseDate, PH.Gross, PH.Tax, PH.Net,PH.Net - PH.Paid as Balance,PH.Discount,PH.UserInfo," +
                    "PD.Description, PD.Price, PD.Quantity, PD.Price * PD.Quantity As Amount," +
                    "IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, " +
               "PH.Paid From PurchaseDetail PD " +
               "Left Outer Join PurchaseHeader PH On PD.Purchase_ID = PH.Purchase_ID " +
               "Left Outer Join Members M On PH.Member_ID = M.MEM_ID " +
               "Where PH.Purchase_ID = " + _purchaseId.ToString() + " Order By PD.Description", MAINFORM.MainConnection);

            System.Data.DataSet DSPurchase = new System.Data.DataSet();
            DAPurchase.Fill(DSPurchase);
            // Only the select command is disposed; the filled DataSet is handed to the report.
            DAPurchase.SelectCommand.Dispose();


            Reports.PurchaseReport PP = new Reports.PurchaseReport(MAINFORM.DSMain.Tables["Company"].Rows[0],DSPurchase);
            PP.ShowPreviewDialog();
            PP.Dispose();
        }

        /// <summary>
        /// Replaces the selected line's quantity with the entered text when it is numeric, then
        /// recomputes; a decimal passes this check but fails the integer parsing in CalculateItems,
        /// which reports it.
        /// </summary>
        private void MChangeQuantity_Click(object sender, System.EventArgs e)
        {
            int currentQuantity = Convert.ToInt32(LstShoppingCart.SelectedItems[0].SubItems[2].Text);
            Global.FrmIntegerInput FI = new Global.FrmIntegerInput("Enter Quantity Amount", "Quantity:", currentQuantity);
            if (FI.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (Microsoft.VisualBasic.Information.IsNumeric(FI.TxtInteger.Text.Trim()))
                {
                    LstShoppingCart.SelectedItems[0].SubItems[2].Text = FI.TxtInteger.Text;
                    CalculateItems();
                }
            }
        }

        /// <summary>
        /// Change quantity and remove are enabled only while a cart line is selected.
        /// </summary>
        private void CMChangeQuantity_Popup(object sender, System.EventArgs e)
        {
            MChangeQuantity.Enabled = LstShoppingCart.SelectedItems.Count > 0;
            MRemoveSelection.Enabled = LstShoppingCart.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Removes the selected line and recomputes; the menu item is disabled when nothing is
        /// selected.
        /// </summary>
        private void MRemoveSelection_Click(object sender, System.EventArgs e)
        {
            LstShoppingCart.SelectedItems[0].Remove();
            CalculateItems();
        }

        /// <summary>
        /// Adds a zero-priced PAYMENT line tagged with a row from a new one-table DataSet;
        /// membership and finance-category handling skip that table name, so it only appears as a
        /// detail row.
        /// </summary>
        private void CmdMakePayment_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Data.DataSet DSLateFees = new System.Data.DataSet();

                DSLateFees.Tables.Add("PAYMENT");
                DSLateFees.Tables["PAYMENT"].Columns.Add(new System.Data.DataColumn("Taxable", System.Type.GetType("System.Boolean")));
                DSLateFees.Tables["PAYMENT"].Columns.Add(new System.Data.DataColumn("Rate", System.Type.GetType("System.Double")));
                DSLateFees.Tables["PAYMENT"].Columns.Add(new System.Data.DataColumn("Description", System.Type.GetType("System.String")));

                System.Data.DataRow DR = DSLateFees.Tables["PAYMENT"].NewRow();
                DR["Description"] = "PAYMENT";
                DR["Rate"] = Convert.ToDouble(0);
                DR["Taxable"] = false;
                DSLateFees.Tables["PAYMENT"].Rows.Add(DR);

                System.Windows.Forms.ListViewItem LVI = new System.Windows.Forms.ListViewItem();
                LVI.Text = "PAYMENT";
                LVI.SubItems.Add(Convert.ToDouble("0.00").ToString("0.00"));
                LVI.SubItems.Add("0");
                LVI.SubItems.Add("");
                LVI.SubItems.Add("");
                LVI.Tag = DR;
                this.LstShoppingCart.Items.Add(LVI);

                CalculateItems();
                TxtPaid.Focus();

            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "CmdMakePayment_LinkClicked");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "CmdMakePayment_LinkClicked");
            }
        }

        /// <summary>
        /// Same as the payment line but tagged CREDIT and gated by the admin password.
        /// </summary>
        private void CmdApplyCredit_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (MAINFORM.bAdminPass())
            {
                try
                {
                    System.Data.DataSet DSLateFees = new System.Data.DataSet();

                    DSLateFees.Tables.Add("CREDIT");
                    DSLateFees.Tables["CREDIT"].Columns.Add(new System.Data.DataColumn("Taxable", System.Type.GetType("System.Boolean")));
                    DSLateFees.Tables["CREDIT"].Columns.Add(new System.Data.DataColumn("Rate", System.Type.GetType("System.Double")));
                    DSLateFees.Tables["CREDIT"].Columns.Add(new System.Data.DataColumn("Description", System.Type.GetType("System.String")));

                    System.Data.DataRow DR = DSLateFees.Tables["CREDIT"].NewRow();
                    DR["Description"] = "CREDIT";
                    DR["Rate"] = Convert.ToDouble(0);
                    DR["Taxable"] = false;
                    DSLateFees.Tables["CREDIT"].Rows.Add(DR);

                    System.Windows.Forms.ListViewItem LVI = new System.Windows.Forms.ListViewItem();
                    LVI.Text = "CREDIT";
                    LVI.SubItems.Add(Convert.ToDouble("0.00").ToString("0.00"));
                    LVI.SubItems.Add("0");
                    LVI.SubItems.Add("");
                    LVI.SubItems.Add("");
                    LVI.Tag = DR;
                    this.LstShoppingCart.Items.Add(LVI);

                    CalculateItems();
                    TxtPaid.Focus();

                }
                catch (Advantage.Data.Provider.AdsException ae)
                {
                    MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                           "Ads Error",
                           "CmdApplyCredit_LinkClicked");
                }
                catch (Exception er)
                {
                    MAINFORM.MessagesDisplay.DisplayError(er.Message,
                           "General Error",
                           "CmdApplyCredit_LinkClicked");
                }
            }
        }
        /// <summary>
        /// Wraps the award picker so failures are reported rather than thrown.
        /// </summary>
        private void CmdAwards_Click(object sender, System.EventArgs e)
        {
            try
            {
                AwardSelectShow();
            }
            catch (Advantage.Data.Provider.AdsException ae)
            {
                MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                       "Ads Error",
                       "CmdAddMembership_Click");
            }
            catch (Exception er)
            {
                MAINFORM.MessagesDisplay.DisplayError(er.Message,
                       "General Error",
                       "CmdAddMembership_Click");
            }
        }

        /// <summary>
        /// The entered amount replaces the discount; totals are recomputed only if the cart has
        /// lines, otherwise the new discount applies at the next recalculation.
        /// </summary>
        private void CmdDiscount_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            Global.FrmMoneyInput FM = new Global.FrmMoneyInput("Discount", "Discount", "0.00");
            if (FM.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                CmdDiscount.Text = FM.TxtMoney.EditValue.ToString();
                if (LstShoppingCart.Items.Count > 0)
                    CalculateItems();
            }
            FM.Dispose();
        }

        /// <summary>
        /// Opens the gateway dialog for a card charge of the paid box's current value, read before
        /// checkout caps the recorded amount at net; returns the response on OK or null on cancel.
        /// </summary>
        public MISLib.Billing.ACHDirect.Response _ProcessCreditCardPayment()
        {
            MISLib.Company.DataLayer logic = new MISLib.Company.DataLayer(MAINFORM.MainConnection.ConnectionString);
            MISLib.Objects.Option option = logic.GetOption();

            frmSecureWebPay fsw = new frmSecureWebPay(option, Convert.ToDouble(TxtPaid.Text), MISLib.Billing.ACHDirect.Post.TransactionType.CREDIT);

            if (fsw.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return fsw.SecureWebPayResponse;
            else
                return null;
        }

        /// <summary>
        /// Same as the card path but with the ACHCREDIT transaction type for electronic checks.
        /// </summary>
        public MISLib.Billing.ACHDirect.Response _ProcessElectronicCheck()
        {
            MISLib.Company.DataLayer logic = new MISLib.Company.DataLayer(MAINFORM.MainConnection.ConnectionString);
            MISLib.Objects.Option option = logic.GetOption();

            frmSecureWebPay fsw = new frmSecureWebPay(option, Convert.ToDouble(TxtPaid.Text), MISLib.Billing.ACHDirect.Post.TransactionType.ACHCREDIT);

            if (fsw.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                return fsw.SecureWebPayResponse;
            else
                return null;
        }

        /// <summary>
        /// When the PrintReceipt option is on, reloads the committed purchase and prints to the
        /// receipt printer named in the registry. Card payments print a receipt and a signature
        /// slip, both given the card's last four digits from the response.
        /// </summary>
        private void PrintReceipt(MISLib.Billing.ACHDirect.Response response)
        {
            if (Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["PrintReceipt"]))
            {
                Advantage.Data.Provider.AdsDataAdapter DAPurchase = new Advantage.Data.Provider.AdsDataAdapter(
                        "Select M.MEM_ID_USER, PH.Purchase_ID, PH.PurchaseDate, PH.Gross, PH.Tax, PH.Net,PH.Net - PH.Paid as Balance,PH.Discount,PH.UserInfo," +
                            "PD.Description, PD.Price, PD.Quantity, PD.Price * PD.Quantity As Amount," +
                            "IIF(TRIM(ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '','WALK-IN',TRIM(ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, " +
                    "PH.Paid From PurchaseDetail PD " +
                    "Left Outer Join PurchaseHeader PH On PD.Purchase_ID = PH.Purchase_ID " +
                    "Left Outer Join Members M On PH.Member_ID = M.MEM_ID " +
                    "Where PH.Purchase_ID = " + _purchaseId.ToString() + " Order By PD.Description", MAINFORM.MainConnection);

                System.Data.DataSet DSPurchase = new System.Data.DataSet();
                DAPurchase.Fill(DSPurchase);
                DAPurchase.SelectCommand.Dispose();

                Microsoft.Win32.RegistryKey objRegistryKey = null;
                // The keys are only read, so no write access to HKLM\SOFTWARE is needed.
                objRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE");
                Microsoft.Win32.RegistryKey PrinterPathKey = objRegistryKey.OpenSubKey("MIS");
                // A missing MIS key or value leaves the printer name empty.
                object objPrinterDefault = PrinterPathKey != null ? PrinterPathKey.GetValue("PrinterReceipt") : null;

                string sPrinterName = "";

                MISLib.DataLayer logic = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);

                if (objPrinterDefault != null)
                    sPrinterName = objPrinterDefault.ToString();

                // Non-card receipts also show the change and the paid amount.
                if (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()) != "CREDIT")
                {
                    Reports.Receipt RReceipt = new Reports.Receipt(false, MAINFORM
                        .DSMain.Tables["Company"].Rows[0], DSPurchase, TxtChange.Text, Convert.ToDouble(TxtPaid.Text).ToString("0.00"),
                        "TAX  " + Convert.ToDouble(MAINFORM.DSMain.Tables["Options"].Rows[0]["SalesTax"]).ToString("0.00") + "%",
                        MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), sPrinterName,
                        logic.GetPrintingMargins());

                    RReceipt.Print();
                    RReceipt.Dispose();
                }
                else
                {
                    Reports.ReceiptCredit RReceiptCredit = new Reports.ReceiptCredit(false, MAINFORM.DSMain.Tables["Company"].Rows[0],
                        DSPurchase, "TAX  " + Convert.ToDouble(MAINFORM.DSMain.Tables["Options"].Rows[0]["SalesTax"]).ToString("0.00") + "%",
                        MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), sPrinterName, response.LastFour,
                        logic.GetPrintingMargins());

                    RReceiptCredit.Print();
                    RReceiptCredit.Dispose();

                    Reports.ReceiptCreditSignature RReceiptCreditSignature = new Reports.ReceiptCreditSignature(false, MAINFORM.DSMain.Tables["Company"].Rows[0],
                        DSPurchase, "TAX  " + Convert.ToDouble(MAINFORM.DSMain.Tables["Options"].Rows[0]["SalesTax"]).ToString("0.00") + "%",
                        MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), sPrinterName, response.LastFour,
                        logic.GetPrintingMargins());

                    RReceiptCreditSignature.Print();
                    RReceiptCreditSignature.Dispose();
                }
            }
        }

        /// <summary>
        /// On Enter, adds the first inventory item whose UPC matches the scanned text, using the
        /// item's Quantity, then clears the box and refocuses it for the next scan.
        /// </summary>
        private void TxtScan_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {
                    // This local DV is a new view over Inventory and hides the member view field
                    // of the same name.
                    System.Data.DataView DV = new System.Data.DataView(MAINFORM.DSMain.Tables["Inventory"]);
                    // Single quotes are doubled so the scanned text stays inside the filter's
                    // string literal.
                    DV.RowFilter = "UPCCode = '" + TxtScan.Text.Trim().Replace("'", "''") + "'";
                    if (DV.Count > 0)
                    {
                        System.Data.DataRow DR = DV[0].Row;
                        System.Windows.Forms.ListViewItem LVI = new System.Windows.Forms.ListViewItem();
                        LVI.Text = DR["Description"].ToString();
                        LVI.SubItems.Add(Convert.ToDouble(DR["Price"]).ToString("0.00"));
                        LVI.SubItems.Add(DR["Quantity"].ToString());
                        LVI.SubItems.Add("");
                        LVI.SubItems.Add("");

                        LVI.Tag = DR;
                        this.LstShoppingCart.Items.Add(LVI);
                        CalculateItems();
                        TxtPaid.Focus();
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("UPC Code Not Found In Inventory");

                    TxtScan.Text = "";
                    TxtScan.Focus();
                }
                catch (Advantage.Data.Provider.AdsException ae)
                {
                    MAINFORM.MessagesDisplay.DisplayError(ae.Message,
                           "Ads Error",
                           "TxtScan_KeyPress_Purchase");
                }
                catch (Exception er)
                {
                    MAINFORM.MessagesDisplay.DisplayError(er.Message,
                           "General Error",
                           "TxtScan_KeyPress_Purchase");
                }
            }
        }

        /// <summary>
        /// Records an hourly sign-in lasting quantity hours, plus a sign-in row with rate 0,
        /// through a DataLayer built from the connection string. Example: quantity 3 bought at
        /// 14:00 expires at 17:00, which the message shows.
        /// </summary>
        private void _HourlySetup(int quantity)
        {
            MISLib.DataLayer logic = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);

            MISLib.Objects.HourlySignIn newhourly = new MISLib.Objects.HourlySignIn();
            MISLib.Objects.SignIn SI = new MISLib.Objects.SignIn();

            newhourly.MemberId = MEMBERPROFILE._memberId;
            newhourly.SignInDate = System.DateTime.Now;
            newhourly.Expires = System.DateTime.Now.AddHours(quantity);

            SI.MemId = MEMBERPROFILE._memberId;

            SI.SignInDate = System.DateTime.Now;
            SI.SignInTime = System.DateTime.Now;
            SI.SignInRate = 0;

            logic.InsertSignedInHourly(newhourly);
            logic.InsertSignIn(SI);
      
            MAINFORM.RefreshHourlySignIns();

            System.Windows.Forms.MessageBox.Show(string.Format("The hourly membership just purchased will expire at {0}", 
                newhourly.Expires.ToShortTimeString()));
        }
        
        /// <summary>
        /// Changes the selected line's price. The new value is written into the tagged DataRow
        /// itself, in Rate when that column exists, else Price, so CalculateItems and the detail
        /// insert both read it and the source table's row holds the change.
        /// </summary>
        private void MChangePrice_Click(object sender, System.EventArgs e)
        {
            string text = LstShoppingCart.SelectedItems[0].SubItems[1].Text;
            Global.FrmMoneyInput FMI = new Global.FrmMoneyInput("Enter Price", "Price", text);
            if (FMI.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Data.DataRow TDR = (System.Data.DataRow)LstShoppingCart.SelectedItems[0].Tag;
                string priceColumn;
                if (TDR.Table.Columns.Contains("Rate"))
                {
                    priceColumn = "Rate";
                }
                else
                {
                    priceColumn = "Price";
                }
                TDR[priceColumn] = FMI.SelectedPrice;
                LstShoppingCart.SelectedItems[0].SubItems[1].Text = FMI.SelectedPrice.ToString("0.00");
                CalculateItems();
            }
        }

        /// <summary>
        /// Moving the discount between the taxable and non-taxable subtotals changes the tax, so
        /// totals are recomputed.
        /// </summary>
        private void ChkDiscountTaxable_CheckedChanged(object sender, System.EventArgs e)
        {
            CalculateItems();
        }
    }
}
