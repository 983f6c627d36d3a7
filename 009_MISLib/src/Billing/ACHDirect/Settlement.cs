/*
 * Holds one settlement result line and splits it into named fields. A caller sets SettleMentText
 * to a comma-separated line, then calls ParseCreditCard or ParseEFT to match the line's layout.
 * Each parse reads columns by fixed position, converts column 5 with _GetResponseDate and
 * overwrites only the fields its layout has. The two layouts share columns 0 to 5 and 11 to 12 and
 * differ in 6 to 10. The EFT layout adds an item description at 13, which moves every later column
 * one place right. PaymentType then maps the parsed record type to a payment kind.
 */
using System;

namespace MISLib.Billing.ACHDirect
{
    public class Settlement
    {
        #region private fields
        private int _settleMentId;
        /// <summary>
        /// Raw comma-separated line; it must be set before either parse method runs, or Split is
        /// called on null and throws NullReferenceException.
        /// </summary>
        private string _settleMentText;
        private string _recordType;
        private string _responseType;
        private string _responseCode;
        private string _responseDescription;
        private string _traceCode;
        private string _authorizationCode;
        /// <summary>
        /// Stays DateTime.MinValue when the date column is not exactly eight characters long.
        /// </summary>
        private DateTime _responseDate;
        /// <summary>
        /// Filled only by ParseEFT, as are _checkingSavings, _transitRoutingNumber, _accountNumber
        /// and _itemDescription.
        /// </summary>
        private string _debitCredit;
        private string _checkingSavings;
        private string _customerName;
        /// <summary>
        /// The four card fields are filled only by ParseCreditCard.
        /// </summary>
        private string _paymentCardType;
        private string _paymentCardNumber;
        private string _paymentCardExpiredMonth;
        private string _paymentCardExpiredYear;
        private string _transitRoutingNumber;
        private string _accountNumber;
        /// <summary>
        /// Kept as the raw text of column 11; it is never converted to a number here.
        /// </summary>
        private string _totalAmount;
        private string _addendaIndicator;
        private string _itemDescription;
        private string _externalCustomerId;
        private string _externalTransactionId;
        private string _externalTransactionId2;
        private string _additionalInfo;
        private string _customerAddress;
        private string _customerAddress2;
        private string _customerCity;
        private string _customerStateProv;
        private string _customerPostalCode;
        private string _customerCountryCode;
        private string _customerPhoneNumber;
        private string _customerEmailAddress;
        private string _transactionIndicator;
        private string _transactionSource;

        #endregion

        #region properties
        public int SettleMentId
        {
            set { _settleMentId = value; }
            get { return _settleMentId; }
        }

        public string SettleMentText
        {
            set { _settleMentText = value; }
            get { return _settleMentText; }
        }

        public string RecordType
        {
            set { _recordType = value; }
            get { return _recordType; }
        }

        public string ResponseType
        {
            set { _responseType = value; }
            get { return _responseType; }
        }

        public string ResponseCode
        {
            set { _responseCode = value; }
            get { return _responseCode; }
        }

        public string ResponseDescription
        {
            set { _responseDescription = value; }
            get { return _responseDescription; }
        }

        public string TraceCode
        {
            set { _traceCode = value; }
            get { return _traceCode; }
        }
        
        public string AuthorizationCode
        {
            set { _authorizationCode = value; }
            get { return _authorizationCode; }
        }

        public DateTime ResponseDate
        {
            set { _responseDate = value; }
            get { return _responseDate; }
        }

        public string DebitCredit
        {
            set { _debitCredit = value; }
            get { return _debitCredit; }
        }

        public string CheckingSavings
        {
            set { _checkingSavings = value; }
            get { return _checkingSavings; }
        }

        public string CustomerName
        {
            set { _customerName = value; }
            get { return _customerName; }
        }

        public string PaymentCardType
        {
            set { _paymentCardType = value; }
            get { return _paymentCardType; }
        }

