/*
 * Gives the rest of the program one object through which it reads and writes the Advantage
 * database. Callers supply a connection string to the constructor or the ConnectionString
 * property, then call the public methods, most of which forward unchanged to a private method of
 * the same name with a leading underscore. The private methods here each build their own
 * AdsConnection from the stored string, write SQL into a StringBuilder and bind values to named
 * ":Name" placeholders. They then either map reader rows into objects through the Format helpers
 * or run a non-query, and close the connection in a finally block. No connection is held between
 * calls; the only shared state is the connection string, read fresh by each call.
 */
using Advantage.Data.Provider;
using MISLib.Objects;
using MISLib.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace MISLib
{
    public partial class DataLayer
    {
        /// <summary>
        /// Backing store for the connection string; every data method copies it into a new
        /// AdsConnection at the start of the call, so no value is checked here and a null or
        /// malformed string only fails when a method opens its connection.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Changing this between calls redirects later calls only; a call already running keeps the
        /// connection it built from the old value.
        /// </summary>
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
        /// Only stores the string; nothing is opened here, so a bad connection string is not
        /// detected until the first data method runs.
        /// </summary>
        public DataLayer(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Overwrites the pay rate and both times of the EmployeeTimes row whose id equals
        /// clockIn.Id; see _UpdateEmployeeClockIn.
        /// </summary>
        public void UpdateEmployeeClockIn(EmployeeClockIn clockIn){ _UpdateEmployeeClockIn(clockIn); }
        public List<MemberCreditActivity> GetMemberCreditActivities() { return _GetMemberCreditActivities(); }
        public List<WalkInTimeClock> GetOpenWalkInTimeClocks() { return _GetOpenWalkInTimeClocks(); }
        public WalkInTimeClock GetOpenWalkInTimeClockByWalkInId(string walkInId) { return _GetOpenWalkInTimeClockByWalkInId(walkInId); }
        public void StartWalkInTimeClock(WalkInTimeClock walkInTimeClock) { _StartWalkInTimeClock(walkInTimeClock); }
        public void EndWalkInTimeClock(WalkInTimeClock walkInTimeClock) { _EndWalkInTimeClock(walkInTimeClock); }
        public List<string> GetWalkInIds() { return _GetWalkInIds(); }
        public void InsertWalkInId(string walkInId) { _InsertWalkInId(walkInId); }
        public void DeleteWalkInId(string walkInId) { _DeleteWalkInId(walkInId); }
        public List<MemberBillingSummary> GetMemberBillingSummaries() { return _GetMemberBillingSummaries(); }
        /// <summary>
        /// Recomputes the header's per-status counts and TotalPaid from its BillingDetail rows, so
        /// call it after detail statuses or amounts change for the header's figures to match them.
        /// </summary>
        public void UpdateBillingHeaderById(int headerId) { _UpdateBillingHeaderById(headerId); }
        /// <summary>
        /// Returns every header, ordered by Status descending and then newest first.
        /// </summary>
        public List<BillingHeader> GetBillingHeaders() { return _GetBillingHeaders(); }
        public BillingHeader GetBillingHeaderById(int id) { return _GetBillingHeaderById(id); }
        public BillingDetails GetBillingDetailsByHeader(int headerId) { return _GetBillingDetailsByHeader(headerId); }
        public BillingDetails GetBillingDetailsByMember(int memberId) { return _GetBillingDetailsByMember(memberId); }
        public BillingDetail GetBillingDetailById(int id) { return _GetBillingDetailById(id); }
        public void InsertBillingHeader(BillingHeader header) { _InsertBillingHeader(header); }
        public void DeleteBillingHeader(BillingHeader header) { _DeleteBillingHeader(header); }
        public void UpdateBillingHeader(BillingHeader header) { _UpdateBillingHeader(header); }
        public void InsertBillingDetails(BillingDetails details) { _InsertBillingDetails(details); }
        public void UpdateBillingDetail(BillingDetail detail) { _UpdateBillingDetail(detail); }
        public void UpdateBillingDetailStatus(BillingDetail detail) { _UpdateBillingDetailStatus(detail); }
        public void DeleteBillingDetail(BillingDetail detail) { _DeleteBillingDetail(detail); }
        public List<MembershipRate> GetMembershipRates() { return _GetMembershipRates(); }
        public List<AccessControlScan> GetAccessControlScansByDate(DateTime start, DateTime finish) { return _GetAccessControlScansByDate(start, finish); }
        public void InsertAccessControlScan(AccessControlScan accessControlScan) { _InsertAccessControlScan(accessControlScan); }
        public List<AccessControlHoliday> GetAccessControlHolidays() { return _GetAccessControlHolidays(); }
        public void InsertAccessControlHoliday(AccessControlHoliday accessControlHoliday) { _InsertAccessControlHoliday(accessControlHoliday); }
        public void UpdateAccessControlHoliday(AccessControlHoliday accessControlHoliday) { _UpdateAccessControlHoliday(accessControlHoliday); }
        public void DeleteAccessControlHoliday(AccessControlHoliday accessControlHoliday) { _DeleteAccessControlHoliday(accessControlHoliday); }
        public List<MemberAccessGroup> GetMemberAccessGroups(int memberId) { return _GetMemberAccessGroups(memberId); }
        public void InsertMemberAccessGroup(MemberAccessGroup memberAccessGroup) { _InsertMemberAccessGroup(memberAccessGroup); }
        public void UpdateMemberAccessGroup(MemberAccessGroup memberAccessGroup) { _UpdateMemberAccessGroup(memberAccessGroup); }
        public void DeleteMemberAccessGroup(MemberAccessGroup memberAccessGroup) { _DeleteMemberAccessGroup(memberAccessGroup); }
        public List<Door> GetDoors() { return _GetDoors(); }
        public void InsertDoor(Door door) { _InsertDoor(door); }
        public void UpdateDoor(Door door) { _UpdateDoor(door); }
        public void DeleteDoor(Door door) { _DeleteDoor(door); }
        public List<DoorMembership> GetDoorMembershipsByDoorId(int doorId) { return _GetDoorMembershipsByDoorId(doorId); }
        public void InsertDoorMembership(DoorMembership doorMembership) { _InsertDoorMembership(doorMembership); }
        public void UpdateDoorMembership(DoorMembership doorMembership) { _UpdateDoorMembership(doorMembership); }
        public void DeleteDoorMembership(DoorMembership doorMembership) { _DeleteDoorMembership(doorMembership); }
        public List<AccessGroup> GetAccessGroups() { return _GetAccessGroups(); }
        public List<AccessGroup> GetActiveAccessGroups() { return _GetActiveAccessGroups(); }
        public void InsertAccessGroup(AccessGroup accessGroup) { _InsertAccessGroup(accessGroup); }
        public void UpdateAccessGroup(AccessGroup accessGroup) { _UpdateAccessGroup(accessGroup); }
        public void DeleteAccessGroup(AccessGroup accessGroup) { _DeleteAccessGroup(accessGroup); }
        public List<AccessGroupDay> GetAccessGroupDaysByAccessGroupId(int accessGroupId) { return _GetAccessGroupDaysByAccessGroupId(accessGroupId); }
        public void InsertAccessGroupDay(AccessGroupDay accessGroupDay) { _InsertAccessGroupDay(accessGroupDay); }
        public void UpdateAccessGroupDay(AccessGroupDay accessGroupDay) { _UpdateAccessGroupDay(accessGroupDay); }
        public void DeleteAccessGroupDay(AccessGroupDay accessGroupDay) { _DeleteAccessGroupDay(accessGroupDay); }
        public void InsertSignedInHourly(HourlySignIn hourlySignIn) { _InsertSignedInHourly(hourlySignIn); }
        public void SignHourlyOut(HourlySignIn hourlySignIn) { _SignHourlyOut(hourlySignIn); }
        public List<HourlySignIn> GetSignedInHourly() { return _GetSignedInHourly(); }
        public void ClearAssignedLocker(int membershipId) { _ClearAssignedLocker(membershipId); }
        /// <summary>
        /// The four locker bounds are passed through unchanged; this wrapper applies no range
        /// checks or ordering between them.
        /// </summary>
        public Lockers GetLockers(int lockerFrom, int lockerTo, int lockerFromFemale, int lockerToFemale) { return _GetLockers(lockerFrom, lockerTo, lockerFromFemale, lockerToFemale);  }
        public List<MemberCreditCardAccount> GetMemberCreditCards(int memberId) { return _GetMemberCreditCards(memberId); }
        public MemberCreditCardAccount GetMemberCreditCardById(int id) { return _GetMemberCreditCardById(id); }
        public List<MemberCheckingAccount> GetMemberCheckingAccounts(int memberId) { return _GetMemberCheckingAccounts(memberId); }
        public MemberCheckingAccount GetMemberCheckingAccountById(int id) { return _GetMemberCheckingAccountById(id); }
        public ARSummaryDetails GetARSummaryDetails(DateTime fromDate, DateTime toDate) { return _GetARSummaryDetails(fromDate, toDate); }
        public DataTable GetContractInvoice(int invoiceId) { return _GetContractInvoice(invoiceId); }
        public PrintingMargins GetPrintingMargins() { return _GetPrintingMargins(); }
        public List<string> GetTags() { return _GetTags(); }
        public Facility GetFacility() { return _GetFacility(); }
        public string GetRecId() { return _GetRecId(); }
        public int GetMemberUserIdByBarCode(string barCode) { return _GetMemberUserIdByBarCode(barCode); }
        public void CloneLinkedMembersByParent(int memberId) { _CloneLinkedMembersByParent(memberId); }
        /// <summary>
        /// Takes a value that is already a hash; this wrapper hashes nothing and passes hash and
        /// memberId straight on.
        /// </summary>
        public void UpdateWebPassword(string hash, int memberId) { _UpdateWebPassword(hash, memberId); }
        public bool MemberExistsByUserId(int memberId) { return _MemberExistsByUserId(memberId); }
        public List<Member> GetAllMembers() {return _GetAllMembers(); }
        public List<AvailableClass> GetAvailableClassesByDate(DateTime dateOfClass) { return _GetAvailableClassesByDate(dateOfClass); }
        public List<AvailableClass> GetAvailableClasses() { return _GetAvailableClasses(); }
        public List<AvailableClass> GetAvailableClassesByMemUserId(int memId) { return _GetAvailableClassesByMemUserId(memId); }
        public List<AvailableClass> GetAvailableClassesByMemUserIdAndDate(int memId, DateTime dateOfClass) { return _GetAvailableClassesByMemUserIdAndDate(memId, dateOfClass); }
        public List<ScheduleResource> GetScheduleResources() { return _GetScheduleResources(); }
        public List<Month> GetMonths() { return _GetMonths(); }
        public InvoicePayments GetInvoicePaymentsByPurchaseId(int purchaseId) { return _GetInvoicePaymentsByPurchaseId(purchaseId); }
        public List<Membership> GetMemberships() { return _GetMemberships(); }
        public MemberBillingsLegacy GetMemberBillingsLegacyWithExpires() { return _GetMemberBillingsLegacyWithExpires(); }
        public MemberBillingsLegacy GetMemberBillingsLegacy() { return _GetMemberBillingsLegacy(); }
        public PurchaseHeader GetPurchaseHeaderById(int id) { return _GetPurchaseHeaderById(id); }
        public MemberBilling GetMemberBillingByMemberId(int memberId) { return _GetMemberBillingByMemberId(memberId); }
        public MemberBillings GetMemberBillingByDateRange(DateTime startDate, DateTime endDate) { return _GetMemberBillingByDateRange(startDate, endDate); }
        public MemberContract GetMemberContract(int memberId) { return _GetMemberContract(memberId); }
        /// <summary>
        /// Despite the public name, this forwards to the legacy lookup and returns a
        /// MemberBillingLegacy; the argument order also changes from the public signature's memId,
        /// membership, amount to the same order passed on.
        /// </summary>
        public MemberBillingLegacy GetMemberBillingByMemberAmountMembership(int memId, string membership, double amount) { return _GetMemberBillingLegacyByMemberAmountMembership(memId, membership, amount); }
        public MemberBillingsLegacy GetMemberBillingsForPaperBills(string tag, DateTime startDate, DateTime endDate) { return _GetMemberBillingsForPaperBills(tag, startDate, endDate); }
        public void InsertMember(Member member) { _InsertMember(member); }
        public Member GetMemberByMemberUserId(int memUserId) { return _GetMemberByMemberUserId(memUserId); }
        public Member GetMemberById(int memberId) { return _GetMemberById(memberId); }
        public InvoiceItems GetInvoiceItemsByPurchaseId(int purchaseId) { return _GetInvoiceItemsByPurchaseId(purchaseId); }
        public void UpdateInvoiceItem(PurchaseDetail item) { _UpdateInvoiceItem(item); }
        public void InsertInvoiceItem(PurchaseDetail item) { _InsertInvoiceItem(item); }
        public void DeleteInvoiceItem(PurchaseDetail item) { _DeleteInvoiceItem(item); }
        public void InsertMemberCreditCardType(MemberCreditCardAccount creditCardType) { _InsertMemberCreditCardType(creditCardType); }
        public void UpdateMemberCreditCardType(MemberCreditCardAccount creditCardType) { _UpdateMemberCreditCardType(creditCardType); }
        public void DeleteMemberCreditCardType(MemberCreditCardAccount creditCardType) { _DeleteMemberCreditCardType(creditCardType); }
        public void InsertMemberCheckingAccount(MemberCheckingAccount checkingAccount) { _InsertMemberCheckingAccount(checkingAccount); }
        public void UpdateMemberCheckingAccount(MemberCheckingAccount checkingAccount) { _UpdateMemberCheckingAccount(checkingAccount); }
        public void DeleteMemberCheckingAccount(MemberCheckingAccount checkingAccount) { _DeleteMemberCheckingAccount(checkingAccount); }
        public MemberPhoto GetMemberPhoto(int memId) { return _GetMemberPhoto(memId); }
        public MemberBillingsLegacy GetMemberBillingLegacyByMember(int memId) { return _GetMemberBillingLegacyByMember(memId); }
        public MemberBillingLegacy GetMemberBillingLegacyByRecId(string recId) { return _GetMemberBillingLegacyByRecId(recId); }
        public List<Membership> GetMembershipNotInSchedule(int scheduleId) { return _GetMembershipNotInSchedule(scheduleId); }
        public MembershipSchedules GetMembershipScheduleBySchedule(int scheduleId) { return _GetMembershipScheduleBySchedule(scheduleId); }
        public void UpdateMemberBilling(MemberBilling memberBilling) { _UpdateMemberBilling(memberBilling); }
        public void UpdateMemberContract(MemberContract memberContract) { _UpdateMemberContract(memberContract); }
        public void UpdateMemberBillingLegacy(MemberBillingLegacy memberBilling) { _UpdateMemberBillingLegacy(memberBilling); }
        public List<MemberMembership> GetMemberMembershipsByMemberId(int memId) { return _GetMemberMembershipsByMemberId(memId); }
        public List<MemberMembership> GetMemberMembershipsByMembership(string membership, int memId) { return _GetMemberMembershipsByMembership(membership, memId); }
        public void UpdateMemberMembership(MemberMembership memberMembership) { _UpdateMemberMembership(memberMembership); }
        public void InsertMemberBilling(MemberBilling memberBilling) { _InsertMemberBilling(memberBilling); }
        public void InsertMemberContract(MemberContract memberContract) { _InsertMemberContract(memberContract); }
        public void InsertMemberBillingLegacy(MemberBillingLegacy memberBilling) { _InsertMemberBillingLegacy(memberBilling); }
        /// <summary>
        /// Deletion is keyed by a MemberBillingLegacy object, not the MemberBilling type used by
        /// the insert and update wrappers above.
        /// </summary>
        public void DeleteMemberBilling(MemberBillingLegacy memberBilling) { _DeleteMemberBilling(memberBilling); }
        public void InsertMembershipSchedule(MembershipSchedule membershipSchedule) { _InsertMembershipSchedule(membershipSchedule); }
        public void DeleteMembershipSchedule(int membershipScheduleId) { _DeleteMembershipSchedule(membershipScheduleId); }
        public void InsertMemberMembership(MemberMembership membership) { _InsertMemberMembership(membership); }
        public void DeductCreditFromMemberMembership(int memberMembershipId) { _DeductCreditFromMemberMembership(memberMembershipId); }
        /// <summary>
        /// Second overload of the deduction; this one passes an explicit deductionCredit amount,
        /// while the overload above leaves the amount to its private implementation.
        /// </summary>
        public void DeductCreditFromMemberMembership(double deductionCredit, int memberMembershipId) { _DeductCreditFromMemberMembership(deductionCredit, memberMembershipId); }
        /// <summary>
        /// Unlike the other Insert wrappers this returns a PurchaseHeader, so callers receive
        /// whatever object the private implementation hands back.
        /// </summary>
        public PurchaseHeader InsertPurchaseHeader(PurchaseHeader ph) { return _InsertPurchaseHeader(ph); }
        /// <summary>
        /// Invoices are deleted by id but updated through a PurchaseHeader object, so the same
        /// record is addressed two ways.
        /// </summary>
        public void DeleteInvoice(int id) { _DeleteInvoice(id); }
        public void UpdateInvoice(PurchaseHeader invoice) { _UpdateInvoice(invoice); }
        public void UpdatePurchaseHeader(PurchaseHeader ph) { _UpdatePurchaseHeader(ph); }
        public void InsertPurchaseDetail(PurchaseDetail pd) { _InsertPurchaseDetail(pd); }
        public void InsertPayment(Payment payment) { _InsertPayment(payment); }
        public void UpdatePayment(Payment payment) { _UpdatePayment(payment); }
        public void DeletePayment(Payment payment) { _DeletePayment(payment); }
        public void InsertSignIn(SignIn signIn) { _InsertSignIn(signIn); }
        public void UpdateSignIn(SignIn signIn) { _UpdateSignIn(signIn); }
        public void DeleteSignIn(int signInId) { _DeleteSignIn(signInId); }

        /// <summary>
        /// Returns a list of billing header objects
        /// </summary>
        private List<BillingHeader> _GetBillingHeaders()
        {
            //Create the collection
            List<BillingHeader> collection = new List<BillingHeader>();

            //Create the ADS objects
            AdsConnection connection = new AdsConnection();
            // Created before the try so the finally block can dispose it whatever step fails.
            AdsCommand command = new AdsCommand();
            // Starts as null so the finally block can tell whether ExecuteReader ever ran; if Open
            // or the query throws first, there is no reader to close.
            AdsDataReader dataReader = null;
            StringBuilder sqlStatement = new StringBuilder();

            //Set the connection properties
            connection.ConnectionString = this._connectionString;

            // The try surrounds opening, executing and mapping, so a failure at any of those steps
            // still reaches the cleanup in finally.
            try
            {
                //Build the sqlStatement
                sqlStatement.AppendLine("Select BillingHeaderId,BillingType,New,Pending,Rejected,Paid,TotalAmount,TotalPaid,DateCreated,Status");
                // Reads all header rows with no filter, so the result grows with the table.
                sqlStatement.AppendLine("From BillingHeader");
                // Headers are grouped by Status in descending order as the database sorts that
                // column, and within one status the most recently created come first; for two
                // headers sharing a status, the one created later is listed earlier.
                sqlStatement.AppendLine("Order By Status Desc,DateCreated Desc");

                //Open the connection
                connection.Open();

                //Set the command properties
                command.CommandText = sqlStatement.ToString();
                // The command is attached to the connection only after Open has succeeded, so a
                // failed Open leaves a command that never ran.
                command.Connection = connection;

                //Execute the query
                dataReader = command.ExecuteReader();

                //Loop through the data and add to the collection
                while (dataReader.Read())
                {
                    // A new object per row, so each list entry is independent; each column goes
                    // through the Format helper for its property type, and those helpers decide
                    // what a database null becomes.
                    BillingHeader item = new BillingHeader();
                    // Column names differ from property names here: BillingHeaderId fills Id and
                    // BillingType fills Type.
                    item.Id = Format.NCInt(dataReader["BillingHeaderId"]);
                    item.Type = Format.NCStr(dataReader["BillingType"]);
                    // New, Pending, Rejected and Paid are per-status detail counts stored on the
                    // header; they are as current as the last _UpdateBillingHeaderById for this
                    // header.
                    item.New = Format.NCInt(dataReader["New"]);
                    item.Pending = Format.NCInt(dataReader["Pending"]);
                    item.Rejected = Format.NCInt(dataReader["Rejected"]);
                    item.Paid = Format.NCInt(dataReader["Paid"]);
                    // TotalAmount and TotalPaid are read as doubles; TotalPaid is stored already
                    // rounded to two decimals by _UpdateBillingHeaderById.
                    item.TotalAmount = Format.NCDbl(dataReader["TotalAmount"]);
                    item.TotalPaid = Format.NCDbl(dataReader["TotalPaid"]);
                    item.DateCreated = Format.NCDate(dataReader["DateCreated"]);
                    // Status is kept as a string, the same column the query sorts on.
                    item.Status = Format.NCStr(dataReader["Status"]);
                    collection.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Any error from opening, reading or mapping reaches the caller, and the partly
                // filled collection is discarded.
                throw ex;
            }
            finally
            {
                // Runs after success and after an exception alike, so the connection opened above
                // is released either way.
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
                // The reader is closed only if ExecuteReader returned one.
                if (dataReader != null) dataReader.Close();
            }

            // With no rows this is an empty list, never null.
            return collection;
        }
        /// <summary>
        /// Writes three fields of a single EmployeeTimes row; the affected row count from
        /// ExecuteNonQuery is ignored, so an id that matches no row completes silently with no
        /// change.
        /// </summary>
        private void _UpdateEmployeeClockIn(EmployeeClockIn clockIn)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder sqlStatement = new StringBuilder();

            //Set the connection properties
            connection.ConnectionString = this._connectionString;

            // The same try/finally shape as the read above, without a reader, so the connection is
            // closed even when the update fails.
            try
            {
                //Build the SqlStatement
                sqlStatement.AppendLine("Update EmployeeTimes");
                sqlStatement.AppendLine("Set");
                sqlStatement.AppendLine("PayRate = :PayRate,");
                sqlStatement.AppendLine("TimeIn =  :TimeIn,");
                sqlStatement.AppendLine("TimeOut = :TimeOut");
                // The key filter restricts the update to one row; every other EmployeeTimes row is
                // untouched.
                sqlStatement.AppendLine("Where EmployeeTimesID = :EmployeeTimesID");

                //Open the connection
                connection.Open();
                command.CommandText = sqlStatement.ToString();
                command.Connection = connection;
                // Each parameter name here must match a ":Name" placeholder in the statement;
                // renaming one side without the other breaks the binding.
                command.Parameters.Add("PayRate", clockIn.PayRate);
                command.Parameters.Add("TimeIn", clockIn.TimeIn);
                // TimeOut is written exactly as it sits on clockIn, so whatever value the object
                // carries replaces the stored one.
                command.Parameters.Add("TimeOut", clockIn.TimeOut);
                // The object's Id property is the EmployeeTimesID key.
                command.Parameters.Add("EmployeeTimesID", clockIn.Id);

                //Execute the query
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Errors from Open or the update propagate to the caller after the finally block
                // has run.
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }
        /// <summary>
        /// Rebuilds the derived columns of one BillingHeader from its BillingDetail rows. For
        /// example, details with statuses new, new, paid at 25.50, paid at 10.00 and rejected give
        /// New = 2, Pending = 0, Rejected = 1, Paid = 2 and TotalPaid = 35.50. TotalAmount, Status
        /// and DateCreated are left unchanged.
        /// </summary>
        private void _UpdateBillingHeaderById(int headerId)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder sqlStatement = new StringBuilder();

            //Set the connection properties
            connection.ConnectionString = this._connectionString;

            try
            {
                //Build the SqlStatement
                sqlStatement.AppendLine("Update BillingHeader");
                sqlStatement.AppendLine("Set");
                // Each subquery is correlated through BillingHeader.BillingHeaderId, so it counts
                // only the details that belong to the header row being updated.
                sqlStatement.AppendLine("New = (select count(*) from BillingDetail Where Status = :NewStatus and BillingHeaderId = BillingHeader.BillingHeaderId),");
                sqlStatement.AppendLine("Pending = (select count(*) from BillingDetail Where Status = :PendingStatus and BillingHeaderId = BillingHeader.BillingHeaderId),");
                sqlStatement.AppendLine("Rejected = (select count(*) from BillingDetail Where Status = :RejectedStatus and BillingHeaderId = BillingHeader.BillingHeaderId),");
                // Details whose status matches none of the four parameters are counted nowhere, so
                // the four counts can add up to fewer than the header's detail rows.
                sqlStatement.AppendLine("Paid = (select count(*) from BillingDetail Where Status = :PaidStatus and BillingHeaderId = BillingHeader.BillingHeaderId),");
                // SUM over no matching rows yields null, which ifnull turns into 0 so a header
                // with no paid details gets 0 instead of null; round keeps two decimals, so
                // 12.3456 is stored as 12.35.
                sqlStatement.AppendLine("TotalPaid = round(ifnull((select sum(amount) from BillingDetail Where Status = :PaidStatus2 and BillingHeaderId = BillingHeader.BillingHeaderId),0),2)");
                // The outer filter limits the recount to one header; other headers keep their
                // stored figures.
                sqlStatement.AppendLine("Where BillingHeaderId = :BillingHeaderId");

                //Open the connection
                connection.Open();
                command.CommandText = sqlStatement.ToString();
                // Parameters are added after the command text is set, and each one feeds one
                // placeholder in the statement.
                command.Connection = connection;
                // Status values come from Shared, so the counts only agree with
                // BillingDetail.Status if that column holds these same values.
                command.Parameters.Add("NewStatus", Shared.NewDetailStatus);
                command.Parameters.Add("PendingStatus", Shared.PendingDetailStatus);
                command.Parameters.Add("RejectedStatus", Shared.RejectedDetailStatus);
                command.Parameters.Add("PaidStatus", Shared.PaidDetailStatus);
                // A second parameter carrying the same paid status feeds the TotalPaid subquery;
                // keeping it equal to PaidStatus makes the Paid count and TotalPaid cover the same
                // detail rows, so a change to one must be made to both.
                command.Parameters.Add("PaidStatus2", Shared.PaidDetailStatus);
                // The header id is used only in the outer WHERE; the subqueries take their header
                // from the row being updated.
                command.Parameters.Add("BillingHeaderId", headerId);

                //Execute the query
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Failures reach the caller; because the statement is a single UPDATE, the header
                // keeps either all old or all new figures, as far as the database applies a single
                // statement as a whole.
                throw ex;
            }
            finally
            {
                // Closing here runs on every path, so each call leaves no connection open.
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }
    }
}
