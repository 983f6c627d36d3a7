/*
 * Reads and writes payment settlement records in the Settlements table and response codes in
 * EFTResponseCodes through the Advantage data provider, and also serves fixed lookup lists of
 * transaction, account, card and frequency kinds built in memory. Each public method forwards to a
 * private worker of the same name with a leading underscore. Every database worker opens its own
 * connection from the stored connection string, runs one parameterised statement, and closes the
 * connection in a finally block, so no connection is held between calls. The connection string
 * must be set, by constructor or property, before any database method runs; the in-memory lists
 * need none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Advantage.Data.Provider;
using MISLib.Utilities;
using MISLib.Objects;

namespace MISLib.Billing.ACHDirect
{
    /// <summary>
    /// Its only state is the connection string; it keeps no open connection and no cached rows, so
    /// the public methods can be called in any order on one instance.
    /// </summary>
    public class DataLayer
    {
        #region Members

        /// <summary>
        /// Read afresh by each database worker when it builds its connection, so a change through
        /// the property takes effect on the next call.
        /// </summary>
        private string _connectionString;

        #endregion
        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
            set
            {
                _connectionString = value;
            }
        }
        /// <summary>
        /// The parameterless constructor leaves the string null, so when it is used
        /// ConnectionString must be assigned before any query or insert.
        /// </summary>
        public DataLayer(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public DataLayer()
        {

        }
        /// <summary>
        /// Returns a list of all the ach transfer responses from the database
        /// </summary>
        public List<Settlement> GetSettlements()
        {
            // Rows come back newest ResponseDate first; an empty table gives an empty list, not
            // null.
            return _GetSettlements();
        }

        /// <summary>
        /// Filters on the MemId column; a member with no settlements gets an empty list.
        /// </summary>
        public List<Settlement> GetSettlementsByMember(int memberId)
        {
            return _GetSettlementsByMember(memberId);
        }

        /// <summary>
        /// Exact match on TraceCode, newest first; the query sets no limit, so several rows can
        /// come back for one trace.
        /// </summary>
        public List<Settlement> GetSettlementsByTrace(string trace)
        {
            return _GetSettlementsByTrace(trace);
        }

        /// <summary>
        /// Reads every row of EFTResponseCodes on each call; nothing is cached between calls.
        /// </summary>
        public ResponseCodes GetResponseCodes()
        {
            return _GetResponseCodes();
        }

        /// <summary>
        /// The insert below does no duplicate check of its own, so a caller that wants to avoid a
        /// second row for the same trace and response pair has to ask here first.
        /// </summary>
        public bool TraceAlreadyExists(string traceCode, string responseCode)
        {
            return _TraceAlreadyExists(traceCode, responseCode);
        }
        /// <summary>
        /// This and the other three lookup getters build a new list from fixed values on each call,
        /// so a caller that changes the returned list does not affect later calls.
        /// </summary>
        public List<CreditCardType> GetCreditCardTypes()
        {
            return _GetCreditCardTypes();
        }
        public List<CheckingType> GetCheckingTypes()
        {
            return _GetCheckingTypes();
        }
        public List<Frequency> GetFrequencies()
        {
            return _GetFrequencies();
        }
        public List<TransactionType> GetTransactionTypes()
        {
            return _GetTransactionTypes();
        }

        /// <summary>
        /// SettleMentId on the passed object is neither written to the row nor updated after the
        /// insert.
        /// </summary>
        public void InsertSettleMent(Settlement settlement)
        {
            _InsertSettleMent(settlement);
        }

        /// <summary>
        /// The row is chosen by SettleMentId alone; no other field of the object decides what is
        /// deleted.
        /// </summary>
        public void DeleteSettleMent(Settlement settlement)
        {
            _DeleteSettleMent(settlement);
        }

        #region Private Methods

        /// <summary>
        /// Shares its column list and row mapping with _GetSettlementsByTrace and _GetSettlements,
        /// so a change to the Settlements columns or to Settlement must be made in all three.
        /// </summary>
        private List<Settlement> _GetSettlementsByMember(int memberId)
        {
            List<Settlement> lstSettlements = new List<Settlement>();
            AdsConnection adsConn = new AdsConnection();
            AdsCommand adsCmd = new AdsCommand();
            // Starts null so the finally block only closes a reader that ExecuteReader actually
            // returned.
            AdsDataReader adsReader = null;
            StringBuilder sbCommand = new StringBuilder();

            adsConn.ConnectionString = _connectionString;

            try
            {
                sbCommand.AppendLine("Select SettlementId,ResponseType,ResponseCode,ResponseDescription,TraceCode,AuthorizationCode,ResponseDate,");
                sbCommand.AppendLine("CheckingType,CustomerName,TotalAmount,MemId From Settlements");
                // The :MemId placeholder is bound by name to the AdsParameter added below, so the
                // two names must stay the same.
                sbCommand.AppendLine("Where MemId = :MemId");
                sbCommand.AppendLine("Order By ResponseDate Desc;");

                adsConn.Open();

                adsCmd.CommandText = sbCommand.ToString();
                adsCmd.Parameters.Add(new AdsParameter("MemId", memberId));
                adsCmd.Connection = adsConn;

                adsReader = adsCmd.ExecuteReader();

                while (adsReader.Read())
                {
                    // Each row becomes its own Settlement; every column goes through a Format
                    // helper before it is assigned.
                    Settlement settlement = new Settlement();

                    settlement.SettleMentId = Format.NCInt(adsReader["SettlementId"]);
                    settlement.ResponseType = Format.NCStr(adsReader["ResponseType"]);
                    settlement.ResponseCode = Format.NCStr(adsReader["ResponseCode"]);
                    settlement.ResponseDescription = Format.NCStr(adsReader["ResponseDescription"]);
                    settlement.TraceCode = Format.NCStr(adsReader["TraceCode"]);
                    settlement.AuthorizationCode = Format.NCStr(adsReader["AuthorizationCode"]);
                    settlement.ResponseDate = Format.NCDate(adsReader["ResponseDate"]);
                    // The CheckingType column lands in CheckingSavings; _InsertSettleMent writes
                    // that property back to the same column.
                    settlement.CheckingSavings = Format.NCStr(adsReader["CheckingType"]);
                    settlement.CustomerName = Format.NCStr(adsReader["CustomerName"]);
                    // The amount is kept as text in "F" format, which uses the current culture's
                    // default decimal digits; with two digits 12.5 becomes "12.50", and
                    // _InsertSettleMent parses it back with double.TryParse.
                    settlement.TotalAmount = Format.NCDbl(adsReader["TotalAmount"]).ToString("F");
                    // MemId is kept as a string in ExternalCustomerId; _InsertSettleMent turns it
                    // back into an int before writing.
                    settlement.ExternalCustomerId = Format.NCStr(adsReader["MemId"]);

                    lstSettlements.Add(settlement);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure alike, so the connection is closed even when the
                // query or a row conversion throws.
                if (adsConn != null) adsConn.Close();
                if (adsReader != null) adsReader.Close();
                if (adsCmd != null) adsCmd.Dispose();
            }

            return lstSettlements;
        }

        /// <summary>
        /// Same as _GetSettlementsByMember except that the filter binds the trace string to :trace.
        /// </summary>
        private List<Settlement> _GetSettlementsByTrace(string trace)
        {
            List<Settlement> lstSettlements = new List<Settlement>();
            AdsConnection adsConn = new AdsConnection();
            AdsCommand adsCmd = new AdsCommand();
            AdsDataReader adsReader = null;
            StringBuilder sbCommand = new StringBuilder();

            adsConn.ConnectionString = _connectionString;

            try
            {
                sbCommand.AppendLine("Select SettlementId,ResponseType,ResponseCode,ResponseDescription,TraceCode,AuthorizationCode,ResponseDate,");
                sbCommand.AppendLine("CheckingType,CustomerName,TotalAmount,MemId From Settlements");
                // Equality match, so a trace differing only in trailing characters or case is
                // matched or not as the database compares text.
                sbCommand.AppendLine("Where TraceCode = :trace");
                sbCommand.AppendLine("Order By ResponseDate Desc;");

                adsConn.Open();

                adsCmd.CommandText = sbCommand.ToString();
                adsCmd.Parameters.Add(new AdsParameter("trace", trace));
                adsCmd.Connection = adsConn;

                adsReader = adsCmd.ExecuteReader();

                while (adsReader.Read())
                {
                    Settlement settlement = new Settlement();

                    settlement.SettleMentId = Format.NCInt(adsReader["SettlementId"]);
                    settlement.ResponseType = Format.NCStr(adsReader["ResponseType"]);
                    settlement.ResponseCode = Format.NCStr(adsReader["ResponseCode"]);
                    settlement.ResponseDescription = Format.NCStr(adsReader["ResponseDescription"]);
                    settlement.TraceCode = Format.NCStr(adsReader["TraceCode"]);
                    settlement.AuthorizationCode = Format.NCStr(adsReader["AuthorizationCode"]);
                    settlement.ResponseDate = Format.NCDate(adsReader["ResponseDate"]);
                    settlement.CheckingSavings = Format.NCStr(adsReader["CheckingType"]);
                    settlement.CustomerName = Format.NCStr(adsReader["CustomerName"]);
                    settlement.TotalAmount = Format.NCDbl(adsReader["TotalAmount"]).ToString("F");
                    settlement.ExternalCustomerId = Format.NCStr(adsReader["MemId"]);

                    lstSettlements.Add(settlement);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (adsConn != null) adsConn.Close();
                if (adsReader != null) adsReader.Close();
                if (adsCmd != null) adsCmd.Dispose();
            }

            return lstSettlements;
        }

        /// <summary>
        /// No Where clause and no parameters, so the whole Settlements table is read into one
        /// in-memory list.
        /// </summary>
        private List<Settlement> _GetSettlements()
        {
            List<Settlement> lstSettlements = new List<Settlement>();
            AdsConnection adsConn = new AdsConnection();
            AdsCommand adsCmd = new AdsCommand();
            AdsDataReader adsReader = null;
            StringBuilder sbCommand = new StringBuilder();

            adsConn.ConnectionString = _connectionString;

            try
            {
                sbCommand.AppendLine("Select SettlementId,ResponseType,ResponseCode,ResponseDescription,TraceCode,AuthorizationCode,ResponseDate,");
                sbCommand.AppendLine("CheckingType,CustomerName,TotalAmount,MemId From Settlements");
                sbCommand.AppendLine("Order By ResponseDate Desc;");

                adsConn.Open();

                adsCmd.CommandText = sbCommand.ToString();
                adsCmd.Connection = adsConn;

                adsReader = adsCmd.ExecuteReader();

                while (adsReader.Read())
                {
                    Settlement settlement = new Settlement();

                    settlement.SettleMentId = Format.NCInt(adsReader["SettlementId"]);
                    settlement.ResponseType = Format.NCStr(adsReader["ResponseType"]);
                    settlement.ResponseCode = Format.NCStr(adsReader["ResponseCode"]);
                    settlement.ResponseDescription = Format.NCStr(adsReader["ResponseDescription"]);
                    settlement.TraceCode = Format.NCStr(adsReader["TraceCode"]);
                    settlement.AuthorizationCode = Format.NCStr(adsReader["AuthorizationCode"]);
                    settlement.ResponseDate = Format.NCDate(adsReader["ResponseDate"]);
                    settlement.CheckingSavings = Format.NCStr(adsReader["CheckingType"]);
                    settlement.CustomerName = Format.NCStr(adsReader["CustomerName"]);
                    settlement.TotalAmount = Format.NCDbl(adsReader["TotalAmount"]).ToString("F");
                    settlement.ExternalCustomerId = Format.NCStr(adsReader["MemId"]);

                    lstSettlements.Add(settlement);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (adsConn != null) adsConn.Close();
                if (adsReader != null) adsReader.Close();
                if (adsCmd != null) adsCmd.Dispose();
            }

            return lstSettlements;
        }


        /// <summary>
        /// The row count returned by ExecuteNonQuery is not read, so the caller cannot tell from
        /// this method whether any row was removed.
        /// </summary>
        private void _DeleteSettleMent(Settlement settlement)
        {
            AdsConnection adsConn = new AdsConnection();
            AdsCommand adsCmd = new AdsCommand();
            StringBuilder sbCommand = new StringBuilder();

            double totalAmount;
            double.TryParse(settlement.TotalAmount, out totalAmount);

            int customerId;
            int.TryParse(settlement.ExternalCustomerId, out customerId);

            adsConn.ConnectionString = _connectionString;

            try
            {
                sbCommand.AppendLine("Delete From Settlements");
                sbCommand.AppendLine("Where SettleMentId = :SettleMentId;");

                adsConn.Open();

                adsCmd.CommandText = sbCommand.ToString();
                // Only this one parameter is bound; it must match the :SettleMentId placeholder in
                // the statement.
                adsCmd.Parameters.Add(new AdsParameter("SettleMentId", settlement.SettleMentId));
                adsCmd.Connection = adsConn;

                adsCmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (adsConn != null) adsConn.Close();
                if (adsCmd != null) adsCmd.Dispose();
            }

        }

        /// <summary>
        /// Writes one row with eleven columns, including PaymentType, which none of the read
        /// methods selects, so PaymentType does not come back into Settlement objects on a later
        /// read.
        /// </summary>
        private void _InsertSettleMent(Settlement settlement)
        {
            AdsConnection adsConn = new AdsConnection();
            AdsCommand adsCmd = new AdsCommand();
            StringBuilder sbCommand = new StringBuilder();

            double totalAmount;
            // If TotalAmount is null or not a number in the current culture, TryParse fails and
            // leaves totalAmount at 0, so the row is stored with an amount of 0 instead of the
            // call throwing.
            double.TryParse(settlement.TotalAmount, out totalAmount);

            int customerId;
            // Likewise "1234" gives 1234, while "abc" or null gives 0, and that 0 is what goes
            // into MemId.
            int.TryParse(settlement.ExternalCustomerId, out customerId);

            adsConn.ConnectionString = _connectionString;

            try
            {
                sbCommand.AppendLine("Insert Into Settlements");
                sbCommand.AppendLine("(ResponseType,ResponseCode,ResponseDescription,TraceCode,AuthorizationCode,ResponseDate,");
                sbCommand.AppendLine("CheckingType,CustomerName,TotalAmount,MemId,PaymentType)");
                sbCommand.AppendLine("Values");
                sbCommand.AppendLine("(:ResponseType,:ResponseCode,:ResponseDescription,:TraceCode,:AuthorizationCode,:ResponseDate,");
                sbCommand.AppendLine(":CheckingType,:CustomerName,:TotalAmount,:MemId,:PaymentType)");

                // The connection opens only after the statement text is built; parameters are then
                // added by name to match each placeholder in the Values list.
                adsConn.Open();

                adsCmd.CommandText = sbCommand.ToString();
                adsCmd.Parameters.Add(new AdsParameter("ResponseType", settlement.ResponseType));
                adsCmd.Parameters.Add(new AdsParameter("ResponseCode", settlement.ResponseCode));
                adsCmd.Parameters.Add(new AdsParameter("ResponseDescription", settlement.ResponseDescription));
                adsCmd.Parameters.Add(new AdsParameter("TraceCode", settlement.TraceCode));
                adsCmd.Parameters.Add(new AdsParameter("AuthorizationCode", settlement.AuthorizationCode));
                adsCmd.Parameters.Add(new AdsParameter("ResponseDate", settlement.ResponseDate));
                adsCmd.Parameters.Add(new AdsParameter("CheckingType", settlement.CheckingSavings));
                adsCmd.Parameters.Add(new AdsParameter("CustomerName", settlement.CustomerName));
                // The parsed double is sent, not the string, so the column gets a number.
                adsCmd.Parameters.Add(new AdsParameter("TotalAmount", totalAmount));
                adsCmd.Parameters.Add(new AdsParameter("MemId", customerId));
                adsCmd.Parameters.Add(new AdsParameter("PaymentType", settlement.PaymentType));
                adsCmd.Connection = adsConn;

                adsCmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (adsConn != null) adsConn.Close();
                if (adsCmd != null) adsCmd.Dispose();
            }
        }

        /// <summary>
        /// Three fixed entries in this order; the IDs are strings, so "00" stays distinct from "0"
        /// only while it is compared as text.
        /// </summary>
        private List<TransactionType> _GetTransactionTypes()
        {
            List<TransactionType> lstTypes = new List<TransactionType>();

            TransactionType type = new TransactionType();
            type.ID = "10";
            type.Description = "Credit Card";
            lstTypes.Add(type);

            type = new TransactionType();
            type.ID = "20";
            type.Description = "Electronic Check";
            lstTypes.Add(type);

            type = new TransactionType();
            type.ID = "00";
            type.Description = "Cash";
            lstTypes.Add(type);

            return lstTypes;
        }

        /// <summary>
        /// The query has no Order By, so codes are added in whatever order the database returns
        /// them.
        /// </summary>
        private ResponseCodes _GetResponseCodes()
        {
            ResponseCodes codes = new ResponseCodes();
            AdsConnection adsConn = new AdsConnection();
            AdsCommand adsCmd = new AdsCommand();
            AdsDataReader adsReader = null;
            StringBuilder sbCommand = new StringBuilder();

            adsConn.ConnectionString = _connectionString;

            try
            {
                sbCommand.AppendLine("Select Code,Name,Description");
                sbCommand.AppendLine("from EFTResponseCodes;");

                adsConn.Open();

                adsCmd.CommandText = sbCommand.ToString();
                adsCmd.Connection = adsConn;

                adsReader = adsCmd.ExecuteReader();

                // Every row becomes one ResponseCode added to the collection; an empty table gives
                // an empty collection.
                while (adsReader.Read())
                {
                    ResponseCode code = new ResponseCode();

                    code.Code = Format.NCStr(adsReader["Code"]);
                    code.Name = Format.NCStr(adsReader["Name"]);
                    code.Description = Format.NCStr(adsReader["Description"]);

                    codes.Add(code);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (adsConn != null) adsConn.Close();
                if (adsCmd != null) adsCmd.Dispose();
                if (adsReader != null) adsReader.Close();
            }

            return codes;
        }

        /// <summary>
        /// True when at least one Settlements row has both this trace code and this response code.
        /// The same trace stored with a different response code gives false: with trace T saved
        /// only under code A, a check for T and code B returns false.
        /// </summary>
        private bool _TraceAlreadyExists(string traceCode, string responseCode)
        {
            bool returnVal;

            AdsConnection adsConn = new AdsConnection();
            AdsCommand adsCmd = new AdsCommand();
            AdsDataReader adsReader = null;
            StringBuilder sbCommand = new StringBuilder();

            adsConn.ConnectionString = _connectionString;

            try
            {
                sbCommand.AppendLine("Select TraceCode From Settlements");
                sbCommand.AppendLine("Where TraceCode = :trace and ResponseCode = :response");

                adsConn.Open();

                adsCmd.CommandText = sbCommand.ToString();
                adsCmd.Parameters.Add(new AdsParameter("trace", traceCode));
                adsCmd.Parameters.Add(new AdsParameter("response", responseCode));
                adsCmd.Connection = adsConn;

                adsReader = adsCmd.ExecuteReader();

                // Only whether a first row exists matters; its contents are never read.
                if (adsReader.Read())
                    returnVal = true;
                else
                    returnVal = false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (adsConn != null) adsConn.Close();
                if (adsReader != null) adsReader.Close();
                if (adsCmd != null) adsCmd.Dispose();
            }

            return returnVal;
        }

        /// <summary>
        /// Two entries, "C" then "S"; the IDs are single letters compared as text.
        /// </summary>
        private List<CheckingType> _GetCheckingTypes()
        {
            List<CheckingType> lstTypes = new List<CheckingType>();

            CheckingType type = new CheckingType();
            type.ID = "C";
            type.Description = "Checking";
            lstTypes.Add(type);

            type = new CheckingType();
            type.ID = "S";
            type.Description = "Savings";
            lstTypes.Add(type);

            return lstTypes;
        }

        /// <summary>
        /// Six entries in fixed order; this type's key property is Id, unlike ID on the other
        /// lookup types here.
        /// </summary>
        private List<CreditCardType> _GetCreditCardTypes()
        {
            List<CreditCardType> lstTypes = new List<CreditCardType>();

            CreditCardType type = new CreditCardType();
            type.Id = "VISA";
            type.Description = "VISA";
            lstTypes.Add(type);

            type = new CreditCardType();
            type.Id = "MAST";
            type.Description = "Master Card  ";
            lstTypes.Add(type);

            type = new CreditCardType();
            type.Id = "AMER";
            type.Description = "American Express";
            lstTypes.Add(type);

            type = new CreditCardType();
            type.Id = "DISC";
            type.Description = "Discover Card";
            lstTypes.Add(type);

            type = new CreditCardType();
            type.Id = "DINE";
            type.Description = "Diner’s Club";
            lstTypes.Add(type);

            type = new CreditCardType();
            type.Id = "JCB";
            type.Description = "JCB";
            lstTypes.Add(type);

            return lstTypes;
        }
        /// <summary>
        /// Seven entries with IDs stepping by five from "10" to "40", listed as the descriptions
        /// read from shortest interval to longest.
        /// </summary>
        private List<Frequency> _GetFrequencies()
        {
            List<Frequency> lstFrequencies = new List<Frequency>();

            Frequency frequency = new Frequency();
            frequency.ID = "10";
            frequency.Description = "Weekly";
            lstFrequencies.Add(frequency);

            frequency = new Frequency();
            frequency.ID = "15";
            frequency.Description = "BiWeekly";
            lstFrequencies.Add(frequency);

            frequency = new Frequency();
            frequency.ID = "20";
            frequency.Description = "Monthly";
            lstFrequencies.Add(frequency);

            frequency = new Frequency();
            frequency.ID = "25";
            frequency.Description = "BiMonthly";
            lstFrequencies.Add(frequency);

            frequency = new Frequency();
            frequency.ID = "30";
            frequency.Description = "Quarterly";
            lstFrequencies.Add(frequency);

            frequency = new Frequency();
            frequency.ID = "35";
            frequency.Description = "SemiAnnually";
            lstFrequencies.Add(frequency);

            frequency = new Frequency();
            frequency.ID = "40";
            frequency.Description = "Annually";
            lstFrequencies.Add(frequency);

            return lstFrequencies;
        }

        #endregion
    }
}
