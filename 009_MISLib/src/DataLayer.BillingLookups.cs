/*
 * Reads billing, membership, payment, facility and print-setting records from an Advantage
 * database and maps each row into business objects for the DataLayer partial class. Every query
 * method follows the same path: it builds SQL text in a StringBuilder, opens a new AdsConnection
 * from the shared _connectionString, binds named parameters, and runs a reader. It then copies
 * columns through the Format helpers into objects and closes the connection, command and reader in
 * a finally block. The methods share no state besides the connection string and can be called in
 * any order, and each owns its connection for one call. Single-record lookups return null or a
 * default-filled object when no row matches, and list lookups return an empty collection.
 * _GetScheduleResources is the one member that builds its result without touching the database.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Advantage.Data.Provider;
using System.Text;
using MISLib.Utilities;
using MISLib.Objects;

#endregion

namespace MISLib
{
    /// <summary>
    /// The DataLayer class is the base for all data-access functions available in the
    /// business object model.
    /// </summary>
    public partial class DataLayer
    {
        /// <summary>
        /// Gets the member billings by date range.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        private MemberBillings _GetMemberBillingByDateRange(DateTime startDate, DateTime endDate)
        {
            // Result collection. It stays empty when no billing row has an expiry in range, or
            // when no row passes the contract check below.
            var retValue = new MemberBillings();
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();
            // The connection is configured here but opened only inside the try, so a failure while
            // opening still reaches the finally cleanup.
            con.ConnectionString = this._connectionString;
            try
            {
                // Aliases such as CreditCardToken and CheckingAccountFirstName keep the two
                // account tables' same-named PaymentToken, FirstName and LastName columns apart,
                // so the reader lookups below can address each one by name.
                sb.AppendLine("Select mb.MemberBillingId,mb.MemberId,mb.BillType,");
                sb.AppendLine("mb.CreditCardAccount,mb.CheckingAccount,mb.BillingRate,");
                sb.AppendLine("cca.MemberCreditCardId,cca.PaymentToken as CreditCardToken,cca.FirstName as CreditCardFirstName, cca.LastName as CreditCardLastName,");
                sb.AppendLine("cha.MemberCheckingAccountId,cha.PaymentToken as CheckingAccountToken,cha.FirstName as CheckingAccountFirstName,cha.LastName as CheckingAccountLastName,");
                sb.AppendLine("md.Memberships_Detail_ID,md.Membershiips_Parent_ID,");
                sb.AppendLine("md.Description,md.Rate,md.Span,md.Quantity,md.ProRate,");
                sb.AppendLine("md.Taxable,md.Admin,md.SignInRate,mh.Membership_Description,cm.Expires,");
                sb.AppendLine("m.FirstName,m.LastName,m.Middle,m.BillingRateOverride,mc.StartDate as ContractStart,mc.EndDate as ContractEnd");
                sb.AppendLine("From MemberBillingNew mb");
                sb.AppendLine("Inner Join Members m");
                sb.AppendLine("On mb.MemberId = m.Mem_Id");
                // Both account joins are outer joins. A billing with only a card, only a checking
                // account, or neither still returns a row, and the columns of the missing side are
                // null.
                sb.AppendLine("Left Outer Join MemberCreditCardAccounts cca");
                sb.AppendLine("On mb.CreditCardAccount = cca.MemberCreditCardId");
                sb.AppendLine("Left Outer Join MemberCheckingAccounts cha");
                sb.AppendLine("On mb.CheckingAccount = cha.MemberCheckingAccountId");
                // The contract join is an outer join that matches on member only. A member with
                // two contract rows yields two result rows, each becoming its own MemberBilling,
                // and a member with no contract yields one row with null contract dates.
                sb.AppendLine("Left Outer Join MemberContracts mc");
                sb.AppendLine("On m.Mem_Id = mc.MemberId");
                sb.AppendLine("Inner Join MembershipsDetail md");
                sb.AppendLine("On mb.BillingRate = md.Memberships_Detail_ID");
                sb.AppendLine("Inner Join MembershipsHeader mh");
                sb.AppendLine("On md.Membershiips_Parent_ID = mh.Membership_Header_ID");
                // The derived table keeps memberships whose Expires, converted to a date without
                // its time part, falls inclusively between the two parameters. With StartDate 1
                // March and EndDate 31 March, an expiry of 31 March at 3 pm converts to 31 March
                // and is kept. Because this is an inner join, every billing whose member has no
                // expiry in range is dropped.
                sb.AppendLine("Inner Join (select Mem_Id,Expires from memberships where convert(expires,sql_date) between :StartDate and :EndDate) cm");
                sb.AppendLine("On mb.MemberId = cm.Mem_Id;");
                // The connection is opened before the command is bound to it, and ExecuteReader
                // below needs it open.
                con.Open();
                cmd.CommandText = sb.ToString();
                // These names match the :StartDate and :EndDate placeholders in the SQL text.
                cmd.Parameters.Add("StartDate", startDate);
                cmd.Parameters.Add("EndDate", endDate);
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    // Fresh objects are created for each row, so every MemberBilling holds its own
                    // account, rate and member instances.
                    var memberBilling = new MemberBilling();
                    var ccAccount = new MemberCreditCardAccount();
                    var chAccount = new MemberCheckingAccount();
                    var membershipRate = new MembershipRate();
                    var member = new Member();
                    ccAccount.MemberCreditCardId = Format.NCInt(dr["MemberCreditCardId"]);
                    // Both account objects take MemberId from the billing row, not from the
                    // account tables, so they carry the member id even when the outer join found
                    // no account.
                    ccAccount.MemberId = Format.NCInt(dr["MemberId"]);
                    ccAccount.PaymentToken = Format.NCStr(dr["CreditCardToken"]);
                    ccAccount.FirstName = Format.NCStr(dr["CreditCardFirstName"]);
                    ccAccount.LastName = Format.NCStr(dr["CreditCardLastName"]);
                    chAccount.MemberCheckingAccountId = Format.NCInt(dr["MemberCheckingAccountId"]);
                    chAccount.MemberId = Format.NCInt(dr["MemberId"]);
                    chAccount.PaymentToken = Format.NCStr(dr["CheckingAccountToken"]);
                    chAccount.FirstName = Format.NCStr(dr["CheckingAccountFirstName"]);
                    chAccount.LastName = Format.NCStr(dr["CheckingAccountLastName"]);
                    membershipRate.Id = Format.NCInt(dr["Memberships_Detail_ID"]);
                    membershipRate.MembershipHeaderId = Format.NCInt(dr["Membershiips_Parent_ID"]);
                    membershipRate.Membership = Format.NCStr(dr["Membership_Description"]);
                    membershipRate.Description = Format.NCStr(dr["Description"]);
                    // A positive per-member override replaces the catalogue rate. With an override
                    // of 45 and md.Rate of 60 the rate is 45, while an override of 0 falls back to
                    // 60.
                    if (Format.NCDbl(dr["BillingRateOverride"]) > 0)
                        membershipRate.Rate = Format.NCDbl(dr["BillingRateOverride"]);
                    else
                        membershipRate.Rate = Format.NCDbl(dr["Rate"]);
                    membershipRate.Span = Format.NCStr(dr["Span"]);
                    membershipRate.Quantity = Format.NCInt(dr["Quantity"]);
                    membershipRate.ProRate = Format.NCBool(dr["ProRate"]);
                    membershipRate.Taxable = Format.NCBool(dr["Taxable"]);
                    membershipRate.Admin = Format.NCBool(dr["Admin"]);
                    membershipRate.SignInRate = Format.NCDbl(dr["SignInRate"]);
                    member.FirstName = Format.NCStr(dr["FirstName"]);
                    member.LastName = Format.NCStr(dr["LastName"]);
                    member.MiddleName = Format.NCStr(dr["Middle"]);
                    memberBilling.Id = Format.NCInt(dr["MemberBillingId"]);
                    memberBilling.MemberId = Format.NCInt(dr["MemberId"]);
                    // BillType is kept as the raw integer stored on the billing row.
                    memberBilling.BillType = Format.NCInt(dr["BillType"]);
                    memberBilling.CreditCardAccount = ccAccount;
                    memberBilling.CheckingAccount = chAccount;
                    memberBilling.Rate = membershipRate;
                    memberBilling.Member = member;
                    // Contract dates are set to null when the outer join found no contract,
                    // instead of the DBNull value being passed to the converter.
                    if (dr["ContractStart"] == DBNull.Value)
                        memberBilling.ContractStart = null;
                    else
                        memberBilling.ContractStart = Format.NCDate(dr["ContractStart"]);
                    if (dr["ContractEnd"] == DBNull.Value)
                        memberBilling.ContractEnd = null;
                    else
                        memberBilling.ContractEnd = Format.NCDate(dr["ContractEnd"]);
                    // BillDate comes from the in-range membership expiry picked by the subquery,
                    // not from the billing table.
                    memberBilling.BillDate = Format.NCDate(dr["Expires"]);
                    // This filter runs after every field is assigned, including the contract dates
                    // and bill date. Rows failing IsInContract are read and mapped but not
                    // returned.
                    if (memberBilling.IsInContract)
                        retValue.Add(memberBilling);
                }
            }
            catch (Exception ex)
            {
                // An exception from opening, executing or converting goes on to the caller, after
                // the finally block has closed the resources.
                throw ex;
            }
            finally
            {
                // Each release is guarded because a failure before ExecuteReader leaves dr null.
                // The same cleanup closes every query method in this class.
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Gets the member billing legacy by membership amount.
        /// </summary>
        /// <param name="memId">The mem id.</param>
        /// <param name="membership">The membership.</param>
        /// <param name="amount">The amount.</param>
        private MemberBillingLegacy _GetMemberBillingLegacyByMemberAmountMembership(int memId, string membership, double amount)
        {
            // Assigned on both branches below, so the method returns either a populated object or
            // null.
            MemberBillingLegacy retValue;
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();
            con.ConnectionString = this._connectionString;
            try
            {
                // Rows come from the MemberBilling table, which is separate from the
                // MemberBillingNew table that the date-range query reads.
                sb.AppendLine("Select MemberBillingId,MemId,ScheduledStartDate,Membership,Amount,Quantity,");
                sb.AppendLine("Frequency,TransactionType,CheckingType,EFTBalance,RemainingCount,TraceNumber,Taxable,");
                sb.AppendLine("TraceNumber2,Day1,Day2,RecId,InvoiceContractId,ScheduledEndDate");
                sb.AppendLine("From MemberBilling");
                // All three parameters and the literal 'Cash' transaction type must match. Amount
                // is an equality test on a double, so a bound 49.99 finds only stored values that
                // compare exactly equal to it.
                sb.AppendLine("Where MemId = :MemId");
                sb.AppendLine("And Membership = :Membership");
                sb.AppendLine("And Amount = :Amount");
                sb.AppendLine("And TransactionType = 'Cash';");
                con.Open();
                cmd.CommandText = sb.ToString();
                // Each value is wrapped in an AdsParameter named after its placeholder, so the
                // membership text and the amount are bound as values instead of being pasted into
                // the SQL.
                cmd.Parameters.Add(new AdsParameter("MemId", memId));
                cmd.Parameters.Add(new AdsParameter("Membership", membership));
                cmd.Parameters.Add(new AdsParameter("Amount", amount));
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                // Only the first matching row is read. Later rows with the same member, membership
                // and amount are ignored, and no match returns null.
                if (dr.Read())
                {
                    // The secondary columns are not selected by this query, so SecondaryAmount,
                    // SecondaryInvoiceContractId and LoanAmount are never assigned on this path.
                    retValue = new MemberBillingLegacy();
                    retValue.Id = Format.NCInt(dr["MemberBillingId"]);
                    retValue.MemberId = Format.NCInt(dr["MemId"]);
                    retValue.ScheduledStartDate = Format.NCDate(dr["ScheduledStartDate"]);
                    retValue.ScheduledEndDate = Format.NCDate(dr["ScheduledEndDate"]);
                    retValue.Membership = Format.NCStr(dr["Membership"]);
                    retValue.Amount = Format.NCDbl(dr["Amount"]);
                    retValue.Quantity = Format.NCInt(dr["Quantity"]);
                    retValue.Frequency = Format.NCStr(dr["Frequency"]);
                    retValue.TransactionType = Format.NCStr(dr["TransactionType"]);
                    retValue.CheckingType = Format.NCStr(dr["CheckingType"]);
                    retValue.EFTBalance = Format.NCDbl(dr["EFTBalance"]);
                    retValue.RemainingCount = Format.NCInt(dr["RemainingCount"]);
                    retValue.TraceNumber = Format.NCStr(dr["TraceNumber"]);
                    retValue.Taxable = Format.NCBool(dr["Taxable"]);
                    retValue.TraceNumber2 = Format.NCStr(dr["TraceNumber2"]);
                    retValue.Day1 = Format.NCInt(dr["Day1"]);
                    retValue.Day2 = Format.NCInt(dr["Day2"]);
                    retValue.RecId = Format.NCStr(dr["RecId"]);
                    retValue.InvoiceContractId = Format.NCInt(dr["InvoiceContractId"]);
                }
                else
                    retValue = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Gets the member billing legacy by rec id.
        /// </summary>
        /// <param name="recId">The rec id.</param>
        private MemberBillingLegacy _GetMemberBillingLegacyByRecId(string recId)
        {
            MemberBillingLegacy retValue;
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();
            con.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Select MemberBillingId,MemId,ScheduledStartDate,Membership,Amount,Quantity,");
                sb.AppendLine("Frequency,TransactionType,CheckingType,EFTBalance,RemainingCount,TraceNumber,Taxable,InvoiceContractId,ScheduledEndDate,");
                sb.AppendLine("TraceNumber2,Day1,Day2,RecId,SecondaryAmount,SecondaryInvoiceId,SecondaryQuantity");
                sb.AppendLine("From MemberBilling");
                // RecId is the only key. When several rows share it, the first row the reader
                // returns is used.
                sb.AppendLine("Where RecId = :RecId;");

                con.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("RecId", recId));
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                // Maps the same fields as the member/amount lookup, plus the three secondary
                // columns that query does not select.
                if (dr.Read())
                {
                    retValue = new MemberBillingLegacy();
                    retValue.Id = Format.NCInt(dr["MemberBillingId"]);
                    retValue.MemberId = Format.NCInt(dr["MemId"]);
                    retValue.ScheduledStartDate = Format.NCDate(dr["ScheduledStartDate"]);
                    retValue.ScheduledEndDate = Format.NCDate(dr["ScheduledEndDate"]);
                    retValue.Membership = Format.NCStr(dr["Membership"]);
                    retValue.Amount = Format.NCDbl(dr["Amount"]);
                    retValue.Quantity = Format.NCInt(dr["Quantity"]);
                    retValue.Frequency = Format.NCStr(dr["Frequency"]);
                    retValue.TransactionType = Format.NCStr(dr["TransactionType"]);
                    retValue.CheckingType = Format.NCStr(dr["CheckingType"]);
                    retValue.EFTBalance = Format.NCDbl(dr["EFTBalance"]);
                    retValue.RemainingCount = Format.NCInt(dr["RemainingCount"]);
                    retValue.TraceNumber = Format.NCStr(dr["TraceNumber"]);
                    retValue.Taxable = Format.NCBool(dr["Taxable"]);
                    retValue.TraceNumber2 = Format.NCStr(dr["TraceNumber2"]);
                    retValue.Day1 = Format.NCInt(dr["Day1"]);
                    retValue.Day2 = Format.NCInt(dr["Day2"]);
                    retValue.RecId = Format.NCStr(dr["RecId"]);
                    retValue.InvoiceContractId = Format.NCInt(dr["InvoiceContractId"]);
                    retValue.SecondaryAmount = Format.NCDbl(dr["SecondaryAmount"]);
                    retValue.SecondaryInvoiceContractId = Format.NCInt(dr["SecondaryInvoiceId"]);
                    // The SecondaryQuantity column is read as a double and stored in LoanAmount.
                    retValue.LoanAmount = Format.NCDbl(dr["SecondaryQuantity"]);
                }
                else
                    retValue = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Gets the membership not in schedule.
        /// </summary>
        /// <param name="scheduleId">The schedule id.</param>
        private List<Membership> _GetMembershipNotInSchedule(int scheduleId)
        {
            var retValue = new List<Membership>();
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();
            con.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Select Membership_Header_ID,Membership_Description,Package,MembershipType");
                // A header is excluded when its description appears in MembershipSchedule for the
                // given schedule. The match is on description text, not on header id, so a
                // schedule row naming "Gold" hides the header described as "Gold".
                sb.AppendLine("From MembershipsHeader Where not Membership_Description In");
                sb.AppendLine("(Select Membership From MembershipSchedule Where ScheduleId = :ScheduleId)");
                sb.AppendLine("Order By Membership_Description;");
                con.Open();
                // The parameter can be added before CommandText is set because it is bound by the
                // :ScheduleId name when the command runs.
                cmd.Parameters.Add(new AdsParameter("ScheduleId", scheduleId));
                cmd.CommandText = sb.ToString();
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Only id, description and type are copied, and headers arrive sorted by
                    // description. An empty list means every header is already in the schedule or
                    // no headers exist.
                    var membership = new Membership();
                    membership.Id = Format.NCInt(dr["Membership_Header_ID"]);
                    membership.Description = Format.NCStr(dr["Membership_Description"]);
                    membership.MembershipType = Format.NCStr(dr["MembershipType"]);
                    retValue.Add(membership);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Gets the schedule resources.
        /// </summary>
        private List<ScheduleResource> _GetScheduleResources()
        {
            // Built in memory with no database call. Every call returns a new list holding one
            // resource with Id 1.
            var retValue = new List<ScheduleResource>();
            var r = new ScheduleResource();
            r.Id = 1;
            r.Description = "Schedule";
            retValue.Add(r);
            return retValue;
        }

        /// <summary>
        /// Gets the printing margins.
        /// </summary>
        private PrintingMargins _GetPrintingMargins()
        {
            var retValue = new PrintingMargins();
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();
            con.ConnectionString = this._connectionString;
            try
            {
                // Options is read as a single-row table, and only the first row returned is used.
                sb.AppendLine("Select LeftMargin,RightMargin,TopMargin,BottomMargin From Options;");
                con.Open();
                cmd.CommandText = sb.ToString();
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                // When Options has no row, the returned PrintingMargins keeps its constructor
                // values and is not null.
                if (dr.Read())
                {
                    retValue.Left = Format.NCInt(dr["LeftMargin"]);
                    retValue.Right = Format.NCInt(dr["RightMargin"]);
                    retValue.Top = Format.NCInt(dr["TopMargin"]);
                    retValue.Bottom = Format.NCInt(dr["BottomMargin"]);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Gets the facility.
        /// </summary>
        private Facility _GetFacility()
        {
            var retValue = new Facility();
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();
            con.ConnectionString = this._connectionString;
            try
            {
                // Company is likewise read as one row. A missing row yields a Facility that holds
                // only its defaults.
                sb.AppendLine("Select Name,Address,City,State,Zip,Phone,Logo From Company;");
                con.Open();
                cmd.CommandText = sb.ToString();
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    retValue.Name = Format.NCStr(dr["Name"]);
                    retValue.Address = Format.NCStr(dr["Address"]);
                    retValue.City = Format.NCStr(dr["City"]);
                    retValue.State = Format.NCStr(dr["State"]);
                    retValue.ZipCode = Format.NCStr(dr["Zip"]);
                    retValue.Phone = Format.NCStr(dr["Phone"]);
                    // The logo blob is cast directly to a byte array when present, and set to null
                    // when the column is DBNull.
                    if (dr["Logo"] != DBNull.Value)
                    {
                        retValue.Logo = (byte[])dr["Logo"];
                    }
                    else
                        retValue.Logo = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Gets the invoice payments by purchase id.
        /// </summary>
        /// <param name="purchaseId">The purchase id.</param>
        private InvoicePayments _GetInvoicePaymentsByPurchaseId(int purchaseId)
        {
            // Returned empty, not null, when the purchase has no payments.
            var retValue = new InvoicePayments();
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();
            con.ConnectionString = this._connectionString;
            try
            {
                sb.AppendLine("Select PaymentID,PurchaseID,PaymentType,Amount,PaymentDate,UserInfo,ApprovalCode,TransactionId");
                sb.AppendLine("From Payments");
                sb.AppendLine("Where PurchaseID = :PurchaseID");
                // Payments come back oldest first by PaymentDate, so the collection preserves the
                // order in which they were taken.
                sb.AppendLine("Order By PaymentDate;");
                con.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("PurchaseID", purchaseId));
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                // Each row becomes a separate Payment, added in query order.
                while (dr.Read())
                {
                    var invPayment = new Payment();
                    invPayment.Id = Format.NCInt(dr["PaymentID"]);
                    invPayment.PurchaseId = Format.NCInt(dr["PurchaseID"]);
                    invPayment.PaymentType = Format.NCStr(dr["PaymentType"]);
                    invPayment.Amount = Format.NCDbl(dr["Amount"]);
                    invPayment.PaymentDate = Format.NCDate(dr["PaymentDate"]);
                    invPayment.UserInfo = Format.NCStr(dr["UserInfo"]);
                    invPayment.ApprovalCode = Format.NCStr(dr["ApprovalCode"]);
                    invPayment.TransactionId = Format.NCStr(dr["TransactionId"]);
                    retValue.Add(invPayment);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }

        /// <summary>
        /// Gets the all memberships
        /// </summary>
        private List<Membership> _GetMemberships()
        {
            // Unlike _GetMembershipNotInSchedule, this applies no filter. Both map the same three
            // columns, so their results have the same shape.
            var retValue = new List<Membership>();
            var con = new AdsConnection();
            var cmd = new AdsCommand();
            AdsDataReader dr = null;
            var sb = new StringBuilder();

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("Select Membership_Header_ID,Membership_Description,Package,MembershipType");
                sb.AppendLine("From MembershipsHeader");
                sb.AppendLine("Order By Membership_Description;");
                con.Open();
                cmd.CommandText = sb.ToString();
                cmd.Connection = con;
                dr = cmd.ExecuteReader();
                // Every header row becomes one Membership, and an empty header table gives an
                // empty list.
                while (dr.Read())
                {
                    var membership = new Membership();
                    membership.Id = Format.NCInt(dr["Membership_Header_ID"]);
                    membership.Description = Format.NCStr(dr["Membership_Description"]);
                    membership.MembershipType = Format.NCStr(dr["MembershipType"]);
                    retValue.Add(membership);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null) con.Close();
                if (cmd != null) cmd.Dispose();
                if (dr != null) dr.Close();
            }
            return retValue;
        }
    }
}