        public string PaymentCardNumber
        {
            set { _paymentCardNumber = value; }
            get { return _paymentCardNumber; }
        }

        public string PaymentCardExpiredMonth
        {
            set { _paymentCardExpiredMonth = value; }
            get { return _paymentCardExpiredMonth; }
        }

        public string PaymentCardExpiredYear
        {
            set { _paymentCardExpiredYear = value; }
            get { return _paymentCardExpiredYear; }
        }

        /// <summary>
        /// Backed by _transitRoutingNumber, which ParseEFT fills from column 9.
        /// </summary>
        public string RoutingNumber
        {
            set { _transitRoutingNumber = value; }
            get { return _transitRoutingNumber; }
        }

        public string AccountNumber
        {
            set { _accountNumber = value; }
            get { return _accountNumber; }
        }

        public string TotalAmount
        {
            set { _totalAmount = value; }
            get { return _totalAmount; }
        }

        public string AddendaIndicator
        {
            set { _addendaIndicator = value; }
            get { return _addendaIndicator; }
        }

        public string ItemDescription
        {
            set { _itemDescription = value; }
            get { return _itemDescription; }
        }

        public string ExternalCustomerId
        {
            set { _externalCustomerId = value; }
            get { return _externalCustomerId; }
        }

        public string ExternalTransactionId
        {
            set { _externalTransactionId = value; }
            get { return _externalTransactionId; }
        }

        public string ExternalTransactionId2
        {
            set { _externalTransactionId2 = value; }
            get { return _externalTransactionId2; }
        }

        public string AdditionalInfo
        {
            set { _additionalInfo = value; }
            get { return _additionalInfo; }
        }

        public string CustomerAddress
        {
            set { _customerAddress = value; }
            get { return _customerAddress; }
        }

        public string CustomerAddress2
        {
            set { _customerAddress2 = value; }
            get { return _customerAddress2; }
        }

        public string CustomerCity
        {
            set { _customerCity = value; }
            get { return _customerCity; }
        }

        public string CustomerStateProv
        {
            set { _customerStateProv = value; }
            get { return _customerStateProv; }
        }

        public string CustomerPostalCode
        {
            set { _customerPostalCode = value; }
            get { return _customerPostalCode; }
        }

        public string CustomerCountryCode
        {
            set { _customerCountryCode = value; }
            get { return _customerCountryCode; }
        }

        public string CustomerPhoneNumber
        {
            set { _customerPhoneNumber = value; }
            get { return _customerPhoneNumber; }
        }

        public string CustomerEmailAddress
        {
            set { _customerEmailAddress = value; }
            get { return _customerEmailAddress; }
        }

        public string TransactionIndicator
        {
            set { _transactionIndicator = value; }
            get { return _transactionIndicator; }
        }

        public string TransactionSource
        {
            set { _transactionSource = value; }
            get { return _transactionSource; }
        }

        /// <summary>
        /// Read-only value taken from the record type, which both parse methods set from column 0.
        /// It yields CREDIT when that matches Utilities.CreditCardDetailId, CHECK when it matches
        /// Utilities.EFTDetailId, and an empty string for any other value.
        /// </summary>
        public string PaymentType
        {
            get
            {
                if (_recordType == Utilities.CreditCardDetailId)
                    return "CREDIT";
                else if (_recordType == Utilities.EFTDetailId)
                    return "CHECK";
                return string.Empty;
            }
        }
        #endregion

        #region methods
        /// <summary>
        /// Use for card lines. Fields of the EFT layout keep whatever they held before, so calling
        /// both parse methods on one object mixes values from the two layouts.
        /// </summary>
        public void ParseCreditCard()
        {
            this._ParseCreditCard();
        }

        /// <summary>
        /// Use for EFT lines; the card fields are left as they were.
        /// </summary>
        public void ParseEFT()
        {
            this._ParseEFT();
        }

