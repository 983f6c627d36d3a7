/*
 * Part of the main form's logic: it identifies members and employees from fingerprint scans,
 * handles typed or barcode scans and the sign-ins they lead to, sets menu and grid text in the
 * culture chosen in the registry, checks the admin password, creates new members, opens the member
 * profile and option dialogs, and works out pay period ranges. Most methods read the in-memory
 * DSMain tables, and the first row of its Options table decides how scans behave. Database work
 * goes through MainConnection. Handlers that show a modal dialog turn off the LogUserOff timer
 * first. Afterwards they turn it back on only when a user is logged in and the LogUserOff option
 * is set.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using Global;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using Vintasoft.Twain;

using Advantage.Data.Provider;

namespace MIS
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		[STAThread]
		static void Main() 
		{
		}

		public void RefreshHourlySignIns()
		{
			// Builds a fresh data layer on each call from the main connection's string. The label
			// shows only the number of records returned, and it is blanked when there are none.
			MISLib.DataLayer dlData = new MISLib.DataLayer(MainConnection.ConnectionString);
			List<MISLib.Objects.HourlySignIn> hours = dlData.GetSignedInHourly();

			if (hours.Count > 0)
				lblHourly.Text = string.Format("{0} SIGNED IN", hours.Count);
			else
				lblHourly.Text = string.Empty;
		}

        /// <summary>
        /// Fingerprint scanner callback. It extracts a template from the scanned image. With no
        /// enrollment in progress, it matches that template against stored member features and then
        /// employee features. During an enrollment, it passes the image and template to the form
        /// instead. BeginInvoke is used for every UI action, so the work runs on the thread that
        /// owns the form's handle.
        /// </summary>
        public void scanner_ImageScanned(object sender, Neurotec.Biometrics.FPScannerImageScannedEventArgs ea)
        {
            Neurotec.Biometrics.VFExtractor ex = new Neurotec.Biometrics.VFExtractor();
            // These defaults stay in place when nothing matches or extraction throws, so the
            // sign-in step in the finally block still runs with "-1" and -1.
            string sIDUser = "-1";
            int iMemberId = -1;
            bool bEmployee = false;
            try
            {
                byte[] e = ex.Extract(ea.Image, Neurotec.Biometrics.NFPosition.Unknown, Neurotec.Biometrics.NFImpressionType.LiveScanPlain);
                // Enrollment being non-null means a fingerprint is being captured for a profile,
                // so no identification or sign-in takes place.
                if (Enrollment == null)
                {
                    Neurotec.Biometrics.VFMatcher ver = new Neurotec.Biometrics.VFMatcher();
                    ver.Mode = 0;
                    ver.MatchingThreshold = 48;
                    ver.MaximalRotation = 0x80;
                    // IdentifyStart loads the probe template, and each IdentifyNext call compares
                    // one stored template against it. IdentifyEnd in the finally block closes the
                    // session even if a row throws.
                    ver.IdentifyStart(e);
                    try
                    {
                        for (int i = 0; i < DSMain.Tables["MemberPhoto"].Rows.Count; i++)
                        {
                            // Rows whose Features is DBNull are skipped. The first row that gives
                            // a positive IdentifyNext result wins, and the loop stops there.
                            if (DSMain.Tables["MemberPhoto"].Rows[i]["Features"] != System.DBNull.Value)
                            {
                                object z1 = DSMain.Tables["MemberPhoto"].Rows[i]["Features"];
                                if (z1 != null)
                                {
                                    byte[] z = (byte[])z1;
                                    int z2 = ver.IdentifyNext(z);
                                    if (z2 > 0)
                                    {
                                        // If reading the ID columns of a matched row throws, the
                                        // exception is swallowed and no break happens, so scanning
                                        // goes on with the next member row.
                                        try
                                        {
                                            if (DSMain.Tables["MemberPhoto"].Rows[i]["MEM_ID_USER"] != System.DBNull.Value && DSMain.Tables["MemberPhoto"].Rows[i]["MEM_ID_USER"] != null)
                                                sIDUser = DSMain.Tables["MemberPhoto"].Rows[i]["MEM_ID_USER"].ToString();
                                            if (DSMain.Tables["MemberPhoto"].Rows[i]["Member_ID"] != System.DBNull.Value && DSMain.Tables["MemberPhoto"].Rows[i]["Member_ID"] != null)
                                                iMemberId = Convert.ToInt32(DSMain.Tables["MemberPhoto"].Rows[i]["Member_ID"]);
                                            break;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }

                        // scan employee photos
                        if (sIDUser == "-1")
                        {
                            for (int i = 0; i < DSMain.Tables["EmployeePhoto"].Rows.Count; i++)
                            {
                                if (DSMain.Tables["EmployeePhoto"].Rows[i]["Features"] != System.DBNull.Value)
                                {
                                    object z1 = DSMain.Tables["EmployeePhoto"].Rows[i]["Features"];
                                    if (z1 != null)
                                    {
                                        byte[] z = (byte[])z1;
                                        int z2 = ver.IdentifyNext(z);
                                        if (z2 > 0)
                                        {
                                            if (DSMain.Tables["EmployeePhoto"].Rows[i]["EmpID"] != System.DBNull.Value && DSMain.Tables["EmployeePhoto"].Rows[i]["EmpID"] != null)
                                                // EmpID is the employee's EmployeesID; the sign-in takes the clock-in ID (Emp_ID).
                                                sIDUser = DSMain.Tables["Employees"].Select("EmployeesID = " + DSMain.Tables["EmployeePhoto"].Rows[i]["EmpID"])[0]["Emp_ID"].ToString().Trim();
                                            bEmployee = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        ver.IdentifyEnd();
                    }
                }
                else
                {
                    // The grayscale wrapper uses the form's
                    // resultImageMinColor/resultImageMaxColor bounds. The captured template
                    // travels with it inside the Enroll object to EnrollMentUpdate.
                    Neurotec.Images.NImage ri = Neurotec.Images.NImages.GetGrayscaleColorWrapper(ea.Image, resultImageMinColor, resultImageMaxColor);
                    Enroll eo = new Enroll();
                    eo.RI = ri;
                    eo.Template = e;
                    this.BeginInvoke(new UpdateEnrollMent(EnrollMentUpdate), eo);
                }
            }
            catch
            {
            }
            finally
            {
                // manage sign ins
                if (Enrollment == null)
                {
                    // Auto-scan mode with the ShowMemberProfile option opens a member profile,
                    // while employees, or auto-scan without that option, go straight to a sign-in
                    // by user ID. That ID can be "-1" when nothing matched.
                    if (M_AutoScanMode.Checked)
                    {

                        if (Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["ShowMemberProfile"]) && !bEmployee)
                        {
                            // start background scan & keep UI working
                            Thread tThread = new Thread(new ParameterizedThreadStart(this.MemberProfileOpenFromThread));
                            // A short-lived STA thread is started. Its only job is to post
                            // OpenMemberThread back to the form, so the profile is opened on the
                            // UI thread and the scanner callback returns without waiting.
                            tThread.SetApartmentState(ApartmentState.STA);
                            tThread.Start(iMemberId);
                            // -------- end --------
                        }
                        else
                        {
                            this.BeginInvoke(new MemberSignInScan(ScanMemberSignIn), sIDUser);
                        }
                    }
                    else
                    {
                        // Outside auto-scan mode, only member matches do anything: they open the
                        // profile. An employee match has no effect on this path.
                        if (!bEmployee)
                        {
                            // start background scan & keep UI working
                            Thread tThread = new Thread(new ParameterizedThreadStart(this.MemberProfileOpenFromThread));
                            tThread.SetApartmentState(ApartmentState.STA);
                            tThread.Start(iMemberId);
                            // -------- end --------
                        }
                    }

                }
            }
        }

        private void MemberProfileOpenFromThread(object iMemberID)
        {
            // This runs on the helper thread started by scanner_ImageScanned. It boxes nothing
            // new, converts the thread argument back to int and hands it to OpenMemberThread on
            // the form's thread.
            this.BeginInvoke(new MemberOpenThread(OpenMemberThread), Convert.ToInt32(iMemberID));
        }

        public void ChangeLanguage()
        {
            // The Language value is read from HKLM\SOFTWARE\MIS. When the MIS key or the value is
            // missing, sLang stays empty and CreateSpecificCulture("") gives the invariant
            // culture, so rm falls back to its neutral resources.
            Microsoft.Win32.RegistryKey myKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", false);
            Microsoft.Win32.RegistryKey Lang = myKey.OpenSubKey("MIS");
            Object oLang = (Lang != null) ? Lang.GetValue("Language") : null;
            string sLang = "";

            if (oLang != null)
                sLang = oLang.ToString();

            // The culture is kept in the form-level field, so later rm.GetString calls elsewhere,
            // such as in bAdminPass and the profile messages, use the same language.
            culture = System.Globalization.CultureInfo.CreateSpecificCulture(sLang);
            // HEADER MENU
            M_File.Text = rm.GetString("IDS_FILE", culture);
            M_Tools.Text = rm.GetString("IDS_TOOLS", culture);
            M_View.Text = rm.GetString("IDS_VIEW", culture);
            M_Report.Text = rm.GetString("IDS_REPORTS", culture);
            M_Help.Text = rm.GetString("IDS_HELP", culture);

            // ITEM MENU
            T_AddMember.Text = rm.GetString("IDS_ADD_MEMBER", culture);
            T_AddMember.ToolTipText = T_AddMember.Text;
            M_QuickAccess.Text = rm.GetString("IDS_QUICK_ACCESS", culture);
            M_QuickAccess.ToolTipText = M_QuickAccess.Text;

            B_CheckOut.Text = rm.GetString("IDS_PURCHASE_ITEMS", culture);
            B_CheckOut.ToolTipText = B_CheckOut.Text;
            B_ClearThumbnails.Text = rm.GetString("IDS_CLEAR_SCAN", culture);
            B_ClearThumbnails.ToolTipText = B_ClearThumbnails.Text;

            lblSearch.Text = rm.GetString("IDS_SEARCH", culture);
            lblFilter.Text = rm.GetString("IDS_FILTER", culture);

            // Items of the search-by radio group are relabelled by position, so index 0 must stay
            // the member ID, index 1 the last name and index 2 the first name.
            GSearchBy.Properties.Items[0].Description = rm.GetString("IDS_MEMBER_ID", culture);
            GSearchBy.Properties.Items[1].Description = rm.GetString("IDS_LAST_NAME", culture);
            GSearchBy.Properties.Items[2].Description = rm.GetString("IDS_FIRST_NAME", culture);

            // The filter list is cleared before the four entries are added again. Calling this
            // method more than once therefore never duplicates them, and the entries always end up
            // in the order All, Active, Inactive, Frozen.
            CmbFilter.Properties.Items.Clear();
            CmbFilter.Properties.Items.Add(rm.GetString("IDS_ALL", culture));
            CmbFilter.Properties.Items.Add(rm.GetString("IDS_ACTIVE", culture));
            CmbFilter.Properties.Items.Add(rm.GetString("IDS_INACTIVE", culture));
            CmbFilter.Properties.Items.Add(rm.GetString("IDS_FROZEN", culture));

            GMemberID.Caption = rm.GetString("IDS_MEMBER_ID", culture);
            GLastName.Caption = rm.GetString("IDS_LAST_NAME", culture);
            GFirstName.Caption = rm.GetString("IDS_FIRST_NAME", culture);


            // FILE
            M_CompanyInfo.Text = rm.GetString("IDS_COMPANY_INFO", culture);
            M_DataConnection.Text = rm.GetString("IDS_DATABASE_CONNECTION", culture);
            M_Refresh.Text = rm.GetString("IDS_REFRESH", culture);
            M_LogIn.Text = rm.GetString("IDS_LOGIN", culture);
            MLogOff.Text = rm.GetString("IDS_LOGOFF", culture);
            M_Exit.Text = rm.GetString("IDS_EXIT", culture);
            // TOOLS
            M_Users.Text = rm.GetString("IDS_USER", culture);
            M_AutoScanMode.Text = rm.GetString("IDS_AUTO_SCAN", culture);
            M_CreateBackup.Text = rm.GetString("IDS_CREATE_BACKUP", culture);
            M_RestoreBackup.Text = rm.GetString("IDS_RESTORE_BACKUP", culture);
            M_Options.Text = rm.GetString("IDS_OPTIONS", culture);
            // REPORTS
            // ITEM LISTS
            M_MembershipRates.Text = rm.GetString("IDS_MEMBERSHIP_RATES", culture);
            M_Contracts.Text = rm.GetString("IDS_CONTRACTS", culture);
            M_Inventory.Text = rm.GetString("IDS_INVENTORY", culture);
            M_Invoices.Text = rm.GetString("IDS_INVOICE", culture);
            // MEMBERS
            M_MemberList.Text = rm.GetString("IDS_MEMBER_LIST", culture);
            M_SignIns.Text = rm.GetString("IDS_MEMBER_SIGNINS", culture);
            M_MemberDueList.Text = rm.GetString("IDS_MEMBER_EXPIRATION", culture);
            M_MemberComments.Text = rm.GetString("IDS_MEMBER_COMMENTS", culture);
            // ACCOUNTS RECEIVABLES
            M_ARReports.Text = rm.GetString("IDS_ACCOUNTS_RECEIVABLES", culture);

            // STATISTICS
            M_Statistics.Text = rm.GetString("IDS_STATISTICS", culture);
            MStatSignIns.Text = rm.GetString("IDS_SIGNINS", culture);
            // The overall-stats and date-comparison resource strings are used twice, under both
            // the sign-ins and new-members statistics menus.
            M_StatSignIns.Text = rm.GetString("IDS_OVERALL_STATS", culture);
            M_SignInsComparisons.Text = rm.GetString("IDS_DATE_COMPARISONS", culture);
            MStatNewMembers.Text = rm.GetString("IDS_NEW_MEMBERS", culture);
            M_MembersNewOverall.Text = rm.GetString("IDS_OVERALL_STATS", culture);
            M_NewMembersCompare.Text = rm.GetString("IDS_DATE_COMPARISONS", culture);
            // HELP
            M_EnterLicense.Text = rm.GetString("IDS_ENTER_LICENSE", culture);
            M_MISAbout.Text = rm.GetString("IDS_ABOUT_MIS", culture);
        }

        /// <summary>
        /// Returns true at once when the current user already has admin rights. Otherwise it asks
        /// for a password and accepts it only when a row in the cached Users table has that
        /// password and Admin set to true. A cancelled prompt counts as a failure and shows the
        /// invalid-password message.
        /// </summary>
        public bool bAdminPass()
        {
            bool bResult = false;

            if (bAdmin)
                bResult = true;
            else
            {
                string sPass = "";
                if (PasswordInput(ref sPass) == DialogResult.OK)
                {
                    DataView dvAdminFind = new DataView(DSMain.Tables["Users"]);
                    // The password is trimmed and each single quote is doubled so that it stays
                    // inside the quoted RowFilter literal. For example, ab'c becomes 'ab''c'.
                    dvAdminFind.RowFilter = "Password = '" + sPass.Trim().Replace("'", "''") + "' And Admin = true";

                    bResult = (dvAdminFind.Count > 0);
                }
            }
                
            if (!bResult)
                MessageBox.Show(rm.GetString("IDS_INVALID_PASSWORD", culture), rm.GetString("IDS_INVALID_PASSWORD", culture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            

            return bResult;
        }

        #region HEADER MENU
        private void M_Exit_ItemClick(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region ITEM MENU
        private void T_AddMember_ItemClick(object sender, System.EventArgs e)
        {
            // The -1 and empty arguments open the new-member form with no existing member
            // preloaded.
            FrmNewMember frmNM = new FrmNewMember(this, -1, -1, "", "", "", "", "", "", "", -1);

            // The placeholder MemberPhoto row is prepared before the dialog opens, and the command
            // is disposed in the outer finally block whether or not the dialog is confirmed.
            Advantage.Data.Provider.AdsCommand cmdInsert = new Advantage.Data.Provider.AdsCommand("INSERT INTO MemberPhoto (Member_ID, Photo, PhotoFinger) VALUES (:Member_ID, :Photo, :PhotoFinger)", MainConnection);
            cmdInsert.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Member_ID", DbType.Int32, -1));
            cmdInsert.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Photo", DbType.Binary, -1));
            cmdInsert.Parameters.Add(new Advantage.Data.Provider.AdsParameter("PhotoFinger", DbType.Binary, -1));

            try
            {
                if (frmNM.ShowDialog() == DialogResult.OK)
                {
                    // bTransError stays true only when no exception occurs in the try block. The
                    // finally block then commits. Otherwise it rolls back, which undoes the
                    // MemberPhoto insert.
                    bool bTransError = true;
                    Advantage.Data.Provider.AdsTransaction atrTrans = MainConnection.BeginTransaction();
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        DAMembers.InsertCommand.Transaction = atrTrans;
                        DAMembers.UpdateCommand.Transaction = atrTrans;
                        cmdInsert.Transaction = atrTrans;
                        Assembly myAssembly = Assembly.GetExecutingAssembly();
                        // Two embedded resources supply the default photo and fingerprint images
                        // for the new member's MemberPhoto row. The resource names must match the
                        // project's default namespace plus the file name, or
                        // GetManifestResourceStream returns null and the insert fails.
                        Stream myStream = myAssembly.GetManifestResourceStream("MIS.nophoto.gif");
                        Stream myStream2 = myAssembly.GetManifestResourceStream("MIS.fingerscan.gif");

                        byte[] arrByte = new byte[myStream.Length];
                        byte[] arrByteFinger = new byte[myStream2.Length];
                        myStream.Read(arrByte, 0, (int)myStream.Length);
                        myStream2.Read(arrByteFinger, 0, (int)myStream2.Length);
                        myStream.Close();
                        myStream2.Close();

                        cmdInsert.Parameters["Photo"].Value = arrByte;
                        cmdInsert.Parameters["PhotoFinger"].Value = arrByteFinger;
                        // The member ID comes from the new-member dialog, which has already
                        // created the member record before this point.
                        cmdInsert.Parameters["Member_ID"].Value = frmNM.CurrentMember.MemId;

                        cmdInsert.ExecuteNonQuery();
                        // reset photos
                        arrByte = null;
                        arrByteFinger = null;

                        // The cached Members table gets a matching row, so the main grid shows the
                        // new member without a reload.
                        DataRow drNewMember = DSMain.Tables["Members"].NewRow();
                        drNewMember["Mem_Id"] = frmNM.CurrentMember.MemId;
                        drNewMember["MEM_ID_USER"] = frmNM.CurrentMember.MemberNumber;
                        drNewMember["FirstName"] = frmNM.CurrentMember.FirstName;
                        drNewMember["LastName"] = frmNM.CurrentMember.LastName;
                        drNewMember["Middle"] = frmNM.CurrentMember.MiddleName;
                        drNewMember["Tag"] = frmNM.CurrentMember.Tag;
                        if (frmNM.CurrentMember.FamilyId.HasValue)
                            drNewMember["Family_Id"] = frmNM.CurrentMember.FamilyId.Value;
                        else
                            drNewMember["Family_Id"] = DBNull.Value;

                        DSMain.Tables["Members"].Rows.Add(drNewMember);
                        // The member is already in the database (DataLayer.InsertMember), so the row
                        // must not be inserted again by the next DAMembers.Update.
                        drNewMember.AcceptChanges();
                    }
                    catch (Advantage.Data.Provider.AdsException AdsErr)
                    {
                        bTransError = false;
                        this.Cursor = Cursors.Default;
                        MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "T_AddMember_ItemClick");
                    }
                    catch (Exception Err)
                    {
                        bTransError = false;
                        this.Cursor = Cursors.Default;
                        MessagesDisplay.DisplayError(Err.Message, "General Error", "T_AddMember_ItemClick");
                    }
                    finally
                    {
                        if (bTransError)
                        {
                            atrTrans.Commit();
                            // The log entry and the profile dialog come only after a successful
                            // commit. The profile is opened with the new member's MemId so that
                            // the remaining details can be filled in right away.
                            MemberLogAdd(String.Format("Added New Member {0}", frmNM.CurrentMember.MemberFirstMiddleLast), frmNM.CurrentMember.MemId);
                            FrmMemberProfile frmMP = new FrmMemberProfile(this, frmNM.CurrentMember.MemId, false, "", -1, null);
                            // FrmMemberProfile loads its own copy of the member. An empty Members
                            // table there means the lookup found nothing, and the not-found
                            // message is shown instead.
                            if (frmMP.DSMembers.Tables["Members"].Rows.Count > 0)
                            {
                                LogUserOff.Enabled = false;
                                frmMP.ShowDialog();
                                LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
                            }
                            else
                                MessageBox.Show(rm.GetString("IDS_MEMBER_NOT_FOUND", culture), rm.GetString("IDS_MEMBER_NOT_FOUND", culture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            frmMP.Dispose();
                        }
                        else
                            atrTrans.Rollback();

                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "T_AddMember_ItemClick");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "T_AddMember_ItemClick");
            }
            finally
            {
                cmdInsert.Dispose();
            }
        }


        /// <summary>
        /// Opens the profile dialog for the given ID, or shows the not-found message. It is used by
        /// the grid double-click and by typed scans. While the dialog is modal, the idle log-off
        /// timer is disabled.
        /// </summary>
        private void MemberProfileOpen(int iMemberID)
        {
            try
            {
                FrmMemberProfile frmMP = new FrmMemberProfile(this, iMemberID, false, "", -1, null);
                if (frmMP.DSMembers.Tables["Members"].Rows.Count > 0)
                {
                    LogUserOff.Enabled = false;
                    frmMP.ShowDialog();
                    LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
                }
                else
                    MessageBox.Show(rm.GetString("IDS_MEMBER_NOT_FOUND", culture), rm.GetString("IDS_MEMBER_NOT_FOUND", culture), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                frmMP.Dispose();
            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "MemberProfileOpen");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "MemberProfileOpen");
            }
        }
        #endregion
        private void GMembers_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                // DVMemberView.Count being zero means the filtered grid is empty, so there is no
                // focused row to read.
                if (DVMemberView.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    DataRow drMember = ViewMain.GetDataRow(ViewMain.FocusedRowHandle);

                    int iMemberID;
                    // A member with a FAMILY_ID opens the family's profile under that ID. A DBNull
                    // FAMILY_ID gives "" from ToString, so MEM_ID is used then.
                    if (drMember["FAMILY_ID"].ToString() != "")
                        iMemberID = Convert.ToInt32(drMember["FAMILY_ID"]);
                    else
                        iMemberID = Convert.ToInt32(drMember["MEM_ID"]);


                    MemberProfileOpen(iMemberID);
                }

                // This runs even when no row was opened, so the timer state is restored after it
                // was disabled at the start of the method.
                LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                this.Cursor = Cursors.Default;
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "GMembers_DoubleClick");
            }
            catch (Exception Err)
            {
                this.Cursor = Cursors.Default;
                MessagesDisplay.DisplayError(Err.Message, "General Error", "GMembers_DoubleClick");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void M_MembershipRates_ItemClick(object sender, System.EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                // Both membership tables are cleared and refilled before the dialog so that it
                // edits current data. They are refilled again afterwards so that the main form
                // sees any changes saved through DAMembershipsDetail.
                DSMain.Tables["MembershipsHeader"].Clear();
                DSMain.Tables["MembershipsDetail"].Clear();
                DAMembershipsHeader.Fill(DSMain);
                DAMembershipsDetail.Fill(DSMain);

                ItemLists.FrmMembershipRates FrmMR = new ItemLists.FrmMembershipRates(DSMain, DAMembershipsDetail, MessagesDisplay, MainConnection);
                FrmMR.ShowDialog();
                FrmMR.Dispose();

                DSMain.Tables["MembershipsHeader"].Clear();
                DSMain.Tables["MembershipsDetail"].Clear();
                DAMembershipsHeader.Fill(DSMain);
                DAMembershipsDetail.Fill(DSMain);

            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "M_MembershipRates_ItemClick");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "M_MembershipRates_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
            }
        }

        private void M_Options_ItemClick(object sender, System.EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                // The options dialog edits DSMain's Options row in place, so the timer intervals
                // below are read from it again once the dialog closes.
                FrmOptions frmOpts = new FrmOptions(DSMain, DAOptions, this, _walkInIds);
                frmOpts.ShowDialog();

                // ClearAutoScan is stored in seconds. For example, 2.5 becomes an interval of 2500
                // ms.
                InactiveScan.Interval = Convert.ToInt32(Convert.ToDouble(DSMain.Tables["Options"].Rows[0]["ClearAutoScan"]) * 1000);
                // UserIdle is stored in minutes. For example, 10 becomes 600000 ms. A null value
                // falls back to 300000 ms, which is five minutes.
                if (DSMain.Tables["Options"].Rows[0]["UserIdle"] != System.DBNull.Value)
                    LogUserOff.Interval = Convert.ToInt32(Convert.ToDouble(DSMain.Tables["Options"].Rows[0]["UserIdle"]) * 60000);
                else
                    LogUserOff.Interval = 300000;

                frmOpts.Dispose();
            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "M_Options_ItemClick");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "M_Options_ItemClick");
            }
            finally
            {
                LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
            }
        }

        private void M_CompanyInfo_ItemClick(object sender, System.EventArgs e)
        {
            try
            {
                LogUserOff.Enabled = false;

                FrmCompanyInfo frmCI = new FrmCompanyInfo(this);
                frmCI.ShowDialog();
                frmCI.Dispose();
                LogUserOff.Enabled = (sUserLoggedIn.Trim() != "" && Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]));
            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "M_CompanyInfo_ItemClick");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "M_CompanyInfo_ItemClick");
            }
        }

        /// <summary>
        /// Runs whenever the application goes idle. It keeps the date label current after midnight
        /// and, in auto-scan mode, periodically moves focus back to the scan box so that a barcode
        /// reader's input lands there.
        /// </summary>
        private void Application_Idle(Object sender, EventArgs e)
        {
            try
            {
                string sDisplayDate = lblDate.Text;
                if (sDisplayDate != DateTime.Now.ToShortDateString())
                    lblDate.Text = DateTime.Now.ToShortDateString();
                // check for auto scan mode on idle
                if (M_AutoScanMode.Checked)
                {
                    TimeSpan idleMoment = DateTime.Now - idleTime;
                    // The Seconds component of the span since idleTime is compared with 8.
                    // Resetting idleTime after the Select makes the refocus repeat instead of
                    // firing on every idle event.
                    if (idleMoment.Seconds > 8)
                    {
                        TxtScan.Select();
                        idleTime = DateTime.Now;
                    }
                }

            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "Application_Idle");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "Application_Idle");
            }
            finally
            {
                // DoEvents pumps pending messages after each idle pass, whether or not an
                // exception was shown.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Handles input in the scan box. A scan counts as complete on Enter, which is what a
        /// barcode reader sends. Each keystroke stops the InactiveScan timer, and any key other
        /// than Enter starts it again, so the timer is off after a scan has been submitted.
        /// </summary>
        private void TxtScan_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                InactiveScan.Enabled = false;

                if (e.KeyChar == '\r')
                {
                    if (TxtScan.Text.Trim() != "")
                    {
                        // IDs in the walk-in list only have their time tracked. They never reach
                        // the member sign-in or profile paths.
                        if (!_walkInIds.Contains(TxtScan.Text.Trim()))
                        {
                            if (!Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["ShowMemberProfile"]))
                            {
                                SignMemberIn(TxtScan.Text.Trim());
                                TxtScan.Clear();
                            }
                            else
                            {
                                // In profile mode, a scan that resolves to a member opens the
                                // profile. A scan that resolves to no member, which FindMemberID
                                // reports as -1, falls back to SignMemberIn with the raw text.
                                int iMemberID = FindMemberID();
                                if (iMemberID > -1)
                                {
                                    // The box is cleared before the modal profile opens, so the
                                    // scanned text is no longer there while the dialog is up.
                                    TxtScan.Clear();
                                    MemberProfileOpen(iMemberID);
                                }
                                else
                                    SignMemberIn(TxtScan.Text.Trim());

                                TxtScan.Clear();
                            }
                        }
                        else
                        {
                            _TrackWalkInTime(TxtScan.Text.Trim());
                            TxtScan.Clear();
                        }
                    }
                }
                else
                    InactiveScan.Enabled = true;
            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "TxtScan_KeyPress");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "TxtScan_KeyPress");
            }
        }

        
        /// <summary>
        /// Resolves the text in the scan box to a member ID. It searches either MEM_ID_USER or
        /// BarCode, depending on the UseBarCodeField option. It returns FAMILY_ID when that is set,
        /// otherwise MEM_ID, and -1 when nothing is found. On a database error the message is shown
        /// and -1 is returned.
        /// </summary>
        private int FindMemberID()
        {
            int iMemberID = -1;
            bool bUseBarCode = MISLib.Utilities.Format.NCBool(DSMain.Tables["Options"].Rows[0]["UseBarCodeField"]);
            AdsDataReader adrMember = null;
            AdsCommand cmdCommand = new AdsCommand();

            try
            {
                cmdCommand.Connection = MainConnection;
                if (!bUseBarCode)
                {
                    int IDUser;
                    // In member-number mode, text that doesn't parse as an int, such as "A12",
                    // returns -1 without querying the database.
                    if (int.TryParse(TxtScan.Text.Trim(), out IDUser))
                    {
                        cmdCommand.CommandText = "SELECT MEM_ID,FAMILY_ID FROM Members WHERE (MEM_ID_USER = :USERID)";
                        // Both lookups pass the scanned value as a bound parameter and do not
                        // concatenate it into the SQL text.
                        cmdCommand.Parameters.Add("USERID", IDUser);
                        adrMember = cmdCommand.ExecuteReader();
                        // Only the first row returned is used, so if several members share a
                        // number or barcode, which one is picked depends on the database's row
                        // order.
                        if (adrMember.Read())
                        {
                            iMemberID = MISLib.Utilities.Format.NCInt(adrMember["MEM_ID"]);
                            if (adrMember["FAMILY_ID"] != System.DBNull.Value)
                                iMemberID = MISLib.Utilities.Format.NCInt(adrMember["FAMILY_ID"]);
                        }
                    }
                }
                else
                {
                    string sBarCode = TxtScan.Text.Trim();
                    cmdCommand.CommandText = "SELECT MEM_ID,FAMILY_ID FROM Members WHERE (BarCode = :BarCode)";
                    cmdCommand.Parameters.Add("BarCode", sBarCode);
                    adrMember = cmdCommand.ExecuteReader();
                    if (adrMember.Read())
                    {
                        iMemberID = MISLib.Utilities.Format.NCInt(adrMember["MEM_ID"]);
                        if (adrMember["FAMILY_ID"] != System.DBNull.Value)
                            iMemberID = MISLib.Utilities.Format.NCInt(adrMember["FAMILY_ID"]);
                    }
                }
            }
            catch (Advantage.Data.Provider.AdsException AdsErr)
            {
                MessagesDisplay.DisplayError(AdsErr.Message, "Ads Error", "FindMemberID");
            }
            catch (Exception Err)
            {
                MessagesDisplay.DisplayError(Err.Message, "General Error", "FindMemberID");
            }
            finally
            {
                // The reader is created only after a successful ExecuteReader, so it can still be
                // null here when parsing failed or the query threw.
                if (adrMember != null)
                {
                    adrMember.Close();
                    adrMember.Dispose();
                }
                cmdCommand.Dispose();
            }

            return iMemberID;
        }

        /// <summary>
        /// Computes the pay period containing dCurrent, using the Options settings PayCycle,
        /// FirstPayDate, FirstPayDay and SecondPayDay. The result is written to dStart and dEnd.
        /// For a PayCycle other than 0, 1 or 2, both are left as the caller passed them.
        /// </summary>
        public void GetPayPeriodRange(DateTime dCurrent, ref DateTime dStart, ref DateTime dEnd)
        {
            int iCurrentDOW = Convert.ToInt32(dCurrent.DayOfWeek);
            int iReferenceDOW;
            int iPayCycle;
            int iFirstPayDay, iSecondPayDay;

            DateTime dReference = Convert.ToDateTime(DSMain.Tables["Options"].Rows[0]["FirstPayDate"]);

            iReferenceDOW = Convert.ToInt32(dReference.DayOfWeek);
            iPayCycle = Convert.ToInt32(DSMain.Tables["Options"].Rows[0]["PayCycle"]);
            iFirstPayDay = Convert.ToInt32(DSMain.Tables["Options"].Rows[0]["FirstPayDay"]);
            iSecondPayDay = Convert.ToInt32(DSMain.Tables["Options"].Rows[0]["SecondPayDay"]);

            switch (iPayCycle)
            {
                case 0: // weekly
                    // The period starts on the last day, counting today, with the same weekday as
                    // FirstPayDate. With a Monday reference (1), a Wednesday (3) steps back 2 days
                    // to Monday. A Sunday (0) steps back 7 − 1 = 6 days to the Monday before, and
                    // dEnd is start + 6.
                    if (iCurrentDOW >= iReferenceDOW)
                        dStart = dCurrent.AddDays(-(iCurrentDOW - iReferenceDOW));
                    else
                        dStart = dCurrent.AddDays(-(7 - (iReferenceDOW - iCurrentDOW)));

                    dEnd = dStart.AddDays(6);
                    break;
                case 1: // biweekly
                    if (iCurrentDOW >= iReferenceDOW)
                        dStart = dCurrent.AddDays(-(iCurrentDOW - iReferenceDOW));
                    else
                        dStart = dCurrent.AddDays(-(7 - (iReferenceDOW - iCurrentDOW)));

                    // dStart has the time of day removed through a short-date round trip, and so
                    // does FirstPayDate. The difference between them is then a whole number of
                    // days, and because the weekdays agree it is a multiple of 7.
                    dReference = Convert.ToDateTime(dStart.ToShortDateString());

                    TimeSpan tspDifference = dReference.Subtract(Convert.ToDateTime(Convert.ToDateTime(DSMain.Tables["Options"].Rows[0]["FirstPayDate"]).ToShortDateString()));
                    int iCount = Convert.ToInt32(tspDifference.TotalDays / 7);
                    // An odd number of weeks since FirstPayDate means dStart falls in the second
                    // week of a two-week period, so it moves back 7 days. For example, 21 days
                    // gives 3 weeks, which is odd, so the start moves back a week, and dEnd is
                    // start + 13.
                    int iEven = iCount % 2;
                    if (iEven > 0)
                        dStart = dStart.AddDays(-7);

                    dEnd = dStart.AddDays(13);
                    break;
                case 2: // semimonthly
                    DateTime dFirst, dSecond;
                    // Before SecondPayDay, the period runs from FirstPayDay to the day before
                    // SecondPayDay. From SecondPayDay on, it runs to the last day of the month.
                    // For example, with pay days 1 and 16, the 20th of January gives the 16th to
                    // the 31st.
                    if (dCurrent.Day < iSecondPayDay)
                    {
                        dFirst = new DateTime(dCurrent.Year, dCurrent.Month, iFirstPayDay);
                        dSecond = new DateTime(dCurrent.Year, dCurrent.Month, iSecondPayDay);

                        dEnd = dSecond.AddDays(-1);
                    }
                    else
                    {
                        dFirst = new DateTime(dCurrent.Year, dCurrent.Month, iSecondPayDay);
                        // The first day of the next month minus one day gives the last day of the
                        // current month, whatever the month's length. AddMonths also carries
                        // December over into January of the next year.
                        dSecond = new DateTime(dCurrent.AddMonths(1).Year, dCurrent.AddMonths(1).Month, 1);
                        dEnd = dSecond.AddDays(-1);
                    }

                    dStart = dFirst;
                    break;
                default:
                    break;
            }
        }
	}
}
