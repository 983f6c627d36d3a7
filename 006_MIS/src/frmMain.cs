/*
 * Declares the main window's state and its constructor: database connection, adapters and
 * commands, menus, toolbar, member grid and search controls, fingerprint scanner, plugin lists,
 * logged-in user and profile flags, and delegates for background work. Field initializers run
 * first, so the resource manager, data sets and date strings exist before the constructor body.
 * The constructor then builds the controls, applies the language, hooks application idle time and
 * wraps four form methods in delegates. The labels are filled last, after the controls exist. An
 * exception in any of these steps is shown to the user, and the steps after it are skipped.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Timers;
using MIS.Types;
using Global;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Data;
using DevExpress.XtraGrid;
using MIS;
using Neurotec.Images;
using Neurotec.Biometrics;
using PlugInInterface;
using Order = DevExpress.Data.ColumnSortOrder;
using Advantage.Data.Provider;
namespace MIS
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public flag that any holder of the form can set. It starts false and nothing in this
		/// constructor changes it.
		/// </summary>
		public bool IsAdditionalAmount = false;
		/// <summary>
		/// Stays null until some other method assigns a list, so any reader must check for null
		/// before using it.
		/// </summary>
		private System.Collections.Generic.List<string> _walkInIds = null;
		/// <summary>
		/// Like the list above, this is null until assigned. It holds walk-in time clock entries,
		/// not strings.
		/// </summary>
		private System.Collections.Generic.List<MISLib.Objects.WalkInTimeClock> _currentlySignedIn = null;
		/// <summary>
		/// Public fingerprint scanner manager. It is not created in the constructor, so it is null
		/// until something else assigns it.
		/// </summary>
		public Neurotec.Biometrics.FPScannerMan scannerMan; 
		private System.Windows.Forms.ImageList images;
		private System.Windows.Forms.TextBox TxtScan;
		public ServiceMIS MISService;
		/// <summary>
		/// Enrollment form reference. It starts null, so code should check for null before using
		/// it.
		/// </summary>
		public FrmEnrollment Enrollment = null;
		private bool bDontFilter = false;
		/// <summary>
		/// Holds the loaded plugins. It starts null, as do the member and company plugin slots
		/// below.
		/// </summary>
		public PluginServices Plugins = null; //Contains all plugins
		public ArrayList PluginArrayFields = null;
		public AvailablePlugin MemberPlugin = null;
		public AvailablePlugin CompanyPlugin = null;
		/// <summary>
		/// Looks up localized strings under the base name "MIS.LangRes" in the executing assembly.
		/// As a field initializer it is ready before InitializeComponent and ChangeLanguage run.
		/// </summary>
		System.Resources.ResourceManager rm = new System.Resources.ResourceManager("MIS.LangRes",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Null until assigned, so no specific culture is held when the form is built.
		/// </summary>
		private System.Globalization.CultureInfo culture = null;
		private bool bACHPrivelage = false;
		/// <summary>
		/// This list is created empty, unlike the public ArrayList fields, so it can take items
		/// without a null check.
		/// </summary>
		private ArrayList ReportPlugin = new ArrayList();
		public bool bACH = false;
		/// <summary>
		/// The user name, password and full name start as empty strings, not null, so string
		/// operations on them before login do not throw.
		/// </summary>
		public string sUserLoggedIn = "";
		public string sPasswordLoggedIn = "";
		public string sFullNameLoggedIn = "";
		/// <summary>
		/// Report counter that starts at zero.
		/// </summary>
		private int iReportKount = 0;
		public bool bAdmin = false;
		/// <summary>
		/// Each profile-section flag starts false. Each one stays false until something sets it, so
		/// every section begins switched off.
		/// </summary>
		public bool ProfileGeneral = false;
		public bool ProfileEmergency = false;
		public bool ProfileAccessControl = false;
		public bool ProfileMedical = false;
		public bool ProfileBilling = false;
		public bool ProfileFitness = false;
		/// <summary>
		/// Captured once, when the form is created, in the current culture's short date format. It
		/// does not roll over at midnight, so a form left open overnight keeps the earlier date.
		/// </summary>
		public string sOpenDate = System.DateTime.Now.ToShortDateString();
		/// <summary>
		/// Named "MainDataSet". The local data set below gets the default name.
		/// </summary>
		public DataSet DSMain = new DataSet("MainDataSet");
		public DataSet DSLocal = new DataSet();
		/// <summary>
		/// Starts at construction time. It is meant for comparison against later activity such as
		/// the Application.Idle handler hooked in the constructor.
		/// </summary>
		private System.DateTime idleTime = System.DateTime.Now;
		private bool bSkipActivate = false;
		public string sekey = "";
		/// <summary>
		/// Public flag that starts false. The constructor's catch blocks do not set it, so a
		/// failure there leaves it false.
		/// </summary>
		public bool bInitFailed = false;
		/// <summary>
		/// Null until a view over member data is assigned.
		/// </summary>
		public DataView DVMemberView = null;
		/// <summary>
		/// Delegate slot, assigned in the constructor to MemberProfileOpen.
		/// </summary>
		private MemberOpenThread OpenMemberThread; //thread


		/// <summary>
		/// Assigned in the constructor to SignMemberIn.
		/// </summary>
		private MemberSignInScan ScanMemberSignIn; //thread
		/// <summary>
		/// Assigned in the constructor to UpdateEnrollMentNow.
		/// </summary>
		private UpdateEnrollMent EnrollMentUpdate; //thread
		/// <summary>
		/// Assigned in the constructor to ResetData.
		/// </summary>
		private MemberRefresh RefreshMember;
		/// <summary>
		/// Created with the form, so the constructor's catch block for database errors can use it
		/// even if InitializeComponent fails.
		/// </summary>
		public FunctionsMessages MessagesDisplay = new FunctionsMessages();
		public SecurityTools.Hashes CurrHash = new SecurityTools.Hashes();
		private string CurrentThumbnailKey = "";
		/// <summary>
		/// Created empty with the form, so images can be added without a null check.
		/// </summary>
		public ArrayList MyPictures = new ArrayList(); //holds all our loaded pictures


		private System.Windows.Forms.ContextMenu MenuAutoThumbnail;
		private System.Windows.Forms.MenuItem MenuOpenProfile;
		private System.Windows.Forms.MenuItem MCancelSignIN;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem M_Exit;
		private System.Windows.Forms.MenuItem M_CreateBackup;
		private System.Windows.Forms.MenuItem M_RestoreBackup;
		private System.Windows.Forms.MenuItem M_Refresh;
		private System.Windows.Forms.MenuItem M_DataConnection;
		private System.Windows.Forms.MenuItem M_CompanyInfo;
		private System.Windows.Forms.MenuItem M_Options;
		private System.Windows.Forms.MenuItem M_MembershipRates;
		private System.Windows.Forms.MenuItem M_Inventory;
		private System.Windows.Forms.MenuItem M_EnterLicense;
		private System.Windows.Forms.MenuItem M_MISAbout;
		private System.Windows.Forms.MenuItem M_MemberList;
		private System.Windows.Forms.MenuItem M_SignIns;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem M_MemberDueList;
		private System.Windows.Forms.MenuItem M_MemberComments;
		private System.Windows.Forms.MenuItem M_ARReports;
		private System.Windows.Forms.MenuItem M_StatSignIns;
		private System.Windows.Forms.MenuItem M_MembersNewOverall;
		private System.Windows.Forms.MenuItem M_NewMembersCompare;
		private System.Windows.Forms.OpenFileDialog OpenFile;
		private System.Windows.Forms.SaveFileDialog SaveFile;
		public System.Windows.Forms.MenuItem M_File;
		private System.Windows.Forms.MenuItem M_Tools;
		private System.Windows.Forms.MenuItem M_View;
		private System.Windows.Forms.MenuItem M_Report;
		private System.Windows.Forms.MenuItem M_Help;
		public System.Windows.Forms.MenuItem M_AutoScanMode;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ToolBar TMainBar;
		private System.Windows.Forms.ToolBarButton T_AddMember;


		private System.Windows.Forms.ToolBarButton M_QuickAccess;
		private System.Windows.Forms.ToolBarButton B_CheckOut;
		private System.Windows.Forms.ToolBarButton B_ClearThumbnails;
		private System.Windows.Forms.Timer TimeCheckDates;
		private System.Windows.Forms.MenuItem M_Contracts;
		private System.Windows.Forms.MenuItem M_Statistics;
		private System.Windows.Forms.MenuItem MStatSignIns;
		private System.Windows.Forms.MenuItem MStatNewMembers;
		private System.Windows.Forms.MenuItem M_Users;
		private System.Windows.Forms.MenuItem MLogOff;
		private System.Windows.Forms.MenuItem M_SignInsComparisons;
		private System.Windows.Forms.MenuItem M_LogIn;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Label lblScanDisplay;
		private System.Windows.Forms.MenuItem M_Interests;
		private System.Windows.Forms.ToolBarButton T_AddEmployee;

		private System.Windows.Forms.Panel PThumbnailContainer;
		public  System.Windows.Forms.Label lblTimeClock;
		private System.Windows.Forms.MenuItem M_Invoices;
		private System.Windows.Forms.MenuItem M_Payroll;
		private System.Windows.Forms.MenuItem M_TimeClock;
		private System.Windows.Forms.Timer InactiveScan;
		private System.Windows.Forms.MenuItem M_Promotions;
		private System.Windows.Forms.MenuItem M_MemberCreditActivity;
		private System.Windows.Forms.Timer LogUserOff;
		private System.Windows.Forms.Panel panel2;
		public System.Windows.Forms.Label LblAutoScanDisplay;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label LblVersion;
		private System.Windows.Forms.Label LblUserInfo;
		private System.Windows.Forms.Label lblWebPage;
		public System.Windows.Forms.Label lblBannerMessage;
		private System.Windows.Forms.MenuItem M_PromotionApproval;
		public DevExpress.XtraEditors.ComboBoxEdit CmbTag;
		public System.Windows.Forms.Label lblHourly;
		public System.Windows.Forms.Label lblWalkInHourly;
		private System.Windows.Forms.Panel PMemberHolder;
		public DevExpress.XtraEditors.ComboBoxEdit CmbFilter;
		private System.Windows.Forms.Label lblFilter;
		private System.Windows.Forms.Label lblSearch;
		public DevExpress.XtraGrid.GridControl GMembers;
		private DevExpress.XtraEditors.RadioGroup GSearchBy;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMain;
		private DevExpress.XtraGrid.Columns.GridColumn GMemberID;
		private DevExpress.XtraGrid.Columns.GridColumn GLastName;
		private DevExpress.XtraGrid.Columns.GridColumn GFirstName;
		/// <summary>
		/// Public connection for the database provider. The public adapters below can be reached
		/// from outside the form.
		/// </summary>
		public Advantage.Data.Provider.AdsConnection MainConnection;
		public Advantage.Data.Provider.AdsDataAdapter DACompany;
		public Advantage.Data.Provider.AdsDataAdapter DAFingerPrints;
		public Advantage.Data.Provider.AdsDataAdapter DAOptions;
		public Advantage.Data.Provider.AdsDataAdapter DAMembershipsDetail;
		public Advantage.Data.Provider.AdsDataAdapter DAInventory;
		public Advantage.Data.Provider.AdsDataAdapter DAMembershipsHeader;
		public Advantage.Data.Provider.AdsDataAdapter DAMembers;
		public Advantage.Data.Provider.AdsDataAdapter DAContracts;
		private Advantage.Data.Provider.AdsDataAdapter DAUsers;
		private Advantage.Data.Provider.AdsDataAdapter DAPayTypes;
		private System.Windows.Forms.MenuItem M_PayTypes;
		public Advantage.Data.Provider.AdsDataAdapter DACategorySchedule;
		public Advantage.Data.Provider.AdsDataAdapter DAInterests;
		public Advantage.Data.Provider.AdsDataAdapter DAEmployees;
		public Advantage.Data.Provider.AdsDataAdapter DAClockedIn;
		public Advantage.Data.Provider.AdsDataAdapter DATimeClock;
		/// <summary>
		/// Select, insert, delete and update command objects grouped by a shared numeric suffix.
		/// </summary>
		private Advantage.Data.Provider.AdsCommand adsSelectCommand3;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand3;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand3;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand3;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand10;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand10;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand10;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand10;
		/// <summary>
		/// Public adapter for employee fingerprints, next to the member fingerprint adapter above.
		/// </summary>
		public  Advantage.Data.Provider.AdsDataAdapter DAEmployeeFingerPrints;
		private Advantage.Data.Provider.AdsCommand adsCommand3;
		private Advantage.Data.Provider.AdsCommand adsCommand2;
		private Advantage.Data.Provider.AdsCommand adsCommand1;
		private Advantage.Data.Provider.AdsCommand adsCommand4;
  
  
		private Advantage.Data.Provider.AdsCommand adsCommand11;
		private Advantage.Data.Provider.AdsCommand adsCommand10;
		private Advantage.Data.Provider.AdsCommand adsCommand9;
		private Advantage.Data.Provider.AdsCommand adsCommand12;
		private Advantage.Data.Provider.AdsCommand adsCommand7;
		private Advantage.Data.Provider.AdsCommand adsCommand6;
		private Advantage.Data.Provider.AdsCommand adsCommand5;
		private Advantage.Data.Provider.AdsCommand adsCommand8;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand13;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand13;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand13;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand13;
		private Advantage.Data.Provider.AdsDataAdapter DATags;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand14;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand14;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand14;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand14;
		private System.Windows.Forms.MenuItem M_Tags;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem M_GuestPasses;
		private System.Windows.Forms.MenuItem M_Purchases;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand8;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand8;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand8;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand8;
		private System.Windows.Forms.MenuItem M_Roster;
		private System.Windows.Forms.MenuItem M_RosterInformation;
		private System.Windows.Forms.MenuItem M_Payments;
		/// <summary>
		/// The DevExpress default look-and-feel component applies one skin setting across the
		/// DevExpress controls in the application.
		/// </summary>
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand7;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand7;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand7;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand7;
		private System.Windows.Forms.MenuItem M_EFTMembers;
		public System.Windows.Forms.MenuItem M_EFTACH;
		private System.Windows.Forms.MenuItem M_EmployeeTrainingSchedule;
		private System.Windows.Forms.MenuItem M_Settlement_Files;
		private System.Windows.Forms.MenuItem m_Settlements;
		private System.Windows.Forms.MenuItem m_Recurring;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand9;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand9;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand9;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand9;
		private System.Windows.Forms.ToolBarButton T_WalkInSignIn;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand5;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand5;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand5;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand5;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand12;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand12;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand12;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand12;
		private System.Windows.Forms.MenuItem M_PaperBills;
		private System.Windows.Forms.MenuItem miMISHelp;
		private System.Windows.Forms.MenuItem menuItem3;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand2;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand2;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand2;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand2;
		private System.Windows.Forms.MenuItem M_Lockers;
		private System.Windows.Forms.MenuItem menuItem2;
  
		private System.Windows.Forms.Timer TimeShowTutorials;
		private System.Windows.Forms.MenuItem M_MISTutorials;
		private System.Windows.Forms.MenuItem M_BarcodeLabels;
		private System.Windows.Forms.MenuItem M_Employees;
		private System.Windows.Forms.MenuItem M_Categories;
		private System.Windows.Forms.MenuItem M_CategorySchedule;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraEditors.TextEdit TxtSearch;
		private System.Windows.Forms.MenuItem M_AccessControlSettings;
		private System.Windows.Forms.MenuItem m_AccessControlScans;
		private System.Windows.Forms.MenuItem M_EmailReports;
		private System.Windows.Forms.MenuItem M_ReportsAdmin;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand11;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand11;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand11;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand11;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand6;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand6;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand6;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand6;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand4;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand4;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand4;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand4;
		/// <summary>
		/// Container for designer-created components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Builds the main window. InitializeComponent runs outside the try, so if it throws, the
		/// exception leaves the constructor and the form is not created.
		/// </summary>
		public frmMain()
		{ //constructor
		    // This call must come first because the lines below read the labels it creates. Until
		    // then those fields are null.
		    InitializeComponent();

			// Every later step is inside this try. If ChangeLanguage throws, the idle hook, the
			// delegates and the labels are all skipped, and the delegate fields stay null.
			try
			{
			ChangeLanguage();
			// Subscribes to a static application event that fires each time the message loop runs
			// out of messages to process. The handler therefore runs often, so it should stay
			// short.
			Application.Idle += new EventHandler(Application_Idle); //monitor activity

			// Wraps MemberProfileOpen in the delegate type so it can be invoked later.
			OpenMemberThread = new MemberOpenThread(MemberProfileOpen); //thread
   
			// Wraps SignMemberIn in the delegate type so that a scan can trigger a sign-in.
			ScanMemberSignIn = new MemberSignInScan(SignMemberIn); //thread
			// Wraps UpdateEnrollMentNow in the delegate type.
			EnrollMentUpdate = new UpdateEnrollMent(UpdateEnrollMentNow);
			// Wraps ResetData in the delegate type.
			RefreshMember = new MemberRefresh(ResetData);
   
			// Shows the product version from the assembly's version information.
			LblVersion.Text = System.Windows.Forms.Application.ProductVersion.ToString();
			// Fills the date label with the same short-date format as sOpenDate.
			lblDate.Text = System.DateTime.Now.ToShortDateString();
			// Clears the auto-scan label so that no text set at design time shows at startup.
			LblAutoScanDisplay.Text = "";
			}
            catch (AdsException err)
			{
				// Database errors get a titled error display. This catch must come before the
				// general one, because C# rejects a specific catch placed after a catch for
				// Exception.
				MessagesDisplay.DisplayError(err.Message, "Ads Error", "frmMain");
			}
			catch(Exception err)
			{
				// Any other failure is shown in a plain message box. The constructor still
				// returns, so the form exists in a partly set-up state.
				MessageBox.Show(err.Message);
				return;
			}

		}

		/// <summary>
		/// Disposes the form.
		/// </summary>
		protected override void Dispose( bool disposing )                          
		{ //dispose
			// Hands disposal to the base Form, which releases the window and its child controls.
			base.Dispose( disposing );
		}
	}
}
