/*
 * Declares the instance state of a Windows Forms form, written as a partial class. It holds a few
 * plain values and MISLib business objects, a reference to a frmMain form, and a field for each
 * control and data component. The controls are DevExpress editors spread over XtraTab pages, a
 * membership grid with its columns, classic WinForms menus, and a VSTwain component from
 * Vintasoft.Twain. Data access goes through Advantage ADO.NET data adapters and AdsCommand
 * objects, and several of them are public. Only _memberId has an initializer, so every other field
 * holds its type's default (null, 0 or MouseButtons.None) until something assigns it.
 */
using System.Windows.Forms;
using System.Windows;
using Microsoft.Win32;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using MISLib;
using MISLib.Utilities;
using Vintasoft.Twain;
namespace MIS
{
	public partial class FrmMemberProfile: System.Windows.Forms.Form
	{
		/// <summary>
		/// A long with no initializer, so it starts at 0 until assigned.
		/// </summary>
		long _photoCompression;
		/// <summary>
		/// Billing and contract objects from MISLib.Objects. Both are reference fields with no
		/// initializer, so they stay null until assigned, and any use before then throws
		/// NullReferenceException.
		/// </summary>
		private MISLib.Objects.MemberBilling _memberBilling;
		private MISLib.Objects.MemberContract _memberContract;
		/// <summary>
		/// new int() evaluates to 0, the same value the field would get with no initializer. It is
		/// public, so code outside the form can read or overwrite it. It is the only field in this
		/// list that has an explicit initializer.
		/// </summary>
		public int _memberId = new int();
		/// <summary>
		/// A private int with no initializer, so it is 0 until assigned.
		/// </summary>
		private int IParentID;

		/// <summary>
		/// Holds a reference to a frmMain instance. It is null until assigned, so any call through
		/// it before then fails.
		/// </summary>
		private frmMain MAINFORM;
		/// <summary>
		/// A MouseButtons enum value that defaults to MouseButtons.None (0) until it is assigned.
		/// MouseButtons is a flags enum, so one value can hold more than one button.
		/// </summary>
		private System.Windows.Forms.MouseButtons MButton;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdSave;
		private System.Windows.Forms.GroupBox gbStatus;
		private System.Windows.Forms.LinkLabel linkAddEvent;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.OpenFileDialog OpenPicture;
		private System.Windows.Forms.LinkLabel CmdTakePicture;
		private System.Windows.Forms.LinkLabel CmdAddPhoto;
		private DevExpress.XtraEditors.TextEdit TxtBalance;
		private System.Windows.Forms.Label label14;
		private DevExpress.XtraEditors.TextEdit TxtStatus;
		private DevExpress.XtraEditors.PictureEdit PictureMember;
		private DevExpress.XtraEditors.PictureEdit PictureFingerPrint;
		/// <summary>
		/// These use the classic ContextMenu and MenuItem classes, not ContextMenuStrip. Each
		/// MenuItem below shows only when it is added to the MenuItems collection of one of these
		/// menus or of mainMenu1.
		/// </summary>
		private System.Windows.Forms.ContextMenu CMChangeStatus;
		private System.Windows.Forms.MenuItem M_Inactive;
		private System.Windows.Forms.MenuItem M_Frozen;
		private System.Windows.Forms.MenuItem M_Active;
		private System.Windows.Forms.ContextMenu CMChangeExpirationDate;
		private System.Windows.Forms.MenuItem M_ChangeExpirationDate;
		private System.Windows.Forms.Panel PanelFamily;
		private System.Windows.Forms.ContextMenu CMFamilyMember;
		private System.Windows.Forms.MenuItem M_Remove;
		private System.Windows.Forms.MenuItem M_Open;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.ContextMenu CMPicture;
		private System.Windows.Forms.MenuItem M_ClearPicture;
		private System.Windows.Forms.MenuItem M_AddPhoto;
		private System.Windows.Forms.MenuItem M_TakePicture;
		/// <summary>
		/// The Advantage adapters follow the ADO.NET DbDataAdapter shape. Fill runs the select
		/// command, and Update sends each changed row to the insert, update or delete command that
		/// matches the row's state. That is why the numbered adsSelect, adsInsert, adsDelete and
		/// adsUpdate commands come in groups of four.
		/// </summary>
		public Advantage.Data.Provider.AdsDataAdapter DAMemberPhoto;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
		/// <summary>
		/// DAMembers, DAFamilyMembers and DAMemberships are public, like the other adapters. Making
		/// any of them private would break outside code that reaches them through a form instance.
		/// </summary>
		public Advantage.Data.Provider.AdsDataAdapter DAMembers;
		public Advantage.Data.Provider.AdsDataAdapter DAFamilyMembers;
		public Advantage.Data.Provider.AdsDataAdapter DAMemberships;
		/// <summary>
		/// UpdateFamily, CmdRetrieveFamilyMembers and later UpdateFamilyStatus, CmdReferral and
		/// cmdUpdateMembershipHistory are standalone AdsCommand fields. They are not grouped in
		/// fours the way adapter commands are, so they run on their own rather than through an
		/// adapter's Update.
		/// </summary>
		private Advantage.Data.Provider.AdsCommand UpdateFamily;
		private Advantage.Data.Provider.AdsCommand CmdRetrieveFamilyMembers;
        /// <summary>
        /// MainMenu is the classic menu bar. A form shows it only when it is assigned to the form's
        /// Menu property, and the M_File and M_View items sit under it only if they are added to
        /// its MenuItems.
        /// </summary>
        private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem M_File;
		private System.Windows.Forms.MenuItem M_View;
		private System.Windows.Forms.MenuItem M_Exit;

