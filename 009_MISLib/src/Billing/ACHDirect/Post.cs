/*
 * Builds plain-text transaction requests from values set on one object. A caller fills the
 * properties it needs and then calls one Get method. Every Get method writes key=value lines, each
 * ended by Environment.NewLine through AppendLine. The lines start with merchant id, password and
 * a numeric type from the nested enum, and the text ends with the bare marker endofdata. The
 * methods only read the fields, so one instance can produce several messages. Unset strings print
 * as an empty value after the equals sign, and unset numbers print as zero.
 */
using System;
using System.Text;
using MISLib.Utilities;

namespace MISLib.Billing.ACHDirect
{
    public class Post
    {
        /// <summary>
        /// Transaction codes reach pg_transaction_type through Convert.ToInt32, so the number is
        /// what goes into the message; for example, EFTVoid becomes 24. Inside Post this nested
        /// enum hides the namespace-level TransactionType class of the same name.
        /// </summary>
        public enum TransactionType : int
        {
            EFTSale = 20,
            EFTCredit = 23,
            EFTVoid = 24,
            CCSale = 10,
            CCCredit = 13,
            CCVoid = 14,
            RecurrDelete = 42,
            /// <summary>
            /// The alias names carry no numbers of their own. CreditCardSale and CREDIT equal
            /// CCSale (10), and ElectronicCheckDebit and ACHCREDIT equal EFTSale (20), so ToString
            /// on 10 or 20 may give any one of the names that share it.
            /// </summary>
            CreditCardSale = CCSale, ElectronicCheckDebit = EFTSale, CREDIT = CCSale, ACHCREDIT = EFTSale,
        }

        /// <summary>
        /// Merchant id and password go, in that order, into the first two lines of every message.
        /// </summary>
        private String _merchantId;
        private String _password;
        private String _firstName;
        private String _lastName;
        /// <summary>
        /// Written with ToString("F"); GetEFTRecurring has a traced value.
        /// </summary>
        private double _totalAmount;
        /// <summary>
        /// Kept apart from _totalAmount: the recurring builders send both, the total as
        /// pg_total_amount and this one as pg_schedule_recurring_amount.
        /// </summary>
        private double _scheduledAmount;
        /// <summary>
        /// Left unset it is DateTime.MinValue, which the recurring builders still format and send.
        /// </summary>
        private DateTime _scheduledStartDate;
        private int _scheduledQuantity;
        private String _scheduledFrequency;
        /// <summary>
        /// Read only by the two void builders. The trace code is also the sole reference that
        /// GetRecurDelete sends.
        /// </summary>
        private String _originalAuthorizationCode;
        private String _originalTraceCode;
        /// <summary>
        /// An int, so an unset consumer id is sent as 0 rather than as an empty value.
        /// </summary>
        private int _consumerId;
        private String _transactionId;
        /// <summary>
        /// The four merchant data strings and _taxable travel together as one pipe-joined
        /// ecom_walletid value, and only the two recurring builders send it.
        /// </summary>
        private String _merchantData1;
        private String _merchantData2;
        private String _merchantData3;
        private String _merchantData4;
        /// <summary>
        /// Stored as an int and printed as digits in the fifth wallet slot.
        /// </summary>
        private int _taxable;
        /// <summary>
        /// Sent as pg_cc_swipe_data by the WithSwipe, WithOutSwipe, SaleBill and card credit
        /// builders, but not by the card recurring one. The EFT builders never read it.
        /// </summary>
        private String _swipe;
        /// <summary>
        /// Card builders send _creditCardPaymentToken as pg_payment_method_id, and EFT builders
        /// send _checkingAccountPaymentToken under the same key.
        /// </summary>
        private String _creditCardPaymentToken;
        private String _checkingAccountPaymentToken;

        public String MerchantId
        {
            set { _merchantId = value; }
            get { return _merchantId; }            
        }

        public String Password
        {
            set { _password = value; }
            get { return _password; }
        }

        public String FirstName
        {
            set { _firstName = value; }
            get { return _firstName; }
        }

        public String LastName
        {
            set { _lastName = value; }
            get { return _lastName; }
        }

        public double TotalAmount
        {
            set { _totalAmount = value; }
            get { return _totalAmount; }
        }

        public double ScheduledAmount
        {
            set { _scheduledAmount = value; }
            get { return _scheduledAmount; }
        }

        public DateTime ScheduledStartDate
        {
            set { _scheduledStartDate = value; }
            get { return _scheduledStartDate; }
        }

