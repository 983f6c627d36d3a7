/*
 * Resolves a typed or scanned ID into a member, employee or guest-pass record and posts one
 * colored thumbnail panel per match into PThumbnailContainer. SignMemberIn picks the lookup path
 * from the "G" prefix and the UseSchedule and UseBarCodeField options in the shared DSMain Options
 * row. It then hands each result to ThumbnailPost, which builds the panel, adds it to MyPictures,
 * calls SignPost, and may deduct a credit or void a guest pass. SignMemberIn calls ReArrangePanels
 * only after posting, and its finally block updates B_ClearThumbnails from MyPictures.
 * UpdateEnrollMentNow separately loads a captured fingerprint's image and template into the
 * Enrollment view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Neurotec.Biometrics;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Neurotec.Biometrics.Gui;
using Neurotec.Images;
using System.Reflection;

using MIS;


namespace MIS
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Copies one captured enrollment into the Enrollment view and its byte fields: the view
        /// gets the bitmap from en.RI and a parsed NFRecord, byteImage gets a compressed copy of
        /// that bitmap, and byteFeatures keeps en.Template unchanged.
        /// </summary>
        private void UpdateEnrollMentNow(Enroll en)
        {
            NFRecord temp = new NFRecord(en.Template);
            // The compression argument comes from the PhotoCompress column of the first Options
            // row, converted by Format.NCLng; the Options table must have at least one row or this
            // indexer throws.
            long l = (long)(MISLib.Utilities.Format.NCLng(DSMain.Tables["Options"].Rows[0]["PhotoCompress"]));
            MISLib.Utilities.Imaging img=new MISLib.Utilities.Imaging();

            Enrollment.vfFinger.BackgroundImage = null;
            
            // The bitmap must be on vfFinger.Image before GetCompressedImage below, because that
            // call reads the image back from the view; swapping the two steps would compress the
            // previous image or none.
            Enrollment.vfFinger.Image = en.RI.ToBitmap();

            Enrollment.vfFinger.Template = temp;

            Enrollment.byteImage = img.GetCompressedImage(l,Enrollment.vfFinger.Image);
            // The raw template bytes are stored as given, while the view holds the parsed NFRecord
            // built from the same bytes.
            Enrollment.byteFeatures = en.Template;

            

        }

        #region "Manual SIGN IN"

        /// <summary>
        /// Signs in one ID in one of four ways. IDs starting with "G" are guest passes. Otherwise,
        /// with UseSchedule off, it runs a member query, falls back to two employee queries, and
        /// finally posts a red "not found" panel. With UseSchedule on, it opens the schedule dialog
        /// and falls back to the employee queries. Every path except the schedule dialog posts
        /// through ThumbnailPost.
        /// </summary>
        private void SignMemberIn(String sMemberID)
        {
            // Declared outside the try so the catch blocks can read the current row and the
            // finally block can close and dispose them.
            Advantage.Data.Provider.AdsDataReader dsqMemberInfo = null;
            Advantage.Data.Provider.AdsCommand cmdMemberInfo = null;

            try
            {
                // Only an uppercase "G" marks a guest pass, because StartsWith here is
                // case-sensitive; "g12" goes down the member path.
                if (!sMemberID.StartsWith("G"))
                {
                    #region Member ID

                    Boolean bUseSchedule = false;
                    Boolean bUseBarCodeField = false;

                    // A null or DBNull option value leaves the flag false, so a blank UseSchedule
                    // or UseBarCodeField setting means the default member lookup by MEM_ID_USER.
                    if (!((DSMain.Tables["Options"].Rows[0]["UseSchedule"] == System.DBNull.Value) | (DSMain.Tables["Options"].Rows[0]["UseSchedule"] == null)))
                        bUseSchedule = Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["UseSchedule"]);

                    if (!((DSMain.Tables["Options"].Rows[0]["UseBarCodeField"] == System.DBNull.Value) | (DSMain.Tables["Options"].Rows[0]["UseBarCodeField"] == null)))
                        bUseBarCodeField = Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["UseBarCodeField"]);

                    if (!bUseSchedule)
                    {
                        // Both queries return the same columns and differ only in the WHERE field.
                        // The Memberships join excludes rows with Guest = true, so there is one
                        // row per non-guest membership, or a single row with null membership
                        // columns when the member has none.
                        if (bUseBarCodeField)
                            cmdMemberInfo = new Advantage.Data.Provider.AdsCommand
                            ("SELECT FirstName,Middle,LastName,Photo,Status,Expires,Balance,Members.MEM_ID,Members.FAMILY_ID,CategoryDesc,Membership_ID,Credits,Photo,Guest " +
                            "FROM Members LEFT JOIN MemberPhoto ON Members.MEM_ID = MemberPhoto.Member_ID LEFT JOIN Memberships ON Members.MEM_ID = Memberships.Mem_ID and false = Memberships.Guest WHERE (Members.BarCode = :USERID)", MainConnection);
                        else
                            cmdMemberInfo = new Advantage.Data.Provider.AdsCommand
                           ("SELECT FirstName,Middle,LastName,Photo,Status,Expires,Balance,Members.MEM_ID,Members.FAMILY_ID,CategoryDesc,Membership_ID,Credits,Photo,Guest " +
                           "FROM Members LEFT JOIN MemberPhoto ON Members.MEM_ID = MemberPhoto.Member_ID LEFT JOIN Memberships ON Members.MEM_ID = Memberships.Mem_ID and false = Memberships.Guest WHERE (Members.MEM_ID_USER = :USERID)", MainConnection);

                        cmdMemberInfo.Parameters.Add(new Advantage.Data.Provider.AdsParameter("USERID", DbType.String, -1));

                        this.Cursor = Cursors.WaitCursor;

                        String sMEM_ID = "";

                        cmdMemberInfo.Parameters["USERID"].Value = sMemberID;
                        try
                        {
                            dsqMemberInfo = cmdMemberInfo.ExecuteReader();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }

                        // iCounter counts posted records; if it is still zero after the member
                        // loop, the employee lookup runs.
                        int iCounter = 0;
                        Boolean bContinue = true;

                        // Each row read posts exactly one thumbnail, so a member with three
                        // non-guest memberships produces three panels.
                        while ((dsqMemberInfo.Read()) & (bContinue))
                        {
                            iCounter++;
                            // The parts are trimmed and then joined with single spaces, so an
                            // empty middle name gives a double space, e.g. "Ann" + " " + "" + " "
                            // + "Lee" = "Ann  Lee".
                            sMEM_ID = dsqMemberInfo["FirstName"].ToString().Trim() + " " + dsqMemberInfo["Middle"].ToString().Trim() + " " + dsqMemberInfo["LastName"].ToString().Trim();
                            object objPhoto = dsqMemberInfo["Photo"];
                            // Only the exact text FROZEN, after trimming, counts. A frozen member
                            // always gets a Violet panel, whatever the expiry or credits.
                            Boolean bFrozen = (dsqMemberInfo["Status"].ToString().Trim() == "FROZEN");
                            
                            int iScheduleID = -1;

                            iScheduleID = -1;

                            if (bUseSchedule)
                                iScheduleID = Convert.ToInt32(dsqMemberInfo["ScheduleID"]);

                            // A non-null Expires makes this a date-based membership, and the date
                            // text goes in the sDate slot. A null Expires falls through to the
                            // credit-based checks below.
                            if (!((dsqMemberInfo["Expires"] == null) | (dsqMemberInfo["Expires"] == System.DBNull.Value)))
                            {
                                // The full stored value is compared with the current date and
                                // time, so an expiry stored as today at midnight counts as expired
                                // once today has begun. Expired gives Red, current gives SkyBlue,
                                // and frozen gives Violet in both cases.
                                if (Convert.ToDateTime(dsqMemberInfo["Expires"]) < DateTime.Now)
                                {
                                    // Shades of Red - Expired Date
                                    if (!bFrozen)
                                        ThumbnailPost(Color.Red, Convert.ToDateTime(dsqMemberInfo["Expires"]).ToShortDateString(),
                                        sMEM_ID,
                                        sMemberID,
                                        dsqMemberInfo["MEM_ID"].ToString(),
                                        Convert.ToDouble(dsqMemberInfo["Balance"]),
                                        dsqMemberInfo["CategoryDesc"].ToString(),
                                        objPhoto,
                                        false,
                                        dsqMemberInfo["Membership_ID"].ToString(),
                                        "",
                                        false,
                                        dsqMemberInfo["FAMILY_ID"],iScheduleID) ;
                                    else
                                       ThumbnailPost(Color.Violet, Convert.ToDateTime(dsqMemberInfo["Expires"]).ToShortDateString(),
                                       sMEM_ID,
                                       sMemberID,
                                       dsqMemberInfo["MEM_ID"].ToString(),
                                       Convert.ToDouble(dsqMemberInfo["Balance"]),
                                       dsqMemberInfo["CategoryDesc"].ToString(),
                                       objPhoto,
                                       false,
                                       dsqMemberInfo["Membership_ID"].ToString(),
                                       "",
                                       false,
                                       dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                }
                                else
                                {
                                    // Shades of Blue
                                    if (!bFrozen)
                                        ThumbnailPost(Color.SkyBlue, Convert.ToDateTime(dsqMemberInfo["Expires"]).ToShortDateString(),
                                        sMEM_ID,
                                        sMemberID,
                                        dsqMemberInfo["MEM_ID"].ToString(),
                                        Convert.ToDouble(dsqMemberInfo["Balance"]),
                                        dsqMemberInfo["CategoryDesc"].ToString(),
                                        objPhoto,
                                        false,
                                        dsqMemberInfo["Membership_ID"].ToString(),
                                        "",
                                        false,
                                        dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                    else
                                        ThumbnailPost(Color.Violet, Convert.ToDateTime(dsqMemberInfo["Expires"]).ToShortDateString(),
                                        sMEM_ID,
                                        sMemberID,
                                        dsqMemberInfo["MEM_ID"].ToString(),
                                        Convert.ToDouble(dsqMemberInfo["Balance"]),
                                        dsqMemberInfo["CategoryDesc"].ToString(),
                                        objPhoto,
                                        false,
                                        dsqMemberInfo["Membership_ID"].ToString(),
                                        "",
                                        false,
                                        dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                }
                            }
                            else
                            {
                                // Credits Remaining
                                if (!((dsqMemberInfo["Credits"] == null) | (dsqMemberInfo["Credits"] == System.DBNull.Value)))
                                {
                                    // Zero or negative credits still pass bIsCredit = true.
                                    // ThumbnailPost then shows "0 REMAINING", tags the panel with
                                    // -1 as the membership key, and deducts nothing.
                                    if (Convert.ToInt32(dsqMemberInfo["Credits"]) <= 0)
                                    {
                                        // Shades of Red - Zero Credits
                                        if (!bFrozen)
                                            ThumbnailPost(Color.Red, dsqMemberInfo["Credits"].ToString(),
                                            sMEM_ID,
                                            sMemberID,
                                            dsqMemberInfo["MEM_ID"].ToString(),
                                            Convert.ToDouble(dsqMemberInfo["Balance"]),
                                            dsqMemberInfo["CategoryDesc"].ToString(),
                                            objPhoto,
                                            true,
                                            dsqMemberInfo["Membership_ID"].ToString(),
                                            "",
                                            false,
                                            dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                        else
                                            ThumbnailPost(Color.Violet, dsqMemberInfo["Credits"].ToString(),
                                            sMEM_ID,
                                            sMemberID,
                                            dsqMemberInfo["MEM_ID"].ToString(),
                                            Convert.ToDouble(dsqMemberInfo["Balance"]),
                                            dsqMemberInfo["CategoryDesc"].ToString(),
                                            objPhoto,
                                            true,
                                            dsqMemberInfo["Membership_ID"].ToString(),
                                            "",
                                            false,
                                            dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                    }
                                    else
                                    {
                                        // Shades of Blue - Credits Available
                                        if (!bFrozen)
                                            ThumbnailPost(Color.SkyBlue, dsqMemberInfo["Credits"].ToString(),
                                           sMEM_ID,
                                           sMemberID,
                                           dsqMemberInfo["MEM_ID"].ToString(),
                                           Convert.ToDouble(dsqMemberInfo["Balance"]),
                                           dsqMemberInfo["CategoryDesc"].ToString(),
                                           objPhoto,
                                           true,
                                           dsqMemberInfo["Membership_ID"].ToString(),
                                           "",
                                           false,
                                           dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                        else
                                            ThumbnailPost(Color.Violet, dsqMemberInfo["Credits"].ToString(),
                                           sMEM_ID,
                                           sMemberID,
                                           dsqMemberInfo["MEM_ID"].ToString(),
                                           Convert.ToDouble(dsqMemberInfo["Balance"]),
                                           dsqMemberInfo["CategoryDesc"].ToString(),
                                           objPhoto,
                                           true,
                                           dsqMemberInfo["Membership_ID"].ToString(),
                                           "",
                                           false,
                                           dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                    }
                                }
                                else
                                {
                                    // Reached when both Expires and Credits are null, which is the
                                    // case for a member whose left join found no non-guest
                                    // membership. The panel shows "N/A" and "NO MEMBERSHIPS" on
                                    // red.
                                    ThumbnailPost(Color.Red, "N/A",
                                    sMEM_ID,
                                    sMemberID,
                                    dsqMemberInfo["MEM_ID"].ToString(),
                                    Convert.ToDouble(dsqMemberInfo["Balance"]),
                                    "NO MEMBERSHIPS",
                                    objPhoto,
                                    false,
                                    dsqMemberInfo["Membership_ID"].ToString(),
                                    "",
                                    false,
                                    dsqMemberInfo["FAMILY_ID"],iScheduleID);
                                }

                            }

                            bContinue = !bUseSchedule;
                        }

                        #region "Employee Module"
                        // No member row matched, so the same ID is tried as an employee number
                        // before it is reported as unknown.
                        if (iCounter == 0)
                        {

                            int iEmployeeID;
                            // The employee lookup runs only for IDs that parse as Int32; an ID
                            // such as "AB12" skips straight to the red not-found panel.
                            if (Int32.TryParse(sMemberID, out iEmployeeID))
                            {
                                Advantage.Data.Provider.AdsDataReader dsqEmployeeInfo = null;
                                // The first query matches the employee's own Emp_ID. The joins can
                                // return several rows, but only the first row read is used.
                                Advantage.Data.Provider.AdsCommand cmdEmployeeInfo = new Advantage.Data.Provider.AdsCommand("SELECT EmployeePhoto.*,Employees.*,EmpAdditionalRates.PayRate as PayRateAdditional FROM Employees "
                                + "LEFT JOIN EmpAdditionalRates on Employees.EmployeesID = EmpAdditionalRates.EmployeeID "
                                + "LEFT JOIN EmployeePhoto ON Employees.EmployeesID = EmployeePhoto.Emp_ID WHERE (Employees.Emp_ID = :Emp_ID)", MainConnection);

                                cmdEmployeeInfo.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Emp_ID", DbType.String, -1));
                                cmdEmployeeInfo.Parameters["Emp_ID"].Value = sMemberID;

                                dsqEmployeeInfo = cmdEmployeeInfo.ExecuteReader();

                                String sPayRate = "";


                                if (dsqEmployeeInfo.Read())
                                {

                                    iCounter++;
                                    // A primary match takes PayRate from Employees; the fallback
                                    // below uses the additional-rate alias instead.
                                    sPayRate = dsqEmployeeInfo["PayRate"].ToString();
                                    sMEM_ID = dsqEmployeeInfo["FirstName"].ToString().Trim() + " " + dsqEmployeeInfo["LastName"].ToString().Trim();
                                    object objPhoto = dsqEmployeeInfo["Photo"];

                                    // LightSteelBlue marks an employee panel for ThumbnailPost. It
                                    // gets no context menu, no balance, and a ClockInOut call in
                                    // place of SignPost.
                                    ThumbnailPost(Color.LightSteelBlue, "",
                                    sMEM_ID,
                                    sMemberID,
                                    dsqEmployeeInfo["EmployeesID"].ToString(),
                                    0,
                                    null,
                                    objPhoto,
                                    false,
                                    "",
                                    sPayRate,
                                    false,
                                    DBNull.Value,-1);

                                }
                                else
                                {

                                    // The first reader is closed before the same command gets new
                                    // text and runs again.
                                    dsqEmployeeInfo.Close();

                                    // The second query looks for the ID among EmpAdditionalRates
                                    // entries, so a secondary employee number resolves to the same
                                    // employee with that rate.
                                    cmdEmployeeInfo.CommandText = "SELECT EmployeePhoto.*,Employees.*,EmpAdditionalRates.PayRate as PayRateAdditional FROM Employees "
                                + "LEFT JOIN EmpAdditionalRates on Employees.EmployeesID = EmpAdditionalRates.EmployeeID "
                                + "LEFT JOIN EmployeePhoto ON Employees.EmployeesID = EmployeePhoto.Emp_ID WHERE (EmpAdditionalRates.Emp_ID = :Emp_ID)";
                                    cmdEmployeeInfo.Parameters["Emp_ID"].Value = sMemberID;

                                    dsqEmployeeInfo = cmdEmployeeInfo.ExecuteReader();

                                    if (dsqEmployeeInfo.Read())
                                    {
                                        iCounter++;
                                        // PayRateAdditional is the alias for
                                        // EmpAdditionalRates.PayRate, so the pay rate belongs to
                                        // the matched additional-rate row.
                                        sPayRate = dsqEmployeeInfo["PayRateAdditional"].ToString();
                                        sMEM_ID = dsqEmployeeInfo["FirstName"].ToString().Trim() + " " + dsqEmployeeInfo["LastName"].ToString().Trim();
                                        object objPhoto = dsqEmployeeInfo["Photo"];

                                        ThumbnailPost(Color.LightSteelBlue, "",
                                        sMEM_ID,
                                        sMemberID,
                                        dsqEmployeeInfo["EmployeesID"].ToString(),
                                        0,
                                        null,
                                        objPhoto,
                                        false,
                                        "",
                                        sPayRate,
                                        false,
                                        DBNull.Value,-1);
                                    }
                                }

                                // Whichever reader is open at this point is closed here, the first
                                // or the second.
                                dsqEmployeeInfo.Close();
                                dsqEmployeeInfo.Dispose();
                                cmdEmployeeInfo.Dispose();
                            }

                            // Nothing matched as member or employee. An empty name makes
                            // ThumbnailPost tag the panel "-1" and call neither SignPost nor
                            // DeductCredit.
                            if (iCounter == 0)
                                ThumbnailPost(Color.Red, "",
                                         "",
                                         sMemberID,
                                         "",
                                         0,
                                         "",
                                         null,
                                         false,
                                         "-1",
                                         "",
                                         false,
                                         DBNull.Value,-1);
                        }
                        #endregion
                    }
                    else
                    {
                        // On the schedule path the ID becomes a numeric member user ID, looked up
                        // by barcode or parsed directly. A failed TryParse leaves it 0.
                        int iMemberUserID;
                        if (bUseBarCodeField)
                        {
                            MISLib.DataLayer dtl = new MISLib.DataLayer(MainConnection.ConnectionString);
                            iMemberUserID = dtl.GetMemberUserIdByBarCode(sMemberID);
                        }
                        else
                            Int32.TryParse(sMemberID, out iMemberUserID);
                        //Use Schedule to Sign In
                        frmSignInSchedule frmSched = new frmSignInSchedule(iMemberUserID, MainConnection.ConnectionString);

                        // A null Member means the numeric ID matched no member, so the employee
                        // lookup runs on the original text ID instead.
                        if (frmSched.Member != null)
                        {
                            // Only a Yes result opens the member profile; any other dialog result
                            // leaves it closed.
                            if (frmSched.ShowDialog() == DialogResult.Yes)
                                MemberProfileOpen(frmSched.Member.MemId);
                        }
                        else
                        {
                            // Same two-step employee lookup as on the non-schedule path, but it
                            // does not count matches and posts no red panel when both queries
                            // fail.
                            Advantage.Data.Provider.AdsDataReader dsqEmployeeInfo = null;
                            Advantage.Data.Provider.AdsCommand cmdEmployeeInfo = new Advantage.Data.Provider.AdsCommand("SELECT EmployeePhoto.*,Employees.*,EmpAdditionalRates.PayRate as PayRateAdditional FROM Employees "
                            + "LEFT JOIN EmpAdditionalRates on Employees.EmployeesID = EmpAdditionalRates.EmployeeID "
                            + "LEFT JOIN EmployeePhoto ON Employees.EmployeesID = EmployeePhoto.Emp_ID WHERE (Employees.Emp_ID = :Emp_ID)", MainConnection);

                            cmdEmployeeInfo.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Emp_ID", DbType.String, -1));
                            cmdEmployeeInfo.Parameters["Emp_ID"].Value = sMemberID;

                            dsqEmployeeInfo = cmdEmployeeInfo.ExecuteReader();

                            string sPayRate = string.Empty;
                            string sMEM_ID = string.Empty;

                            if (dsqEmployeeInfo.Read())
                            {

                                sPayRate = dsqEmployeeInfo["PayRate"].ToString();
                                sMEM_ID = dsqEmployeeInfo["FirstName"].ToString().Trim() + " " + dsqEmployeeInfo["LastName"].ToString().Trim();
                                object objPhoto = dsqEmployeeInfo["Photo"];

                                ThumbnailPost(Color.LightSteelBlue, "",
                                sMEM_ID,
                                sMemberID,
                                dsqEmployeeInfo["EmployeesID"].ToString(),
                                0,
                                null,
                                objPhoto,
                                false,
                                "",
                                sPayRate,
                                false,
                                DBNull.Value,-1);

                            }
                            else
                            {
                                dsqEmployeeInfo.Close();

                                cmdEmployeeInfo.CommandText = "SELECT EmployeePhoto.*,Employees.*,EmpAdditionalRates.PayRate as PayRateAdditional FROM Employees "
                            + "LEFT JOIN EmpAdditionalRates on Employees.EmployeesID = EmpAdditionalRates.EmployeeID "
                            + "LEFT JOIN EmployeePhoto ON Employees.EmployeesID = EmployeePhoto.Emp_ID WHERE (EmpAdditionalRates.Emp_ID = :Emp_ID)";
                                cmdEmployeeInfo.Parameters["Emp_ID"].Value = sMemberID;

                                dsqEmployeeInfo = cmdEmployeeInfo.ExecuteReader();

                                // If the additional-rate query also finds nothing, the message
                                // shows the numeric ID from above, which is 0 when the typed text
                                // wasn't a number.
                                if (dsqEmployeeInfo.Read())
                                {

                                    sPayRate = dsqEmployeeInfo["PayRateAdditional"].ToString();
                                    sMEM_ID = dsqEmployeeInfo["FirstName"].ToString().Trim() + " " + dsqEmployeeInfo["LastName"].ToString().Trim();
                                    object objPhoto = dsqEmployeeInfo["Photo"];

                                    ThumbnailPost(Color.LightSteelBlue, "",
                                                sMEM_ID,
                                                sMemberID,
                                                dsqEmployeeInfo["EmployeesID"].ToString(),
                                                0,
                                                null,
                                                objPhoto,
                                                false,
                                                "",
                                                sPayRate,
                                                false,
                                                DBNull.Value,-1);
                                }
                                else
                                    MessageBox.Show(string.Format("Member Id or Employee Id '{0}' does not exist.", iMemberUserID));

                            }


                        }

                        // The dialog is disposed whether or not it was shown.
                        frmSched.Dispose();
                    }

                    #endregion

                }
                else
                {

                    #region "Guest Passes"

                    // Use the GuestPassID
                    cmdMemberInfo = new Advantage.Data.Provider.AdsCommand(
                    "select * from GuestPasses where GuestPassID = :GuestPassID and (Voided = false or Voided Is Null);", MainConnection);

                    cmdMemberInfo.Parameters.Add(new Advantage.Data.Provider.AdsParameter("GuestPassID", DbType.String, -1));
                    // The leading "G" is removed before the lookup, e.g. "G1045" looks up
                    // GuestPassID "1045". Voided passes are excluded, so a pass found once and
                    // voided by ThumbnailPost is not found again.
                    cmdMemberInfo.Parameters["GuestPassID"].Value = sMemberID.Substring(1, sMemberID.Length - 1);

                    dsqMemberInfo = cmdMemberInfo.ExecuteReader();
                    if (dsqMemberInfo.Read())
                    {
                        System.Reflection.Assembly thisExe;
                        thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                        // The guest photo is the embedded welcome.jpg resource, read fully into a
                        // byte array so ThumbnailPost can decode it like a stored member photo.
                        System.IO.Stream file = thisExe.GetManifestResourceStream("MIS.welcome.jpg");
                        byte[] image = new byte[file.Length];
                        file.Read(image,0,(int)file.Length);
                        file.Close();

                        object objPhoto = image;

                        // bGuest = true makes ThumbnailPost show "GUEST" and today's date, and
                        // then mark this pass used and voided.
                        ThumbnailPost(Color.Thistle, "", "", sMemberID, "", 0, null, objPhoto, false, "", "", true, DBNull.Value,-1);
                        image = null;
                      
                    }
                    else
                    {
                        // An unknown or already voided pass gets the red not-found panel.
                        ThumbnailPost(Color.Red, "", "", sMemberID, "", 0, "",
                        null, false, "-1", "", false, DBNull.Value,-1);
                    }
                    #endregion
                }

                // Runs once after all panels for this ID are posted.
                ReArrangePanels(true);
            }
            catch (Advantage.Data.Provider.AdsException AdsEx)
            {
                // Ads errors reset the cursor and report the ID. They post no panel and skip
                // ReArrangePanels.
                this.Cursor = Cursors.Default;
                MessagesDisplay.DisplayError(AdsEx.Message, "Ads Error", "SignMemberIn - " + sMemberID);
            }
            catch
            { 
                #region "Sign Failed"
                // Any other failure still tries to post a red panel. It first uses Membership_ID
                // and FAMILY_ID from the reader's current row, then only FAMILY_ID, and if both
                // throw (for example with no reader or no current row) it gives up silently.
                try
                {
                    ThumbnailPost(Color.Red, "", "", sMemberID, "", 0, "", null, false, dsqMemberInfo["Membership_ID"].ToString(), "", false, dsqMemberInfo["FAMILY_ID"],-1);
                    ReArrangePanels(true);
                }
                catch
                {
                    try
                    {
                        ThumbnailPost(Color.Red, "", "", sMemberID, "", 0, "", null, false, "", "", false, dsqMemberInfo["FAMILY_ID"],-1);
                        ReArrangePanels(true);
                    }
                    catch
                    {

                    }
                }
                #endregion
            }
            finally
            {
               
                // Cleanup is in its own try so that a failing Close or Dispose cannot stop the
                // cursor reset below.
                try
                {
               
                    if(dsqMemberInfo!=null){
                        dsqMemberInfo.Close();
                        dsqMemberInfo.Dispose();
                    }

                    cmdMemberInfo.Dispose();

                    // The clear button is enabled only while MyPictures holds at least one panel.
                    B_ClearThumbnails.Enabled = (MyPictures.Count > 0);
                }
                catch { }
                
                // Placed outside the inner try so the wait cursor set on the member path is always
                // cleared.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Builds one hidden 150x206 panel with an ID label, photo, name, membership, status line
        /// and balance, then adds it to MyPictures. It also sets the panel Tag: either
        /// "key,SignPost result,membership key" for named members, "EmployeesID,EMPLOYEE,-1" for
        /// employees, or "-1" for records with no name. For named member panels it calls SignPost
        /// and, when credits remain, DeductCredit. For guests it voids the pass. Errors are shown
        /// and not rethrown, so the caller continues.
        /// </summary>
        private void ThumbnailPost(Color color,            // Color for Panel Background
                            string sDate,
                            string sName,
                            string sMemUserID,
                            string sMemPKID,        // Member ID  (Member ID is the auto generated memberID that we can retreive information of a member)
                            double dBalance,        // Full Balance Amount
                            string sMembership,     // Type of Membership
                            object oPicture,        // Picture Object
                            bool bIsCredit,          // Membership contains / is a credit
                            string sPKMembership,           // PrimaryKey for Memberships
                            string sPayRate,        //Pay Rate For Employees
                            bool bGuest,
                            object iFamilyID,int iScheduleID)
        {
            try
            {
                System.Windows.Forms.Panel panel1 = new System.Windows.Forms.Panel();

                Advantage.Data.Provider.AdsCommand cmdMemberInfo = null;

                // The panel starts off-screen at -2000, -2000 and is hidden once built; it becomes
                // visible only through later handling of MyPictures.
                panel1.Top = -2000;
                panel1.Left = -2000;
                panel1.Height = 206;
                panel1.Width = 150;
                panel1.Parent = PThumbnailContainer;
                panel1.BackColor = color;
                // The panel and every child share ThumbNailClick, so a double-click anywhere on
                // the thumbnail reaches the same handler.
                panel1.DoubleClick += new EventHandler(ThumbNailClick);
                
                // Background color doubles as the record type: LightSteelBlue marks an employee,
                // and those panels never get MenuAutoThumbnail.
                if (color != Color.LightSteelBlue)
                    panel1.ContextMenu = MenuAutoThumbnail;

                System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
                label2.TextAlign = ContentAlignment.MiddleCenter;
                label2.Top = 2;
                label2.Width = panel1.Width;
                label2.Font = new System.Drawing.Font(label2.Font, label2.Font.Style | System.Drawing.FontStyle.Bold);
                label2.Text = sMemUserID.Trim();
                label2.Tag = "USERID";
                label2.Parent = panel1;
                label2.DoubleClick += new EventHandler(ThumbNailClick);

                if (color != Color.LightSteelBlue)
                    label2.ContextMenu = MenuAutoThumbnail;

                System.Windows.Forms.PictureBox picture1 = new System.Windows.Forms.PictureBox();
                picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                picture1.Top = 20;
                picture1.Left = 5;
                picture1.Width = 140;
                picture1.Height = 135;
                picture1.Tag = "PICTURE";
                // For members and employees, a null or DBNull photo leaves the picture empty. For
                // guests the bytes are always decoded, so a guest call must pass a non-null byte
                // array.
                if (!bGuest)
                {
                    if (oPicture != null)
                    {
                        if (!((oPicture == null) | (oPicture == System.DBNull.Value)))
                            picture1.Image = Image.FromStream(new MemoryStream((byte[])oPicture));
                    }
                }
                else
                    picture1.Image = Image.FromStream(new MemoryStream((byte[])oPicture));

                picture1.Parent = panel1;
                picture1.DoubleClick += new EventHandler(ThumbNailClick);

                if (color != Color.LightSteelBlue)
                    picture1.ContextMenu = MenuAutoThumbnail;

                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.AutoSize = true;
                label.Left = picture1.Left;
                // Labels stack below the photo: 20 + 135 + 3 = 158 for the name, then each
                // following label starts at the previous one's Top plus Height.
                label.Top = picture1.Top + picture1.Height + 3;
                label.Font = new System.Drawing.Font(label.Font, label.Font.Style | System.Drawing.FontStyle.Bold);
                label.Text = sName;
                label.Tag = "NAME";
                label.Parent = panel1;
                label.DoubleClick += new EventHandler(ThumbNailClick);

                if (color != Color.LightSteelBlue)
                    label.ContextMenu = MenuAutoThumbnail;

                System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
                label1.AutoSize = true;
                label1.Left = picture1.Left;
                label1.Top = label.Top + label.Height;
                label1.Font = new System.Drawing.Font(label1.Font, label.Font.Style | System.Drawing.FontStyle.Bold);
                // Guests always show "GUEST" whatever sMembership holds; an employee passes null,
                // which leaves the label empty.
                if (!bGuest)
                    label1.Text = sMembership;
                else
                    label1.Text = "GUEST";
                label1.Parent = panel1;
                label1.Tag = "MEMBERSHIP";
                label1.DoubleClick += new EventHandler(ThumbNailClick);

                if (color != Color.LightSteelBlue)
                    label1.ContextMenu = MenuAutoThumbnail;

                System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
                label3.AutoSize = true;
                label3.Left = picture1.Left;
                label3.Top = label1.Top + label1.Height;
                label3.Font = new System.Drawing.Font(label3.Font, label.Font.Style | System.Drawing.FontStyle.Bold);
                if (!bGuest)
                {

                    if (color != Color.LightSteelBlue)
                    {
                        // For credit memberships sDate holds the credit count, and the label shows
                        // one less because DeductCredit runs below, e.g. 5 credits shows "4
                        // REMAINING". Zero or below shows "0 REMAINING", and Convert.ToInt32
                        // throws on non-numeric text.
                        if (!bIsCredit)
                            label3.Text = sDate;
                        else
                            if (Convert.ToInt32(sDate) > 0)
                                label3.Text = (Convert.ToInt32(sDate) - 1).ToString() + " REMAINING";
                            else
                                label3.Text = "0 REMAINING";

                    }
                    else
                    {
                        // Employees get the ClockInOut result on this line, and their Tag is fixed
                        // to the EMPLOYEE form; the name-based tagging below leaves it unchanged.
                        label3.Text = ClockInOut(sMemPKID, sPayRate);
                        panel1.Tag = sMemPKID + ",EMPLOYEE,-1";
                    }
                }
                else
                {
                    // Guests show the current date on the status line.
                    label3.Text = DateTime.Now.ToShortDateString();
                }

                label3.Tag = "EXPIRED";
                label3.Parent = panel1;
                label3.DoubleClick += new EventHandler(ThumbNailClick);

                if (color != Color.LightSteelBlue)
                    label3.ContextMenu = MenuAutoThumbnail;

                // The balance label sits on the same row as the status line (same Left and Top)
                // and spans the photo width right-aligned, so the balance appears at the right end
                // of that row.
                System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
                label4.AutoSize = false;
                label4.Left = label3.Left;
                label4.Top = label3.Top;
                label4.Width = picture1.Width;
                label4.Tag = "BALANCE";
                label4.TextAlign = ContentAlignment.TopRight;
                label4.Font = new System.Drawing.Font(label4.Font, label4.Font.Style | System.Drawing.FontStyle.Bold);

                if (color != Color.LightSteelBlue)
                {
                    if (sName.Trim() != "")
                    {
                        // The balance shows only on named, non-employee panels, formatted with the
                        // current culture's currency format; guests and not-found panels leave it
                        // blank.
                        label4.Text = dBalance.ToString("C");

                        // A positive balance turns red only on panels whose background is not red,
                        // where the red text stands out.
                        if (dBalance > 0)
                            if (color != Color.Red)
                                label4.ForeColor = Color.Red;

                    }
                }

                label4.Parent = panel1;
                label4.DoubleClick += new EventHandler(ThumbNailClick);

                if (color != Color.LightSteelBlue)
                    label4.ContextMenu = MenuAutoThumbnail;

                // Tag is "key,SignPost result,membership key", and FAMILY_ID replaces the member
                // key when it is not DBNull. An empty name gives "-1" and calls neither SignPost
                // nor DeductCredit.
                if (sName.Trim() != "")
                {
                    if (!bIsCredit)
                    {
                        if (color != Color.LightSteelBlue)
                        {
                            if (iFamilyID == System.DBNull.Value)
                                panel1.Tag = sMemPKID + "," + SignPost(sMemPKID,iScheduleID).ToString() + ",-1";
                            else
                                panel1.Tag = iFamilyID.ToString() + "," + SignPost(sMemPKID,iScheduleID).ToString() + ",-1";
                        }
                    }
                    else
                    {
                        // Only a positive credit count records the membership key in the Tag and
                        // deducts a credit; zero or negative uses -1 and leaves the credits
                        // unchanged.
                        if (Convert.ToInt32(sDate) > 0)
                        {
                            if (iFamilyID == System.DBNull.Value)
                                panel1.Tag = sMemPKID + "," + SignPost(sMemPKID,iScheduleID).ToString() + "," + sPKMembership;
                            else
                                panel1.Tag = iFamilyID.ToString() + "," + SignPost(sMemPKID,iScheduleID).ToString() + "," + sPKMembership;

                            // The deduction runs after SignPost has produced the Tag, matching the
                            // "remaining" figure shown above.
                            DeductCredit(sPKMembership);
                        }
                        else
                        {
                            if (iFamilyID == System.DBNull.Value)
                                panel1.Tag = sMemPKID + "," + SignPost(sMemPKID,iScheduleID).ToString() + ",-1";
                            else
                                panel1.Tag = iFamilyID.ToString() + "," + SignPost(sMemPKID,iScheduleID).ToString() + ",-1";
                        }
                    }

                }
                else
                    panel1.Tag = "-1";

                panel1.Show();
                picture1.Show();
                label.Show();
                label1.Show();
                label3.Show();
                label4.Show();

                panel1.BringToFront();
                // Every child is shown and the panel brought to front before the panel itself is
                // hidden, so its later visibility depends only on the panel's own Visible flag.
                panel1.Visible = false;

                // Added even for not-found panels, so every posted thumbnail counts toward
                // enabling B_ClearThumbnails.
                MyPictures.Add(panel1);

                if (bGuest)
                {
                    // Stamps the pass with today's date and sets Voided, so the lookup in
                    // SignMemberIn no longer finds it.
                    cmdMemberInfo = new Advantage.Data.Provider.AdsCommand("Update GuestPasses Set DateUsed = :DateUsed,Voided = true where GuestPassID = :GuestPassID", MainConnection);

                    cmdMemberInfo.Parameters.Add(new Advantage.Data.Provider.AdsParameter("GuestPassID", DbType.Int32, -1));
                    cmdMemberInfo.Parameters.Add(new Advantage.Data.Provider.AdsParameter("DateUsed", DbType.Date, -1));
                    // sMemUserID still carries the "G" prefix here, e.g. "G1045" becomes 1045; a
                    // non-numeric remainder throws and is reported by the general catch after the
                    // panel is already listed.
                    cmdMemberInfo.Parameters["GuestPassID"].Value = Convert.ToInt32(sMemUserID.Substring(1, sMemUserID.Length - 1));
                    // Converting the short date string back gives today at midnight, so only the
                    // date is stored.
                    cmdMemberInfo.Parameters["DateUsed"].Value = Convert.ToDateTime(DateTime.Now.ToShortDateString());

                    cmdMemberInfo.ExecuteNonQuery();

                    cmdMemberInfo.Dispose();

                }
            }
            catch (Advantage.Data.Provider.AdsException AdsEx)
            {
                // Failures are reported by method name only, and the panel may already be in
                // MyPictures if the error came from the guest-pass update.
                MessagesDisplay.DisplayError(AdsEx.Message, "Ads Error", "ThumbnailPost");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "ThumbnailPost");
            }
        }


        /// <summary>
        /// Lowers the stored Credits of one membership by 1 in the database. ThumbnailPost calls it
        /// only when the count it was given is above zero.
        /// </summary>
        public void DeductCredit(string sPKMembership)
        {
            Advantage.Data.Provider.AdsCommand cmdMemberInfo = new Advantage.Data.Provider.AdsCommand("Update Memberships Set Credits = Credits - 1 Where Membership_ID = :Membership_ID", MainConnection);

            try
            {
                cmdMemberInfo.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Membership_ID", DbType.Int32, -1));
                // A non-numeric key throws FormatException here, which the general catch reports;
                // the command is disposed in either case.
                cmdMemberInfo.Parameters["Membership_ID"].Value = Convert.ToInt32(sPKMembership);
                cmdMemberInfo.ExecuteNonQuery();

            }
            catch (Advantage.Data.Provider.AdsException AdsEx)
            {
                MessagesDisplay.DisplayError(AdsEx.Message, "Ads Error", "DeductCredit");
            }
            catch (Exception ex)
            {
                MessagesDisplay.DisplayError(ex.Message, "General Error", "DeductCredit");
            }
            finally
            {
                cmdMemberInfo.Dispose();
            }
        }

        /// <summary>
        /// Returns an empty string when the pair is valid and a message otherwise. Equal times are
        /// valid; e.g. in at 09:00 and out at 08:30 returns the error text.
        /// </summary>
        public String ValidateClockIn(DateTime TimeIN, DateTime TimeOUT)
        {
            string sMsg = "";

            //Check if Time In comes after Time Out
            if (TimeIN > TimeOUT)
                sMsg = "Time In cannot come after Time Out";

            return sMsg;
        }

      

        #endregion
    }
}
