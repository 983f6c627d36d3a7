/*
 * Reads and writes billing details, membership rates and access-control records (door scans,
 * holidays, member access groups) in an Advantage database through parameterized SQL. Every method
 * follows the same pattern: it builds a fresh AdsConnection from the shared _connectionString
 * field, assembles the SQL in a StringBuilder, binds values as named ":Name" parameters, and
 * executes the command. It then closes the connection and disposes the command in a finally block.
 * Queries copy each row into a new object with the NC* extension conversions. Inserts of single
 * records read the new key back from LastAutoinc into the object passed in.
 */
using System;
using System.Collections.Generic;
using System.Text;

using MISLib.Objects;
using MISLib.Utilities;

using Advantage.Data.Provider;

namespace MISLib
{
    public partial class DataLayer
    {
        #region BillingDetails

        /// <summary>
        /// Overwrites every stored column of the BillingDetail row whose BillingDetailId equals
        /// detail.Id with the values currently on detail, so any property left unset on the object
        /// replaces what the database held.
        /// </summary>
        private void _UpdateBillingDetail(BillingDetail detail)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            // Each call opens and closes its own connection, so the only state shared with the
            // other methods is _connectionString.
            myConnection.ConnectionString = this._connectionString;

            try
            {
                myConnection.Open();

                // The statement sets sixteen columns; the key column BillingDetailId appears only
                // in the Where clause and is never changed.
                sqlStmt.AppendLine("Update BillingDetail");
                sqlStmt.AppendLine("Set");
                sqlStmt.AppendLine("BillingHeaderId = :BillingHeaderId,");
                sqlStmt.AppendLine("MemberId = :MemberId,");
                sqlStmt.AppendLine("Status = :Status,");
                sqlStmt.AppendLine("TransactionID = :TransactionId,");
                sqlStmt.AppendLine("ApprovalCode = :ApprovalCode,");
                sqlStmt.AppendLine("Description = :Description,");
                sqlStmt.AppendLine("MembershipDescription = :MembershipDescription,");
                sqlStmt.AppendLine("Taxable = :Taxable,");
                sqlStmt.AppendLine("Rate = :Rate,");
                sqlStmt.AppendLine("Span = :Span,");
                sqlStmt.AppendLine("Quantity = :Quantity,");
                sqlStmt.AppendLine("BillDate = :BillDate,");
                sqlStmt.AppendLine("Amount = :Amount,");
                sqlStmt.AppendLine("Tax = :Tax,");
                sqlStmt.AppendLine("PaymentTypeId = :PaymentTypeId,");
                sqlStmt.AppendLine("CurrentNote = :CurrentNote");
                sqlStmt.AppendLine("Where BillingDetailId = :BillingDetailId;");

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                // Values are bound by name to the ":Name" placeholders rather than spliced into
                // the SQL text; note that the PaymentTypeId column is fed from detail.PaymentType.
                myCommand.Parameters.Add("BillingHeaderId", detail.BillingHeaderId);
                myCommand.Parameters.Add("MemberId", detail.MemberId);
                myCommand.Parameters.Add("Status", detail.Status);
                myCommand.Parameters.Add("TransactionID", detail.TransactionId);
                myCommand.Parameters.Add("ApprovalCode", detail.ApprovalCode);
                myCommand.Parameters.Add("Description", detail.Description);
                myCommand.Parameters.Add("MembershipDescription", detail.MembershipDescription);
                myCommand.Parameters.Add("Taxable", detail.Taxable);
                myCommand.Parameters.Add("Rate", detail.Rate);
                myCommand.Parameters.Add("Span", detail.Span);
                myCommand.Parameters.Add("Quantity", detail.Quantity);
                myCommand.Parameters.Add("BillDate", detail.BillDate);
                myCommand.Parameters.Add("Amount", detail.Amount);
                myCommand.Parameters.Add("Tax", detail.Tax);
                myCommand.Parameters.Add("PaymentTypeId", detail.PaymentType);
                myCommand.Parameters.Add("CurrentNote", detail.CurrentNote);

                // The row to update is chosen solely by detail.Id; if no row has that id the
                // statement affects nothing and no error is raised, because the count
                // ExecuteNonQuery returns is discarded.
                myCommand.Parameters.Add("BillingDetailId", detail.Id);

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Any failure from Open or ExecuteNonQuery is passed on to the caller; the finally
                // block below still runs first.
                throw ex;
            }
            finally
            {
                // Runs on both success and failure, so the connection is closed and the command
                // disposed even when the update throws.
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Removes the single BillingDetail row keyed by detail.Id; only the Id property of detail
        /// is used, and a missing id deletes nothing without error.
        /// </summary>
        private void _DeleteBillingDetail(BillingDetail detail)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                myConnection.Open();

                sqlStmt.AppendLine("Delete From BillingDetail");
                sqlStmt.AppendLine("Where BillingDetailId = :BillingDetailId;");

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("BillingDetailId", detail.Id);

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Inserts every BillingDetail in details as a separate Insert statement, all over one
        /// connection that is opened once for the whole batch.
        /// </summary>
        private void _InsertBillingDetails(BillingDetails details)
        {
            AdsConnection myConnection = new AdsConnection();

            StringBuilder sqlStmt;

            myConnection.ConnectionString = this._connectionString;

            try
            {
                // The connection is opened even when details is empty, in which case the loop body
                // never runs and nothing is written.
                myConnection.Open();

                // The inserts are not wrapped in a transaction: if, say, the third of five rows
                // fails, the first two stay in the table and the exception stops the loop before
                // rows four and five.
                for (int i = 0; i < details.Count; i++)
                {
                    BillingDetail detail = details[i];

                    // A new command is created per row so that parameters from the previous row
                    // are not carried into this one's parameter collection.
                    AdsCommand myCommand = new AdsCommand();
                    sqlStmt = new StringBuilder();

                    sqlStmt.AppendLine("Insert Into BillingDetail");
                    sqlStmt.AppendLine("(BillingHeaderId,MemberId,Status,TransactionID,ApprovalCode,Description,");
                    // BillingDetailId is not in the column list, so the database assigns it.
                    sqlStmt.AppendLine("MembershipDescription,Taxable,Rate,Span,Quantity,BillDate,Amount,Tax,PaymentTypeId,CurrentNote)");
                    sqlStmt.AppendLine("Values");
                    sqlStmt.AppendLine("(:BillingHeaderId,:MemberId,:Status,:TransactionID,:ApprovalCode,:Description,");
                    sqlStmt.AppendLine(":MembershipDescription,:Taxable,:Rate,:Span,:Quantity,:BillDate,:Amount,:Tax,:PaymentTypeId,:CurrentNote);");

                    myCommand.CommandText = sqlStmt.ToString();
                    myCommand.Connection = myConnection;

                    myCommand.Parameters.Add("BillingHeaderId", detail.BillingHeaderId);
                    myCommand.Parameters.Add("MemberId", detail.MemberId);
                    myCommand.Parameters.Add("Status", detail.Status);
                    myCommand.Parameters.Add("TransactionID", detail.TransactionId);
                    myCommand.Parameters.Add("ApprovalCode", detail.ApprovalCode);
                    myCommand.Parameters.Add("Description", detail.Description);
                    myCommand.Parameters.Add("MembershipDescription", detail.MembershipDescription);
                    myCommand.Parameters.Add("Taxable", detail.Taxable);
                    myCommand.Parameters.Add("Rate", detail.Rate);
                    myCommand.Parameters.Add("Span", detail.Span);
                    myCommand.Parameters.Add("Quantity", detail.Quantity);
                    myCommand.Parameters.Add("BillDate", detail.BillDate);
                    myCommand.Parameters.Add("Amount", detail.Amount);
                    myCommand.Parameters.Add("Tax", detail.Tax);
                    myCommand.Parameters.Add("PaymentTypeId", detail.PaymentType);
                    myCommand.Parameters.Add("CurrentNote", detail.CurrentNote);


                    // Unlike the single-record inserts further down, no LastAutoinc value is read
                    // here, so each detail's Id property keeps whatever value it had before the
                    // call.
                    myCommand.ExecuteNonQuery();

                    // The per-row command is disposed here on the normal path; the finally block
                    // below closes only the connection.
                    myCommand.Dispose();
                    sqlStmt = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
            }
        }
        #endregion

        #region Memberships
        /// <summary>
        /// Returns every membership rate, one object per MembershipsDetail row joined to its
        /// MembershipsHeader, with the header's description stored in Membership; returns an empty
        /// list when no rows match.
        /// </summary>
        private List<MembershipRate> _GetMembershipRates()
        {
            List<MembershipRate> rates = new List<MembershipRate>();
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();
            AdsDataReader myReader = null;

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = _connectionString;

            try
            {
                // Column names are used exactly as the tables define them, including
                // Membershiips_Parent_ID; the reader lookups below must use the same spelling.
                sqlStmt.AppendLine("Select md.Memberships_Detail_ID,md.Membershiips_Parent_ID,md.Description,");
                sqlStmt.AppendLine("md.Rate,md.Span,md.Quantity,md.ProRate,md.Taxable,md.Admin,md.SignInRate,");
                sqlStmt.AppendLine("mh.Membership_Description");
                sqlStmt.AppendLine("From MembershipsHeader mh");
                // An inner join drops detail rows that have no matching header and headers that
                // have no details.
                sqlStmt.AppendLine("Inner Join MembershipsDetail md");
                sqlStmt.AppendLine("On mh.Membership_Header_ID = md.Membershiips_Parent_ID");
                // Sorted by membership description first, then detail description, so all rates of
                // one membership come out together.
                sqlStmt.AppendLine("Order By mh.Membership_Description,md.Description;");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myReader = myCommand.ExecuteReader();

                // Each row is turned into a MembershipRate by converting each column with the NC*
                // extension for its target type.
                while (myReader.Read())
                {
                    MembershipRate rate = new MembershipRate();

                    rate.Id = myReader["Memberships_Detail_ID"].NCInt();
                    rate.Admin = myReader["Admin"].NCBool();
                    rate.Description = myReader["Description"].NCStr();
                    rate.Membership = myReader["Membership_Description"].NCStr();
                    rate.MembershipHeaderId = myReader["Membershiips_Parent_ID"].NCInt();
                    rate.ProRate = myReader["ProRate"].NCBool();
                    rate.Quantity = myReader["Quantity"].NCInt();
                    rate.Rate = myReader["Rate"].NCDbl();
                    rate.SignInRate = myReader["SignInRate"].NCDbl();
                    rate.Span = myReader["Span"].NCStr();
                    rate.Taxable = myReader["Taxable"].NCBool();

                    rates.Add(rate);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
                // The reader is closed here after the connection has already been closed above;
                // the list was fully built before this point, so the returned data does not depend
                // on it.
                if (myReader != null) myReader.Close();
            }

            return rates;
        }


        #endregion

        #region Access Control

        #region Scans
        /// <summary>
        /// Returns the access-control scans whose ScanDate falls between start and finish, ordered
        /// by ScanDate, or an empty list when none do.
        /// </summary>
        private List<AccessControlScan> _GetAccessControlScansByDate(DateTime start, DateTime finish)
        {
            List<AccessControlScan> scans = new List<AccessControlScan>();
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();
            AdsDataReader myReader = null;

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = _connectionString;

            try
            {
                sqlStmt.AppendLine("Select AccessControlScanId,AccessId,DoorName,ScanDate,MemberId,FirstName,LastName,Middle,Action,Notes");
                sqlStmt.AppendLine("From AccessControlScans");
                // Between includes both ends, so a scan stamped exactly at finish is returned; if
                // finish carries a midnight time, scans later on that calendar day fall outside
                // the range.
                sqlStmt.AppendLine("Where ScanDate between :StartDate and :EndDate");
                sqlStmt.AppendLine("Order By ScanDate;");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                // The DateTime values are bound as parameters, so their time components take part
                // in the comparison unchanged.
                myCommand.Parameters.Add("StartDate", start);
                myCommand.Parameters.Add("EndDate", finish);

                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    AccessControlScan scan = new AccessControlScan();

                    scan.AccessControlScanId = myReader["AccessControlScanId"].NCInt();
                    scan.AccessId = myReader["AccessId"].NCInt();
                    scan.DoorName = myReader["DoorName"].NCStr();
                    // The middle name is read from the column named Middle but stored in
                    // MiddleName; the insert below maps it back the same way.
                    scan.ScanDate = myReader["ScanDate"].NCDate();
                    scan.MemberId = myReader["MemberId"].NCInt();
                    scan.FirstName = myReader["FirstName"].NCStr();
                    scan.MiddleName = myReader["Middle"].NCStr();
                    scan.LastName = myReader["LastName"].NCStr();
                    scan.Action = myReader["Action"].NCStr();
                    scan.Notes = myReader["Notes"].NCStr();

                    scans.Add(scan);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
                if (myReader != null) myReader.Close();
            }

            return scans;
        }

        /// <summary>
        /// Writes one scan row and then stores the key the database generated for it back into
        /// accessControlScan.AccessControlScanId, so the caller's object carries its new id.
        /// </summary>
        private void _InsertAccessControlScan(AccessControlScan accessControlScan)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                sqlStmt.AppendLine("Insert Into AccessControlScans");
                // AccessControlScanId is left out of the column list because the database
                // generates it; any value already on the object is ignored.
                sqlStmt.AppendLine("(AccessId,DoorName,ScanDate,MemberId,FirstName,LastName,Middle,Action,Notes)");
                sqlStmt.AppendLine("Values");
                sqlStmt.AppendLine("(:AccessId,:DoorName,:ScanDate,:MemberId,:FirstName,:LastName,:Middle,:Action,:Notes)");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("AccessId", accessControlScan.AccessId);
                myCommand.Parameters.Add("DoorName", accessControlScan.DoorName);
                myCommand.Parameters.Add("ScanDate", accessControlScan.ScanDate);
                myCommand.Parameters.Add("MemberId", accessControlScan.MemberId);
                myCommand.Parameters.Add("FirstName", accessControlScan.FirstName);
                myCommand.Parameters.Add("LastName", accessControlScan.LastName);
                myCommand.Parameters.Add("Middle", accessControlScan.MiddleName);
                myCommand.Parameters.Add("Action", accessControlScan.Action);
                myCommand.Parameters.Add("Notes", accessControlScan.Notes);

                myCommand.ExecuteNonQuery();

                // LastAutoinc gives the autoincrement value the command just generated; it must be
                // read after ExecuteNonQuery and before the command is disposed.
                accessControlScan.AccessControlScanId = myCommand.LastAutoinc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }

        #endregion

        #region Holidays
        /// <summary>
        /// Returns all holiday rows ordered by DateOfHoliday, turning NULL StartTime or EndTime
        /// columns into null nullable DateTimes.
        /// </summary>
        private List<AccessControlHoliday> _GetAccessControlHolidays()
        {
            List<AccessControlHoliday> holidays = new List<AccessControlHoliday>();
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();
            AdsDataReader myReader = null;

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = _connectionString;

            try
            {
                sqlStmt.AppendLine("Select AccessControlHolidaysId,Name,DateOfHoliday,AllDay,StartTime,EndTime");
                sqlStmt.AppendLine("From AccessControlHoliday");
                sqlStmt.AppendLine("Order By DateOfHoliday;");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    AccessControlHoliday act = new AccessControlHoliday();

                    act.Id = myReader["AccessControlHolidaysId"].NCInt();
                    act.Name = myReader["Name"].NCStr();
                    act.DateOfHoliday = myReader["DateOfHoliday"].NCDate();
                    act.AllDay = myReader["AllDay"].NCBool();
                    // The explicit DBNull test keeps a NULL column as a null time, so callers can
                    // tell "no time set" apart from a real value; the else branches convert only
                    // non-null values.
                    if (myReader["StartTime"] == DBNull.Value)
                        act.StartTime = default(DateTime?);
                    else
                        act.StartTime = myReader["StartTime"].NCDate();
                    if (myReader["EndTime"] == DBNull.Value)
                        act.EndTime = default(DateTime?);
                    else
                        act.EndTime = myReader["EndTime"].NCDate();

                    holidays.Add(act);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
                if (myReader != null) myReader.Close();
            }

            return holidays;
        }

        /// <summary>
        /// Inserts a holiday and copies the generated AccessControlHolidaysId into
        /// accessControlHoliday.Id.
        /// </summary>
        private void _InsertAccessControlHoliday(AccessControlHoliday accessControlHoliday)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                sqlStmt.AppendLine("Insert Into AccessControlHoliday");
                sqlStmt.AppendLine("(Name,DateOfHoliday,AllDay,StartTime,EndTime)");
                sqlStmt.AppendLine("Values");
                sqlStmt.AppendLine("(:Name,:DateOfHoliday,:AllDay,:StartTime,:EndTime)");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("Name", accessControlHoliday.Name);
                myCommand.Parameters.Add("DateOfHoliday", accessControlHoliday.DateOfHoliday);
                myCommand.Parameters.Add("AllDay", accessControlHoliday.AllDay);
                // A null StartTime or EndTime is sent as DBNull.Value so the column is stored as
                // NULL, matching how _GetAccessControlHolidays reads it back.
                if (accessControlHoliday.StartTime != null)
                    myCommand.Parameters.Add("StartTime", accessControlHoliday.StartTime.Value);
                else
                    myCommand.Parameters.Add("StartTime", DBNull.Value);
                if (accessControlHoliday.EndTime != null)
                    myCommand.Parameters.Add("EndTime", accessControlHoliday.EndTime.Value);
                else
                    myCommand.Parameters.Add("EndTime", DBNull.Value);

                myCommand.ExecuteNonQuery();

                // The generated key is available only after the insert has run, which is why this
                // assignment follows ExecuteNonQuery.
                accessControlHoliday.Id = myCommand.LastAutoinc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Rewrites the name, date, all-day flag and both times of the holiday row whose
        /// AccessControlHolidaysId equals accessControlHoliday.Id; null times clear the stored
        /// values to NULL.
        /// </summary>
        private void _UpdateAccessControlHoliday(AccessControlHoliday accessControlHoliday)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                sqlStmt.AppendLine("Update AccessControlHoliday");
                sqlStmt.AppendLine("Set Name = :Name,");
                sqlStmt.AppendLine("DateOfHoliday = :DateOfHoliday,");
                sqlStmt.AppendLine("AllDay = :AllDay,");
                sqlStmt.AppendLine("StartTime = :StartTime,");
                sqlStmt.AppendLine("EndTime = :EndTime");
                sqlStmt.AppendLine("Where AccessControlHolidaysId = :AccessControlHolidaysId;");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("Name", accessControlHoliday.Name);
                myCommand.Parameters.Add("DateOfHoliday", accessControlHoliday.DateOfHoliday);
                // The key parameter is added before AllDay and the times even though it comes last
                // in the SQL text; each value is bound under the name of its placeholder.
                myCommand.Parameters.Add("AccessControlHolidaysId", accessControlHoliday.Id);
                myCommand.Parameters.Add("AllDay", accessControlHoliday.AllDay);
                if (accessControlHoliday.StartTime != null)
                    myCommand.Parameters.Add("StartTime", accessControlHoliday.StartTime.Value);
                else
                    myCommand.Parameters.Add("StartTime", DBNull.Value);
                if (accessControlHoliday.EndTime != null)
                    myCommand.Parameters.Add("EndTime", accessControlHoliday.EndTime.Value);
                else
                    myCommand.Parameters.Add("EndTime", DBNull.Value);

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Deletes the holiday row keyed by accessControlHoliday.Id; the object's other properties
        /// are ignored, and an id with no row removes nothing without error.
        /// </summary>
        private void _DeleteAccessControlHoliday(AccessControlHoliday accessControlHoliday)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                sqlStmt.AppendLine("Delete From AccessControlHoliday");
                sqlStmt.AppendLine("Where AccessControlHolidaysId = :AccessControlHolidaysId;");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("AccessControlHolidaysId", accessControlHoliday.Id);

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }

        #endregion

        #region Access Group
        /// <summary>
        /// Returns the access groups assigned to memberId, each with the group's Name taken from
        /// AccessGroups; a member with no assignments yields an empty list.
        /// </summary>
        private List<MemberAccessGroup> _GetMemberAccessGroups(int memberId)
        {
            List<MemberAccessGroup> groups = new List<MemberAccessGroup>();
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();
            AdsDataReader myReader = null;

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                sqlStmt.AppendLine("Select mg.MemberAccessGroupId,mg.Mem_Id,mg.AccessGroupId,ag.Name");
                sqlStmt.AppendLine("From MemberAccessGroups mg");
                // The inner join leaves out any assignment whose AccessGroupId has no row in
                // AccessGroups.
                sqlStmt.AppendLine("Inner Join AccessGroups ag");
                sqlStmt.AppendLine("on mg.AccessGroupId = ag.AccessGroupId");
                // Only rows for the given member are returned, matched on the Mem_Id column of
                // MemberAccessGroups.
                sqlStmt.AppendLine("Where Mem_Id = :Mem_Id;");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("Mem_Id", memberId);

                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    MemberAccessGroup memberGroup = new MemberAccessGroup();

                    memberGroup.MemberAccessGroupId = myReader["MemberAccessGroupId"].NCInt();
                    memberGroup.MemberId = myReader["Mem_Id"].NCInt();
                    memberGroup.AccessGroupId = myReader["AccessGroupId"].NCInt();
                    memberGroup.AccessGroupName = myReader["Name"].NCStr();

                    groups.Add(memberGroup);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
                if (myReader != null) myReader.Close();
            }

            return groups;
        }

