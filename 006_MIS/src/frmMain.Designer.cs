namespace MIS
{
    partial class frmMain
    {
        // Controls for the three handlers that frmMain's code holds but no declared control
        // raised: the toolbar's Delete Member button, the Member Contracts report item and the
        // search tip button beside the search box.
        private System.Windows.Forms.ToolBarButton T_MemberDelete;
        private System.Windows.Forms.MenuItem M_MemberContracts;
        private DevExpress.XtraEditors.SimpleButton btnSearch;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.M_File = new System.Windows.Forms.MenuItem();
            this.M_CompanyInfo = new System.Windows.Forms.MenuItem();
            this.M_DataConnection = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.M_AutoScanMode = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.M_CreateBackup = new System.Windows.Forms.MenuItem();
            this.M_RestoreBackup = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.M_Refresh = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.M_LogIn = new System.Windows.Forms.MenuItem();
            this.MLogOff = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.M_Exit = new System.Windows.Forms.MenuItem();
            this.M_Tools = new System.Windows.Forms.MenuItem();
            this.M_AccessControlSettings = new System.Windows.Forms.MenuItem();
            this.M_Options = new System.Windows.Forms.MenuItem();
            this.M_PromotionApproval = new System.Windows.Forms.MenuItem();
            this.M_Settlement_Files = new System.Windows.Forms.MenuItem();
            this.M_PaperBills = new System.Windows.Forms.MenuItem();
            this.M_EFTACH = new System.Windows.Forms.MenuItem();
            this.M_View = new System.Windows.Forms.MenuItem();
            this.M_Users = new System.Windows.Forms.MenuItem();
            this.M_Employees = new System.Windows.Forms.MenuItem();
            this.M_EmployeeTrainingSchedule = new System.Windows.Forms.MenuItem();
            this.M_Categories = new System.Windows.Forms.MenuItem();
            this.M_CategorySchedule = new System.Windows.Forms.MenuItem();
            this.M_MembershipRates = new System.Windows.Forms.MenuItem();
            this.M_Contracts = new System.Windows.Forms.MenuItem();
            this.M_PayTypes = new System.Windows.Forms.MenuItem();
            this.M_Inventory = new System.Windows.Forms.MenuItem();
            this.M_Interests = new System.Windows.Forms.MenuItem();
            this.M_Invoices = new System.Windows.Forms.MenuItem();
            this.M_TimeClock = new System.Windows.Forms.MenuItem();
            this.M_Promotions = new System.Windows.Forms.MenuItem();
            this.M_Tags = new System.Windows.Forms.MenuItem();
            this.M_RosterInformation = new System.Windows.Forms.MenuItem();
            this.M_Report = new System.Windows.Forms.MenuItem();
            this.m_AccessControlScans = new System.Windows.Forms.MenuItem();
            this.M_MemberCreditActivity = new System.Windows.Forms.MenuItem();
            this.M_MemberList = new System.Windows.Forms.MenuItem();
            this.M_EFTMembers = new System.Windows.Forms.MenuItem();
            this.m_Recurring = new System.Windows.Forms.MenuItem();
            this.M_SignIns = new System.Windows.Forms.MenuItem();
            this.M_MemberDueList = new System.Windows.Forms.MenuItem();
            this.M_MemberComments = new System.Windows.Forms.MenuItem();
            this.M_MemberContracts = new System.Windows.Forms.MenuItem();
            this.m_Settlements = new System.Windows.Forms.MenuItem();
            this.M_ARReports = new System.Windows.Forms.MenuItem();
            this.M_Purchases = new System.Windows.Forms.MenuItem();
            this.M_GuestPasses = new System.Windows.Forms.MenuItem();
            this.M_Payroll = new System.Windows.Forms.MenuItem();
            this.M_BarcodeLabels = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.M_Statistics = new System.Windows.Forms.MenuItem();
            this.MStatSignIns = new System.Windows.Forms.MenuItem();
            this.M_StatSignIns = new System.Windows.Forms.MenuItem();
            this.M_SignInsComparisons = new System.Windows.Forms.MenuItem();
            this.MStatNewMembers = new System.Windows.Forms.MenuItem();
            this.M_MembersNewOverall = new System.Windows.Forms.MenuItem();
            this.M_NewMembersCompare = new System.Windows.Forms.MenuItem();
            this.M_Roster = new System.Windows.Forms.MenuItem();
            this.M_Payments = new System.Windows.Forms.MenuItem();
            this.M_Lockers = new System.Windows.Forms.MenuItem();
            this.M_EmailReports = new System.Windows.Forms.MenuItem();
            this.M_ReportsAdmin = new System.Windows.Forms.MenuItem();
            this.M_Help = new System.Windows.Forms.MenuItem();
            this.M_MISTutorials = new System.Windows.Forms.MenuItem();
            this.miMISHelp = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.M_EnterLicense = new System.Windows.Forms.MenuItem();
            this.M_MISAbout = new System.Windows.Forms.MenuItem();
            this.MenuAutoThumbnail = new System.Windows.Forms.ContextMenu();
            this.MenuOpenProfile = new System.Windows.Forms.MenuItem();
            this.MCancelSignIN = new System.Windows.Forms.MenuItem();
            this.TMainBar = new System.Windows.Forms.ToolBar();
            this.T_AddMember = new System.Windows.Forms.ToolBarButton();
            this.T_AddEmployee = new System.Windows.Forms.ToolBarButton();
            this.M_QuickAccess = new System.Windows.Forms.ToolBarButton();
            this.B_CheckOut = new System.Windows.Forms.ToolBarButton();
            this.T_WalkInSignIn = new System.Windows.Forms.ToolBarButton();
            this.B_ClearThumbnails = new System.Windows.Forms.ToolBarButton();
            this.T_MemberDelete = new System.Windows.Forms.ToolBarButton();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBannerMessage = new System.Windows.Forms.Label();
            this.lblScanDisplay = new System.Windows.Forms.Label();
            this.TxtScan = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LblUserInfo = new System.Windows.Forms.Label();
            this.LblAutoScanDisplay = new System.Windows.Forms.Label();
            this.lblTimeClock = new System.Windows.Forms.Label();
            this.lblHourly = new System.Windows.Forms.Label();
            this.lblWalkInHourly = new System.Windows.Forms.Label();
            this.lblWebPage = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.LblVersion = new System.Windows.Forms.Label();
            this.PThumbnailContainer = new System.Windows.Forms.Panel();
            this.PMemberHolder = new System.Windows.Forms.Panel();
            this.GSearchBy = new DevExpress.XtraEditors.RadioGroup();
            this.lblSearch = new System.Windows.Forms.Label();
            this.TxtSearch = new DevExpress.XtraEditors.TextEdit();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.lblFilter = new System.Windows.Forms.Label();
            this.CmbFilter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.CmbTag = new DevExpress.XtraEditors.ComboBoxEdit();
            this.GMembers = new DevExpress.XtraGrid.GridControl();
            this.ViewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GMemberID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.TimeCheckDates = new System.Windows.Forms.Timer(this.components);
            this.InactiveScan = new System.Windows.Forms.Timer(this.components);
            this.LogUserOff = new System.Windows.Forms.Timer(this.components);
            this.TimeShowTutorials = new System.Windows.Forms.Timer(this.components);
            this.OpenFile = new System.Windows.Forms.OpenFileDialog();
            this.SaveFile = new System.Windows.Forms.SaveFileDialog();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.MainConnection = new Advantage.Data.Provider.AdsConnection();
            this.DACompany = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.DAOptions = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.DAMembers = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.DAMembershipsHeader = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.DAMembershipsDetail = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.DACategorySchedule = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand6 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand6 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand6 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand6 = new Advantage.Data.Provider.AdsCommand();
            this.DAContracts = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.DAInventory = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand8 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand8 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand8 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand8 = new Advantage.Data.Provider.AdsCommand();
            this.DAUsers = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand9 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand9 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand9 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand9 = new Advantage.Data.Provider.AdsCommand();
            this.DAPayTypes = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand10 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand10 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand10 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand10 = new Advantage.Data.Provider.AdsCommand();
            this.DAInterests = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand11 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand11 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand11 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand11 = new Advantage.Data.Provider.AdsCommand();
            this.DAEmployees = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand12 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand12 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand12 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand12 = new Advantage.Data.Provider.AdsCommand();
            this.DATags = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand13 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand13 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand13 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand13 = new Advantage.Data.Provider.AdsCommand();
            this.DAClockedIn = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand14 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand14 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand14 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand14 = new Advantage.Data.Provider.AdsCommand();
            this.DATimeClock = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand12 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand10 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand9 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand11 = new Advantage.Data.Provider.AdsCommand();
            this.DAFingerPrints = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand8 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand6 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.DAEmployeeFingerPrints = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.PMemberHolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GSearchBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GMembers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_File,
            this.M_Tools,
            this.M_View,
            this.M_Report,
            this.M_Help});
            // 
            // M_File
            // 
            this.M_File.Index = 0;
            this.M_File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_CompanyInfo,
            this.M_DataConnection,
            this.menuItem12,
            this.M_AutoScanMode,
            this.menuItem13,
            this.M_CreateBackup,
            this.M_RestoreBackup,
            this.menuItem14,
            this.M_Refresh,
            this.menuItem15,
            this.M_LogIn,
            this.MLogOff,
            this.menuItem1,
            this.M_Exit});
            this.M_File.Text = "&File";
            this.M_File.Click += new System.EventHandler(this.M_File_Click);
            // 
            // M_CompanyInfo
            // 
            this.M_CompanyInfo.Index = 0;
            this.M_CompanyInfo.Text = "Company Info";
            this.M_CompanyInfo.Click += new System.EventHandler(this.M_CompanyInfo_ItemClick);
            // 
            // M_DataConnection
            // 
            this.M_DataConnection.Index = 1;
            this.M_DataConnection.Text = "Database Connection";
            this.M_DataConnection.Click += new System.EventHandler(this.M_DataConnection_ItemClick);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 2;
            this.menuItem12.Text = "-";
            // 
            // M_AutoScanMode
            // 
            this.M_AutoScanMode.Index = 3;
            this.M_AutoScanMode.Text = "Auto Scan Mode";
            this.M_AutoScanMode.Click += new System.EventHandler(this.M_AutoScanMode_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 4;
            this.menuItem13.Text = "-";
            // 
            // M_CreateBackup
            // 
            this.M_CreateBackup.Index = 5;
            this.M_CreateBackup.Text = "Create Backup";
            this.M_CreateBackup.Click += new System.EventHandler(this.M_CreateBackup_ItemClick);
            // 
            // M_RestoreBackup
            // 
            this.M_RestoreBackup.Index = 6;
            this.M_RestoreBackup.Text = "Restore Backup";
            this.M_RestoreBackup.Click += new System.EventHandler(this.M_RestoreBackup_ItemClick);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 7;
            this.menuItem14.Text = "-";
            // 
            // M_Refresh
            // 
            this.M_Refresh.Index = 8;
            this.M_Refresh.Text = "Refresh";
            this.M_Refresh.Click += new System.EventHandler(this.M_Refresh_ItemClick);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 9;
            this.menuItem15.Text = "-";
            // 
            // M_LogIn
            // 
            this.M_LogIn.Index = 10;
            this.M_LogIn.Text = "Log In";
            this.M_LogIn.Click += new System.EventHandler(this.M_LogIn_Click);
            // 
            // MLogOff
            // 
            this.MLogOff.Index = 11;
            this.MLogOff.Text = "Log Off";
            this.MLogOff.Click += new System.EventHandler(this.MLogOff_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 12;
            this.menuItem1.Text = "-";
            // 
            // M_Exit
            // 
            this.M_Exit.Index = 13;
            this.M_Exit.Text = "Exit";
            this.M_Exit.Click += new System.EventHandler(this.M_Exit_ItemClick);
            // 
            // M_Tools
            // 
            this.M_Tools.Index = 1;
            this.M_Tools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_AccessControlSettings,
            this.M_Options,
            this.M_PromotionApproval,
            this.M_Settlement_Files,
            this.M_PaperBills,
            this.M_EFTACH});
            this.M_Tools.Text = "&Tools";
            this.M_Tools.Click += new System.EventHandler(this.M_File_Click);
            // 
            // M_AccessControlSettings
            // 
            this.M_AccessControlSettings.Index = 0;
            this.M_AccessControlSettings.Text = "Access Control Settings";
            this.M_AccessControlSettings.Click += new System.EventHandler(this.M_AccessControlSettings_Click);
            // 
            // M_Options
            // 
            this.M_Options.Index = 1;
            this.M_Options.Text = "Options";
            this.M_Options.Click += new System.EventHandler(this.M_Options_ItemClick);
            // 
            // M_PromotionApproval
            // 
            this.M_PromotionApproval.Index = 2;
            this.M_PromotionApproval.Text = "Promotion Applicator";
            this.M_PromotionApproval.Click += new System.EventHandler(this.M_PromotionApproval_Click);
            // 
            // M_Settlement_Files
            // 
            this.M_Settlement_Files.Index = 3;
            this.M_Settlement_Files.Text = "Download Settlements";
            this.M_Settlement_Files.Click += new System.EventHandler(this.M_Settlement_Files_Click);
            // 
            // M_PaperBills
            // 
            this.M_PaperBills.Index = 4;
            this.M_PaperBills.Text = "Paper Bills";
            this.M_PaperBills.Click += new System.EventHandler(this.M_PaperBills_Click);
            // 
            // M_EFTACH
            // 
            this.M_EFTACH.Index = 5;
            this.M_EFTACH.Text = "EFT/ACH";
            this.M_EFTACH.Click += new System.EventHandler(this.M_EFTACH_Click);
            // 
            // M_View
            // 
            this.M_View.Index = 2;
            this.M_View.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_Users,
            this.M_Employees,
            this.M_EmployeeTrainingSchedule,
            this.M_Categories,
            this.M_CategorySchedule,
            this.M_MembershipRates,
            this.M_Contracts,
            this.M_PayTypes,
            this.M_Inventory,
            this.M_Interests,
            this.M_Invoices,
            this.M_TimeClock,
            this.M_Promotions,
            this.M_Tags,
            this.M_RosterInformation});
            this.M_View.Text = "&View";
            this.M_View.Click += new System.EventHandler(this.M_File_Click);
            // 
            // M_Users
            // 
            this.M_Users.Index = 0;
            this.M_Users.Text = "Users";
            this.M_Users.Click += new System.EventHandler(this.M_Users_Click);
            // 
            // M_Employees
            // 
            this.M_Employees.Index = 1;
            this.M_Employees.Text = "Employees";
            this.M_Employees.Click += new System.EventHandler(this.M_Employees_Click);
            // 
            // M_EmployeeTrainingSchedule
            // 
            this.M_EmployeeTrainingSchedule.Index = 2;
            this.M_EmployeeTrainingSchedule.Text = "Training Schedule";
            this.M_EmployeeTrainingSchedule.Click += new System.EventHandler(this.m_EmployeeTraningSchedule_Click);
            // 
            // M_Categories
            // 
            this.M_Categories.Index = 3;
            this.M_Categories.Text = "Categories";
            this.M_Categories.Click += new System.EventHandler(this.M_Categories_Click);
            // 
            // M_CategorySchedule
            // 
            this.M_CategorySchedule.Index = 4;
            this.M_CategorySchedule.Text = "Category Schedules";
            this.M_CategorySchedule.Click += new System.EventHandler(this.M_CategorySchedule_Click);
            // 
            // M_MembershipRates
            // 
            this.M_MembershipRates.Index = 5;
            this.M_MembershipRates.Text = "Membership Rates";
            this.M_MembershipRates.Click += new System.EventHandler(this.M_MembershipRates_ItemClick);
            // 
            // M_Contracts
            // 
            this.M_Contracts.Index = 6;
            this.M_Contracts.Text = "Contracts";
            this.M_Contracts.Click += new System.EventHandler(this.M_Contracts_Click);
            // 
            // M_PayTypes
            // 
            this.M_PayTypes.Index = 7;
            this.M_PayTypes.Text = "Pay Types";
            this.M_PayTypes.Click += new System.EventHandler(this.M_PayTypes_Click);
            // 
            // M_Inventory
            // 
            this.M_Inventory.Index = 8;
            this.M_Inventory.Text = "Inventory";
            this.M_Inventory.Click += new System.EventHandler(this.M_Inventory_ItemClick);
            // 
            // M_Interests
            // 
            this.M_Interests.Index = 9;
            this.M_Interests.Text = "Interests";
            this.M_Interests.Click += new System.EventHandler(this.M_Interests_Click);
            // 
            // M_Invoices
            // 
            this.M_Invoices.Index = 10;
            this.M_Invoices.Text = "Invoices";
            this.M_Invoices.Click += new System.EventHandler(this.M_Invoices_Click);
            // 
            // M_TimeClock
            // 
            this.M_TimeClock.Index = 11;
            this.M_TimeClock.Text = "Time Clock";
            this.M_TimeClock.Click += new System.EventHandler(this.M_TimeClock_Click);
            // 
            // M_Promotions
            // 
            this.M_Promotions.Index = 12;
            this.M_Promotions.Text = "Promotions";
            this.M_Promotions.Click += new System.EventHandler(this.M_Promotions_Click);
            // 
            // M_Tags
            // 
            this.M_Tags.Index = 13;
            this.M_Tags.Text = "Tags";
            this.M_Tags.Click += new System.EventHandler(this.M_Tags_Click);
            // 
            // M_RosterInformation
            // 
            this.M_RosterInformation.Index = 14;
            this.M_RosterInformation.Text = "Roster Information";
            this.M_RosterInformation.Click += new System.EventHandler(this.M_RosterInformation_Click);
            // 
            // M_Report
            // 
            this.M_Report.Index = 3;
            this.M_Report.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_AccessControlScans,
            this.M_MemberCreditActivity,
            this.M_MemberList,
            this.M_EFTMembers,
            this.m_Recurring,
            this.M_SignIns,
            this.M_MemberDueList,
            this.M_MemberComments,
            this.M_MemberContracts,
            this.m_Settlements,
            this.M_ARReports,
            this.M_Purchases,
            this.M_GuestPasses,
            this.M_Payroll,
            this.M_BarcodeLabels,
            this.menuItem7,
            this.M_Statistics,
            this.M_Roster,
            this.M_Payments,
            this.M_Lockers,
            this.M_EmailReports,
            this.M_ReportsAdmin});
            this.M_Report.Text = "&Reports";
            this.M_Report.Click += new System.EventHandler(this.M_File_Click);
            // 
            // m_AccessControlScans
            // 
            this.m_AccessControlScans.Index = 0;
            this.m_AccessControlScans.Text = "Access Control Scans";
            this.m_AccessControlScans.Click += new System.EventHandler(this.m_AccessControlScans_Click);
            // 
            // M_MemberCreditActivity
            // 
            this.M_MemberCreditActivity.Index = 1;
            this.M_MemberCreditActivity.Text = "Member Credit Activity";
            this.M_MemberCreditActivity.Click += new System.EventHandler(this.M_MemberCreditActivity_Click);
            // 
            // M_MemberList
            // 
            this.M_MemberList.Index = 2;
            this.M_MemberList.Text = "Member List";
            this.M_MemberList.Click += new System.EventHandler(this.M_MemberList_ItemClick);
            // 
            // M_EFTMembers
            // 
            this.M_EFTMembers.Index = 3;
            this.M_EFTMembers.Text = "EFT Members";
            this.M_EFTMembers.Click += new System.EventHandler(this.mEFTMembers_Click);
            // 
            // m_Recurring
            // 
            this.m_Recurring.Index = 4;
            this.m_Recurring.Text = "Recurring Billing";
            this.m_Recurring.Click += new System.EventHandler(this.m_Recurring_Click);
            // 
            // M_SignIns
            // 
            this.M_SignIns.Index = 5;
            this.M_SignIns.Text = "Member Sign-Ins";
            this.M_SignIns.Click += new System.EventHandler(this.M_SignIns_ItemClick);
            // 
            // M_MemberDueList
            // 
            this.M_MemberDueList.Index = 6;
            this.M_MemberDueList.Text = "Member Expiration";
            this.M_MemberDueList.Click += new System.EventHandler(this.M_MemberDueList_ItemClick);
            // 
            // M_MemberComments
            // 
            this.M_MemberComments.Index = 7;
            this.M_MemberComments.Text = "Member Comments";
            this.M_MemberComments.Click += new System.EventHandler(this.M_MemberComments_ItemClick);
            // 
            // M_MemberContracts
            // 
            this.M_MemberContracts.Index = 8;
            this.M_MemberContracts.Text = "Member Contracts";
            this.M_MemberContracts.Click += new System.EventHandler(this.M_MemberContracts_Click);
            // 
            // m_Settlements
            // 
            this.m_Settlements.Index = 9;
            this.m_Settlements.Text = "Settlements";
            this.m_Settlements.Click += new System.EventHandler(this.m_Settlements_Click);
            // 
            // M_ARReports
            // 
            this.M_ARReports.Index = 10;
            this.M_ARReports.Text = "Accounts Receivables";
            this.M_ARReports.Click += new System.EventHandler(this.M_ARReports_ItemClick);
            // 
            // M_Purchases
            // 
            this.M_Purchases.Index = 11;
            this.M_Purchases.Text = "Purchases";
            this.M_Purchases.Click += new System.EventHandler(this.M_AccountReceivableGridView_Click);
            // 
            // M_GuestPasses
            // 
            this.M_GuestPasses.Index = 12;
            this.M_GuestPasses.Text = "Guest Passes";
            this.M_GuestPasses.Click += new System.EventHandler(this.M_GuestPasses_Click);
            // 
            // M_Payroll
            // 
            this.M_Payroll.Index = 13;
            this.M_Payroll.Text = "Payroll";
            this.M_Payroll.Click += new System.EventHandler(this.M_Payroll_Click);
            // 
            // M_BarcodeLabels
            // 
            this.M_BarcodeLabels.Index = 14;
            this.M_BarcodeLabels.Text = "Barcode Labels";
            this.M_BarcodeLabels.Click += new System.EventHandler(this.M_BarcodeLabels_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 15;
            this.menuItem7.Text = "-";
            // 
            // M_Statistics
            // 
            this.M_Statistics.Index = 16;
            this.M_Statistics.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MStatSignIns,
            this.MStatNewMembers});
            this.M_Statistics.Text = "Statistics";
            // 
            // MStatSignIns
            // 
            this.MStatSignIns.Index = 0;
            this.MStatSignIns.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_StatSignIns,
            this.M_SignInsComparisons});
            this.MStatSignIns.Text = "Sign-Ins";
            // 
            // M_StatSignIns
            // 
            this.M_StatSignIns.Index = 0;
            this.M_StatSignIns.Text = "Overall Statistics";
            this.M_StatSignIns.Click += new System.EventHandler(this.M_StatSignIns_ItemClick);
            // 
            // M_SignInsComparisons
            // 
            this.M_SignInsComparisons.Index = 1;
            this.M_SignInsComparisons.Text = "Date Comparisons";
            this.M_SignInsComparisons.Click += new System.EventHandler(this.B_SignInsComparisons_ItemClick);
            // 
            // MStatNewMembers
            // 
            this.MStatNewMembers.Index = 1;
            this.MStatNewMembers.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_MembersNewOverall,
            this.M_NewMembersCompare});
            this.MStatNewMembers.Text = "New Members";
            // 
            // M_MembersNewOverall
            // 
            this.M_MembersNewOverall.Index = 0;
            this.M_MembersNewOverall.Text = "Overall Statistics";
            this.M_MembersNewOverall.Click += new System.EventHandler(this.M_MembersNewOverall_ItemClick);
            // 
            // M_NewMembersCompare
            // 
            this.M_NewMembersCompare.Index = 1;
            this.M_NewMembersCompare.Text = "Date Comparisons";
            this.M_NewMembersCompare.Click += new System.EventHandler(this.M_NewMembersCompare_ItemClick);
            // 
            // M_Roster
            // 
            this.M_Roster.Index = 17;
            this.M_Roster.Text = "Daily Roster";
            this.M_Roster.Click += new System.EventHandler(this.M_Roster_Click);
            // 
            // M_Payments
            // 
            this.M_Payments.Index = 18;
            this.M_Payments.Text = "Payments";
            this.M_Payments.Click += new System.EventHandler(this.M_Payments_Click);
            // 
            // M_Lockers
            // 
            this.M_Lockers.Index = 19;
            this.M_Lockers.Text = "Lockers";
            this.M_Lockers.Click += new System.EventHandler(this.M_Lockers_Click);
            // 
            // M_EmailReports
            // 
            this.M_EmailReports.Index = 20;
            this.M_EmailReports.Text = "Email Reports";
            this.M_EmailReports.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // M_ReportsAdmin
            // 
            this.M_ReportsAdmin.Index = 21;
            this.M_ReportsAdmin.Text = "Admin Reports";
            this.M_ReportsAdmin.Click += new System.EventHandler(this.M_ReportsAdmin_Click);
            // 
            // M_Help
            // 
            this.M_Help.Index = 4;
            this.M_Help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_MISTutorials,
            this.miMISHelp,
            this.menuItem2,
            this.menuItem3,
            this.M_EnterLicense,
            this.M_MISAbout});
            this.M_Help.Text = "&Help";
            this.M_Help.Click += new System.EventHandler(this.M_File_Click);
            // 
            // M_MISTutorials
            // 
            this.M_MISTutorials.Index = 0;
            this.M_MISTutorials.Text = "MIS Tutorials";
            this.M_MISTutorials.Click += new System.EventHandler(this.M_MISTutorials_Click);
            // 
            // miMISHelp
            // 
            this.miMISHelp.Index = 1;
            this.miMISHelp.Text = "MIS Help";
            this.miMISHelp.Click += new System.EventHandler(this.miMISHelp_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "Web Page";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "-";
            // 
            // M_EnterLicense
            // 
            this.M_EnterLicense.Index = 4;
            this.M_EnterLicense.Text = "Enter License";
            this.M_EnterLicense.Click += new System.EventHandler(this.M_EnterLicense_ItemClick);
            // 
            // M_MISAbout
            // 
            this.M_MISAbout.Index = 5;
            this.M_MISAbout.Text = "About MIS";
            this.M_MISAbout.Click += new System.EventHandler(this.M_TORVODEXAbout_ItemClick);
            // 
            // MenuAutoThumbnail
            // 
            this.MenuAutoThumbnail.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MenuOpenProfile,
            this.MCancelSignIN});
            this.MenuAutoThumbnail.Popup += new System.EventHandler(this.MenuAutoThumbnail_Popup);
            // 
            // MenuOpenProfile
            // 
            this.MenuOpenProfile.Index = 0;
            this.MenuOpenProfile.Text = "Open Profile";
            this.MenuOpenProfile.Click += new System.EventHandler(this.MenuOpenProfile_Click);
            // 
            // MCancelSignIN
            // 
            this.MCancelSignIN.Index = 1;
            this.MCancelSignIN.Text = "Cancel Sign-In";
            this.MCancelSignIN.Click += new System.EventHandler(this.MCancelSignIN_Click);
            // 
            // TMainBar
            // 
            this.TMainBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.TMainBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.T_AddMember,
            this.T_AddEmployee,
            this.M_QuickAccess,
            this.B_CheckOut,
            this.T_WalkInSignIn,
            this.B_ClearThumbnails,
            this.T_MemberDelete});
            this.TMainBar.ButtonSize = new System.Drawing.Size(100, 36);
            this.TMainBar.DropDownArrows = true;
            this.TMainBar.ImageList = this.images;
            this.TMainBar.Location = new System.Drawing.Point(0, 0);
            this.TMainBar.Name = "TMainBar";
            this.TMainBar.ShowToolTips = true;
            this.TMainBar.Size = new System.Drawing.Size(1016, 42);
            this.TMainBar.TabIndex = 0;
            this.TMainBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.TMainBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.TMainBar_ButtonClick);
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
            this.M_QuickAccess.ToolTipText = "Quick Access";
            // 
            // B_CheckOut
            // 
            this.B_CheckOut.ImageIndex = 3;
            this.B_CheckOut.Name = "B_CheckOut";
            this.B_CheckOut.Text = "Purchase Items";
            this.B_CheckOut.ToolTipText = "Purchase Items";
            // 
            // T_WalkInSignIn
            // 
            this.T_WalkInSignIn.ImageIndex = 4;
            this.T_WalkInSignIn.Name = "T_WalkInSignIn";
            this.T_WalkInSignIn.Text = "Walk-In Sign In";
            this.T_WalkInSignIn.ToolTipText = "Walk-In Sign In";
            // 
            // B_ClearThumbnails
            // 
            this.B_ClearThumbnails.Enabled = false;
            this.B_ClearThumbnails.ImageIndex = 5;
            this.B_ClearThumbnails.Name = "B_ClearThumbnails";
            this.B_ClearThumbnails.Text = "Clear Scan";
            this.B_ClearThumbnails.ToolTipText = "Clear Scan";
            // 
            // T_MemberDelete
            // 
            this.T_MemberDelete.ImageIndex = 6;
            this.T_MemberDelete.Name = "T_MemberDelete";
            this.T_MemberDelete.Text = "Delete Member";
            this.T_MemberDelete.ToolTipText = "Delete Member";
            // 
            // images
            // 
            this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.images.ImageSize = new System.Drawing.Size(24, 24);
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.lblBannerMessage);
            this.panel1.Controls.Add(this.lblScanDisplay);
            this.panel1.Controls.Add(this.TxtScan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1016, 40);
            this.panel1.TabIndex = 1;
            // 
            // lblBannerMessage
            // 
            this.lblBannerMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBannerMessage.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBannerMessage.ForeColor = System.Drawing.Color.Yellow;
            this.lblBannerMessage.Location = new System.Drawing.Point(712, 8);
            this.lblBannerMessage.Name = "lblBannerMessage";
            this.lblBannerMessage.Size = new System.Drawing.Size(296, 24);
            this.lblBannerMessage.TabIndex = 2;
            this.lblBannerMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblScanDisplay
            // 
            this.lblScanDisplay.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanDisplay.ForeColor = System.Drawing.Color.White;
            this.lblScanDisplay.Location = new System.Drawing.Point(136, 8);
            this.lblScanDisplay.Name = "lblScanDisplay";
            this.lblScanDisplay.Size = new System.Drawing.Size(320, 24);
            this.lblScanDisplay.TabIndex = 1;
            // 
            // TxtScan
            // 
            this.TxtScan.Location = new System.Drawing.Point(8, 10);
            this.TxtScan.Name = "TxtScan";
            this.TxtScan.Size = new System.Drawing.Size(120, 20);
            this.TxtScan.TabIndex = 0;
            this.TxtScan.TextChanged += new System.EventHandler(this.TxtScan_TextChanged);
            this.TxtScan.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtScan_KeyPress);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.LblUserInfo);
            this.panel2.Controls.Add(this.LblAutoScanDisplay);
            this.panel2.Controls.Add(this.lblTimeClock);
            this.panel2.Controls.Add(this.lblHourly);
            this.panel2.Controls.Add(this.lblWalkInHourly);
            this.panel2.Controls.Add(this.lblWebPage);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.LblVersion);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 652);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1016, 28);
            this.panel2.TabIndex = 4;
            // 
            // LblUserInfo
            // 
            this.LblUserInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblUserInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblUserInfo.ForeColor = System.Drawing.Color.Blue;
            this.LblUserInfo.Location = new System.Drawing.Point(4, 4);
            this.LblUserInfo.Name = "LblUserInfo";
            this.LblUserInfo.Size = new System.Drawing.Size(150, 16);
            this.LblUserInfo.TabIndex = 0;
            this.LblUserInfo.Text = "LOGGED OFF";
            this.LblUserInfo.Click += new System.EventHandler(this.LblUserInfo_Click);
            // 
            // LblAutoScanDisplay
            // 
            this.LblAutoScanDisplay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblAutoScanDisplay.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblAutoScanDisplay.Location = new System.Drawing.Point(160, 4);
            this.LblAutoScanDisplay.Name = "LblAutoScanDisplay";
            this.LblAutoScanDisplay.Size = new System.Drawing.Size(80, 16);
            this.LblAutoScanDisplay.TabIndex = 1;
            this.LblAutoScanDisplay.Click += new System.EventHandler(this.LblAutoScanDisplay_Click);
            // 
            // lblTimeClock
            // 
            this.lblTimeClock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTimeClock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeClock.Location = new System.Drawing.Point(248, 4);
            this.lblTimeClock.Name = "lblTimeClock";
            this.lblTimeClock.Size = new System.Drawing.Size(110, 16);
            this.lblTimeClock.TabIndex = 2;
            this.lblTimeClock.Click += new System.EventHandler(this.lblTimeClock_Click);
            // 
            // lblHourly
            // 
            this.lblHourly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHourly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHourly.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblHourly.Location = new System.Drawing.Point(366, 4);
            this.lblHourly.Name = "lblHourly";
            this.lblHourly.Size = new System.Drawing.Size(110, 16);
            this.lblHourly.TabIndex = 3;
            this.lblHourly.Click += new System.EventHandler(this.lblHourly_Click);
            // 
            // lblWalkInHourly
            // 
            this.lblWalkInHourly.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWalkInHourly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWalkInHourly.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblWalkInHourly.Location = new System.Drawing.Point(484, 4);
            this.lblWalkInHourly.Name = "lblWalkInHourly";
            this.lblWalkInHourly.Size = new System.Drawing.Size(110, 16);
            this.lblWalkInHourly.TabIndex = 4;
            this.lblWalkInHourly.Click += new System.EventHandler(this.lblWalkInHourly_Click);
            // 
            // lblWebPage
            // 
            this.lblWebPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWebPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWebPage.ForeColor = System.Drawing.Color.Blue;
            this.lblWebPage.Location = new System.Drawing.Point(704, 4);
            this.lblWebPage.Name = "lblWebPage";
            this.lblWebPage.Size = new System.Drawing.Size(120, 16);
            this.lblWebPage.TabIndex = 5;
            this.lblWebPage.Text = "Web Page";
            this.lblWebPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWebPage.Click += new System.EventHandler(this.lblWebPage_Click);
            // 
            // lblDate
            // 
            this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDate.Location = new System.Drawing.Point(832, 4);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(80, 16);
            this.lblDate.TabIndex = 6;
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LblVersion
            // 
            this.LblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblVersion.Location = new System.Drawing.Point(916, 4);
            this.LblVersion.Name = "LblVersion";
            this.LblVersion.Size = new System.Drawing.Size(90, 16);
            this.LblVersion.TabIndex = 7;
            this.LblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PThumbnailContainer
            // 
            this.PThumbnailContainer.AutoScroll = true;
            this.PThumbnailContainer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PThumbnailContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PThumbnailContainer.Location = new System.Drawing.Point(0, 82);
            this.PThumbnailContainer.Name = "PThumbnailContainer";
            this.PThumbnailContainer.Size = new System.Drawing.Size(1016, 570);
            this.PThumbnailContainer.TabIndex = 2;
            this.PThumbnailContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PThumbnailContainer_MouseMove);
            // 
            // PMemberHolder
            // 
            this.PMemberHolder.Controls.Add(this.GMembers);
            this.PMemberHolder.Controls.Add(this.CmbTag);
            this.PMemberHolder.Controls.Add(this.label1);
            this.PMemberHolder.Controls.Add(this.CmbFilter);
            this.PMemberHolder.Controls.Add(this.lblFilter);
            this.PMemberHolder.Controls.Add(this.btnSearch);
            this.PMemberHolder.Controls.Add(this.TxtSearch);
            this.PMemberHolder.Controls.Add(this.lblSearch);
            this.PMemberHolder.Controls.Add(this.GSearchBy);
            this.PMemberHolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PMemberHolder.Location = new System.Drawing.Point(0, 82);
            this.PMemberHolder.Name = "PMemberHolder";
            this.PMemberHolder.Size = new System.Drawing.Size(1016, 570);
            this.PMemberHolder.TabIndex = 3;
            this.PMemberHolder.Visible = false;
            // 
            // GSearchBy
            // 
            this.GSearchBy.Location = new System.Drawing.Point(8, 8);
            this.GSearchBy.Name = "GSearchBy";
            this.GSearchBy.Properties.AllowFocused = false;
            this.GSearchBy.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.GSearchBy.Properties.Appearance.Options.UseBackColor = true;
            this.GSearchBy.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.GSearchBy.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Member ID"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Last Name"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "First Name")});
            this.GSearchBy.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GSearchBy.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GSearchBy.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.GSearchBy.Size = new System.Drawing.Size(420, 24);
            this.GSearchBy.TabIndex = 0;
            this.GSearchBy.SelectedIndexChanged += new System.EventHandler(this.GSearchBy_SelectedIndexChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(8, 44);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(56, 16);
            this.lblSearch.TabIndex = 1;
            this.lblSearch.Text = "Search";
            // 
            // TxtSearch
            // 
            this.TxtSearch.EditValue = "";
            this.TxtSearch.Location = new System.Drawing.Point(64, 42);
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtSearch.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtSearch.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtSearch.Size = new System.Drawing.Size(180, 20);
            this.TxtSearch.TabIndex = 2;
            this.TxtSearch.EditValueChanged += new System.EventHandler(this.TxtSearch_EditValueChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(248, 41);
            this.btnSearch.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnSearch.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnSearch.LookAndFeel.UseWindowsXPTheme = true;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(24, 22);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "?";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblFilter
            // 
            this.lblFilter.Location = new System.Drawing.Point(288, 44);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(56, 16);
            this.lblFilter.TabIndex = 4;
            this.lblFilter.Text = "Filter";
            // 
            // CmbFilter
            // 
            this.CmbFilter.Location = new System.Drawing.Point(336, 42);
            this.CmbFilter.Name = "CmbFilter";
            this.CmbFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbFilter.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmbFilter.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbFilter.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbFilter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CmbFilter.Size = new System.Drawing.Size(120, 20);
            this.CmbFilter.TabIndex = 5;
            this.CmbFilter.SelectedIndexChanged += new System.EventHandler(this.CmbFilter_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(468, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Tag";
            // 
            // CmbTag
            // 
            this.CmbTag.Location = new System.Drawing.Point(504, 42);
            this.CmbTag.Name = "CmbTag";
            this.CmbTag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbTag.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmbTag.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbTag.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbTag.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CmbTag.Size = new System.Drawing.Size(120, 20);
            this.CmbTag.TabIndex = 7;
            this.CmbTag.EditValueChanged += new System.EventHandler(this.CmbTag_EditValueChanged);
            // 
            // GMembers
            // 
            this.GMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GMembers.Location = new System.Drawing.Point(0, 72);
            this.GMembers.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GMembers.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GMembers.LookAndFeel.UseWindowsXPTheme = true;
            this.GMembers.MainView = this.ViewMain;
            this.GMembers.Name = "GMembers";
            this.GMembers.Size = new System.Drawing.Size(1016, 498);
            this.GMembers.TabIndex = 8;
            this.GMembers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMain,
            this.gridView1});
            this.GMembers.DoubleClick += new System.EventHandler(this.GMembers_DoubleClick);
            this.GMembers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GMembers_KeyDown);
            this.GMembers.KeyUp += new System.Windows.Forms.KeyEventHandler(this.GMembers_KeyUp);
            // 
            // ViewMain
            // 
            this.ViewMain.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewMain.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMain.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.ViewMain.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GMemberID,
            this.GLastName,
            this.GFirstName});
            this.ViewMain.GridControl = this.GMembers;
            this.ViewMain.Name = "ViewMain";
            this.ViewMain.OptionsBehavior.Editable = false;
            this.ViewMain.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewMain.OptionsView.EnableAppearanceOddRow = true;
            this.ViewMain.OptionsView.ShowGroupPanel = false;
            this.ViewMain.OptionsView.ShowIndicator = false;
            // 
            // GMemberID
            // 
            this.GMemberID.Caption = "Member ID";
            this.GMemberID.FieldName = "MEM_ID_USER";
            this.GMemberID.Name = "GMemberID";
            this.GMemberID.Visible = true;
            this.GMemberID.VisibleIndex = 0;
            this.GMemberID.Width = 120;
            // 
            // GLastName
            // 
            this.GLastName.Caption = "Last Name";
            this.GLastName.FieldName = "LastName";
            this.GLastName.Name = "GLastName";
            this.GLastName.Visible = true;
            this.GLastName.VisibleIndex = 1;
            this.GLastName.Width = 250;
            // 
            // GFirstName
            // 
            this.GFirstName.Caption = "First Name";
            this.GFirstName.FieldName = "FirstName";
            this.GFirstName.Name = "GFirstName";
            this.GFirstName.Visible = true;
            this.GFirstName.VisibleIndex = 2;
            this.GFirstName.Width = 250;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.GMembers;
            this.gridView1.Name = "gridView1";
            // 
            // TimeCheckDates
            // 
            this.TimeCheckDates.Enabled = true;
            this.TimeCheckDates.Interval = 60000;
            this.TimeCheckDates.Tick += new System.EventHandler(this.TimeCheckDates_Tick);
            // 
            // InactiveScan
            // 
            this.InactiveScan.Interval = 1500;
            this.InactiveScan.Tick += new System.EventHandler(this.InactiveScan_Tick);
            // 
            // LogUserOff
            // 
            this.LogUserOff.Interval = 300000;
            this.LogUserOff.Tick += new System.EventHandler(this.LogUserOff_Tick);
            // 
            // TimeShowTutorials
            // 
            this.TimeShowTutorials.Interval = 2000;
            this.TimeShowTutorials.Tick += new System.EventHandler(this.TimeShowTutorials_Tick);
            // 
            // OpenFile
            // 
            this.OpenFile.Filter = "Backup Files (*.zip)|*.zip";
            // 
            // SaveFile
            // 
            this.SaveFile.Filter = "Backup Files (*.zip)|*.zip";
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            // 
            // MainConnection
            // 
            this.MainConnection.ConnectionString = "";
            // 
            // DACompany
            // 
            this.DACompany.DeleteCommand = this.adsDeleteCommand1;
            this.DACompany.InsertCommand = this.adsInsertCommand1;
            this.DACompany.SelectCommand = this.adsSelectCommand1;
            this.DACompany.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Company")});
            this.DACompany.UpdateCommand = this.adsUpdateCommand1;
            // 
            // adsDeleteCommand1
            // 
            this.adsDeleteCommand1.Connection = this.MainConnection;
            this.adsDeleteCommand1.CommandText = "DELETE FROM Company";
            // 
            // adsInsertCommand1
            // 
            this.adsInsertCommand1.Connection = this.MainConnection;
            this.adsInsertCommand1.CommandText = "INSERT INTO Company (Name, Address, City, State, Zip, Phone, ContactName, ContactPhone, Message, Logo, TimeOpen, TimeClose, DemoExpires, DemoInstalled) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13, :p14)";
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "Name"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 75, "Address"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "City"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 50, "State"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 15, "Zip"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 15, "Phone"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 60, "ContactName"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 15, "ContactPhone"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2147483640, "Message"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Logo", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeOpen", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeClose", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DemoExpires", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DemoInstalled", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand1
            // 
            this.adsSelectCommand1.CommandText = "SELECT * FROM Company";
            this.adsSelectCommand1.Connection = this.MainConnection;
            // 
            // adsUpdateCommand1
            // 
            this.adsUpdateCommand1.Connection = this.MainConnection;
            this.adsUpdateCommand1.CommandText = "UPDATE Company SET Name = :p1, Address = :p2, City = :p3, State = :p4, Zip = :p5, Phone = :p6, ContactName = :p7, ContactPhone = :p8, Message = :p9, Logo = :p10, TimeOpen = :p11, TimeClose = :p12, DemoExpires = :p13, DemoInstalled = :p14";
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "Name"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 75, "Address"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "City"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 50, "State"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 15, "Zip"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 15, "Phone"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 60, "ContactName"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 15, "ContactPhone"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2147483640, "Message"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Logo", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeOpen", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeClose", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DemoExpires", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DemoInstalled", System.Data.DataRowVersion.Current, null));
            // 
            // DAOptions
            // 
            this.DAOptions.DeleteCommand = this.adsDeleteCommand2;
            this.DAOptions.InsertCommand = this.adsInsertCommand2;
            this.DAOptions.SelectCommand = this.adsSelectCommand2;
            this.DAOptions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Options")});
            this.DAOptions.UpdateCommand = this.adsUpdateCommand2;
            // 
            // adsDeleteCommand2
            // 
            this.adsDeleteCommand2.Connection = this.MainConnection;
            this.adsDeleteCommand2.CommandText = "DELETE FROM Options";
            // 
            // adsInsertCommand2
            // 
            this.adsInsertCommand2.Connection = this.MainConnection;
            this.adsInsertCommand2.CommandText = "INSERT INTO Options (SmtpEmail, SmtpHost, SmtpUserName, SmtpPassword, EmailPort, SalesTax, LockerPrefix, LockerFrom, LockerTo, LockerFemaleFrom, LockerFemaleTo, MerchantId, Password, achMode, FTPAddress, UserName, EmailMemberSignIn, EmailAccountReceivables, EmailTimeClock, IsSSL, APILoginId, SecureTransKey, LeftMargin, RightMargin, TopMargin, BottomMargin, CCProcess, ProcessECheck, PrintReceipt, UseSchedule, FamilyMemberID, FamilyToParent, CalLicense, DriversLicenseScan, DayExpired, DaysInactive, ExpirationDateContract, DisableExpired, DaysMemberClosed, CreditsExpire, DaysCreditsExpire, MembershipTaxable, LateFeeCont, LateFeeTaxable, GraceLate, FirstPayDueStart, LogUserOff, ClearAutoScan, UseContract, CompInternet, UseCarrage, MakeServer, ShowMemberProfile, MarkCheckWhenOpen, Fingerprint, FirstPayDate, PayCycle, FirstPayDay, SecondPayDay, port, CCTrack1, CCTrack2, CCTrack3, VMPGeneral, VMPEmergency, VMPMedical, VMPBilling, VMPFitness, UseCode39, CompanyUsesContract, FirstContractPaymentStartup, UseBarCodeField, ExpiresIsBillingEndDate, ShowMembership, ShowDescription, ShowSignInRate, ShowCredits, ShowCreditsExpire, ShowMembershipExpires, ShowLocker, PhotoCompress, ipaddress, UserIdle, AveryType, DefaultPayRate) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13, :p14, :p15, :p16, :p17, :p18, :p19, :p20, :p21, :p22, :p23, :p24, :p25, :p26, :p27, :p28, :p29, :p30, :p31, :p32, :p33, :p34, :p35, :p36, :p37, :p38, :p39, :p40, :p41, :p42, :p43, :p44, :p45, :p46, :p47, :p48, :p49, :p50, :p51, :p52, :p53, :p54, :p55, :p56, :p57, :p58, :p59, :p60, :p61, :p62, :p63, :p64, :p65, :p66, :p67, :p68, :p69, :p70, :p71, :p72, :p73, :p74, :p75, :p76, :p77, :p78, :p79, :p80, :p81, :p82, :p83, :p84, :p85)";
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 100, "SmtpEmail"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 100, "SmtpHost"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 50, "SmtpUserName"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 50, "SmtpPassword"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmailPort", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "SalesTax", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 10, "LockerPrefix"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerFrom", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerTo", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerFemaleFrom", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerFemaleTo", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 50, "MerchantId"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 50, "Password"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.String, 10, "achMode"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 100, "FTPAddress"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 50, "UserName"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.String, 100, "EmailMemberSignIn"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 100, "EmailAccountReceivables"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 100, "EmailTimeClock"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "IsSSL", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 50, "APILoginId"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 50, "SecureTransKey"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LeftMargin", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RightMargin", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TopMargin", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BottomMargin", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CCProcess", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProcessECheck", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "PrintReceipt", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseSchedule", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FamilyMemberID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FamilyToParent", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CalLicense", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "DriversLicenseScan", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DayExpired", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DaysInactive", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ExpirationDateContract", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "DisableExpired", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DaysMemberClosed", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DaysCreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MembershipTaxable", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "LateFeeCont", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "LateFeeTaxable", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "GraceLate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FirstPayDueStart", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "LogUserOff", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "ClearAutoScan", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseContract", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CompInternet", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseCarrage", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MakeServer", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowMemberProfile", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MarkCheckWhenOpen", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Fingerprint", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FirstPayDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PayCycle", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FirstPayDay", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "SecondPayDay", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "port", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 20, "CCTrack1"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 20, "CCTrack2"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.String, 20, "CCTrack3"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPGeneral", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p65", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPEmergency", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p66", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPMedical", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p67", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPBilling", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p68", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPFitness", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p69", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseCode39", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p70", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CompanyUsesContract", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p71", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FirstContractPaymentStartup", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p72", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseBarCodeField", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p73", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ExpiresIsBillingEndDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p74", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowMembership", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p75", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowDescription", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p76", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowSignInRate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p77", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowCredits", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p78", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowCreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p79", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowMembershipExpires", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p80", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowLocker", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p81", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PhotoCompress", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p82", System.Data.DbType.String, 15, "ipaddress"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p83", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "UserIdle", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p84", System.Data.DbType.String, 20, "AveryType"));
            this.adsInsertCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p85", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "DefaultPayRate", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand2
            // 
            this.adsSelectCommand2.CommandText = "SELECT * FROM Options";
            this.adsSelectCommand2.Connection = this.MainConnection;
            // 
            // adsUpdateCommand2
            // 
            this.adsUpdateCommand2.Connection = this.MainConnection;
            this.adsUpdateCommand2.CommandText = "UPDATE Options SET SmtpEmail = :p1, SmtpHost = :p2, SmtpUserName = :p3, SmtpPassword = :p4, EmailPort = :p5, SalesTax = :p6, LockerPrefix = :p7, LockerFrom = :p8, LockerTo = :p9, LockerFemaleFrom = :p10, LockerFemaleTo = :p11, MerchantId = :p12, Password = :p13, achMode = :p14, FTPAddress = :p15, UserName = :p16, EmailMemberSignIn = :p17, EmailAccountReceivables = :p18, EmailTimeClock = :p19, IsSSL = :p20, APILoginId = :p21, SecureTransKey = :p22, LeftMargin = :p23, RightMargin = :p24, TopMargin = :p25, BottomMargin = :p26, CCProcess = :p27, ProcessECheck = :p28, PrintReceipt = :p29, UseSchedule = :p30, FamilyMemberID = :p31, FamilyToParent = :p32, CalLicense = :p33, DriversLicenseScan = :p34, DayExpired = :p35, DaysInactive = :p36, ExpirationDateContract = :p37, DisableExpired = :p38, DaysMemberClosed = :p39, CreditsExpire = :p40, DaysCreditsExpire = :p41, MembershipTaxable = :p42, LateFeeCont = :p43, LateFeeTaxable = :p44, GraceLate = :p45, FirstPayDueStart = :p46, LogUserOff = :p47, ClearAutoScan = :p48, UseContract = :p49, CompInternet = :p50, UseCarrage = :p51, MakeServer = :p52, ShowMemberProfile = :p53, MarkCheckWhenOpen = :p54, Fingerprint = :p55, FirstPayDate = :p56, PayCycle = :p57, FirstPayDay = :p58, SecondPayDay = :p59, port = :p60, CCTrack1 = :p61, CCTrack2 = :p62, CCTrack3 = :p63, VMPGeneral = :p64, VMPEmergency = :p65, VMPMedical = :p66, VMPBilling = :p67, VMPFitness = :p68, UseCode39 = :p69, CompanyUsesContract = :p70, FirstContractPaymentStartup = :p71, UseBarCodeField = :p72, ExpiresIsBillingEndDate = :p73, ShowMembership = :p74, ShowDescription = :p75, ShowSignInRate = :p76, ShowCredits = :p77, ShowCreditsExpire = :p78, ShowMembershipExpires = :p79, ShowLocker = :p80, PhotoCompress = :p81, ipaddress = :p82, UserIdle = :p83, AveryType = :p84, DefaultPayRate = :p85";
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 100, "SmtpEmail"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 100, "SmtpHost"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 50, "SmtpUserName"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 50, "SmtpPassword"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmailPort", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "SalesTax", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 10, "LockerPrefix"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerFrom", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerTo", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerFemaleFrom", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LockerFemaleTo", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 50, "MerchantId"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 50, "Password"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.String, 10, "achMode"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 100, "FTPAddress"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 50, "UserName"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.String, 100, "EmailMemberSignIn"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 100, "EmailAccountReceivables"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 100, "EmailTimeClock"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "IsSSL", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 50, "APILoginId"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 50, "SecureTransKey"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "LeftMargin", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RightMargin", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TopMargin", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BottomMargin", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CCProcess", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProcessECheck", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "PrintReceipt", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseSchedule", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FamilyMemberID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FamilyToParent", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CalLicense", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "DriversLicenseScan", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DayExpired", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DaysInactive", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ExpirationDateContract", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "DisableExpired", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DaysMemberClosed", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "DaysCreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MembershipTaxable", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "LateFeeCont", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "LateFeeTaxable", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "GraceLate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FirstPayDueStart", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "LogUserOff", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "ClearAutoScan", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseContract", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CompInternet", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseCarrage", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MakeServer", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowMemberProfile", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MarkCheckWhenOpen", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Fingerprint", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FirstPayDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PayCycle", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FirstPayDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "SecondPayDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "port", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 20, "CCTrack1"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 20, "CCTrack2"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.String, 20, "CCTrack3"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPGeneral", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p65", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPEmergency", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p66", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPMedical", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p67", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPBilling", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p68", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "VMPFitness", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p69", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseCode39", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p70", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "CompanyUsesContract", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p71", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "FirstContractPaymentStartup", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p72", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "UseBarCodeField", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p73", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ExpiresIsBillingEndDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p74", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowMembership", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p75", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowDescription", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p76", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowSignInRate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p77", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowCredits", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p78", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowCreditsExpire", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p79", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowMembershipExpires", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p80", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ShowLocker", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p81", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PhotoCompress", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p82", System.Data.DbType.String, 15, "ipaddress"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p83", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "UserIdle", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p84", System.Data.DbType.String, 20, "AveryType"));
            this.adsUpdateCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p85", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "DefaultPayRate", System.Data.DataRowVersion.Current, null));
            // 
            // DAMembers
            // 
            this.DAMembers.DeleteCommand = this.adsDeleteCommand3;
            this.DAMembers.InsertCommand = this.adsInsertCommand3;
            this.DAMembers.SelectCommand = this.adsSelectCommand3;
            this.DAMembers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Members")});
            this.DAMembers.UpdateCommand = this.adsUpdateCommand3;
            this.DAMembers.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMembers_RowUpdated);
            // 
            // adsDeleteCommand3
            // 
            this.adsDeleteCommand3.Connection = this.MainConnection;
            this.adsDeleteCommand3.CommandText = "DELETE FROM Members WHERE MEM_ID = :p1";
            this.adsDeleteCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand3
            // 
            this.adsInsertCommand3.Connection = this.MainConnection;
            this.adsInsertCommand3.CommandText = "INSERT INTO Members (MEM_ID_USER, FAMILY_ID, LinkToParent, LastName, FirstName, Middle, Address, City, State, Zip, Phone, Email, Email2, Sex, BirthDay, StartDate, StartTime, Status, Balance, BarCode, Tag, Comments, UserInfo, ReferalID, AccessControlId, DriversLicense, SocialSecurity, EmerContact, EmerAddress, EmerCity, EmerState, EmerZip, EmerPhone, EmerAltPhone, EmerOtherPhone, EmerRelationship, LastName2, FirstName2, BirthDay2, Phone2, HeartCondition, Kidney, BoneJoint, HighCholesterol, Diabetes, BackInjuryPain, HighBloodPressure, Dizziness, OtherConditions, OtherConditionsDesc, Medications, WeightGoal, BodyFatGoal, FitnessGoal, OtherGoal, BillType, RateID, BillingRateOverride, BankName, NameAccount, RoutingNumber, AccountNumber, CreditCardNumber, CreditCardType, ExpirationDate, CreditCVC, BillAddress, BillStartDate, BillEndDate, AutoDraft, GateWay, BarTabDay, QBID, WebPassword, ChangePassword) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13, :p14, :p15, :p16, :p17, :p18, :p19, :p20, :p21, :p22, :p23, :p24, :p25, :p26, :p27, :p28, :p29, :p30, :p31, :p32, :p33, :p34, :p35, :p36, :p37, :p38, :p39, :p40, :p41, :p42, :p43, :p44, :p45, :p46, :p47, :p48, :p49, :p50, :p51, :p52, :p53, :p54, :p55, :p56, :p57, :p58, :p59, :p60, :p61, :p62, :p63, :p64, :p65, :p66, :p67, :p68, :p69, :p70, :p71, :p72, :p73, :p74, :p75)";
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "LinkToParent", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "LastName"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 35, "FirstName"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 1, "Middle"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 75, "Address"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 35, "City"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 50, "State"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Zip"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 15, "Phone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 35, "Email"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 35, "Email2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.String, 1, "Sex"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 15, "Status"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.String, 20, "BarCode"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 50, "Tag"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 255, "Comments"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.String, 70, "UserInfo"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "AccessControlId", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.String, 15, "DriversLicense"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.String, 15, "SocialSecurity"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 2, "EmerState"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerZip"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerPhone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerAltPhone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 15, "EmerOtherPhone"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 20, "EmerRelationship"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.String, 35, "LastName2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.String, 35, "FirstName2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.String, 15, "Phone2"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "HeartCondition", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Kidney", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "BoneJoint", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "HighCholesterol", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Diabetes", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "BackInjuryPain", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "HighBloodPressure", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Dizziness", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "OtherConditions", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.String, 100, "OtherConditionsDesc"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 100, "Medications"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.String, 50, "FitnessGoal"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 50, "OtherGoal"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillType", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RateID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "BillingRateOverride", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.String, 30, "BankName"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 60, "NameAccount"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 9, "RoutingNumber"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 17, "AccountNumber"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.String, 20, "CreditCardNumber"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.String, 20, "CreditCardType"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p65", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpirationDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p66", System.Data.DbType.String, 4, "CreditCVC"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p67", System.Data.DbType.String, 40, "BillAddress"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p68", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillStartDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p69", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillEndDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p70", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "AutoDraft", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p71", System.Data.DbType.String, 20, "GateWay"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p72", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BarTabDay", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p73", System.Data.DbType.String, 20, "QBID"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p74", System.Data.DbType.String, 36, "WebPassword"));
            this.adsInsertCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p75", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ChangePassword", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand3
            // 
            this.adsSelectCommand3.CommandText = "SELECT * FROM Members";
            this.adsSelectCommand3.Connection = this.MainConnection;
            // 
            // adsUpdateCommand3
            // 
            this.adsUpdateCommand3.Connection = this.MainConnection;
            this.adsUpdateCommand3.CommandText = "UPDATE Members SET MEM_ID_USER = :p1, FAMILY_ID = :p2, LinkToParent = :p3, LastName = :p4, FirstName = :p5, Middle = :p6, Address = :p7, City = :p8, State = :p9, Zip = :p10, Phone = :p11, Email = :p12, Email2 = :p13, Sex = :p14, BirthDay = :p15, StartDate = :p16, StartTime = :p17, Status = :p18, Balance = :p19, BarCode = :p20, Tag = :p21, Comments = :p22, UserInfo = :p23, ReferalID = :p24, AccessControlId = :p25, DriversLicense = :p26, SocialSecurity = :p27, EmerContact = :p28, EmerAddress = :p29, EmerCity = :p30, EmerState = :p31, EmerZip = :p32, EmerPhone = :p33, EmerAltPhone = :p34, EmerOtherPhone = :p35, EmerRelationship = :p36, LastName2 = :p37, FirstName2 = :p38, BirthDay2 = :p39, Phone2 = :p40, HeartCondition = :p41, Kidney = :p42, BoneJoint = :p43, HighCholesterol = :p44, Diabetes = :p45, BackInjuryPain = :p46, HighBloodPressure = :p47, Dizziness = :p48, OtherConditions = :p49, OtherConditionsDesc = :p50, Medications = :p51, WeightGoal = :p52, BodyFatGoal = :p53, FitnessGoal = :p54, OtherGoal = :p55, BillType = :p56, RateID = :p57, BillingRateOverride = :p58, BankName = :p59, NameAccount = :p60, RoutingNumber = :p61, AccountNumber = :p62, CreditCardNumber = :p63, CreditCardType = :p64, ExpirationDate = :p65, CreditCVC = :p66, BillAddress = :p67, BillStartDate = :p68, BillEndDate = :p69, AutoDraft = :p70, GateWay = :p71, BarTabDay = :p72, QBID = :p73, WebPassword = :p74, ChangePassword = :p75 WHERE MEM_ID = :p76";
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID_USER", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "FAMILY_ID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "LinkToParent", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "LastName"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 35, "FirstName"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 1, "Middle"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 75, "Address"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 35, "City"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 50, "State"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Zip"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 15, "Phone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 35, "Email"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 35, "Email2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.String, 1, "Sex"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 15, "Status"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Balance", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.String, 20, "BarCode"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 50, "Tag"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 255, "Comments"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.String, 70, "UserInfo"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ReferalID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "AccessControlId", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.String, 15, "DriversLicense"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.String, 15, "SocialSecurity"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.String, 60, "EmerContact"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.String, 75, "EmerAddress"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.String, 35, "EmerCity"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.String, 2, "EmerState"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.String, 15, "EmerZip"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.String, 15, "EmerPhone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.String, 15, "EmerAltPhone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.String, 15, "EmerOtherPhone"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.String, 20, "EmerRelationship"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.String, 35, "LastName2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.String, 35, "FirstName2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "BirthDay2", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.String, 15, "Phone2"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "HeartCondition", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Kidney", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "BoneJoint", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "HighCholesterol", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Diabetes", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "BackInjuryPain", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "HighBloodPressure", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Dizziness", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "OtherConditions", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.String, 100, "OtherConditionsDesc"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.String, 100, "Medications"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "WeightGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "BodyFatGoal", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.String, 50, "FitnessGoal"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.String, 50, "OtherGoal"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillType", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RateID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "BillingRateOverride", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.String, 30, "BankName"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.String, 60, "NameAccount"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.String, 9, "RoutingNumber"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.String, 17, "AccountNumber"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.String, 20, "CreditCardNumber"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.String, 20, "CreditCardType"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p65", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpirationDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p66", System.Data.DbType.String, 4, "CreditCVC"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p67", System.Data.DbType.String, 40, "BillAddress"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p68", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillStartDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p69", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BillEndDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p70", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "AutoDraft", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p71", System.Data.DbType.String, 20, "GateWay"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p72", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "BarTabDay", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p73", System.Data.DbType.String, 20, "QBID"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p74", System.Data.DbType.String, 36, "WebPassword"));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p75", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ChangePassword", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p76", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MEM_ID", System.Data.DataRowVersion.Original, null));
            // 
            // DAMembershipsHeader
            // 
            this.DAMembershipsHeader.DeleteCommand = this.adsDeleteCommand4;
            this.DAMembershipsHeader.InsertCommand = this.adsInsertCommand4;
            this.DAMembershipsHeader.SelectCommand = this.adsSelectCommand4;
            this.DAMembershipsHeader.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MembershipsHeader")});
            this.DAMembershipsHeader.UpdateCommand = this.adsUpdateCommand4;
            this.DAMembershipsHeader.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMembershipsHeader_RowUpdated);
            // 
            // adsDeleteCommand4
            // 
            this.adsDeleteCommand4.Connection = this.MainConnection;
            this.adsDeleteCommand4.CommandText = "DELETE FROM MembershipsHeader WHERE Membership_Header_ID = :p1";
            this.adsDeleteCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membership_Header_ID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand4
            // 
            this.adsInsertCommand4.Connection = this.MainConnection;
            this.adsInsertCommand4.CommandText = "INSERT INTO MembershipsHeader (MembershipType, Membership_Description, Package, Guest) VALUES (:p1, :p2, :p3, :p4)";
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 20, "MembershipType"));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "Membership_Description"));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Package", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Guest", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand4
            // 
            this.adsSelectCommand4.CommandText = "SELECT * FROM MembershipsHeader";
            this.adsSelectCommand4.Connection = this.MainConnection;
            // 
            // adsUpdateCommand4
            // 
            this.adsUpdateCommand4.Connection = this.MainConnection;
            this.adsUpdateCommand4.CommandText = "UPDATE MembershipsHeader SET MembershipType = :p1, Membership_Description = :p2, Package = :p3, Guest = :p4 WHERE Membership_Header_ID = :p5";
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 20, "MembershipType"));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "Membership_Description"));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Package", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Guest", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membership_Header_ID", System.Data.DataRowVersion.Original, null));
            // 
            // DAMembershipsDetail
            // 
            this.DAMembershipsDetail.DeleteCommand = this.adsDeleteCommand5;
            this.DAMembershipsDetail.InsertCommand = this.adsInsertCommand5;
            this.DAMembershipsDetail.SelectCommand = this.adsSelectCommand5;
            this.DAMembershipsDetail.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MembershipsDetail")});
            this.DAMembershipsDetail.UpdateCommand = this.adsUpdateCommand5;
            this.DAMembershipsDetail.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAMembershipsDetail_RowUpdated);
            // 
            // adsDeleteCommand5
            // 
            this.adsDeleteCommand5.Connection = this.MainConnection;
            this.adsDeleteCommand5.CommandText = "DELETE FROM MembershipsDetail WHERE Memberships_Detail_ID = :p1";
            this.adsDeleteCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Memberships_Detail_ID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand5
            // 
            this.adsInsertCommand5.Connection = this.MainConnection;
            this.adsInsertCommand5.CommandText = "INSERT INTO MembershipsDetail (Membershiips_Parent_ID, Description, Rate, Span, Quantity, ProRate, Taxable, Admin, SignInRate) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9)";
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membershiips_Parent_ID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 75, "Description"));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Rate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 20, "Span"));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProRate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Taxable", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Admin", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "SignInRate", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand5
            // 
            this.adsSelectCommand5.CommandText = "SELECT MD.*, MH.MembershipType, MH.Membership_Description FROM MembershipsDetail MD LEFT OUTER JOIN MembershipsHeader MH ON MD.Membershiips_Parent_ID = MH.Membership_Header_ID";
            this.adsSelectCommand5.Connection = this.MainConnection;
            // 
            // adsUpdateCommand5
            // 
            this.adsUpdateCommand5.Connection = this.MainConnection;
            this.adsUpdateCommand5.CommandText = "UPDATE MembershipsDetail SET Membershiips_Parent_ID = :p1, Description = :p2, Rate = :p3, Span = :p4, Quantity = :p5, ProRate = :p6, Taxable = :p7, Admin = :p8, SignInRate = :p9 WHERE Memberships_Detail_ID = :p10";
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Membershiips_Parent_ID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 75, "Description"));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Rate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 20, "Span"));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProRate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Taxable", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Admin", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "SignInRate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand5.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Memberships_Detail_ID", System.Data.DataRowVersion.Original, null));
            // 
            // DACategorySchedule
            // 
            this.DACategorySchedule.DeleteCommand = this.adsDeleteCommand6;
            this.DACategorySchedule.InsertCommand = this.adsInsertCommand6;
            this.DACategorySchedule.SelectCommand = this.adsSelectCommand6;
            this.DACategorySchedule.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "CategorySchedule")});
            this.DACategorySchedule.UpdateCommand = this.adsUpdateCommand6;
            this.DACategorySchedule.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DACategorySchedule_RowUpdated);
            // 
            // adsDeleteCommand6
            // 
            this.adsDeleteCommand6.Connection = this.MainConnection;
            this.adsDeleteCommand6.CommandText = "DELETE FROM CategorySchedule WHERE CategoryScheduleID = :p1";
            this.adsDeleteCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "CategoryScheduleID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand6
            // 
            this.adsInsertCommand6.Connection = this.MainConnection;
            this.adsInsertCommand6.CommandText = "INSERT INTO CategorySchedule (CategoryID, Subject, StartTime, EndTime, TimeDesc, \"Desc\", EmpId, EmployeeName, Memberships, RosterMax, RosterCurrent, WalkInRate, CreditDeduction) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13)";
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "CategoryID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Subject"));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EndTime", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 2147483640, "TimeDesc"));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 2147483640, "Desc"));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmpId", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 70, "EmployeeName"));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2147483640, "Memberships"));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RosterMax", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RosterCurrent", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "WalkInRate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "CreditDeduction", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand6
            // 
            this.adsSelectCommand6.CommandText = "SELECT * FROM CategorySchedule";
            this.adsSelectCommand6.Connection = this.MainConnection;
            // 
            // adsUpdateCommand6
            // 
            this.adsUpdateCommand6.Connection = this.MainConnection;
            this.adsUpdateCommand6.CommandText = "UPDATE CategorySchedule SET CategoryID = :p1, Subject = :p2, StartTime = :p3, EndTime = :p4, TimeDesc = :p5, \"Desc\" = :p6, EmpId = :p7, EmployeeName = :p8, Memberships = :p9, RosterMax = :p10, RosterCurrent = :p11, WalkInRate = :p12, CreditDeduction = :p13 WHERE CategoryScheduleID = :p14";
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "CategoryID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Subject"));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EndTime", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 2147483640, "TimeDesc"));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 2147483640, "Desc"));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmpId", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 70, "EmployeeName"));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2147483640, "Memberships"));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RosterMax", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RosterCurrent", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "WalkInRate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "CreditDeduction", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "CategoryScheduleID", System.Data.DataRowVersion.Original, null));
            // 
            // DAContracts
            // 
            this.DAContracts.DeleteCommand = this.adsDeleteCommand7;
            this.DAContracts.InsertCommand = this.adsInsertCommand7;
            this.DAContracts.SelectCommand = this.adsSelectCommand7;
            this.DAContracts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Contracts")});
            this.DAContracts.UpdateCommand = this.adsUpdateCommand7;
            this.DAContracts.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAContracts_RowUpdated);
            // 
            // adsDeleteCommand7
            // 
            this.adsDeleteCommand7.Connection = this.MainConnection;
            this.adsDeleteCommand7.CommandText = "DELETE FROM Contracts WHERE ContractID = :p1";
            this.adsDeleteCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ContractID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand7
            // 
            this.adsInsertCommand7.Connection = this.MainConnection;
            this.adsInsertCommand7.CommandText = "INSERT INTO Contracts (RateID, Description, Quantity) VALUES (:p1, :p2, :p3)";
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RateID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Description"));
            this.adsInsertCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand7
            // 
            this.adsSelectCommand7.CommandText = "SELECT * FROM Contracts";
            this.adsSelectCommand7.Connection = this.MainConnection;
            // 
            // adsUpdateCommand7
            // 
            this.adsUpdateCommand7.Connection = this.MainConnection;
            this.adsUpdateCommand7.CommandText = "UPDATE Contracts SET RateID = :p1, Description = :p2, Quantity = :p3 WHERE ContractID = :p4";
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "RateID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 50, "Description"));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ContractID", System.Data.DataRowVersion.Original, null));
            // 
            // DAInventory
            // 
            this.DAInventory.DeleteCommand = this.adsDeleteCommand8;
            this.DAInventory.InsertCommand = this.adsInsertCommand8;
            this.DAInventory.SelectCommand = this.adsSelectCommand8;
            this.DAInventory.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Inventory")});
            this.DAInventory.UpdateCommand = this.adsUpdateCommand8;
            this.DAInventory.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAInventory_RowUpdated);
            // 
            // adsDeleteCommand8
            // 
            this.adsDeleteCommand8.Connection = this.MainConnection;
            this.adsDeleteCommand8.CommandText = "DELETE FROM Inventory WHERE InventoryID = :p1";
            this.adsDeleteCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InventoryID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand8
            // 
            this.adsInsertCommand8.Connection = this.MainConnection;
            this.adsInsertCommand8.CommandText = "INSERT INTO Inventory (Description, Category, UPCCode, Price, Quantity, InStock, Span, Guest, Taxable, ColorLabel, Logo) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11)";
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "Description"));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "Category"));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 20, "UPCCode"));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Price", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InStock", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 20, "Span"));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Guest", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Taxable", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ColorLabel", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Logo", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand8
            // 
            this.adsSelectCommand8.CommandText = "SELECT * FROM Inventory";
            this.adsSelectCommand8.Connection = this.MainConnection;
            // 
            // adsUpdateCommand8
            // 
            this.adsUpdateCommand8.Connection = this.MainConnection;
            this.adsUpdateCommand8.CommandText = "UPDATE Inventory SET Description = :p1, Category = :p2, UPCCode = :p3, Price = :p4, Quantity = :p5, InStock = :p6, Span = :p7, Guest = :p8, Taxable = :p9, ColorLabel = :p10, Logo = :p11 WHERE InventoryID = :p12";
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "Description"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 25, "Category"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 20, "UPCCode"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "Price", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InStock", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 20, "Span"));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Guest", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Taxable", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ColorLabel", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Logo", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InventoryID", System.Data.DataRowVersion.Original, null));
            // 
            // DAUsers
            // 
            this.DAUsers.DeleteCommand = this.adsDeleteCommand9;
            this.DAUsers.InsertCommand = this.adsInsertCommand9;
            this.DAUsers.SelectCommand = this.adsSelectCommand9;
            this.DAUsers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Users")});
            this.DAUsers.UpdateCommand = this.adsUpdateCommand9;
            this.DAUsers.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAUsers_RowUpdated);
            // 
            // adsDeleteCommand9
            // 
            this.adsDeleteCommand9.Connection = this.MainConnection;
            this.adsDeleteCommand9.CommandText = "DELETE FROM Users WHERE UserID = :p1";
            this.adsDeleteCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "UserID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand9
            // 
            this.adsInsertCommand9.Connection = this.MainConnection;
            this.adsInsertCommand9.CommandText = "INSERT INTO Users (UserName, Password, FirstName, LastName, Admin, M_Users, M_CompanyInfo, M_DataConnection, M_AutoScanMode, M_CreateBackup, M_PaperBills, M_Refresh, M_RestoreBackup, M_AccessControlSettings, M_Options, M_DownloadSettleMents, M_PromotionApplicator, M_Employees, M_TrainingSchedule, M_Categories, M_CategorySchedules, M_MembershipRates, M_Contracts, M_PayTypes, M_Inventory, M_Interests, M_Invoices, M_TimeClock, M_EFTACH, M_Promotions, M_Tags, M_MemberList, M_EFTMembers, M_RecurringBilling, M_MemberCreditActivity, M_SignIns, M_MemberDueList, M_DailyRoster, M_Payments, M_RosterInformation, M_MemberComments, M_SettleMents, M_ARReports, M_Purchases, M_GuestPasses, M_Payroll, M_BarcodeLabels, M_Lockers, M_AccessControlScans, M_Statistics, MStatSignIns, M_StatSignIns, M_SignInsComparisons, M_EmailReports, MStatNewMembers, M_MembersNewOverall, M_NewMembersCompare, T_AddMember, M_AddEmployee, M_QuickAccess, M_WalkInSignIns, B_CheckOut, ProfileGeneral, ProfileEmergency, ProfileAccessControl, ProfileMedical, ProfileBilling, ProfileFitness, M_MemberContracts) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13, :p14, :p15, :p16, :p17, :p18, :p19, :p20, :p21, :p22, :p23, :p24, :p25, :p26, :p27, :p28, :p29, :p30, :p31, :p32, :p33, :p34, :p35, :p36, :p37, :p38, :p39, :p40, :p41, :p42, :p43, :p44, :p45, :p46, :p47, :p48, :p49, :p50, :p51, :p52, :p53, :p54, :p55, :p56, :p57, :p58, :p59, :p60, :p61, :p62, :p63, :p64, :p65, :p66, :p67, :p68, :p69)";
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 20, "UserName"));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 20, "Password"));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "FirstName"));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "LastName"));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Admin", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Users", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_CompanyInfo", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_DataConnection", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AutoScanMode", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_CreateBackup", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_PaperBills", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Refresh", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_RestoreBackup", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AccessControlSettings", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Options", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_DownloadSettleMents", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_PromotionApplicator", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Employees", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_TrainingSchedule", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Categories", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_CategorySchedules", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MembershipRates", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Contracts", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_PayTypes", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Inventory", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Interests", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Invoices", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_TimeClock", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_EFTACH", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Promotions", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Tags", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberList", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_EFTMembers", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_RecurringBilling", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberCreditActivity", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_SignIns", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberDueList", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_DailyRoster", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Payments", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_RosterInformation", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberComments", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_SettleMents", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_ARReports", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Purchases", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_GuestPasses", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Payroll", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_BarcodeLabels", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Lockers", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AccessControlScans", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Statistics", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MStatSignIns", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_StatSignIns", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_SignInsComparisons", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_EmailReports", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MStatNewMembers", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MembersNewOverall", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_NewMembersCompare", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "T_AddMember", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AddEmployee", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_QuickAccess", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_WalkInSignIns", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "B_CheckOut", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileGeneral", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileEmergency", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p65", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileAccessControl", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p66", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileMedical", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p67", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileBilling", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p68", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileFitness", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p69", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberContracts", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand9
            // 
            this.adsSelectCommand9.CommandText = "SELECT * FROM Users";
            this.adsSelectCommand9.Connection = this.MainConnection;
            // 
            // adsUpdateCommand9
            // 
            this.adsUpdateCommand9.Connection = this.MainConnection;
            this.adsUpdateCommand9.CommandText = "UPDATE Users SET UserName = :p1, Password = :p2, FirstName = :p3, LastName = :p4, Admin = :p5, M_Users = :p6, M_CompanyInfo = :p7, M_DataConnection = :p8, M_AutoScanMode = :p9, M_CreateBackup = :p10, M_PaperBills = :p11, M_Refresh = :p12, M_RestoreBackup = :p13, M_AccessControlSettings = :p14, M_Options = :p15, M_DownloadSettleMents = :p16, M_PromotionApplicator = :p17, M_Employees = :p18, M_TrainingSchedule = :p19, M_Categories = :p20, M_CategorySchedules = :p21, M_MembershipRates = :p22, M_Contracts = :p23, M_PayTypes = :p24, M_Inventory = :p25, M_Interests = :p26, M_Invoices = :p27, M_TimeClock = :p28, M_EFTACH = :p29, M_Promotions = :p30, M_Tags = :p31, M_MemberList = :p32, M_EFTMembers = :p33, M_RecurringBilling = :p34, M_MemberCreditActivity = :p35, M_SignIns = :p36, M_MemberDueList = :p37, M_DailyRoster = :p38, M_Payments = :p39, M_RosterInformation = :p40, M_MemberComments = :p41, M_SettleMents = :p42, M_ARReports = :p43, M_Purchases = :p44, M_GuestPasses = :p45, M_Payroll = :p46, M_BarcodeLabels = :p47, M_Lockers = :p48, M_AccessControlScans = :p49, M_Statistics = :p50, MStatSignIns = :p51, M_StatSignIns = :p52, M_SignInsComparisons = :p53, M_EmailReports = :p54, MStatNewMembers = :p55, M_MembersNewOverall = :p56, M_NewMembersCompare = :p57, T_AddMember = :p58, M_AddEmployee = :p59, M_QuickAccess = :p60, M_WalkInSignIns = :p61, B_CheckOut = :p62, ProfileGeneral = :p63, ProfileEmergency = :p64, ProfileAccessControl = :p65, ProfileMedical = :p66, ProfileBilling = :p67, ProfileFitness = :p68, M_MemberContracts = :p69 WHERE UserID = :p70";
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 20, "UserName"));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 20, "Password"));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "FirstName"));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "LastName"));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "Admin", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Users", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_CompanyInfo", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_DataConnection", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AutoScanMode", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_CreateBackup", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_PaperBills", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Refresh", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_RestoreBackup", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AccessControlSettings", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Options", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_DownloadSettleMents", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_PromotionApplicator", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Employees", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_TrainingSchedule", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Categories", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_CategorySchedules", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MembershipRates", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Contracts", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p24", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_PayTypes", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p25", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Inventory", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p26", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Interests", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p27", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Invoices", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p28", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_TimeClock", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p29", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_EFTACH", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p30", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Promotions", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p31", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Tags", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p32", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberList", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p33", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_EFTMembers", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p34", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_RecurringBilling", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p35", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberCreditActivity", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p36", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_SignIns", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p37", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberDueList", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p38", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_DailyRoster", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p39", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Payments", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p40", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_RosterInformation", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p41", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberComments", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p42", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_SettleMents", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p43", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_ARReports", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p44", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Purchases", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p45", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_GuestPasses", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p46", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Payroll", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p47", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_BarcodeLabels", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p48", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Lockers", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p49", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AccessControlScans", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p50", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_Statistics", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p51", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MStatSignIns", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p52", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_StatSignIns", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p53", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_SignInsComparisons", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p54", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_EmailReports", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p55", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "MStatNewMembers", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p56", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MembersNewOverall", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p57", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_NewMembersCompare", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p58", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "T_AddMember", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p59", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_AddEmployee", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p60", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_QuickAccess", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p61", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_WalkInSignIns", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p62", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "B_CheckOut", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p63", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileGeneral", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p64", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileEmergency", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p65", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileAccessControl", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p66", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileMedical", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p67", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileBilling", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p68", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "ProfileFitness", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p69", System.Data.DbType.Boolean, 1, System.Data.ParameterDirection.Input, true, ((byte)(1)), ((byte)(0)), "M_MemberContracts", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand9.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p70", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "UserID", System.Data.DataRowVersion.Original, null));
            // 
            // DAPayTypes
            // 
            this.DAPayTypes.DeleteCommand = this.adsDeleteCommand10;
            this.DAPayTypes.InsertCommand = this.adsInsertCommand10;
            this.DAPayTypes.SelectCommand = this.adsSelectCommand10;
            this.DAPayTypes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "PayTypes")});
            this.DAPayTypes.UpdateCommand = this.adsUpdateCommand10;
            this.DAPayTypes.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAPayTypes_RowUpdated);
            // 
            // adsDeleteCommand10
            // 
            this.adsDeleteCommand10.Connection = this.MainConnection;
            this.adsDeleteCommand10.CommandText = "DELETE FROM PayTypes WHERE PayTypeID = :p1";
            this.adsDeleteCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PayTypeID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand10
            // 
            this.adsInsertCommand10.Connection = this.MainConnection;
            this.adsInsertCommand10.CommandText = "INSERT INTO PayTypes (PayTypeDesc) VALUES (:p1)";
            this.adsInsertCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 30, "PayTypeDesc"));
            // 
            // adsSelectCommand10
            // 
            this.adsSelectCommand10.CommandText = "SELECT * FROM PayTypes";
            this.adsSelectCommand10.Connection = this.MainConnection;
            // 
            // adsUpdateCommand10
            // 
            this.adsUpdateCommand10.Connection = this.MainConnection;
            this.adsUpdateCommand10.CommandText = "UPDATE PayTypes SET PayTypeDesc = :p1 WHERE PayTypeID = :p2";
            this.adsUpdateCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 30, "PayTypeDesc"));
            this.adsUpdateCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PayTypeID", System.Data.DataRowVersion.Original, null));
            // 
            // DAInterests
            // 
            this.DAInterests.DeleteCommand = this.adsDeleteCommand11;
            this.DAInterests.InsertCommand = this.adsInsertCommand11;
            this.DAInterests.SelectCommand = this.adsSelectCommand11;
            this.DAInterests.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Interests")});
            this.DAInterests.UpdateCommand = this.adsUpdateCommand11;
            this.DAInterests.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAInterests_RowUpdated);
            // 
            // adsDeleteCommand11
            // 
            this.adsDeleteCommand11.Connection = this.MainConnection;
            this.adsDeleteCommand11.CommandText = "DELETE FROM Interests WHERE InterestID = :p1";
            this.adsDeleteCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InterestID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand11
            // 
            this.adsInsertCommand11.Connection = this.MainConnection;
            this.adsInsertCommand11.CommandText = "INSERT INTO Interests (Description) VALUES (:p1)";
            this.adsInsertCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "Description"));
            // 
            // adsSelectCommand11
            // 
            this.adsSelectCommand11.CommandText = "SELECT * FROM Interests";
            this.adsSelectCommand11.Connection = this.MainConnection;
            // 
            // adsUpdateCommand11
            // 
            this.adsUpdateCommand11.Connection = this.MainConnection;
            this.adsUpdateCommand11.CommandText = "UPDATE Interests SET Description = :p1 WHERE InterestID = :p2";
            this.adsUpdateCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "Description"));
            this.adsUpdateCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "InterestID", System.Data.DataRowVersion.Original, null));
            // 
            // DAEmployees
            // 
            this.DAEmployees.DeleteCommand = this.adsDeleteCommand12;
            this.DAEmployees.InsertCommand = this.adsInsertCommand12;
            this.DAEmployees.SelectCommand = this.adsSelectCommand12;
            this.DAEmployees.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Employees")});
            this.DAEmployees.UpdateCommand = this.adsUpdateCommand12;
            this.DAEmployees.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DAEmployees_RowUpdated);
            // 
            // adsDeleteCommand12
            // 
            this.adsDeleteCommand12.Connection = this.MainConnection;
            this.adsDeleteCommand12.CommandText = "DELETE FROM Employees WHERE EmployeesID = :p1";
            this.adsDeleteCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeesID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand12
            // 
            this.adsInsertCommand12.Connection = this.MainConnection;
            this.adsInsertCommand12.CommandText = "INSERT INTO Employees (Emp_ID, FirstName, LastName, Title, Status, Address, City, State, Zip, Phone, Email, Social, License, Birthday, HireDate, PayRate) VALUES (:p1, :p2, :p3, :p4, :p5, :p6, :p7, :p8, :p9, :p10, :p11, :p12, :p13, :p14, :p15, :p16)";
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 10, "Emp_ID"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 35, "FirstName"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "Title"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 15, "Status"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 50, "State"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Phone"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 50, "Email"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Social"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 15, "License"));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Birthday", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "HireDate", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand12
            // 
            this.adsSelectCommand12.CommandText = "SELECT Employees.*, TRIM(LastName) + ', ' + TRIM(FirstName) AS FullName FROM Employees";
            this.adsSelectCommand12.Connection = this.MainConnection;
            // 
            // adsUpdateCommand12
            // 
            this.adsUpdateCommand12.Connection = this.MainConnection;
            this.adsUpdateCommand12.CommandText = "UPDATE Employees SET Emp_ID = :p1, FirstName = :p2, LastName = :p3, Title = :p4, Status = :p5, Address = :p6, City = :p7, State = :p8, Zip = :p9, Phone = :p10, Email = :p11, Social = :p12, License = :p13, Birthday = :p14, HireDate = :p15, PayRate = :p16 WHERE EmployeesID = :p17";
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 10, "Emp_ID"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 35, "FirstName"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 35, "LastName"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 35, "Title"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 15, "Status"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 75, "Address"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 35, "City"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 50, "State"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 15, "Zip"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 15, "Phone"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 50, "Email"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 15, "Social"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 15, "License"));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Birthday", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "HireDate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeesID", System.Data.DataRowVersion.Original, null));
            // 
            // DATags
            // 
            this.DATags.DeleteCommand = this.adsDeleteCommand13;
            this.DATags.InsertCommand = this.adsInsertCommand13;
            this.DATags.SelectCommand = this.adsSelectCommand13;
            this.DATags.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Tags")});
            this.DATags.UpdateCommand = this.adsUpdateCommand13;
            this.DATags.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DATags_RowUpdated);
            // 
            // adsDeleteCommand13
            // 
            this.adsDeleteCommand13.Connection = this.MainConnection;
            this.adsDeleteCommand13.CommandText = "DELETE FROM Tags WHERE TagID = :p1";
            this.adsDeleteCommand13.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TagID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand13
            // 
            this.adsInsertCommand13.Connection = this.MainConnection;
            this.adsInsertCommand13.CommandText = "INSERT INTO Tags (TagDesc) VALUES (:p1)";
            this.adsInsertCommand13.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "TagDesc"));
            // 
            // adsSelectCommand13
            // 
            this.adsSelectCommand13.CommandText = "SELECT * FROM Tags";
            this.adsSelectCommand13.Connection = this.MainConnection;
            // 
            // adsUpdateCommand13
            // 
            this.adsUpdateCommand13.Connection = this.MainConnection;
            this.adsUpdateCommand13.CommandText = "UPDATE Tags SET TagDesc = :p1 WHERE TagID = :p2";
            this.adsUpdateCommand13.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 50, "TagDesc"));
            this.adsUpdateCommand13.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "TagID", System.Data.DataRowVersion.Original, null));
            // 
            // DAClockedIn
            // 
            this.DAClockedIn.DeleteCommand = this.adsDeleteCommand14;
            this.DAClockedIn.InsertCommand = this.adsInsertCommand14;
            this.DAClockedIn.SelectCommand = this.adsSelectCommand14;
            this.DAClockedIn.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "EmployeeTimes")});
            this.DAClockedIn.UpdateCommand = this.adsUpdateCommand14;
            // 
            // adsDeleteCommand14
            // 
            this.adsDeleteCommand14.Connection = this.MainConnection;
            this.adsDeleteCommand14.CommandText = "DELETE FROM EmployeeTimes WHERE EmployeeTimesID = :p1";
            this.adsDeleteCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeTimesID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand14
            // 
            this.adsInsertCommand14.Connection = this.MainConnection;
            this.adsInsertCommand14.CommandText = "INSERT INTO EmployeeTimes (EmployeeID, TimeIN, TimeOUT, PayRate) VALUES (:p1, :p2, :p3, :p4)";
            this.adsInsertCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeIN", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeOUT", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
            // 
            // adsSelectCommand14
            // 
            this.adsSelectCommand14.CommandText = "SELECT * FROM EmployeeTimes WHERE TimeOUT IS NULL";
            this.adsSelectCommand14.Connection = this.MainConnection;
            // 
            // adsUpdateCommand14
            // 
            this.adsUpdateCommand14.Connection = this.MainConnection;
            this.adsUpdateCommand14.CommandText = "UPDATE EmployeeTimes SET EmployeeID = :p1, TimeIN = :p2, TimeOUT = :p3, PayRate = :p4 WHERE EmployeeTimesID = :p5";
            this.adsUpdateCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeIN", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeOUT", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand14.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeTimesID", System.Data.DataRowVersion.Original, null));
            // 
            // DATimeClock
            // 
            this.DATimeClock.DeleteCommand = this.adsCommand12;
            this.DATimeClock.InsertCommand = this.adsCommand10;
            this.DATimeClock.SelectCommand = this.adsCommand9;
            this.DATimeClock.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "EmployeeTimes")});
            this.DATimeClock.UpdateCommand = this.adsCommand11;
            // 
            // adsCommand12
            // 
            this.adsCommand12.Connection = this.MainConnection;
            this.adsCommand12.CommandText = "DELETE FROM EmployeeTimes WHERE EmployeeTimesID = :p1";
            this.adsCommand12.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeTimesID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand10
            // 
            this.adsCommand10.Connection = this.MainConnection;
            this.adsCommand10.CommandText = "INSERT INTO EmployeeTimes (EmployeeID, TimeIN, TimeOUT, PayRate) VALUES (:p1, :p2, :p3, :p4)";
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeID", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeIN", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeOUT", System.Data.DataRowVersion.Current, null));
            this.adsCommand10.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
            // 
            // adsCommand9
            // 
            this.adsCommand9.CommandText = "SELECT * FROM EmployeeTimes";
            this.adsCommand9.Connection = this.MainConnection;
            // 
            // adsCommand11
            // 
            this.adsCommand11.Connection = this.MainConnection;
            this.adsCommand11.CommandText = "UPDATE EmployeeTimes SET EmployeeID = :p1, TimeIN = :p2, TimeOUT = :p3, PayRate = :p4 WHERE EmployeeTimesID = :p5";
            this.adsCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeID", System.Data.DataRowVersion.Current, null));
            this.adsCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeIN", System.Data.DataRowVersion.Current, null));
            this.adsCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "TimeOUT", System.Data.DataRowVersion.Current, null));
            this.adsCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Currency, 8, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "PayRate", System.Data.DataRowVersion.Current, null));
            this.adsCommand11.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeTimesID", System.Data.DataRowVersion.Original, null));
            // 
            // DAFingerPrints
            // 
            this.DAFingerPrints.DeleteCommand = this.adsCommand8;
            this.DAFingerPrints.InsertCommand = this.adsCommand6;
            this.DAFingerPrints.SelectCommand = this.adsCommand5;
            this.DAFingerPrints.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberPhoto")});
            this.DAFingerPrints.UpdateCommand = this.adsCommand7;
            // 
            // adsCommand8
            // 
            this.adsCommand8.Connection = this.MainConnection;
            this.adsCommand8.CommandText = "DELETE FROM MemberPhoto WHERE MemberPhoto_ID = :p1";
            this.adsCommand8.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberPhoto_ID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand6
            // 
            this.adsCommand6.Connection = this.MainConnection;
            this.adsCommand6.CommandText = "INSERT INTO MemberPhoto (Member_ID, Features) VALUES (:p1, :p2)";
            this.adsCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Member_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand6.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Features", System.Data.DataRowVersion.Current, null));
            // 
            // adsCommand5
            // 
            this.adsCommand5.CommandText = "SELECT MemberPhoto.MemberPhoto_ID, MemberPhoto.Member_ID, MemberPhoto.Features, Members.MEM_ID_USER FROM MemberPhoto INNER JOIN Members ON MemberPhoto.Member_ID = Members.MEM_ID";
            this.adsCommand5.Connection = this.MainConnection;
            // 
            // adsCommand7
            // 
            this.adsCommand7.Connection = this.MainConnection;
            this.adsCommand7.CommandText = "UPDATE MemberPhoto SET Member_ID = :p1, Features = :p2 WHERE MemberPhoto_ID = :p3";
            this.adsCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Member_ID", System.Data.DataRowVersion.Current, null));
            this.adsCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Features", System.Data.DataRowVersion.Current, null));
            this.adsCommand7.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberPhoto_ID", System.Data.DataRowVersion.Original, null));
            // 
            // DAEmployeeFingerPrints
            // 
            this.DAEmployeeFingerPrints.DeleteCommand = this.adsCommand4;
            this.DAEmployeeFingerPrints.InsertCommand = this.adsCommand2;
            this.DAEmployeeFingerPrints.SelectCommand = this.adsCommand1;
            this.DAEmployeeFingerPrints.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "EmployeePhoto")});
            this.DAEmployeeFingerPrints.UpdateCommand = this.adsCommand3;
            // 
            // adsCommand4
            // 
            this.adsCommand4.Connection = this.MainConnection;
            this.adsCommand4.CommandText = "DELETE FROM EmployeePhoto WHERE Emp_ID = :p1";
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmpID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand2
            // 
            this.adsCommand2.Connection = this.MainConnection;
            this.adsCommand2.CommandText = "INSERT INTO EmployeePhoto (Emp_ID, Features) VALUES (:p1, :p2)";
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmpID", System.Data.DataRowVersion.Current, null));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Features", System.Data.DataRowVersion.Current, null));
            // 
            // adsCommand1
            // 
            this.adsCommand1.CommandText = "SELECT Emp_ID AS EmpID, Features FROM EmployeePhoto";
            this.adsCommand1.Connection = this.MainConnection;
            // 
            // adsCommand3
            // 
            this.adsCommand3.Connection = this.MainConnection;
            this.adsCommand3.CommandText = "UPDATE EmployeePhoto SET Features = :p1 WHERE Emp_ID = :p2";
            this.adsCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Binary, 2147483647, System.Data.ParameterDirection.Input, true, ((byte)(0)), ((byte)(0)), "Features", System.Data.DataRowVersion.Current, null));
            this.adsCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmpID", System.Data.DataRowVersion.Original, null));
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1016, 680);
            this.Controls.Add(this.PMemberHolder);
            this.Controls.Add(this.PThumbnailContainer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.TMainBar);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MIS";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_Closing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.PMemberHolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GSearchBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GMembers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
