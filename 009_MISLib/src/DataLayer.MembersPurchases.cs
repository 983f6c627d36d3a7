/*
 * Reads and writes members, member photos, memberships, billing, purchase headers, and walk-in ids
 * and time clocks in an Advantage database, as private helpers of the partial DataLayer class.
 * Every method builds its SQL in a StringBuilder, opens its own AdsConnection from
 * _connectionString, binds named parameters written with a leading colon, runs one command, and
 * closes the connection and disposes the command in finally, so no connection is shared between
 * calls. The member and purchase-header inserts write the new autoincrement key back onto the
 * object passed in. Single-row readers return null when nothing matches, and the list reader
 * returns an empty list. Exceptions are rethrown to the caller after cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MISLib.Objects;
using MISLib.Utilities;
using Advantage.Data.Provider;
using System.Data.SqlTypes;
using System.IO;
using System.Drawing;

namespace MISLib
{
    public partial class DataLayer
    {
        /// <summary>
        /// Looks up one member by its Mem_ID key and returns null when no row matches. Only the id,
        /// member number, names and email are read. Every other field keeps the Member constructor
        /// default, so FamilyId comes back as 0, BirthDay as null, and phone, address and health
        /// flags as empty strings or false.
        /// </summary>
        private Member _GetMemberById(int memId)
        {

            Member member;

            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder query = new StringBuilder();



            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Select Mem_ID,MEM_ID_USER,LastName,FirstName,Email From Members");
                query.AppendLine("Where Mem_ID = :Mem_ID");
                connection.Open();
                command.CommandText = query.ToString();
                // The parameter name matches the :Mem_ID placeholder in the query text, which is
                // how the value is bound.
                command.Parameters.Add(new AdsParameter("Mem_ID", memId));
                command.Connection = connection;
                reader = command.ExecuteReader();

                if (reader.Read())
                {
                    member = new Member();
                    member.MemId = Format.NCInt(reader["Mem_ID"]);
                    // MEM_ID_USER fills MemberNumber, a value separate from the Mem_ID key held in
                    // MemId.
                    member.MemberNumber = Format.NCInt(reader["MEM_ID_USER"]);
                    member.FirstName = Format.NCStr(reader["FirstName"]);
                    member.LastName = Format.NCStr(reader["LastName"]);
                    member.EmailAddress = Format.NCStr(reader["Email"]);
                }
                else
                    member = null;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // This runs whether the query succeeded or threw, so each call releases its own
                // connection, command and reader.
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
                if (reader != null) reader.Close();
            }
            return member;
        }

        /// <summary>
        /// Adds one Members row from the fields of member and then sets member.MemId to the new
        /// key, so the caller's object carries its database id afterwards. Mem_ID is not in the
        /// column list; the database assigns it.
        /// </summary>
        private void _InsertMember(Member member)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();

            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Insert Into Members");
                query.AppendLine("(MEM_ID_USER,FAMILY_ID,FirstName,LastName,Phone,DriversLicense,Address,City,State,");
                query.AppendLine("Zip,Email,Email2,Tag,LinkToParent,StartDate,StartTime,BirthDay,Sex,");
                query.AppendLine("UserInfo,Status,Balance,");
                query.AppendLine("HeartCondition,Kidney,BoneJoint,HighCholesterol,Diabetes,BackInjuryPain,");
                query.AppendLine("HighBloodPressure,Dizziness,OtherConditions,BillingRateOverride,BarCode)");
                query.AppendLine("Values");
                // Some placeholder names differ from their columns: :License fills DriversLicense,
                // :Sex holds Gender, :Zip holds ZipCode and :Barcode fills BarCode.
                query.AppendLine("(:MEM_ID_USER,:FAMILY_ID,:FirstName,:LastName,:Phone,:License,:Address,:City,:State,");
                query.AppendLine(":Zip,:Email,:Email2,:Tag,:LinkToParent,:StartDate,:StartTime,:BirthDay,:Sex,");
                query.AppendLine(":UserInfo,:Status,:Balance,");
                query.AppendLine(":HeartCondition,:Kidney,:BoneJoint,:HighCholesterol,:Diabetes,:BackInjuryPain,");
                query.AppendLine(":HighBloodPressure,:Dizziness,:OtherConditions,:BillingRateOverride,:Barcode);");
                connection.Open();
                command.CommandText = query.ToString();
                // Parameters are added in a different order from the placeholders, with FAMILY_ID
                // and BirthDay last, so each value reaches its column through its name rather than
                // its position.
                command.Parameters.Add(new AdsParameter("MEM_ID_USER", member.MemberNumber));
                command.Parameters.Add(new AdsParameter("FirstName", member.FirstName));
                command.Parameters.Add(new AdsParameter("LastName", member.LastName));
                command.Parameters.Add(new AdsParameter("Phone", member.Phone));
                command.Parameters.Add(new AdsParameter("License", member.License));
                command.Parameters.Add(new AdsParameter("Address", member.Address));
                command.Parameters.Add(new AdsParameter("City", member.City));
                command.Parameters.Add(new AdsParameter("State", member.State));
                command.Parameters.Add(new AdsParameter("Zip", member.ZipCode));
                command.Parameters.Add(new AdsParameter("Email", member.EmailAddress));
                command.Parameters.Add(new AdsParameter("Email2", member.EmailAddressTwo));
                command.Parameters.Add(new AdsParameter("Tag", member.Tag));
                command.Parameters.Add(new AdsParameter("LinkToParent", member.LinkToParent));
                command.Parameters.Add(new AdsParameter("StartDate", member.StartDate));
                command.Parameters.Add(new AdsParameter("StartTime", member.StartTime));
                command.Parameters.Add(new AdsParameter("Sex", member.Gender));
                command.Parameters.Add(new AdsParameter("UserInfo", member.UserInfo));
                command.Parameters.Add(new AdsParameter("Status", member.Status));
                command.Parameters.Add(new AdsParameter("Balance", member.Balance));
                command.Parameters.Add(new AdsParameter("HeartCondition", member.HeartCondition));
                command.Parameters.Add(new AdsParameter("Kidney", member.Kidney));
                command.Parameters.Add(new AdsParameter("BoneJoint", member.BoneJoint));
                command.Parameters.Add(new AdsParameter("HighCholesterol", member.HighCholesterol));
                command.Parameters.Add(new AdsParameter("Diabetes", member.Diabetes));
                command.Parameters.Add(new AdsParameter("BackInjuryPain", member.BackInjuryPain));
                command.Parameters.Add(new AdsParameter("HighBloodPressure", member.HighBloodPressure));
                command.Parameters.Add(new AdsParameter("Dizziness", member.Dizziness));
                command.Parameters.Add(new AdsParameter("OtherConditions", member.OtherConditions));
                command.Parameters.Add(new AdsParameter("BillingRateOverride", member.BillingRateOverride));
                command.Parameters.Add(new AdsParameter("Barcode", member.BarcodeId));

                // FamilyId is nullable, and null is sent as DBNull so the column stays empty. A
                // Member built by its constructor has FamilyId 0, not null, so 0 is written unless
                // the caller sets it to null.
                if (member.FamilyId != null)
                    command.Parameters.Add(new AdsParameter("FAMILY_ID", (int)member.FamilyId));
                else
                    command.Parameters.Add(new AdsParameter("FAMILY_ID", DBNull.Value));

                // BirthDay starts as null in the constructor, so a member without a birthday gets
                // a database null here rather than a DateTime.
                if (member.BirthDay != null)
                    command.Parameters.Add(new AdsParameter("BirthDay", (DateTime)member.BirthDay));
                else
                    command.Parameters.Add(new AdsParameter("BirthDay", DBNull.Value));





                command.Connection = connection;
                command.ExecuteNonQuery();
                // LastAutoinc gives the autoincrement value created by the insert just run on this
                // command, and it is read before finally closes the connection. For example, if
                // the new row gets key 512, member.MemId becomes 512.
                member.MemId = command.LastAutoinc;


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Copies a parent's memberships onto every member linked to it. memberId is the parent's
        /// Mem_ID, and the children are Members rows whose Family_ID equals it and whose
        /// LinkToParent is true. Their existing memberships are deleted first and then replaced, so
        /// running this twice leaves the same set rather than duplicates.
        /// </summary>
        private void _CloneLinkedMembersByParent(int memberId)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();


            connection.ConnectionString = _connectionString;

            try
            {
                // Both statements go to the server in one command text, with the delete first.
                // Members with LinkToParent false keep their own memberships untouched.
                query.AppendLine("Delete From Memberships Where MEM_ID in (select MEM_ID from Members where Family_ID = :familyId and LinkToParent = true);");

                // The join pairs each membership owned by the parent (memberships.mem_ID equal to
                // the member's family_id) with each linked child and stores it under that child's
                // MEM_ID. For example, a parent with 2 memberships and 3 linked children yields 6
                // new rows. The first selected value is the literal -1 as written.
                query.AppendLine("Insert Into Memberships select -1,members.MEM_ID,CategoryDesc,Expires,FreezeDays,PriceMembership,Credits,Guest,SignInRate,CreditsExpire,Description,IsLocker,AssignedLocker from memberships inner join members on  memberships.mem_ID = members.family_id where members.linktoparent = true and members.family_id = :familyid2;");
                connection.Open();
                command.CommandText = query.ToString();
                // The same id is bound twice because each statement uses its own placeholder name.
                command.Parameters.Add(new AdsParameter("familyId", memberId));
                command.Parameters.Add(new AdsParameter("familyid2", memberId));

                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Has three outcomes. It returns null when the member has no MemberPhoto row, and a
        /// MemberPhoto with a null Photo when the stored Photo is a database null. Otherwise it
        /// returns a MemberPhoto whose Photo is decoded from the stored bytes.
        /// </summary>
        private MemberPhoto _GetMemberPhoto(int memId)
        {
            MemberPhoto memPhoto;

            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder query = new StringBuilder();



            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Select Photo From MemberPhoto");
                query.AppendLine("Where Member_ID = :Member_ID;");
                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add(new AdsParameter("Member_ID", memId));
                command.Connection = connection;
                reader = command.ExecuteReader();

                if (reader.Read())
                {
                    memPhoto = new MemberPhoto();
                    if (reader["Photo"] != System.DBNull.Value)
                    {
                        // If the value is not a byte array, as yields null and the MemoryStream
                        // constructor throws ArgumentNullException, which is then rethrown below.
                        byte[] byteArray = reader["Photo"] as byte[];
                        // The stream is not disposed here, because an Image created by
                        // Image.FromStream needs its stream to stay open for as long as the image
                        // is used.
                        MemoryStream ms = new MemoryStream(byteArray);

                        // Image.FromStream throws if the bytes are not in a readable image format.
                        memPhoto.Photo = Image.FromStream(ms);
                    }
                    else
                        memPhoto.Photo = null;
                }
                else
                    memPhoto = null;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
                if (reader != null) reader.Close();
            }
            return memPhoto;
        }

        /// <summary>
        /// Rewrites the paid amount, date, gross, tax, net, primary payment and discount of the
        /// PurchaseHeader row with this PurchaseId; Member_ID keeps its stored value. The row count
        /// from ExecuteNonQuery is ignored, so an unknown id simply updates nothing.
        /// </summary>
        private void _UpdateInvoice(PurchaseHeader invoice)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();

            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Update PurchaseHeader");
                query.AppendLine("Set Paid = :Paid,");
                query.AppendLine("PurchaseDate = :PurchaseDate,");
                query.AppendLine("Gross = :Gross,");
                query.AppendLine("Tax = :Tax,");
                query.AppendLine("Net = :Net,");
                query.AppendLine("PrimaryPayment = :PrimaryPayment,");
                query.AppendLine("Discount = :Discount");
                query.AppendLine("Where Purchase_ID = :Purchase_ID;");

                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add(new AdsParameter("Paid", invoice.Paid));
                command.Parameters.Add(new AdsParameter("PurchaseDate", invoice.PurchaseDate));
                command.Parameters.Add(new AdsParameter("Gross", invoice.Gross));
                command.Parameters.Add(new AdsParameter("Tax", invoice.Tax));
                command.Parameters.Add(new AdsParameter("Net", invoice.Net));
                command.Parameters.Add(new AdsParameter("PrimaryPayment", invoice.PrimaryPayment));
                command.Parameters.Add(new AdsParameter("Discount", invoice.Discount));
                command.Parameters.Add(new AdsParameter("Purchase_ID", invoice.PurchaseId));
                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// A narrower update than _UpdateInvoice that writes only Paid, Discount and Net, so Gross,
        /// Tax, PurchaseDate and PrimaryPayment keep their stored values. Net is stored as passed;
        /// nothing here derives it from the discount.
        /// </summary>
        private void _UpdatePurchaseHeader(PurchaseHeader ph)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();

            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Update PurchaseHeader");
                query.AppendLine("Set Paid = :Paid,");
                query.AppendLine("Discount = :Discount,");
                query.AppendLine("Net = :Net");
                query.AppendLine("Where Purchase_ID = :Purchase_ID;");
                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add(new AdsParameter("Paid", ph.Paid));
                command.Parameters.Add(new AdsParameter("Discount", ph.Discount));
                command.Parameters.Add(new AdsParameter("Net", ph.Net));
                command.Parameters.Add(new AdsParameter("Purchase_ID", ph.PurchaseId));
                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Writes only the Expires date of the membership with this Id. Description, freeze days
        /// and locker fields on the object are not saved here.
        /// </summary>
        private void _UpdateMemberMembership(MemberMembership memberMembership)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();

            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Update Memberships");
                query.AppendLine("Set Expires = :Expires");
                query.AppendLine("Where Membership_Id = :Membership_Id");
                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add(new AdsParameter("Expires", memberMembership.Expires));
                command.Parameters.Add(new AdsParameter("Membership_Id", memberMembership.Id));
                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// p refers to the same object as ph, so the new PurchaseId is set on the caller's object
        /// and the returned value is that same object.
        /// </summary>
        private PurchaseHeader _InsertPurchaseHeader(PurchaseHeader ph)
        {
            PurchaseHeader p = ph;
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();

            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Insert Into PurchaseHeader");
                query.AppendLine("(Discount,Gross,Member_ID,Net,Paid,PrimaryPayment,PurchaseDate,Tax)");
                query.AppendLine("Values");
                // :MemberId fills the Member_ID column. PurchaseId is not in the column list,
                // because the database assigns it.
                query.AppendLine("(:Discount,:Gross,:MemberId,:Net,:Paid,:PrimaryPayment,:PurchaseDate,:Tax);");

                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add(new AdsParameter("Discount", ph.Discount));
                command.Parameters.Add(new AdsParameter("Gross", ph.Gross));
                command.Parameters.Add(new AdsParameter("MemberId", ph.MemberId));
                command.Parameters.Add(new AdsParameter("Net", ph.Net));
                command.Parameters.Add(new AdsParameter("Paid", ph.Paid));
                command.Parameters.Add(new AdsParameter("PrimaryPayment", ph.PrimaryPayment));
                command.Parameters.Add(new AdsParameter("PurchaseDate", ph.PurchaseDate));
                command.Parameters.Add(new AdsParameter("Tax", ph.Tax));


                command.Connection = connection;
                command.ExecuteNonQuery();
                // For example, if the database gives the row key 1001, both ph.PurchaseId and the
                // returned header read 1001.
                p.PurchaseId = command.LastAutoinc;


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
            return p;
        }


        /// <summary>
        /// Marks the row rather than removing it: the MemberBilling row with this id gets Deleted
        /// set to true. This targets the MemberBilling table, while _UpdateMemberBilling writes
        /// MemberBillingNew.
        /// </summary>
        private void _DeleteMemberBilling(MemberBillingLegacy memberBilling)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();

            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Update MemberBilling");
                query.AppendLine("Set Deleted = true");
                query.AppendLine("Where MemberBillingId = :MemberBillingId");

                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add(new AdsParameter("MemberBillingId", memberBilling.Id));
                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Rewrites one MemberBillingNew row found by MemberBillingId. The card, checking account
        /// and rate are stored as the ids of their objects, and a null object stores a database
        /// null, so clearing CreditCardAccount on the object clears that link in the row. MemberId
        /// is written as well, so the row can be reassigned to another member.
        /// </summary>
        private void _UpdateMemberBilling(MemberBilling memberBilling)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();

            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Update MemberBillingNew");
                query.AppendLine("Set MemberId = :MemberId,");
                query.AppendLine("BillType = :BillType,");
                query.AppendLine("CreditCardAccount =:CreditCardAccount,");
                query.AppendLine("CheckingAccount = :CheckingAccount,");
                query.AppendLine("BillingRate = :BillingRate");

                query.AppendLine("Where MemberBillingId = :MemberBillingId");

                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add("MemberId", memberBilling.MemberId);
                command.Parameters.Add("BillType", memberBilling.BillType);
                if (memberBilling.CreditCardAccount != null)
                    command.Parameters.Add("CreditCardAccount", memberBilling.CreditCardAccount.MemberCreditCardId);
                else
                    command.Parameters.Add("CreditCardAccount", DBNull.Value);
                if (memberBilling.CheckingAccount != null)
                    command.Parameters.Add("CheckingAccount", memberBilling.CheckingAccount.MemberCheckingAccountId);
                else
                    command.Parameters.Add("CheckingAccount", DBNull.Value);
                // For example, a Rate with Id 7 stores 7 in BillingRate, and a null Rate stores a
                // database null.
                if (memberBilling.Rate != null)
                    command.Parameters.Add("BillingRate", memberBilling.Rate.Id);
                else
                    command.Parameters.Add("BillingRate", DBNull.Value);
                command.Parameters.Add("MemberBillingId", memberBilling.Id);
                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Removes every WalkInIds row holding this id. An id that is not present changes nothing.
        /// </summary>
        private void _DeleteWalkInId(string walkInId)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();


            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Delete From WalkInIds");
                query.AppendLine("Where WalkInId = :WalkInId;");

                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add("WalkInId", walkInId);
                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Adds one WalkInIds row holding walkInId. Nothing here checks whether the id is already
        /// stored, so any rule against duplicates rests with the table.
        /// </summary>
        private void _InsertWalkInId(string walkInId)
        {
            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            StringBuilder query = new StringBuilder();


            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("Insert Into WalkInIds");
                query.AppendLine("(WalkinId)");
                query.AppendLine("Values");
                query.AppendLine("(:WalkInId)");


                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add("WalkInId", walkInId);
                command.Connection = connection;
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
            }
        }

        /// <summary>
        /// Returns every time-clock row that has no EndTime yet, ordered by StartTime from oldest
        /// to newest. When no clock is open, the result is an empty list.
        /// </summary>
        private List<WalkInTimeClock> _GetOpenWalkInTimeClocks()
        {
            List<WalkInTimeClock> list = new List<WalkInTimeClock>();

            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder query = new StringBuilder();



            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("select WalkInTimeClockId,WalkInId,StartTime,EndTime");
                query.AppendLine("from WalkInTimeClock");
                query.AppendLine("where EndTime is null");
                query.AppendLine("order by StartTime;");
                connection.Open();
                command.CommandText = query.ToString();
                command.Connection = connection;
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    WalkInTimeClock walkInTimeClock = new WalkInTimeClock();
                    walkInTimeClock.Id = Format.NCInt(reader["WalkInTimeClockId"]);
                    walkInTimeClock.WalkInId = Format.NCStr(reader["WalkInId"]);
                    walkInTimeClock.StartTime = Format.NCDate(reader["StartTime"]);

                    // The query keeps only rows whose EndTime is null, so this branch sets EndTime
                    // to null for every row it returns.
                    if (reader["EndTime"] != System.DBNull.Value)
                        walkInTimeClock.EndTime = Format.NCDate(reader["EndTime"]);
                    else
                        walkInTimeClock.EndTime = null;
                    // The value read here is not used; HoursSpan is worked out from the times when read.
                    int hours = walkInTimeClock.HoursSpan;

                    list.Add(walkInTimeClock);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
                if (reader != null) reader.Close();
            }
            return list;
        }

        /// <summary>
        /// Finds the open clock for one walk-in id, or returns null if it has none. If several open
        /// rows share the id, only the first one read is returned, and since the query sets no
        /// order, which row that is can vary.
        /// </summary>
        private WalkInTimeClock _GetOpenWalkInTimeClockByWalkInId(string walkInId)
        {
            WalkInTimeClock walkInTimeClock;

            AdsConnection connection = new AdsConnection();
            AdsCommand command = new AdsCommand();
            AdsDataReader reader = null;
            StringBuilder query = new StringBuilder();



            connection.ConnectionString = _connectionString;

            try
            {
                query.AppendLine("select WalkInTimeClockId,WalkInId,StartTime,EndTime");
                query.AppendLine("from WalkInTimeClock");
                query.AppendLine("where EndTime is null");
                query.AppendLine("and WalkInId = :WalkInId;");
                connection.Open();
                command.CommandText = query.ToString();
                command.Parameters.Add("WalkInId", walkInId);
                command.Connection = connection;
                reader = command.ExecuteReader();

                if (reader.Read())
                {
                    walkInTimeClock = new WalkInTimeClock();
                    walkInTimeClock.Id = Format.NCInt(reader["WalkInTimeClockId"]);
                    walkInTimeClock.WalkInId = Format.NCStr(reader["WalkInId"]);
                    walkInTimeClock.StartTime = Format.NCDate(reader["StartTime"]);
                    // EndTime is set to null directly because the query returns only rows whose
                    // EndTime is null.
                    walkInTimeClock.EndTime = null;
                }
                else
                    walkInTimeClock = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connection != null) connection.Close();
                if (command != null) command.Dispose();
                if (reader != null) reader.Close();
            }
            return walkInTimeClock;
        }

    }
}
