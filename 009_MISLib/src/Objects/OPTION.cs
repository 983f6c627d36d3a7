/*
 * Holds application settings. These are SMTP connection and sender details, a report email
 * destination, and a sales tax percentage. They also include a general and a female locker number
 * range with a prefix, and merchant credentials. Every property is a plain get/set except
 * SalesTaxDecimal, which derives a fraction from SalesTax.
 */
namespace MISLib.Objects
{
    public class Option
    {
        private string _smtpEmail;
        private string _smtpHost;
        private string _smtpUserName;
        private string _smtpPassword;
        /// <summary>
        /// Plain int, 0 when unset. If handed to Mail.Port, 0 keeps the mail library's default
        /// port.
        /// </summary>
        private int _smtpPort;
        /// <summary>
        /// Backs IsSSL; only a flag, with no protocol or mode stored alongside it.
        /// </summary>
        private bool _isSSl;
        /// <summary>
        /// Exposed as ReportDestination, not under the field's longer name.
        /// </summary>
        private string _emailReportDestination;
        /// <summary>
        /// Stored as a percentage, not a fraction; SalesTaxDecimal divides it by 100.
        /// </summary>
        private double _salesTax;
        private string _lockersPrefix;
        /// <summary>
        /// Each locker range is a From/To pair of ints. Nothing here checks that From is no greater
        /// than To, or that the two ranges don't overlap.
        /// </summary>
        private int _lockersFrom;
        private int _lockersTo;
        private int _lockersFemaleFrom;
        private int _lockersFemaleTo;

        /// <summary>
        /// Merchant fields are plain strings kept exactly as assigned, with no encoding or checks
        /// in this class.
        /// </summary>
        private string _merchantId;
        private string _merchantPassword;
        /// <summary>
        /// Free text; this class does not define which values are accepted.
        /// </summary>
        private string _merchantMode;
        private string _merchantHostName;
        private string _merchantUserName;
        private string _apiLoginId;
        private string _secureTransKey;

        public string SMTPEmail
        {
            get
            {
                return _smtpEmail;
            }
            set
            {
                _smtpEmail = value;
            }
        }

        public string SMTPHost
        {
            get
            {
                return _smtpHost;
            }
            set
            {
                _smtpHost = value;
            }
        }

        public string SMTPUserName
        {
            get
            {
                return _smtpUserName;
            }
            set
            {
                _smtpUserName = value;
            }
        }

        public string SMTPPassword
        {
            get
            {
                return _smtpPassword;
            }
            set
            {
                _smtpPassword = value;
            }
        }

        public int SMTPPort
        {
            get
            {
                return _smtpPort;
            }
            set
            {
                _smtpPort = value;
            }
        }

        public bool IsSSL
        {
            get
            {
                return _isSSl;
            }
            set
            {
                _isSSl = value;
            }
        }

        public string ReportDestination
        {
            get
            {
                return _emailReportDestination;
            }
            set
            {
                _emailReportDestination = value;
            }
        }

        public double SalesTax
        {
            get
            {
                return _salesTax;
            }
            set
            {
                _salesTax = value;
            }
        }

        /// <summary>
        /// Property names mix singular and plural (LockerFrom, LockersTo, LockerFemaleFrom,
        /// LockersFemaleTo); use them exactly as written.
        /// </summary>
        public int LockerFrom
        {
            get
            {
                return _lockersFrom;
            }
            set
            {
                _lockersFrom = value;
            }
        }

        public int LockersTo
        {
            get
            {
                return _lockersTo;
            }
            set
            {
                _lockersTo = value;
            }
        }

        public int LockerFemaleFrom
        {
            get
            {
                return _lockersFemaleFrom;
            }
            set
            {
                _lockersFemaleFrom = value;
            }
        }

        public int LockersFemaleTo
        {
            get
            {
                return _lockersFemaleTo;
            }
            set
            {
                _lockersFemaleTo = value;
            }
        }

        /// <summary>
        /// Only stored here; this class builds no locker label from the prefix and the ranges.
        /// </summary>
        public string LockersPrefix
        {
            get
            {
                return _lockersPrefix;
            }
            set
            {
                _lockersPrefix = value;
            }
        }

        public string MerchantId
        {
            get
            {
                return _merchantId;
            }
            set
            {
                _merchantId = value;
            }
        }

        public string MerchantPassword
        {
            get
            {
                return _merchantPassword;
            }
            set
            {
                _merchantPassword = value;
            }

        }

        public string MerchantMode
        {
            get
            {
                return _merchantMode;
            }
            set
            {
                _merchantMode = value;
            }
        }

        public string MerchantHostName
        {
            get
            {
                return _merchantHostName;
            }
            set
            {
                _merchantHostName = value;
            }
        }

        public string MerchantUserName
        {
            get
            {
                return _merchantUserName;
            }
            set
            {
                _merchantUserName = value;
            }
        }

        public string APILoginId
        {
            get
            {
                return _apiLoginId;
            }
            set
            {
                _apiLoginId = value;
            }
        }

        public string SecureTransKey
        {
            get
            {
                return _secureTransKey;
            }
            set
            {
                _secureTransKey = value;
            }
        }

        /// <summary>
        /// Derived on each read, with no setter. Example: SalesTax 7.25 gives 0.0725, and 100.00
        /// times that is 7.25. A SalesTax of 0 gives 0.
        /// </summary>
        public double SalesTaxDecimal
        {
            get
            {
                return _salesTax/100.0;
            }
        }
    }
}
