/*
 * Checks that a new TestDatabase holds every table the code names, all empty except Users. Its one
 * user must pass the login query with every rights column true. A second test checks that the
 * update scripts, filtered the way the start filters them for version 0.0, leave exactly the
 * MemberInfo script.
 */
using System;
using System.Data;
using System.Linq;
using Advantage.Data.Provider;
using Xunit;

namespace MIS.Tests
{
    public class SchemaTests
    {
        // Every table that the code names.
        private static readonly string[] Tables =
        {
            "AccessControlHoliday", "AccessControlScans", "AccessGroups", "AccessGroupsDays", "BillingDetail",
            "BillingHeader", "BillRates", "CategorySchedule", "Company", "ContractDetail", "ContractHeader",
            "Contracts", "DoorMemberships", "Doors", "EFTResponseCodes", "EmpAdditionalRates", "EmployeePhoto",
            "Employees", "EmployeeSchedule", "EmployeeTimes", "GuestPasses", "HourlySignIns", "Interests",
            "Inventory", "Measurements", "MemberAccessGroups", "MemberBilling", "MemberBillingNew",
            "MemberCheckingAccounts", "MemberContracts", "MemberCreditCardAccounts", "MemberInterests",
            "MemberInfo", "MemberLog", "MemberPhoto", "Members", "Memberships", "MembershipSchedule", "MembershipsDetail",
            "MembershipsHeader", "MembershipsHistory", "Options", "Payments", "PayTypes", "PromotionDetail",
            "PromotionHeader", "Promotions", "PurchaseDetail", "PurchaseHeader", "ReportLayouts", "Roster",
            "Settlements", "SignIns", "Tags", "Users", "WalkInIds", "WalkInTimeClock"
        };

        [Fact]
        public void NewDatabaseHoldsEveryTableAndTheFirstUserWithEveryRight()
        {
            using (TestDatabase db = new TestDatabase())
            using (AdsConnection conn = db.Open())
            {
                foreach (string table in Tables)
                {
                    // Count(*) fails on a missing table, so this also proves that each table
                    // exists.
                    using (AdsCommand cmd = new AdsCommand("Select Count(*) From " + table, conn))
                        Assert.Equal(table == "Users" ? 1 : 0, Convert.ToInt32(cmd.ExecuteScalar()));
                }

                // The query frmMain logs a user in with.
                AdsCommand check = new AdsCommand("SELECT * FROM users where UPPER(UserName) = :pUserName and UPPER(Password) = :pPassword", conn);
                check.Parameters.Add(new AdsParameter("pUserName", DbType.String, -1));
                check.Parameters.Add(new AdsParameter("pPassword", DbType.String, -1));
                // Both values are upper case to match the UPPER() applied to the columns.
                check.Parameters["pUserName"].Value = "ADMIN";
                check.Parameters["pPassword"].Value = "ADMIN";
                using (AdsDataReader dr = check.ExecuteReader())
                {
                    Assert.True(dr.Read());
                    int rights = 0;
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string name = dr.GetName(i);
                        // Rights columns are Admin and the names beginning with M, T_, B_ or
                        // Profile; each must be true, and the column name is the failure message.
                        if (name == "Admin" || name.StartsWith("M") || name.StartsWith("T_") || name.StartsWith("B_") || name.StartsWith("Profile"))
                        {
                            Assert.True(Convert.ToBoolean(dr[i]), name);
                            rights++;
                        }
                    }
                    // There are 65 such columns, so adding or dropping a rights column changes
                    // this count.
                    Assert.Equal(65, rights);
                }
            }
        }

        [Fact]
        public void UpdateScriptsReadWithTheVersionFilterOfTheStart()
        {
            // MISInit.DataBaseScriptsRun reads Tables[0] and filters it on the dictionary version; a
            // database at 0.0 gets the MemberInfo table that databases made before it lack.
            DataSet scripts = new DataSet();
            scripts.ReadXml(TestDatabase.SourcePath("006_MIS", "src", "UpdateDataBase.xml"));
            scripts.Tables[0].DefaultView.RowFilter = "Version > 0.0";
            // Assert.Single fails unless exactly one script row passes the filter.
            Assert.StartsWith("CREATE TABLE MemberInfo", Assert.Single(scripts.Tables[0].DefaultView.Cast<DataRowView>())["Command"].ToString());
        }
    }
}
