/*
 * Records a credit against a purchase. The dialog shows the amount and lets the user pick a tender
 * type. On Check Out it can first run a card sale or an electronic check debit through a secure
 * web pay dialog, and it records nothing unless that succeeds. When it goes ahead, it inserts a
 * negative payment row, reads the new payment id back on the same connection, lowers the purchase
 * header's Paid total, updates the invoice form's focused grid row to match, refreshes the member
 * balance and may print receipts. The receipt and the Print Summary query both look up the payment
 * id saved at checkout, so summary printing is enabled only after checkout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantage.Data.Provider;
using Microsoft.Win32;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace MIS
{
    public class FrmApplyCredit : Form
    {
        
        frmMain MAINFORM;
        FrmMemberProfile MEMBERPROFILE;
        private Label label1;
        private Label lblPaidAmount;
        private Label lblTitle;
        private DevExpress.XtraEditors.TextEdit TxtPaymentAmount;
        private DevExpress.XtraEditors.SimpleButton CmdPrintSummary;
        private DevExpress.XtraEditors.SimpleButton CmdCheckOut;
		private double _paid = 0.0;
		private int _purchaseId = -1;
		/// <summary>
		/// Stays -1 until checkout reads back the auto-increment id of the inserted payment; the
		/// receipt and summary queries filter on this value.
		/// </summary>
		private int _paymentId = -1;
		private int _memberId = -1;
		private string _trackData = "";
		private System.Data.DataRow  DR = null;
		private FrmInvoices INVOICEFORM = null;
		public AdsCommand UpdateMemberBalance;
        private Label lblPaymentType;
		public AdsCommand InsertPayment;
		public AdsCommand UpdatePaid;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.ComboBoxEdit CmbPayType;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// paidAmount fills both the Paid label and the editable credit box with two decimals, so
        /// 12.5 shows as 12.50. All three commands are bound to the main form's shared connection,
        /// which must stay usable while this form is open. Index 0 preselects CASH.
        /// </summary>
        public FrmApplyCredit(System.Data.DataRow dr, double paidAmount, frmMain mainform, int IPURCHASEID, int IMEMBERID, FrmMemberProfile memberprofile, FrmInvoices invoiceform)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			DR = dr;
			_paid = Convert.ToDouble(paidAmount.ToString());
			MAINFORM = mainform;
			_purchaseId = IPURCHASEID;
			_memberId = IMEMBERID;
            MEMBERPROFILE = memberprofile;
			INVOICEFORM = invoiceform;
			
			lblPaidAmount.Text = paidAmount.ToString("#0.00");
			TxtPaymentAmount.Text = paidAmount.ToString("#0.00");

            InsertPayment.Connection = MAINFORM.MainConnection;
			UpdateMemberBalance.Connection = MAINFORM.MainConnection;
			UpdatePaid.Connection = MAINFORM.MainConnection;
			CmbPayType.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmApplyCredit));
            this.label1 = new System.Windows.Forms.Label();
            this.lblPaidAmount = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.TxtPaymentAmount = new DevExpress.XtraEditors.TextEdit();
            this.CmdPrintSummary = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCheckOut = new DevExpress.XtraEditors.SimpleButton();
            this.UpdateMemberBalance = new Advantage.Data.Provider.AdsCommand();
            this.lblPaymentType = new System.Windows.Forms.Label();
            this.InsertPayment = new Advantage.Data.Provider.AdsCommand();
            this.UpdatePaid = new Advantage.Data.Provider.AdsCommand();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.CmbPayType = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPaymentAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "Paid:";
            // 
            // lblPaidAmount
            // 
            this.lblPaidAmount.Location = new System.Drawing.Point(106, 46);
            this.lblPaidAmount.Name = "lblPaidAmount";
            this.lblPaidAmount.Size = new System.Drawing.Size(122, 16);
            this.lblPaidAmount.TabIndex = 15;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(16, 71);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(98, 14);
            this.lblTitle.TabIndex = 16;
            this.lblTitle.Text = "Credit:";
            // 
            // TxtPaymentAmount
            // 
            this.TxtPaymentAmount.EditValue = "";
            this.TxtPaymentAmount.Location = new System.Drawing.Point(106, 68);
            this.TxtPaymentAmount.Name = "TxtPaymentAmount";
            this.TxtPaymentAmount.Properties.DisplayFormat.FormatString = "#0.00";
            this.TxtPaymentAmount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPaymentAmount.Properties.EditFormat.FormatString = "#0.00";
            this.TxtPaymentAmount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPaymentAmount.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtPaymentAmount.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPaymentAmount.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtPaymentAmount.Size = new System.Drawing.Size(122, 20);
            this.TxtPaymentAmount.TabIndex = 17;
            // 
            // CmdPrintSummary
            // 
            this.CmdPrintSummary.Enabled = false;
            this.CmdPrintSummary.Location = new System.Drawing.Point(132, 102);
            this.CmdPrintSummary.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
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
            this.CmdCheckOut.Location = new System.Drawing.Point(12, 102);
            this.CmdCheckOut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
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
            this.UpdateMemberBalance.Parameters.Add(new Advantage.Data.Provider.AdsParameter("paid", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((System.Byte)(19)), ((System.Byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.UpdateMemberBalance.Parameters.Add(new Advantage.Data.Provider.AdsParameter("memberid", System.Data.DbType.Int32, -1));
            // 
            // lblPaymentType
            // 
            this.lblPaymentType.AutoSize = true;
            this.lblPaymentType.Location = new System.Drawing.Point(16, 20);
            this.lblPaymentType.Name = "lblPaymentType";
            this.lblPaymentType.Size = new System.Drawing.Size(64, 13);
            this.lblPaymentType.TabIndex = 0;
            this.lblPaymentType.Text = "Credit Type:";
            // 
            // InsertPayment
            // 
            this.InsertPayment.CommandText = resources.GetString("InsertPayment.CommandText");
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 20));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((System.Byte)(19)), ((System.Byte)(4)), "", System.Data.DataRowVersion.Current, null));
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
            this.UpdatePaid.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Paid", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((System.Byte)(19)), ((System.Byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.UpdatePaid.Parameters.Add(new Advantage.Data.Provider.AdsParameter("purchaseID", System.Data.DbType.Int32, -1));
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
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
            // 
            // FrmApplyCredit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(237, 143);
            this.Controls.Add(this.CmbPayType);
            this.Controls.Add(this.CmdPrintSummary);
            this.Controls.Add(this.CmdCheckOut);
            this.Controls.Add(this.TxtPaymentAmount);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblPaidAmount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPaymentType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmApplyCredit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Apply Credit";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPayment_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.TxtPaymentAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbPayType.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void FrmPayment_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The commands are disposed on close, so no checkout can run once the form has closed.
			InsertPayment.Dispose();
			UpdateMemberBalance.Dispose();
			UpdatePaid.Dispose();
		}

		private void CmdCheckOut_Click(object sender, System.EventArgs e)
		{
           //CC Sale = 13  ECheck = 23

            bool _continue = true;
		    MISLib.Billing.ACHDirect.Response response = null;

            // GetPaymentType maps the combo's tender code to a category. Only CREDIT and CHECK can
            // go to the gateway, and only when the matching Options flag in the first Options row
            // is set. Any other tender, or a cleared flag, leaves _continue true and response
            // null.
            switch (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()))
            {
                case "CREDIT":
                    if (MISLib.Utilities.Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["CCProcess"]))
                    {
                        response = _ProcessCreditCardPayment();
                        // A null response means the web pay dialog did not return OK, so nothing
                        // is recorded.
                        if (response == null)
                        {
                            _continue = false;
                        }
                        else
                        {
                            if (response.IsApproved)
                                _continue = true;
                            else
                            {
                                _continue = false;
                                // A declined transaction shows the gateway's description and
                                // records nothing.
                                MessageBox.Show(response.ResponseDescription);
                            }
                        }
                    }
                    break;
                case "CHECK":
                    if (MISLib.Utilities.Format.NCBool(MAINFORM.DSMain.Tables["Options"].Rows[0]["ProcessECheck"]))
                    {
                        response = _ProcessElectronicCheck();
                        if (response == null)
                        {
                            _continue = false;
                        }
                        else
                        {
                            if (response.IsApproved)
                                _continue = true;
                            else
                            {
                                _continue = false;
                                MessageBox.Show(response.ResponseDescription);
                            }
                        }
                    }
                    break;
            }
            
            if (_continue)
		    {
				
				InsertPayment.Parameters["p1"].Value = _purchaseId;
                InsertPayment.Parameters["p2"].Value = MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString().ToUpper());
				// The credit is stored as a negative payment, so entering 20 writes -20. The
				// credit box text must parse as a number here and in the later conversions.
				InsertPayment.Parameters["p3"].Value = (Convert.ToDouble(TxtPaymentAmount.Text) * -1);
				InsertPayment.Parameters["p4"].Value = MAINFORM.sFullNameLoggedIn;
                // Fields p5 through p9 get empty text and a null date in every branch.
                switch (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()))
                {
                    case "CREDIT":
                        InsertPayment.Parameters["p5"].Value = string.Empty;
						InsertPayment.Parameters["p6"].Value = DBNull.Value;
						InsertPayment.Parameters["p7"].Value = "";
						InsertPayment.Parameters["p8"].Value = "";
						InsertPayment.Parameters["p9"].Value = "";
                        break;
                    case "CHECK":
						InsertPayment.Parameters["p5"].Value = "";
						InsertPayment.Parameters["p6"].Value = DBNull.Value;
						InsertPayment.Parameters["p7"].Value = string.Empty;
						InsertPayment.Parameters["p8"].Value = string.Empty;
						InsertPayment.Parameters["p9"].Value = string.Empty;
                        break;
                    default:
						InsertPayment.Parameters["p5"].Value = "";
						InsertPayment.Parameters["p6"].Value = DBNull.Value;
						InsertPayment.Parameters["p7"].Value = "";
						InsertPayment.Parameters["p8"].Value = "";
						InsertPayment.Parameters["p9"].Value = "";
                        break;
                }
				// The gateway authorization code, trace number and invoice id are stored only when
				// a gateway response exists; otherwise they are empty.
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
				
				InsertPayment.ExecuteNonQuery();
				// LASTAUTOINC(CONNECTION) returns the last auto-increment value created on this
				// connection. It must run right after the insert, on the same MainConnection, to
				// get this payment's id. If nothing comes back, _paymentId keeps its earlier
				// value.
				AdsCommand AutInc = new AdsCommand("Select LASTAUTOINC(CONNECTION) From System.Iota", MAINFORM.MainConnection);
				object Out = AutInc.ExecuteScalar();
				if (Out != null && Out != DBNull.Value)
					_paymentId = Convert.ToInt32(Out);
				AutInc.Dispose();

				// Adding the negated amount lowers the header's Paid total by the credit.
				UpdatePaid.Parameters["Paid"].Value = (Convert.ToDouble(TxtPaymentAmount.Text) * -1);
				UpdatePaid.Parameters["purchaseID"].Value = _purchaseId;
				UpdatePaid.ExecuteNonQuery();

                System.Data.DataRow dr = INVOICEFORM.ViewInvoices.GetDataRow(INVOICEFORM.ViewInvoices.FocusedRowHandle);
				// The focused invoice row is updated to match the database without a reload. With
				// Net 100, Paid 60 and a credit of 20, Paid becomes 40 and Balance becomes 60.
				// This relies on the focused row being the purchase being credited.
				dr["Paid"] = ((Convert.ToDouble(TxtPaymentAmount.Text) * -1) + Convert.ToDouble(dr["Paid"]));
				dr["Balance"] = (Convert.ToDouble(dr["Net"]) - Convert.ToDouble(dr["Paid"]));
				dr.EndEdit();

				// The member balance refresh is skipped when no member id was given (-1).
				if (_memberId > -1)
				{
					MAINFORM.MemberBalanceUpdate(_memberId, MEMBERPROFILE);
				}

				PrintReceipt(response);

				// Disabling Check Out stops a second credit from being recorded in this dialog.
				// Print Summary depends on the _paymentId just stored.
				CmdCheckOut.Enabled = false;
				CmdPrintSummary.Enabled = true;
			}
		}

        private void PrintReceipt(MISLib.Billing.ACHDirect.Response response)
		{
			// Nothing prints unless the PrintReceipt option in the first Options row is true.
			if (Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["PrintReceipt"]))
			{
				// Balance is the purchase's net minus the sum of all its payments, with credits
				// counted as negatives. FullName falls back to WALK-IN when the last, first and
				// middle names all trim to empty, as for a purchase with no member.
				AdsDataAdapter DA = new AdsDataAdapter("Select p.UserInfo,p.Amount,p.PaymentDate,(Select subph.net - Sum(p.Amount) From Payments p Inner Join PurchaseHeader subph on subph.Purchase_ID = p.PurchaseID Where PH.Purchase_ID = p.PurchaseID group by subph.net) as Balance,m.MEM_ID_USER," +
						"IIF(TRIM(ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '','WALK-IN',TRIM(ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName " +
						"From Payments P Left Outer Join PurchaseHeader PH " +
						"On P.PurchaseID = PH.Purchase_ID " +
						"Left Outer Join Members M " +
						"On PH.Member_ID = M.MEM_ID " +
						"Where P.PaymentID = " + _paymentId, MAINFORM.MainConnection);
				System.Data.DataSet DS = new System.Data.DataSet();
				DA.Fill(DS);
				DA.SelectCommand.Dispose();
				
				RegistryKey RK = null;
				// The receipt printer name is read from HKLM\SOFTWARE\MIS, opened read-only.
				RK = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE");
				RegistryKey r = RK.OpenSubKey("MIS");
				object oRk = r != null ? r.GetValue("PrinterReceipt") : null;
				// An empty printer name is passed on when the registry value is absent.
				string SelectedPrinter = "";
				MISLib.DataLayer DL = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);

				if (oRk != null)
					SelectedPrinter = oRk.ToString();

                // Non-card tenders get one plain receipt. Card credits print a receipt and a
                // separate signature copy, and both show the last four card digits from the
                // gateway response.
                if (MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()) != "CREDIT")
				{
                    Reports.ReceiptPayment report = new Reports.ReceiptPayment(false, MAINFORM.DSMain.Tables["Company"].Rows[0], DS, MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), SelectedPrinter, DL.GetPrintingMargins());
					report.Print();
					report.Dispose();
				}
				else
				{
                    Reports.ReceiptPaymentCredit report = new Reports.ReceiptPaymentCredit(false, MAINFORM.DSMain.Tables["Company"].Rows[0], DS, MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), SelectedPrinter, response.LastFour, DL.GetPrintingMargins());
					report.Print();
					report.Dispose();
                    Reports.ReceiptPaymentCreditSignature repsig = new Reports.ReceiptPaymentCreditSignature(false, MAINFORM.DSMain.Tables["Company"].Rows[0], DS, MISLib.Billing.ACHDirect.Utilities.GetPaymentType(CmbPayType.EditValue.ToString()), SelectedPrinter, response.LastFour, DL.GetPrintingMargins());
					repsig.Print();
					repsig.Dispose();
				}
			}
		}
        
        private void CmdPrintSummary_Click(object sender, System.EventArgs e)
		{
            // This uses the same payment lookup as the receipt, but the name is prefixed with the
            // member's user id and a dash. With no id and no names the trimmed result is just '-',
            // which is replaced by WALK-IN. The report opens as a preview instead of printing
            // directly.
            AdsDataAdapter DA = new AdsDataAdapter("Select p.UserInfo,p.Amount,p.PaymentDate,(Select subph.net - Sum(p.Amount) From Payments p Inner Join PurchaseHeader subph on subph.Purchase_ID = p.PurchaseID Where PH.Purchase_ID = p.PurchaseID group by subph.net) as Balance,IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName " +
                    "From Payments P Left Outer Join PurchaseHeader PH " +
                    "On P.PurchaseID = PH.Purchase_ID " +
                    "Left Outer Join Members M " +
                    "On PH.Member_ID = M.MEM_ID " +
                    "Where P.PaymentID = " + _paymentId, MAINFORM.MainConnection);
            System.Data.DataSet DS = new System.Data.DataSet();
            DA.Fill(DS);
            DA.SelectCommand.Dispose();
		    Reports.PaymentReport report = new Reports.PaymentReport(MAINFORM.DSMain.Tables["Company"].Rows[0], DS);
            report.ShowPreviewDialog();
		    report.Dispose();
        }

        public MISLib.Billing.ACHDirect.Response _ProcessCreditCardPayment()
        {
            MISLib.Company.DataLayer DLCompany = new MISLib.Company.DataLayer(MAINFORM.MainConnection.ConnectionString);
			MISLib.Objects.Option myOption = DLCompany.GetOption();
            // Opens the secure web pay dialog for a card sale of the credit box amount, using
            // gateway options from the company data layer. It returns the dialog's response on OK
            // and null on any other result.
            frmSecureWebPay webPay = new frmSecureWebPay(myOption, Convert.ToDouble(TxtPaymentAmount.Text), MISLib.Billing.ACHDirect.Post.TransactionType.CreditCardSale);
            if (webPay.ShowDialog() == DialogResult.OK)
                return webPay.SecureWebPayResponse;
            
            return null;
        }

        public MISLib.Billing.ACHDirect.Response _ProcessElectronicCheck()
        {
            MISLib.Company.DataLayer DLCompany = new MISLib.Company.DataLayer(MAINFORM.MainConnection.ConnectionString);
			MISLib.Objects.Option myOption = DLCompany.GetOption();
            // Follows the same flow as the card path but posts an electronic check debit.
            frmSecureWebPay webPay = new frmSecureWebPay(myOption, Convert.ToDouble(TxtPaymentAmount.Text),MISLib.Billing.ACHDirect.Post.TransactionType.ElectronicCheckDebit);
            if (webPay.ShowDialog() == DialogResult.OK)
                return webPay.SecureWebPayResponse;

            return null;
        }
    }
}
