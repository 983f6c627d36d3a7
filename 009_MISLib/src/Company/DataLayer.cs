/*
 * Reads the application's settings row from the Options table through the Advantage data provider
 * and copies the columns into an Option object. The object is built with the connection string
 * given at construction, and each GetOption call opens its own connection, runs one fixed query,
 * reads at most one row and closes everything before returning.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using MISLib.Objects;
using MISLib.Utilities;

namespace MISLib.Company
{
    public class DataLayer
    {
        #region Fields

        private string _connectionString;

        #endregion

        #region Properties

        public string ConnectionString
        {
            set { _connectionString = value; }
            get { return _connectionString; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The connection string is only used when GetOption runs, so a bad value surfaces then,
        /// not here.
        /// </summary>
        public DataLayer(string connectionString)
        {
            _connectionString = connectionString;
        }
        
        #endregion

        #region Public methods

        /// <summary>
        /// If the table has no rows, the Option comes back with only the values its own constructor
        /// gives it.
        /// </summary>
        public Option GetOption()
        {
            return _GetOption();
        }

        #endregion

        #region Private methods

        private Option _GetOption()
        {
            Option result = new Option();

            Advantage.Data.Provider.AdsConnection sqlConn = new Advantage.Data.Provider.AdsConnection();
            Advantage.Data.Provider.AdsCommand sqlComm = new Advantage.Data.Provider.AdsCommand();

            Advantage.Data.Provider.AdsDataReader reader = null;

            // The query is fixed text with no parameters; each AppendLine adds a line break, which
            // ends each line of the SELECT statement.
            StringBuilder cmd = new StringBuilder();
            sqlConn.ConnectionString = _connectionString;
            try
            {
                cmd.AppendLine("Select SmtpEmail,SmtpHost,SmtpUserName,SmtpPassword,EmailPort,SalesTax,");
                cmd.AppendLine("LockerPrefix,LockerFrom,LockerTo,LockerFemaleFrom,LockerFemaleTo,");
                cmd.AppendLine("MerchantId,Password,achMode,FTPAddress,UserName,EmailMemberSignIn,");
                cmd.AppendLine("EmailAccountReceivables, EmailTimeClock,IsSSL,APILoginId,SecureTransKey");
                cmd.AppendLine("From Options;");

                sqlConn.Open();
                sqlComm.CommandText = cmd.ToString();
                sqlComm.Connection = sqlConn;
                reader = sqlComm.ExecuteReader();
                // Only the first row is read; any further rows are ignored.
                if (reader.Read())
                {
                    // Each column goes through a Format conversion helper before it is assigned to
                    // its typed property.
                    result.SMTPEmail = Format.NCStr(reader["SmtpEmail"]);
                    result.SMTPHost = Format.NCStr(reader["SmtpHost"]);
                    result.SMTPUserName = Format.NCStr(reader["SmtpUserName"]);
                    result.SMTPPassword = Format.NCStr(reader["SmtpPassword"]);
                    result.SMTPPort = Format.NCInt(reader["EmailPort"]);
                    result.IsSSL = Format.NCBool(reader["IsSSL"]);
                    // Some column and property names differ: EmailMemberSignIn feeds
                    // ReportDestination, Password feeds MerchantPassword, achMode feeds
                    // MerchantMode, and FTPAddress feeds MerchantHostName.
                    result.ReportDestination = Format.NCStr(reader["EmailMemberSignIn"]);
                    result.SalesTax = Format.NCDbl(reader["SalesTax"]);
                    result.LockerFrom = Format.NCInt(reader["LockerFrom"]);
                    result.LockersTo = Format.NCInt(reader["LockerTo"]);
                    result.LockerFemaleFrom = Format.NCInt(reader["LockerFemaleFrom"]);
                    result.LockersFemaleTo = Format.NCInt(reader["LockerFemaleTo"]);
                    result.LockersPrefix = Format.NCStr(reader["LockerPrefix"]);
                    result.MerchantId = Format.NCStr(reader["MerchantId"]);
                    result.MerchantPassword = Format.NCStr(reader["Password"]);
                    result.MerchantMode = Format.NCStr(reader["achMode"]);
                    result.MerchantHostName = Format.NCStr(reader["FTPAddress"]);
                    result.MerchantUserName = Format.NCStr(reader["UserName"]);
                    result.APILoginId = Format.NCStr(reader["APILoginId"]);
                    result.SecureTransKey = Format.NCStr(reader["SecureTransKey"]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Cleanup runs on success and on error; the reader is checked for null because an
                // error before ExecuteReader leaves it unset.
                if (sqlConn != null)
                    sqlConn.Close();
                if (sqlComm != null)
                    sqlComm.Dispose();
                if (reader != null)
                    reader.Close();
            }
            return result;
        }

        #endregion
    }
}
