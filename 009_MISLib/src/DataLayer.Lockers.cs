/*
 * Database work for lockers on the DataLayer, run through Advantage connections opened with
 * _connectionString. _ClearAssignedLocker blanks one membership's locker. _GetLockers first builds
 * every locker number in a male range and a female range. It then runs one query per sex and
 * attaches to each matching locker the member and membership holding it. _GetMonths returns a
 * fixed list of the twelve months. Each database method opens its own connection, closes it in
 * finally and rethrows any error.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security;

using Advantage.Data.Provider;

using Rebex.Net;
using MISLib.Objects;

using MISLib.Utilities;

namespace MISLib
{
    public partial class DataLayer
    {
        #region methods    
        #region private
        //used by AutoAssignLockers
        private void _ClearAssignedLocker(int membershipId)
        {
            // Writes an empty string, not NULL, so the row still passes the "AssignedLocker is not
            // null" filter used by _GetLockers.
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            StringBuilder sb = new StringBuilder();

            conn.ConnectionString = _connectionString;
            try
            {
                sb.AppendLine("Update Memberships");
                sb.AppendLine("Set AssignedLocker = ''");
                sb.AppendLine("Where");
                // The :MembershipId placeholder is bound by name to the parameter added below; if
                // no membership matches, zero rows change and no error is raised.
                sb.AppendLine("Membership_ID = :MembershipId;");

                conn.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("MembershipId", membershipId));
                cmd.Connection = conn;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Both ranges are inclusive. For example, 1–3 male and 101–102 female give five lockers
        /// with IDs "1", "2", "3", "101" and "102". A range whose start is above its end adds no
        /// lockers of that gender. The same number may appear once per gender, because each lookup
        /// passes the gender.
        /// </summary>
        private Lockers _GetLockers(int lockerFrom, int lockerTo, int lockerFromFemale, int lockerToFemale)
        {
            Lockers list = new Lockers();
            AdsConnection conn = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader rdr = null;
            StringBuilder sbMale = new StringBuilder();
            StringBuilder sbFemale = new StringBuilder();
            Locker locker;
            Member member;

            int counter = lockerFrom;
            string assignedLocker;
            while (counter <= lockerTo)
            {
                locker = new Locker();
                // The ID is the plain decimal text of the number, which GetLockerByLockerId later
                // compares against the AssignedLocker column.
                locker.LockerId = counter.ToString();
                locker.Gender = "Male";
                list.Add(locker);
                counter++;
            }

            counter = lockerFromFemale;
            while (counter <= lockerToFemale)
            {
                locker = new Locker();
                locker.LockerId = counter.ToString();
                locker.Gender = "Female";
                list.Add(locker);
                counter++;
            }

            conn.ConnectionString = _connectionString;
            try
            {
                sbMale.AppendLine("select m.mem_id,m.mem_id_user,m.firstname,m.lastname,m.middle,m.email,");
                sbMale.AppendLine("ms.Expires,ms.AssignedLocker,ms.Membership_ID");
                sbMale.AppendLine("from members m");
                sbMale.AppendLine("inner join memberships ms");
                sbMale.AppendLine("on m.MEM_ID = ms.mem_ID");
                sbMale.AppendLine("where ms.AssignedLocker is not null");
                // Only members whose Sex column is exactly 'M' or 'F' are read by these two
                // queries; any other value is never matched to a locker.
                sbMale.AppendLine("and m.Sex = 'M';");

                sbFemale.AppendLine("select m.mem_id,m.mem_id_user,m.firstname,m.lastname,m.middle,m.email,");
                sbFemale.AppendLine("ms.Expires,ms.AssignedLocker,ms.Membership_ID");
                sbFemale.AppendLine("from members m");
                sbFemale.AppendLine("inner join memberships ms");
                sbFemale.AppendLine("on m.MEM_ID = ms.mem_ID");
                sbFemale.AppendLine("where ms.AssignedLocker is not null");
                sbFemale.AppendLine("and m.Sex = 'F';");

                conn.Open();
                cmd.CommandText = sbMale.ToString();
                cmd.Connection = conn;
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    assignedLocker = Format.NCStr(rdr["AssignedLocker"]);
                    locker = list.GetLockerByLockerId(assignedLocker, "Male");
                    // Rows whose locker and gender find no locker in the list are skipped. If
                    // several memberships name the same locker, each later row overwrites the
                    // earlier member, ID and expiry.
                    if (locker!=null)
                    {
                        member = new Member();
                        member.MemId = Format.NCInt(rdr["mem_id"]);
                        member.MemberNumber = Format.NCInt(rdr["mem_id_user"]);
                        member.FirstName = Format.NCStr(rdr["firstname"]);
                        member.LastName = Format.NCStr(rdr["lastname"]);
                        member.MiddleName = Format.NCStr(rdr["middle"]);
                        member.EmailAddress = Format.NCStr(rdr["email"]);                        
                        
                        locker.MembershipId = Format.NCInt(rdr["Membership_ID"]);
                        locker.Expires = Format.NCDate(rdr["Expires"]);
                        locker.AssignedMember = member;
                    }
                }
                // The first reader is closed before the same command and connection run the female
                // query.
                rdr.Close();

                cmd.CommandText = sbFemale.ToString();
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    assignedLocker = Format.NCStr(rdr["AssignedLocker"]);
                    locker = list.GetLockerByLockerId(assignedLocker, "Female");
                    if (locker != null)
                    {
                        member = new Member();
                        member.MemId = Format.NCInt(rdr["mem_id"]);
                        member.MemberNumber = Format.NCInt(rdr["mem_id_user"]);
                        member.FirstName = Format.NCStr(rdr["firstname"]);
                        member.LastName = Format.NCStr(rdr["lastname"]);
                        member.MiddleName = Format.NCStr(rdr["middle"]);
                        member.EmailAddress = Format.NCStr(rdr["email"]);

                        locker.MembershipId = Format.NCInt(rdr["Membership_ID"]); 
                        locker.Expires = Format.NCDate(rdr["Expires"]);
                        locker.AssignedMember = member;
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                    conn.Close();
                if (cmd != null)
                    cmd.Dispose();
                if (rdr != null)
                    rdr.Close();
            }
            return list;
        }

        /// <summary>
        /// Returns January to December in calendar order, each with a zero-padded two-character Id
        /// from "01" to "12" and its English name.
        /// </summary>
        private List<Month> _GetMonths()
        {
            List<Month> list = new List<Month>();
            Month month = new Month();
            month.Id = "01";
            month.Description = "January";
            list.Add(month);

            month = new Month();
            month.Id = "02";
            month.Description = "February";
            list.Add(month);

            month = new Month();
            month.Id = "03";
            month.Description = "March";
            list.Add(month);

            month = new Month();
            month.Id = "04";
            month.Description = "April";
            list.Add(month);

            month = new Month();
            month.Id = "05";
            month.Description = "May";
            list.Add(month);

            month = new Month();
            month.Id = "06";
            month.Description = "June";
            list.Add(month);

            month = new Month();
            month.Id = "07";
            month.Description = "July";
            list.Add(month);

            month = new Month();
            month.Id = "08";
            month.Description = "August";
            list.Add(month);

            month = new Month();
            month.Id = "09";
            month.Description = "September";
            list.Add(month);

            month = new Month();
            month.Id = "10";
            month.Description = "October";
            list.Add(month);

            month = new Month();
            month.Id = "11";
            month.Description = "November";
            list.Add(month);

            month = new Month();
            month.Id = "12";
            month.Description = "December";
            list.Add(month);

            return list;
        }
        #endregion
      
        #endregion
    }   
}
