/*
 * Builds an options dialog whose editors are bound to columns of the Options table in a data set
 * handed in by the caller, so edits flow into that table's current row rather than into separate
 * fields. The constructor creates the controls, wires every binding, fills a printer list from the
 * installed printers and preselects the receipt printer stored in the registry, then runs the
 * walk-in id and language setup. The fingerprint checkbox is set from application settings instead
 * of being bound. The data adapter, main form and walk-in list are stored for the rest of the
 * partial class, and Dispose releases the designer's components.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraEditors;
using MIS.Properties;
using Microsoft.Win32;

namespace MIS
{
    public partial class FrmOptions : Form
    {
        /// <summary>
        /// Main form reference supplied to the constructor; being readonly, it is set once there
        /// and cannot be repointed later.
        /// </summary>
        private readonly frmMain MAINFORM;

        private SimpleButton CmdOK;
        private IContainer components = null;
        private SimpleButton CmdCancel;
        private TabPage tabACHDirect;
        private CheckEdit chkFirstPaymentDueAtStart;
        private CheckEdit chkCompanyIssuesContract;
        private CheckEdit chkMembersExpirationDate;
        private ComboBoxEdit cmbMode;
        private LabelControl labelControl1;
        private TextEdit txtFTPAddress;
        private LabelControl lblFTPAddress;
        private TextEdit txtMerchantId;
        private TextEdit txtPassword;
        private TextEdit txtUserName;
        private LabelControl lblMerchantId;
        private LabelControl lblPassword;
        private LabelControl lblUserName;
        private TabPage tabPage7;
        private TextEdit TxtSMTPPassword;
        private TextEdit TxtSMTPUsername;
        private TextEdit TxtSMTPHostname;
        private TextEdit TxtSMTPEmail;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private TabPage tabPage10;
        private CheckEdit ChkFamilyParentMemberID;
        private CheckEdit ChkFamilyToParent;
        private TabPage tabPage6;
        private SpinEdit TxtPort;
        private Label label11;
        private TextEdit TxtIPAddress;
        private Label label10;
        private CheckEdit ChkUserClientServer;
        private TabPage tpPayroll;
        private DateEdit dStartDate;
        private SpinEdit TxtSecondDay;
        private SpinEdit TxtFirstDay;
        private Label lblSecondDay;
        private Label lblFirstDay;
        private SpinEdit TxtPayRate;
        private Label label18;
        private RadioGroup GPayCycle;
        private Label label17;
        private Label label16;
        private TabPage tabPage3;
        private CheckEdit chkProcessElectronicChecks;
        /// <summary>
        /// Holds the caller's data set itself, not a copy, so every bound editor reads and writes
        /// the caller's Options rows directly.
        /// </summary>
        private DataSet DSMain = null;
        /// <summary>
        /// Built in the constructor with a RASInfo table of five string columns; the constructor
        /// adds no rows to it.
        /// </summary>
        private DataSet DSRasInfo = new DataSet();
        private ComboBoxEdit CmbCCSequence3;
        private Label label22;
        private ComboBoxEdit CmbCCSequence2;
        private Label label19;
        private ComboBoxEdit CmbCCSequence1;
        private Label label33;
        /// <summary>
        /// Adapter passed in by the caller and kept for the rest of the class; the constructor
        /// stores it but does not call it.
        /// </summary>
        private AdsDataAdapter DAOptions = null;
        private ComboBoxEdit CmbPrinters;
        /// <summary>
        /// Looks up strings in the MIS.LangRes resources of the assembly that contains frmMain;
        /// culture stays null until something assigns it.
        /// </summary>
        private ResourceManager rm = new ResourceManager("MIS.LangRes", typeof(frmMain).Assembly);
        private CultureInfo culture = null;
        private SimpleButton CmdTestPrint;
        private CheckEdit ChkPrintReceipt;
        private CheckEdit ChkProcessCreditCards;
        private TabPage tabPage9;
        private CheckEdit chkUseBarCodeField;
        private CheckEdit chkFingerprint;
        private CheckEdit ChkCalifornia;
        private CheckEdit ChkDriversLicenseScan;
        private CheckEdit ChkMarkCheckIn;
        private CheckEdit ChkShowMemberProfile;
        private TextEdit TxtAutoScanInterval;
        private Label lblClearAutoScan;
        private TabPage tabPage1;
        private CheckEdit ChkCode39;
        private CheckEdit ChkScheduleUse;
        private ComboBoxEdit CmbAveryType;
        private Label label9;
        private TextEdit TxtCloseMember;
        private Label label8;
        private ComboBoxEdit CmbLanguage;
        private Label lblLanguage;
        private string sLanguage = string.Empty;
        private TextEdit TxtMinutesIdleUser;
        private CheckEdit ChkLogUserOff;
        private Label label7;
        private CheckEdit ChkMembershipsTaxable;
        private TextEdit TxtDaysInactive;
        private Label lblGracePeriod;
        private CheckEdit ChkDisable2;
        private TextEdit TxtExpiredDay;
        private Label lblFixedExpirationDate;
        private TextEdit TxtSalesTax;
        private Label lblSalesTax;
        private TabControl tabControl1;
        private Label label1;
        private SpinEdit txtEmailPort;
        private SpinEdit txtLeftMargin;
        private Label label5;
        private SpinEdit txtBottomMargin;
        private Label label4;
        private SpinEdit txtTopMargin;
        private Label label3;
        private Label label2;
        private SpinEdit txtRightMargin;
        private SpinEdit txtDaysCreditExpires;
        private CheckEdit chkCreditExpires;
        private TabPage tabPage2;
        private CheckEdit chkShowMembershipExpires;
        private CheckEdit chkShowCreditsExpire;
        private CheckEdit chkShowCredits;
        private CheckEdit chkShowSignInRate;
        private CheckEdit chkShowDescription;
        private CheckEdit chkShowMembership;
        private GroupBox groupBox1;
        private CheckEdit chkShowLocker;
        private TabPage tabPage4;
        private SpinEdit txtLockerTo;
        private SpinEdit txtLockerFrom;
        private Label label21;
        private Label label20;
        private TextEdit txtLockerPrefix;
        private Label label6;
        private Label lblExample;
        private SpinEdit txtPhotoCompression;
        private Label label23;
        private GroupBox groupBox3;
        private SpinEdit txtFemaleLockerFrom;
        private Label label24;
        private SpinEdit txtFemaleLockerTo;
        private Label label25;
        private GroupBox groupBox2;
        private TextEdit txtEmailMemberSignInReport;
        private Label label26;
        private ListBoxControl lstWalkInIds;
        private LabelControl labelControl2;
        private LinkLabel lnkRemoveWalkInId;
        private LinkLabel btnNewWalkInId;
        private CheckEdit chkIsSSL;
        private TextEdit TxtSecureTransKey;
        private TextEdit TxtAPILoginId;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        /// <summary>
        /// The caller's list held by reference, so any change made through this field is seen by
        /// the caller as well.
        /// </summary>
        private List<string> _walkInIds = null;

        /// <summary>
        /// InitializeComponent must run first, because the designer fields used below are null
        /// until it creates the controls, and the first DataBindings.Add would then throw a
        /// NullReferenceException.
        /// </summary>
        public FrmOptions(DataSet dsmain, AdsDataAdapter daoptions, frmMain mainform, List<string> walkInIds)
        {
            InitializeComponent();
            MAINFORM = mainform;
            DSMain = dsmain;
            DAOptions = daoptions;
            _walkInIds = walkInIds;

            // Defines the RASInfo schema by name; each column is a plain string, so any later rows
            // store area code and phone as text rather than numbers.
            DSRasInfo.Tables.Add("RASInfo");
            DSRasInfo.Tables["RASInfo"].Columns.Add(new DataColumn("Name", typeof (System.String)));
            DSRasInfo.Tables["RASInfo"].Columns.Add(new DataColumn("Type", typeof (System.String)));
            DSRasInfo.Tables["RASInfo"].Columns.Add(new DataColumn("Device", typeof (System.String)));
            DSRasInfo.Tables["RASInfo"].Columns.Add(new DataColumn("AreaCode", typeof (System.String)));
            DSRasInfo.Tables["RASInfo"].Columns.Add(new DataColumn("Phone", typeof (System.String)));

            // Each binding uses the "Table.Column" form, so dsmain must already hold an Options
            // table with every column named below; a missing or misspelled column makes Add throw
            // an ArgumentException and the form fails to open. The binding follows the table's
            // current row, and by default an edit is written back when the editor validates.
            TxtCloseMember.DataBindings.Add("EditValue", DSMain, "Options.DaysMemberClosed");
            TxtSalesTax.DataBindings.Add("EditValue", DSMain, "Options.SalesTax");
            TxtExpiredDay.DataBindings.Add("EditValue", DSMain, "Options.DayExpired");
            ChkDisable2.DataBindings.Add("EditValue", DSMain, "Options.DisableExpired");
            TxtDaysInactive.DataBindings.Add("EditValue", DSMain, "Options.DaysInactive");
            ChkMembershipsTaxable.DataBindings.Add("EditValue", DSMain, "Options.MembershipTaxable");
            chkCreditExpires.DataBindings.Add("EditValue", DSMain, "Options.CreditsExpire");
            txtDaysCreditExpires.DataBindings.Add("EditValue", DSMain, "Options.DaysCreditsExpire");
            ChkCode39.DataBindings.Add("EditValue", DSMain, "Options.UseCode39");
            ChkLogUserOff.DataBindings.Add("EditValue", DSMain, "Options.LogUserOff");
            TxtMinutesIdleUser.DataBindings.Add("EditValue", DSMain, "Options.UserIdle");
            ChkShowMemberProfile.DataBindings.Add("EditValue", DSMain, "Options.ShowMemberProfile");
            TxtAutoScanInterval.DataBindings.Add("EditValue", DSMain, "Options.ClearAutoScan");
            ChkMarkCheckIn.DataBindings.Add("EditValue", DSMain, "Options.MarkCheckWhenOpen");
            ChkDriversLicenseScan.DataBindings.Add("EditValue", DSMain, "Options.DriversLicenseScan");
            ChkCalifornia.DataBindings.Add("EditValue", DSMain, "Options.CalLicense");
            // Unlike its neighbours, this checkbox is filled once from Settings.Default and has no
            // binding, so toggling it changes neither the Options table nor the setting by itself.
            if (Settings.Default.UseFingerPrint)
                chkFingerprint.Checked = true;
            else chkFingerprint.Checked = false;
            chkUseBarCodeField.DataBindings.Add("EditValue", DSMain, "Options.UseBarCodeField");
            ChkPrintReceipt.DataBindings.Add("EditValue", DSMain, "Options.PrintReceipt");
            ChkProcessCreditCards.DataBindings.Add("EditValue", DSMain, "Options.CCProcess");
            chkProcessElectronicChecks.DataBindings.Add("EditValue", DSMain, "Options.ProcessECheck");
            CmbCCSequence1.DataBindings.Add("EditValue", DSMain, "Options.CCTrack1");
            CmbCCSequence2.DataBindings.Add("EditValue", DSMain, "Options.CCTrack2");
            CmbCCSequence3.DataBindings.Add("EditValue", DSMain, "Options.CCTrack3");
            txtLeftMargin.DataBindings.Add("EditValue", DSMain, "Options.LeftMargin");
            txtRightMargin.DataBindings.Add("EditValue", DSMain, "Options.RightMargin");
            txtTopMargin.DataBindings.Add("EditValue", DSMain, "Options.TopMargin");
            txtBottomMargin.DataBindings.Add("EditValue", DSMain, "Options.BottomMargin");
            CmbAveryType.DataBindings.Add("EditValue", DSMain, "Options.AveryType");
            ChkScheduleUse.DataBindings.Add("EditValue", DSMain, "Options.UseSchedule");
            ChkUserClientServer.DataBindings.Add("EditValue", DSMain, "Options.MakeServer");
            TxtIPAddress.DataBindings.Add("EditValue", DSMain, "Options.ipaddress");
            TxtPort.DataBindings.Add("EditValue", DSMain, "Options.port");
            TxtSMTPEmail.DataBindings.Add("EditValue", DSMain, "Options.SmtpEmail");
            TxtSMTPHostname.DataBindings.Add("EditValue", DSMain, "Options.SmtpHost");
            TxtSMTPUsername.DataBindings.Add("EditValue", DSMain, "Options.SmtpUsername");
            TxtSMTPPassword.DataBindings.Add("EditValue", DSMain, "Options.SmtpPassword");
            txtEmailPort.DataBindings.Add("EditValue", DSMain, "Options.EmailPort");
            txtEmailMemberSignInReport.DataBindings.Add("EditValue", DSMain, "Options.EmailMemberSignIn");
            chkIsSSL.DataBindings.Add("EditValue", DSMain, "Options.IsSSL");
            ChkFamilyToParent.DataBindings.Add("EditValue", DSMain, "Options.FamilyToParent");
            ChkFamilyParentMemberID.DataBindings.Add("EditValue", DSMain, "Options.FamilyMemberID");
            dStartDate.DataBindings.Add("EditValue", DSMain, "Options.FirstPayDate");
            // Binds SelectedIndex rather than EditValue, so PayCycle holds the zero-based position
            // of the chosen radio item: picking the second item stores 1, and a stored 0 selects
            // the first.
            GPayCycle.DataBindings.Add("SelectedIndex", DSMain, "Options.PayCycle");
            TxtPayRate.DataBindings.Add("EditValue", DSMain, "Options.DefaultPayRate");
            TxtFirstDay.DataBindings.Add("EditValue", DSMain, "Options.FirstPayDay");
            TxtSecondDay.DataBindings.Add("EditValue", DSMain, "Options.SecondPayDay");
            txtMerchantId.DataBindings.Add("EditValue", DSMain, "Options.MerchantId");
            txtUserName.DataBindings.Add("EditValue", DSMain, "Options.UserName");
            txtPassword.DataBindings.Add("EditValue", DSMain, "Options.Password");
            txtFTPAddress.DataBindings.Add("EditValue", DSMain, "Options.FTPAddress");
            cmbMode.DataBindings.Add("EditValue", DSMain, "Options.achMode");
            chkCompanyIssuesContract.DataBindings.Add("EditValue", DSMain, "Options.CompanyUsesContract");
            chkMembersExpirationDate.DataBindings.Add("EditValue", DSMain, "Options.ExpirationDateContract");
            chkFirstPaymentDueAtStart.DataBindings.Add("EditValue", DSMain, "Options.FirstContractPaymentStartup");
            chkShowMembership.DataBindings.Add("EditValue", DSMain, "Options.ShowMembership");
            chkShowDescription.DataBindings.Add("EditValue", DSMain, "Options.ShowDescription");
            chkShowSignInRate.DataBindings.Add("EditValue", DSMain, "Options.ShowSignInRate");
            chkShowCredits.DataBindings.Add("EditValue", DSMain, "Options.ShowCredits");
            chkShowCreditsExpire.DataBindings.Add("EditValue", DSMain, "Options.ShowCreditsExpire");
            chkShowMembershipExpires.DataBindings.Add("EditValue", DSMain, "Options.ShowMembershipExpires");
            chkShowLocker.DataBindings.Add("EditValue", DSMain, "Options.ShowLocker");
            txtLockerPrefix.DataBindings.Add("EditValue", DSMain, "Options.LockerPrefix");
            txtLockerFrom.DataBindings.Add("EditValue", DSMain, "Options.LockerFrom");
            txtLockerTo.DataBindings.Add("EditValue", DSMain, "Options.LockerTo");
            txtPhotoCompression.DataBindings.Add("EditValue", DSMain, "Options.PhotoCompress");
            txtFemaleLockerFrom.DataBindings.Add("EditValue", DSMain, "Options.LockerFemaleFrom");
            txtFemaleLockerTo.DataBindings.Add("EditValue", DSMain, "Options.LockerFemaleTo");
            TxtAPILoginId.DataBindings.Add("EditValue", DSMain, "Options.APILoginId");
            TxtSecureTransKey.DataBindings.Add("EditValue", DSMain, "Options.SecureTransKey");

            // Called only after _walkInIds has been assigned above, so it sees the caller's list
            // rather than null.
            _LoadWalkInIds();
            // Printer enumeration goes to the system print spooler and can fail; the empty catch
            // lets the form still open, keeping whatever printer names were added before the
            // failure.
            try
            {
                // Clearing first means the list shows only printers installed now and not any
                // items the designer put there.
                CmbPrinters.Properties.Items.Clear();
                foreach (String printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    CmbPrinters.Properties.Items.Add(printer);
            }
            catch
            {
            }
            // rk stays null when the key cannot be opened, which is what the check further down
            // relies on to skip the saved-printer lookup.
            RegistryKey rk;
            rk = null;
            try
            {
                // Opens HKEY_LOCAL_MACHINE\SOFTWARE with write access; if that is refused, for
                // example without sufficient rights, the catch shows a message and rk remains
                // null.
                rk = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            }
            catch
            {
                MessageBox.Show("Cannot Open Registry Entry");
            }
            if (rk != null)
            {
                // CreateSubKey opens MIS if it exists and creates it otherwise, so on a first run
                // an empty key is made and the value read below comes back null.
                RegistryKey newKey = rk.CreateSubKey("MIS");
                Object printerreceipt = newKey.GetValue("PrinterReceipt");
                // Only a stored value changes the combo text, and Trim drops surrounding spaces,
                // so a value of "Receipt  " is shown as "Receipt"; with no stored value the combo
                // keeps its default text.
                if (printerreceipt != null)
                    CmbPrinters.Text = printerreceipt.ToString().Trim();
            }

            // Runs last, after all controls exist, bindings are in place and the printer list is
            // filled.
            SetLanguageOption();
        }

        /// <summary>
        /// Standard designer dispose: components is only disposed on an explicit Dispose call, not
        /// during finalization, and the null check covers forms whose designer created no
        /// components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
