/*
 * Stores and reads hourly sign-ins, sign-ins, payments, purchase details, memberships and members
 * through Advantage Database Server commands. Each private method opens its own AdsConnection from
 * _connectionString, runs one parameterized statement and closes the connection in finally. No
 * connection, command or transaction is shared between calls, so a sequence such as inserting a
 * payment and then its purchase detail commits each statement on its own. Hourly sign-ins follow a
 * fixed order: _InsertSignedInHourly writes an open row, _GetSignedInHourly lists open rows with
 * their generated ids, and _SignHourlyOut closes one by that id. Only _InsertPayment hands back a
 * generated key, and only _GetMemberByMemberUserId can return null.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using Advantage.Data.Provider;
using MISLib.Utilities;
using MISLib.Objects;

namespace MISLib
{
    /* ***********************************************************
     *  Partial class for MISLib.DataLayer. Methods and Operations 
     *  relating to "SignedIn", "SignIns", "Payments",
     *  "MemberMemberships" and "Members".
     * **********************************************************/
    public partial class DataLayer
    {
        #region Private Methods

        /// <summary>
        /// Removes the AccessGroupsDays row whose AccessGroupDayId matches. Only that id is read
        /// from the object, and a call whose id matches no row completes without error because the
        /// affected-row count is not checked.
        /// </summary>
        private void _DeleteAccessGroupDay(AccessGroupDay accessGroupDay)
        {
            // Connection and command are locals created per call, so the only instance state used
            // is _connectionString, and two calls never share a connection.
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Delete From AccessGroupsDays");
                sb.AppendLine("Where AccessGroupDayId = :AccessGroupDayId;");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                cmd.Parameters.Add("AccessGroupDayId", accessGroupDay.AccessGroupDayId);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on failure, so a failed Open or ExecuteNonQuery still closes
                // the connection before the exception reaches the caller.
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
            }
        }

        /// <summary>
        /// Writes a new HourlySignIns row for a member. A null SignOutDate stores SignedOut as
        /// NULL, which is what makes _GetSignedInHourly list the row as still signed in. The
        /// generated HourlySignInId is not read back, so the object's HourlySignInId is left as it
        /// was.
        /// </summary>
        private void _InsertSignedInHourly(HourlySignIn hourlySignIn)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Insert Into HourlySignIns");
                sb.AppendLine("(Mem_Id,SignedIn,SignedOut,Expires)");
                sb.AppendLine("Values");
                sb.AppendLine("(:Mem_Id,:SignedIn,:SignedOut,:Expires);");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add("Mem_Id", hourlySignIn.MemberId);
                cmd.Parameters.Add("SignedIn", hourlySignIn.SignInDate);
                // A nullable date with no value is sent as DBNull.Value so the column receives SQL
                // NULL; with a value, the DateTime itself is sent.
                if (hourlySignIn.SignOutDate != null)
                    cmd.Parameters.Add("SignedOut", hourlySignIn.SignOutDate.Value);
                else
                    cmd.Parameters.Add("SignedOut", DBNull.Value);
                // Expires is stored as given; _GetSignedInHourly reads it back but no query in
                // this class filters on it.
                cmd.Parameters.Add("Expires", hourlySignIn.Expires);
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
        /// Marks one hourly sign-in as ended, matched only by HourlySignInId, which callers can
        /// take from a row returned by _GetSignedInHourly. The object's SignOutDate is neither read
        /// nor updated by this call.
        /// </summary>
        private void _SignHourlyOut(HourlySignIn hourlySignIn)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Update HourlySignIns");
                // The sign-out time is the database server's NOW() when the statement runs, so it
                // can differ from DateTime.Now on the calling machine.
                sb.AppendLine("Set SignedOut = NOW()");
                sb.AppendLine("Where HourlySignInId = :HourlySignInId;");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add("HourlySignInId", hourlySignIn.HourlySignInId);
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
        /// Lists every hourly sign-in still open, with the member's number and name joined in,
        /// ordered by first name. When nobody is signed in, the result is an empty list rather than
        /// null.
        /// </summary>
        private List<HourlySignIn> _GetSignedInHourly()
        {
            List<HourlySignIn> hourlySignIns = new List<HourlySignIn>();
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader dr = null;
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Select ms.HourlySignInId,ms.Mem_Id,ms.SignedIn,ms.SignedOut,ms.Expires,");
                sb.AppendLine("m.Mem_ID_User,m.FirstName,m.LastName,m.Middle");
                sb.AppendLine("From HourlySignIns ms");
                // The inner join drops any sign-in whose Mem_Id has no row in Members, so such a
                // sign-in never appears here even while it is open.
                sb.AppendLine("Inner Join Members m");
                sb.AppendLine("On ms.Mem_Id = m.Mem_Id");
                // This filter defines which sign-ins count as still signed in: a row leaves the
                // list once _SignHourlyOut sets SignedOut.
                sb.AppendLine("Where ms.SignedOut is null");
                sb.AppendLine("Order By m.FirstName;");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    HourlySignIn mS = new HourlySignIn();
                    // Every field is read by column name, not by position, so the order of the
                    // columns in the select list can change without affecting this mapping.
                    mS.HourlySignInId = Format.NCInt(dr["HourlySignInId"]);
                    mS.MemberId = Format.NCInt(dr["Mem_Id"]);
                    mS.MemberUserId = Format.NCInt(dr["Mem_ID_User"]);
                    mS.SignInDate = Format.NCDate(dr["SignedIn"]);
                    mS.Expires = Format.NCDate(dr["Expires"]);
                    mS.MemberFirstName = Format.NCStr(dr["FirstName"]);
                    mS.MemberMiddleName = Format.NCStr(dr["Middle"]);
                    mS.MemberLastName = Format.NCStr(dr["LastName"]);
                    // SignedOut is tested against DBNull.Value before conversion, so a missing
                    // value becomes a null SignOutDate; with the Where clause above, every row
                    // takes the first branch.
                    if (dr["SignedOut"] == DBNull.Value)
                        mS.SignOutDate = null;
                    else
                        mS.SignOutDate = Format.NCDate(dr["SignedOut"]);
                    hourlySignIns.Add(mS);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            // The list is returned only after the finally block has closed the reader and
            // connection; every row has already been copied into its own HourlySignIn object by
            // then.
            return hourlySignIns;
        }

        /// <summary>
        /// Deletes one SignIns row by its SignIN_ID. Only the sign-in row is touched; any credit
        /// taken from a membership for that sign-in is not given back by this method.
        /// </summary>
        private void _DeleteSignIn(int signInId)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Delete From SignIns");
                sb.AppendLine("Where SignIN_ID = :SignIN_ID");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("SignIN_ID", signInId));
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
        /// Inserts one SignIns row with all nine columns. No membership credit is deducted here;
        /// deducting credits is a separate call to _DeductCreditFromMemberMembership.
        /// </summary>
        private void _InsertSignIn(Objects.SignIn signIn)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Insert Into SignIns");
                sb.AppendLine("(Mem_ID,SignInDate,SignInTime,Class,EmpId,SignInRate,ClassStartTime,ClassEndTime,CreditDeduction)");
                sb.AppendLine("Values");
                sb.AppendLine("(:Mem_ID,:SignInDate,:SignInTime,:Class,:EmpId,:SignInRate,:ClassStartTime,:ClassEndTime, :CreditDeduction);");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("Mem_ID", signIn.MemId));
                cmd.Parameters.Add(new AdsParameter("SignInDate", signIn.SignInDate));
                // Only the time of day is sent: the time-of-day part of SignInTime becomes a TimeSpan. For
                // example, a value of 2:30 PM on any date gives 14:30:00, whether or not the
                // DateTime has a date part.
                cmd.Parameters.Add(new AdsParameter("SignInTime", signIn.SignInTime.TimeOfDay));
                cmd.Parameters.Add(new AdsParameter("Class", signIn.Class));
                // EmpId and SignInRate are nullable on the object; an empty one is stored as SQL
                // NULL rather than as zero.
                if (signIn.EmpId != null)
                    cmd.Parameters.Add(new AdsParameter("EmpId", signIn.EmpId.Value));
                else
                    cmd.Parameters.Add(new AdsParameter("EmpId", DBNull.Value));

                if (signIn.SignInRate != null)
                    cmd.Parameters.Add(new AdsParameter("SignInRate", signIn.SignInRate.Value));
                else
                    cmd.Parameters.Add(new AdsParameter("SignInRate", DBNull.Value));

                // The class times are converted by carrying their whole tick count into a
                // TimeSpan, rather than through TimeOfDay as SignInTime is. For example, a value
                // of 9 hours 15 minutes in ticks becomes 09:15:00.
                if (signIn.ClassStartTime != null)
                    cmd.Parameters.Add(new AdsParameter("ClassStartTime", new TimeSpan(signIn.ClassStartTime.Value.Ticks)));
                else
                    cmd.Parameters.Add(new AdsParameter("ClassStartTime", DBNull.Value));

                if (signIn.ClassEndTime != null)
                    cmd.Parameters.Add(new AdsParameter("ClassEndTime", new TimeSpan(signIn.ClassEndTime.Value.Ticks)));
                else
                    cmd.Parameters.Add(new AdsParameter("ClassEndTime", DBNull.Value));
                // CreditDeduction is recorded on the sign-in exactly as given; a membership's
                // Credits changes only through the deduction methods further down.
                cmd.Parameters.Add(new AdsParameter("CreditDeduction", signIn.CreditDeduction));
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
        /// Rewrites only Mem_ID, SignInDate, SignInTime and CreditDeduction on the row with the
        /// object's SignInId. Class, EmpId, SignInRate and the class times keep their stored values
        /// whatever the object holds. Changing CreditDeduction here does not adjust any
        /// membership's Credits.
        /// </summary>
        private void _UpdateSignIn(Objects.SignIn signIn)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Update SignIns");
                sb.AppendLine("Set Mem_ID = :Mem_ID,");
                sb.AppendLine("SignInDate = :SignInDate,");
                sb.AppendLine("SignInTime = :SignInTime,");
                sb.AppendLine("CreditDeduction = :CreditDeduction");
                sb.AppendLine("Where SignIN_ID = :SignIn_ID");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("Mem_ID", signIn.MemId));
                cmd.Parameters.Add(new AdsParameter("SignInDate", signIn.SignInDate));
                cmd.Parameters.Add(new AdsParameter("SignInTime", signIn.SignInTime.TimeOfDay));
                cmd.Parameters.Add(new AdsParameter("CreditDeduction", signIn.CreditDeduction));
                cmd.Parameters.Add(new AdsParameter("SignIN_ID", signIn.SignInId));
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
        /// Deletes the Payments row whose PaymentID equals payment.Id, so Id must hold the table's
        /// key, as _InsertPayment sets it; the payment's other fields are ignored.
        /// </summary>
        private void _DeletePayment(Objects.Payment payment)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Delete From Payments");
                sb.AppendLine("Where PaymentID = :PaymentID");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("PaymentID", payment.Id));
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
        /// Overwrites every stored column of the payment identified by payment.Id with the object's
        /// current values. Fields the object leaves at their defaults therefore replace the stored
        /// ones rather than keeping them.
        /// </summary>
        private void _UpdatePayment(Objects.Payment payment)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Update Payments");
                sb.AppendLine("Set");
                sb.AppendLine("PurchaseID = :PurchaseID,");
                sb.AppendLine("PaymentType = :PaymentType,");
                sb.AppendLine("Amount = :Amount,");
                sb.AppendLine("PaymentDate = :PaymentDate,");
                sb.AppendLine("UserInfo = :UserInfo,");
                sb.AppendLine("ApprovalCode = :ApprovalCode,");
                sb.AppendLine("TransactionId = :TransactionId");
                sb.AppendLine("Where PaymentID = :PaymentID");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("PurchaseID", payment.PurchaseId));
                cmd.Parameters.Add(new AdsParameter("PaymentType", payment.PaymentType));
                cmd.Parameters.Add(new AdsParameter("Amount", payment.Amount));
                cmd.Parameters.Add(new AdsParameter("PaymentDate", payment.PaymentDate));
                cmd.Parameters.Add(new AdsParameter("UserInfo", payment.UserInfo));
                cmd.Parameters.Add(new AdsParameter("ApprovalCode", payment.ApprovalCode));
                cmd.Parameters.Add(new AdsParameter("TransactionId", payment.TransactionId));
                cmd.Parameters.Add(new AdsParameter("PaymentID", payment.Id));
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
        /// Inserts a payment and writes the new autoincrement key back into payment.Id, so the same
        /// object can afterwards be passed to _UpdatePayment or _DeletePayment.
        /// </summary>
        private void _InsertPayment(Objects.Payment payment)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Insert Into Payments");
                sb.AppendLine("(PurchaseID,PaymentType,Amount,PaymentDate,UserInfo,ApprovalCode,TransactionId)");
                sb.AppendLine("Values");
                sb.AppendLine("(:PurchaseID,:PaymentType,:Amount,:PaymentDate,:UserInfo,:ApprovalCode,:TransactionId);");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("PurchaseID", payment.PurchaseId));
                cmd.Parameters.Add(new AdsParameter("PaymentType", payment.PaymentType));
                cmd.Parameters.Add(new AdsParameter("Amount", payment.Amount));
                cmd.Parameters.Add(new AdsParameter("PaymentDate", payment.PaymentDate));
                cmd.Parameters.Add(new AdsParameter("UserInfo", payment.UserInfo));
                cmd.Parameters.Add(new AdsParameter("ApprovalCode", payment.ApprovalCode));
                cmd.Parameters.Add(new AdsParameter("TransactionId", payment.TransactionId));
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
                // LastAutoinc is read from the same command right after the insert and before
                // finally closes the connection. For example, if the new row received PaymentID
                // 57, Id becomes 57; if the insert throws, Id keeps its old value.
                payment.Id = cmd.LastAutoinc;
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
        /// Inserts one line of a purchase under pd.PurchaseId with all eight data columns. The
        /// generated key is not read back, so pd.Id is left as it was, unlike Payment.Id after
        /// _InsertPayment.
        /// </summary>
        private void _InsertPurchaseDetail(Objects.PurchaseDetail pd)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Insert Into PurchaseDetail");
                sb.AppendLine("(Purchase_ID,Description,Price,PurchaseDate,Quantity,QuantityActual,Refunded,Taxable)");
                sb.AppendLine("Values");
                sb.AppendLine("(:PurchaseId,:Description,:Price,:PurchaseDate,:Quantity,:QuantityActual,:Refunded,:Taxable);");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("PurchaseId", pd.PurchaseId));
                cmd.Parameters.Add(new AdsParameter("Description", pd.Description));
                cmd.Parameters.Add(new AdsParameter("Price", pd.Price));
                cmd.Parameters.Add(new AdsParameter("PurchaseDate", pd.PurchaseDate));
                cmd.Parameters.Add(new AdsParameter("Quantity", pd.Quantity));
                cmd.Parameters.Add(new AdsParameter("QuantityActual", pd.QuantityActual));
                cmd.Parameters.Add(new AdsParameter("Refunded", pd.Refunded));
                cmd.Parameters.Add(new AdsParameter("Taxable", pd.Taxable));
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
        /// Takes exactly one credit from the membership with this Membership_ID. The Credits Is
        /// Null test leaves memberships without a credit count unchanged. The result has no lower
        /// limit, so 0 credits becomes -1.
        /// </summary>
        private void _DeductCreditFromMemberMembership(int memberMembershipId)
        {

            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Update Memberships");
                sb.AppendLine("Set Credits = Credits - 1");
                sb.AppendLine("Where Membership_ID = :Membership_ID");
                sb.AppendLine("And Not Credits Is Null");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("Membership_ID", memberMembershipId));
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
        /// Works like the one-credit overload but subtracts deductionCredit, so fractional amounts
        /// are possible: 5 credits minus 0.5 leaves 4.5. A negative deductionCredit raises Credits,
        /// and memberships with NULL Credits are again left out.
        /// </summary>
        private void _DeductCreditFromMemberMembership(double deductionCredit, int memberMembershipId)
        {

            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Update Memberships");
                sb.AppendLine("Set Credits = Credits - :DeductCredit");
                sb.AppendLine("Where Membership_ID = :Membership_ID");
                sb.AppendLine("And Not Credits Is Null");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("DeductCredit", deductionCredit));
                cmd.Parameters.Add(new AdsParameter("Membership_ID", memberMembershipId));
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
        /// Inserts a membership for membership.MemberId, storing the Membership text in
        /// CategoryDesc. A null Credits or Expires is stored as SQL NULL, and a NULL Credits makes
        /// both deduction methods skip this membership. The new Membership_ID is not read back, so
        /// MemberMembershipId is left as it was.
        /// </summary>
        private void _InsertMemberMembership(Objects.MemberMembership membership)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Insert Into Memberships");
                sb.AppendLine("(Mem_ID,CategoryDesc,Expires,FreezeDays,PriceMembership,Credits,Guest,SignInRate,IsLocker)");
                sb.AppendLine("Values");
                sb.AppendLine("(:Mem_ID,:CategoryDesc,:Expires,:FreezeDays,:PriceMembership,:Credits,:Guest,:SignInRate,:IsLocker);");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("Mem_ID", membership.MemberId));
                cmd.Parameters.Add(new AdsParameter("CategoryDesc", membership.Membership));
                cmd.Parameters.Add(new AdsParameter("FreezeDays", membership.FreezeDays));
                cmd.Parameters.Add(new AdsParameter("PriceMembership", membership.PriceMemberShip));
                cmd.Parameters.Add(new AdsParameter("SignInRate", membership.SignInRate));
                cmd.Parameters.Add(new AdsParameter("IsLocker", membership.IsLocker));
                if (membership.Credits != null)
                    cmd.Parameters.Add(new AdsParameter("Credits", membership.Credits.Value));
                else
                    cmd.Parameters.Add(new AdsParameter("Credits", DBNull.Value));

                if (membership.Expires != null)
                    cmd.Parameters.Add(new AdsParameter("Expires", membership.Expires.Value));
                else
                    cmd.Parameters.Add(new AdsParameter("Expires", DBNull.Value));
                cmd.Parameters.Add(new AdsParameter("Guest", membership.Guest));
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
        /// Looks up a member by the MEM_ID_USER number rather than the Mem_ID key, filling MemId,
        /// MemberNumber, names, email and balance. Returns null when no row matches, so callers
        /// must check for null before using the result.
        /// </summary>
        private Objects.Member _GetMemberByMemberUserId(int memUserId)
        {
            Objects.Member member;
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader dr = null;
            StringBuilder sb = new StringBuilder();
            conn.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Select Mem_ID,MEM_ID_USER,LastName,FirstName,Email,Balance From Members");
                sb.AppendLine("Where MEM_ID_USER = :MEM_ID_USER");
                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("MEM_ID_USER", memUserId));
                cmd.Connection = conn;
                dr = cmd.ExecuteReader();
                // Only one Read is made, so when several rows share the number, the first row the
                // server returns is used and the rest are ignored.
                if (dr.Read())
                {
                    member = new Objects.Member();
                    // MemId receives Mem_ID, the key that HourlySignIns and Memberships rows refer
                    // to, while MemberNumber receives MEM_ID_USER, the value searched by.
                    member.MemId = Format.NCInt(dr["Mem_ID"]);
                    member.MemberNumber = Format.NCInt(dr["MEM_ID_USER"]);
                    member.FirstName = Format.NCStr(dr["FirstName"]);
                    member.LastName = Format.NCStr(dr["LastName"]);
                    member.EmailAddress = Format.NCStr(dr["Email"]);
                    member.Balance = Format.NCDbl(dr["Balance"]);
                }
                else
                    member = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            // member is assigned on both branches inside try, so it is always set here; an
            // exception skips this return entirely.
            return member;
        }
       
        #endregion
    }
}
