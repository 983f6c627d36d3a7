/*
 * Downloads ACH Direct settlement records over FTP and posts each funded one against the member's
 * memberships, billing record, invoices and payments, while a small dialog shows progress. The
 * constructor only stores the FTP login, connection string, tax rate and two mode flags. The work
 * starts on the first Activated or Shown event and runs on the UI thread, calling DoEvents so the
 * label and bar can repaint. Each settlement gets its response description, may move membership
 * expirations through _GetExpires, then either creates a new purchase or applies a payment to an
 * existing contract invoice, and is finally saved as a settlement row. Settlements exposes the
 * downloaded list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace MIS {
    public class frmDownloadStatus : Form {
        /// <summary>
        /// Keeps _ProcessNow to a single run, because Activated fires on every refocus and Shown
        /// calls the same handler.
        /// </summary>
        private bool _activated;
        private string _hostName;
        private string _userName;
        private string _password;
        private string _connectionString;
        /// <summary>
        /// Sales tax as a percentage, so 7 means 7%; it is divided by 100 when tax is backed out of
        /// a funded amount.
        /// </summary>
        private double _salesTax;
        /// <summary>
        /// When true, funded settlements leave membership expiration dates untouched.
        /// </summary>
        private bool _expirationDateContract;
        /// <summary>
        /// Null until _ProcessNow downloads; after that it holds every downloaded settlement, each
        /// of which is also saved to the database.
        /// </summary>
        private List<MISLib.Billing.ACHDirect.Settlement> _settleMents;
        /// <summary>
        /// Used only to refresh a member's balance after a payment is applied to an existing
        /// contract invoice.
        /// </summary>
        private frmMain _mainForm;
        /// <summary>
        /// When set, a funded payment on an invoice with a positive balance also posts
        /// SecondaryAmount to the secondary invoice.
        /// </summary>
        private bool _isSecondaryAmount; //ADDED TO HANDLE RENEWAL WITH PRORATED DUES

        /// <summary>
        /// Returns the list from the download, or null before processing has started.
        /// </summary>
        public List<MISLib.Billing.ACHDirect.Settlement> Settlements {
            get {
                return _settleMents;
            }
        }

        #region " DEVEXPRESS CONTROLS """
        private DevExpress.XtraEditors.ProgressBarControl pgStatus;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        #endregion "DEVEXPRESS CONTROLS """

        private System.ComponentModel.IContainer components = null;

    #region "CONSTRUCTOR"
        /// <summary>
        /// Only stores settings; nothing is downloaded until the form is first activated or shown.
        /// </summary>
        public frmDownloadStatus(frmMain mainForm, string hostName, string userName, string password, string connectionString, double salesTax, bool expirationDateContract, bool isSecondaryAmount) {
            InitializeComponent();
            this._hostName = hostName;
            this._userName = userName;
            this._password = password;
            this._connectionString = connectionString;
            this._salesTax = salesTax;
            this._expirationDateContract = expirationDateContract;
            this._mainForm = mainForm;
            this._isSecondaryAmount = isSecondaryAmount; //ADDED TO HANDLE RENEWAL WITH PRORATED DUES AUGUST 20,2010
        }
    #endregion "CONSTRUCTOR"

    #region "METHOD"
        /// <summary>
        /// The flag is set before the call, so an activation fired again during the DoEvents calls
        /// inside _ProcessNow cannot start a second run.
        /// </summary>
        private void frmDownloadStatus_Activated(object sender, EventArgs e) {
            if (!_activated) {
                _activated = true;
                _ProcessNow();
            }
        }

        /// <summary>
        /// Moves an expiration date by the adjustment fields carried in a settlement, and returns
        /// it unchanged for unparsable or unmatched values. For ADD, merchantId2 picks the unit and
        /// merchantId3 the count, so a month unit with count 3 turns 15 Jan into 15 Apr. For SET,
        /// merchantId2 is a day of the month.
        /// </summary>
        private DateTime? _GetExpires(string adjustTypeRaw, string merchantId2, string merchantId3, DateTime expires) {
            DateTime? retVal = expires;
            int adjustType, addSpanType, vargOne;
            // A failed parse skips every branch, so the original date comes back.
            if (int.TryParse(adjustTypeRaw, out adjustType)) {
                if (adjustType == Convert.ToInt32(MISLib.Billing.ACHDirect.Utilities.AdjustType.ADS_ADJUST_ADD)) {
                    if (int.TryParse(merchantId2, out addSpanType) && int.TryParse(merchantId3, out vargOne)) {
                        if (addSpanType == Convert.ToInt32(MISLib.Billing.ACHDirect.Utilities.AddSpanType.ADS_ADDSPAN_DAY)) {
                            retVal = expires.AddDays(vargOne);
                        } else if (addSpanType == Convert.ToInt32(MISLib.Billing.ACHDirect.Utilities.AddSpanType.ADS_ADDSPAN_MONTH)) {
                            retVal = expires.AddMonths(vargOne);
                        } else if (addSpanType == Convert.ToInt32(MISLib.Billing.ACHDirect.Utilities.AddSpanType.ADS_ADDSPAN_YEAR)) {
                            retVal = expires.AddYears(vargOne);
                        }
                    }
                } else if (adjustType == Convert.ToInt32(MISLib.Billing.ACHDirect.Utilities.AdjustType.ADS_ADJUST_SET)) {
                    if (int.TryParse(merchantId2, out vargOne)) {
                        int currentDay = expires.Day;
                        // With a target day of 15, an expiration of 20 Mar is already past that
                        // day and becomes 15 Apr; 10 Mar becomes 15 Mar, and 15 Mar stays 15 Mar.
                        if (currentDay > vargOne) {
                            DateTime nextMonth = expires.AddMonths(1);
                            retVal = new DateTime(nextMonth.Year, nextMonth.Month, vargOne);
                        } else {
                            retVal = new DateTime(expires.Year, expires.Month, vargOne);
                        }
                    }
                }
            }
            return retVal;
        }

        private void _ProcessNow() {
            try {
                MISLib.Billing.ACHDirect.FTP ftp = new MISLib.Billing.ACHDirect.FTP();
                ftp.HostName = this._hostName;
                ftp.UserName = this._userName;
                ftp.Password = this._password;
                this.lblStatus.Text = "Downloading Response Files...";
                // Lets the label repaint before the blocking download, since all of this runs on
                // the UI thread.
                System.Windows.Forms.Application.DoEvents();
                this._settleMents = ftp.GetSettleMents();
                // An empty list goes to the "No Files To Download" branch instead.
                if (this._settleMents.Count > 0) {
                    this.lblStatus.Text = "Processing Response Files...";
                    // The bar counts settlements and advances by one after each one is saved.
                    this.pgStatus.Properties.Maximum = this._settleMents.Count;
                    this.pgStatus.Properties.Minimum = 0;
                    this.pgStatus.EditValue = 0;
                    this.pgStatus.Visible = true;
                    System.Windows.Forms.Application.DoEvents();
                    for (int i = 0; i < this._settleMents.Count; i++) {
                        MISLib.Billing.ACHDirect.Settlement settlement = _settleMents[i];
                        // The data layer and the response code table are fetched again for every
                        // settlement.
                        MISLib.Billing.ACHDirect.DataLayer db = new MISLib.Billing.ACHDirect.DataLayer(_connectionString);
                        MISLib.Billing.ACHDirect.ResponseCodes codes = db.GetResponseCodes();
                        MISLib.Billing.ACHDirect.ResponseCode code = codes.Find(settlement.ResponseCode);
                        string srec_num = settlement.ExternalCustomerId;
                        string recId = settlement.ExternalTransactionId;
                        // An unknown response code leaves an empty description rather than null on
                        // the settlement that is saved below.
                        if (code != null) {
                            settlement.ResponseDescription = code.Description;
                        } else {
                            settlement.ResponseDescription = string.Empty;
                        }
                        // A non-numeric ExternalCustomerId skips all member and invoice work, but
                        // the settlement is still saved after this block.
                        if (int.TryParse(srec_num, out int intRec_Num)) {
                            // Only funded settlements change member data; any other response type
                            // just pumps messages.
                            if (settlement.ResponseType == MISLib.Billing.ACHDirect.ResponseCode.ResponseTypeFunded) {
                                System.Windows.Forms.Application.DoEvents();
                                MISLib.DataLayer mainDB = new MISLib.DataLayer(this._connectionString);
                                MISLib.Billing.ACHDirect.DataLayer achdirectDB = new MISLib.Billing.ACHDirect.DataLayer(_connectionString);
                                // ExternalTransactionId2 carries five pipe-separated fields:
                                // adjust type, the two adjustment arguments for _GetExpires, the
                                // membership invoice reference, and a flag where "1" means taxed
                                // membership processing. Any other field count blanks all five,
                                // which leaves expirations unchanged and books the amount as
                                // untaxed.
                                string[] cols = settlement.ExternalTransactionId2.Split('|');
                                string adjustType, extra1, extra2 = string.Empty, invoiceRefId, processMemberships;
                                if (cols.Length == 5) {
                                    // With exactly five fields, these Length offsets resolve to
                                    // indexes 0 through 4.
                                    adjustType = cols[cols.Length - 5];
                                    extra1 = cols[cols.Length - 4];
                                    extra2 = cols[cols.Length - 3];
                                    invoiceRefId = cols[cols.Length - 2];
                                    processMemberships = cols[cols.Length - 1];
                                } else {
                                    adjustType = string.Empty;
                                    extra1 = string.Empty;
                                    extra2 = string.Empty;
                                    invoiceRefId = string.Empty;
                                    processMemberships = string.Empty;
                                }

                                if (!_expirationDateContract) {
                                    // Memberships are looked up by invoice reference and member
                                    // number; a blank reference from a malformed field string goes
                                    // through the same lookup.
                                    List<MISLib.Objects.MemberMembership> members = mainDB.GetMemberMembershipsByMembership(invoiceRefId, intRec_Num);
                                    if (members.Count > 0) {
                                        for (int cnt = 0; cnt < members.Count; cnt++) {                                            
                                            // A membership with no expiration keeps null, but it
                                            // is still written back.
                                            if (members[cnt].Expires != null) {
                                                members[cnt].Expires = _GetExpires(adjustType, extra1, extra2, Convert.ToDateTime(members[cnt].Expires));
                                            }
                                            mainDB.UpdateMemberMembership(members[cnt]);
                                        }
                                        // Runs only when at least one membership was found, and
                                        // only after all of them have been updated.
                                        mainDB.CloneLinkedMembersByParent(intRec_Num);
                                    }
                                }
                                // The billing record is matched on ExternalTransactionId; without
                                // a match the payment cannot be tied to a contract invoice.
                                MISLib.Objects.MemberBillingLegacy billingLegacy = mainDB.GetMemberBillingLegacyByRecId(recId);
                                DataTable dataTable = null;
                                if (billingLegacy != null) {
                                    // One installment is used up, so RemainingCount 12, EFTBalance
                                    // 600 and Amount 50 become 11 and 550.
                                    billingLegacy.RemainingCount -= 1;
                                    billingLegacy.EFTBalance -= billingLegacy.Amount;
                                    mainDB.UpdateMemberBillingLegacy(billingLegacy);
                                    dataTable = mainDB.GetContractInvoice(billingLegacy.InvoiceContractId);
                                }
                                
                                // With no billing record, or an empty contract invoice, the
                                // payment is booked as a new purchase; otherwise it goes on the
                                // existing invoice. The else branch can use billingLegacy without
                                // a null check because dataTable is only filled when billingLegacy
                                // exists.
                                if(dataTable == null || dataTable.Rows.Count <= 0) {
                                    double paid;
                                    // A TotalAmount that fails to parse leaves 0 here, and the
                                    // same happens for net and gross below.
                                    double.TryParse(settlement.TotalAmount, out paid);
                                    MISLib.Objects.PurchaseHeader purchaseHeader = new MISLib.Objects.PurchaseHeader();
                                    purchaseHeader.MemberId = intRec_Num;
                                    purchaseHeader.Discount = 0;
                                    // The record type picks the payment label: EFT detail records
                                    // become CHECK, credit card records become CREDIT, and any
                                    // other type is left blank.
                                    if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.EFTDetailId)
                                        purchaseHeader.PrimaryPayment = "CHECK";
                                    else if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.CreditCardDetailId)
                                        purchaseHeader.PrimaryPayment = "CREDIT";
                                    else
                                        purchaseHeader.PrimaryPayment = string.Empty;
                                    purchaseHeader.Paid = paid;
                                    purchaseHeader.PurchaseDate = settlement.ResponseDate;
                                    // The detail and payment read PurchaseId after
                                    // InsertPurchaseHeader, so they take whatever id the insert
                                    // leaves on the header.
                                    purchaseHeader.PurchaseId = -1;
                                    double net;
                                    double.TryParse(settlement.TotalAmount, out net);
                                    purchaseHeader.Net = net;
                                    // For taxed membership payments, Net is treated as
                                    // tax-inclusive. Gross is backed out and rounded to cents, and
                                    // the tax is the remainder; at 7%, a net of 107 gives gross
                                    // 100.00 and tax 7.00.
                                    if (processMemberships == "1") {
                                        double amount = _salesTax / 100d;
                                        purchaseHeader.Gross = Math.Round(purchaseHeader.Net / (1 + amount), 2);
                                        purchaseHeader.Tax = (purchaseHeader.Net - purchaseHeader.Gross);
                                    } else {
                                        // Untaxed payments book gross equal to the full amount,
                                        // with zero tax.
                                        double gross;
                                        double.TryParse(settlement.TotalAmount, out gross);
                                        purchaseHeader.Gross = gross;
                                        purchaseHeader.Tax = 0;
                                    }
                                    
                                    mainDB.InsertPurchaseHeader(purchaseHeader);

                                    MISLib.Objects.PurchaseDetail purchaseDetail = new MISLib.Objects.PurchaseDetail();
                                    purchaseDetail.PurchaseId = purchaseHeader.PurchaseId;
                                    // Gives "CHECK EFT" or "CREDIT EFT", or " EFT" when the record
                                    // type matched neither.
                                    purchaseDetail.Description = string.Format("{0} EFT", purchaseHeader.PrimaryPayment);
                                    purchaseDetail.Price = purchaseHeader.Net;
                                    purchaseDetail.PurchaseDate = purchaseHeader.PurchaseDate;
                                    purchaseDetail.Quantity = 1;
                                    purchaseDetail.QuantityActual = 1;
                                    purchaseDetail.Refunded = false;
                                    if (processMemberships == "1")
                                        purchaseDetail.Taxable = true;
                                    else
                                        purchaseDetail.Taxable = false;                                    
                                    mainDB.InsertPurchaseDetail(purchaseDetail);

                                    // The payment mirrors the header: the full net amount, the
                                    // trace code as transaction id and the authorization code as
                                    // approval code.
                                    MISLib.Objects.Payment payment = new MISLib.Objects.Payment();
                                    payment.PurchaseId = purchaseHeader.PurchaseId;
                                    payment.PaymentType = purchaseHeader.PrimaryPayment;
                                    payment.PaymentDate = purchaseHeader.PurchaseDate;
                                    payment.Amount = purchaseHeader.Net;
                                    payment.TransactionId = settlement.TraceCode;
                                    payment.ApprovalCode = settlement.AuthorizationCode;
                                    mainDB.InsertPayment(payment);                                    
                                } else {
                                    double amountPaid;
                                    double.TryParse(settlement.TotalAmount, out amountPaid);
                                    // The invoice's outstanding balance, read from the first row
                                    // of the contract invoice before this payment is applied.
                                    double remainingBalance = MISLib.Utilities.Format.NCDbl(dataTable.Rows[0]["balance"]);
                                    // While a balance remains, SecondaryAmount is held back from
                                    // the primary share. A total of 150 with SecondaryAmount 50
                                    // puts 100 on the primary invoice.
                                    if (remainingBalance > 0) {
                                        amountPaid -= billingLegacy.SecondaryAmount;
                                    }
                                    
                                    // The invoice's new paid total is its stored Paid plus the
                                    // primary share, for example 200 + 100 = 300.
                                    double totalPaid = MISLib.Utilities.Format.NCDbl(dataTable.Rows[0]["Paid"]) +
                                        amountPaid;

                                    MISLib.Objects.Payment payment = new MISLib.Objects.Payment();
                                    payment.PurchaseId = billingLegacy.InvoiceContractId;
                                    if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.EFTDetailId)
                                        payment.PaymentType = "CHECK";
                                    else if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.CreditCardDetailId)
                                        payment.PaymentType = "CREDIT";
                                    else
                                        payment.PaymentType = string.Empty;
                                    payment.Amount = amountPaid;
                                    payment.PaymentDate = settlement.ResponseDate;
                                    payment.TransactionId = settlement.TraceCode;
                                    payment.ApprovalCode = settlement.AuthorizationCode;
                                    mainDB.InsertPayment(payment);

                                    // Paid is overwritten rather than incremented, so totalPaid
                                    // must already include earlier payments, which it does by
                                    // starting from the stored Paid.
                                    MISLib.Objects.PurchaseHeader purchase = mainDB.GetPurchaseHeaderById(billingLegacy.InvoiceContractId);
                                    if (purchase != null) {
                                        purchase.Paid = totalPaid;
                                        mainDB.UpdatePurchaseHeader(purchase);
                                    }
                                    
                                    // The secondary posting needs the flag and a positive balance,
                                    // measured before this payment.
                                    if (this._isSecondaryAmount && remainingBalance > 0) {
                                        DataTable secDataTable = mainDB.GetContractInvoice(billingLegacy.SecondaryInvoiceContractId);
                                        // The secondary invoice must return at least one row
                                        // before anything is posted to it.
                                        if (secDataTable.Rows.Count > 0) {
                                            MISLib.Objects.Payment paymentSecondary = new MISLib.Objects.Payment();
                                            paymentSecondary.PurchaseId = billingLegacy.SecondaryInvoiceContractId;
                                            if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.EFTDetailId)
                                                paymentSecondary.PaymentType = "CHECK";
                                            else if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.CreditCardDetailId)
                                                paymentSecondary.PaymentType = "CREDIT";
                                            else
                                                paymentSecondary.PaymentType = string.Empty;
                                            paymentSecondary.Amount = billingLegacy.SecondaryAmount;
                                            paymentSecondary.PaymentDate = settlement.ResponseDate;
                                            paymentSecondary.TransactionId = settlement.TraceCode;
                                            paymentSecondary.ApprovalCode = settlement.AuthorizationCode;
                                            mainDB.InsertPayment(paymentSecondary);

                                            MISLib.Objects.PurchaseHeader secPurchase = mainDB.GetPurchaseHeaderById(billingLegacy.SecondaryInvoiceContractId);
                                            if (secPurchase != null) {
                                                // Same rule as the primary invoice: the stored Paid
                                                // plus SecondaryAmount.
                                                double totSecPaid = MISLib.Utilities.Format.NCDbl(secDataTable.Rows[0]["Paid"]) +
                                                    billingLegacy.SecondaryAmount;
                                                secPurchase.Paid = totSecPaid;
                                                mainDB.UpdatePurchaseHeader(secPurchase);
                                            }

                                            // The balance left after the primary share: 300 − 100
                                            // = 200. A positive result means more dues are owed,
                                            // so a new DUES invoice for SecondaryAmount is
                                            // created.
                                            remainingBalance -= amountPaid;
                                            if (remainingBalance > 0) {
                                                // Dated now rather than on the settlement date, and
                                                // created unpaid and untaxed.
                                                MISLib.Objects.PurchaseHeader secondaryPurchase = new MISLib.Objects.PurchaseHeader();
                                                secondaryPurchase.MemberId = intRec_Num;
                                                secondaryPurchase.PurchaseDate = DateTime.Now;
                                                secondaryPurchase.PurchaseTime = DateTime.Now;
                                                secondaryPurchase.Discount = 0;
                                                secondaryPurchase.Paid = 0;
                                                secondaryPurchase.UserInfo = string.Empty;
                                                secondaryPurchase.PrimaryPayment = "DUES";
                                                secondaryPurchase.Net = billingLegacy.SecondaryAmount;
                                                secondaryPurchase.Gross = billingLegacy.SecondaryAmount;
                                                secondaryPurchase.Tax = 0;
                                                mainDB.InsertPurchaseHeader(secondaryPurchase);

                                                MISLib.Objects.PurchaseDetail secondaryDetail = new MISLib.Objects.PurchaseDetail();
                                                secondaryDetail.PurchaseId = secondaryPurchase.PurchaseId;
                                                secondaryDetail.Description = "DUES";
                                                secondaryDetail.Price = secondaryPurchase.Net;
                                                secondaryDetail.PurchaseDate = secondaryPurchase.PurchaseDate;
                                                secondaryDetail.Quantity = 1;
                                                secondaryDetail.QuantityActual = 1;
                                                secondaryDetail.Refunded = false;
                                                secondaryDetail.Taxable = false;
                                                mainDB.InsertPurchaseDetail(secondaryDetail);

                                                // Points the billing record at the new dues invoice,
                                                // so the next funded settlement's secondary share is
                                                // posted there.
                                                billingLegacy.SecondaryInvoiceContractId = secondaryPurchase.PurchaseId;
                                                mainDB.UpdateMemberBillingLegacy(billingLegacy);
                                            }
                                        }

                                     }

                                    // The member balance is refreshed only on this
                                    // existing-invoice path.
                                    this._mainForm.MemberBalanceUpdate(intRec_Num, null);
                                }
                            } else {
                                System.Windows.Forms.Application.DoEvents();
                            }
                        }
                        // Every settlement is saved here, whether or not it was funded and whether
                        // or not its customer id parsed.
                        MISLib.Billing.ACHDirect.DataLayer achdirectInsertDB = new MISLib.Billing.ACHDirect.DataLayer(_connectionString);
                        achdirectInsertDB.InsertSettleMent(settlement);
                        // Advanced only after the save, so the bar shows settlements that are
                        // fully handled.
                        this.pgStatus.Position += 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    this.lblStatus.Text = "FINISHED PROCESSING";
                    this.pgStatus.Visible = false;
                } else {
                    // No settlements were returned, so nothing is processed or saved.
                    MessageBox.Show("No Files To Download");
                    this.DialogResult = DialogResult.Cancel;
                }
            } catch (Exception ex) {
                // An exception ends the loop; settlements already saved and member changes already
                // written stay in place.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            } finally {
                this.DialogResult = DialogResult.OK;
            }
        }
    #endregion "METHOD"

    #region "OVERRIDES"
        /// <summary>
        /// Disposes the components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the status label above the progress bar in a fixed dialog with no control box,
        /// centred on screen, and wires the start handler.
        /// </summary>
        private void InitializeComponent() {
            this.pgStatus = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pgStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pgStatus
            // 
            this.pgStatus.Location = new System.Drawing.Point(16, 29);
            this.pgStatus.Name = "pgStatus";
            this.pgStatus.Size = new System.Drawing.Size(260, 18);
            this.pgStatus.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(16, 12);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Status:";
            // 
            // frmDownloadStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 64);
            this.ControlBox = false;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pgStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloadStatus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Download Status";
            this.Activated += new System.EventHandler(this.frmDownloadStatus_Activated);
            // Shown as well: without a window manager (Xvfb) the form is never activated.
            this.Shown += new System.EventHandler(this.frmDownloadStatus_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pgStatus.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    #endregion "OVERRIDES"
    }
}