        /// <summary>
        /// Links a member to an access group by inserting a MemberAccessGroups row, then stores the
        /// generated key in memberAccessGroup.MemberAccessGroupId.
        /// </summary>
        private void _InsertMemberAccessGroup(MemberAccessGroup memberAccessGroup)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                sqlStmt.AppendLine("Insert Into MemberAccessGroups");
                sqlStmt.AppendLine("(Mem_Id,AccessGroupId)");
                sqlStmt.AppendLine("Values");
                // Nothing here checks for an existing row with the same Mem_Id and AccessGroupId,
                // so whether a repeated pair is accepted depends on the table itself.
                sqlStmt.AppendLine("(:Mem_Id,:AccessGroupId)");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("Mem_Id", memberAccessGroup.MemberId);
                myCommand.Parameters.Add("AccessGroupId", memberAccessGroup.AccessGroupId);

                myCommand.ExecuteNonQuery();

                memberAccessGroup.MemberAccessGroupId = myCommand.LastAutoinc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }

        /// <summary>
        /// Moves an existing assignment to a different access group; it is keyed by
        /// MemberAccessGroupId.
        /// </summary>
        private void _UpdateMemberAccessGroup(MemberAccessGroup memberAccessGroup)
        {
            AdsConnection myConnection = new AdsConnection();
            AdsCommand myCommand = new AdsCommand();

            StringBuilder sqlStmt = new StringBuilder();

            myConnection.ConnectionString = this._connectionString;

            try
            {
                sqlStmt.AppendLine("Update MemberAccessGroups");
                // Only AccessGroupId is rewritten, so a changed MemberId on the object is not
                // saved by this method.
                sqlStmt.AppendLine("Set AccessGroupId = :AccessGroupId");
                sqlStmt.AppendLine("Where MemberAccessGroupId = :MemberAccessGroupId;");

                myConnection.Open();

                myCommand.CommandText = sqlStmt.ToString();
                myCommand.Connection = myConnection;

                myCommand.Parameters.Add("AccessGroupId", memberAccessGroup.AccessGroupId);
                myCommand.Parameters.Add("MemberAccessGroupId", memberAccessGroup.MemberAccessGroupId);

                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (myConnection != null) myConnection.Close();
                if (myCommand != null) myCommand.Dispose();
            }
        }
        #endregion

        #endregion
    }
}
