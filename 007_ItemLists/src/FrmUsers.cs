/*
 * Lets an operator maintain the Users table of a DataSet that the caller owns. A grid lists user
 * name, password, first and last name and an admin flag, and dozens of checkboxes bound to the
 * same table show and edit the permission and profile-tab flags of whichever row is current. Edits
 * are written back through the caller's data adapter when the focused grid row changes, after a
 * confirmed delete, and when the form closes. A command on the caller's connection checks whether
 * another user still holds the M_Users right, and both deleting a user and unchecking that right
 * are refused when none does. Four link labels tick whole groups of flags on the current row at
 * once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MISLib;
using System.Data;
using Advantage.Data.Provider;
using DevExpress.XtraGrid.Columns;

namespace ItemLists
{
	public class FrmUsers : System.Windows.Forms.Form
	{
		#region Variables
		/// <summary>
		/// Supplied by the caller and attached to cmdValidate in the constructor; the form reads
		/// through it but never opens or closes it.
		/// </summary>
		private AdsConnection MAINCONNECTION=null;
		/// <summary>
		/// Caller's DataSet; the grid, every checkbox and every handler work on its "Users" table,
		/// so edits made here are visible to the caller without any copying step.
		/// </summary>
		private DataSet DSMain=null;
		/// <summary>
		/// Caller's adapter, used for every save of the "Users" table; its insert, update and
		/// delete commands decide what actually reaches the database.
		/// </summary>
		private AdsDataAdapter DAUsers=null;
		private DevExpress.XtraGrid.GridControl GrUsers;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewUsers;
		private DevExpress.XtraGrid.Columns.GridColumn GUserName;
		private DevExpress.XtraGrid.Columns.GridColumn GPassword;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TxtPassword;
		private DevExpress.XtraGrid.Columns.GridColumn GAdmin;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkAdmin;
		private DevExpress.XtraGrid.Columns.GridColumn GFirstName;
		private DevExpress.XtraGrid.Columns.GridColumn GLastName;
		private System.Windows.Forms.Panel panel4;
		private DevExpress.XtraEditors.CheckEdit ChkInvoices;
		private DevExpress.XtraEditors.CheckEdit ChkInventory;
		private DevExpress.XtraEditors.CheckEdit ChkMembershipRates;
		private DevExpress.XtraEditors.CheckEdit ChkUsers;
		private DevExpress.XtraEditors.CheckEdit ChkPurchaseItems;
		private System.Windows.Forms.Panel panel3;
		private DevExpress.XtraEditors.CheckEdit ChkOptions;
		private DevExpress.XtraEditors.CheckEdit ChkQuickAccess;
		private DevExpress.XtraEditors.CheckEdit ChkAddMember;
		private System.Windows.Forms.ToolBar TMainBar;
		private System.Windows.Forms.ToolBarButton T_AddMember;
		private System.Windows.Forms.ToolBarButton M_QuickAccess;
		private System.Windows.Forms.ToolBarButton B_CheckOut;
		private System.Windows.Forms.ImageList images;
		private System.Windows.Forms.Panel panel2;
		private DevExpress.XtraEditors.CheckEdit ChkAutoScanMode;
		private DevExpress.XtraEditors.CheckEdit ChkRestoreBackup;
		private DevExpress.XtraEditors.CheckEdit ChkCreateBackup;
		private DevExpress.XtraEditors.CheckEdit ChkRefresh;
		private DevExpress.XtraEditors.CheckEdit ChkDBConnection;
		private DevExpress.XtraEditors.CheckEdit ChkCompanyInformation;
		private System.Windows.Forms.Panel panel5;
		private DevExpress.XtraEditors.CheckEdit ChkNewMembersDateComparisons;
		private DevExpress.XtraEditors.CheckEdit ChkNewMembersOverallStats;
		private DevExpress.XtraEditors.CheckEdit ChkSignInsDateComparisons;
		private DevExpress.XtraEditors.CheckEdit ChkSignInOverallStats;
		private DevExpress.XtraEditors.CheckEdit ChkNewMembers;
		private DevExpress.XtraEditors.CheckEdit ChkSignIns;
		private DevExpress.XtraEditors.CheckEdit ChkStatistics;
		private DevExpress.XtraEditors.CheckEdit ChkAccountsReceivables;
		private DevExpress.XtraEditors.CheckEdit ChkMemberComments;
		private DevExpress.XtraEditors.CheckEdit ChkMembershipExpiration;
		private DevExpress.XtraEditors.CheckEdit ChkRecurringBilling;
		private DevExpress.XtraEditors.CheckEdit ChkMemberSignIns;
		private DevExpress.XtraEditors.CheckEdit ChkMemberList;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.LinkLabel lblReport;
		private System.Windows.Forms.LinkLabel lblView;
		private System.Windows.Forms.LinkLabel lblTools;
		private System.Windows.Forms.LinkLabel lblFile;
		private DevExpress.XtraEditors.CheckEdit ChkPayTypes;
		private DevExpress.XtraEditors.CheckEdit ChkCategories;
		private DevExpress.XtraEditors.CheckEdit ChkCategorySchedule;
		private DevExpress.XtraEditors.CheckEdit ChkInterests;
		private DevExpress.XtraEditors.CheckEdit ChkBarcodeLabels;
		private System.Windows.Forms.ToolBarButton T_AddEmployee;
		private DevExpress.XtraEditors.CheckEdit ChkAddEmployee;
		private DevExpress.XtraEditors.CheckEdit ChkPayroll;
		private DevExpress.XtraEditors.CheckEdit ChkEmployees;
		private DevExpress.XtraEditors.CheckEdit ChkTimeClock;
		private DevExpress.XtraEditors.CheckEdit ChkPromotionApplicator;
		private DevExpress.XtraEditors.CheckEdit ChkPromotions;
		private DevExpress.XtraEditors.CheckEdit ChkTags;
		private DevExpress.XtraEditors.CheckEdit ChkPurchases;
		private DevExpress.XtraEditors.CheckEdit ChkGuestPasses;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TxtUserName;
		private DevExpress.XtraEditors.CheckEdit ChkRosterInformation;
		private DevExpress.XtraEditors.CheckEdit ChkPayments;
		/// <summary>
		/// Counts as valid only when a different user row has M_Users = true; it gets its
		/// connection in the constructor and is disposed in FrmUsers_FormClosed.
		/// </summary>
		private Advantage.Data.Provider.AdsCommand cmdValidate;
		private DevExpress.XtraEditors.GroupControl gpMemberProfileTabs;
		private DevExpress.XtraEditors.CheckEdit ChkFitnessVisible;
		private DevExpress.XtraEditors.CheckEdit ChkBillingVisible;
		private DevExpress.XtraEditors.CheckEdit ChkMedicalVisible;
		private DevExpress.XtraEditors.CheckEdit ChkEmergencyVisible;
		private DevExpress.XtraEditors.CheckEdit ChkGeneralVisible;
		private DevExpress.XtraEditors.CheckEdit chkTrainingSchedule;
		private DevExpress.XtraEditors.CheckEdit chkDownloadSettlementFiles;
		private DevExpress.XtraEditors.CheckEdit chkSettlements;
		private System.Windows.Forms.ToolBarButton TSignInCheckout;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private DevExpress.XtraEditors.CheckEdit chkWalkInSignIn;
		private DevExpress.XtraEditors.CheckEdit chkExchargeBilling;
		private DevExpress.XtraEditors.CheckEdit chkXChargeEFTMember;
		private DevExpress.XtraEditors.CheckEdit chkPaperBills;
		private DevExpress.XtraEditors.CheckEdit chkLockers;
		private DevExpress.XtraEditors.CheckEdit chkAccessControlScans;
		private DevExpress.XtraEditors.CheckEdit chkAccessControlSettings;
		private DevExpress.XtraEditors.CheckEdit chkAccessControlVisible;
		private DevExpress.XtraEditors.CheckEdit chkEmailReports;
		private DevExpress.XtraEditors.CheckEdit ChkMemberCreditActivity;
		private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// Needs a DataSet that contains a "Users" table with every column the bindings and
		/// InitNewRow name, or binding and row setup throw.
		/// </summary>
		public FrmUsers(DataSet dsmain, AdsDataAdapter dausers, AdsConnection mainconnection)
		{
			// Must run first because every control referenced below is created here.
			InitializeComponent();
			this.DSMain=dsmain;
			this.DAUsers=dausers;
			this.MAINCONNECTION=mainconnection;

			// Grid and checkboxes both point at DSMain with the "Users" member, so the checkboxes
			// show the grid's current row, which is the row the handlers read through
			// BindingContext[DSMain,"Users"].
			this.GrUsers.DataSource=this.DSMain;
			this.GrUsers.DataMember="Users";
            GUserName.FieldName = "UserName";
			this.GPassword.FieldName="Password";
			this.GFirstName.FieldName="FirstName";
			this.GLastName.FieldName="LastName";
			this.GAdmin.FieldName="Admin";
            // Each binding pushes a column value into the checkbox's EditValue and writes the
            // checked state back into the current DataRow when the edit is ended.
            ChkCompanyInformation.DataBindings.Add("EditValue", DSMain, "Users.M_CompanyInfo");
            ChkUsers.DataBindings.Add("EditValue", DSMain, "Users.M_Users");
            ChkDBConnection.DataBindings.Add("EditValue", DSMain, "Users.M_DataConnection");
            ChkAutoScanMode.DataBindings.Add("EditValue", DSMain, "Users.M_AutoScanMode");
            ChkCreateBackup.DataBindings.Add("EditValue", DSMain, "Users.M_CreateBackup");
            ChkRefresh.DataBindings.Add("EditValue", DSMain, "Users.M_Refresh");
            ChkRestoreBackup.DataBindings.Add("EditValue", DSMain, "Users.M_RestoreBackup");
            ChkOptions.DataBindings.Add("EditValue", DSMain, "Users.M_Options");
            chkPaperBills.DataBindings.Add("EditValue", DSMain, "Users.M_PaperBills");
            ChkPromotionApplicator.DataBindings.Add("EditValue", DSMain, "Users.M_PromotionApplicator");
            chkExchargeBilling.DataBindings.Add("EditValue", DSMain, "Users.M_EFTACH");
            chkDownloadSettlementFiles.DataBindings.Add("EditValue", DSMain, "Users.M_DownloadSettleMents");
            ChkEmployees.DataBindings.Add("EditValue", DSMain, "Users.M_Employees");
            chkTrainingSchedule.DataBindings.Add("EditValue", DSMain, "Users.M_TrainingSchedule");
            ChkCategories.DataBindings.Add("EditValue", DSMain, "Users.M_Categories");
            ChkCategorySchedule.DataBindings.Add("EditValue", DSMain, "Users.M_CategorySchedules");
            ChkMembershipRates.DataBindings.Add("EditValue", DSMain, "Users.M_MembershipRates");
            ChkPayTypes.DataBindings.Add("EditValue", DSMain, "Users.M_PayTypes");
            ChkInventory.DataBindings.Add("EditValue", DSMain, "Users.M_Inventory");
            ChkInterests.DataBindings.Add("EditValue", DSMain, "Users.M_Interests");
            ChkInvoices.DataBindings.Add("EditValue", DSMain, "Users.M_Invoices");
            ChkTimeClock.DataBindings.Add("EditValue", DSMain, "Users.M_TimeClock");
            ChkRecurringBilling.DataBindings.Add("EditValue", DSMain, "Users.M_RecurringBilling");
            ChkPromotions.DataBindings.Add("EditValue", DSMain, "Users.M_Promotions");
            ChkTags.DataBindings.Add("EditValue", DSMain, "Users.M_Tags");
            ChkMemberList.DataBindings.Add("EditValue", DSMain, "Users.M_MemberList");
            chkXChargeEFTMember.DataBindings.Add("EditValue", DSMain, "Users.M_EFTMembers");
            ChkMemberSignIns.DataBindings.Add("EditValue", DSMain, "Users.M_SignIns");
            ChkMembershipExpiration.DataBindings.Add("EditValue", DSMain, "Users.M_MemberDueList");
            ChkMemberComments.DataBindings.Add("EditValue", DSMain, "Users.M_MemberComments");
            chkSettlements.DataBindings.Add("EditValue", DSMain, "Users.M_SettleMents");
            ChkAccountsReceivables.DataBindings.Add("EditValue", DSMain, "Users.M_ARReports");
            ChkPurchases.DataBindings.Add("EditValue", DSMain, "Users.M_Purchases");
            ChkGuestPasses.DataBindings.Add("EditValue", DSMain, "Users.M_GuestPasses");
            ChkPayroll.DataBindings.Add("EditValue", DSMain, "Users.M_Payroll");
            ChkBarcodeLabels.DataBindings.Add("EditValue", DSMain, "Users.M_BarcodeLabels");
            ChkStatistics.DataBindings.Add("EditValue", DSMain, "Users.M_Statistics");
            // Several of these checkboxes are hidden in the designer, yet they stay bound, so
            // their columns still follow the current row.
            ChkSignIns.DataBindings.Add("EditValue", DSMain, "Users.MStatSignIns");
            ChkSignInOverallStats.DataBindings.Add("EditValue", DSMain, "Users.M_StatSignIns");
            ChkSignInsDateComparisons.DataBindings.Add("EditValue", DSMain, "Users.M_SignInsComparisons");
            ChkNewMembers.DataBindings.Add("EditValue", DSMain, "Users.MStatNewMembers");
            ChkNewMembersOverallStats.DataBindings.Add("EditValue", DSMain, "Users.M_MembersNewOverall");
            ChkNewMembersDateComparisons.DataBindings.Add("EditValue", DSMain, "Users.M_NewMembersCompare");
            ChkAddMember.DataBindings.Add("EditValue", DSMain, "Users.T_AddMember");
            ChkQuickAccess.DataBindings.Add("EditValue", DSMain, "Users.M_QuickAccess");
            ChkPurchaseItems.DataBindings.Add("EditValue", DSMain, "Users.B_CheckOut");
            chkWalkInSignIn.DataBindings.Add("EditValue", DSMain, "Users.M_WalkInSignIns");
            ChkAddEmployee.DataBindings.Add("EditValue", DSMain, "Users.M_AddEmployee");
            ChkRosterInformation.DataBindings.Add("EditValue", DSMain, "Users.M_RosterInformation");
            ChkPayments.DataBindings.Add("EditValue", DSMain, "Users.M_Payments");
            chkLockers.DataBindings.Add("EditValue", DSMain, "Users.M_Lockers");
            chkEmailReports.DataBindings.Add("EditValue", DSMain, "Users.M_EmailReports");
            ChkMemberCreditActivity.DataBindings.Add("EditValue", DSMain, "Users.M_MemberCreditActivity");
            ChkGeneralVisible.DataBindings.Add("EditValue", DSMain, "Users.ProfileGeneral");
            ChkEmergencyVisible.DataBindings.Add("EditValue", DSMain, "Users.ProfileEmergency");
            ChkMedicalVisible.DataBindings.Add("EditValue", DSMain, "Users.ProfileMedical");
            ChkBillingVisible.DataBindings.Add("EditValue", DSMain, "Users.ProfileBilling");
            ChkFitnessVisible.DataBindings.Add("EditValue", DSMain, "Users.ProfileFitness");
            chkAccessControlVisible.DataBindings.Add("EditValue", DSMain, "Users.ProfileAccessControl");
			// The command cannot run until it has this connection; bPassValidation executes it
			// here.
			this.cmdValidate.Connection=this.MAINCONNECTION;

            chkAccessControlSettings.DataBindings.Add("EditValue", DSMain, "Users.M_AccessControlSettings");
            chkAccessControlScans.DataBindings.Add("EditValue", DSMain, "Users.M_AccessControlScans");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard designer disposal: only managed components in the container are released,
			// and only on an explicit Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemLists.FrmUsers));
            this.GrUsers = new DevExpress.XtraGrid.GridControl();
            this.ViewUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtUserName = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.GPassword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtPassword = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.GFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GAdmin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChkAdmin = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkTrainingSchedule = new DevExpress.XtraEditors.CheckEdit();
            this.ChkRosterInformation = new DevExpress.XtraEditors.CheckEdit();
            this.ChkTags = new DevExpress.XtraEditors.CheckEdit();
            this.ChkPromotions = new DevExpress.XtraEditors.CheckEdit();
            this.ChkTimeClock = new DevExpress.XtraEditors.CheckEdit();
            this.ChkEmployees = new DevExpress.XtraEditors.CheckEdit();
            this.ChkInterests = new DevExpress.XtraEditors.CheckEdit();
            this.ChkCategories = new DevExpress.XtraEditors.CheckEdit();
            this.ChkPayTypes = new DevExpress.XtraEditors.CheckEdit();
            this.ChkInvoices = new DevExpress.XtraEditors.CheckEdit();
            this.ChkInventory = new DevExpress.XtraEditors.CheckEdit();
            this.ChkMembershipRates = new DevExpress.XtraEditors.CheckEdit();
            this.ChkUsers = new DevExpress.XtraEditors.CheckEdit();
            this.ChkCategorySchedule = new DevExpress.XtraEditors.CheckEdit();
            this.ChkPurchaseItems = new DevExpress.XtraEditors.CheckEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkAccessControlSettings = new DevExpress.XtraEditors.CheckEdit();
            this.chkPaperBills = new DevExpress.XtraEditors.CheckEdit();
            this.chkExchargeBilling = new DevExpress.XtraEditors.CheckEdit();
            this.chkDownloadSettlementFiles = new DevExpress.XtraEditors.CheckEdit();
            this.ChkPromotionApplicator = new DevExpress.XtraEditors.CheckEdit();
            this.ChkOptions = new DevExpress.XtraEditors.CheckEdit();
            this.ChkQuickAccess = new DevExpress.XtraEditors.CheckEdit();
            this.ChkAddMember = new DevExpress.XtraEditors.CheckEdit();
            this.TMainBar = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.T_AddMember = new System.Windows.Forms.ToolBarButton();
            this.T_AddEmployee = new System.Windows.Forms.ToolBarButton();
            this.M_QuickAccess = new System.Windows.Forms.ToolBarButton();
            this.B_CheckOut = new System.Windows.Forms.ToolBarButton();
            this.TSignInCheckout = new System.Windows.Forms.ToolBarButton();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.ChkAutoScanMode = new DevExpress.XtraEditors.CheckEdit();
            this.ChkRestoreBackup = new DevExpress.XtraEditors.CheckEdit();
            this.ChkCreateBackup = new DevExpress.XtraEditors.CheckEdit();
            this.ChkRefresh = new DevExpress.XtraEditors.CheckEdit();
            this.ChkDBConnection = new DevExpress.XtraEditors.CheckEdit();
            this.ChkCompanyInformation = new DevExpress.XtraEditors.CheckEdit();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ChkMemberCreditActivity = new DevExpress.XtraEditors.CheckEdit();
            this.chkEmailReports = new DevExpress.XtraEditors.CheckEdit();
            this.chkAccessControlScans = new DevExpress.XtraEditors.CheckEdit();
            this.chkLockers = new DevExpress.XtraEditors.CheckEdit();
            this.chkXChargeEFTMember = new DevExpress.XtraEditors.CheckEdit();
            this.chkSettlements = new DevExpress.XtraEditors.CheckEdit();
            this.ChkPayments = new DevExpress.XtraEditors.CheckEdit();
            this.ChkGuestPasses = new DevExpress.XtraEditors.CheckEdit();
            this.ChkPurchases = new DevExpress.XtraEditors.CheckEdit();
            this.ChkPayroll = new DevExpress.XtraEditors.CheckEdit();
            this.ChkBarcodeLabels = new DevExpress.XtraEditors.CheckEdit();
            this.ChkStatistics = new DevExpress.XtraEditors.CheckEdit();
            this.ChkAccountsReceivables = new DevExpress.XtraEditors.CheckEdit();
            this.ChkMemberComments = new DevExpress.XtraEditors.CheckEdit();
            this.ChkMembershipExpiration = new DevExpress.XtraEditors.CheckEdit();
            this.ChkRecurringBilling = new DevExpress.XtraEditors.CheckEdit();
            this.ChkMemberSignIns = new DevExpress.XtraEditors.CheckEdit();
            this.ChkMemberList = new DevExpress.XtraEditors.CheckEdit();
            this.ChkNewMembersDateComparisons = new DevExpress.XtraEditors.CheckEdit();
            this.ChkNewMembersOverallStats = new DevExpress.XtraEditors.CheckEdit();
            this.ChkSignInsDateComparisons = new DevExpress.XtraEditors.CheckEdit();
            this.ChkSignInOverallStats = new DevExpress.XtraEditors.CheckEdit();
            this.ChkNewMembers = new DevExpress.XtraEditors.CheckEdit();
            this.ChkSignIns = new DevExpress.XtraEditors.CheckEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblReport = new System.Windows.Forms.LinkLabel();
            this.lblView = new System.Windows.Forms.LinkLabel();
            this.lblTools = new System.Windows.Forms.LinkLabel();
            this.lblFile = new System.Windows.Forms.LinkLabel();
            this.ChkAddEmployee = new DevExpress.XtraEditors.CheckEdit();
            this.cmdValidate = new Advantage.Data.Provider.AdsCommand();
            this.gpMemberProfileTabs = new DevExpress.XtraEditors.GroupControl();
            this.chkAccessControlVisible = new DevExpress.XtraEditors.CheckEdit();
            this.ChkFitnessVisible = new DevExpress.XtraEditors.CheckEdit();
            this.ChkBillingVisible = new DevExpress.XtraEditors.CheckEdit();
            this.ChkMedicalVisible = new DevExpress.XtraEditors.CheckEdit();
            this.ChkEmergencyVisible = new DevExpress.XtraEditors.CheckEdit();
            this.ChkGeneralVisible = new DevExpress.XtraEditors.CheckEdit();
            this.chkWalkInSignIn = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.GrUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewUsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAdmin)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkTrainingSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRosterInformation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTags.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPromotions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTimeClock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkEmployees.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkInterests.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCategories.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPayTypes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkInvoices.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkInventory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMembershipRates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkUsers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCategorySchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPurchaseItems.Properties)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAccessControlSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaperBills.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExchargeBilling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDownloadSettlementFiles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPromotionApplicator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkQuickAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAddMember.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAutoScanMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRestoreBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCreateBackup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRefresh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkDBConnection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCompanyInformation.Properties)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberCreditActivity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailReports.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAccessControlScans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXChargeEFTMember.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSettlements.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPayments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkGuestPasses.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPurchases.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPayroll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBarcodeLabels.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkStatistics.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAccountsReceivables.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMembershipExpiration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRecurringBilling.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberSignIns.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNewMembersDateComparisons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNewMembersOverallStats.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignInsDateComparisons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignInOverallStats.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNewMembers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignIns.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAddEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMemberProfileTabs)).BeginInit();
            this.gpMemberProfileTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAccessControlVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFitnessVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBillingVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMedicalVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkEmergencyVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkGeneralVisible.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWalkInSignIn.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GrUsers
            // 
            this.GrUsers.Dock = System.Windows.Forms.DockStyle.Top;
            this.GrUsers.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GrUsers.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GrUsers.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GrUsers.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GrUsers.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GrUsers.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GrUsers.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.GrUsers.EmbeddedNavigator.Name = "";
            this.GrUsers.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.GrUsers_EmbeddedNavigator_ButtonClick);
            this.GrUsers.Location = new System.Drawing.Point(0, 0);
            this.GrUsers.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GrUsers.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GrUsers.LookAndFeel.UseWindowsXPTheme = true;
            this.GrUsers.MainView = this.ViewUsers;
            this.GrUsers.Name = "GrUsers";
            this.GrUsers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ChkAdmin,
            this.TxtPassword,
            this.TxtUserName});
            this.GrUsers.Size = new System.Drawing.Size(586, 92);
            this.GrUsers.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GrUsers.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GrUsers.TabIndex = 0;
            this.GrUsers.UseEmbeddedNavigator = true;
            this.GrUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewUsers});
            // 
            // ViewUsers
            // 
            this.ViewUsers.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewUsers.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewUsers.Appearance.Empty.Options.UseBackColor = true;
            this.ViewUsers.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewUsers.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewUsers.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewUsers.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewUsers.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewUsers.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewUsers.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewUsers.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GUserName,
            this.GPassword,
            this.GFirstName,
            this.GLastName,
            this.GAdmin});
            this.ViewUsers.GridControl = this.GrUsers;
            this.ViewUsers.Name = "ViewUsers";
            this.ViewUsers.OptionsCustomization.AllowFilter = false;
            this.ViewUsers.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewUsers.OptionsView.EnableAppearanceOddRow = true;
            this.ViewUsers.OptionsView.ShowDetailButtons = false;
            this.ViewUsers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewUsers.OptionsView.ShowGroupPanel = false;
            this.ViewUsers.OptionsView.ShowHorzLines = false;
            this.ViewUsers.OptionsView.ShowIndicator = false;
            this.ViewUsers.OptionsView.ShowVertLines = false;
            this.ViewUsers.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewUsers_FocusedRowChanged);
            this.ViewUsers.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.ViewUsers_InitNewRow);
            this.ViewUsers.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewUsers_InvalidRowException);
            this.ViewUsers.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewUsers_ValidateRow);
            // 
            // GUserName
            // 
            this.GUserName.Caption = "User Name";
            this.GUserName.ColumnEdit = this.TxtUserName;
            this.GUserName.Name = "GUserName";
            this.GUserName.Visible = true;
            this.GUserName.VisibleIndex = 0;
            this.GUserName.Width = 138;
            // 
            // TxtUserName
            // 
            this.TxtUserName.AutoHeight = false;
            this.TxtUserName.MaxLength = 10;
            this.TxtUserName.Name = "TxtUserName";
            // 
            // GPassword
            // 
            this.GPassword.Caption = "Password";
            this.GPassword.ColumnEdit = this.TxtPassword;
            this.GPassword.Name = "GPassword";
            this.GPassword.Visible = true;
            this.GPassword.VisibleIndex = 1;
            this.GPassword.Width = 135;
            // 
            // TxtPassword
            // 
            this.TxtPassword.MaxLength = 15;
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.PasswordChar = '*';
            // 
            // GFirstName
            // 
            this.GFirstName.Caption = "Firstname";
            this.GFirstName.Name = "GFirstName";
            this.GFirstName.Visible = true;
            this.GFirstName.VisibleIndex = 2;
            this.GFirstName.Width = 131;
            // 
            // GLastName
            // 
            this.GLastName.Caption = "Lastname";
            this.GLastName.Name = "GLastName";
            this.GLastName.Visible = true;
            this.GLastName.VisibleIndex = 3;
            this.GLastName.Width = 132;
            // 
            // GAdmin
            // 
            this.GAdmin.Caption = "Admin";
            this.GAdmin.ColumnEdit = this.ChkAdmin;
            this.GAdmin.Name = "GAdmin";
            this.GAdmin.Visible = true;
            this.GAdmin.VisibleIndex = 4;
            this.GAdmin.Width = 46;
            // 
            // ChkAdmin
            // 
            this.ChkAdmin.AutoHeight = false;
            this.ChkAdmin.Name = "ChkAdmin";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.PaleGreen;
            this.panel4.Controls.Add(this.chkTrainingSchedule);
            this.panel4.Controls.Add(this.ChkRosterInformation);
            this.panel4.Controls.Add(this.ChkTags);
            this.panel4.Controls.Add(this.ChkPromotions);
            this.panel4.Controls.Add(this.ChkTimeClock);
            this.panel4.Controls.Add(this.ChkEmployees);
            this.panel4.Controls.Add(this.ChkInterests);
            this.panel4.Controls.Add(this.ChkCategories);
            this.panel4.Controls.Add(this.ChkPayTypes);
            this.panel4.Controls.Add(this.ChkInvoices);
            this.panel4.Controls.Add(this.ChkInventory);
            this.panel4.Controls.Add(this.ChkMembershipRates);
            this.panel4.Controls.Add(this.ChkUsers);
            this.panel4.Controls.Add(this.ChkCategorySchedule);
            this.panel4.Location = new System.Drawing.Point(256, 124);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(160, 296);
            this.panel4.TabIndex = 4;
            // 
            // chkTrainingSchedule
            // 
            this.chkTrainingSchedule.Location = new System.Drawing.Point(8, 44);
            this.chkTrainingSchedule.Name = "chkTrainingSchedule";
            this.chkTrainingSchedule.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkTrainingSchedule.Properties.Appearance.Options.UseBackColor = true;
            this.chkTrainingSchedule.Properties.Caption = "Training Schedule";
            this.chkTrainingSchedule.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkTrainingSchedule.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkTrainingSchedule.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkTrainingSchedule.Size = new System.Drawing.Size(120, 18);
            this.chkTrainingSchedule.TabIndex = 2;
            // 
            // ChkRosterInformation
            // 
            this.ChkRosterInformation.Location = new System.Drawing.Point(8, 264);
            this.ChkRosterInformation.Name = "ChkRosterInformation";
            this.ChkRosterInformation.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkRosterInformation.Properties.Appearance.Options.UseBackColor = true;
            this.ChkRosterInformation.Properties.Caption = "Roster Information";
            this.ChkRosterInformation.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkRosterInformation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkRosterInformation.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkRosterInformation.Size = new System.Drawing.Size(120, 18);
            this.ChkRosterInformation.TabIndex = 13;
            // 
            // ChkTags
            // 
            this.ChkTags.Location = new System.Drawing.Point(8, 244);
            this.ChkTags.Name = "ChkTags";
            this.ChkTags.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkTags.Properties.Appearance.Options.UseBackColor = true;
            this.ChkTags.Properties.Caption = "Tags";
            this.ChkTags.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkTags.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkTags.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkTags.Size = new System.Drawing.Size(96, 18);
            this.ChkTags.TabIndex = 12;
            // 
            // ChkPromotions
            // 
            this.ChkPromotions.Location = new System.Drawing.Point(8, 224);
            this.ChkPromotions.Name = "ChkPromotions";
            this.ChkPromotions.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkPromotions.Properties.Appearance.Options.UseBackColor = true;
            this.ChkPromotions.Properties.Caption = "Promotions";
            this.ChkPromotions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkPromotions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkPromotions.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkPromotions.Size = new System.Drawing.Size(96, 18);
            this.ChkPromotions.TabIndex = 11;
            // 
            // ChkTimeClock
            // 
            this.ChkTimeClock.Location = new System.Drawing.Point(8, 204);
            this.ChkTimeClock.Name = "ChkTimeClock";
            this.ChkTimeClock.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkTimeClock.Properties.Appearance.Options.UseBackColor = true;
            this.ChkTimeClock.Properties.Caption = "Time Clock";
            this.ChkTimeClock.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkTimeClock.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkTimeClock.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkTimeClock.Size = new System.Drawing.Size(96, 18);
            this.ChkTimeClock.TabIndex = 10;
            // 
            // ChkEmployees
            // 
            this.ChkEmployees.Location = new System.Drawing.Point(8, 24);
            this.ChkEmployees.Name = "ChkEmployees";
            this.ChkEmployees.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkEmployees.Properties.Appearance.Options.UseBackColor = true;
            this.ChkEmployees.Properties.Caption = "Employees";
            this.ChkEmployees.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkEmployees.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkEmployees.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkEmployees.Size = new System.Drawing.Size(120, 18);
            this.ChkEmployees.TabIndex = 1;
            // 
            // ChkInterests
            // 
            this.ChkInterests.Location = new System.Drawing.Point(8, 164);
            this.ChkInterests.Name = "ChkInterests";
            this.ChkInterests.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkInterests.Properties.Appearance.Options.UseBackColor = true;
            this.ChkInterests.Properties.Caption = "Interests";
            this.ChkInterests.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkInterests.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkInterests.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkInterests.Size = new System.Drawing.Size(96, 18);
            this.ChkInterests.TabIndex = 8;
            // 
            // ChkCategories
            // 
            this.ChkCategories.Location = new System.Drawing.Point(8, 64);
            this.ChkCategories.Name = "ChkCategories";
            this.ChkCategories.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkCategories.Properties.Appearance.Options.UseBackColor = true;
            this.ChkCategories.Properties.Caption = "Memberships";
            this.ChkCategories.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkCategories.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkCategories.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkCategories.Size = new System.Drawing.Size(120, 18);
            this.ChkCategories.TabIndex = 3;
            // 
            // ChkPayTypes
            // 
            this.ChkPayTypes.Location = new System.Drawing.Point(8, 124);
            this.ChkPayTypes.Name = "ChkPayTypes";
            this.ChkPayTypes.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkPayTypes.Properties.Appearance.Options.UseBackColor = true;
            this.ChkPayTypes.Properties.Caption = "Pay Types";
            this.ChkPayTypes.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkPayTypes.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkPayTypes.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkPayTypes.Size = new System.Drawing.Size(88, 18);
            this.ChkPayTypes.TabIndex = 6;
            // 
            // ChkInvoices
            // 
            this.ChkInvoices.Location = new System.Drawing.Point(8, 184);
            this.ChkInvoices.Name = "ChkInvoices";
            this.ChkInvoices.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkInvoices.Properties.Appearance.Options.UseBackColor = true;
            this.ChkInvoices.Properties.Caption = "Invoices";
            this.ChkInvoices.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkInvoices.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkInvoices.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkInvoices.Size = new System.Drawing.Size(75, 18);
            this.ChkInvoices.TabIndex = 9;
            // 
            // ChkInventory
            // 
            this.ChkInventory.Location = new System.Drawing.Point(8, 144);
            this.ChkInventory.Name = "ChkInventory";
            this.ChkInventory.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkInventory.Properties.Appearance.Options.UseBackColor = true;
            this.ChkInventory.Properties.Caption = "Inventory";
            this.ChkInventory.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkInventory.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkInventory.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkInventory.Size = new System.Drawing.Size(96, 18);
            this.ChkInventory.TabIndex = 7;
            // 
            // ChkMembershipRates
            // 
            this.ChkMembershipRates.Location = new System.Drawing.Point(8, 104);
            this.ChkMembershipRates.Name = "ChkMembershipRates";
            this.ChkMembershipRates.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkMembershipRates.Properties.Appearance.Options.UseBackColor = true;
            this.ChkMembershipRates.Properties.Caption = "Membership Rates";
            this.ChkMembershipRates.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkMembershipRates.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkMembershipRates.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkMembershipRates.Size = new System.Drawing.Size(120, 18);
            this.ChkMembershipRates.TabIndex = 5;
            // 
            // ChkUsers
            // 
            this.ChkUsers.Location = new System.Drawing.Point(8, 4);
            this.ChkUsers.Name = "ChkUsers";
            this.ChkUsers.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkUsers.Properties.Appearance.Options.UseBackColor = true;
            this.ChkUsers.Properties.Caption = "Users";
            this.ChkUsers.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkUsers.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkUsers.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkUsers.Size = new System.Drawing.Size(88, 18);
            this.ChkUsers.TabIndex = 0;
            this.ChkUsers.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ChkUsers_EditValueChanging);
            // 
            // ChkCategorySchedule
            // 
            this.ChkCategorySchedule.Location = new System.Drawing.Point(8, 84);
            this.ChkCategorySchedule.Name = "ChkCategorySchedule";
            this.ChkCategorySchedule.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkCategorySchedule.Properties.Appearance.Options.UseBackColor = true;
            this.ChkCategorySchedule.Properties.Caption = "Membership Schedules";
            this.ChkCategorySchedule.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkCategorySchedule.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkCategorySchedule.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkCategorySchedule.Size = new System.Drawing.Size(144, 18);
            this.ChkCategorySchedule.TabIndex = 4;
            // 
            // ChkPurchaseItems
            // 
            this.ChkPurchaseItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkPurchaseItems.Location = new System.Drawing.Point(316, 545);
            this.ChkPurchaseItems.Name = "ChkPurchaseItems";
            this.ChkPurchaseItems.Properties.Caption = "";
            this.ChkPurchaseItems.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkPurchaseItems.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkPurchaseItems.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkPurchaseItems.Size = new System.Drawing.Size(16, 18);
            this.ChkPurchaseItems.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.PaleGreen;
            this.panel3.Controls.Add(this.chkAccessControlSettings);
            this.panel3.Controls.Add(this.chkPaperBills);
            this.panel3.Controls.Add(this.chkExchargeBilling);
            this.panel3.Controls.Add(this.chkDownloadSettlementFiles);
            this.panel3.Controls.Add(this.ChkPromotionApplicator);
            this.panel3.Controls.Add(this.ChkOptions);
            this.panel3.Location = new System.Drawing.Point(154, 124);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(94, 216);
            this.panel3.TabIndex = 3;
            // 
            // chkAccessControlSettings
            // 
            this.chkAccessControlSettings.Location = new System.Drawing.Point(8, 134);
            this.chkAccessControlSettings.Name = "chkAccessControlSettings";
            this.chkAccessControlSettings.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkAccessControlSettings.Properties.Appearance.Options.UseBackColor = true;
            this.chkAccessControlSettings.Properties.Appearance.Options.UseTextOptions = true;
            this.chkAccessControlSettings.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkAccessControlSettings.Properties.AutoHeight = false;
            this.chkAccessControlSettings.Properties.Caption = "Access Control Settings";
            this.chkAccessControlSettings.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkAccessControlSettings.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkAccessControlSettings.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkAccessControlSettings.Size = new System.Drawing.Size(78, 55);
            this.chkAccessControlSettings.TabIndex = 4;
            // 
            // chkPaperBills
            // 
            this.chkPaperBills.Location = new System.Drawing.Point(8, 66);
            this.chkPaperBills.Name = "chkPaperBills";
            this.chkPaperBills.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkPaperBills.Properties.Appearance.Options.UseBackColor = true;
            this.chkPaperBills.Properties.AutoHeight = false;
            this.chkPaperBills.Properties.Caption = "Paper Bills";
            this.chkPaperBills.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkPaperBills.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkPaperBills.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkPaperBills.Size = new System.Drawing.Size(72, 19);
            this.chkPaperBills.TabIndex = 2;
            this.chkPaperBills.ToolTip = "Options/Preferences";
            // 
            // chkExchargeBilling
            // 
            this.chkExchargeBilling.Location = new System.Drawing.Point(8, 43);
            this.chkExchargeBilling.Name = "chkExchargeBilling";
            this.chkExchargeBilling.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkExchargeBilling.Properties.Appearance.Options.UseBackColor = true;
            this.chkExchargeBilling.Properties.AutoHeight = false;
            this.chkExchargeBilling.Properties.Caption = "Billing";
            this.chkExchargeBilling.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkExchargeBilling.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkExchargeBilling.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkExchargeBilling.Size = new System.Drawing.Size(72, 19);
            this.chkExchargeBilling.TabIndex = 1;
            this.chkExchargeBilling.ToolTip = "X Charge Billing";
            // 
            // chkDownloadSettlementFiles
            // 
            this.chkDownloadSettlementFiles.Location = new System.Drawing.Point(8, 85);
            this.chkDownloadSettlementFiles.Name = "chkDownloadSettlementFiles";
            this.chkDownloadSettlementFiles.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkDownloadSettlementFiles.Properties.Appearance.Options.UseBackColor = true;
            this.chkDownloadSettlementFiles.Properties.Appearance.Options.UseTextOptions = true;
            this.chkDownloadSettlementFiles.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.chkDownloadSettlementFiles.Properties.AutoHeight = false;
            this.chkDownloadSettlementFiles.Properties.Caption = "Download Settlement Files";
            this.chkDownloadSettlementFiles.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkDownloadSettlementFiles.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkDownloadSettlementFiles.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkDownloadSettlementFiles.Size = new System.Drawing.Size(80, 48);
            this.chkDownloadSettlementFiles.TabIndex = 3;
            // 
            // ChkPromotionApplicator
            // 
            this.ChkPromotionApplicator.Location = new System.Drawing.Point(8, 4);
            this.ChkPromotionApplicator.Name = "ChkPromotionApplicator";
            this.ChkPromotionApplicator.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkPromotionApplicator.Properties.Appearance.Options.UseBackColor = true;
            this.ChkPromotionApplicator.Properties.Appearance.Options.UseTextOptions = true;
            this.ChkPromotionApplicator.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ChkPromotionApplicator.Properties.AutoHeight = false;
            this.ChkPromotionApplicator.Properties.Caption = "Promotion Applicator";
            this.ChkPromotionApplicator.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkPromotionApplicator.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkPromotionApplicator.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkPromotionApplicator.Size = new System.Drawing.Size(80, 36);
            this.ChkPromotionApplicator.TabIndex = 0;
            this.ChkPromotionApplicator.ToolTip = "Options/Preferences";
            // 
            // ChkOptions
            // 
            this.ChkOptions.Location = new System.Drawing.Point(8, 191);
            this.ChkOptions.Name = "ChkOptions";
            this.ChkOptions.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkOptions.Properties.Appearance.Options.UseBackColor = true;
            this.ChkOptions.Properties.AutoHeight = false;
            this.ChkOptions.Properties.Caption = "Options";
            this.ChkOptions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkOptions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkOptions.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkOptions.Size = new System.Drawing.Size(72, 19);
            this.ChkOptions.TabIndex = 5;
            this.ChkOptions.ToolTip = "Options/Preferences";
            // 
            // ChkQuickAccess
            // 
            this.ChkQuickAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkQuickAccess.Location = new System.Drawing.Point(212, 545);
            this.ChkQuickAccess.Name = "ChkQuickAccess";
            this.ChkQuickAccess.Properties.Caption = "";
            this.ChkQuickAccess.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkQuickAccess.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkQuickAccess.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkQuickAccess.Size = new System.Drawing.Size(16, 18);
            this.ChkQuickAccess.TabIndex = 9;
            // 
            // ChkAddMember
            // 
            this.ChkAddMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkAddMember.Location = new System.Drawing.Point(10, 545);
            this.ChkAddMember.Name = "ChkAddMember";
            this.ChkAddMember.Properties.Caption = "";
            this.ChkAddMember.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkAddMember.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkAddMember.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkAddMember.Size = new System.Drawing.Size(16, 18);
            this.ChkAddMember.TabIndex = 7;
            // 
            // TMainBar
            // 
            this.TMainBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.TMainBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.T_AddMember,
            this.T_AddEmployee,
            this.M_QuickAccess,
            this.B_CheckOut,
            this.TSignInCheckout});
            this.TMainBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TMainBar.DropDownArrows = true;
            this.TMainBar.Enabled = false;
            this.TMainBar.ImageList = this.images;
            this.TMainBar.Location = new System.Drawing.Point(0, 540);
            this.TMainBar.Name = "TMainBar";
            this.TMainBar.ShowToolTips = true;
            this.TMainBar.Size = new System.Drawing.Size(586, 28);
            this.TMainBar.TabIndex = 6;
            this.TMainBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            // 
            // T_AddMember
            // 
            this.T_AddMember.ImageIndex = 0;
            this.T_AddMember.Name = "T_AddMember";
            this.T_AddMember.Text = "Add Member";
            this.T_AddMember.ToolTipText = "Add Member";
            // 
            // T_AddEmployee
            // 
            this.T_AddEmployee.ImageIndex = 1;
            this.T_AddEmployee.Name = "T_AddEmployee";
            this.T_AddEmployee.Text = "Add Employee";
            this.T_AddEmployee.ToolTipText = "Add Employee";
            // 
            // M_QuickAccess
            // 
            this.M_QuickAccess.ImageIndex = 2;
            this.M_QuickAccess.Name = "M_QuickAccess";
            this.M_QuickAccess.Text = "Quick Access";
            // 
            // B_CheckOut
            // 
            this.B_CheckOut.ImageIndex = 3;
            this.B_CheckOut.Name = "B_CheckOut";
            this.B_CheckOut.Text = "Purchase Items";
            this.B_CheckOut.ToolTipText = "Purchase Items";
            // 
            // TSignInCheckout
            // 
            this.TSignInCheckout.ImageIndex = 4;
            this.TSignInCheckout.Name = "TSignInCheckout";
            this.TSignInCheckout.Text = "Walk-In Sign In";
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.images.Images.SetKeyName(4, "vcard_edit.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.PaleGreen;
            this.panel2.Controls.Add(this.ChkAutoScanMode);
            this.panel2.Controls.Add(this.ChkRestoreBackup);
            this.panel2.Controls.Add(this.ChkCreateBackup);
            this.panel2.Controls.Add(this.ChkRefresh);
            this.panel2.Controls.Add(this.ChkDBConnection);
            this.panel2.Controls.Add(this.ChkCompanyInformation);
            this.panel2.Location = new System.Drawing.Point(0, 124);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(144, 128);
            this.panel2.TabIndex = 2;
            // 
            // ChkAutoScanMode
            // 
            this.ChkAutoScanMode.Location = new System.Drawing.Point(8, 99);
            this.ChkAutoScanMode.Name = "ChkAutoScanMode";
            this.ChkAutoScanMode.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkAutoScanMode.Properties.Appearance.Options.UseBackColor = true;
            this.ChkAutoScanMode.Properties.Caption = "Auto Scan Mode";
            this.ChkAutoScanMode.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkAutoScanMode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkAutoScanMode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkAutoScanMode.Size = new System.Drawing.Size(112, 18);
            this.ChkAutoScanMode.TabIndex = 5;
            // 
            // ChkRestoreBackup
            // 
            this.ChkRestoreBackup.Location = new System.Drawing.Point(8, 80);
            this.ChkRestoreBackup.Name = "ChkRestoreBackup";
            this.ChkRestoreBackup.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkRestoreBackup.Properties.Appearance.Options.UseBackColor = true;
            this.ChkRestoreBackup.Properties.Caption = "Restore Backup";
            this.ChkRestoreBackup.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkRestoreBackup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkRestoreBackup.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkRestoreBackup.Size = new System.Drawing.Size(112, 18);
            this.ChkRestoreBackup.TabIndex = 4;
            // 
            // ChkCreateBackup
            // 
            this.ChkCreateBackup.Location = new System.Drawing.Point(8, 61);
            this.ChkCreateBackup.Name = "ChkCreateBackup";
            this.ChkCreateBackup.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkCreateBackup.Properties.Appearance.Options.UseBackColor = true;
            this.ChkCreateBackup.Properties.Caption = "Create Backup";
            this.ChkCreateBackup.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkCreateBackup.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkCreateBackup.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkCreateBackup.Size = new System.Drawing.Size(112, 18);
            this.ChkCreateBackup.TabIndex = 3;
            // 
            // ChkRefresh
            // 
            this.ChkRefresh.Location = new System.Drawing.Point(8, 42);
            this.ChkRefresh.Name = "ChkRefresh";
            this.ChkRefresh.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkRefresh.Properties.Appearance.Options.UseBackColor = true;
            this.ChkRefresh.Properties.Caption = "Refresh";
            this.ChkRefresh.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkRefresh.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkRefresh.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkRefresh.Size = new System.Drawing.Size(75, 18);
            this.ChkRefresh.TabIndex = 2;
            // 
            // ChkDBConnection
            // 
            this.ChkDBConnection.Location = new System.Drawing.Point(8, 23);
            this.ChkDBConnection.Name = "ChkDBConnection";
            this.ChkDBConnection.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkDBConnection.Properties.Appearance.Options.UseBackColor = true;
            this.ChkDBConnection.Properties.Caption = "DataBase Connection";
            this.ChkDBConnection.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkDBConnection.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkDBConnection.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkDBConnection.Size = new System.Drawing.Size(136, 18);
            this.ChkDBConnection.TabIndex = 1;
            // 
            // ChkCompanyInformation
            // 
            this.ChkCompanyInformation.Location = new System.Drawing.Point(8, 4);
            this.ChkCompanyInformation.Name = "ChkCompanyInformation";
            this.ChkCompanyInformation.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkCompanyInformation.Properties.Appearance.Options.UseBackColor = true;
            this.ChkCompanyInformation.Properties.Caption = "Company Information";
            this.ChkCompanyInformation.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkCompanyInformation.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkCompanyInformation.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkCompanyInformation.Size = new System.Drawing.Size(136, 18);
            this.ChkCompanyInformation.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.PaleGreen;
            this.panel5.Controls.Add(this.ChkMemberCreditActivity);
            this.panel5.Controls.Add(this.chkEmailReports);
            this.panel5.Controls.Add(this.chkAccessControlScans);
            this.panel5.Controls.Add(this.chkLockers);
            this.panel5.Controls.Add(this.chkSettlements);
            this.panel5.Controls.Add(this.ChkPayments);
            this.panel5.Controls.Add(this.ChkGuestPasses);
            this.panel5.Controls.Add(this.ChkPurchases);
            this.panel5.Controls.Add(this.ChkPayroll);
            this.panel5.Controls.Add(this.ChkBarcodeLabels);
            this.panel5.Controls.Add(this.ChkStatistics);
            this.panel5.Controls.Add(this.ChkAccountsReceivables);
            this.panel5.Controls.Add(this.ChkMemberComments);
            this.panel5.Controls.Add(this.ChkMembershipExpiration);
            this.panel5.Controls.Add(this.ChkRecurringBilling);
            this.panel5.Controls.Add(this.ChkMemberSignIns);
            this.panel5.Controls.Add(this.ChkMemberList);
            this.panel5.Location = new System.Drawing.Point(424, 124);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(160, 414);
            this.panel5.TabIndex = 0;
            // 
            // ChkMemberCreditActivity
            // 
            this.ChkMemberCreditActivity.Location = new System.Drawing.Point(8, 87);
            this.ChkMemberCreditActivity.Name = "ChkMemberCreditActivity";
            this.ChkMemberCreditActivity.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkMemberCreditActivity.Properties.Appearance.Options.UseBackColor = true;
            this.ChkMemberCreditActivity.Properties.Caption = "Member Credit Activity";
            this.ChkMemberCreditActivity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkMemberCreditActivity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkMemberCreditActivity.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkMemberCreditActivity.Size = new System.Drawing.Size(144, 18);
            this.ChkMemberCreditActivity.TabIndex = 17;
            // 
            // chkEmailReports
            // 
            this.chkEmailReports.Location = new System.Drawing.Point(8, 306);
            this.chkEmailReports.Name = "chkEmailReports";
            this.chkEmailReports.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkEmailReports.Properties.Appearance.Options.UseBackColor = true;
            this.chkEmailReports.Properties.Caption = "Email Reports";
            this.chkEmailReports.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkEmailReports.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkEmailReports.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkEmailReports.Size = new System.Drawing.Size(136, 18);
            this.chkEmailReports.TabIndex = 16;
            // 
            // chkAccessControlScans
            // 
            this.chkAccessControlScans.Location = new System.Drawing.Point(8, 287);
            this.chkAccessControlScans.Name = "chkAccessControlScans";
            this.chkAccessControlScans.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkAccessControlScans.Properties.Appearance.Options.UseBackColor = true;
            this.chkAccessControlScans.Properties.Caption = "Access Control Scans";
            this.chkAccessControlScans.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkAccessControlScans.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkAccessControlScans.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkAccessControlScans.Size = new System.Drawing.Size(136, 18);
            this.chkAccessControlScans.TabIndex = 14;
            // 
            // chkLockers
            // 
            this.chkLockers.Location = new System.Drawing.Point(8, 267);
            this.chkLockers.Name = "chkLockers";
            this.chkLockers.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkLockers.Properties.Appearance.Options.UseBackColor = true;
            this.chkLockers.Properties.Caption = "Lockers";
            this.chkLockers.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkLockers.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkLockers.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkLockers.Size = new System.Drawing.Size(136, 18);
            this.chkLockers.TabIndex = 13;
            // 
            // chkXChargeEFTMember
            // 
            this.chkXChargeEFTMember.Location = new System.Drawing.Point(166, 458);
            this.chkXChargeEFTMember.Name = "chkXChargeEFTMember";
            this.chkXChargeEFTMember.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkXChargeEFTMember.Properties.Appearance.Options.UseBackColor = true;
            this.chkXChargeEFTMember.Properties.Caption = "XCharge EFT Members";
            this.chkXChargeEFTMember.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkXChargeEFTMember.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkXChargeEFTMember.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkXChargeEFTMember.Size = new System.Drawing.Size(148, 18);
            this.chkXChargeEFTMember.TabIndex = 1;
            this.chkXChargeEFTMember.Visible = false;
            // 
            // chkSettlements
            // 
            this.chkSettlements.Location = new System.Drawing.Point(8, 127);
            this.chkSettlements.Name = "chkSettlements";
            this.chkSettlements.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.chkSettlements.Properties.Appearance.Options.UseBackColor = true;
            this.chkSettlements.Properties.Caption = "Settlements";
            this.chkSettlements.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkSettlements.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkSettlements.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkSettlements.Size = new System.Drawing.Size(136, 18);
            this.chkSettlements.TabIndex = 6;
            // 
            // ChkPayments
            // 
            this.ChkPayments.Location = new System.Drawing.Point(8, 186);
            this.ChkPayments.Name = "ChkPayments";
            this.ChkPayments.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkPayments.Properties.Appearance.Options.UseBackColor = true;
            this.ChkPayments.Properties.Caption = "Payments";
            this.ChkPayments.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkPayments.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkPayments.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkPayments.Size = new System.Drawing.Size(136, 18);
            this.ChkPayments.TabIndex = 9;
            // 
            // ChkGuestPasses
            // 
            this.ChkGuestPasses.Location = new System.Drawing.Point(8, 206);
            this.ChkGuestPasses.Name = "ChkGuestPasses";
            this.ChkGuestPasses.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkGuestPasses.Properties.Appearance.Options.UseBackColor = true;
            this.ChkGuestPasses.Properties.Caption = "Guest Passes";
            this.ChkGuestPasses.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkGuestPasses.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkGuestPasses.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkGuestPasses.Size = new System.Drawing.Size(136, 18);
            this.ChkGuestPasses.TabIndex = 10;
            // 
            // ChkPurchases
            // 
            this.ChkPurchases.Location = new System.Drawing.Point(8, 166);
            this.ChkPurchases.Name = "ChkPurchases";
            this.ChkPurchases.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkPurchases.Properties.Appearance.Options.UseBackColor = true;
            this.ChkPurchases.Properties.Caption = "Purchases";
            this.ChkPurchases.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkPurchases.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkPurchases.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkPurchases.Size = new System.Drawing.Size(136, 18);
            this.ChkPurchases.TabIndex = 8;
            // 
            // ChkPayroll
            // 
            this.ChkPayroll.Location = new System.Drawing.Point(8, 226);
            this.ChkPayroll.Name = "ChkPayroll";
            this.ChkPayroll.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkPayroll.Properties.Appearance.Options.UseBackColor = true;
            this.ChkPayroll.Properties.Caption = "Payroll";
            this.ChkPayroll.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkPayroll.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkPayroll.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkPayroll.Size = new System.Drawing.Size(136, 18);
            this.ChkPayroll.TabIndex = 11;
            // 
            // ChkBarcodeLabels
            // 
            this.ChkBarcodeLabels.Location = new System.Drawing.Point(8, 246);
            this.ChkBarcodeLabels.Name = "ChkBarcodeLabels";
            this.ChkBarcodeLabels.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkBarcodeLabels.Properties.Appearance.Options.UseBackColor = true;
            this.ChkBarcodeLabels.Properties.Caption = "Barcode Labels";
            this.ChkBarcodeLabels.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkBarcodeLabels.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkBarcodeLabels.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkBarcodeLabels.Size = new System.Drawing.Size(136, 18);
            this.ChkBarcodeLabels.TabIndex = 12;
            // 
            // ChkStatistics
            // 
            this.ChkStatistics.Location = new System.Drawing.Point(8, 326);
            this.ChkStatistics.Name = "ChkStatistics";
            this.ChkStatistics.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkStatistics.Properties.Appearance.Options.UseBackColor = true;
            this.ChkStatistics.Properties.Caption = "Statistics";
            this.ChkStatistics.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkStatistics.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkStatistics.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkStatistics.Size = new System.Drawing.Size(136, 18);
            this.ChkStatistics.TabIndex = 15;
            // 
            // ChkAccountsReceivables
            // 
            this.ChkAccountsReceivables.Location = new System.Drawing.Point(8, 146);
            this.ChkAccountsReceivables.Name = "ChkAccountsReceivables";
            this.ChkAccountsReceivables.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkAccountsReceivables.Properties.Appearance.Options.UseBackColor = true;
            this.ChkAccountsReceivables.Properties.Caption = "Accounts Receivables";
            this.ChkAccountsReceivables.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkAccountsReceivables.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkAccountsReceivables.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkAccountsReceivables.Size = new System.Drawing.Size(136, 18);
            this.ChkAccountsReceivables.TabIndex = 7;
            // 
            // ChkMemberComments
            // 
            this.ChkMemberComments.Location = new System.Drawing.Point(8, 107);
            this.ChkMemberComments.Name = "ChkMemberComments";
            this.ChkMemberComments.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkMemberComments.Properties.Appearance.Options.UseBackColor = true;
            this.ChkMemberComments.Properties.Caption = "Member Comments";
            this.ChkMemberComments.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkMemberComments.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkMemberComments.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkMemberComments.Size = new System.Drawing.Size(136, 18);
            this.ChkMemberComments.TabIndex = 5;
            // 
            // ChkMembershipExpiration
            // 
            this.ChkMembershipExpiration.Location = new System.Drawing.Point(8, 68);
            this.ChkMembershipExpiration.Name = "ChkMembershipExpiration";
            this.ChkMembershipExpiration.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkMembershipExpiration.Properties.Appearance.Options.UseBackColor = true;
            this.ChkMembershipExpiration.Properties.Caption = "Membership Expiration";
            this.ChkMembershipExpiration.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkMembershipExpiration.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkMembershipExpiration.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkMembershipExpiration.Size = new System.Drawing.Size(144, 18);
            this.ChkMembershipExpiration.TabIndex = 4;
            // 
            // ChkRecurringBilling
            // 
            this.ChkRecurringBilling.Location = new System.Drawing.Point(8, 26);
            this.ChkRecurringBilling.Name = "ChkRecurringBilling";
            this.ChkRecurringBilling.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkRecurringBilling.Properties.Appearance.Options.UseBackColor = true;
            this.ChkRecurringBilling.Properties.Caption = "Contracts/Billing";
            this.ChkRecurringBilling.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkRecurringBilling.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkRecurringBilling.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkRecurringBilling.Size = new System.Drawing.Size(148, 18);
            this.ChkRecurringBilling.TabIndex = 2;
            // 
            // ChkMemberSignIns
            // 
            this.ChkMemberSignIns.Location = new System.Drawing.Point(8, 48);
            this.ChkMemberSignIns.Name = "ChkMemberSignIns";
            this.ChkMemberSignIns.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkMemberSignIns.Properties.Appearance.Options.UseBackColor = true;
            this.ChkMemberSignIns.Properties.Caption = "Member Sign-Ins";
            this.ChkMemberSignIns.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkMemberSignIns.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkMemberSignIns.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkMemberSignIns.Size = new System.Drawing.Size(136, 18);
            this.ChkMemberSignIns.TabIndex = 3;
            // 
            // ChkMemberList
            // 
            this.ChkMemberList.Location = new System.Drawing.Point(8, 4);
            this.ChkMemberList.Name = "ChkMemberList";
            this.ChkMemberList.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkMemberList.Properties.Appearance.Options.UseBackColor = true;
            this.ChkMemberList.Properties.Caption = "Member List";
            this.ChkMemberList.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkMemberList.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkMemberList.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkMemberList.Size = new System.Drawing.Size(136, 18);
            this.ChkMemberList.TabIndex = 0;
            // 
            // ChkNewMembersDateComparisons
            // 
            this.ChkNewMembersDateComparisons.Location = new System.Drawing.Point(274, 522);
            this.ChkNewMembersDateComparisons.Name = "ChkNewMembersDateComparisons";
            this.ChkNewMembersDateComparisons.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkNewMembersDateComparisons.Properties.Appearance.Options.UseBackColor = true;
            this.ChkNewMembersDateComparisons.Properties.Caption = "Date Comparisons";
            this.ChkNewMembersDateComparisons.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkNewMembersDateComparisons.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkNewMembersDateComparisons.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkNewMembersDateComparisons.Size = new System.Drawing.Size(120, 18);
            this.ChkNewMembersDateComparisons.TabIndex = 19;
            this.ChkNewMembersDateComparisons.Visible = false;
            // 
            // ChkNewMembersOverallStats
            // 
            this.ChkNewMembersOverallStats.Location = new System.Drawing.Point(214, 510);
            this.ChkNewMembersOverallStats.Name = "ChkNewMembersOverallStats";
            this.ChkNewMembersOverallStats.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkNewMembersOverallStats.Properties.Appearance.Options.UseBackColor = true;
            this.ChkNewMembersOverallStats.Properties.Caption = "Overall Stats";
            this.ChkNewMembersOverallStats.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkNewMembersOverallStats.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkNewMembersOverallStats.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkNewMembersOverallStats.Size = new System.Drawing.Size(104, 18);
            this.ChkNewMembersOverallStats.TabIndex = 18;
            this.ChkNewMembersOverallStats.Visible = false;
            // 
            // ChkSignInsDateComparisons
            // 
            this.ChkSignInsDateComparisons.Location = new System.Drawing.Point(262, 478);
            this.ChkSignInsDateComparisons.Name = "ChkSignInsDateComparisons";
            this.ChkSignInsDateComparisons.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkSignInsDateComparisons.Properties.Appearance.Options.UseBackColor = true;
            this.ChkSignInsDateComparisons.Properties.Caption = "Date Comparisons";
            this.ChkSignInsDateComparisons.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkSignInsDateComparisons.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkSignInsDateComparisons.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkSignInsDateComparisons.Size = new System.Drawing.Size(120, 18);
            this.ChkSignInsDateComparisons.TabIndex = 16;
            this.ChkSignInsDateComparisons.Visible = false;
            // 
            // ChkSignInOverallStats
            // 
            this.ChkSignInOverallStats.Location = new System.Drawing.Point(264, 454);
            this.ChkSignInOverallStats.Name = "ChkSignInOverallStats";
            this.ChkSignInOverallStats.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkSignInOverallStats.Properties.Appearance.Options.UseBackColor = true;
            this.ChkSignInOverallStats.Properties.Caption = "Overall Stats";
            this.ChkSignInOverallStats.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkSignInOverallStats.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkSignInOverallStats.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkSignInOverallStats.Size = new System.Drawing.Size(104, 18);
            this.ChkSignInOverallStats.TabIndex = 15;
            this.ChkSignInOverallStats.Visible = false;
            // 
            // ChkNewMembers
            // 
            this.ChkNewMembers.Location = new System.Drawing.Point(272, 500);
            this.ChkNewMembers.Name = "ChkNewMembers";
            this.ChkNewMembers.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkNewMembers.Properties.Appearance.Options.UseBackColor = true;
            this.ChkNewMembers.Properties.Caption = "New Members";
            this.ChkNewMembers.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkNewMembers.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkNewMembers.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkNewMembers.Size = new System.Drawing.Size(100, 18);
            this.ChkNewMembers.TabIndex = 17;
            this.ChkNewMembers.Visible = false;
            // 
            // ChkSignIns
            // 
            this.ChkSignIns.Location = new System.Drawing.Point(262, 430);
            this.ChkSignIns.Name = "ChkSignIns";
            this.ChkSignIns.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.ChkSignIns.Properties.Appearance.Options.UseBackColor = true;
            this.ChkSignIns.Properties.Caption = "Sign-Ins";
            this.ChkSignIns.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkSignIns.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkSignIns.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkSignIns.Size = new System.Drawing.Size(100, 18);
            this.ChkSignIns.TabIndex = 14;
            this.ChkSignIns.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblReport);
            this.panel1.Controls.Add(this.lblView);
            this.panel1.Controls.Add(this.lblTools);
            this.panel1.Controls.Add(this.lblFile);
            this.panel1.Location = new System.Drawing.Point(0, 92);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 32);
            this.panel1.TabIndex = 1;
            // 
            // lblReport
            // 
            this.lblReport.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReport.LinkColor = System.Drawing.Color.MediumBlue;
            this.lblReport.Location = new System.Drawing.Point(408, 8);
            this.lblReport.Name = "lblReport";
            this.lblReport.Size = new System.Drawing.Size(176, 16);
            this.lblReport.TabIndex = 3;
            this.lblReport.TabStop = true;
            this.lblReport.Text = "REPORTS";
            this.lblReport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblReport_LinkClicked);
            // 
            // lblView
            // 
            this.lblView.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblView.LinkColor = System.Drawing.Color.MediumBlue;
            this.lblView.Location = new System.Drawing.Point(256, 8);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(144, 16);
            this.lblView.TabIndex = 2;
            this.lblView.TabStop = true;
            this.lblView.Text = "VIEW";
            this.lblView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblView_LinkClicked);
            // 
            // lblTools
            // 
            this.lblTools.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTools.LinkColor = System.Drawing.Color.MediumBlue;
            this.lblTools.Location = new System.Drawing.Point(154, 8);
            this.lblTools.Name = "lblTools";
            this.lblTools.Size = new System.Drawing.Size(94, 16);
            this.lblTools.TabIndex = 1;
            this.lblTools.TabStop = true;
            this.lblTools.Text = "TOOLS";
            this.lblTools.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTools.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTools_LinkClicked);
            // 
            // lblFile
            // 
            this.lblFile.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFile.LinkColor = System.Drawing.Color.MediumBlue;
            this.lblFile.Location = new System.Drawing.Point(0, 8);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(152, 16);
            this.lblFile.TabIndex = 0;
            this.lblFile.TabStop = true;
            this.lblFile.Text = "FILE";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFile_LinkClicked);
            // 
            // ChkAddEmployee
            // 
            this.ChkAddEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkAddEmployee.Location = new System.Drawing.Point(108, 545);
            this.ChkAddEmployee.Name = "ChkAddEmployee";
            this.ChkAddEmployee.Properties.Caption = "";
            this.ChkAddEmployee.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkAddEmployee.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkAddEmployee.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkAddEmployee.Size = new System.Drawing.Size(16, 18);
            this.ChkAddEmployee.TabIndex = 8;
            // 
            // cmdValidate
            // 
            this.cmdValidate.CommandText = "select * from users where M_Users = true and UserID <>  :UserID;";
            this.cmdValidate.Parameters.Add(new Advantage.Data.Provider.AdsParameter("UserID", System.Data.DbType.String, -1));
            // 
            // gpMemberProfileTabs
            // 
            this.gpMemberProfileTabs.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.gpMemberProfileTabs.Appearance.Options.UseBackColor = true;
            this.gpMemberProfileTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.gpMemberProfileTabs.Controls.Add(this.chkAccessControlVisible);
            this.gpMemberProfileTabs.Controls.Add(this.ChkFitnessVisible);
            this.gpMemberProfileTabs.Controls.Add(this.ChkBillingVisible);
            this.gpMemberProfileTabs.Controls.Add(this.ChkMedicalVisible);
            this.gpMemberProfileTabs.Controls.Add(this.ChkEmergencyVisible);
            this.gpMemberProfileTabs.Controls.Add(this.ChkGeneralVisible);
            this.gpMemberProfileTabs.Location = new System.Drawing.Point(8, 344);
            this.gpMemberProfileTabs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gpMemberProfileTabs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gpMemberProfileTabs.LookAndFeel.UseWindowsXPTheme = true;
            this.gpMemberProfileTabs.Name = "gpMemberProfileTabs";
            this.gpMemberProfileTabs.Size = new System.Drawing.Size(148, 178);
            this.gpMemberProfileTabs.TabIndex = 0;
            this.gpMemberProfileTabs.Text = "Member Profile Tabs";
            // 
            // chkAccessControlVisible
            // 
            this.chkAccessControlVisible.Location = new System.Drawing.Point(26, 75);
            this.chkAccessControlVisible.Name = "chkAccessControlVisible";
            this.chkAccessControlVisible.Properties.Caption = "Access Control";
            this.chkAccessControlVisible.Size = new System.Drawing.Size(94, 18);
            this.chkAccessControlVisible.TabIndex = 2;
            // 
            // ChkFitnessVisible
            // 
            this.ChkFitnessVisible.Location = new System.Drawing.Point(26, 144);
            this.ChkFitnessVisible.Name = "ChkFitnessVisible";
            this.ChkFitnessVisible.Properties.Caption = "Fitness";
            this.ChkFitnessVisible.Size = new System.Drawing.Size(75, 18);
            this.ChkFitnessVisible.TabIndex = 5;
            // 
            // ChkBillingVisible
            // 
            this.ChkBillingVisible.Location = new System.Drawing.Point(26, 52);
            this.ChkBillingVisible.Name = "ChkBillingVisible";
            this.ChkBillingVisible.Properties.Caption = "Billing";
            this.ChkBillingVisible.Size = new System.Drawing.Size(75, 18);
            this.ChkBillingVisible.TabIndex = 1;
            // 
            // ChkMedicalVisible
            // 
            this.ChkMedicalVisible.Location = new System.Drawing.Point(26, 121);
            this.ChkMedicalVisible.Name = "ChkMedicalVisible";
            this.ChkMedicalVisible.Properties.Caption = "Medical";
            this.ChkMedicalVisible.Size = new System.Drawing.Size(75, 18);
            this.ChkMedicalVisible.TabIndex = 4;
            // 
            // ChkEmergencyVisible
            // 
            this.ChkEmergencyVisible.Location = new System.Drawing.Point(26, 98);
            this.ChkEmergencyVisible.Name = "ChkEmergencyVisible";
            this.ChkEmergencyVisible.Properties.Caption = "Emergency";
            this.ChkEmergencyVisible.Size = new System.Drawing.Size(75, 18);
            this.ChkEmergencyVisible.TabIndex = 3;
            // 
            // ChkGeneralVisible
            // 
            this.ChkGeneralVisible.Location = new System.Drawing.Point(26, 29);
            this.ChkGeneralVisible.Name = "ChkGeneralVisible";
            this.ChkGeneralVisible.Properties.Caption = "General";
            this.ChkGeneralVisible.Size = new System.Drawing.Size(75, 18);
            this.ChkGeneralVisible.TabIndex = 0;
            // 
            // chkWalkInSignIn
            // 
            this.chkWalkInSignIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkWalkInSignIn.Location = new System.Drawing.Point(425, 545);
            this.chkWalkInSignIn.Name = "chkWalkInSignIn";
            this.chkWalkInSignIn.Properties.Caption = "";
            this.chkWalkInSignIn.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.chkWalkInSignIn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chkWalkInSignIn.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.chkWalkInSignIn.Size = new System.Drawing.Size(16, 18);
            this.chkWalkInSignIn.TabIndex = 12;
            // 
            // FrmUsers
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(586, 568);
            this.Controls.Add(this.chkWalkInSignIn);
            this.Controls.Add(this.gpMemberProfileTabs);
            this.Controls.Add(this.ChkAddEmployee);
            this.Controls.Add(this.ChkPurchaseItems);
            this.Controls.Add(this.chkXChargeEFTMember);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.ChkQuickAccess);
            this.Controls.Add(this.ChkAddMember);
            this.Controls.Add(this.ChkNewMembersOverallStats);
            this.Controls.Add(this.ChkNewMembersDateComparisons);
            this.Controls.Add(this.TMainBar);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ChkNewMembers);
            this.Controls.Add(this.ChkSignInsDateComparisons);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.ChkSignInOverallStats);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GrUsers);
            this.Controls.Add(this.ChkSignIns);
            this.Controls.Add(this.panel4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUsers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Users";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmUsers_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUsers_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.GrUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewUsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAdmin)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkTrainingSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRosterInformation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTags.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPromotions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTimeClock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkEmployees.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkInterests.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCategories.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPayTypes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkInvoices.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkInventory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMembershipRates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkUsers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCategorySchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPurchaseItems.Properties)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAccessControlSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPaperBills.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExchargeBilling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDownloadSettlementFiles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPromotionApplicator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkQuickAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAddMember.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkAutoScanMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRestoreBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCreateBackup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRefresh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkDBConnection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkCompanyInformation.Properties)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberCreditActivity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmailReports.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAccessControlScans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLockers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkXChargeEFTMember.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSettlements.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPayments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkGuestPasses.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPurchases.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkPayroll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBarcodeLabels.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkStatistics.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAccountsReceivables.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMembershipExpiration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRecurringBilling.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberSignIns.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNewMembersDateComparisons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNewMembersOverallStats.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignInsDateComparisons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignInOverallStats.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkNewMembers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignIns.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkAddEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gpMemberProfileTabs)).EndInit();
            this.gpMemberProfileTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAccessControlVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFitnessVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBillingVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMedicalVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkEmergencyVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkGeneralVisible.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWalkInSignIn.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

		/// <summary>
		/// Commits pending edits and saves before the form goes away; any failure keeps the form
		/// open so the user's changes are not lost silently.
		/// </summary>
		private void FrmUsers_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Pushes the value from an active cell editor into the row; without this, a cell
				// still being typed in would be skipped by the save.
				this.ViewUsers.CloseEditor();
				// UpdateCurrentRow returns false when ViewUsers_ValidateRow rejects the row (for
				// example a blank user name), and the close is then cancelled.
				e.Cancel=!this.ViewUsers.UpdateCurrentRow();
				// Ends the pending edit that the checkbox bindings hold on the current row, so
				// their values are in the DataRow before HasChanges is checked.
				this.BindingContext[this.DSMain,"Users"].EndCurrentEdit();
				// The three checks together save only when some row was added, changed or deleted,
				// so a form closed without edits makes no database call.
				if(this.DSMain.HasChanges(DataRowState.Added) ||
					this.DSMain.HasChanges(DataRowState.Modified) ||
					this.DSMain.HasChanges(DataRowState.Deleted))this.DAUsers.Update(this.DSMain,"Users");
			}
			catch(Exception ex)
			{
				// Database or adapter errors are reported as text and the close is cancelled, so
				// the pending changes remain in DSMain.
				MessageBox.Show(ex.Message);
				e.Cancel=true;
			}			
		}

		/// <summary>
		/// Gives a new grid row its defaults: admin off, empty password, every menu and report
		/// right off and every member-profile tab visible. Each column named here must exist in the
		/// Users table, or the DataRow indexer throws.
		/// </summary>
		private void ViewUsers_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			DataRow row=this.ViewUsers.GetDataRow(e.RowHandle);
			row["Admin"]=false;
			row["Password"]="";
            row["M_CompanyInfo"] = false;
            row["M_Users"] = false;
            row["M_DataConnection"] = false;
            row["M_AutoScanMode"] = false;
            row["M_CreateBackup"] = false;
            row["M_Refresh"] = false;
            row["M_RestoreBackup"] = false;
            row["M_AccessControlSettings"] = false;
            row["M_Options"] = false;
            row["M_PromotionApplicator"] = false;
            row["M_PaperBills"] = false;
            row["M_Users"] = false;
            row["M_Employees"] = false;
            row["M_TrainingSchedule"] = false;
            row["M_Categories"] = false;
            row["M_CategorySchedules"] = false;
            row["M_MembershipRates"] = false;
            row["M_Contracts"] = false;
            row["M_PayTypes"] = false;
            row["M_Inventory"] = false;
            row["M_Interests"] = false;
            row["M_Invoices"] = false;
            row["M_TimeClock"] = false;
            row["M_EFTACH"] = false;
            row["M_Promotions"] = false;
            row["M_Tags"] = false;
            row["M_RosterInformation"] = false;
            row["M_MemberList"] = false;
            row["M_MemberContracts"] = false;
            row["M_EFTMembers"] = false;
            row["M_SignIns"] = false;
            row["M_MemberDueList"] = false;
            row["M_MemberComments"] = false;
            row["M_ARReports"] = false;
            row["M_Purchases"] = false;
            row["M_GuestPasses"] = false;
            row["M_Payroll"] = false;
            row["M_Statistics"] = false;
            row["M_BarcodeLabels"] = false;
            row["M_Statistics"] = false;
            row["MStatSignIns"] = false;
            row["M_StatSignIns"] = false;
            row["M_SignInsComparisons"] = false;
            row["MStatNewMembers"] = false;
            row["M_DailyRoster"] = false;
            row["M_Payments"] = false;
            row["M_MembersNewOverall"] = false;
            row["M_NewMembersCompare"] = false;
            row["T_AddMember"] = false;
            row["M_AddEmployee"] = false;
            row["M_QuickAccess"] = false;
            row["B_CheckOut"] = false;
            row["M_WalkInSignIns"] = false;
            row["M_TrainingSchedule"] = false;
            row["M_DownloadSettleMents"] = false;
            row["M_RecurringBilling"] = false;
            row["M_SettleMents"] = false;
            row["M_Lockers"] = false;
            row["M_AccessControlScans"] = false;
            row["M_EmailReports"] = false;
            row["M_MemberCreditActivity"] = false;
            // Profile tabs start visible (true), unlike the rights above, which all start off.
            row["ProfileGeneral"] = true;
            row["ProfileEmergency"] = true;
            row["ProfileMedical"] = true;
            row["ProfileBilling"] = true;
            row["ProfileFitness"] = true;
            row["ProfileAccessControl"] = true;

            
			// Refreshing the CurrencyManager makes the bound checkboxes redisplay the new row's
			// default values instead of the previously current row's.
			CurrencyManager cm=(CurrencyManager)this.BindingContext[this.DSMain,"Users"];
			cm.Refresh();
		}

		/// <summary>
		/// Saves on every row change, so each user's edits reach the database as soon as the
		/// operator moves to another row.
		/// </summary>
		private void ViewUsers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Same commit order as on closing: editor value first, then the row edit, then the
			// adapter update; the result of UpdateCurrentRow is ignored here.
			this.ViewUsers.CloseEditor();
			this.ViewUsers.UpdateCurrentRow();
			if(this.DSMain.HasChanges(DataRowState.Added) ||
				this.DSMain.HasChanges(DataRowState.Modified) ||
				this.DSMain.HasChanges(DataRowState.Deleted))this.DAUsers.Update(this.DSMain,"Users");
		}

		/// <summary>
		/// FILE link: grants every right shown in the first checkbox panel to the current user row.
		/// </summary>
		private void lblFile_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Current is the row the checkboxes show; setting the columns through the DataRowView
			// starts an edit on that row.
			DataRowView rv=(DataRowView)this.BindingContext[this.DSMain,"Users"].Current;
			rv["M_CompanyInfo"]=true;
			rv["M_DataConnection"]=true;
			rv["M_AutoScanMode"]=true;
			rv["M_CreateBackup"]=true;
			rv["M_Refresh"]=true;
			rv["M_RestoreBackup"]=true;
			// Ends the edit so the new values land in the DataRow and the bound checkboxes
			// refresh; nothing is saved to the database until the next row change or close.
			this.BindingContext[this.DSMain,"Users"].EndCurrentEdit();
		}

		/// <summary>
		/// TOOLS link: grants the tool rights of the second panel, including the access-control
		/// settings and billing flags, to the current row.
		/// </summary>
		private void lblTools_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DataRowView rv=(DataRowView)this.BindingContext[this.DSMain,"Users"].Current;
			rv["M_AccessControlSettings"]=true;
			rv["M_Options"]=true;
			rv["M_PromotionApplicator"]=true;
			rv["M_DownloadSettleMents"]=true;
			rv["M_PaperBills"]=true;
			rv["M_EFTACH"]=true;
			this.BindingContext[this.DSMain,"Users"].EndCurrentEdit();
		}

		/// <summary>
		/// VIEW link: grants the list-maintenance rights of the third panel; M_Contracts has no
		/// bound checkbox, so that change shows only in the data.
		/// </summary>
		private void lblView_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DataRowView rv=(DataRowView)this.BindingContext[this.DSMain,"Users"].Current;
			rv["M_Users"]=true;
			rv["M_Employees"]=true;
			rv["M_TrainingSchedule"]=true;
			rv["M_Categories"]=true;
			rv["M_CategorySchedules"]=true;
			rv["M_MembershipRates"]=true;
			rv["M_Contracts"]=true;
			rv["M_PayTypes"]=true;
			rv["M_Inventory"]=true;
			rv["M_Interests"]=true;
			rv["M_Invoices"]=true;
			rv["M_TimeClock"]=true;
			rv["M_Promotions"]=true;
			rv["M_Tags"]=true;
			rv["M_RosterInformation"]=true;
			this.BindingContext[this.DSMain,"Users"].EndCurrentEdit();
		}

		/// <summary>
		/// REPORTS link: grants every report right, including the statistics flags whose checkboxes
		/// are hidden and M_DailyRoster, which no checkbox binds.
		/// </summary>
		private void lblReport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			DataRowView rv=(DataRowView)this.BindingContext[this.DSMain,"Users"].Current;
			rv["M_AccessControlScans"]=true;
			rv["M_MemberCreditActivity"]=true;
			rv["M_MemberList"]=true;
			rv["M_EFTMembers"]=true;
			rv["M_RecurringBilling"]=true;
			rv["M_SignIns"]=true;
			rv["M_MemberDueList"]=true;
			rv["M_MemberComments"]=true;
			rv["M_SettleMents"]=true;
			rv["M_ARReports"]=true;
			rv["M_Purchases"]=true;
			rv["M_GuestPasses"]=true;
			rv["M_Payroll"]=true;
			rv["M_BarcodeLabels"]=true;
			rv["M_Statistics"]=true;
			rv["MStatSignIns"]=true;
			rv["M_StatSignIns"]=true;
			rv["M_SignInsComparisons"]=true;
			rv["MStatNewMembers"]=true;
			rv["M_MembersNewOverall"]=true;
			rv["M_NewMembersCompare"]=true;
            rv["M_DailyRoster"] = true;
            rv["M_Payments"] = true;
      rv["M_Lockers"]=true;
      rv["M_EmailReports"]=true;
			this.BindingContext[this.DSMain,"Users"].EndCurrentEdit();
		}

        /// <summary>
        /// With NoAction the grid shows no dialog of its own for a row rejected in
        /// ViewUsers_ValidateRow; the column error set there is the only message, and the row stays
        /// in edit.
        /// </summary>
        private void ViewUsers_InvalidRowException(Object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        /// <summary>
        /// Rejects a row whose UserName is null, DBNull, empty or only spaces; for example "   "
        /// trims to "" and is refused, while "ann" passes.
        /// </summary>
        private void ViewUsers_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.ViewUsers as DevExpress.XtraGrid.Views.Grid.GridView;
            // Clears errors left by an earlier failed attempt so that a corrected row shows no
            // stale message.
            view.ClearColumnErrors();
            // Looks the column up by its field name, UserName, which the constructor assigned to
            // GUserName.
            DevExpress.XtraGrid.Columns.GridColumn fCol = view.Columns["UserName"];
            object fValue = view.GetRowCellValue(e.RowHandle, fCol);
            // Both null and DBNull count as missing, because a new row's cell can hold either
            // before the user types.
            bool fNullValue = (fValue == DBNull.Value) || (fValue == null);
            if (!fNullValue)
                fNullValue = (fValue.ToString().Trim() == "");
            if (fNullValue)
            {
                e.Valid = false;
                view.SetColumnError(fCol, "User Name must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
                return;
            }            
        }

		/// <summary>
		/// Takes over the navigator's Remove button; other buttons keep the grid's default
		/// behaviour.
		/// </summary>
		private void GrUsers_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			if(e.Button.ButtonType==DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				// Refuses to delete the only row left, so the table never becomes empty through
				// this button.
				if(this.ViewUsers.RowCount > 1)
				{
					DataRow dr=this.ViewUsers.GetDataRow(this.ViewUsers.FocusedRowHandle);
					// Deletion goes ahead only when another user holds the M_Users right. For
					// example, with user 1 (M_Users true) and user 2 (false), deleting 2 passes
					// because user 1 qualifies, while deleting 1 is refused.
					if(bPassValidation(Convert.ToInt32(dr["UserID"])))
					{
						if(MessageBox.Show("Delete Current Selected User?","Confirm Delete",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
						{
							// Marks the row deleted; the following adapter update sends the delete
							// and any other pending edits at once.
							dr.Delete();
							if(this.DSMain.HasChanges(DataRowState.Added) ||
								this.DSMain.HasChanges(DataRowState.Modified) ||
								this.DSMain.HasChanges(DataRowState.Deleted))this.DAUsers.Update(this.DSMain,"Users");
						}
					}
					else MessageBox.Show("Cannot delete user because MIS requires at least one user with <USER> rights.","MIS",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					// Drops the local reference only; the row itself still lives in DSMain.
					dr=null;
				}
				else MessageBox.Show("Cannot delete user because MIS requires at least one user.","MIS",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				// Marks the click handled so the grid does not run its own remove after this code
				// has deleted the row or refused.
				e.Handled=true;
			}
		}

		/// <summary>
		/// Returns true when at least one user other than iUserID has M_Users = true; only HasRows
		/// is read, so the number of such users does not matter.
		/// </summary>
		private bool bPassValidation(int iUserID)
		{
			bool bValidUser=false;
			// The shared command is reused for each check, so only its parameter value changes
			// between calls.
			this.cmdValidate.Parameters["UserID"].Value=iUserID;
			AdsDataReader adr=this.cmdValidate.ExecuteReader();
			bValidUser=adr.HasRows;
			// The reader is closed before returning so the caller's connection is free for the
			// adapter updates that follow a successful check.
			adr.Close();
			adr=null;
			return bValidUser;
		}

		/// <summary>
		/// Runs after FrmUsers_Closing has saved; once the command is disposed and cleared,
		/// bPassValidation cannot be called again on this form.
		/// </summary>
		private void FrmUsers_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			this.cmdValidate.Dispose();
			this.cmdValidate=null;
		}

		/// <summary>
		/// Stops the operator from removing the M_Users right from the last user who holds it, and
		/// cancels the checkbox change before it reaches the row.
		/// </summary>
		private void ChkUsers_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Only acts when the checkbox has focus, so values pushed in by data binding while
			// moving between rows are never blocked or questioned.
			if(this.ChkUsers.ContainsFocus)
			{
				// Checking the box can never leave the table without a user holding the right, so
				// only a change to false is tested.
				if(!Convert.ToBoolean(e.NewValue))
				{
					DataRow dr=this.ViewUsers.GetDataRow(this.ViewUsers.FocusedRowHandle);
					// Same rule as for deletion: if user 3 is current and no other row has M_Users
					// = true, the check fails and the box stays ticked.
					if(!bPassValidation(Convert.ToInt32(dr["UserID"])))
					{
						MessageBox.Show("Cannot uncheck 'Users' option because MIS requires at least one user with <USER> rights.","MIS",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						e.Cancel=true;
					}
				}
			}
		}

    }
}
