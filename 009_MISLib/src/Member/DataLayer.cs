/*
 * Reads member rows from the Members table through the Advantage data provider, using the
 * connection string given to the constructor. One method returns all members sorted by FirstName.
 * The other returns one member by MEM_ID, or null when none matches. Each call opens and closes
 * its own connection. The code guards the integer and name columns against DBNull, while Email is
 * passed through Format.NCStr.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Advantage.Data.Provider;
using MISLib.Objects;
using MISLib.Utilities;

namespace MISLib.Members
{
    public class DataLayer
    {
        private string _connectionString;

        #region Properties

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        #endregion

        #region Constructor(s)

        public DataLayer(string connectionString)
        {
            _connectionString = connectionString;
        }

        #endregion

        #region Public Methods

        public List<Objects.Member> GetMembers()
        {
            return _GetMembers();
        }

        /// <summary>
        /// Returns null when no Members row has this MEM_ID.
        /// </summary>
        public MISLib.Objects.Member GetMemberById(int memId)
        {
            return _GetMemberById(memId);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds at most one Member from the first matching row. MEM_ID is bound as the named
        /// parameter :MEMID.
        /// </summary>
        private Objects.Member _GetMemberById(int memId)
        {
            Objects.Member member;
            AdsConnection con = new AdsConnection();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader dr = null;
            StringBuilder sb = new StringBuilder();

            con.ConnectionString = this._connectionString;

            try
            {
                sb.AppendLine("Select MEM_ID,MEM_ID_USER,FirstName,LastName,Email From Members");
                sb.AppendLine("Where MEM_ID = :MEMID;");
                
                con.Open();
                cmd.CommandText = sb.ToString();
                cmd.Parameters.Add(new AdsParameter("MEMID", memId));
                cmd.Connection = con;
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    member = new Objects.Member();

                    // Each column is assigned only when it is not DBNull. A null column therefore
                    // leaves that property unset instead of making the cast throw.
                    if (dr["MEM_ID"] != DBNull.Value)
                        member.MemId = (int)dr["MEM_ID"];

                    if (dr["MEM_ID_USER"] != DBNull.Value)
                        member.MemberNumber = (int)dr["MEM_ID_USER"];

                    // FirstName and LastName are cast straight to string after the DBNull check.
                    // Email goes through Format.NCStr.
                    if (dr["FirstName"] != DBNull.Value)
                        member.FirstName = (string)dr["FirstName"];

                    if (dr["LastName"] != DBNull.Value)
                        member.LastName = (string)dr["LastName"];

                    member.EmailAddress = Format.NCStr(dr["Email"]);
                }
                else
                {
                    // When no row is found, the method returns null, not an empty Member.
                    member = null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (con != null)
                    con.Close();

                if (cmd != null)
                    cmd.Dispose();

                if (dr != null)
                    dr.Close();
            }

            return member;
        }

        /// <summary>
        /// This method has no catch block, so any exception goes straight to the caller after the
        /// finally block has released resources.
        /// </summary>
        private List<Objects.Member> _GetMembers()
        {
            StringBuilder sb = new StringBuilder();
            List<Objects.Member> members = new List<MISLib.Objects.Member>();
            AdsCommand cmd = new AdsCommand();
            AdsDataReader dr = null;
            AdsConnection con = new AdsConnection();

            Objects.Member member;

            try
            {
                
                con.ConnectionString = this._connectionString;
                con.Open();
                
                cmd.Connection = con;
                sb.AppendLine("Select MEM_ID,MEM_ID_USER,FirstName,LastName,Email");
                // AppendLine after "Email" puts a line break before "From", so the two parts do
                // not run together in the SQL text.
                sb.Append("From Members Order By FirstName;");
                cmd.CommandText = sb.ToString();
                dr = cmd.ExecuteReader();
                
                // A new list is returned on each call. It is empty when the table has no rows.
                while (dr.Read())
                {
                    member = new Objects.Member();

                    if (dr["MEM_ID"] != DBNull.Value)
                        member.MemId = (int)dr["MEM_ID"];

                    if (dr["MEM_ID_USER"] != DBNull.Value)
                        member.MemberNumber = (int)dr["MEM_ID_USER"];

                    if (dr["FirstName"] != DBNull.Value)
                        member.FirstName = (string)dr["FirstName"];

                    if (dr["LastName"] != DBNull.Value)
                        member.LastName = (string)dr["LastName"];

                    member.EmailAddress = Format.NCStr(dr["Email"]);

                    members.Add(member);
                }
            }
            finally
            {
                // The reader is closed and disposed only if it is still open, so an already-closed
                // reader is not closed twice.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                }

                if (cmd != null)
                {
                    cmd.Dispose();
                }

                if (con != null)
                {
                    con.Close();
                }
            }

            return members;
        }
        #endregion
    }
}
