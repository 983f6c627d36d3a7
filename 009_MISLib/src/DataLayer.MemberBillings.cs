/*
 * Loads member billing and contract records from an Advantage database through AdsConnection,
 * AdsCommand and AdsDataReader. Each private method opens its own connection from
 * _connectionString, builds the SQL text line by line in a StringBuilder, binds named parameters
 * and copies reader columns into objects through the Format.NC* converters. Two methods return a
 * MemberBillingsLegacy collection ordered by member last name. The other two return a single
 * object for one member id, or null when no row matches. The only shared state they read is
 * _connectionString, and each one releases its connection, command and reader in a finally block.
 */
using Advantage.Data.Provider;
using MISLib;
using MISLib.Objects;
using MISLib.Utilities;
using System;
using System.Linq;
using System.Text;

namespace MISLib
{
	public partial class DataLayer
	{
		/// <summary>
		/// Returns the non-deleted legacy billings whose matching membership expires between
		/// startDate and endDate, optionally limited to members with the given tag, with each
		/// member's mailing address and expiry attached. Because both joins are inner, a billing
		/// without a member row or without a matching membership row is left out. A billing that
		/// matches several membership rows appears once for each of them.
		/// </summary>
		private MemberBillingsLegacy _GetMemberBillingsForPaperBills(string tag, DateTime startDate, DateTime endDate)
		{
			MemberBillingsLegacy retVal = new MemberBillingsLegacy();
			AdsConnection adsConn = new AdsConnection();
			AdsCommand adsCommand = new AdsCommand();
			AdsDataReader adsDataReader = null;

			StringBuilder sbSQL = new StringBuilder();

			adsConn.ConnectionString = _connectionString;
			try
			{
				sbSQL.AppendLine("Select m.LastName,m.FirstName,m.MEM_ID_USER,mb.MemberBillingId,mb.MemId,mb.ScheduledStartDate,mb.Membership,mb.Amount,mb.Quantity,");
				sbSQL.AppendLine("mb.Frequency,mb.TransactionType,mb.CheckingType,mb.EFTBalance,mb.RemainingCount,mb.TraceNumber,mb.Taxable,mb.Deleted,");
				sbSQL.AppendLine("mb.TraceNumber2,mb.Day1,mb.Day2,mb.InvoiceContractId,mb.ScheduledEndDate,mb.SecondaryAmount,mb.SecondaryInvoiceId,mb.SecondaryQuantity,");
				// The address columns and ms.Expires appear only in this query, and the mapping
				// loop below reads them by these exact names, so the two must change together.
				sbSQL.AppendLine("m.Address,m.City,m.State,m.Zip,ms.Expires");
				sbSQL.AppendLine("From MemberBilling mb");
				sbSQL.AppendLine("Inner Join Members m");
                sbSQL.AppendLine("on mb.MemId = m.MEM_ID");
				sbSQL.AppendLine("Inner Join Memberships ms");
				sbSQL.AppendLine("on mb.MemId = ms.mem_ID");
				// Memberships are matched by text, comparing the billing's membership name with
				// CategoryDesc for the same member. A billing whose name matches none of that
				// member's categories is dropped.
				sbSQL.AppendLine("and mb.membership = ms.CategoryDesc");
				sbSQL.AppendLine("where mb.deleted = false");
				// SQL BETWEEN includes both ends. For example, a startDate of the 1st and an
				// endDate of the 31st keep memberships that expire on either of those days.
				sbSQL.AppendLine("and ms.expires between :startDate and :endDate");


				// A null or empty tag adds no filter, so all tags qualify. The same test guards
				// the parameter binding below, and the two must stay in step: a :tag placeholder
				// without a bound parameter, or a bound parameter without a placeholder, breaks
				// the command.
				if (!string.IsNullOrEmpty(tag))
					sbSQL.AppendLine("and m.tag = :tag");


				// Rows are sorted by last name only, so members who share a last name come back in
				// whatever order the server returns them.
				sbSQL.AppendLine("Order By m.LastName");
				

				// The connection is opened before the command is built. If Open throws,
				// adsDataReader is still null, and the null check in finally skips closing it.
				adsConn.Open();
				adsCommand.CommandText = sbSQL.ToString();
				adsCommand.Connection = adsConn;
				if (!string.IsNullOrEmpty(tag))
					adsCommand.Parameters.Add(new AdsParameter("tag", tag));
				adsCommand.Parameters.Add(new AdsParameter("startDate", startDate));
				adsCommand.Parameters.Add(new AdsParameter("endDate", endDate));

				adsDataReader = adsCommand.ExecuteReader();

				while (adsDataReader.Read())
				{
					MemberBillingLegacy item = new MemberBillingLegacy();
					// Each column is read by its name or alias in the SELECT list and converted by
					// a Format.NC* helper. A renamed column or alias has to be renamed here as
					// well.
					item.Id = Format.NCInt(adsDataReader["MemberBillingId"]);
					item.MemberId = Format.NCInt(adsDataReader["MemId"]);
					item.LastName = Format.NCStr(adsDataReader["LastName"]);
					item.FirstName = Format.NCStr(adsDataReader["FirstName"]);
					item.Address = Format.NCStr(adsDataReader["Address"]);
					item.City = Format.NCStr(adsDataReader["City"]);
					item.State = Format.NCStr(adsDataReader["State"]);
					item.ZipCode = Format.NCStr(adsDataReader["Zip"]);
					// DBNull is tested explicitly so that a missing expiry leaves Expires null
					// rather than going through NCDate.
					if (adsDataReader["Expires"] == DBNull.Value )
						item.Expires = null;
					else
						item.Expires = Format.NCDate(adsDataReader["Expires"]);
					item.MemberUserId = Format.NCInt(adsDataReader["MEM_ID_USER"]);
					item.ScheduledStartDate = Format.NCDate(adsDataReader["ScheduledStartDate"]);
					item.ScheduledEndDate = Format.NCDate(adsDataReader["ScheduledEndDate"]);
					item.Membership = Format.NCStr(adsDataReader["Membership"]);
					item.Amount = Format.NCDbl(adsDataReader["Amount"]);
					item.Quantity = Format.NCInt(adsDataReader["Quantity"]);
					item.Frequency = Format.NCStr(adsDataReader["Frequency"]);
					item.TransactionType = Format.NCStr(adsDataReader["TransactionType"]);
					item.CheckingType = Format.NCStr(adsDataReader["CheckingType"]);
					item.EFTBalance = Format.NCDbl(adsDataReader["EFTBalance"]);
					item.RemainingCount = Format.NCInt(adsDataReader["RemainingCount"]);
					item.TraceNumber = Format.NCStr(adsDataReader["TraceNumber"]);
					item.Taxable = Format.NCBool(adsDataReader["Taxable"]);
					item.Deleted = Format.NCBool(adsDataReader["Deleted"]);
					item.TraceNumber2 = Format.NCStr(adsDataReader["TraceNumber2"]);
					item.Day1 = Format.NCInt(adsDataReader["Day1"]);
					item.Day2 = Format.NCInt(adsDataReader["Day2"]);
					item.InvoiceContractId = Format.NCInt(adsDataReader["InvoiceContractId"]);
					item.SecondaryAmount = Format.NCDbl(adsDataReader["SecondaryAmount"]);
					item.SecondaryInvoiceContractId = Format.NCInt(adsDataReader["SecondaryInvoiceId"]);
					// LoanAmount is filled from the SecondaryQuantity column and converted as a
					// double, not as an integer.
					item.LoanAmount = Format.NCDbl(adsDataReader["SecondaryQuantity"]);

					retVal.Add(item);
				}
			}
			catch (Exception ex)
			{
				// Any failure from opening, executing or reading is thrown again to the caller.
				// The finally block still runs first, so a partly filled collection is never
				// returned.
				throw ex;
			}
			finally
			{
				if (adsConn != null)
					adsConn.Close();
				if (adsCommand != null)
					adsCommand.Dispose();
				if (adsDataReader != null)
					adsDataReader.Close();
			}
			return retVal;
		}

