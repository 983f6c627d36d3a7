/*
 * Reads class schedules, member billing rows and one contract invoice from an Advantage database
 * for the DataLayer partial class. Each private method builds its SQL line by line in a
 * StringBuilder and opens its own AdsConnection from the shared _connectionString. It then binds
 * any named parameters, reads the rows and maps columns through the Format helpers into result
 * objects, or into a DataTable for the invoice. A finally block closes the connection, disposes
 * the command and closes the reader. Calls share no state beyond the connection string, so they
 * can be made in any order. The class queries filter CategorySchedule by weekday, and the member
 * variants also join through memberships and membershipSchedule to restrict classes to what the
 * member's plan allows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Advantage.Data.Provider;
using System.Data;
using MISLib.Utilities;
using MISLib.Objects;

namespace MISLib
{
    public partial class DataLayer
    {
        //Calendar
        #region AvailableClasses
        private List<AvailableClass> _GetAvailableClassesByDate(DateTime dateOfClass)
        {
            List<AvailableClass> rtn = new List<AvailableClass>();
            AdsConnection con = new AdsConnection();
            AdsCommand com = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sb = new StringBuilder();

            // DayOfWeek runs Sunday=0 to Saturday=6, and adding 1 gives the 1 to 7 range with
            // Sunday=1 that SQL DAYOFWEEK returns. For example, a Wednesday date gives 3 + 1 = 4.
            int dayOfWeek = Convert.ToInt32(dateOfClass.DayOfWeek) + 1;
            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("select CategorySchedule.Subject,CategorySchedule.StartTime,");
                sb.AppendLine("CategorySchedule.EndTime,CategorySchedule.EmpId,employees.FirstName,");
                sb.AppendLine("employees.LastName,CategorySchedule.WalkInRate,CategorySchedule.CreditDeduction");
                sb.AppendLine("From CategorySchedule");
                sb.AppendLine("left outer join employees");
                sb.AppendLine("on CategorySchedule.EmpId = employees.employeesId");
                sb.AppendLine("where");
                // Only the weekday of StartTime is compared, so any schedule row whose StartTime
                // falls on that weekday matches, whatever its calendar date.
                sb.AppendLine(":dateOfClass = DAYOFWEEK(CategorySchedule.StartTime)");
                sb.AppendLine("order by CategorySchedule.StartTime;");

                con.Open();
                com.CommandText = sb.ToString();
                com.Parameters.Add(new AdsParameter("dateOfClass", dayOfWeek));
                com.Connection = con;
                rdr = com.ExecuteReader();

                // When no rows match, the method returns an empty list, not null.
                while (rdr.Read())
                {
                    // Because employees is left outer joined, EmpId, FirstName and LastName reach
                    // the Format helpers as DBNull when a schedule row has no matching employee.
                    AvailableClass avail = new AvailableClass()
                    {
                        Class = Format.NCStr(rdr["Subject"]),
                        EmpId = Format.NCInt(rdr["EmpId"]),
                        EmployeeFirstName = Format.NCStr(rdr["FirstName"]),
                        EmployeeLastName = Format.NCStr(rdr["LastName"]),
                        StartTime = Format.NCDate(rdr["StartTime"]),
                        EndTime = Format.NCDate(rdr["EndTime"]),
                        CreditDeduction = Format.NCDbl(rdr["CreditDeduction"]),
                        SignInRate = Format.NCDbl(rdr["WalkInRate"])
                    };
                    rtn.Add(avail);
                }
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // This runs on both success and failure. rdr is still null if the failure happened
                // before ExecuteReader, which is why it is checked before Close.
                if (con != null) { con.Close(); }
                if (com != null) { com.Dispose(); }
                if (rdr != null) { rdr.Close(); }
            }
            return rtn;
        }

        /// <summary>
        /// Unlike the by-date variant, this takes no date: both the weekday and the time filter
        /// come from the database server's NOW(), not from the caller's clock.
        /// </summary>
        private List<AvailableClass> _GetAvailableClasses()
        {
            List<AvailableClass> rtn = new List<AvailableClass>();
            AdsConnection con = new AdsConnection();
            AdsCommand com = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sb = new StringBuilder();

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("select CategorySchedule.Subject,CategorySchedule.StartTime,");
                sb.AppendLine("CategorySchedule.EndTime,CategorySchedule.EmpId,employees.FirstName,");
                sb.AppendLine("employees.LastName,CategorySchedule.WalkInRate, CategorySchedule.CreditDeduction");
                sb.AppendLine("From CategorySchedule");
                sb.AppendLine("left outer join employees");
                sb.AppendLine("on CategorySchedule.EmpId = employees.employeesId");
                sb.AppendLine("where");
                // Only the time-of-day parts are compared, so classes that have already ended
                // today drop out. At 18:30, a class ending at 18:00 is excluded and one ending at
                // 19:00 is kept.
                sb.AppendLine("CAST(NOW() as SQL_TIME) < CAST(CategorySchedule.EndTime as SQL_TIME)");
                sb.AppendLine("and");
                // This restricts the list to schedule rows whose StartTime weekday equals the
                // server's current weekday.
                sb.AppendLine("DAYOFWEEK(NOW()) = DAYOFWEEK(CategorySchedule.StartTime)");
                sb.AppendLine("order by CategorySchedule.StartTime;");

                con.Open();
                com.CommandText = sb.ToString();
                com.Connection = con;
                rdr = com.ExecuteReader();

                while (rdr.Read())
                {
                    AvailableClass avail = new AvailableClass()
                    {
                        Class = Format.NCStr(rdr["Subject"]),
                        EmpId = Format.NCInt(rdr["EmpId"]),
                        EmployeeFirstName = Format.NCStr(rdr["FirstName"]),
                        EmployeeLastName = Format.NCStr(rdr["LastName"]),
                        StartTime = Format.NCDate(rdr["StartTime"]),
                        EndTime = Format.NCDate(rdr["EndTime"]),
                        CreditDeduction = Format.NCDbl(rdr["CreditDeduction"]),
                        SignInRate = Format.NCDbl(rdr["WalkInRate"])
                    };
                    rtn.Add(avail);
                }
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (con != null) { con.Close(); }
                if (com != null) { com.Dispose(); }
                if (rdr != null) { rdr.Close(); }
            }
            return rtn;
        }

        private List<AvailableClass> _GetAvailableClassesByMemUserIdAndDate(int memId, DateTime dateOfClass)
        {
            List<AvailableClass> rtn = new List<AvailableClass>();
            AdsConnection con = new AdsConnection();
            AdsCommand com = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sb = new StringBuilder();

            // This uses the same 1-based weekday conversion as the by-date class query, so Sunday
            // gives 1.
            int dayOfWeek = Convert.ToInt32(dateOfClass.DayOfWeek) + 1;
            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("select CategorySchedule.Subject,CategorySchedule.StartTime,memberships.Membership_ID,");
                sb.AppendLine("CategorySchedule.EndTime,CategorySchedule.EmpId,employees.FirstName,");
                sb.AppendLine("employees.LastName,categorydesc,signinrate,CategorySchedule.CreditDeduction,");
                // IsCredit is true only for a membership with no Expires value and a non-null
                // credits value. A membership that has an expiry date reports false even if
                // credits are set.
                sb.AppendLine("iif(expires is null,");
                sb.AppendLine("iif(credits is null,false,true),");
                sb.AppendLine("false) as IsCredit");
                sb.AppendLine("from members");
                sb.AppendLine("inner join memberships");
                sb.AppendLine("on members.mem_id = memberships.mem_id");
                sb.AppendLine("inner join membershipSchedule");
                // The join matches on the membership description text. A member holding several
                // memberships tied to the same schedule produces one row per membership, each with
                // its own Membership_ID.
                sb.AppendLine("on memberships.categorydesc = membershipSchedule.membership");
                sb.AppendLine("inner join CategorySchedule");
                sb.AppendLine("on membershipSchedule.ScheduleId = CategorySchedule.CategoryScheduleID");
                sb.AppendLine("left outer join employees");
                sb.AppendLine("on CategorySchedule.EmpId = employees.employeesId");
                sb.AppendLine("where");
                sb.AppendLine("members.Mem_Id = :Mem_Id");
                sb.AppendLine("and");
                // A membership qualifies in one of two ways. Without an expiry date, it needs
                // credits greater than 0, so null or 0 credits exclude it. With an expiry date,
                // that date must be strictly after dateOfClass, so a membership expiring on the
                // class date itself is excluded.
                sb.AppendLine("iif(expires is null,");
                sb.AppendLine("iif(credits is null,false,iif(credits > 0,true,false)),");
                sb.AppendLine("iif(convert(expires,sql_date) > :dateOfClass,true,false)) = true");
                sb.AppendLine("and");
                sb.AppendLine(":dayOfClass = DAYOFWEEK(CategorySchedule.StartTime)");
                sb.AppendLine("order by CategorySchedule.StartTime;");

                con.Open();
                // Two date-derived parameters are needed. dateOfClass is a full DateTime compared
                // against expires converted to a date, while dayOfClass is the 1 to 7 weekday
                // number compared with DAYOFWEEK.
                com.Parameters.Add(new AdsParameter("Mem_Id", memId));
                com.Parameters.Add(new AdsParameter("dateOfClass", dateOfClass));
                com.Parameters.Add(new AdsParameter("dayOfClass", dayOfWeek));
                com.CommandText = sb.ToString();
                com.Connection = con;
                rdr = com.ExecuteReader();

                while (rdr.Read())
                {
                    AvailableClass avail = new AvailableClass()
                    {
                        Class = Format.NCStr(rdr["Subject"]),
                        EmpId = Format.NCInt(rdr["EmpId"]),
                        EmployeeFirstName = Format.NCStr(rdr["FirstName"]),
                        EmployeeLastName = Format.NCStr(rdr["LastName"]),
                        StartTime = Format.NCDate(rdr["StartTime"]),
                        EndTime = Format.NCDate(rdr["EndTime"]),
                        CreditDeduction = Format.NCDbl(rdr["CreditDeduction"]),
                        SignInRate = Format.NCDbl(rdr["signinrate"]),
                        IsCredit = Format.NCBool(rdr["IsCredit"]),
                        MemberMembershipId = Format.NCInt(rdr["Membership_ID"])
                    };
                    rtn.Add(avail);
                }
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (con != null) { con.Close(); }
                if (com != null) { com.Dispose(); }
                if (rdr != null) { rdr.Close(); }
            }
            return rtn;
        }

        /// <summary>
        /// This combines the member eligibility filter with the current-day filters of the
        /// no-argument class query. It takes no date and relies entirely on the server clock.
        /// </summary>
        private List<AvailableClass> _GetAvailableClassesByMemUserId(int memId)
        {
            List<AvailableClass> rtn = new List<AvailableClass>();
            AdsConnection con = new AdsConnection();
            AdsCommand com = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sb = new StringBuilder();

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("select CategorySchedule.Subject,CategorySchedule.StartTime,memberships.Membership_ID,");
                sb.AppendLine("CategorySchedule.EndTime,CategorySchedule.EmpId,employees.FirstName,");
                sb.AppendLine("employees.LastName,categorydesc,signinrate,CategorySchedule.creditDeduction,");
                sb.AppendLine("iif(expires is null,");
                sb.AppendLine("iif(credits is null,false,true),");
                sb.AppendLine("false) as IsCredit");
                sb.AppendLine("from members");
                sb.AppendLine("inner join memberships");
                sb.AppendLine("on members.mem_id = memberships.mem_id");
                sb.AppendLine("inner join membershipSchedule");
                sb.AppendLine("on memberships.categorydesc = membershipSchedule.membership");
                sb.AppendLine("inner join CategorySchedule");
                sb.AppendLine("on membershipSchedule.ScheduleId = CategorySchedule.CategoryScheduleID");
                sb.AppendLine("left outer join employees");
                sb.AppendLine("on CategorySchedule.EmpId = employees.employeesId");
                sb.AppendLine("where");
                sb.AppendLine("members.Mem_Id = :Mem_Id");
                sb.AppendLine("and");
                sb.AppendLine("iif(expires is null,");
                sb.AppendLine("iif(credits is null,false,iif(credits > 0,true,false)),");
                // CURDATE() stands in for the supplied date here, so a membership expiring today
                // is already excluded by the strict greater-than.
                sb.AppendLine("iif(convert(expires,sql_date) > CURDATE(),true,false)) = true");
                sb.AppendLine("and");
                // Classes whose end time has passed today are filtered out on the server's clock,
                // just as in the non-member current-day query.
                sb.AppendLine("CAST(NOW() as SQL_TIME) < CAST(CategorySchedule.EndTime as SQL_TIME)");
                sb.AppendLine("and");
                sb.AppendLine("DAYOFWEEK(NOW()) = DAYOFWEEK(CategorySchedule.StartTime)");
                sb.AppendLine("order by CategorySchedule.StartTime;");
                // Only Mem_Id is bound, because the date and time conditions use server functions
                // rather than parameters.
                con.Open();
                com.Parameters.Add(new AdsParameter("Mem_Id", memId));
                com.CommandText = sb.ToString();
                com.Connection = con;
                rdr = com.ExecuteReader();

                while (rdr.Read())
                {
                    AvailableClass avail = new AvailableClass()
                    {
                        Class = Format.NCStr(rdr["Subject"]),
                        EmpId = Format.NCInt(rdr["EmpId"]),
                        EmployeeFirstName = Format.NCStr(rdr["FirstName"]),
                        EmployeeLastName = Format.NCStr(rdr["LastName"]),
                        StartTime = Format.NCDate(rdr["StartTime"]),
                        EndTime = Format.NCDate(rdr["EndTime"]),
                        SignInRate = Format.NCDbl(rdr["signinrate"]),
                        CreditDeduction = Format.NCDbl(rdr["creditDeduction"]),
                        IsCredit = Format.NCBool(rdr["IsCredit"]),
                        MemberMembershipId = Format.NCInt(rdr["Membership_ID"])
                    };

                    rtn.Add(avail);
                }
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (con != null) { con.Close(); }
                if (com != null) { com.Dispose(); }
                if (rdr != null) { rdr.Close(); }
            }
            return rtn;
        }
        #endregion
        //Billing
        #region MemberBillingLegacy
        private MemberBillingsLegacy _GetMemberBillingsLegacyWithExpires()
        {
            // The result is a MemberBillingsLegacy collection that is filled row by row with Add.
            // It comes back empty rather than null when nothing matches.
            MemberBillingsLegacy rtn = new MemberBillingsLegacy();
            AdsConnection con = new AdsConnection();
            AdsCommand com = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sb = new StringBuilder();

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("Select m.LastName,m.FirstName,m.MEM_ID_USER,mb.MemberBillingId,mb.MemId,mb.ScheduledStartDate,mb.Membership,mb.Amount,mb.Quantity,");
                sb.AppendLine("mb.Frequency,mb.TransactionType,mb.CheckingType,mb.EFTBalance,mb.RemainingCount,mb.TraceNumber,mb.Taxable,mb.Deleted,mb.InvoiceContractId,");
                sb.AppendLine("mb.TraceNumber2,mb.Day1,mb.Day2,ms.Expires,mb.ScheduledEndDate,mb.SecondaryAmount,mb.SecondaryInvoiceId,mb.SecondaryQuantity");
                sb.AppendLine("From MemberBilling mb");
                sb.AppendLine("Inner Join Members m");
                sb.AppendLine("on mb.MemId = m.MEM_ID");
                // The left join matches on both MemId and the membership name, so Expires comes
                // from the member's membership with the same description. Billing rows with no
                // such membership still appear, with Expires as DBNull.
                sb.AppendLine("Left Outer Join Memberships ms");
                sb.AppendLine("On mb.MemId = ms.Mem_ID");
                sb.AppendLine("And mb.Membership = ms.CategoryDesc");
                // Rows flagged as deleted are excluded, so the Deleted value mapped below is false
                // for every returned record.
                sb.AppendLine("Where mb.Deleted = false");
                // Ordering is by last name only, so members sharing a last name come back in no
                // guaranteed order.
                sb.AppendLine("Order By m.LastName");

                
                con.Open();
                com.CommandText = sb.ToString();
                com.Connection = con;
                rdr = com.ExecuteReader();

                while (rdr.Read())
                {
                    MemberBillingLegacy LoadMemberBillingLegacy = new MemberBillingLegacy();
                    LoadMemberBillingLegacy.Id = Format.NCInt(rdr["MemberBillingId"]);
                    LoadMemberBillingLegacy.MemberId = Format.NCInt(rdr["MemId"]);
                    LoadMemberBillingLegacy.LastName = Format.NCStr(rdr["LastName"]);
                    LoadMemberBillingLegacy.FirstName = Format.NCStr(rdr["FirstName"]);
                    LoadMemberBillingLegacy.MemberUserId = Format.NCInt(rdr["MEM_ID_USER"]);
                    LoadMemberBillingLegacy.ScheduledStartDate = Format.NCDate(rdr["ScheduledStartDate"]);
                    LoadMemberBillingLegacy.ScheduledEndDate = Format.NCDate(rdr["ScheduledEndDate"]);
                    LoadMemberBillingLegacy.Membership = Format.NCStr(rdr["Membership"]);
                    // Expires is tested for DBNull before formatting so that a missing membership
                    // yields a null Expires instead of whatever NCDate would produce.
                    if (rdr["Expires"] == DBNull.Value)
                        LoadMemberBillingLegacy.Expires = null;
                    else
                        LoadMemberBillingLegacy.Expires = Format.NCDate(rdr["Expires"]);
                    LoadMemberBillingLegacy.Amount = Format.NCDbl(rdr["Amount"]);
                    LoadMemberBillingLegacy.Quantity = Format.NCInt(rdr["Quantity"]);
                    LoadMemberBillingLegacy.Frequency = Format.NCStr(rdr["Frequency"]);
                    LoadMemberBillingLegacy.TransactionType = Format.NCStr(rdr["TransactionType"]);
                    LoadMemberBillingLegacy.CheckingType = Format.NCStr(rdr["CheckingType"]);
                    LoadMemberBillingLegacy.EFTBalance = Format.NCDbl(rdr["EFTBalance"]);
                    LoadMemberBillingLegacy.RemainingCount = Format.NCInt(rdr["RemainingCount"]);
                    LoadMemberBillingLegacy.TraceNumber = Format.NCStr(rdr["TraceNumber"]);
                    LoadMemberBillingLegacy.Taxable = Format.NCBool(rdr["Taxable"]);
                    LoadMemberBillingLegacy.Deleted = Format.NCBool(rdr["Deleted"]);
                    LoadMemberBillingLegacy.TraceNumber2 = Format.NCStr(rdr["TraceNumber2"]);
                    LoadMemberBillingLegacy.Day1 = Format.NCInt(rdr["Day1"]);
                    LoadMemberBillingLegacy.Day2 = Format.NCInt(rdr["Day2"]);
                    LoadMemberBillingLegacy.InvoiceContractId = Format.NCInt(rdr["InvoiceContractId"]);
                    LoadMemberBillingLegacy.SecondaryAmount = Format.NCDbl(rdr["SecondaryAmount"]);
                    LoadMemberBillingLegacy.SecondaryInvoiceContractId = Format.NCInt(rdr["SecondaryInvoiceId"]);
                    // LoanAmount takes its value from the SecondaryQuantity column, read as a
                    // double.
                    LoadMemberBillingLegacy.LoanAmount = Format.NCDbl(rdr["SecondaryQuantity"]);
                    rtn.Add(LoadMemberBillingLegacy);
                }
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                if (con != null) { con.Close(); }
                if (com != null) { com.Dispose(); }
                if (rdr != null) { rdr.Close(); }
            }
            return rtn;
        }
        #endregion
        //Contract
        #region _GetContractInvoice
        private DataTable _GetContractInvoice(int invoiceId)
        {
            // The invoice comes back as an untyped DataTable, so callers address columns by the
            // names and aliases in the select list below.
            DataTable rtn = new DataTable();
            AdsConnection con = new AdsConnection();
            AdsCommand com = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sb = new StringBuilder();

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("Select PH.Member_ID,PH.Discount,PH.PrimaryPayment,PH.Purchase_ID,");
                // FullName joins the trimmed last, first and middle names with single spaces, and
                // ISNULL turns missing parts into empty strings. With no middle name the result
                // ends in a space, as in "Smith Ann ". When no member row matches, it is just two
                // spaces.
                sb.AppendLine("ISNULL(Trim(M.LastName), '') + ' ' + ISNULL(Trim(M.FirstName), '') + ' ' + ISNULL(Trim(M.Middle), '') AS FullName,");
                sb.AppendLine("m.MEM_ID_USER,m.LastName,m.FirstName,m.Address,m.City,m.State,m.Phone,m.Zip,m.BirthDay,m.Email,");
                sb.AppendLine("m.DriversLicense,m.BankName,m.NameAccount,m.CreditCardNumber,m.CreditCardType,m.ExpirationDate,");
                // Balance is derived as Net minus Paid. For example, Net 100 and Paid 40 give a
                // Balance of 60.
                sb.AppendLine("PH.UserInfo,PH.PurchaseDate, PH.PurchaseTime, PH.Gross, PH.Tax, PH.Net,PH.Net - PH.Paid as Balance,PH.Paid");
                sb.AppendLine("From PurchaseHeader PH");
                // The left outer join keeps the invoice row even when Member_ID has no matching
                // member, leaving the member columns null.
                sb.AppendLine("Left Outer Join Members M");
                sb.AppendLine("On PH.Member_ID = M.MEM_ID");
                // The filter is a single Purchase_Id, so the table normally holds at most one row.
                // An unknown id yields a table with columns but no rows.
                sb.AppendLine("Where PH.Purchase_Id = :InvoiceId");
                con.Open();
                com.CommandText = sb.ToString();
                com.Parameters.Add(new AdsParameter("InvoiceId", invoiceId));
                com.Connection = con;
                rdr = com.ExecuteReader();
                // DataTable.Load reads every remaining row from the reader and builds the columns
                // from its schema before the finally block closes anything.
                rtn.Load(rdr);
            }
            catch (Exception ex) { throw ex; }
            finally
            {
                // The connection is closed, the command disposed and the reader closed whether the
                // load succeeded or threw.
                if (con != null) { con.Close(); }
                if (com != null) { com.Dispose(); }
                if (rdr != null) { rdr.Close(); }
            }
            return rtn;
        }
        #endregion
    }
}