        public int ScheduledQuantity
        {
            set { _scheduledQuantity = value; }
            get { return _scheduledQuantity; }
        }

        /// <summary>
        /// The shortened property name backs _scheduledFrequency. The text is sent as-is, with no
        /// check on its value.
        /// </summary>
        public String ScheduledFreq
        {
            set { _scheduledFrequency = value; }
            get { return _scheduledFrequency; }
        }

        public int ConsumerId
        {
            set { _consumerId = value; }
            get { return _consumerId; }
        }

        public String TransactionId
        {
            set { _transactionId = value; }
            get { return _transactionId; }
        }

        public String OriginalAuthorizationCode
        {
            set { _originalAuthorizationCode = value; }
            get { return _originalAuthorizationCode; }
        }

        public String OriginalTraceCode
        {
            set { _originalTraceCode = value; }
            get { return _originalTraceCode; }
        }

        public String MerchantData1
        {
            set { _merchantData1 = value; }
            get { return _merchantData1; }
        }

        public String MerchantData2
        {
            set { _merchantData2 = value; }
            get { return _merchantData2; }
        }

        public String MerchantData3
        {
            set { _merchantData3 = value; }
            get { return _merchantData3; }
        }

        public String MerchantData4
        {
            set { _merchantData4 = value; }
            get { return _merchantData4; }
        }

        public int Taxable
        {
            set { _taxable = value; }
            get { return _taxable; }
        }

        public String Swipe
        {
            set { _swipe = value; }
            get { return _swipe; }
        }

        public String CreditCardPaymentToken
        {
            set { _creditCardPaymentToken = value; }
            get { return _creditCardPaymentToken; }
        }

        public String CheckingAccountPaymentToken
        {
            set { _checkingAccountPaymentToken = value; }
            get { return _checkingAccountPaymentToken; }
        }