		/// <summary>
		/// Returns every row of MemberBilling that has a matching member, ordered by last name.
		/// There is no WHERE clause, so deleted billings are included, and callers must check each
		/// item's Deleted flag. Address and Expires are never set here.
		/// </summary>
		private MemberBillingsLegacy _GetMemberBillingsLegacy()
		{
			MemberBillingsLegacy retVal = new MemberBillingsLegacy();
			AdsConnection adsConn = new AdsConnection();
			AdsCommand adsCommand = new AdsCommand();
			AdsDataReader adsDataReader = null;

			StringBuilder sbSQL = new StringBuilder();

			adsConn.ConnectionString = _connectionString;
			try
			{
				sbSQL.AppendLine("Select m.LastName,m.FirstName,m.MEM_ID_USER,mb.MemberBillingId,mb.MemId,mb.ScheduledStartDate,mb.Membership,mb.Amount,mb.Quantity,");
				sbSQL.AppendLine("mb.Frequency,mb.TransactionType,mb.CheckingType,mb.EFTBalance,mb.RemainingCount,mb.TraceNumber,mb.Taxable,mb.Deleted,");
				sbSQL.AppendLine("mb.TraceNumber2,mb.Day1,mb.Day2,mb.InvoiceContractId,mb.ScheduledEndDate,mb.SecondaryAmount,mb.SecondaryInvoiceId,mb.SecondaryQuantity");
				sbSQL.AppendLine("From MemberBilling mb");
				sbSQL.AppendLine("Inner Join Members m");
                sbSQL.AppendLine("on mb.MemId = m.MEM_ID");
				// Unlike the paper-bill query, no membership join is made, so a billing is
				// returned even when no membership matches it.
				sbSQL.AppendLine("Order By m.LastName");
				adsConn.Open();
				adsCommand.CommandText = sbSQL.ToString();
				adsCommand.Connection = adsConn;

				adsDataReader = adsCommand.ExecuteReader();

				while (adsDataReader.Read())
				{
					MemberBillingLegacy item = new MemberBillingLegacy();
					item.Id = Format.NCInt(adsDataReader["MemberBillingId"]);
					item.MemberId = Format.NCInt(adsDataReader["MemId"]);
					item.LastName = Format.NCStr(adsDataReader["LastName"]);
					item.FirstName = Format.NCStr(adsDataReader["FirstName"]);
					item.MemberUserId = Format.NCInt(adsDataReader["MEM_ID_USER"]);
					item.ScheduledStartDate = Format.NCDate(adsDataReader["ScheduledStartDate"]);
					item.ScheduledEndDate = Format.NCDate(adsDataReader["ScheduledEndDate"]);
					item.Membership = Format.NCStr(adsDataReader["Membership"]);
					item.Amount = Format.NCDbl(adsDataReader["Amount"]);
					item.Quantity = Format.NCInt(adsDataReader["Quantity"]);
					item.Frequency = Format.NCStr(adsDataReader["Frequency"]);
					item.TransactionType = Format.NCStr(adsDataReader["TransactionType"]);
					item.CheckingType = Format.NCStr(adsDataReader["CheckingType"]);
					item.EFTBalance = Format.NCDbl(adsDataReader["EFTBalance"]);
					item.RemainingCount = Format.NCInt(adsDataReader["RemainingCount"]);
					item.TraceNumber = Format.NCStr(adsDataReader["TraceNumber"]);
					item.Taxable = Format.NCBool(adsDataReader["Taxable"]);
					item.Deleted = Format.NCBool(adsDataReader["Deleted"]);
					item.TraceNumber2 = Format.NCStr(adsDataReader["TraceNumber2"]);
					item.Day1 = Format.NCInt(adsDataReader["Day1"]);
					item.Day2 = Format.NCInt(adsDataReader["Day2"]);
					item.InvoiceContractId = Format.NCInt(adsDataReader["InvoiceContractId"]);
					item.SecondaryAmount = Format.NCDbl(adsDataReader["SecondaryAmount"]);
					item.SecondaryInvoiceContractId = Format.NCInt(adsDataReader["SecondaryInvoiceId"]);
					item.LoanAmount = Format.NCDbl(adsDataReader["SecondaryQuantity"]);

					retVal.Add(item);
				}
			}
			catch (Exception ex)
			{
				throw ex; 
			}
			finally
			{
				if (adsConn != null)
					adsConn.Close();
				if (adsCommand != null)
					adsCommand.Dispose();
				if (adsDataReader != null)
					adsDataReader.Close();
			}
			return retVal;
		}

