/*
 * Runs the data access for walk-in time clocks, member billing records, member contracts,
 * membership schedules, invoices and web passwords against an Advantage database. Every method
 * opens its own AdsConnection from _connectionString, builds its SQL in a StringBuilder, runs one
 * command and closes the connection in a finally block, so no connection or transaction is shared
 * between calls. The inserts for time clocks, billing and contracts copy the generated key back
 * onto the object passed in. The matching updates find their row by that same Id, so an object
 * must be inserted, or loaded with its Id, before it is updated. Writes bind values from the
 * passed object to colon-prefixed named parameters, and the read methods turn each reader row into
 * strings or MemberBillingSummary objects through the Format helpers.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using Advantage.Data.Provider;
using MISLib.Utilities;
using MISLib.Objects;

namespace MISLib
{
    public partial class DataLayer
    {
        /// <summary>
        /// Inserts a new time clock row holding only WalkInId and StartTime, leaving EndTime for
        /// _EndWalkInTimeClock to set later, and stores the generated key on the passed object.
        /// </summary>
        private void _StartWalkInTimeClock(WalkInTimeClock walkInTimeClock)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                // The colon-prefixed names in this statement are matched by name to the
                // Parameters.Add calls below, so a renamed placeholder needs its parameter renamed
                // too.
                sql.AppendLine("Insert Into WalkInTimeClock");
                sql.AppendLine("(WalkInId,StartTime)");
                sql.AppendLine("Values");
                sql.AppendLine("(:WalkInId,:StartTime);");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add("WalkInId",walkInTimeClock.WalkInId);
                aCmd.Parameters.Add("StartTime", walkInTimeClock.StartTime);

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();

                // Copies the command's LastAutoinc value into Id; _EndWalkInTimeClock later finds
                // the row by this Id, so ending a clock needs an object that went through this
                // insert or was loaded with its key.
                walkInTimeClock.Id = aCmd.LastAutoinc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs whether or not the insert threw, so the connection is closed and the
                // command disposed on both success and failure; every method in this class repeats
                // this cleanup.
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }

        /// <summary>
        /// Sets only EndTime on the row whose WalkInTimeClockId equals walkInTimeClock.Id;
        /// StartTime and WalkInId keep their stored values.
        /// </summary>
        private void _EndWalkInTimeClock(WalkInTimeClock walkInTimeClock)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Update WalkInTimeClock");
                sql.AppendLine("Set EndTime = :EndTime");
                sql.AppendLine("Where WalkInTimeClockId = :WalkInTimeClockId;");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add("EndTime", walkInTimeClock.EndTime);
                // Id is the key captured by _StartWalkInTimeClock; if no row has that key the
                // update changes nothing, and since the affected-row count is not checked, no
                // error is raised here.
                aCmd.Parameters.Add("WalkInTimeClockId", walkInTimeClock.Id);

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }

        /// <summary>
        /// Reads every WalkInId value from the WalkinIds table in whatever order the database
        /// returns them, converting each through Format.NCStr; an empty table gives an empty list
        /// rather than null.
        /// </summary>
        private List<string> _GetWalkInIds()
        {
            var result = new List<string>();
            
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            AdsDataReader dr = null;
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("select WalkInId");
                sql.AppendLine("from WalkinIds");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Connection = ac;
                dr = aCmd.ExecuteReader();

                while (dr.Read())
                {
                    result.Add(Format.NCStr(dr["WalkInId"]));
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();

                if (dr != null)
                    dr.Close();
            }

            return result;
        }

        /// <summary>
        /// Builds one billing summary per row of a join between members, their billing row,
        /// contracts, payment accounts, rate detail and membership header, limited to bill types 1
        /// and 2.
        /// </summary>
        private List<MemberBillingSummary> _GetMemberBillingSummaries()
        {
            var result = new List<MemberBillingSummary>();

            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            AdsDataReader dr = null;
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("select m.mem_id_user,");
                sql.AppendLine("m.firstName,");
                sql.AppendLine("m.lastName,");
                sql.AppendLine("m.middle,");
                sql.AppendLine("m.status,");
                sql.AppendLine("m.BillingRateOverride,");
                sql.AppendLine("mb.BillType,");

                // The aliases keep the two account tables apart, since both supply PaymentToken,
                // FirstName and LastName and the reader looks each column up by its alias.
                sql.AppendLine("cc.PaymentToken as CreditCardToken,cc.FirstName as CreditCardFirstName,cc.LastName as CreditCardLastName,");
                sql.AppendLine("ch.PaymentToken as CheckingAccountToken,ch.FirstName as CheckingAccountFirstName,ch.LastName as CheckingAccountLastName,");

                sql.AppendLine("md.Description,");
                sql.AppendLine("md.Rate,");

                sql.AppendLine("mh.Membership_Description,");
                
                sql.AppendLine("mc.StartDate,");
                sql.AppendLine("mc.EndDate,");
                sql.AppendLine("mc.Remaining,");
                sql.AppendLine("mc.Balance,");
                sql.AppendLine("cm.Expires");

                sql.AppendLine("from members m");

                // The joins hang off members, but the where clause on mb.BillType drops any member
                // without a memberBillingNew row, because BillType is then null and matches
                // neither 1 nor 2.
                sql.AppendLine("left outer join memberBillingNew  mb");
                sql.AppendLine("on m.mem_id = mb.memberid");

                // A member with several memberContracts rows yields one summary per contract, so
                // the same MemberId can appear more than once in the result.
                sql.AppendLine("left outer join memberContracts mc");
                sql.AppendLine("on m.mem_id = mc.memberid");

                // Payment accounts are reached through the account ids that _InsertMemberBilling
                // stores on the billing row: checkingaccount matches membercheckingaccountid, and
                // creditcardaccount matches MemberCreditCardId.
                sql.AppendLine("left outer join membercheckingaccounts ch");
                sql.AppendLine("on mb.checkingaccount = ch.membercheckingaccountid");

                sql.AppendLine("left outer join membercreditcardaccounts cc");
                sql.AppendLine("on mb.creditcardaccount = cc.MemberCreditCardId");

                // BillingRate holds the Memberships_Detail_ID written from Rate.Id in
                // _InsertMemberBilling, and the header is then found through the
                // Membershiips_Parent_ID column.
                sql.AppendLine("left outer join membershipsdetail md");
                sql.AppendLine("on mb.BillingRate = md.Memberships_Detail_ID");

                sql.AppendLine("Left outer join membershipsheader mh");
                sql.AppendLine("on md.Membershiips_Parent_ID = mh.Membership_Header_ID");

                // Unlike the other joins this one is inner, so a row survives only when
                // memberships has a row for the same member whose CategoryDesc equals the header's
                // Membership_Description; that row's Expires becomes the bill date.
                sql.AppendLine("Inner Join (select Mem_Id,Expires,CategoryDesc from memberships) cm");
                sql.AppendLine("on mb.MemberId = cm.Mem_Id and mh.Membership_Description = cm.CategoryDesc");

                sql.AppendLine("Where mb.BillType = 1 or mb.BillType = 2;");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Connection = ac;
                dr = aCmd.ExecuteReader();

                while (dr.Read())
                {
                    var memberBillingSummary = new MemberBillingSummary();
                    // The Member object exists only to build the combined name through
                    // MemberFirstMiddleLast and is not returned.
                    var member = new Member();

                    int billType = Format.NCInt(dr["BillType"]);

                    member.FirstName = Format.NCStr(dr["firstName"]);
                    member.LastName = Format.NCStr(dr["lastName"]);
                    member.MiddleName = Format.NCStr(dr["middle"]);

                    memberBillingSummary.MemberId = Format.NCInt(dr["mem_id_user"]);
                    memberBillingSummary.MemberName = member.MemberFirstMiddleLast;
                    memberBillingSummary.Status = Format.NCStr(dr["status"]);

                    // Null Expires, StartDate and EndDate values are kept as null instead of being
                    // passed to Format.NCDate, so a missing date stays distinguishable from a real
                    // one.
                    if (dr["Expires"] != DBNull.Value)
                        memberBillingSummary.BillDate = Format.NCDate(dr["Expires"]);
                    else
                        memberBillingSummary.BillDate = null;

                    // Bill type 1 reads the credit card columns and 2 the checking account
                    // columns; only PaymentToken reaches the summary, and the account objects
                    // holding the names are dropped. The where clause admits only these two types,
                    // so one branch is expected to run for each row.
                    if (billType == 1)
                    {
                        var creditCardAccount = new MemberCreditCardAccount();
                        creditCardAccount.PaymentToken = Format.NCStr(dr["CreditCardToken"]);
                        creditCardAccount.FirstName = Format.NCStr(dr["CreditCardFirstName"]);
                        creditCardAccount.LastName = Format.NCStr(dr["CreditCardLastName"]);
                        
                        memberBillingSummary.PaymentToken = creditCardAccount.PaymentToken;
                    }
                    else if (billType == 2)
                    {
                        var checkingAccount = new MemberCheckingAccount();
                        checkingAccount.PaymentToken = Format.NCStr(dr["CheckingAccountToken"]);
                        checkingAccount.FirstName = Format.NCStr(dr["CheckingAccountFirstName"]);
                        checkingAccount.LastName = Format.NCStr(dr["CheckingAccountLastName"]);

                        memberBillingSummary.PaymentToken = checkingAccount.PaymentToken;
                    }

                    memberBillingSummary.Description = Format.NCStr(dr["Description"]);
                    memberBillingSummary.MembershipRate = Format.NCDbl(dr["Rate"]);
                    // BillingRateOverride comes from the members table while Rate comes from the
                    // linked rate detail, so both are reported side by side and neither is chosen
                    // over the other here.
                    memberBillingSummary.BillingOverrideRate = Format.NCDbl(dr["BillingRateOverride"]);
                    memberBillingSummary.Membership = Format.NCStr(dr["Membership_Description"]);

                    if (dr["StartDate"] != DBNull.Value)
                        memberBillingSummary.ContractStart = Format.NCDate(dr["StartDate"]);
                    else
                        memberBillingSummary.ContractStart = null;

                    if (dr["EndDate"] != DBNull.Value)
                        memberBillingSummary.ContractEnd = Format.NCDate(dr["EndDate"]);
                    else
                        memberBillingSummary.ContractEnd = null;

                    // Remaining and Balance come from the contract row; for a member without a
                    // contract the left join leaves them null and the Format helpers decide the
                    // value.
                    memberBillingSummary.Remaining = Format.NCInt(dr["Remaining"]);
                    memberBillingSummary.Balance = Format.NCDbl(dr["Balance"]);

                    result.Add(memberBillingSummary);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();

                if (dr != null)
                    dr.Close();
            }

            return result;
        }

        /// <summary>
        /// Overwrites MemberId, StartDate, EndDate, Remaining and Balance of the MemberContracts
        /// row matched by memberContract.Id, the key that _InsertMemberContract sets.
        /// </summary>
        private void _UpdateMemberContract(MemberContract memberContract)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Update MemberContracts");
                sql.AppendLine("Set MemberId = :MemberId,");
                sql.AppendLine("StartDate = :StartDate,");
                sql.AppendLine("EndDate =:EndDate,");
                sql.AppendLine("Remaining = :Remaining,");
                sql.AppendLine("Balance = :Balance");
                sql.AppendLine("Where MemberContractId = :MemberContractId");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add("MemberId", memberContract.MemberId);
                
                // A StartDate or EndDate without a value is written as DBNull, which clears the
                // stored date rather than keeping the old one.
                if (memberContract.StartDate.HasValue)
                    aCmd.Parameters.Add("StartDate", memberContract.StartDate.Value);
                else
                    aCmd.Parameters.Add("StartDate", DBNull.Value);
                
                if (memberContract.EndDate.HasValue)
                    aCmd.Parameters.Add("EndDate", memberContract.EndDate.Value);
                else
                    aCmd.Parameters.Add("EndDate", DBNull.Value);

                aCmd.Parameters.Add("Remaining", memberContract.Remaining);
                aCmd.Parameters.Add("Balance", memberContract.Balance);
                aCmd.Parameters.Add("MemberContractId", memberContract.Id);

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }

        /// <summary>
        /// Updates the MemberBilling table, not the MemberBillingNew table that
        /// _InsertMemberBilling writes; only the EFT balance, remaining count and secondary invoice
        /// columns change, on the row whose MemberBillingId equals memberBilling.Id.
        /// </summary>
        private void _UpdateMemberBillingLegacy(MemberBillingLegacy memberBilling)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Update MemberBilling");
                sql.AppendLine("Set EFTBalance = :EFTBalance,");
                sql.AppendLine("RemainingCount = :RemainingCount,");
                sql.AppendLine("SecondaryInvoiceId =:SecondaryInvoiceId");
                sql.AppendLine("Where MemberBillingId = :MemberBillingId");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add(new AdsParameter("EFTBalance", memberBilling.EFTBalance));
                aCmd.Parameters.Add(new AdsParameter("RemainingCount", memberBilling.RemainingCount));
                // The SecondaryInvoiceId column is filled from the object's
                // SecondaryInvoiceContractId property.
                aCmd.Parameters.Add(new AdsParameter("SecondaryInvoiceId", memberBilling.SecondaryInvoiceContractId));
                aCmd.Parameters.Add(new AdsParameter("MemberBillingId", memberBilling.Id));

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }

        /// <summary>
        /// Removes one purchase by id from three tables in a single command text: payments first,
        /// then detail lines, then the header, so the rows that refer to the header go before it.
        /// </summary>
        public void _DeleteInvoice(int id)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Delete From Payments Where PurchaseId = :PaymentPurchaseId;");
                sql.AppendLine("Delete From PurchaseDetail Where Purchase_ID = :PurchaseDetailPurchaseId;");
                sql.AppendLine("Delete From PurchaseHeader Where Purchase_ID = :PurchaseHeaderPurchaseId;");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                // Each statement has its own placeholder, and the same id is bound to all three;
                // for example, id 17 deletes Payments rows with PurchaseId 17 and the
                // PurchaseDetail and PurchaseHeader rows with Purchase_ID 17.
                aCmd.Parameters.Add(new AdsParameter("PaymentPurchaseId", id));
                aCmd.Parameters.Add(new AdsParameter("PurchaseDetailPurchaseId", id));
                aCmd.Parameters.Add(new AdsParameter("PurchaseHeaderPurchaseId", id));

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }
        
        /// <summary>
        /// Stores the hash exactly as passed, without hashing it here, in WebPassword for the
        /// member whose MEM_ID equals memberId, and sets ChangePassword to true in the same
        /// statement.
        /// </summary>
        private void _UpdateWebPassword(string hash, int memberId)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Update Members");
                sql.AppendLine("Set WebPassword = :WebPassword,");
                sql.AppendLine("ChangePassword = true");
                sql.AppendLine("Where MEM_ID = :MEM_ID");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add(new AdsParameter("WebPassword", hash));
                aCmd.Parameters.Add(new AdsParameter("MEM_ID", memberId));

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }

        /// <summary>
        /// Deletes the MembershipSchedule rows whose MembershipScheduleId matches; an id with no
        /// row deletes nothing and raises no error.
        /// </summary>
        private void _DeleteMembershipSchedule(int membershipScheduleId)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Delete From MembershipSchedule");
                sql.AppendLine("Where MembershipScheduleId = :MembershipScheduleId");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add(new AdsParameter("MembershipScheduleId", membershipScheduleId));

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }
        /// <summary>
        /// Adds a row linking a ScheduleId to a Membership value; unlike the other inserts here it
        /// reads no generated key back, so membershipSchedule gets no Id from this call.
        /// </summary>
        private void _InsertMembershipSchedule(MembershipSchedule membershipSchedule)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Insert Into MembershipSchedule");
                sql.AppendLine("(ScheduleId,Membership)");
                sql.AppendLine("Values");
                sql.AppendLine("(:ScheduleId,:Membership)");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add(new AdsParameter("ScheduleId", membershipSchedule.ScheduleId));
                aCmd.Parameters.Add(new AdsParameter("Membership", membershipSchedule.Membership));
                
                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }

        /// <summary>
        /// Returns the next MemberBillingId as text by adding one to the current maximum; for
        /// example, a largest MemberBillingId of 41 gives "42". The value is only computed, and no
        /// row is inserted or reserved.
        /// </summary>
        private string _GetRecId()
        {
            string result;

            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();
            AdsDataReader dr = null;

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Select Max(MemberBillingId) + 1 as NewRecId");
                sql.AppendLine("From MemberBilling;");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Connection = ac;
                dr = aCmd.ExecuteReader();
                // If the reader yields no row the result is an empty string; otherwise NewRecId
                // goes through Format.NCInt before being turned into text.
                if (dr.Read())
                {
                    result = Format.NCInt(dr["NewRecId"]).ToString();
                }
                else
                {
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();

                if (dr != null)
                    dr.Close();
            }
            return result;
        }
        /// <summary>
        /// Writes a MemberBillingNew row from the billing object, storing only the ids of the
        /// linked credit card account, checking account and rate, and sets memberBilling.Id to the
        /// generated key.
        /// </summary>
        private void _InsertMemberBilling(MemberBilling memberBilling)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Insert Into MemberBillingNew");
                sql.AppendLine("(MemberId,BillType,CreditCardAccount,CheckingAccount,BillingRate)");
                sql.AppendLine("Values");
                sql.AppendLine("(:MemberId,:BillType,:CreditCardAccount,:CheckingAccount,:BillingRate);");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add("MemberId", memberBilling.MemberId);
                aCmd.Parameters.Add("BillType", memberBilling.BillType);

                // The credit card column takes the account's MemberCreditCardId value.
                if (memberBilling.CreditCardAccount != null)
                    aCmd.Parameters.Add("CreditCardAccount", memberBilling.CreditCardAccount.MemberCreditCardId);
                else
                    aCmd.Parameters.Add("CreditCardAccount", DBNull.Value);

                // A missing checking account or rate is stored as DBNull, so a billing row can
                // point at a credit card, a checking account, both or neither;
                // _GetMemberBillingSummaries then picks the account to report by BillType.
                if (memberBilling.CheckingAccount != null)
                    aCmd.Parameters.Add("CheckingAccount", memberBilling.CheckingAccount.MemberCheckingAccountId);
                else
                    aCmd.Parameters.Add("CheckingAccount", DBNull.Value);

                if (memberBilling.Rate != null)
                    aCmd.Parameters.Add("BillingRate", memberBilling.Rate.Id);
                else
                    aCmd.Parameters.Add("BillingRate", DBNull.Value);

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();

                // The new key lets later code find this billing row through memberBilling.Id.
                memberBilling.Id = aCmd.LastAutoinc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }
        
        /// <summary>
        /// Inserts a MemberContracts row and stores its generated key on memberContract.Id, which
        /// _UpdateMemberContract later uses to find the same row.
        /// </summary>
        private void _InsertMemberContract(MemberContract memberContract)
        {
            var ac = new AdsConnection();
            var aCmd = new AdsCommand();
            var sql = new StringBuilder();

            ac.ConnectionString = _connectionString;

            try
            {
                sql.AppendLine("Insert Into MemberContracts");
                sql.AppendLine("(MemberId,StartDate,EndDate,Remaining,Balance)");
                sql.AppendLine("Values");
                sql.AppendLine("(:MemberId,:StartDate,:EndDate,:Remaining,:Balance);");

                ac.Open();

                aCmd.CommandText = sql.ToString();

                aCmd.Parameters.Add("MemberId", memberContract.MemberId);

                // Absent dates are stored as DBNull, the same mapping _UpdateMemberContract uses,
                // and _GetMemberBillingSummaries reads them back as null.
                if (memberContract.StartDate.HasValue)
                    aCmd.Parameters.Add("StartDate", memberContract.StartDate.Value);
                else
                    aCmd.Parameters.Add("StartDate", DBNull.Value);
                
                if (memberContract.EndDate.HasValue)
                    aCmd.Parameters.Add("EndDate", memberContract.EndDate.Value);
                else
                    aCmd.Parameters.Add("EndDate", DBNull.Value);

                aCmd.Parameters.Add("Remaining", memberContract.Remaining);
                aCmd.Parameters.Add("Balance", memberContract.Balance);

                aCmd.Connection = ac;
                aCmd.ExecuteNonQuery();

                memberContract.Id = aCmd.LastAutoinc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (ac != null)
                    ac.Close();

                if (aCmd != null)
                    aCmd.Dispose();
            }
        }


    }
}
