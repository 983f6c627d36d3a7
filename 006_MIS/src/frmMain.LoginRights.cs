/*
 * Turns a user's database row into menu and button rights when they log in, and takes those rights
 * away again when they log off. It also runs an inactivity log-off timer, writes member log rows
 * and handles a few menus. LogUserIn reads one column per control, and a DBNull leaves that
 * control disabled. It stores the user name, password, full name and admin flag in form fields,
 * which MLogOff_Click blanks. Activity handlers restart the LogUserOff timer by turning it off and
 * on again, but only while someone is logged in and the Options row allows it. When the timer
 * ticks, it calls MLogOff_Click. MemberLogAdd stamps each log row with the stored full name.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Common;
using MISLib;
using Advantage.Data.Provider;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;

namespace MIS
{
	#region Main Form MainForm
	public partial class frmMain : System.Windows.Forms.Form
	{
        #region Login 

        /// <summary>
        /// The reader must already be on the user's row, because every value is read through its
        /// indexer. Each right follows one pattern: a non-null column goes through
        /// Convert.ToBoolean into the control's Enabled, and a DBNull disables the control. Rights
        /// are all set before the name, admin flag and profile flags, so a failure on a later
        /// column leaves the earlier rights already applied. Adding a right needs a matching reset
        /// in MLogOff_Click, or it would survive a log-off.
        /// </summary>
        public void LogUserIn(AdsDataReader SRUserInfo)
        {
            #region Data Management

            if (SRUserInfo["M_CompanyInfo"] != DBNull.Value)
                M_CompanyInfo.Enabled = Convert.ToBoolean(SRUserInfo["M_CompanyInfo"]);
            else
                M_CompanyInfo.Enabled = false;

            if (SRUserInfo["M_Users"] != DBNull.Value)
                M_Users.Enabled = Convert.ToBoolean(SRUserInfo["M_Users"]);
            else
                M_Users.Enabled = false;

            if (SRUserInfo["M_DataConnection"] != DBNull.Value)
                M_DataConnection.Enabled = Convert.ToBoolean(SRUserInfo["M_DataConnection"]);
            else
                M_DataConnection.Enabled = false;

            if (SRUserInfo["M_AutoScanMode"] != DBNull.Value)
                M_AutoScanMode.Enabled = Convert.ToBoolean(SRUserInfo["M_AutoScanMode"]);
            else
                M_AutoScanMode.Enabled = false;

            if (SRUserInfo["M_CreateBackup"] != DBNull.Value)
                M_CreateBackup.Enabled = Convert.ToBoolean(SRUserInfo["M_CreateBackup"]);
            else
                M_CreateBackup.Enabled = false;

            if (SRUserInfo["M_PaperBills"] != DBNull.Value)
                M_PaperBills.Enabled = Convert.ToBoolean(SRUserInfo["M_PaperBills"]);
            else
                M_PaperBills.Enabled = false;

            if (SRUserInfo["M_Refresh"] != DBNull.Value)
                M_Refresh.Enabled = Convert.ToBoolean(SRUserInfo["M_Refresh"]);
            else
                M_Refresh.Enabled = false;

            if (SRUserInfo["M_RestoreBackup"] != DBNull.Value)
                M_RestoreBackup.Enabled = Convert.ToBoolean(SRUserInfo["M_RestoreBackup"]);
            else
                M_RestoreBackup.Enabled = false;

            if (SRUserInfo["M_AccessControlSettings"] != DBNull.Value)
                M_AccessControlSettings.Enabled = Convert.ToBoolean(SRUserInfo["M_AccessControlSettings"]);
            else
                M_AccessControlSettings.Enabled = false;

            if (SRUserInfo["M_Options"] != DBNull.Value)
                M_Options.Enabled = Convert.ToBoolean(SRUserInfo["M_Options"]);
            else
                M_Options.Enabled = false;

            // The column name and the control name differ here, so the M_DownloadSettleMents right
            // drives the M_Settlement_Files item.
            if (SRUserInfo["M_DownloadSettleMents"] != DBNull.Value)
                M_Settlement_Files.Enabled = Convert.ToBoolean(SRUserInfo["M_DownloadSettleMents"]);
            else
                M_Settlement_Files.Enabled = false;

            // The M_PromotionApplicator column drives M_PromotionApproval; renaming either side
            // needs the other to follow.
            if (SRUserInfo["M_PromotionApplicator"] != DBNull.Value)
                M_PromotionApproval.Enabled = Convert.ToBoolean(SRUserInfo["M_PromotionApplicator"]);
            else
                M_PromotionApproval.Enabled = false;

            if (SRUserInfo["M_Employees"] != DBNull.Value)
                M_Employees.Enabled = Convert.ToBoolean(SRUserInfo["M_Employees"]);
            else
                M_Employees.Enabled = false;

            if (SRUserInfo["M_TrainingSchedule"] != DBNull.Value)
                M_EmployeeTrainingSchedule.Enabled = Convert.ToBoolean(SRUserInfo["M_TrainingSchedule"]);
            else
                M_EmployeeTrainingSchedule.Enabled = false;

            if (SRUserInfo["M_Categories"] != DBNull.Value)
                M_Categories.Enabled = Convert.ToBoolean(SRUserInfo["M_Categories"]);
            else
                M_Categories.Enabled = false;

            if (SRUserInfo["M_CategorySchedules"] != DBNull.Value)
                M_CategorySchedule.Enabled = Convert.ToBoolean(SRUserInfo["M_CategorySchedules"]);
            else
                M_CategorySchedule.Enabled = false;

            if (SRUserInfo["M_MembershipRates"] != DBNull.Value)
                M_MembershipRates.Enabled = Convert.ToBoolean(SRUserInfo["M_MembershipRates"]);
            else
                M_MembershipRates.Enabled = false;

            if (SRUserInfo["M_Contracts"] != DBNull.Value)
                M_Contracts.Enabled = Convert.ToBoolean(SRUserInfo["M_Contracts"]);
            else
                M_Contracts.Enabled = false;

            if (SRUserInfo["M_PayTypes"] != DBNull.Value)
                M_PayTypes.Enabled = Convert.ToBoolean(SRUserInfo["M_PayTypes"]);
            else
                M_PayTypes.Enabled = false;

            if (SRUserInfo["M_Inventory"] != DBNull.Value)
                M_Inventory.Enabled = Convert.ToBoolean(SRUserInfo["M_Inventory"]);
            else
                M_Inventory.Enabled = false;

            if (SRUserInfo["M_Interests"] != DBNull.Value)
                M_Interests.Enabled = Convert.ToBoolean(SRUserInfo["M_Interests"]);
            else
                M_Interests.Enabled = false;

            if (SRUserInfo["M_Invoices"] != DBNull.Value)
                M_Invoices.Enabled = Convert.ToBoolean(SRUserInfo["M_Invoices"]);
            else
                M_Invoices.Enabled = false;

            if (SRUserInfo["M_TimeClock"] != DBNull.Value)
                M_TimeClock.Enabled = Convert.ToBoolean(SRUserInfo["M_TimeClock"]);
            else
                M_TimeClock.Enabled = false;

            // The EFT/ACH item needs both the user's right and the form-wide bACH flag. Example:
            // with bACH false and the column true, the menu stays disabled, but bACHPrivelage
            // still becomes true.
            if (SRUserInfo["M_EFTACH"] != DBNull.Value)
            {
                if (bACH == true)
                    M_EFTACH.Enabled = Convert.ToBoolean(SRUserInfo["M_EFTACH"]);
                else
                    M_EFTACH.Enabled = false;
                // bACHPrivelage keeps the user's own right whatever bACH says. On a DBNull column
                // it is left alone, so it keeps false after a log-off, since MLogOff_Click clears
                // it.
                bACHPrivelage = Convert.ToBoolean(SRUserInfo["M_EFTACH"]);
            }
            else
                M_EFTACH.Enabled = false;

            if (SRUserInfo["M_Promotions"] != DBNull.Value)
                M_Promotions.Enabled = Convert.ToBoolean(SRUserInfo["M_Promotions"]);
            else
                M_Promotions.Enabled = false;

            if (SRUserInfo["M_Tags"] != DBNull.Value)
                M_Tags.Enabled = Convert.ToBoolean(SRUserInfo["M_Tags"]);
            else
                M_Tags.Enabled = false;

            #endregion

            #region Members

            if (SRUserInfo["M_MemberList"] != DBNull.Value)
                M_MemberList.Enabled = Convert.ToBoolean(SRUserInfo["M_MemberList"]);
            else
                M_MemberList.Enabled = false;

            if (SRUserInfo["M_EFTMembers"] != DBNull.Value)
                M_EFTMembers.Enabled = Convert.ToBoolean(SRUserInfo["M_EFTMembers"]);
            else
                M_EFTMembers.Enabled = false;
            
            // The M_RecurringBilling column feeds the lower-case m_Recurring item.
            if (SRUserInfo["M_RecurringBilling"] != DBNull.Value)
                m_Recurring.Enabled = Convert.ToBoolean(SRUserInfo["M_RecurringBilling"]);
            else
                m_Recurring.Enabled = false;

            if (SRUserInfo["M_MemberCreditActivity"] != DBNull.Value)
                M_MemberCreditActivity.Enabled = Convert.ToBoolean(SRUserInfo["M_MemberCreditActivity"]);
            else
                M_MemberCreditActivity.Enabled = false;

            if (SRUserInfo["M_SignIns"] != DBNull.Value)
                M_SignIns.Enabled = Convert.ToBoolean(SRUserInfo["M_SignIns"]);
            else
                M_SignIns.Enabled = false;

            if (SRUserInfo["M_MemberDueList"] != DBNull.Value)
                M_MemberDueList.Enabled = Convert.ToBoolean(SRUserInfo["M_MemberDueList"]);
            else
                M_MemberDueList.Enabled = false;

            // The M_DailyRoster column drives the M_Roster item.
            if (SRUserInfo["M_DailyRoster"] != DBNull.Value)
                M_Roster.Enabled = Convert.ToBoolean(SRUserInfo["M_DailyRoster"]);
            else
                M_Roster.Enabled = false;

            if (SRUserInfo["M_Payments"] != DBNull.Value)
                M_Payments.Enabled = Convert.ToBoolean(SRUserInfo["M_Payments"]);
            else
                M_Payments.Enabled = false;

            if (SRUserInfo["M_RosterInformation"] != DBNull.Value)
                M_RosterInformation.Enabled = Convert.ToBoolean(SRUserInfo["M_RosterInformation"]);
            else
                M_RosterInformation.Enabled = false;

            if (SRUserInfo["M_MemberComments"] != DBNull.Value)
                M_MemberComments.Enabled = Convert.ToBoolean(SRUserInfo["M_MemberComments"]);
            else
                M_MemberComments.Enabled = false;

            if (SRUserInfo["M_MemberContracts"] != DBNull.Value)
                M_MemberContracts.Enabled = Convert.ToBoolean(SRUserInfo["M_MemberContracts"]);
            else
                M_MemberContracts.Enabled = false;
            #endregion   

            #region Transactions
            // M_SettleMents is a different column from M_DownloadSettleMents above; this one
            // drives m_Settlements.
            if (SRUserInfo["M_SettleMents"] != DBNull.Value)
                m_Settlements.Enabled = Convert.ToBoolean(SRUserInfo["M_SettleMents"]);
            else
                m_Settlements.Enabled = false;

            if (SRUserInfo["M_ARReports"] != DBNull.Value)
                M_ARReports.Enabled = Convert.ToBoolean(SRUserInfo["M_ARReports"]);
            else
                M_ARReports.Enabled = false;

            if (SRUserInfo["M_Purchases"] != DBNull.Value)
                M_Purchases.Enabled = Convert.ToBoolean(SRUserInfo["M_Purchases"]);
            else
                M_Purchases.Enabled = false;

            if (SRUserInfo["M_GuestPasses"] != DBNull.Value)
                M_GuestPasses.Enabled = Convert.ToBoolean(SRUserInfo["M_GuestPasses"]);
            else
                M_GuestPasses.Enabled = false;

            if (SRUserInfo["M_Payroll"] != DBNull.Value)
                M_Payroll.Enabled = Convert.ToBoolean(SRUserInfo["M_Payroll"]);
            else
                M_Payroll.Enabled = false;
            #endregion

            #region Tools
            
            if (SRUserInfo["M_BarcodeLabels"] != DBNull.Value)
                M_BarcodeLabels.Enabled = Convert.ToBoolean(SRUserInfo["M_BarcodeLabels"]);
            else
                M_BarcodeLabels.Enabled = false;

            if (SRUserInfo["M_Lockers"] != DBNull.Value)
                M_Lockers.Enabled = Convert.ToBoolean(SRUserInfo["M_Lockers"]);
            else
                M_Lockers.Enabled = false;

            if (SRUserInfo["M_AccessControlScans"] != DBNull.Value)
                m_AccessControlScans.Enabled = Convert.ToBoolean(SRUserInfo["M_AccessControlScans"]);
            else
                m_AccessControlScans.Enabled = false;
            #endregion                    
 
            #region Statistics 
            if (SRUserInfo["M_Statistics"] != DBNull.Value)
                M_Statistics.Enabled = Convert.ToBoolean(SRUserInfo["M_Statistics"]);
            else
                M_Statistics.Enabled = false;

            // MStatSignIns and the next M_StatSignIns are two separate columns, each with its own
            // menu item; the underscore tells them apart.
            if (SRUserInfo["MStatSignIns"] != DBNull.Value)
                MStatSignIns.Enabled = Convert.ToBoolean(SRUserInfo["MStatSignIns"]);
            else
                MStatSignIns.Enabled = false;

            if (SRUserInfo["M_StatSignIns"] != DBNull.Value)
                M_StatSignIns.Enabled = Convert.ToBoolean(SRUserInfo["M_StatSignIns"]);
            else
                M_StatSignIns.Enabled = false;

            if (SRUserInfo["M_SignInsComparisons"] != DBNull.Value)
                M_SignInsComparisons.Enabled = Convert.ToBoolean(SRUserInfo["M_SignInsComparisons"]);
            else
                M_SignInsComparisons.Enabled = false;

            if (SRUserInfo["M_EmailReports"] != DBNull.Value)
                M_EmailReports.Enabled = Convert.ToBoolean(SRUserInfo["M_EmailReports"]);
            else
                M_EmailReports.Enabled = false;

            if (SRUserInfo["MStatNewMembers"] != DBNull.Value)
                MStatNewMembers.Enabled = Convert.ToBoolean(SRUserInfo["MStatNewMembers"]);
            else
                MStatNewMembers.Enabled = false;

            if (SRUserInfo["M_MembersNewOverall"] != DBNull.Value)
                M_MembersNewOverall.Enabled = Convert.ToBoolean(SRUserInfo["M_MembersNewOverall"]);
            else
                M_MembersNewOverall.Enabled = false;

            if (SRUserInfo["M_NewMembersCompare"] != DBNull.Value)
                M_NewMembersCompare.Enabled = Convert.ToBoolean(SRUserInfo["M_NewMembersCompare"]);
            else
                M_NewMembersCompare.Enabled = false;
            #endregion

            #region T Buttons 

            // Note that T_AddMember reads a T_ column, while the next few T_ buttons read M_
            // columns.
            if (SRUserInfo["T_AddMember"] != DBNull.Value)
                T_AddMember.Enabled = Convert.ToBoolean(SRUserInfo["T_AddMember"]);
            else
                T_AddMember.Enabled = false;

            // The T_AddEmployee button is driven by the M_AddEmployee column.
            if (SRUserInfo["M_AddEmployee"] != DBNull.Value)
                T_AddEmployee.Enabled = Convert.ToBoolean(SRUserInfo["M_AddEmployee"]);
            else
                T_AddEmployee.Enabled = false;

            if (SRUserInfo["M_QuickAccess"] != DBNull.Value)
                M_QuickAccess.Enabled = Convert.ToBoolean(SRUserInfo["M_QuickAccess"]);
            else
                M_QuickAccess.Enabled = false;

            // The walk-in button takes its right from the M_WalkInSignIns column.
            if (SRUserInfo["M_WalkInSignIns"] != DBNull.Value)
                T_WalkInSignIn.Enabled = Convert.ToBoolean(SRUserInfo["M_WalkInSignIns"]);
            else
                T_WalkInSignIn.Enabled = false;

            if (SRUserInfo["B_CheckOut"] != DBNull.Value)
                B_CheckOut.Enabled = Convert.ToBoolean(SRUserInfo["B_CheckOut"]);
            else
                B_CheckOut.Enabled = false;

            // Deleting a member still asks for the admin password (DeleteMember).
            T_MemberDelete.Enabled = true;
            #endregion 

            // The member panel is shown only when auto scan mode is off. When it is checked, the
            // panel keeps whatever visibility it had, which is hidden after a log-off.
            if (M_AutoScanMode.Checked == false)
                PMemberHolder.Visible = true;

            // Only report items from index iReportKount onward are opened up; items before that
            // index are not touched here or at log-off. If iReportKount is at or past the count,
            // no item changes.
            for (int iReportCt = iReportKount; iReportCt < M_Report.MenuItems.Count; iReportCt++)
                M_Report.MenuItems[iReportCt].Enabled = true;
            
            // The label shows the name upper-cased, while sUserLoggedIn keeps the stored casing. A
            // DBNull name turns into an empty string through ToString.
            LblUserInfo.Text = SRUserInfo["UserName"].ToString().ToUpper();
            LblUserInfo.ForeColor = Color.Blue;
            sUserLoggedIn = SRUserInfo["UserName"].ToString();
            // The password stays in this field until MLogOff_Click sets it to an empty string.
            sPasswordLoggedIn = SRUserInfo["Password"].ToString();

            // The full name is built only when FirstName is present; otherwise the field keeps its
            // earlier value, which is empty after a log-off. Example: first " ab " and last "cd"
            // give "AB CD".
            if (SRUserInfo["FirstName"] != DBNull.Value)
            {
                sFullNameLoggedIn = SRUserInfo["FirstName"].ToString().Trim().ToUpper();

                if (SRUserInfo["LastName"] != DBNull.Value)
                    sFullNameLoggedIn = sFullNameLoggedIn + " " + SRUserInfo["LastName"].ToString().Trim().ToUpper();

                // This final trim drops the joining space when LastName is an empty string: "AB"
                // plus " " plus "" gives "AB ", then "AB".
                sFullNameLoggedIn = sFullNameLoggedIn.Trim();
            }

            if (SRUserInfo["Admin"] != DBNull.Value)
                bAdmin = Convert.ToBoolean(SRUserInfo["Admin"]);
            else
                bAdmin = false;
            // The admin reports have no right of their own: they are the admin's.
            M_ReportsAdmin.Enabled = bAdmin;

            // Log-off becomes available only after a log-in; MLogOff_Click turns it off again.
            MLogOff.Enabled = true;

            #region Add Profile Settings
            // The profile columns have no DBNull fallback, unlike the rights above, so they must
            // hold a value, since Convert.ToBoolean throws on DBNull. MLogOff_Click does not reset
            // these flags, so they keep the last user's values until the next LogUserIn.
            ProfileGeneral = Convert.ToBoolean(SRUserInfo["ProfileGeneral"]);
            ProfileEmergency = Convert.ToBoolean(SRUserInfo["ProfileEmergency"]);
            ProfileAccessControl = Convert.ToBoolean(SRUserInfo["ProfileAccessControl"]);
            ProfileMedical = Convert.ToBoolean(SRUserInfo["ProfileMedical"]);
            ProfileBilling = Convert.ToBoolean(SRUserInfo["ProfileBilling"]);
            ProfileFitness = Convert.ToBoolean(SRUserInfo["ProfileFitness"]);
            #endregion
        }
        /// <summary>
        /// This undoes LogUserIn: every control that LogUserIn sets is disabled here, and so is
        /// B_ClearThumbnails. LogUserOff_Tick also calls it with a null sender, so it must not
        /// depend on its arguments.
        /// </summary>
        public void MLogOff_Click(object sender, System.EventArgs e)
        {
            // Stopping the timer first keeps it from firing again while the user is already logged
            // off. Only a later activity handler with a logged-in user turns it back on.
            LogUserOff.Enabled = false;
            bACHPrivelage = false;

            // The thumbnail handler is called directly with null sender and args.
            B_ClearThumbnails_ItemClick(null, null);
            
            #region Data Management

            M_Lockers.Enabled = false;
            M_AccessControlSettings.Enabled = false;
            m_AccessControlScans.Enabled = false;
            M_CompanyInfo.Enabled = false;
            M_Users.Enabled = false;
            M_DataConnection.Enabled = false;
            M_AutoScanMode.Enabled = false;
            M_CreateBackup.Enabled = false;
            M_Refresh.Enabled = false;
            M_RestoreBackup.Enabled = false;
            M_Options.Enabled = false;
            M_PaperBills.Enabled = false;
            M_PromotionApproval.Enabled = false;
            M_Settlement_Files.Enabled = false;
            M_Employees.Enabled = false;
            M_EmployeeTrainingSchedule.Enabled = false;
            M_Categories.Enabled = false;
            M_CategorySchedule.Enabled = false;
            M_MembershipRates.Enabled = false;
            M_Contracts.Enabled = false;
            M_PayTypes.Enabled = false;
            M_Inventory.Enabled = false;
            M_TimeClock.Enabled = false;
            M_Invoices.Enabled = false;
            M_Interests.Enabled = false;
            M_EFTACH.Enabled = false;
            m_Recurring.Enabled = false;
            M_MemberCreditActivity.Enabled = false;
            M_Promotions.Enabled = false;
            M_Tags.Enabled = false;
            M_MemberList.Enabled = false;
            M_EFTMembers.Enabled = false;
            M_SignIns.Enabled = false;
            M_MemberDueList.Enabled = false;
            M_MemberComments.Enabled = false;
            M_MemberContracts.Enabled = false;
            m_Settlements.Enabled = false;
            M_ARReports.Enabled = false;
            M_Purchases.Enabled = false;
            M_GuestPasses.Enabled = false;
            M_Payroll.Enabled = false;
            M_RosterInformation.Enabled = false;
            M_Payments.Enabled = false;
            M_Roster.Enabled = false;
            M_BarcodeLabels.Enabled = false;
            M_Statistics.Enabled = false;
            MStatSignIns.Enabled = false;
            M_StatSignIns.Enabled = false;
            M_SignInsComparisons.Enabled = false;
            M_EmailReports.Enabled = false;
            M_ReportsAdmin.Enabled = false;
            MStatNewMembers.Enabled = false;
            M_MembersNewOverall.Enabled = false;
            M_NewMembersCompare.Enabled = false;
            T_AddMember.Enabled = false;
            T_AddEmployee.Enabled = false;
            M_QuickAccess.Enabled = false;
            B_CheckOut.Enabled = false;
            T_WalkInSignIn.Enabled = false;
            T_MemberDelete.Enabled = false;
            B_ClearThumbnails.Enabled = false;

            #endregion

            // This is the same index range LogUserIn enabled, so report items below iReportKount
            // keep their state across log-in and log-off.
            for(int iReportCt = iReportKount;iReportCt < M_Report.MenuItems.Count;iReportCt ++)
                M_Report.MenuItems[iReportCt].Enabled =false;

            // The panel is hidden whether or not auto scan mode is on, unlike LogUserIn, which
            // shows it only when that mode is off.
            PMemberHolder.Visible = false;

            // The logged-off text comes from the resource manager for the current culture, not
            // from a literal.
            LblUserInfo.Text = rm.GetString("IDS_LOGGED_OFF", culture);
            LblUserInfo.ForeColor = Color.Red;
            // Clearing sUserLoggedIn is what makes every activity handler leave the LogUserOff
            // timer off until the next log-in.
            sUserLoggedIn = "";
            sPasswordLoggedIn = "";
            sFullNameLoggedIn = "";
            bAdmin = false;
            MLogOff.Enabled = false;
        }
        #endregion

        #region Barcode

        /// <summary>
        /// The label simply mirrors the scan box, so clearing the box also blanks the label.
        /// </summary>
        private void TxtScan_TextChanged(object sender, System.EventArgs e)
        {
            lblScanDisplay.Text = TxtScan.Text;
        }

        private void InactiveScan_Tick(object sender, System.EventArgs e)
        {
            // Clearing the box changes its text, which raises TextChanged, so lblScanDisplay is
            // emptied as well.
            TxtScan.Clear();
        }
        #endregion
        
        #region Auto Log Off

        /// <summary>
        /// Restart the timer to come back up later!
        /// </summary>
        private void M_File_Click(object sender, System.EventArgs e)
        {
            // Turning the timer off and on restarts its countdown from the full interval. A blank
            // or all-space user name keeps it off; otherwise the first row of the Options table
            // decides, so that table must have at least one row.
            LogUserOff.Enabled = false;
            LogUserOff.Enabled = sUserLoggedIn.Trim() == ""
                ? false
                : Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
        }

        private void PThumbnailContainer_MouseMove(
            object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            // A mouse move over the thumbnails counts as activity and restarts the countdown, by
            // the same rule as the menu click.
            LogUserOff.Enabled = false;
            LogUserOff.Enabled = sUserLoggedIn.Trim() == ""
                ? false
                : Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
        }

        /// <summary>
        /// Keypress restarts the timer too...
        /// </summary>
        private void frmMain_KeyPress(
            object sender,
            KeyPressEventArgs e)
        {
            // A key press on the form restarts the log-off countdown by the same rule.
            LogUserOff.Enabled = false;
            LogUserOff.Enabled = sUserLoggedIn.Trim() == ""
                ? false
                : Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);

        }

        /// <summary>
        /// After X we log the user off properly
        /// </summary>
        private void LogUserOff_Tick(object sender, System.EventArgs e)
        {
            // A fresh EventArgs is passed only to fill the parameter; MLogOff_Click does not use
            // it.
            EventArgs eA = new EventArgs();
            MLogOff_Click(null, eA);
        }
        #endregion

        #region Member Elements

        /// <summary>
        /// Sets the status of one member row in the cached Members table; no database call is made
        /// here.
        /// </summary>
        private void ChangeStatusofMember(string sStatus, int iMemberID)
        {
            // The filter is put on the table's shared DefaultView and left in place after return,
            // so anything bound to that view sees only this member. Example: member 42 gives
            // "MEM_ID = 42".
            DSMain.Tables["Members"].DefaultView.RowFilter = "MEM_ID = " + iMemberID.ToString();

            // Nothing changes unless exactly one row matches, so a missing id or a duplicated one
            // is ignored.
            if (DSMain.Tables["Members"].DefaultView.Count == 1)
            {
                DSMain.Tables["Members"].DefaultView[0]["Status"] = sStatus;
                // AcceptChanges marks the row unchanged, so a later adapter Update will not send
                // this status to the database.
                DSMain.Tables["Members"].DefaultView[0].Row.AcceptChanges();
            }
        }

        private void GMembers_KeyDown(object sender, KeyEventArgs e)
        {
            // Typing in the members grid counts as activity, with the same restart rule.
            LogUserOff.Enabled = false;
            LogUserOff.Enabled = sUserLoggedIn.Trim() == ""
                ? false
                : Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
        }
        #endregion    

        #region Contents 

        /// <summary>
        /// The timer is off while the log-in runs, then set from the new log-in state.
        /// </summary>
        private void LblUserInfo_Click(object sender, System.EventArgs e)
        {
            LogUserOff.Enabled = false;
            // The sender is forwarded, but the event args go to M_LogIn_Click as null.
            M_LogIn_Click(sender, null);
            LogUserOff.Enabled = sUserLoggedIn.Trim() == ""
                ? false
                : Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
        }
        #endregion

        #region Ads Data Adapters

        private void DAUsers_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
        {
            // Each row the users adapter writes is passed, by reference, to UpdateIdentity along
            // with the UserID key column name.
            UpdateIdentity("UserID", ref e);
        }
        #endregion

        #region Logs
        /// <summary>
        /// Inserts one MemberLog row stamped with the logged-in full name and the server's NOW().
        /// Errors are shown rather than thrown, so callers always carry on.
        /// </summary>
        public void MemberLogAdd(string sDescription,int iMemberID)
        {
            // The member id goes straight into the SQL text, but as an int it can only add digits.
            // The user and description go in as parameters.
            AdsCommand cmdTemp = new AdsCommand("Insert Into MemberLog (MEM_ID,UserInfo,Description,LogDate) Values (" + 
                iMemberID.ToString() + ",:UserInfo,:Description,NOW())" , MainConnection);
            DbParameter parUserInfo = cmdTemp.CreateParameter();
            parUserInfo.ParameterName = "UserInfo";
            // This is empty when nobody is logged in, or when the user row had no FirstName after
            // a log-off.
            parUserInfo.Value = sFullNameLoggedIn;
            cmdTemp.Parameters.Add(parUserInfo);
            DbParameter parDescription = cmdTemp.CreateParameter();
            parDescription.ParameterName = "Description";
            // A null description throws here, before the try block, so that exception reaches the
            // caller instead of the message box.
            parDescription.Value = sDescription.Trim();
            cmdTemp.Parameters.Add(parDescription);
            try
            {
                cmdTemp.ExecuteNonQuery();
            }
            catch (AdsException earror)
            {
                MessagesDisplay.DisplayError(earror.Message, "Ads Error", "MemberLogAdd");
            }
            catch (Exception error)
            {
                MessagesDisplay.DisplayError(error.Message, "General Error", "MemberLogAdd");
            }
            finally
            {
                // The command is disposed whether the insert worked or not.
                cmdTemp.Dispose();
            }
        }
        #endregion   
        
        #region Pay Types
        private void DAPayTypes_RowUpdated(object sender, AdsRowUpdatedEventArgs e)
        {
            // Pay type rows written by DAPayTypes go to UpdateIdentity with the PayTypeID column
            // name.
            UpdateIdentity("PayTypeID", ref e);
        }

        private void M_PayTypes_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The timer is stopped before the dialog opens, so no auto log-off can fire while
                // the pay types are being edited.
                LogUserOff.Enabled = false;
                ItemLists.FrmPaymentTypes frmPayTypes = new ItemLists.FrmPaymentTypes(DSMain, DAPayTypes);
                // The dialog is given the shared DataSet and adapter, so its edits act on DSMain's
                // tables.
                frmPayTypes.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                frmPayTypes.Dispose();
            }
            catch (AdsException error)
            {
                MessagesDisplay.DisplayError(error.Message, "Ads Error", "M_PayTypes_Click");
            }
            catch (Exception error)
            {
                MessagesDisplay.DisplayError(error.Message, "General Error", "M_PayTypes_Click");
            }
            finally
            {
                // The finally block restores the timer even when the dialog throws, using the same
                // log-in and Options rule.
                LogUserOff.Enabled = sUserLoggedIn.Trim() == ""
                    ? false
                    : Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["LogUserOff"]);
            }
        }

        #endregion       
        #region EFT and ACH  
        private void M_EFTACH_Click(object sender, EventArgs e)
        {
            // The billing form gets only the connection string, not MainConnection itself. This
            // handler leaves the LogUserOff timer as it is.
            FrmBilling frmBilling = new FrmBilling(MainConnection.ConnectionString);
            frmBilling.ShowDialog();
            frmBilling.Dispose();
        }

        #endregion  
        #region Help Menu
        private void M_MISTutorials_Click(object sender, EventArgs e)
        {            
            Global.frmOnlineVideoTutorialsBrowser frmTutorials = new Global.frmOnlineVideoTutorialsBrowser();
            // The tutorials window is shown modeless and not disposed here; closing a modeless
            // form disposes it.
            frmTutorials.Show();
        }

        private void TimeShowTutorials_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so the demo screen appears only once per run, even
            // though the dialog is modal.
            TimeShowTutorials.Enabled = false;
            FrmDemoTutorials frmDemoTut = new FrmDemoTutorials(this, "This Screen Only Shows Up At Startup With Demo");
            frmDemoTut.ShowDialog();
            frmDemoTut.Dispose();
        } 
        #endregion
    }
    #endregion
}