		/// <summary>
		/// Looks up the contract for a member. It returns null when no row exists. When several
		/// rows exist, it returns only the first one the reader yields, and because the query has
		/// no ORDER BY, that choice depends on the server.
		/// </summary>
		private MemberContract _GetMemberContract(int memberId)
		{
			MemberContract item;
			AdsConnection adsConn = new AdsConnection();
			AdsCommand adsCommand = new AdsCommand();
			AdsDataReader adsDataReader = null;

			StringBuilder sbSQL = new StringBuilder();

			adsConn.ConnectionString = _connectionString;
			try
			{
				sbSQL.AppendLine("Select MemberContractId,MemberId,StartDate,EndDate,Remaining,Balance");
				sbSQL.AppendLine("From MemberContracts");
				sbSQL.AppendLine("Where MemberId = :MemberId;");

				adsConn.Open();
				adsCommand.CommandText = sbSQL.ToString();
				adsCommand.Parameters.Add(new AdsParameter("MemberId", memberId));
				adsCommand.Connection = adsConn;

				adsDataReader = adsCommand.ExecuteReader();

				if (adsDataReader.Read())
				{
					item = new MemberContract();
					item.Id = Format.NCInt(adsDataReader["MemberContractId"]);
					item.MemberId = Format.NCInt(adsDataReader["MemberId"]);
					// A null StartDate or EndDate stays null, which tells a missing date apart
					// from a real one.
					if (adsDataReader["StartDate"] != DBNull.Value)
						item.StartDate = Format.NCDate(adsDataReader["StartDate"]);
					else
						item.StartDate = null;

					if (adsDataReader["EndDate"] != DBNull.Value)
						item.EndDate = Format.NCDate(adsDataReader["EndDate"]);
					else
						item.EndDate = null;

					// Remaining and Balance get no null check, so a null column becomes whatever
					// NCInt or NCDbl produce for DBNull.
					item.Remaining = Format.NCInt(adsDataReader["Remaining"]);
					item.Balance = Format.NCDbl(adsDataReader["Balance"]);
				}
				else
					item = null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				if (adsConn != null)
					adsConn.Close();
				if (adsCommand != null)
					adsCommand.Dispose();
				if (adsDataReader != null)
					adsDataReader.Close();
			}

			return item;
		}

