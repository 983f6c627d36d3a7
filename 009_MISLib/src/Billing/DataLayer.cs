/*
 * Reads and updates bar-tab purchase headers and member balances in an Advantage database through
 * the Advantage.Data.Provider ADO.NET classes. Each public method hands off to a private worker
 * that opens its own connection from the current connection string, runs parameterized SQL, and
 * closes the connection in a finally block. The balance query sums Net - Paid straight from
 * PurchaseHeader. A caller that changes Paid on loaded invoices must therefore write them back
 * with UpdateBarTabInvoices before calling UpdateMemberBalance. Exceptions from the provider are
 * rethrown to the caller.
 */
using MISLib.Objects;
using Advantage.Data.Provider;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MISLib.Billing
{
    public class DataLayer
    {
        /// <summary>
        /// Read at the start of every call, so setting ConnectionString later affects the next
        /// query.
        /// </summary>
        private string _connectionString;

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
        /// No connection is opened here; the string is only stored until the next data call uses
        /// it.
        /// </summary>
        public DataLayer(string connectionString)
        {
            _connectionString = connectionString;
        }

        public List<PurchaseHeader> GetBarTabInvoices(int memId)
        {
            return _GetBarTabInvoices(memId);
        }

        public void UpdateBarTabInvoices(List<PurchaseHeader> barTabInvoices)
        {
            _UpdateBarTabInvoices(barTabInvoices);
        }

        public void UpdateMemberBalance(int memId)
        {
            _UpdateMemberBalance(memId);
        }

        private void _UpdateMemberBalance(int memId)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("update members set balance = ");
                // SUM over a member with no PurchaseHeader rows yields NULL, and that NULL is
                // written as the balance. Example: rows with Net 50, Paid 20 and Net 30, Paid 30
                // give 30 + 0 = 30.
                sb.AppendLine("(Select sum(Net - Paid) as balance from purchaseheader where Member_ID = :memId1)");
                sb.AppendLine("where mem_id = :memId2;");

                conn.Open();

                cmd.CommandText = sb.ToString();

                // The same value is bound twice because the text uses two distinct named
                // placeholders, one in the subquery and one in the outer filter.
                cmd.Parameters.Add(new AdsParameter("memId1", memId));
                cmd.Parameters.Add(new AdsParameter("memId2", memId));

                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
            }
        }

        /// <summary>
        /// Writes back only Paid and PrimaryPayment, matched by PurchaseId; other fields on the
        /// objects are ignored. Each invoice gets its own connection with no transaction. If one
        /// update throws, earlier rows stay written and later ones are skipped. An empty list makes
        /// no database calls.
        /// </summary>
        private void _UpdateBarTabInvoices(List<PurchaseHeader> barTabInvoices)
        {
            for (int i = 0; i < barTabInvoices.Count; i++)
            {
                PurchaseHeader ph = barTabInvoices[i];

                AdsConnection conn = new AdsConnection();
                AdsCommand cmd = new AdsCommand();
                StringBuilder sb = new StringBuilder();

                conn.ConnectionString = _connectionString;

                try
                {
                    sb.AppendLine("Update PurchaseHeader Set Paid = :Paid,PrimaryPayment = :PrimaryPayment");
                    sb.AppendLine("Where Purchase_ID = :PurchaseID");

                    conn.Open();

                    cmd.CommandText = sb.ToString();

                    cmd.Parameters.Add(new AdsParameter("Paid",ph.Paid));
                    cmd.Parameters.Add(new AdsParameter("PrimaryPayment",ph.PrimaryPayment));
                    cmd.Parameters.Add(new AdsParameter("PurchaseID",ph.PurchaseId));

                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();
                }
                catch(Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (conn != null) conn.Close();
                    if (cmd != null) cmd.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns a new list, empty rather than null when nothing matches. Only rows whose
        /// PrimaryPayment equals the literal 'BAR TAB' are read back. An invoice whose
        /// PrimaryPayment was changed to something else no longer appears here.
        /// </summary>
        private List<PurchaseHeader> _GetBarTabInvoices(int memId)
        {
            List<PurchaseHeader> barTabInvoices = new List<PurchaseHeader>();

            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Select Purchase_ID,Member_ID,UserInfo,PurchaseDate,PurchaseTime,Gross,Tax,Net,Paid,Discount,PrimaryPayment");
                sb.AppendLine("from PurchaseHeader Where PrimaryPayment = 'BAR TAB'");
                sb.AppendLine("and Member_Id = :MEMID");

                conn.Open();

                cmd.CommandText = sb.ToString();

                cmd.Parameters.Add(new AdsParameter("MEMID", memId));

                cmd.Connection = conn;

                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    PurchaseHeader ph = new PurchaseHeader();

                    // A DBNull in any numeric or date column makes these Convert calls throw
                    // InvalidCastException, which reaches the caller. The two string columns turn
                    // DBNull into empty strings instead.
                    ph.PurchaseId = Convert.ToInt32(reader["Purchase_ID"]);
                    ph.MemberId = Convert.ToInt32(reader["Member_ID"]);
                    ph.UserInfo = reader["UserInfo"].ToString();
                    ph.PurchaseDate = Convert.ToDateTime(reader["PurchaseDate"]);
                    ph.Gross = Convert.ToDouble(reader["Gross"]);
                    ph.Tax = Convert.ToDouble(reader["Tax"]);
                    ph.Net = Convert.ToDouble(reader["Net"]);
                    ph.Paid = Convert.ToDouble(reader["Paid"]);
                    ph.Discount = Convert.ToDouble(reader["Discount"]);
                    ph.PrimaryPayment = reader["PrimaryPayment"].ToString();

                    barTabInvoices.Add(ph);                    
                }

                
            }
            catch(Exception ex)
            {                
                throw ex;
            }
            finally
            {
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
                if (reader != null) reader.Close();
            }

            return barTabInvoices;
        }
    }
}
