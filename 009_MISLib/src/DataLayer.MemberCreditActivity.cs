/*
 * Reads and writes member credit activity and billing records in an Advantage database through
 * private DataLayer helpers. Each helper opens its own connection from _connectionString, runs one
 * SQL statement, and closes that connection in a finally block. Reader helpers map each row into
 * MISLib.Objects types with the Format conversion helpers, and build BillingDetail member names
 * through a temporary Member object. The single-record getters return null when no row matches,
 * while the list getters return an empty collection. The header insert copies its creation date
 * and generated key back into the object it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Odbc;

using Advantage.Data.Provider;

using MISLib.Utilities;

namespace MISLib
{
    public partial class DataLayer
    {
        #region Private Methods

        /// <summary>
        /// Builds one statement that unions three kinds of credit activity into a derived table
        /// named ca, joins it to Members, and maps every resulting row into a MemberCreditActivity;
        /// the list is empty when no activity matches.
        /// </summary>
        private List<MISLib.Objects.MemberCreditActivity> _GetMemberCreditActivities()
        {
            List<MISLib.Objects.MemberCreditActivity> activities = new List<Objects.MemberCreditActivity>();
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder sb = new StringBuilder();

            // The connection is only configured here and opened later inside the try, so a failure
            // to open still reaches the finally block that closes it.
            conn.ConnectionString = _connectionString;

            try
            {
                // Member columns come from Members and activity columns from the derived table;
                // the column aliases below must match the names read in the loop.
                sb.AppendLine("select m.FirstName,");
                sb.AppendLine("m.LastName,");
                sb.AppendLine("m.Middle,");
                sb.AppendLine("m.Mem_ID_User,");
                sb.AppendLine("m.Status,");
                sb.AppendLine("ca.MemberId,");
                sb.AppendLine("ca.ActivityDate,");
                sb.AppendLine("ca.ActivityAmount,");
                sb.AppendLine("ca.ActivityDescription");
                sb.AppendLine("from");
                sb.AppendLine("(");
                // First branch: punch card purchases paid by any method other than the credit tab,
                // dated by the purchase date.
                sb.AppendLine("select h.member_id as MemberId,");
                sb.AppendLine("h.purchasedate as ActivityDate, ");
                // The amount is the membership detail quantity times the purchased quantity, for
                // example a 10-visit card bought twice gives 10 * 2 = 20.
                sb.AppendLine("md.quantity * d.quantity as ActivityAmount,");
                sb.AppendLine("'New Purchase' as ActivityDescription");
                sb.AppendLine("from purchaseHeader h");
                sb.AppendLine("inner join purchaseDetail d");
                sb.AppendLine("on h.purchase_id = d.purchase_id");
                sb.AppendLine("inner join membershipsdetail md");
                sb.AppendLine("on d.memberships_detail_id = md.Memberships_Detail_ID");
                sb.AppendLine("inner join membershipsheader mh");
                sb.AppendLine("on md.Membershiips_Parent_ID = mh.Membership_Header_ID");
                // Credit tab purchases are excluded here because the second branch reports them
                // with the paid amount instead.
                sb.AppendLine("where h.primarypayment <> 'CREDIT TAB'");
                // Only memberships whose header type is PUNCH CARD count, so other membership
                // types bought outright never appear in this report.
                sb.AppendLine("and mh.membershiptype = 'PUNCH CARD'");

                sb.AppendLine("union all");

                // Second branch: purchases whose primary payment is the credit tab, reported with
                // the header's paid value as the amount.
                sb.AppendLine("select h.member_id as MemberId,");
                sb.AppendLine("h.purchaseDate as ActivityDate,");
                sb.AppendLine("h.paid as ActivityAmount,");
                sb.AppendLine("'Credit Tab' as ActivityDescription");
                sb.AppendLine("from purchaseHeader h");
                sb.AppendLine("inner join purchaseDetail d");
                sb.AppendLine("on h.purchase_id = d.purchase_id");
                sb.AppendLine("where h.primarypayment = 'CREDIT TAB'");

                sb.AppendLine("union all");

                // Third branch: sign-ins that deducted credit, using the deduction as the amount.
                sb.AppendLine("select Mem_Id as MemberId,");
                sb.AppendLine("signInDate as ActivityDate,");
                sb.AppendLine("creditDeduction as ActivityAmount,");
                sb.AppendLine("'Signed In' as ActivityDescription");
                sb.AppendLine("from signIns");
                // Sign-ins with a zero or negative deduction are left out, so only sign-ins that
                // used credit are listed.
                sb.AppendLine("where creditDeduction > 0");

                sb.AppendLine(") ca");
                // The inner join drops any activity row whose member id has no matching Members
                // record.
                sb.AppendLine("inner join Members m");
                sb.AppendLine("on ca.MemberId = m.Mem_Id");
                // Sorting by name and then by member id keeps each member's rows together even
                // when two members share a name, and orders each member's rows by date.
                sb.AppendLine("order by m.FirstName,m.Middle,m.LastName,ca.MemberId,ca.ActivityDate;");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;

                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    MISLib.Objects.MemberCreditActivity activity = new Objects.MemberCreditActivity();
                    // Id receives the internal Mem_Id key from the activity row, while MemberId
                    // below receives the Mem_ID_User column.
                    activity.Id = Format.NCInt(reader["MemberId"]);
                    activity.MemberId = Format.NCInt(reader["Mem_ID_User"]);
                    activity.FirstName = Format.NCStr(reader["FirstName"]);
                    activity.MiddleName = Format.NCStr(reader["Middle"]);
                    activity.LastName = Format.NCStr(reader["LastName"]);
                    activity.ActivityDate = Format.NCDate(reader["ActivityDate"]);
                    activity.ActivityType = Format.NCStr(reader["ActivityDescription"]);
                    // The amount is read as a double whichever branch produced it, whether a
                    // quantity product, a paid value or a deduction.
                    activity.Amount = Format.NCDbl(reader["ActivityAmount"]);
                    activity.Status = Format.NCStr(reader["Status"]);

                    // Add the activity.
                    activities.Add(activity);
                }                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on success and on error so the connection opened in the try is released
                // either way.
                if (conn != null) conn.Close();
                if (cmd != null) cmd.Dispose();
                if (reader != null) reader.Close();
            }
            return activities;
        }

        /// <summary>
        /// Returns every BillingDetail belonging to one billing header, each joined to its member
        /// for the display name and user id; the collection is empty when none match.
        /// </summary>
        private MISLib.Objects.BillingDetails _GetBillingDetailsByHeader(int headerId)
        {
            MISLib.Objects.BillingDetails details = new Objects.BillingDetails();
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Select d.BillingDetailId,d.BillingHeaderId,d.MemberId,d.Status,");
                sb.AppendLine("d.TransactionID,d.ApprovalCode,d.Description,d.MembershipDescription,");
                sb.AppendLine("d.Taxable,d.Rate,d.Span,d.Quantity,d.BillDate,d.Amount,d.Tax,d.PaymentTypeId,d.CurrentNote,");
                sb.AppendLine("m.Mem_ID_User,m.FirstName,m.LastName,m.Middle");
                sb.AppendLine("From BillingDetail d");
                sb.AppendLine("Inner Join Members m");
                // The inner join means details whose MemberId has no Members row are not returned.
                sb.AppendLine("On d.MemberId = m.Mem_ID");
                // The named placeholder :BillingHeaderId is bound to headerId below rather than
                // concatenated into the text.
                sb.AppendLine("Where d.BillingHeaderId = :BillingHeaderId;");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add("BillingHeaderId", headerId);
                cmd.Connection = conn;

                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    MISLib.Objects.BillingDetail detail = new Objects.BillingDetail();
                    // A Member is built only to compose the formatted name through
                    // MemberFirstMiddleLast; it is not kept.
                    MISLib.Objects.Member member = new Objects.Member();
                    member.FirstName = Format.NCStr(reader["FirstName"]);
                    member.LastName = Format.NCStr(reader["LastName"]);
                    member.MiddleName = Format.NCStr(reader["Middle"]);

                    detail.Id = Format.NCInt(reader["BillingDetailId"]);
                    detail.BillingHeaderId = Format.NCInt(reader["BillingHeaderId"]);
                    detail.MemberId = Format.NCInt(reader["MemberId"]);
                    detail.MemberUserId = Format.NCInt(reader["Mem_ID_User"]);
                    // Must come after the three name fields are set on member, since the combined
                    // name is read from them.
                    detail.MemberName = member.MemberFirstMiddleLast;
                    detail.Status = Format.NCStr(reader["Status"]);
                    detail.TransactionId = Format.NCStr(reader["TransactionID"]);
                    detail.ApprovalCode = Format.NCStr(reader["ApprovalCode"]);
                    detail.Description = Format.NCStr(reader["Description"]);
                    detail.MembershipDescription = Format.NCStr(reader["MembershipDescription"]);
                    detail.Taxable = Format.NCBool(reader["Taxable"]);
                    detail.Rate = Format.NCDbl(reader["Rate"]);
                    detail.Span = Format.NCStr(reader["Span"]);
                    detail.Quantity = Format.NCInt(reader["Quantity"]);
                    detail.BillDate = Format.NCDate(reader["BillDate"]);
                    detail.Amount = Format.NCDbl(reader["Amount"]);
                    detail.Tax = Format.NCDbl(reader["Tax"]);
                    detail.PaymentType = Format.NCInt(reader["PaymentTypeId"]);
                    detail.CurrentNote = Format.NCStr(reader["CurrentNote"]);

                    // Add the detail.
                    details.Add(detail);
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
                if (reader != null) reader.Close();
            }
            return details;
        }

        /// <summary>
        /// Returns all BillingDetail rows for one member, with the same columns and mapping as the
        /// header lookup, newest bill first.
        /// </summary>
        private MISLib.Objects.BillingDetails _GetBillingDetailsByMember(int memberId)
        {
            MISLib.Objects.BillingDetails details = new Objects.BillingDetails();
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Select d.BillingDetailId,d.BillingHeaderId,d.MemberId,d.Status,");
                sb.AppendLine("d.TransactionID,d.ApprovalCode,d.Description,d.MembershipDescription,");
                sb.AppendLine("d.Taxable,d.Rate,d.Span,d.Quantity,d.BillDate,d.Amount,d.Tax,d.PaymentTypeId,d.CurrentNote,");
                sb.AppendLine("m.Mem_ID_User,m.FirstName,m.LastName,m.Middle");
                sb.AppendLine("From BillingDetail d");
                sb.AppendLine("Inner Join Members m");
                sb.AppendLine("On d.MemberId = m.Mem_ID");
                // Filters on BillingDetail.MemberId, which holds the internal Mem_ID key rather
                // than Mem_ID_User.
                sb.AppendLine("Where d.MemberId = :MemberId");
                // Descending order puts the most recent BillDate first in the returned collection.
                sb.AppendLine("Order by d.BillDate Desc;");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add("MemberId", memberId);
                cmd.Connection = conn;

                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    MISLib.Objects.BillingDetail detail = new Objects.BillingDetail();
                    MISLib.Objects.Member member = new Objects.Member();
                    member.FirstName = Format.NCStr(reader["FirstName"]);
                    member.LastName = Format.NCStr(reader["LastName"]);
                    member.MiddleName = Format.NCStr(reader["Middle"]);

                    detail.Id = Format.NCInt(reader["BillingDetailId"]);
                    detail.BillingHeaderId = Format.NCInt(reader["BillingHeaderId"]);
                    detail.MemberId = Format.NCInt(reader["MemberId"]);
                    detail.MemberUserId = Format.NCInt(reader["Mem_ID_User"]);
                    detail.MemberName = member.MemberFirstMiddleLast;
                    detail.Status = Format.NCStr(reader["Status"]);
                    detail.TransactionId = Format.NCStr(reader["TransactionID"]);
                    detail.ApprovalCode = Format.NCStr(reader["ApprovalCode"]);
                    detail.Description = Format.NCStr(reader["Description"]);
                    detail.MembershipDescription = Format.NCStr(reader["MembershipDescription"]);
                    detail.Taxable = Format.NCBool(reader["Taxable"]);
                    detail.Rate = Format.NCDbl(reader["Rate"]);
                    detail.Span = Format.NCStr(reader["Span"]);
                    detail.Quantity = Format.NCInt(reader["Quantity"]);
                    detail.BillDate = Format.NCDate(reader["BillDate"]);
                    detail.Amount = Format.NCDbl(reader["Amount"]);
                    detail.Tax = Format.NCDbl(reader["Tax"]);
                    detail.PaymentType = Format.NCInt(reader["PaymentTypeId"]);
                    detail.CurrentNote = Format.NCStr(reader["CurrentNote"]);

                    // Add the detail.
                    details.Add(detail);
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
                if (reader != null) reader.Close();
            }
            return details;
        }

        /// <summary>
        /// Looks up one BillingHeader by its key and returns null when no row has that id, so
        /// callers must check the result before using it.
        /// </summary>
        private MISLib.Objects.BillingHeader _GetBillingHeaderById(int id)
        {
            // Starts as null and is only replaced when a row is read, which gives the null result
            // for a missing id.
            MISLib.Objects.BillingHeader header = null;
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Select BillingHeaderId,BillingType,New,Pending,Rejected,Paid,TotalAmount,");
                sb.AppendLine("TotalPaid,DateCreated,Status");
                sb.AppendLine("From BillingHeader");
                sb.AppendLine("Where BillingHeaderId = :BillingHeaderId;");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                // The parameter can be added after the connection is set because nothing runs
                // until ExecuteReader.
                cmd.Parameters.Add("BillingHeaderId", id);

                reader = cmd.ExecuteReader();

                // Only the first row is read; the key filter is expected to match at most one.
                if (reader.Read())
                {
                    header = new Objects.BillingHeader();
                    header.Id = Format.NCInt(reader["BillingHeaderId"]);
                    header.Type = Format.NCStr(reader["BillingType"]);
                    // New, Pending, Rejected and Paid are read as integer counts, while the two
                    // totals below are read as doubles.
                    header.New = Format.NCInt(reader["New"]);
                    header.Pending = Format.NCInt(reader["Pending"]);
                    header.Rejected = Format.NCInt(reader["Rejected"]);
                    header.Paid = Format.NCInt(reader["Paid"]);
                    header.TotalAmount = Format.NCDbl(reader["TotalAmount"]);
                    header.TotalPaid = Format.NCDbl(reader["TotalPaid"]);
                    header.DateCreated = Format.NCDate(reader["DateCreated"]);
                    header.Status = Format.NCStr(reader["Status"]);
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
                if (reader != null) reader.Close();
            }
            return header;
        }

        /// <summary>
        /// Looks up a single BillingDetail by its key with the same member join and field mapping
        /// as the list getters, returning null when no row matches.
        /// </summary>
        private MISLib.Objects.BillingDetail _GetBillingDetailById(int id)
        {
            MISLib.Objects.BillingDetail detail = null;
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Select d.BillingDetailId,d.BillingHeaderId,d.MemberId,d.Status,");
                sb.AppendLine("d.TransactionID,d.ApprovalCode,d.Description,d.MembershipDescription,");
                sb.AppendLine("d.Taxable,d.Rate,d.Span,d.Quantity,d.BillDate,d.Amount,d.Tax,d.PaymentTypeId,d.CurrentNote,");
                sb.AppendLine("m.Mem_ID_User,m.FirstName,m.LastName,m.Middle");
                sb.AppendLine("From BillingDetail d");
                sb.AppendLine("Inner Join Members m");
                sb.AppendLine("On d.MemberId = m.Mem_ID");
                sb.AppendLine("Where d.BillingDetailId = :BillingDetailId;");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add("BillingDetailId", id);
                cmd.Connection = conn;

                reader = cmd.ExecuteReader();

                // A detail is created only when a row exists; without one the method returns the
                // initial null.
                if (reader.Read())
                {
                    detail = new Objects.BillingDetail();
                    MISLib.Objects.Member member = new Objects.Member();
                    member.FirstName = Format.NCStr(reader["FirstName"]);
                    member.LastName = Format.NCStr(reader["LastName"]);
                    member.MiddleName = Format.NCStr(reader["Middle"]);

                    detail.Id = Format.NCInt(reader["BillingDetailId"]);
                    detail.BillingHeaderId = Format.NCInt(reader["BillingHeaderId"]);
                    detail.MemberId = Format.NCInt(reader["MemberId"]);
                    detail.MemberUserId = Format.NCInt(reader["Mem_ID_User"]);
                    detail.MemberName = member.MemberFirstMiddleLast;
                    detail.Status = Format.NCStr(reader["Status"]);
                    detail.TransactionId = Format.NCStr(reader["TransactionID"]);
                    detail.ApprovalCode = Format.NCStr(reader["ApprovalCode"]);
                    detail.Description = Format.NCStr(reader["Description"]);
                    detail.MembershipDescription = Format.NCStr(reader["MembershipDescription"]);
                    detail.Taxable = Format.NCBool(reader["Taxable"]);
                    detail.Rate = Format.NCDbl(reader["Rate"]);
                    detail.Span = Format.NCStr(reader["Span"]);
                    detail.Quantity = Format.NCInt(reader["Quantity"]);
                    detail.BillDate = Format.NCDate(reader["BillDate"]);
                    detail.Amount = Format.NCDbl(reader["Amount"]);
                    detail.Tax = Format.NCDbl(reader["Tax"]);
                    detail.PaymentType = Format.NCInt(reader["PaymentTypeId"]);
                    detail.CurrentNote = Format.NCStr(reader["CurrentNote"]);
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
                if (reader != null) reader.Close();
            }
            // Also null when the detail exists but its member row is missing, because the inner
            // join removes it.
            return detail;
        }

        /// <summary>
        /// Inserts a BillingHeader row from the given object and then writes the database-generated
        /// key back into header.Id.
        /// </summary>
        private void _InsertBillingHeader(MISLib.Objects.BillingHeader header)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();

            // Set on the caller's object before the insert, so the header carries today's date
            // with no time part, and keeps it even if the insert later fails.
            header.DateCreated = DateTime.Now.Date;

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Insert Into BillingHeader");
                sb.AppendLine("(BillingType,New,Pending,Rejected,Paid,TotalAmount,TotalPaid,DateCreated,Status)");
                sb.AppendLine("Values");
                // BillingHeaderId is not in the column list, so the database assigns it on insert.
                sb.AppendLine("(:BillingType,:New,:Pending,:Rejected,:Paid,:TotalAmount,:TotalPaid,:DateCreated,:Status);");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                cmd.Parameters.Add("BillingType", header.Type);
                cmd.Parameters.Add("New", header.New);
                cmd.Parameters.Add("Pending", header.Pending);
                cmd.Parameters.Add("Rejected", header.Rejected);
                cmd.Parameters.Add("Paid", header.Paid);
                cmd.Parameters.Add("TotalAmount", header.TotalAmount);
                cmd.Parameters.Add("TotalPaid", header.TotalPaid);
                cmd.Parameters.Add("DateCreated", header.DateCreated);
                cmd.Parameters.Add("Status", header.Status);

                // LastAutoinc is read on the same command right after this insert, before the
                // command is disposed in finally.
                cmd.ExecuteNonQuery();

                // After this the object's key matches the new row, so later updates and deletes on
                // it target that row.
                header.Id = cmd.LastAutoinc;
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
        /// Deletes the BillingHeader row whose key equals header.Id; matching BillingDetail rows
        /// are not touched by this statement.
        /// </summary>
        private void _DeleteBillingHeader(MISLib.Objects.BillingHeader header)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Delete From BillingHeader");
                sb.AppendLine("Where BillingHeaderId = :BillingHeaderId;");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                cmd.Parameters.Add("BillingHeaderId", header.Id);

                cmd.ExecuteNonQuery();

                header.Id = cmd.LastAutoinc;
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
        /// Overwrites every BillingHeader column except DateCreated with the object's values,
        /// matching the row by header.Id.
        /// </summary>
        private void _UpdateBillingHeader(MISLib.Objects.BillingHeader header)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                sb.AppendLine("Update BillingHeader");
                sb.AppendLine("Set BillingType = :BillingType,");
                sb.AppendLine("New = :New,");
                sb.AppendLine("Pending = :Pending,");
                sb.AppendLine("Rejected = :Rejected,");
                sb.AppendLine("Paid = :Paid,");
                sb.AppendLine("TotalAmount = :TotalAmount,");
                sb.AppendLine("TotalPaid = :TotalPaid,");
                // DateCreated is not in the Set list, so the date recorded at insert is kept.
                sb.AppendLine("Status = :Status");
                // If no row has this id the update changes nothing, and the affected count
                // returned by ExecuteNonQuery is ignored.
                sb.AppendLine("Where BillingHeaderId = :BillingHeaderId");

                conn.Open();

                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                // Parameters are added in the same order as their placeholders appear in the
                // statement, with the key last.
                cmd.Parameters.Add("BillingType", header.Type);
                cmd.Parameters.Add("New", header.New);
                cmd.Parameters.Add("Pending", header.Pending);
                cmd.Parameters.Add("Rejected", header.Rejected);
                cmd.Parameters.Add("Paid", header.Paid);
                cmd.Parameters.Add("TotalAmount", header.TotalAmount);
                cmd.Parameters.Add("TotalPaid", header.TotalPaid);
                cmd.Parameters.Add("Status", header.Status);
                cmd.Parameters.Add("BillingHeaderId", header.Id);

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
        /// Saves only the Status of one BillingDetail, matched by detail.Id; every other field on
        /// the object is ignored.
        /// </summary>
        private void _UpdateBillingDetailStatus(MISLib.Objects.BillingDetail detail)
        {
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;

            try
            {
                // The connection is opened before the statement is built, which is harmless since
                // nothing runs until ExecuteNonQuery.
                conn.Open();

                sb.AppendLine("Update BillingDetail");
                sb.AppendLine("Set");
                sb.AppendLine("Status = :Status");
                sb.AppendLine("Where BillingDetailId = :BillingDetailId;");

                cmd.CommandText = sb.ToString();
                cmd.Connection = conn;
                // Only these two values are bound, so changes to other properties of detail are
                // not saved by this method.
                cmd.Parameters.Add("Status", detail.Status);
                cmd.Parameters.Add("BillingDetailId", detail.Id);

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

        #endregion
    }
}
