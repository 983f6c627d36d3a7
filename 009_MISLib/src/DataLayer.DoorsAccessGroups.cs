/*
 * Reads and writes the door, door-membership, access-group and access-group-day tables of an
 * Advantage database as private helpers of the partial DataLayer class, and also deletes a
 * member-to-group link. Each method follows one pattern. It builds the SQL text in a StringBuilder
 * and opens a fresh AdsConnection from the class's _connectionString. It then binds values to
 * colon-prefixed named parameters and either runs a non-query or walks a data reader into a new
 * list of objects. The only state the methods share is _connectionString, and each call opens and
 * disposes its own connection and command, so calls can come in any order. Insert methods write
 * the generated key back into the object they were given, and later update and delete calls for
 * that row look it up by that key.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using MISLib.Objects;
using Advantage.Data.Provider;
using MISLib.Utilities;

namespace MISLib
{
    public partial class DataLayer
    {
        #region Data Operations

        /// <summary>
        /// Removes one member-to-access-group link, found only by
        /// memberAccessGroup.MemberAccessGroupId; no other field of the object is read. A key that
        /// matches no row deletes nothing, and this code raises no error for that case.
        /// </summary>
        private void _DeleteMemberAccessGroup(MemberAccessGroup memberAccessGroup)
        {
            // Both objects are disposed when the block ends, so the connection is released whether
            // the command succeeds or throws.
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                // The connection string must be assigned before Open is called, which is why it is
                // set here ahead of the try block.
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Delete From MemberAccessGroups");
                    commandText.AppendLine("Where MemberAccessGroupId = :MemberAccessGroupId;");

                    // The connection is opened only after the SQL text is built, and each call
                    // opens its own connection rather than sharing one.
                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    // The parameter is added under the placeholder's name without its colon, which
                    // is how it lines up with :MemberAccessGroupId in the text.
                    comm.Parameters.Add("MemberAccessGroupId", memberAccessGroup.MemberAccessGroupId);
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    // Any failure from opening, preparing or executing reaches the caller; nothing
                    // is swallowed here.
                    throw exp;
                }
            }
        }

        #endregion
        #region Doors

        /// <summary>
        /// Returns every row of Doors sorted by Name, one new Door per row, with DoorId, DoorName
        /// and Port filled. An empty table gives an empty list rather than null.
        /// </summary>
        private List<Door> _GetDoors()
        {
            List<Door> doors = new List<Door>();
            // The reader is declared outside the using blocks so the finally clause can see it. It
            // stays null if the failure happens before ExecuteReader returns, and the null check
            // below relies on that.
            AdsDataReader reader = null;
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Select DoorId,Name,IpAddress,Port");
                    commandText.AppendLine("From Doors");
                    commandText.AppendLine("Order By Name;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    reader = comm.ExecuteReader();

                    // Read moves forward one row and returns false after the last one, so on an
                    // empty result the loop body never runs.
                    while (reader.Read())
                    {
                        Door door = new Door();
                        // Columns are looked up by name, so their position in the Select list does
                        // not matter for this mapping.
                        door.DoorId = Format.NCInt(reader["DoorId"]);
                        door.DoorName = Format.NCStr(reader["Name"]);
                        door.Port = Format.NCInt(reader["Port"]);
                        doors.Add(door);
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    // This finally sits inside the using blocks, so the reader is closed before
                    // the command and connection are disposed.
                    if (reader != null)
                        reader.Close();
                }
            }

            return doors;
        }

        /// <summary>
        /// Adds a door with its name and port, then sets door.DoorId to the new key so the same
        /// object can go straight to _UpdateDoor or _DeleteDoor. Whatever DoorId held before is not
        /// sent and is overwritten.
        /// </summary>
        private void _InsertDoor(Door door)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Insert Into Doors");
                    commandText.AppendLine("(Name,Port)");
                    commandText.AppendLine("Values");
                    commandText.AppendLine("(:Name,:Port);");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("Name", door.DoorName);
                    comm.Parameters.Add("Port", door.Port);
                    comm.ExecuteNonQuery();

                    // LastAutoinc is read on the same command right after ExecuteNonQuery, so it
                    // reflects the key this insert generated.
                    door.DoorId = comm.LastAutoinc;
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Rewrites Name and Port of the row whose DoorId matches door.DoorId, so the object must
        /// already carry a key, such as one from _GetDoors or _InsertDoor. An id that matches no
        /// row changes nothing.
        /// </summary>
        private void _UpdateDoor(Door door)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Update Doors");
                    commandText.AppendLine("Set Name = :Name,");
                    commandText.AppendLine("Port = :Port");
                    commandText.AppendLine("Where DoorId = :DoorId;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("Name", door.DoorName);
                    comm.Parameters.Add("Port", door.Port);
                    comm.Parameters.Add("DoorId", door.DoorId);
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Removes the door row and then every DoorMemberships row with the same id, sending both
        /// statements in one command text.
        /// </summary>
        private void _DeleteDoor(Door door)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Delete From Doors");
                    // Each statement has its own placeholder, DoorId1 and DoorId2. Both are bound
                    // below to the same door.DoorId, so the two deletes target the same door.
                    commandText.AppendLine("Where DoorId = :DoorId1;");
                    commandText.AppendLine("Delete From DoorMemberships");
                    commandText.AppendLine("Where DoorId = :DoorId2;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("DoorId1", door.DoorId);
                    comm.Parameters.Add("DoorId2", door.DoorId);
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        #endregion
        #region Door Memberships

        /// <summary>
        /// Lists the membership rows attached to one door, sorted by Membership. A door with no
        /// memberships, or an id that matches no door, gives an empty list.
        /// </summary>
        private List<DoorMembership> _GetDoorMembershipsByDoorId(int doorId)
        {
            List<DoorMembership> doorMemberships = new List<DoorMembership>();
            AdsDataReader reader = null;
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    // The key column is spelled DoorMembershipsId in the table while the object
                    // property is DoorMembershipId, and the reader lookup below has to use the
                    // table's spelling.
                    commandText.AppendLine("Select DoorMembershipsId,DoorId,Membership");
                    commandText.AppendLine("From DoorMemberships");
                    commandText.AppendLine("Where DoorId = :DoorId");
                    commandText.AppendLine("Order By Membership;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    // The method argument, not an object field, supplies the filter value, so the
                    // caller chooses the door directly.
                    comm.Parameters.Add("DoorId", doorId);
                    reader = comm.ExecuteReader();

                    while (reader.Read())
                    {
                        DoorMembership doorMembership = new DoorMembership();
                        doorMembership.DoorMembershipId = Format.NCInt(reader["DoorMembershipsId"]);
                        doorMembership.DoorId = Format.NCInt(reader["DoorId"]);
                        doorMembership.Membership = Format.NCStr(reader["Membership"]);
                        doorMemberships.Add(doorMembership);
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            return doorMemberships;
        }

        /// <summary>
        /// Attaches a membership value to the door given by doorMembership.DoorId, sending the
        /// DoorId as given. The generated key is then written back into
        /// doorMembership.DoorMembershipId.
        /// </summary>
        private void _InsertDoorMembership(DoorMembership doorMembership)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Insert Into DoorMemberships");
                    commandText.AppendLine("(DoorId,Membership)");
                    commandText.AppendLine("Values");
                    commandText.AppendLine("(:DoorId,:Membership);");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("DoorId", doorMembership.DoorId);
                    comm.Parameters.Add("Membership", doorMembership.Membership);
                    comm.ExecuteNonQuery();

                    // This key is the one _UpdateDoorMembership and _DeleteDoorMembership later
                    // use to find the row.
                    doorMembership.DoorMembershipId = comm.LastAutoinc;
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Only Membership is rewritten, and DoorId is not in the Set list, so an update cannot
        /// move a membership to another door. The row is found by its DoorMembershipsId key.
        /// </summary>
        private void _UpdateDoorMembership(DoorMembership doorMembership)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Update DoorMemberships");
                    commandText.AppendLine("Set Membership = :Membership");
                    commandText.AppendLine("Where DoorMembershipsId = :DoorMembershipsId;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("Membership", doorMembership.Membership);
                    comm.Parameters.Add("DoorMembershipsId", doorMembership.DoorMembershipId);
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Removes a single membership row by its key and leaves the door row untouched.
        /// </summary>
        private void _DeleteDoorMembership(DoorMembership doorMembership)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Delete From DoorMemberships");
                    commandText.AppendLine("Where DoorMembershipsId = :DoorMembershipsId;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("DoorMembershipsId", doorMembership.DoorMembershipId);
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        #endregion
        #region Access Groups

        /// <summary>
        /// Returns all access groups, active or not, sorted by Name. _GetActiveAccessGroups runs
        /// the same query with an IsActive filter and the same column mapping, so a change to the
        /// mapping belongs in both.
        /// </summary>
        private List<AccessGroup> _GetAccessGroups()
        {
            List<AccessGroup> accessGroups = new List<AccessGroup>();
            AdsDataReader reader = null;
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Select AccessGroupId,Name,IsActive");
                    commandText.AppendLine("From AccessGroups");
                    commandText.AppendLine("Order By Name;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    reader = comm.ExecuteReader();

                    while (reader.Read())
                    {
                        AccessGroup accessGroup = new AccessGroup();
                        accessGroup.AccessGroupId = Format.NCInt(reader["AccessGroupId"]);
                        accessGroup.IsActive = Format.NCBool(reader["IsActive"]);
                        accessGroup.Name = Format.NCStr(reader["Name"]);
                        accessGroups.Add(accessGroup);
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            return accessGroups;
        }

        /// <summary>
        /// Works like _GetAccessGroups but keeps only rows whose IsActive column is true, still
        /// sorted by Name. If no group is active, it returns an empty list.
        /// </summary>
        private List<AccessGroup> _GetActiveAccessGroups()
        {
            List<AccessGroup> accessGroups = new List<AccessGroup>();
            AdsDataReader reader = null;
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Select AccessGroupId,Name,IsActive");
                    commandText.AppendLine("From AccessGroups");
                    commandText.AppendLine("Where IsActive = true");
                    commandText.AppendLine("Order By Name;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    reader = comm.ExecuteReader();

                    while (reader.Read())
                    {
                        AccessGroup accessGroup = new AccessGroup();
                        accessGroup.AccessGroupId = Format.NCInt(reader["AccessGroupId"]);
                        accessGroup.IsActive = Format.NCBool(reader["IsActive"]);
                        accessGroup.Name = Format.NCStr(reader["Name"]);
                        accessGroups.Add(accessGroup);
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            return accessGroups;
        }

        /// <summary>
        /// Adds a group with its name and active flag, then sets accessGroup.AccessGroupId to the
        /// generated key.
        /// </summary>
        private void _InsertAccessGroup(AccessGroup accessGroup)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Insert Into AccessGroups");
                    commandText.AppendLine("(Name,IsActive)");
                    commandText.AppendLine("Values");
                    commandText.AppendLine("(:Name,:IsActive);");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("Name", accessGroup.Name);
                    comm.Parameters.Add("IsActive", accessGroup.IsActive);
                    comm.ExecuteNonQuery();

                    accessGroup.AccessGroupId = comm.LastAutoinc;
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Overwrites both Name and IsActive. A caller changing only one of them must pass an
        /// object that already holds the current value of the other, such as one loaded by
        /// _GetAccessGroups.
        /// </summary>
        private void _UpdateAccessGroup(AccessGroup accessGroup)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Update AccessGroups");
                    commandText.AppendLine("Set Name = :Name,");
                    commandText.AppendLine("IsActive = :IsActive");
                    commandText.AppendLine("Where AccessGroupId = :AccessGroupId;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("Name", accessGroup.Name);
                    comm.Parameters.Add("IsActive", accessGroup.IsActive);
                    comm.Parameters.Add("AccessGroupId", accessGroup.AccessGroupId);
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Removes an access group together with the rows that point to it. Its member links in
        /// MemberAccessGroups and its schedule rows in AccessGroupsDays are deleted first, then the
        /// AccessGroups row itself.
        /// </summary>
        private void _DeleteAccessGroup(AccessGroup accessGroup)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Delete From MemberAccessGroups");
                    // There are three placeholders, one per statement, and each is bound below to
                    // the same accessGroup.AccessGroupId.
                    commandText.AppendLine("Where AccessGroupId = :AccessGroupId1;");
                    commandText.AppendLine("Delete From AccessGroupsDays");
                    commandText.AppendLine("Where AccessGroupId = :AccessGroupId2;");
                    commandText.AppendLine("Delete From AccessGroups");
                    commandText.AppendLine("Where AccessGroupId = :AccessGroupId3;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("AccessGroupId1", accessGroup.AccessGroupId);
                    comm.Parameters.Add("AccessGroupId2", accessGroup.AccessGroupId);
                    comm.Parameters.Add("AccessGroupId3", accessGroup.AccessGroupId);
                    // One ExecuteNonQuery call is given the whole three-statement text.
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        #endregion
        #region Access Groups Days

        /// <summary>
        /// Loads every schedule row for one access group. The query has no Order By, so rows come
        /// back in whatever order the database returns them, not necessarily in Day order.
        /// </summary>
        private List<AccessGroupDay> _GetAccessGroupDaysByAccessGroupId(int accessGroupId)
        {
            List<AccessGroupDay> accessGroupDays = new List<AccessGroupDay>();
            AdsDataReader reader = null;
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Select AccessGroupDayId,AccessGroupId,Day,AllDay,StartTime,EndTime,IsActive");
                    commandText.AppendLine("From AccessGroupsDays");
                    commandText.AppendLine("Where AccessGroupId = :AccessGroupId;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("AccessGroupId", accessGroupId);
                    reader = comm.ExecuteReader();

                    while (reader.Read())
                    {
                        AccessGroupDay accessGroupDay = new AccessGroupDay();
                        accessGroupDay.AccessGroupDayId = Format.NCInt(reader["AccessGroupDayId"]);
                        accessGroupDay.AccessGroupId = Format.NCInt(reader["AccessGroupId"]);
                        accessGroupDay.Day = Format.NCInt(reader["Day"]);
                        accessGroupDay.AllDay = Format.NCBool(reader["AllDay"]);
                        // StartTime and EndTime are nullable on the object. A database NULL is
                        // checked for first and mapped to null, so only real values reach
                        // Format.NCDate. Any row stored without times comes back with both times
                        // null.
                        if (reader["StartTime"] == DBNull.Value)
                            accessGroupDay.StartTime = null;
                        else
                            accessGroupDay.StartTime = Format.NCDate(reader["StartTime"]);
                        if (reader["EndTime"] == DBNull.Value)
                            accessGroupDay.EndTime = null;
                        else
                            accessGroupDay.EndTime = Format.NCDate(reader["EndTime"]);
                        accessGroupDay.IsActive = Format.NCBool(reader["IsActive"]);
                        accessGroupDays.Add(accessGroupDay);
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }

            return accessGroupDays;
        }

        /// <summary>
        /// Adds one schedule row for accessGroupDay.AccessGroupId and sets
        /// accessGroupDay.AccessGroupDayId to the generated key.
        /// </summary>
        private void _InsertAccessGroupDay(AccessGroupDay accessGroupDay)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Insert Into AccessGroupsDays");
                    commandText.AppendLine("(AccessGroupId,AllDay,Day,StartTime,EndTime,IsActive)");
                    commandText.AppendLine("Values");
                    commandText.AppendLine("(:AccessGroupId,:AllDay,:Day,:StartTime,:EndTime,:IsActive);");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("AccessGroupId", accessGroupDay.AccessGroupId);
                    // Parameters are added in a different order from the column list, with Day
                    // before AllDay. Each one is added under the same name as its placeholder.
                    comm.Parameters.Add("Day", accessGroupDay.Day);
                    comm.Parameters.Add("AllDay", accessGroupDay.AllDay);
                    // A null StartTime is sent as DBNull.Value, the ADO.NET marker for SQL NULL,
                    // and a set one as its underlying value through .Value. For example, an object
                    // with StartTime null and EndTime set stores NULL for the start and the given
                    // end time.
                    if (accessGroupDay.StartTime != null)
                        comm.Parameters.Add("StartTime", accessGroupDay.StartTime.Value);
                    else
                        comm.Parameters.Add("StartTime", DBNull.Value);
                    if (accessGroupDay.EndTime != null)
                        comm.Parameters.Add("EndTime", accessGroupDay.EndTime.Value);
                    else
                        comm.Parameters.Add("EndTime", DBNull.Value);
                    comm.Parameters.Add("IsActive", accessGroupDay.IsActive);
                    comm.ExecuteNonQuery();

                    // The generated key is read on the same command right after the insert.
                    accessGroupDay.AccessGroupDayId = comm.LastAutoinc;
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        /// <summary>
        /// Rewrites every column of the schedule row, including AccessGroupId, so changing that
        /// field on the object moves the row to another group. Times follow the same null-to-DBNull
        /// rule as _InsertAccessGroupDay.
        /// </summary>
        private void _UpdateAccessGroupDay(AccessGroupDay accessGroupDay)
        {
            using (AdsConnection conn = new AdsConnection())
            using (AdsCommand comm = new AdsCommand())
            {
                StringBuilder commandText = new StringBuilder();
                conn.ConnectionString = _connectionString;

                try
                {
                    commandText.AppendLine("Update AccessGroupsDays");
                    commandText.AppendLine("Set AccessGroupId = :AccessGroupId,");
                    commandText.AppendLine("Day = :Day,");
                    commandText.AppendLine("AllDay = :AllDay,");
                    commandText.AppendLine("StartTime = :StartTime,");
                    commandText.AppendLine("EndTime = :EndTime,");
                    commandText.AppendLine("IsActive = :IsActive");
                    commandText.AppendLine("Where AccessGroupDayId = :AccessGroupDayId;");

                    conn.Open();
                    comm.CommandText = commandText.ToString();
                    comm.Connection = conn;
                    comm.Parameters.Add("AccessGroupId", accessGroupDay.AccessGroupId);
                    comm.Parameters.Add("Day", accessGroupDay.Day);
                    comm.Parameters.Add("AllDay", accessGroupDay.AllDay);
                    if (accessGroupDay.StartTime != null)
                        comm.Parameters.Add("StartTime", accessGroupDay.StartTime.Value);
                    else
                        comm.Parameters.Add("StartTime", DBNull.Value);
                    if (accessGroupDay.EndTime != null)
                        comm.Parameters.Add("EndTime", accessGroupDay.EndTime.Value);
                    else
                        comm.Parameters.Add("EndTime", DBNull.Value);
                    comm.Parameters.Add("IsActive", accessGroupDay.IsActive);
                    // The key parameter is added last. It selects the row by AccessGroupDayId and
                    // is not itself changed.
                    comm.Parameters.Add("AccessGroupDayId", accessGroupDay.AccessGroupDayId);
                    comm.ExecuteNonQuery();
                }
                catch (Exception exp)
                {
                    throw exp;
                }
            }
        }

        #endregion
    }
}
