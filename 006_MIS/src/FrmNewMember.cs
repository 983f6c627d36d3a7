/*
 * Shows a modal dialog that collects a new member's details, checks them and inserts the member
 * through MISLib.DataLayer. The constructor binds lookups and input masks from the main form's
 * DSLocal and DSMain tables, picks a member ID and seeds _currentMember with status, balance,
 * cleared health flags and caller-supplied address values. On OK, bValidate runs first, then
 * _FillMember copies the controls onto _currentMember, then the insert runs. Callers read
 * CurrentMember after the dialog closes. On first activation the license-scan dialog can open on
 * its own and prefill the fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MIS;
using MISLib;
using MISLib.Utilities;
using DevExpress;
using DevExpress.XtraEditors;

namespace MIS
{
	public class FrmNewMember : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DevExpress.XtraEditors.LookUpEdit CmbGender;
		private DevExpress.XtraEditors.LookUpEdit CmbStates;
		private DevExpress.XtraEditors.DateEdit TxtStartDate;
		private System.Windows.Forms.Label label13;
		private DevExpress.XtraEditors.DateEdit TxtBirthDay;
		private DevExpress.XtraEditors.TextEdit TxtPhone;
		private DevExpress.XtraEditors.TextEdit TxtZipCode;
		private DevExpress.XtraEditors.TextEdit TxtCity;
		private DevExpress.XtraEditors.TextEdit TxtAddress;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.TextEdit TxtFirstName;
		private DevExpress.XtraEditors.TextEdit TxtLastName;
		private DevExpress.XtraEditors.TextEdit TxtMemberID;
        private Label label12;
        private TextEdit TxtEmail;
        private Label label16;
        private TextEdit TxtEmail2;
        private Label lblZip;
        private Label lblState;
        private Label label38;
        private LookUpEdit CmbTag;
        private CheckEdit ChkLinkToParent;
        /// <summary>
        /// Owner form whose datasets, connection and ID lookups this dialog depends on throughout.
        /// </summary>
        private frmMain _mainForm;
		/// <summary>
		/// Handed to MemIDExists during validation; it is not stored on the member.
		/// </summary>
		private int _parentId;
		/// <summary>
		/// The one instance that is seeded here, filled on OK, inserted and then exposed through
		/// CurrentMember.
		/// </summary>
		private MISLib.Objects.Member _currentMember = new MISLib.Objects.Member();
		private LinkLabel LinkDriversScan;
        private Label label6;
        private TextEdit TxtLicense;
        /// <summary>
        /// Makes the automatic license scan in FrmNewMember_Activated run only once, because
        /// Activated fires each time the form regains focus.
        /// </summary>
        private bool _activated = false;
		///<summary> 
        /// Required designer variable.
        ///</summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// A familyId above -1 means the member joins an existing family. In that case
		/// familyMemberId may become the fixed member ID and the link-to-parent box is shown.
		/// </summary>
		public FrmNewMember(frmMain mainform, int familyId, int familyMemberId, string status, string balance, string address, string city, string state, string zipCode, string phone, int parentId )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_mainForm = mainform;
			_parentId = parentId;
			// Row 0 of the Address, Phone, States, Gender, Tags, Options and Company tables must
			// exist, or these indexers throw before the dialog appears.
			lblState.Text = _mainForm.DSLocal.Tables["Address"].Rows[0]["State"].ToString() + ":";
			lblZip.Text = _mainForm.DSLocal.Tables["Address"].Rows[0]["Zip"].ToString() + ":";
			//
			if (_mainForm.DSLocal.Tables["Address"].Rows[0]["Format"].ToString() != "NULL" )
			{
				// The phone box follows the same rule below, and its regex replaces the designer's
				// simple phone mask.
				TxtZipCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
				TxtZipCode.Properties.Mask.EditMask = _mainForm.DSLocal.Tables["Address"].Rows[0]["Format"].ToString();
			}
			//
			if (_mainForm.DSLocal.Tables["Phone"].Rows[0]["Format"].ToString() != "NULL" )
			{
				TxtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
				TxtPhone.Properties.Mask.EditMask = _mainForm.DSLocal.Tables["Phone"].Rows[0]["Format"].ToString();
			}
			//
			CmbStates.Properties.DataSource = _mainForm.DSLocal.Tables["States"];
			CmbStates.Properties.DisplayMember = "StateName";
			CmbStates.Properties.ValueMember = "StateCode";
			// The designer creates these columns with empty field names, so they must be bound
			// here by index to match the data source.
			CmbStates.Properties.Columns[0].FieldName = "StateCode";
			CmbStates.Properties.Columns[1].FieldName = "StateName";
			//
			CmbGender.Properties.DataSource = _mainForm.DSLocal.Tables["Gender"];
			CmbGender.Properties.DisplayMember = "Display";
			CmbGender.Properties.ValueMember = "GCode";
			CmbGender.Properties.Columns[0].FieldName = "GCode";
			CmbGender.Properties.Columns[1].FieldName = "Display";

            CmbTag.Properties.DataSource = _mainForm.DSMain.Tables["Tags"];
            CmbTag.Properties.DisplayMember = "TagDesc";
            CmbTag.Properties.ValueMember = "TagDesc";
            CmbTag.Properties.Columns[0].FieldName = "TagDesc";

			// With the FamilyMemberID option on, a family addition keeps the caller's ID and locks
			// the box. Every other case asks the database for the next free ID.
			if (Convert.ToBoolean(_mainForm.DSMain.Tables["Options"].Rows[0]["FamilyMemberID"])) 
			{
				if (familyId > -1 )
				{
					TxtMemberID.Text = familyMemberId.ToString();
					TxtMemberID.Enabled = false;
				}
				else
					TxtMemberID.Text = _GetNewId().ToString();
			}
			else
				TxtMemberID.Text = _GetNewId().ToString();

			// Company location is only a starting value. The caller's address parameters go onto
			// the member object, not into these boxes.
			TxtCity.Text = Format.NCStr(_mainForm.DSMain.Tables["Company"].Rows[0]["City"]);
			CmbStates.EditValue = Format.NCStr(_mainForm.DSMain.Tables["Company"].Rows[0]["State"]);
			TxtZipCode.Text = Format.NCStr(_mainForm.DSMain.Tables["Company"].Rows[0]["Zip"]);
			TxtStartDate.DateTime = DateTime.Now;
			double dTmp;
			// An empty or null status defaults to INACTIVE.
			if (String.IsNullOrEmpty(status))
				_currentMember.Status = "INACTIVE";
			else
				_currentMember.Status = status;

            // A parse failure falls back to zero. For example, "12.50" gives 12.5 and "abc" gives
            // 0.
            if (double.TryParse(balance, out dTmp))
                _currentMember.Balance = dTmp;
            else
                _currentMember.Balance = 0;

			_currentMember.UserInfo = _mainForm.sFullNameLoggedIn;
			_currentMember.HeartCondition = false;
			_currentMember.Kidney = false;
			_currentMember.BoneJoint = false;
			_currentMember.HighCholesterol = false;
			_currentMember.Diabetes = false;
			_currentMember.BackInjuryPain = false;
			_currentMember.HighBloodPressure = false;
			_currentMember.Dizziness = false;
			_currentMember.OtherConditions = false;
			_currentMember.BarcodeId = String.Empty;


			if (familyId > -1) 
			{
				ChkLinkToParent.Visible = true;
			}
			else
			{
				ChkLinkToParent.Visible = false;
			}

			// The checkbox default comes from the FamilyToParent option only when a family is
			// being joined. Otherwise it stays unchecked and hidden.
			if (familyId > -1)
			{
				_currentMember.FamilyId = familyId;
				ChkLinkToParent.Checked = Format.NCBool(_mainForm.DSMain.Tables["Options"].Rows[0]["FamilyToParent"]);
			}
			else
				ChkLinkToParent.Checked = false;

			// _FillMember later overwrites Address, City, ZipCode and Phone from the text boxes.
			// It overwrites State only when a state is selected.
			if (address != String.Empty)
				_currentMember.Address = address;
			if (city != String.Empty)
				_currentMember.City = city;
			if (state != String.Empty)
				_currentMember.State = state;
			if (zipCode != String.Empty)
				_currentMember.ZipCode = zipCode;
			if (phone != String.Empty)
				_currentMember.Phone = phone;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Designer-generated layout. The date boxes use a 99/99/0000 simple mask, and the lookups
		/// get placeholder columns that the constructor rebinds.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewMember));
            this.panel1 = new System.Windows.Forms.Panel();
            this.LinkDriversScan = new System.Windows.Forms.LinkLabel();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.CmbGender = new DevExpress.XtraEditors.LookUpEdit();
            this.CmbStates = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtStartDate = new DevExpress.XtraEditors.DateEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtBirthDay = new DevExpress.XtraEditors.DateEdit();
            this.TxtPhone = new DevExpress.XtraEditors.TextEdit();
            this.TxtZipCode = new DevExpress.XtraEditors.TextEdit();
            this.TxtCity = new DevExpress.XtraEditors.TextEdit();
            this.TxtAddress = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.TxtLastName = new DevExpress.XtraEditors.TextEdit();
            this.TxtMemberID = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtEmail = new DevExpress.XtraEditors.TextEdit();
            this.TxtEmail2 = new DevExpress.XtraEditors.TextEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.CmbTag = new DevExpress.XtraEditors.LookUpEdit();
            this.ChkLinkToParent = new DevExpress.XtraEditors.CheckEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtLicense = new DevExpress.XtraEditors.TextEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CmbGender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemberID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkLinkToParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLicense.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkKhaki;
            this.panel1.Controls.Add(this.LinkDriversScan);
            this.panel1.Controls.Add(this.CmdOK);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 242);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(476, 34);
            this.panel1.TabIndex = 33;
            // 
            // LinkDriversScan
            // 
            this.LinkDriversScan.AutoSize = true;
            this.LinkDriversScan.Location = new System.Drawing.Point(186, 10);
            this.LinkDriversScan.Name = "LinkDriversScan";
            this.LinkDriversScan.Size = new System.Drawing.Size(108, 13);
            this.LinkDriversScan.TabIndex = 1;
            this.LinkDriversScan.TabStop = true;
            this.LinkDriversScan.Text = "Drivers License Scan";
            this.LinkDriversScan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkDriversScan_LinkClicked);
            // 
            // CmdOK
            // 
            this.CmdOK.Dock = System.Windows.Forms.DockStyle.Left;
            this.CmdOK.Location = new System.Drawing.Point(0, 0);
            this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(94, 34);
            this.CmdOK.TabIndex = 0;
            this.CmdOK.Text = "&OK";
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.CmdCancel.Location = new System.Drawing.Point(382, 0);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(94, 34);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // CmbGender
            // 
            this.CmbGender.Location = new System.Drawing.Point(116, 122);
            this.CmbGender.Name = "CmbGender";
            this.CmbGender.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbGender.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name1", "Name1", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name2", "Name2", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbGender.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.CmbGender.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbGender.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbGender.Properties.NullText = "";
            this.CmbGender.Size = new System.Drawing.Size(114, 20);
            this.CmbGender.TabIndex = 11;
            // 
            // CmbStates
            // 
            this.CmbStates.Location = new System.Drawing.Point(328, 70);
            this.CmbStates.Name = "CmbStates";
            this.CmbStates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbStates.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbStates.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.CmbStates.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbStates.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbStates.Properties.NullText = "";
            this.CmbStates.Properties.PopupWidth = 250;
            this.CmbStates.Size = new System.Drawing.Size(114, 20);
            this.CmbStates.TabIndex = 23;
            // 
            // TxtStartDate
            // 
            this.TxtStartDate.EditValue = null;
            this.TxtStartDate.Location = new System.Drawing.Point(116, 174);
            this.TxtStartDate.Name = "TxtStartDate";
            this.TxtStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtStartDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtStartDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtStartDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtStartDate.Properties.Mask.EditMask = "99/99/0000";
            this.TxtStartDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtStartDate.Properties.NullDate = "";
            this.TxtStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtStartDate.Size = new System.Drawing.Size(114, 20);
            this.TxtStartDate.TabIndex = 15;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(24, 177);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 14);
            this.label13.TabIndex = 14;
            this.label13.Text = "Start Date:";
            // 
            // TxtBirthDay
            // 
            this.TxtBirthDay.EditValue = null;
            this.TxtBirthDay.Location = new System.Drawing.Point(116, 96);
            this.TxtBirthDay.Name = "TxtBirthDay";
            this.TxtBirthDay.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.TxtBirthDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtBirthDay.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtBirthDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtBirthDay.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtBirthDay.Properties.Mask.EditMask = "99/99/0000";
            this.TxtBirthDay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtBirthDay.Properties.NullDate = "";
            this.TxtBirthDay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtBirthDay.Size = new System.Drawing.Size(114, 20);
            this.TxtBirthDay.TabIndex = 9;
            // 
            // TxtPhone
            // 
            this.TxtPhone.EditValue = "";
            this.TxtPhone.Location = new System.Drawing.Point(116, 148);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtPhone.Properties.Mask.EditMask = "(999)000-0000";
            this.TxtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtPhone.Properties.MaxLength = 15;
            this.TxtPhone.Size = new System.Drawing.Size(114, 20);
            this.TxtPhone.TabIndex = 13;
            // 
            // TxtZipCode
            // 
            this.TxtZipCode.EditValue = "";
            this.TxtZipCode.Location = new System.Drawing.Point(328, 96);
            this.TxtZipCode.Name = "TxtZipCode";
            this.TxtZipCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtZipCode.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtZipCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtZipCode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtZipCode.Properties.MaxLength = 15;
            this.TxtZipCode.Size = new System.Drawing.Size(114, 20);
            this.TxtZipCode.TabIndex = 25;
            // 
            // TxtCity
            // 
            this.TxtCity.EditValue = "";
            this.TxtCity.Location = new System.Drawing.Point(328, 44);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtCity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtCity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtCity.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtCity.Properties.MaxLength = 35;
            this.TxtCity.Size = new System.Drawing.Size(114, 20);
            this.TxtCity.TabIndex = 21;
            // 
            // TxtAddress
            // 
            this.TxtAddress.EditValue = "";
            this.TxtAddress.Location = new System.Drawing.Point(328, 18);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtAddress.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtAddress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtAddress.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtAddress.Properties.MaxLength = 75;
            this.TxtAddress.Size = new System.Drawing.Size(114, 20);
            this.TxtAddress.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(24, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Member ID:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(24, 125);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 14);
            this.label10.TabIndex = 10;
            this.label10.Text = "Gender:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(24, 99);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "BirthDay:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(24, 151);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 14);
            this.label8.TabIndex = 12;
            this.label8.Text = "Phone:";
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(240, 99);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(80, 14);
            this.lblZip.TabIndex = 24;
            this.lblZip.Text = "Zip Code:";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(240, 73);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(80, 14);
            this.lblState.TabIndex = 22;
            this.lblState.Text = "State:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(240, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 20;
            this.label5.Text = "City:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(240, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 14);
            this.label4.TabIndex = 18;
            this.label4.Text = "Address:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "First Name:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Last Name:";
            // 
            // TxtFirstName
            // 
            this.TxtFirstName.EditValue = "";
            this.TxtFirstName.Location = new System.Drawing.Point(116, 70);
            this.TxtFirstName.Name = "TxtFirstName";
            this.TxtFirstName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtFirstName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtFirstName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtFirstName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtFirstName.Properties.MaxLength = 35;
            this.TxtFirstName.Size = new System.Drawing.Size(114, 20);
            this.TxtFirstName.TabIndex = 5;
            // 
            // TxtLastName
            // 
            this.TxtLastName.EditValue = "";
            this.TxtLastName.Location = new System.Drawing.Point(116, 44);
            this.TxtLastName.Name = "TxtLastName";
            this.TxtLastName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtLastName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtLastName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtLastName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtLastName.Properties.MaxLength = 35;
            this.TxtLastName.Size = new System.Drawing.Size(114, 20);
            this.TxtLastName.TabIndex = 3;
            // 
            // TxtMemberID
            // 
            this.TxtMemberID.EditValue = "";
            this.TxtMemberID.Location = new System.Drawing.Point(116, 18);
            this.TxtMemberID.Name = "TxtMemberID";
            this.TxtMemberID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMemberID.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtMemberID.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtMemberID.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtMemberID.Properties.MaxLength = 15;
            this.TxtMemberID.Size = new System.Drawing.Size(114, 20);
            this.TxtMemberID.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(240, 125);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 14);
            this.label12.TabIndex = 26;
            this.label12.Text = "Email:";
            // 
            // TxtEmail
            // 
            this.TxtEmail.EditValue = "";
            this.TxtEmail.Location = new System.Drawing.Point(328, 122);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmail.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtEmail.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmail.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmail.Properties.MaxLength = 35;
            this.TxtEmail.Size = new System.Drawing.Size(114, 20);
            this.TxtEmail.TabIndex = 27;
            // 
            // TxtEmail2
            // 
            this.TxtEmail2.EditValue = "";
            this.TxtEmail2.Location = new System.Drawing.Point(328, 148);
            this.TxtEmail2.Name = "TxtEmail2";
            this.TxtEmail2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmail2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtEmail2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmail2.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmail2.Properties.MaxLength = 35;
            this.TxtEmail2.Size = new System.Drawing.Size(114, 20);
            this.TxtEmail2.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(240, 151);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 14);
            this.label16.TabIndex = 28;
            this.label16.Text = "Email 2:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(240, 176);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(29, 13);
            this.label38.TabIndex = 30;
            this.label38.Text = "Tag:";
            // 
            // CmbTag
            // 
            this.CmbTag.Location = new System.Drawing.Point(328, 174);
            this.CmbTag.Name = "CmbTag";
            this.CmbTag.Properties.Appearance.BackColor = System.Drawing.Color.Gold;
            this.CmbTag.Properties.Appearance.Options.UseBackColor = true;
            this.CmbTag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbTag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbTag.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.CmbTag.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbTag.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbTag.Properties.NullText = "";
            this.CmbTag.Size = new System.Drawing.Size(114, 20);
            this.CmbTag.TabIndex = 31;
            // 
            // ChkLinkToParent
            // 
            this.ChkLinkToParent.Location = new System.Drawing.Point(328, 204);
            this.ChkLinkToParent.Name = "ChkLinkToParent";
            this.ChkLinkToParent.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkLinkToParent.Properties.Appearance.Options.UseBackColor = true;
            this.ChkLinkToParent.Properties.Caption = "Link To Parent";
            this.ChkLinkToParent.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.ChkLinkToParent.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkLinkToParent.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkLinkToParent.Size = new System.Drawing.Size(104, 18);
            this.ChkLinkToParent.TabIndex = 32;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(24, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 14);
            this.label6.TabIndex = 16;
            this.label6.Text = "License:";
            // 
            // TxtLicense
            // 
            this.TxtLicense.EditValue = "";
            this.TxtLicense.Location = new System.Drawing.Point(116, 200);
            this.TxtLicense.Name = "TxtLicense";
            this.TxtLicense.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtLicense.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.TxtLicense.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtLicense.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtLicense.Properties.MaxLength = 15;
            this.TxtLicense.Size = new System.Drawing.Size(114, 20);
            this.TxtLicense.TabIndex = 17;
            // 
            // FrmNewMember
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(476, 276);
            this.Controls.Add(this.TxtLicense);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ChkLinkToParent);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.CmbTag);
            this.Controls.Add(this.TxtEmail2);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.TxtEmail);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.CmbGender);
            this.Controls.Add(this.CmbStates);
            this.Controls.Add(this.TxtStartDate);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TxtBirthDay);
            this.Controls.Add(this.TxtPhone);
            this.Controls.Add(this.TxtZipCode);
            this.Controls.Add(this.TxtCity);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtFirstName);
            this.Controls.Add(this.TxtLastName);
            this.Controls.Add(this.TxtMemberID);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNewMember";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add New Member";
            this.Activated += new System.EventHandler(this.FrmNewMember_Activated);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CmbGender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemberID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkLinkToParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLicense.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}


		/// <summary>
		/// Holds the inserted data only after OK. After Cancel it still carries just the
		/// constructor's seeded values.
		/// </summary>
		public MISLib.Objects.Member CurrentMember
		{
			get
			{
				return _currentMember;
			}
		}

		private void CmdCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void CmdOK_Click(object sender, System.EventArgs e)
		{

			string sValidate = String.Empty;

			// Nothing is written to the database unless every check passes. Errors thrown by
			// InsertMember are not caught here.
			if (bValidate(ref sValidate)) 
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_mainForm.MainConnection.ConnectionString);

				_FillMember();

				dl.InsertMember(_currentMember);

				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(sValidate, "Validate Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

		}

		/// <summary>
		/// The first failing check sets the message and stops the chain. For example, "12a" yields
		/// "Member ID Must Be A Number" and the name checks are never reached.
		/// </summary>
		private bool bValidate(ref string sValidateString)
		{

			bool isValid = true;
			int iMemberId;

			if (TxtMemberID.Text.Trim() == "") 
			{
				isValid = false;
				sValidateString = "Member ID Cannot Be Empty";
			}
			else if (!int.TryParse(TxtMemberID.Text.Trim(), out iMemberId))
			{
				isValid = false;
				sValidateString = "Member ID Must Be A Number";
			}
			else if(_mainForm.MemIDExists(TxtMemberID.Text.Trim(), -1, _parentId)) 
			{
				isValid = false;
				sValidateString = "Member ID Already Exists";
			}
			else if(_mainForm.EmpIDExists(TxtMemberID.Text.Trim(),-1))
			{
				isValid = false;
				sValidateString = "Employee ID Already Exists"; 

			}
			else if(_mainForm.EmpIDAdditionalExists(TxtMemberID.Text.Trim()))
			{
				isValid = false;
				sValidateString = "Employee ID Already Exists";
			}
			else if (TxtLastName.Text.Trim() == "")
			{
				isValid = false;
				sValidateString = "Last Name Cannot Be Empty";
			}
			else if (TxtFirstName.Text.Trim() == "")
			{
				isValid = false;
				sValidateString = "First Name Cannot Be Empty";
			}
			return isValid;
		}

		private void _FillMember()
		{
			// The conversion depends on bValidate having accepted the text as an integer.
			// Convert.ToInt32 also tolerates surrounding spaces.
			_currentMember.MemberNumber = Convert.ToInt32(TxtMemberID.Text);
			_currentMember.FirstName = TxtFirstName.Text;
			_currentMember.LastName = TxtLastName.Text;
			_currentMember.Phone = TxtPhone.Text;
			_currentMember.License = TxtLicense.Text;
			_currentMember.Address = TxtAddress.Text;
			_currentMember.City = TxtCity.Text;
			_currentMember.ZipCode = TxtZipCode.Text;
			_currentMember.EmailAddress = TxtEmail.Text;
			_currentMember.EmailAddressTwo = TxtEmail2.Text;
			_currentMember.Tag = CmbTag.Text;
			_currentMember.LinkToParent = ChkLinkToParent.Checked;
			// Start date and start time both take the same DateTime value from one editor.
			_currentMember.StartDate = TxtStartDate.DateTime;
			_currentMember.StartTime = TxtStartDate.DateTime;
			// An empty birthday box is stored as null rather than as a default date.
			if (TxtBirthDay.Text != String.Empty)
				_currentMember.BirthDay = TxtBirthDay.DateTime;
			else
				_currentMember.BirthDay = null;

			if (CmbGender.EditValue != null)
				_currentMember.Gender = CmbGender.EditValue.ToString();
			else
				_currentMember.Gender = String.Empty;

			// With no state selected, whatever State the constructor set is kept.
			if (CmbStates.EditValue != null)
				_currentMember.State = CmbStates.EditValue.ToString();
		}

		/// <summary>
		/// Returns one more than the highest MEM_ID_USER. For example, a maximum of 41 gives 42. An
		/// empty table returns DBNull, so the result stays 1. After a reported error the result is
		/// also 1.
		/// </summary>
		private int _GetNewId()
		{
			int iNewId = 1;
			object iMaxId = null;
			Advantage.Data.Provider.AdsCommand cmdLocal = null;
			try 
			{
				cmdLocal = new Advantage.Data.Provider.AdsCommand("Select max(MEM_ID_USER) + 1 from members", _mainForm.MainConnection);
				iMaxId = cmdLocal.ExecuteScalar();

				if (iMaxId != System.DBNull.Value && iMaxId != null)
					iNewId = Convert.ToInt32(iMaxId);
			}
			catch (Advantage.Data.Provider.AdsException ex) 
			{
				this.Cursor = Cursors.Default;
				_mainForm.MessagesDisplay.DisplayError(ex.Message,"Ads Error","CmdGenerateID_Click");
			}
			catch (Exception ex) 
			{
				_mainForm.MessagesDisplay.DisplayError(ex.Message, "General Error", "CmdGenerateID_Click");
			}
			finally 		
			{
				iMaxId = null;
				cmdLocal.Dispose();
			}
			return iNewId;
		}

		private void LinkDriversScan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{

			FrmDriverLicenseScan frmDLScan = new FrmDriverLicenseScan(Convert.ToBoolean(_mainForm.DSMain.Tables["Options"].Rows[0]["CalLicense"]));
			frmDLScan.ShowDialog();
			// Only non-empty scanned values replace what the user has already typed.
			if (frmDLScan.sLast != "")
				TxtLastName.EditValue = frmDLScan.sLast;
			if (frmDLScan.sFirst != "")
				TxtFirstName.EditValue = frmDLScan.sFirst;
			if (frmDLScan.sAddress != "")
				TxtAddress.EditValue = frmDLScan.sAddress;
			if (frmDLScan.sCity != "")
				TxtCity.EditValue = frmDLScan.sCity;
			if (frmDLScan.sState != "")
				CmbStates.EditValue = frmDLScan.sState;
			if (frmDLScan.sZip != "")
				TxtZipCode.EditValue = frmDLScan.sZip;
			// The scan form reports no birthday by returning the fixed sentinel date compared
			// here, so only other dates are copied.
			if (frmDLScan.dBirthDay != new DateTime(1800, 2, 13))
				TxtBirthDay.EditValue = frmDLScan.dBirthDay;
			if (frmDLScan.sSex != "")
				CmbGender.EditValue = frmDLScan.sSex;
			if (frmDLScan.sLicense != "")
				TxtLicense.EditValue = frmDLScan.sLicense;

			frmDLScan.Dispose();
		}

		private void FrmNewMember_Activated(object sender, EventArgs e)
		{
			if (!_activated)
			{
				_activated = true;

				// Passes null event args, which LinkDriversScan_LinkClicked does not read.
				if (Convert.ToBoolean(_mainForm.DSMain.Tables["Options"].Rows[0]["DriversLicenseScan"]))
					LinkDriversScan_LinkClicked(sender, null);
			}
		}
	}
}
