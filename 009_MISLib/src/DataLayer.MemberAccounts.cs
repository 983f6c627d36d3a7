/*
 * Provides data-access methods for the partial DataLayer class against an Advantage database
 * through the Advantage.Data.Provider classes. Each method is independent: it creates its own
 * connection from _connectionString, builds SQL in a StringBuilder with named ":" parameters, runs
 * it, and closes the connection, command and reader in its finally block. The read methods map
 * result rows into MISLib.Objects types, converting each column through the Format helpers. One
 * method inserts a billing row and writes the generated key back onto the caller's object, and
 * another updates a purchase line. Any exception is rethrown to the caller, so no method returns a
 * partial result on failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Advantage.Data.Provider;
using MISLib.Objects;
using MISLib.Utilities;

namespace MISLib
{
    public partial class DataLayer
    {
		#region BIT MethodCalls
		/// <summary>
		/// Inserts one MemberBilling row built from the given object and then mutates that same
		/// object so it carries the database-generated key. Callers that hold the object can read
		/// Id and RecId afterwards without a second query.
		/// </summary>
		private void _InsertMemberBillingLegacy(MemberBillingLegacy memberBilling)
		{
			// A fresh connection and command per call; nothing is pooled or shared between these
			// methods apart from the connection string.
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			StringBuilder sb = new StringBuilder();

			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Insert Into MemberBilling");
				sb.AppendLine("(MemId,ScheduledStartDate,Membership,Amount,Quantity,");		
                // The column list must stay aligned with the VALUES placeholders below and with
                // the parameters added further down. Parameters are matched by name, so adding a
                // column means touching all three places.
                sb.AppendLine("Frequency,TransactionType,CheckingType,EFTBalance,RemainingCount,TraceNumber,TraceNumber2,Taxable,Deleted,RecId,Day1,Day2,InvoiceContractId,ScheduledEndDate,SecondaryAmount, SecondaryInvoiceId, SecondaryQuantity)");
				sb.AppendLine("Values");
				sb.AppendLine("(:MemId,:ScheduledStartDate,:Membership,:Amount,:Quantity,");
				sb.AppendLine(":Frequency,:TransactionType,:CheckingType,:EFTBalance,:RemainingCount,:TraceNumber,:TraceNumber2,:Taxable,:Deleted,:RecId,:Day1,:Day2,:InvoiceContractId,:ScheduledEndDate,:SecondaryAmount,:SecondaryInvoiceId,:SecondaryQuantity);");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();

				#region Add Params
				cmd.Parameters.Add(new AdsParameter("MemId", memberBilling.MemberId));
				cmd.Parameters.Add(new AdsParameter("ScheduledStartDate", memberBilling.ScheduledStartDate));
				cmd.Parameters.Add(new AdsParameter("Membership", memberBilling.Membership));
				cmd.Parameters.Add(new AdsParameter("Amount", memberBilling.Amount));
				cmd.Parameters.Add(new AdsParameter("Quantity", memberBilling.Quantity));
				cmd.Parameters.Add(new AdsParameter("Frequency", memberBilling.Frequency));
				cmd.Parameters.Add(new AdsParameter("TransactionType", memberBilling.TransactionType));
				cmd.Parameters.Add(new AdsParameter("CheckingType", memberBilling.CheckingType));
				cmd.Parameters.Add(new AdsParameter("EFTBalance", memberBilling.EFTBalance));
				cmd.Parameters.Add(new AdsParameter("RemainingCount", memberBilling.RemainingCount));
				cmd.Parameters.Add(new AdsParameter("TraceNumber", memberBilling.TraceNumber));
				cmd.Parameters.Add(new AdsParameter("TraceNumber2", memberBilling.TraceNumber2));
				cmd.Parameters.Add(new AdsParameter("Taxable", memberBilling.Taxable));
				// Deleted is always written as false on insert, whatever the object holds, so a
				// newly inserted billing row never starts out marked deleted.
				cmd.Parameters.Add(new AdsParameter("Deleted", false));
				// RecId is sent from the object as it stands, but after the insert it is replaced
				// by the generated autoincrement value.
				cmd.Parameters.Add(new AdsParameter("RecId", memberBilling.RecId));
				cmd.Parameters.Add(new AdsParameter("Day1", memberBilling.Day1));
				cmd.Parameters.Add(new AdsParameter("Day2", memberBilling.Day2));
				cmd.Parameters.Add(new AdsParameter("InvoiceContractId", memberBilling.InvoiceContractId));
				cmd.Parameters.Add(new AdsParameter("ScheduledEndDate", memberBilling.ScheduledEndDate));
				cmd.Parameters.Add(new AdsParameter("SecondaryAmount", memberBilling.SecondaryAmount));
                // The SecondaryInvoiceId column is filled from SecondaryInvoiceContractId, so the
                // parameter name and the property name differ.
                cmd.Parameters.Add(new AdsParameter("SecondaryInvoiceId", memberBilling.SecondaryInvoiceContractId));
                // The SecondaryQuantity column is filled from LoanAmount. Anyone changing either
                // side must keep this pairing in mind.
                cmd.Parameters.Add(new AdsParameter("SecondaryQuantity", memberBilling.LoanAmount));
				#endregion

				cmd.Connection = cn;

				cmd.ExecuteNonQuery();
				// LastAutoinc is read from the same command right after ExecuteNonQuery, so it
				// reflects this insert. For example, if the table assigns 1042, Id becomes 1042
				// and RecId becomes "1042".
				memberBilling.Id = cmd.LastAutoinc;
				memberBilling.RecId = cmd.LastAutoinc.ToString();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Cleanup runs on success and on failure, so the connection is closed even when
				// the insert throws.
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();

			}
		}
		#endregion		
        /// <summary>
        /// Checks for a member by MEM_ID_USER, not by MEM_ID, even though the parameter is named
        /// memberId. _GetAllMembers maps MEM_ID_USER to MemberNumber, so callers must pass that
        /// number. The method returns true when one or more rows match, so duplicate numbers still
        /// give true, and it returns false when nothing matches.
        /// </summary>
        private bool _MemberExistsByUserId(int memberId)
        {
            AdsConnection cn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sb = new StringBuilder();
            cn.ConnectionString = _connectionString;
            try
            {
                #region ADS SQL Statement
                sb.AppendLine("Select MEM_ID From Members");
                sb.AppendLine("Where MEM_ID_USER = :MEM_ID_USER;");
                #endregion

                cn.Open();

                #region Add Params
                cmd.Parameters.Add(new AdsParameter("MEM_ID_USER", memberId));
                #endregion

                cmd.CommandText = sb.ToString();
                cmd.Connection = cn;
                rdr = cmd.ExecuteReader();

                // Only the presence of a first row matters; the MEM_ID value is never read.
                // Returning from inside try still runs the finally cleanup.
                if (rdr.Read())
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (cn != null)
                    cn.Close();
                if (cmd != null)
                    cmd.Dispose();
                if (rdr != null)
                    rdr.Close();
            }
        }
		/// <summary>
		/// Returns every credit-card account row stored for the given MEM_ID. The list is empty,
		/// never null, when the member has none. Only the id, member id, names and PaymentToken are
		/// loaded.
		/// </summary>
		private List<MemberCreditCardAccount> _GetMemberCreditCards(int memberId)
		{
			List<MemberCreditCardAccount> accounts = new List<MemberCreditCardAccount>();
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select MemberCreditCardId, MEM_ID,");
				sb.AppendLine("FirstName,LastName,PaymentToken");
				sb.AppendLine("From MemberCreditCardAccounts Where MEM_ID = :MEM_ID");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();
				cmd.Parameters.Add(new AdsParameter("MEM_ID", memberId));
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				// Each row becomes a new MemberCreditCardAccount. Columns are converted through
				// Format.NCInt and Format.NCStr rather than cast directly.
				while (rdr.Read())
				{
					MemberCreditCardAccount account = new MemberCreditCardAccount();
					account.MemberCreditCardId = Format.NCInt(rdr["MemberCreditCardId"]);
					account.MemberId = Format.NCInt(rdr["MEM_ID"]);
					account.PaymentToken = Format.NCStr(rdr["PaymentToken"]);
					account.FirstName = Format.NCStr(rdr["FirstName"]);
					account.LastName = Format.NCStr(rdr["LastName"]);
					accounts.Add(account);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return accounts;
		}
		/// <summary>
		/// Looks up one credit-card account by its MemberCreditCardId. It returns null when no row
		/// matches, so callers must check for null before using the result.
		/// </summary>
		private MemberCreditCardAccount _GetMemberCreditCardById(int id)
		{
			// Left unassigned here; both the if and else branches assign it, which is what lets
			// the return after finally compile.
			MemberCreditCardAccount account;
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select MemberCreditCardId, MEM_ID, PaymentToken,FirstName,LastName");
				sb.AppendLine("From MemberCreditCardAccounts Where MemberCreditCardId = :MemberCreditCardId");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();
				cmd.Parameters.Add(new AdsParameter("MemberCreditCardId", id));
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				// Only the first row is read. MemberCreditCardId is the lookup key, so at most one
				// row is expected.
				if (rdr.Read())
				{
					account = new MemberCreditCardAccount();
					account.MemberCreditCardId = Format.NCInt(rdr["MemberCreditCardId"]);
					account.MemberId = Format.NCInt(rdr["MEM_ID"]);
					account.PaymentToken = Format.NCStr(rdr["PaymentToken"]);
					account.FirstName = Format.NCStr(rdr["FirstName"]);
					account.LastName = Format.NCStr(rdr["LastName"]);
				}
				else
					account = null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return account;
		}

		/// <summary>
		/// Returns all checking-account rows for the given MEM_ID in the same shape as
		/// _GetMemberCreditCards. It yields an empty list when there are none.
		/// </summary>
		private List<MemberCheckingAccount> _GetMemberCheckingAccounts(int memberId)
		{
			List<MemberCheckingAccount> accounts = new List<MemberCheckingAccount>();
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
                sb.AppendLine("Select MemberCheckingAccountId, MEM_ID, PaymentToken,FirstName,LastName");
				sb.AppendLine("From MemberCheckingAccounts Where MEM_ID = :MEM_ID");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();
				cmd.Parameters.Add(new AdsParameter("MEM_ID", memberId));
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				// Rows are added in the order the server returns them; the query has no ORDER BY.
				while (rdr.Read())
				{
					MemberCheckingAccount account = new MemberCheckingAccount();
					account.MemberCheckingAccountId = Format.NCInt(rdr["MemberCheckingAccountId"]);
					account.MemberId = Format.NCInt(rdr["MEM_ID"]);
					account.PaymentToken = Format.NCStr(rdr["PaymentToken"]);
					account.FirstName = Format.NCStr(rdr["FirstName"]);
					account.LastName = Format.NCStr(rdr["LastName"]);
					accounts.Add(account);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return accounts;
		}
		/// <summary>
		/// Single checking-account lookup by MemberCheckingAccountId. It returns null when the id
		/// is not found, mirroring _GetMemberCreditCardById.
		/// </summary>
		private MemberCheckingAccount _GetMemberCheckingAccountById(int id)
		{
			MemberCheckingAccount account = null;
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select MemberCheckingAccountId, MEM_ID, PaymentToken, FirstName, LastName");
				sb.AppendLine("From MemberCheckingAccounts Where MemberCheckingAccountId = :MemberCheckingAccountId");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();
				cmd.Parameters.Add(new AdsParameter("MemberCheckingAccountId", id));
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				// Only the first row is mapped, so any further rows with the same id would be
				// ignored.
				if (rdr.Read())
				{
					account = new MemberCheckingAccount();
					account.MemberCheckingAccountId = Format.NCInt(rdr["MemberCheckingAccountId"]);
					account.MemberId = Format.NCInt(rdr["MEM_ID"]);
					account.PaymentToken = Format.NCStr(rdr["PaymentToken"]);
					account.FirstName = Format.NCStr(rdr["FirstName"]);
					account.LastName = Format.NCStr(rdr["LastName"]);
				}
				else
					account = null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return account;
		}

		#region Member Methods
		/// <summary>
		/// Loads every member with no filter, sorted by first name on the server. It maps MEM_ID to
		/// MemId and MEM_ID_USER to MemberNumber. The whole table is read into memory, so the cost
		/// grows with member count.
		/// </summary>
		private List<Member> _GetAllMembers()
		{
			List<Member> members = new List<Member>();
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select MEM_ID,MEM_ID_USER,FirstName,LastName,Middle,Email");
				sb.AppendLine("From Members");
				sb.AppendLine("Order By FirstName;");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				// Only the six selected columns are populated on each Member. Any other properties
				// keep their default values.
				while (rdr.Read())
				{
					Member member = new Member();
					member.MemId = Format.NCInt(rdr["MEM_ID"]);
					member.MemberNumber = Format.NCInt(rdr["MEM_ID_USER"]);
					member.FirstName = Format.NCStr(rdr["FirstName"]);
					member.MiddleName = Format.NCStr(rdr["Middle"]);
					member.LastName = Format.NCStr(rdr["LastName"]);
					member.EmailAddress = Format.NCStr(rdr["Email"]);
					members.Add(member);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return members;
		}
		#endregion

		#region BIT MethodCalls
		/// <summary>
		/// Returns all tag descriptions sorted alphabetically by the query. Only the TagDesc text
		/// is kept, so duplicate descriptions would appear twice.
		/// </summary>
		private List<string> _GetTags()
		{
			List<string> tags = new List<string>();
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select TagDesc From Tags");
				sb.AppendLine("Order By TagDesc;");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				while (rdr.Read())
				{
					tags.Add(Format.NCStr(rdr["TagDesc"]));
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return tags;
		}
		/// <summary>
		/// Lists every membership row for one member. Rows are unsorted because the query has no
		/// ORDER BY.
		/// </summary>
		private List<MemberMembership> _GetMemberMembershipsByMemberId(int memId)
		{
			List<MemberMembership> memberships = new List<MemberMembership>();
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select Membership_ID,Mem_ID,CategoryDesc,Expires,Credits");
				sb.AppendLine("From Memberships");
				sb.AppendLine("Where Mem_ID = :MemID;");
				#endregion

				cn.Open();

				#region Add Params
				cmd.Parameters.Add(new AdsParameter("MemID", memId));
				#endregion

				cmd.CommandText = sb.ToString();
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				while (rdr.Read())
				{
					MemberMembership membership = new MemberMembership();
					membership.Id = Format.NCInt(rdr["Membership_ID"]);
					membership.MemberId = Format.NCInt(rdr["Mem_ID"]);
					membership.Membership = Format.NCStr(rdr["CategoryDesc"]);

					// Expires and Credits are assigned only when the column holds a value. On
					// DBNull the property keeps whatever a new MemberMembership holds by default,
					// so a missing date or credit count is not turned into a converted value.
					if (rdr["Expires"] != DBNull.Value)
						membership.Expires = Format.NCDate(rdr["Expires"]);
					if (rdr["Credits"] != DBNull.Value)
						membership.Credits = Format.NCDbl(rdr["Credits"]);
					memberships.Add(membership);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return memberships;
		}
		/// <summary>
		/// Same mapping as _GetMemberMembershipsByMemberId, narrowed to rows whose CategoryDesc
		/// equals the given membership text and whose Mem_ID matches. Both conditions must hold.
		/// For example, ("Gold", 7) returns only member 7's "Gold" rows, and an empty list when
		/// there are none.
		/// </summary>
		private List<MemberMembership> _GetMemberMembershipsByMembership(string membership, int memId)
		{
			List<MemberMembership> memberships = new List<MemberMembership>();
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select Membership_ID,Mem_ID,CategoryDesc,Expires,Credits");
				sb.AppendLine("From Memberships");
				sb.AppendLine("Where CategoryDesc = :CategoryDesc");
				sb.AppendLine("And Mem_ID = :MemID;");
				#endregion

				cn.Open();

				#region Add Params
				// The membership text is bound as a parameter and compared with "=" exactly as
				// passed; the code does no trimming or case change.
				cmd.Parameters.Add(new AdsParameter("CategoryDesc", membership));
				cmd.Parameters.Add(new AdsParameter("MemID", memId));
				#endregion

				cmd.CommandText = sb.ToString();
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				while (rdr.Read())
				{
					MemberMembership memberMembership = new MemberMembership();
					memberMembership.Id = Format.NCInt(rdr["Membership_ID"]);
					memberMembership.MemberId = Format.NCInt(rdr["Mem_ID"]);
					memberMembership.Membership = Format.NCStr(rdr["CategoryDesc"]);

					// Nullable columns get the same DBNull guard as the by-member query.
					if (rdr["Expires"] != DBNull.Value)
						memberMembership.Expires = Format.NCDate(rdr["Expires"]);
					if (rdr["Credits"] != DBNull.Value)
						memberMembership.Credits = Format.NCDbl(rdr["Credits"]);
					memberships.Add(memberMembership);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return memberships;
		}
		/// <summary>
		/// Returns the MembershipSchedule rows for one ScheduleId, sorted by Membership name. The
		/// rows are collected into a MembershipSchedules object through its Add method. The result
		/// is an empty collection, not null, when the schedule has no rows.
		/// </summary>
		private MembershipSchedules _GetMembershipScheduleBySchedule(int scheduleId)
		{
			MembershipSchedules memberships = new MembershipSchedules();
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			AdsDataReader rdr = null;
			StringBuilder sb = new StringBuilder();
			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Select MembershipScheduleId,ScheduleId,Membership");
				sb.AppendLine("From MembershipSchedule");
				sb.AppendLine("Where ScheduleId = :ScheduleId");
				sb.AppendLine("Order By Membership");
				#endregion

				cn.Open();
				// The parameter is added before CommandText is set. This works because parameters
				// are matched by name, not by position.
				cmd.Parameters.Add(new AdsParameter("ScheduleId", scheduleId));
				cmd.CommandText = sb.ToString();
				cmd.Connection = cn;
				rdr = cmd.ExecuteReader();

				while (rdr.Read())
				{
					MembershipSchedule membership = new MembershipSchedule();
					membership.Id = Format.NCInt(rdr["MembershipScheduleId"]);
					membership.ScheduleId = Format.NCInt(rdr["ScheduleId"]);
					membership.Membership = Format.NCStr(rdr["Membership"]);
					memberships.Add(membership);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();
				if (rdr != null)
					rdr.Close();
			}
			return memberships;
		}
		#endregion
		/// <summary>
		/// Overwrites a PurchaseDetail row, selected by item.Id, with eight fields from the given
		/// item: Description, Price, Quantity, Taxable, PurchaseDate, UserInfo, QuantityActual and
		/// Membership. Every one of them is written, so the caller must pass a fully populated
		/// item; any field left at its default replaces the stored value.
		/// </summary>
		private void _UpdateInvoiceItem(PurchaseDetail item)
		{
			AdsConnection cn = new AdsConnection();
			AdsCommand cmd = new AdsCommand();
			StringBuilder sb = new StringBuilder();

			cn.ConnectionString = _connectionString;
			try
			{
				#region ADS SQL Statement
				sb.AppendLine("Update PurchaseDetail");
				sb.AppendLine("Set");
                sb.AppendLine("Description = :Description,");
                sb.AppendLine("Price = :Price,");
                sb.AppendLine("Quantity = :Quantity,");
                sb.AppendLine("Taxable = :Taxable,");
                sb.AppendLine("PurchaseDate = :PurchaseDate,");
                sb.AppendLine("UserInfo = :UserInfo,");
                sb.AppendLine("QuantityActual = :QuantityActual,");
                sb.AppendLine("Membership = :Membership");
                // If no row has this PurchaseDetail_ID, the update changes nothing. The
                // affected-row count from ExecuteNonQuery is not checked, so the caller is not
                // told.
                sb.AppendLine("Where PurchaseDetail_ID = :PurchaseDetail_ID");
				#endregion

				cn.Open();
				cmd.CommandText = sb.ToString();


				#region Add Params
				cmd.Parameters.Add(new AdsParameter("Description", item.Description));
                cmd.Parameters.Add(new AdsParameter("Price", item.Price));
                cmd.Parameters.Add(new AdsParameter("Quantity", item.Quantity));
                cmd.Parameters.Add(new AdsParameter("Taxable", item.Taxable));
                cmd.Parameters.Add(new AdsParameter("PurchaseDate", item.PurchaseDate));
                cmd.Parameters.Add(new AdsParameter("UserInfo", item.UserInfo));
                cmd.Parameters.Add(new AdsParameter("QuantityActual", item.QuantityActual));
                cmd.Parameters.Add(new AdsParameter("Membership", item.Membership));
                // PurchaseDetail_ID is used only in the WHERE clause; the row's key itself is
                // never changed.
                cmd.Parameters.Add(new AdsParameter("PurchaseDetail_ID", item.Id));
				#endregion

				cmd.Connection = cn;
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// As with the insert, no transaction is used, so the update is applied as a single
				// statement and then the connection is closed.
				if (cn != null)
					cn.Close();
				if (cmd != null)
					cmd.Dispose();

			}
		}

	}
}