        /// <summary>
        /// Needs at least 27 columns (indexes 0 to 26), or indexing throws
        /// IndexOutOfRangeException; any extra columns are ignored. A comma inside a value splits
        /// it and shifts every later column.
        /// </summary>
        private void _ParseCreditCard()
        {
            string dataLine = _settleMentText;
            string[] array = dataLine.Split(',');
            // Column 6 is the customer name and columns 7 to 10 are card type, number, expiry
            // month and expiry year.
            _recordType=array[0];
            _responseType=array[1];
            _responseCode=array[2];
            _traceCode=array[3];
            _authorizationCode=array[4];
            _responseDate=_GetResponseDate(array[5]);
            _customerName=array[6];
            _paymentCardType=array[7];
            _paymentCardNumber=array[8];
            _paymentCardExpiredMonth=array[9];
            _paymentCardExpiredYear=array[10];
            _totalAmount=array[11];
            _addendaIndicator=array[12];
            _externalCustomerId=array[13];
            _externalTransactionId=array[14];
            _externalTransactionId2=array[15];
            _additionalInfo=array[16];
            _customerAddress=array[17];
            _customerAddress2=array[18];
            _customerCity=array[19];
            _customerStateProv=array[20];
            _customerPostalCode=array[21];
            _customerCountryCode=array[22];
            _customerPhoneNumber=array[23];
            _customerEmailAddress=array[24];
            _transactionIndicator=array[25];
            _transactionSource=array[26];            
        }

        /// <summary>
        /// Needs at least 28 columns (indexes 0 to 27), one more than the card layout because item
        /// description sits at column 13.
        /// </summary>
        private void _ParseEFT()
        {
            string dataLine = _settleMentText;
            string[] array = dataLine.Split(',');
            _recordType = array[0];
            _responseType = array[1];
            _responseCode = array[2];
            _traceCode = array[3];
            _authorizationCode = array[4];
            _responseDate = _GetResponseDate(array[5]);
            // Columns 6 to 10 are debit/credit, checking/savings, customer name, routing number
            // and account number, so the name sits two columns later than in the card layout.
            _debitCredit = array[6];
            _checkingSavings = array[7];
            _customerName = array[8];
            _transitRoutingNumber = array[9];
            _accountNumber = array[10];
            _totalAmount = array[11];
            _addendaIndicator = array[12];            
            _itemDescription = array[13];
            _externalCustomerId = array[14];
            _externalTransactionId = array[15];
            _externalTransactionId2 = array[16];
            _additionalInfo = array[17];
            _customerAddress = array[18];
            _customerAddress2 = array[19];
            _customerCity = array[20];
            _customerStateProv = array[21];
            _customerPostalCode = array[22];
            _customerCountryCode = array[23];
            _customerPhoneNumber = array[24];
            _customerEmailAddress = array[25];
            _transactionIndicator = array[26];
            _transactionSource = array[27];
        }

        /// <summary>
        /// Expects year, month and day as four, two and two digits with no separators. Characters
        /// 0–3 become the year, 4–5 the month and 6–7 the day.
        /// </summary>
        private DateTime _GetResponseDate(string rawDate)
        {
            DateTime responseDate;
            if (rawDate.Length == 8)
            {
                int year, month, day;

                // Non-numeric text makes Convert.ToInt32 throw FormatException. An out-of-range
                // month or day makes the DateTime constructor throw ArgumentOutOfRangeException,
                // and neither is caught here.
                year = Convert.ToInt32(rawDate.Substring(0, 4));
                month = Convert.ToInt32(rawDate.Substring(4, 2));
                day = Convert.ToInt32(rawDate.Substring(6, 2));

                responseDate = new DateTime(year, month, day);
            }
            else
            {
                // Any other length, including an empty column, gives DateTime.MinValue rather than
                // an error.
                responseDate = DateTime.MinValue;
            }

            return responseDate;
        }
        #endregion
    }
        
}