		private System.Windows.Forms.MenuItem M_PurchaseHistory;
		private System.Windows.Forms.MenuItem M_MemberLog;
		private System.Windows.Forms.MenuItem M_MemberSignIns;
		private System.Windows.Forms.MenuItem M_MembershipHistory;
		private System.Windows.Forms.MenuItem M_Invoices;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem M_PurchaseItems;
		private System.Windows.Forms.MenuItem M_FamilyMember;
		private System.Windows.Forms.MenuItem M_DeleteMembership;
		private System.Windows.Forms.MenuItem MContractInfo;
		private System.Windows.Forms.LinkLabel CmdFamilyPlan;
		private System.Windows.Forms.Label lblContractStatus;
		private System.Windows.Forms.LinkLabel CmdPluginMember;
		private Advantage.Data.Provider.AdsCommand cmdUpdateMembershipHistory;
		public Advantage.Data.Provider.AdsDataAdapter DAMemberInterests;
		private Advantage.Data.Provider.AdsCommand adsCommand3;
		private Advantage.Data.Provider.AdsCommand adsCommand2;
		private Advantage.Data.Provider.AdsCommand adsCommand1;
		private Advantage.Data.Provider.AdsCommand adsCommand4;
		private Advantage.Data.Provider.AdsCommand UpdateFamilyStatus;
		private System.Windows.Forms.MenuItem M_DecreaseCredit;
		public Advantage.Data.Provider.AdsDataAdapter DAGuestPasses;
		private Advantage.Data.Provider.AdsCommand CmdReferral;
		public Advantage.Data.Provider.AdsDataAdapter DARewards;
		private System.Windows.Forms.LinkLabel lblMemberInterests;
        /// <summary>
        /// lblGuestPasses and lblRewards are public, unlike most link labels here, so other classes
        /// can change their text or visibility directly.
        /// </summary>
        public System.Windows.Forms.LinkLabel lblGuestPasses;
        public System.Windows.Forms.LinkLabel lblRewards;
		public Advantage.Data.Provider.AdsDataAdapter DAMeasurements;
		private Advantage.Data.Provider.AdsCommand adsCommand11;
		private Advantage.Data.Provider.AdsCommand adsCommand10;
		private Advantage.Data.Provider.AdsCommand adsCommand9;
		private Advantage.Data.Provider.AdsCommand adsCommand12;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand3;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand3;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand3;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand3;
		/// <summary>
		/// CheckEdit is the DevExpress check box, and its Checked property holds the state.
		/// ChkSignIn and the medical check boxes further down use the same editor type.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit ChkLinkToParent;
		private System.Windows.Forms.LinkLabel CmdSignIN;
		/// <summary>
		/// GMemberships is the grid control and ViewMemberships is the GridView that draws its
		/// rows. The GridColumn fields after them become visible only when they are added to that
		/// view's Columns and bound to a FieldName.
		/// </summary>
		private DevExpress.XtraGrid.GridControl GMemberships;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberships;
		private DevExpress.XtraGrid.Columns.GridColumn GMembership;
		private DevExpress.XtraGrid.Columns.GridColumn GRate;
		private DevExpress.XtraGrid.Columns.GridColumn GCredits;
		private DevExpress.XtraGrid.Columns.GridColumn GExpires;
		private DevExpress.XtraEditors.CheckEdit ChkSignIn;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand7;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand7;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand7;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand7;
		/// <summary>
		/// A repository item is an in-grid editor template, not a standalone control. It shows in a
		/// cell only when it is set as a grid column's ColumnEdit or added to the grid's
		/// RepositoryItems.
		/// </summary>
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit CmdShowRoster;
		private Advantage.Data.Provider.AdsCommand adsCommand14;
		private Advantage.Data.Provider.AdsCommand adsCommand13;
		private Advantage.Data.Provider.AdsCommand adsCommand16;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand2;
		private System.Windows.Forms.ContextMenu CMClear;
		private System.Windows.Forms.MenuItem menuItem2;
		/// <summary>
		/// adsDataAdapter1 through adsDataAdapter6 and the adsCommand fields numbered 15 to 42
		/// follow the same adapter and command pattern as the named adapters above.
		/// </summary>
		public Advantage.Data.Provider.AdsDataAdapter adsDataAdapter1;
		private Advantage.Data.Provider.AdsCommand adsCommand15;
		private Advantage.Data.Provider.AdsCommand adsCommand17;
		private Advantage.Data.Provider.AdsCommand adsCommand18;
		private Advantage.Data.Provider.AdsCommand adsCommand19;
		public Advantage.Data.Provider.AdsDataAdapter adsDataAdapter2;
		private Advantage.Data.Provider.AdsCommand adsCommand20;
		private Advantage.Data.Provider.AdsCommand adsCommand21;
		private Advantage.Data.Provider.AdsCommand adsCommand22;
		private Advantage.Data.Provider.AdsCommand adsCommand23;
		public Advantage.Data.Provider.AdsDataAdapter adsDataAdapter3;
		private Advantage.Data.Provider.AdsCommand adsCommand24;
		private Advantage.Data.Provider.AdsCommand adsCommand25;
		private Advantage.Data.Provider.AdsCommand adsCommand26;
		private Advantage.Data.Provider.AdsCommand adsCommand27;
		public Advantage.Data.Provider.AdsDataAdapter adsDataAdapter4;
		private Advantage.Data.Provider.AdsCommand adsCommand28;
		private Advantage.Data.Provider.AdsCommand adsCommand29;
		private Advantage.Data.Provider.AdsCommand adsCommand30;
		private Advantage.Data.Provider.AdsCommand adsCommand31;
		private Advantage.Data.Provider.AdsCommand adsCommand32;
		/// <summary>
		/// contextMenu1 is another classic ContextMenu. It appears only when it is assigned to a
		/// control's ContextMenu property.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem5;
		public Advantage.Data.Provider.AdsDataAdapter adsDataAdapter5;
		private Advantage.Data.Provider.AdsCommand adsCommand33;
		private Advantage.Data.Provider.AdsCommand adsCommand34;
		private Advantage.Data.Provider.AdsCommand adsCommand35;
		private Advantage.Data.Provider.AdsCommand adsCommand36;
		private Advantage.Data.Provider.AdsCommand adsCommand37;
		private Advantage.Data.Provider.AdsCommand adsCommand38;
		public Advantage.Data.Provider.AdsDataAdapter adsDataAdapter6;
		private Advantage.Data.Provider.AdsCommand adsCommand39;
		private Advantage.Data.Provider.AdsCommand adsCommand40;
		private Advantage.Data.Provider.AdsCommand adsCommand41;
		private Advantage.Data.Provider.AdsCommand adsCommand42;
		private System.Windows.Forms.LinkLabel lnkTrainingSchedule;
		/// <summary>
		/// The XtraTabPage fields (tpFitness, tpBilling, tpMedical, tpEmergency, tpGeneral,
		/// tpAccessControl) are pages of an XtraTabControl such as tbMemberProfile. A page shows as
		/// a tab only when it is in that control's TabPages collection.
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage tpFitness;
		/// <summary>
		/// SpinEdit holds a numeric Value, and its spin buttons step that value. The two goal
		/// fields here and the contract amount fields later use this editor type.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit TxtBodyFatGoal;
		private System.Windows.Forms.Label label37;
		public System.Windows.Forms.LinkLabel lblMeasurements;
		private DevExpress.XtraEditors.SpinEdit TxtWeightGoal;
		private DevExpress.XtraEditors.TextEdit TxtOtherGoal;
		private DevExpress.XtraEditors.TextEdit TxtFitnessGoal;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private DevExpress.XtraTab.XtraTabPage tpBilling;
		private DevExpress.XtraTab.XtraTabPage tpMedical;
		private DevExpress.XtraEditors.MemoEdit TxtMedications;
		private System.Windows.Forms.Label label26;
		private DevExpress.XtraEditors.MemoEdit TxtOtherConditions;
		private System.Windows.Forms.Label label25;
		private DevExpress.XtraEditors.CheckEdit ChkOther;
		private DevExpress.XtraEditors.CheckEdit ChkDizziness;
		private DevExpress.XtraEditors.CheckEdit ChkHighBloodPressure;
		private DevExpress.XtraEditors.CheckEdit ChkBackInjuryPain;
		private DevExpress.XtraEditors.CheckEdit ChkDiabetes;
		private DevExpress.XtraEditors.CheckEdit ChkHighCholesterol;
		private DevExpress.XtraEditors.CheckEdit ChkBoneJointPain;
		private DevExpress.XtraEditors.CheckEdit ChkKidney;
		private DevExpress.XtraEditors.CheckEdit ChkHeartDisease;
		private DevExpress.XtraTab.XtraTabPage tpEmergency;
		private DevExpress.XtraEditors.TextEdit TxtEmerRelationship;
		/// <summary>
		/// LookUpEdit is a drop-down bound to a data source. EditValue holds the ValueMember of the
		/// selected row, while the display text comes from DisplayMember. CmbStates, CmbGender,
		/// CmbTag and the billing look-ups work the same way.
		/// </summary>
		private DevExpress.XtraEditors.LookUpEdit CmbEmerStates;
		private DevExpress.XtraEditors.TextEdit TxtEmerZipCode;
		private DevExpress.XtraEditors.TextEdit TxtEmerAddress;
		private DevExpress.XtraEditors.TextEdit TxtEmerCity;
		private DevExpress.XtraEditors.TextEdit TxtEmerContact;
		private DevExpress.XtraEditors.TextEdit TxtEmerOtherPhone;
		private DevExpress.XtraEditors.TextEdit TxtEmerAltPhone;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label lblEmerZip;
		private System.Windows.Forms.Label lblEmerState;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label16;
		private DevExpress.XtraEditors.TextEdit TxtEmerPhone;
		private DevExpress.XtraTab.XtraTabPage tpGeneral;
		/// <summary>
		/// These general-tab editors are public, so outside code can read or pre-fill values such
		/// as the name, address, phone and dates on a form instance.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit TxtDrivers;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label38;
		private DevExpress.XtraEditors.LookUpEdit CmbTag;
		public DevExpress.XtraEditors.TextEdit TxtEmail2;
		private System.Windows.Forms.Label label3;
		public DevExpress.XtraEditors.LookUpEdit CmbStates;
		public DevExpress.XtraEditors.MemoEdit TxtComments;
		/// <summary>
		/// DateEdit returns its date through EditValue or DateTime. EditValue can be null when the
		/// field is cleared, so code that reads it has to handle the empty case.
		/// </summary>
		public DevExpress.XtraEditors.DateEdit TxtStartDate;
		private System.Windows.Forms.Label label13;
		public DevExpress.XtraEditors.DateEdit TxtBirthDay;
		public DevExpress.XtraEditors.TextEdit TxtPhone;
		public DevExpress.XtraEditors.TextEdit TxtZipCode;
		/// <summary>
		/// ButtonEdit is a text editor with embedded buttons. Its ButtonClick event fires
		/// separately from typing in the text.
		/// </summary>
		public DevExpress.XtraEditors.ButtonEdit TxtReferredBy;
		public DevExpress.XtraEditors.TextEdit TxtAddress;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label lblZip;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		public DevExpress.XtraEditors.TextEdit TxtFirstName;
		public DevExpress.XtraEditors.TextEdit TxtLastName;
		public DevExpress.XtraEditors.TextEdit TxtMemberID;
		private System.Windows.Forms.Label label15;
		public DevExpress.XtraEditors.TextEdit TxtCity;
		private System.Windows.Forms.Label label22;
		public DevExpress.XtraEditors.TextEdit TxtEmail;
		private System.Windows.Forms.Label label17;
		public DevExpress.XtraEditors.LookUpEdit CmbGender;
		/// <summary>
		/// The XtraTabControl that hosts the tab pages declared above.
		/// </summary>
		private DevExpress.XtraTab.XtraTabControl tbMemberProfile;
		private System.Windows.Forms.MenuItem m_Settlements;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.LinkLabel lnkMakePaymentOnContract;
		private System.Windows.Forms.MenuItem m_ResetWebPassword;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// txtBarCode and txtCardIdPin are public text editors, so other classes can read or set
		/// the card and barcode values directly.
		/// </summary>
		public DevExpress.XtraEditors.TextEdit txtBarCode;
		private DevExpress.XtraGrid.Columns.GridColumn GCreditsExpire;
		private System.Windows.Forms.MenuItem M_ChangeCreditExpires;
		private DevExpress.XtraGrid.Columns.GridColumn GDescription;
		private Advantage.Data.Provider.AdsCommand adsCommand5;
		private Advantage.Data.Provider.AdsCommand adsCommand6;
		private Advantage.Data.Provider.AdsCommand adsCommand7;
		private Advantage.Data.Provider.AdsCommand adsCommand8;
		private System.Windows.Forms.Label lblFamilyCount;
		private DevExpress.XtraGrid.Columns.GridColumn GLocker;
		private System.Windows.Forms.MenuItem M_AssignLocker;
		private System.Windows.Forms.MenuItem M_ClearLocker;
		private System.Windows.Forms.LinkLabel lnkTwain;
		/// <summary>
		/// VSTwain is the Vintasoft.Twain component for TWAIN image acquisition. It is the only
		/// reason the Vintasoft.Twain using directive is needed.
		/// </summary>
		private VSTwain TwainPhoto;
		private DevExpress.XtraTab.XtraTabPage tpAccessControl;
		private System.Windows.Forms.Label label18;
		public DevExpress.XtraEditors.TextEdit txtCardIdPin;
		private System.Windows.Forms.GroupBox gbAccessGroups;
		private System.Windows.Forms.LinkLabel lnkRemoveAccessGroup;
		private System.Windows.Forms.LinkLabel lnkAddAccessGroup;
		/// <summary>
		/// ListBoxControl keeps its entries in an Items collection. lnkAddAccessGroup and
		/// lnkRemoveAccessGroup sit beside it in the gbAccessGroups group box.
		/// </summary>
		private DevExpress.XtraEditors.ListBoxControl lbAccessGroups;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		/// <summary>
		/// cmbBillingType is a ComboBoxEdit, so its choices come from its own Properties.Items
		/// list. The LookUpEdit fields next to it take their rows from a bound data source instead.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cmbBillingType;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LookUpEdit cmbBillingRate;
		private DevExpress.XtraEditors.LookUpEdit cmbCreditCard;
		/// <summary>
		/// GroupControl is the DevExpress captioned panel. gcBilling and gcContract only group the
		/// controls placed inside them and hold no data of their own.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl gcBilling;
		private DevExpress.XtraEditors.GroupControl gcContract;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		/// <summary>
		/// dteContractStart and dteContractEnd are separate DateEdit controls. Nothing in these
		/// declarations ties them together or requires the end date to come after the start date.
		/// </summary>
		private DevExpress.XtraEditors.DateEdit dteContractEnd;
		private DevExpress.XtraEditors.DateEdit dteContractStart;
		private DevExpress.XtraEditors.SpinEdit txtContractRemaining;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LookUpEdit cmbChecking;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private System.Windows.Forms.LinkLabel lnkNewCreditCard;
		private System.Windows.Forms.LinkLabel lnkNewChecking;
		private System.Windows.Forms.LinkLabel lnkBillingRateClear;
		/// <summary>
		/// txtContractRemaining, txtContractBalance and txtBillingRateOverride are SpinEdit
		/// controls, so their values come back as decimal through Value.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit txtContractBalance;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private System.Windows.Forms.MenuItem m_BillingHistory;
		private System.Windows.Forms.LinkLabel lnkCheckingClear;
		private System.Windows.Forms.LinkLabel lnkCreditCardClear;
		private DevExpress.XtraEditors.SpinEdit txtBillingRateOverride;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		/// <summary>
		/// Another group of four adapter commands, declared out of numeric order. adsUpdateCommand8
		/// is grouped here with adsDeleteCommand2, adsInsertCommand2 and adsSelectCommand2.
		/// </summary>
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand2;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand2;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand2;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand8;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand4;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand4;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand4;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand4;
		/// <summary>
		/// A classic MenuItem like the others. Only this field's declaration is given here.
		/// </summary>
		private System.Windows.Forms.MenuItem MChangeMembership;
    } // close 'class'
} // close 'namespace'