		/// <summary>
		/// Builds a MemberBilling for one member from MemberBillingNew, with its credit card
		/// account, checking account, membership rate and member name attached. It returns null
		/// when the member has no billing row, and only the first row is used when there are
		/// several.
		/// </summary>
		private MemberBilling _GetMemberBillingByMemberId(int memberId)
		{
			MemberBilling item;
			AdsConnection adsConn = new AdsConnection();
			AdsCommand adsCommand = new AdsCommand();
			AdsDataReader adsDataReader = null;

			StringBuilder sbSQL = new StringBuilder();

			adsConn.ConnectionString = _connectionString;
			try
			{
				sbSQL.AppendLine("Select mb.MemberBillingId,mb.MemberId,mb.BillType,");
				sbSQL.AppendLine("mb.CreditCardAccount,mb.CheckingAccount,mb.BillingRate,");
				sbSQL.AppendLine("cca.MemberCreditCardId,cca.PaymentToken as CreditCardToken,cca.FirstName as CreditCardFirstName, cca.LastName as CreditCardLastName,");
				sbSQL.AppendLine("cha.MemberCheckingAccountId,cha.PaymentToken as CheckingAccountToken,cha.FirstName as CheckingAccountFirstName, cha.LastName as CheckingAccountLastName,");
				// The Membershiips_Parent_ID spelling is used here, in the join below and in the
				// mapping. All three places must match the column as it exists.
				sbSQL.AppendLine("md.Memberships_Detail_ID,md.Membershiips_Parent_ID,");
				sbSQL.AppendLine("md.Description,md.Rate,md.Span,md.Quantity,md.ProRate,");
				sbSQL.AppendLine("md.Taxable,md.Admin,md.SignInRate,mh.Membership_Description,");
				// The member's FirstName and LastName are left unaliased. The account name columns
				// are aliased so that they do not clash with them in the reader.
				sbSQL.AppendLine("m.FirstName,m.LastName,m.Middle,m.BillingRateOverride");
				sbSQL.AppendLine("From MemberBillingNew mb");
                sbSQL.AppendLine("Inner Join Members m");
                sbSQL.AppendLine("On mb.MemberId = m.Mem_Id");
				// The four joins are left outer joins, so a billing with no credit card, checking
				// account, rate or header still returns a row, with those columns null.
				sbSQL.AppendLine("Left Outer Join MemberCreditCardAccounts cca");
				sbSQL.AppendLine("On mb.CreditCardAccount = cca.MemberCreditCardId");
				sbSQL.AppendLine("Left Outer Join MemberCheckingAccounts cha");
				sbSQL.AppendLine("On mb.CheckingAccount = cha.MemberCheckingAccountId");
				sbSQL.AppendLine("Left Outer Join MembershipsDetail md");
				sbSQL.AppendLine("On mb.BillingRate = md.Memberships_Detail_ID");
				sbSQL.AppendLine("Left Outer Join MembershipsHeader mh");
				sbSQL.AppendLine("On md.Membershiips_Parent_ID = mh.Membership_Header_ID");
				sbSQL.AppendLine("Where mb.MemberId = :MemberId;");
				
				adsConn.Open();
				adsCommand.CommandText = sbSQL.ToString();
				adsCommand.Parameters.Add(new AdsParameter("MemberId", memberId));
				adsCommand.Connection = adsConn;

				adsDataReader = adsCommand.ExecuteReader();

				if (adsDataReader.Read())
				{
					item = new MemberBilling();
					// The nested objects are always created and filled, even when their join found
					// nothing. Callers therefore get non-null objects whose fields hold the
					// converted null values, rather than null references.
					MemberCreditCardAccount memberCreditCardAccount = new MemberCreditCardAccount();
					MemberCheckingAccount memberCheckingAccount = new MemberCheckingAccount();
					MembershipRate membershipRate = new MembershipRate();
					Member member = new Member();

					memberCreditCardAccount.MemberCreditCardId = Format.NCInt(adsDataReader["MemberCreditCardId"]);
					// The MemberId on both account objects comes from the billing row, not from
					// the account tables.
					memberCreditCardAccount.MemberId = Format.NCInt(adsDataReader["MemberId"]);
					memberCreditCardAccount.PaymentToken = Format.NCStr(adsDataReader["CreditCardToken"]);
					memberCreditCardAccount.FirstName = Format.NCStr(adsDataReader["CreditCardFirstName"]);
					memberCreditCardAccount.LastName = Format.NCStr(adsDataReader["CreditCardLastName"]);

					memberCheckingAccount.MemberCheckingAccountId = Format.NCInt(adsDataReader["MemberCheckingAccountId"]);
					memberCheckingAccount.MemberId = Format.NCInt(adsDataReader["MemberId"]);
					memberCheckingAccount.PaymentToken = Format.NCStr(adsDataReader["CheckingAccountToken"]);
					memberCheckingAccount.FirstName = Format.NCStr(adsDataReader["CheckingAccountFirstName"]);
					memberCheckingAccount.LastName = Format.NCStr(adsDataReader["CheckingAccountLastName"]);


					membershipRate.Id = Format.NCInt(adsDataReader["Memberships_Detail_ID"]);
					membershipRate.MembershipHeaderId = Format.NCInt(adsDataReader["Membershiips_Parent_ID"]);
					// The membership name comes from the header join. It can be empty or null even
					// when the detail join found a rate.
					membershipRate.Membership = Format.NCStr(adsDataReader["Membership_Description"]);
					membershipRate.Description = Format.NCStr(adsDataReader["Description"]);
					membershipRate.Rate = Format.NCDbl(adsDataReader["Rate"]);
					membershipRate.Span = Format.NCStr(adsDataReader["Span"]);
					membershipRate.Quantity = Format.NCInt(adsDataReader["Quantity"]);
					membershipRate.ProRate = Format.NCBool(adsDataReader["ProRate"]);
					membershipRate.Taxable = Format.NCBool(adsDataReader["Taxable"]);
					membershipRate.Admin = Format.NCBool(adsDataReader["Admin"]);
					membershipRate.SignInRate = Format.NCDbl(adsDataReader["SignInRate"]);

					member.FirstName = Format.NCStr(adsDataReader["FirstName"]);
					member.LastName = Format.NCStr(adsDataReader["LastName"]);
					member.MiddleName = Format.NCStr(adsDataReader["Middle"]);
					// BillingRateOverride is the only member field here that is not a name.
					member.BillingRateOverride = Format.NCDbl(adsDataReader["BillingRateOverride"]);

					item.Id = Format.NCInt(adsDataReader["MemberBillingId"]);
					item.MemberId = Format.NCInt(adsDataReader["MemberId"]);
					item.BillType = Format.NCInt(adsDataReader["BillType"]);
					item.CreditCardAccount = memberCreditCardAccount;
					item.CheckingAccount = memberCheckingAccount;
					item.Rate = membershipRate;
					 item.Member = member;
				}
				else
					item = null;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// The connection and command are created before the try block, so they are never
				// null here. Only the reader can be null, which happens when Open or ExecuteReader
				// threw.
				if (adsConn != null)
					adsConn.Close();
				if (adsCommand != null)
					adsCommand.Dispose();
				if (adsDataReader != null)
					adsDataReader.Close();
			}

			return item;
		}
	}
}