        /// <summary>
        /// Builds an EFT sale (type 20) that also sets up a schedule. Beyond the sale fields it
        /// adds the wallet string, the order id and four pg_schedule lines. Unset schedule fields
        /// still go out: quantity as 0, the date from DateTime.MinValue and frequency as an empty
        /// value.
        /// </summary>
        public String GetEFTRecurring()
        {
            StringBuilder sb = new StringBuilder();

            // Every builder opens with these same three lines in this order.
            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.EFTSale)));
            // Fixed-point format with the culture's default decimal count. Under en-US, 12.5 gives
            // 12.50 and 19.999 rounds to 20.00.
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));
            // Five values are joined by pipes in a fixed order. For example, data A, B, null, null
            // and taxable 1 give A|B|||1, so only the slot positions tell the values apart.
            sb.AppendLine(String.Format("{0}={1}", "ecom_walletid", String.Format("{0}|{1}|{2}|{3}|{4}"
                                                                            , _merchantData1, _merchantData2, _merchantData3, _merchantData4, _taxable)));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));
            // TransactionId is sent as ecom_consumerorderid only by the two Bill builders and the
            // two recurring builders.
            sb.AppendLine(String.Format("{0}={1}", "ecom_consumerorderid", _transactionId));
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _checkingAccountPaymentToken));
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_quantity", _scheduledQuantity));
            // Month, then day, then four-digit year, each zero-padded.
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_start_date", _scheduledStartDate.ToString("MM/dd/yyyy")));
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_frequency", _scheduledFrequency));
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_recurring_amount", _scheduledAmount.ToString("F")));            
            // Append, not AppendLine, so endofdata ends the text with no trailing newline.
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Card sale (type 10) built from the card token plus the Swipe value. It sends no order id
        /// and no wallet data.
        /// </summary>
        public String GetCreditCardSaleWithSwipe()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.CCSale)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));            
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));            
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _creditCardPaymentToken));
            sb.AppendLine(String.Format("{0}={1}", "pg_cc_swipe_data", _swipe));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Card sale (type 10) keyed on the card token. Like the other card sale builders, it
        /// writes Swipe into pg_cc_swipe_data, which is empty when Swipe is null.
        /// </summary>
        public String GetCreditCardSaleWithOutSwipe()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.CCSale)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));            
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));                                  
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _creditCardPaymentToken));
            sb.AppendLine(String.Format("{0}={1}", "pg_cc_swipe_data", _swipe));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Card sale (type 10) that also sends TransactionId as ecom_consumerorderid, placed just
        /// before the payment token.
        /// </summary>
        public String GetCreditCardSaleBill()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.CCSale)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));           
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));
            sb.AppendLine(String.Format("{0}={1}", "ecom_consumerorderid", _transactionId));                        
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _creditCardPaymentToken));
            sb.AppendLine(String.Format("{0}={1}", "pg_cc_swipe_data", _swipe));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// EFT sale (type 20) with the checking token as payment method. It has no swipe, order id
        /// or wallet lines.
        /// </summary>
        public String GetEFTSale()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.EFTSale)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));            
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));            
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _checkingAccountPaymentToken));                        
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Same lines as GetEFTSale plus ecom_consumerorderid from TransactionId, placed after
        /// pg_consumer_id.
        /// </summary>
        public String GetEFTSaleBill()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.EFTSale)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));
            sb.AppendLine(String.Format("{0}={1}", "ecom_consumerorderid", _transactionId));            
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _checkingAccountPaymentToken));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Card counterpart of GetEFTRecurring, with the same lines in the same order. Only two
        /// things differ: the type is 10 and pg_payment_method_id holds the card token.
        /// </summary>
        public String GetCreditCardRecurring()
        {
            StringBuilder sb = new StringBuilder();            

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.CCSale)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));
            sb.AppendLine(String.Format("{0}={1}", "ecom_walletid", String.Format("{0}|{1}|{2}|{3}|{4}"
                                                                            , _merchantData1, _merchantData2, _merchantData3, _merchantData4, _taxable)));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));
            sb.AppendLine(String.Format("{0}={1}", "ecom_consumerorderid", _transactionId));            
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _creditCardPaymentToken));
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_quantity", _scheduledQuantity));
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_start_date", _scheduledStartDate.ToString("MM/dd/yyyy")));
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_frequency", _scheduledFrequency));
            sb.AppendLine(String.Format("{0}={1}", "pg_schedule_recurring_amount", _scheduledAmount.ToString("F")));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Void (type 24) identified only by the original authorization code and trace number.
        /// Amount, names and tokens are not sent, so those two properties and the credentials are
        /// all that matter here.
        /// </summary>
        public String GetEFTVoid()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.EFTVoid)));
            sb.AppendLine(String.Format("{0}={1}", "pg_original_authorization_code", _originalAuthorizationCode));
            sb.AppendLine(String.Format("{0}={1}", "pg_original_trace_number", _originalTraceCode));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// EFT credit (type 23) with the same lines as GetEFTSale; only the type number differs.
        /// </summary>
        public String GetEFTCredit()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.EFTCredit)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));            
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));                                    
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _checkingAccountPaymentToken));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Card void (type 14) with the same two reference lines as GetEFTVoid.
        /// </summary>
        public String GetCreditCardVoid()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.CCVoid)));
            sb.AppendLine(String.Format("{0}={1}", "pg_original_authorization_code", _originalAuthorizationCode));
            sb.AppendLine(String.Format("{0}={1}", "pg_original_trace_number", _originalTraceCode));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Card credit (type 13) with the same lines as GetCreditCardSaleWithSwipe, apart from the
        /// type number.
        /// </summary>
        public String GetCreditCardCredit()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.CCCredit)));
            sb.AppendLine(String.Format("{0}={1}", "pg_total_amount", _totalAmount.ToString("F")));            
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_first", _firstName));
            sb.AppendLine(String.Format("{0}={1}", "ecom_billto_postal_name_last", _lastName));
            sb.AppendLine(String.Format("{0}={1}", "pg_consumer_id", _consumerId));                        
            sb.AppendLine(String.Format("{0}={1}", "pg_payment_method_id", _creditCardPaymentToken));
            sb.AppendLine(String.Format("{0}={1}", "pg_cc_swipe_data", _swipe));            
            sb.Append("endofdata");

            return sb.ToString();
        }

        /// <summary>
        /// Recurrence delete (type 42). The original trace number is the only reference sent, so
        /// OriginalTraceCode must be set; OriginalAuthorizationCode is ignored here.
        /// </summary>
        public String GetRecurDelete()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(String.Format("{0}={1}", "pg_merchant_id", _merchantId));
            sb.AppendLine(String.Format("{0}={1}", "pg_password", _password));
            sb.AppendLine(String.Format("{0}={1}", "pg_transaction_type", Convert.ToInt32(TransactionType.RecurrDelete)));            
            sb.AppendLine(String.Format("{0}={1}", "pg_original_trace_number", _originalTraceCode));
            sb.Append("endofdata");

            return sb.ToString();
        }        
    }
}
