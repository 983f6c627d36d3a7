/*
 * A dialog that edits the current Company row of the main form's DSMain dataset through WinForms
 * data binding. The constructor sets the State and Zip captions and input masks from DSLocal
 * lookup tables, fills the state lookup, and binds most editors to Company columns. Save starts
 * disabled and is only enabled after Load has set bEnabled, by a change in a bound editor or by
 * adding or clearing the logo. Save commits the pending edit and writes the changes back through
 * DACompany. A logo is read from disk as raw bytes and stored in the Logo column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;

namespace MIS
{
	public class FrmCompanyInfo : System.Windows.Forms.Form
	{
		private frmMain MAINFORM;
		
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.TextEdit TxtCompanyName;
		private DevExpress.XtraEditors.PictureEdit PicLogo;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private System.Windows.Forms.LinkLabel btnLogo;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdSave;
		private System.Windows.Forms.Label label9;
		private DevExpress.XtraEditors.TextEdit TxtAddress;
		private DevExpress.XtraEditors.TextEdit TxtCity;
		private DevExpress.XtraEditors.TextEdit TxtZip;
		private DevExpress.XtraEditors.TextEdit TxtPhone;
		private DevExpress.XtraEditors.TextEdit TxtContactPerson;
		private DevExpress.XtraEditors.TextEdit TxtContactPhone;
		private DevExpress.XtraEditors.LookUpEdit CmbStates;
		private System.Windows.Forms.OpenFileDialog OpenPicture;
		private System.Windows.Forms.LinkLabel CmdPluginCompany;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private DevExpress.XtraEditors.TimeEdit TimeOpen;
		private DevExpress.XtraEditors.TimeEdit TimeCloses;
		private System.Windows.Forms.Label label12;
		private DevExpress.XtraEditors.MemoEdit TxtMessages;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label lblZip;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private DevExpress.XtraEditors.ComboBoxEdit CmbSeasonStart;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
		/// <summary>
		/// Stays false during construction, so EditValueChanged events raised while the constructor
		/// sets up bindings leave Save disabled.
		/// </summary>
		private bool bEnabled=false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmCompanyInfo(frmMain mainform)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			MAINFORM=mainform;
			// Show the company plugin link if a plugin is available.
			if(MAINFORM.CompanyPlugin!=null){
				this.CmdPluginCompany.Text=MAINFORM.CompanyPlugin.Instance.MainInterface.Text;
				this.CmdPluginCompany.Visible=true;	
			}else
				this.CmdPluginCompany.Visible=false ;

			// The State and Zip captions come from row 0 of the Address table, so that table must
			// have at least one row when the form is built.
			this.lblState.Text=MAINFORM.DSLocal.Tables["Address"].Rows[0]["State"].ToString() + ":";
			this.lblZip.Text=MAINFORM.DSLocal.Tables["Address"].Rows[0]["Zip"].ToString() + ":";
			// A Format holding the literal text "NULL" means no mask. Any other value becomes a
			// regular-expression mask on the editor.
			if(MAINFORM.DSLocal.Tables["Address"].Rows[0]["Format"].ToString()!="NULL"){
				this.TxtZip.Properties.Mask.MaskType =DevExpress.XtraEditors.Mask.MaskType.RegEx;
				this.TxtZip.Properties.Mask.EditMask= MAINFORM.DSLocal.Tables["Address"].Rows[0]["Format"].ToString();
			}
			if(MAINFORM.DSLocal.Tables["Phone"].Rows[0]["Format"].ToString()!="NULL"){
				this.TxtPhone.Properties.Mask.MaskType =DevExpress.XtraEditors.Mask.MaskType.RegEx;
				this.TxtPhone.Properties.Mask.EditMask= MAINFORM.DSLocal.Tables["Phone"].Rows[0]["Format"].ToString();
			}
			this.CmbStates.Properties.DataSource = MAINFORM.DSLocal.Tables["States"];
			this.CmbStates.Properties.DisplayMember = "StateName";
            this.CmbStates.Properties.ValueMember = "StateCode";
			// Columns 0 and 1 are the two unnamed LookUpColumnInfo entries made in
			// InitializeComponent. The lookup shows StateName but stores StateCode in
			// Company.State.
			this.CmbStates.Properties.Columns[0].FieldName = "StateCode";
			this.CmbStates.Properties.Columns[1].FieldName = "StateName";
			// Every binding uses DSMain with the "Company" path, so all editors share the currency
			// manager that the save and logo handlers fetch through BindingContext.
			this.TxtCompanyName.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.Name");
			this.TxtAddress.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.Address");
			this.TxtCity.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.City");
			this.CmbStates.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.State");
			this.TxtZip.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.Zip");
			this.TxtPhone.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.Phone");
			this.TxtContactPerson.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.ContactName");
			this.TxtContactPhone.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.ContactPhone");
			this.TimeOpen.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.TimeOpen");
			this.TimeCloses.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.TimeClose");
			this.PicLogo.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.Logo");
			// TxtMessages shares the change handler, so editing only the messages enables Save.
			this.TxtMessages.DataBindings.Add("EditValue",MAINFORM.DSMain,"Company.Message");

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCompanyInfo));
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblState = new System.Windows.Forms.Label();
			this.lblZip = new System.Windows.Forms.Label();
			this.TxtCompanyName = new DevExpress.XtraEditors.TextEdit();
			this.TxtAddress = new DevExpress.XtraEditors.TextEdit();
			this.TxtCity = new DevExpress.XtraEditors.TextEdit();
			this.TxtZip = new DevExpress.XtraEditors.TextEdit();
			this.TxtPhone = new DevExpress.XtraEditors.TextEdit();
			this.TxtContactPerson = new DevExpress.XtraEditors.TextEdit();
			this.TxtContactPhone = new DevExpress.XtraEditors.TextEdit();
			this.PicLogo = new DevExpress.XtraEditors.PictureEdit();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.btnLogo = new System.Windows.Forms.LinkLabel();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
			this.label9 = new System.Windows.Forms.Label();
			this.CmbStates = new DevExpress.XtraEditors.LookUpEdit();
			this.OpenPicture = new System.Windows.Forms.OpenFileDialog();
			this.CmdPluginCompany = new System.Windows.Forms.LinkLabel();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.TimeOpen = new DevExpress.XtraEditors.TimeEdit();
			this.TimeCloses = new DevExpress.XtraEditors.TimeEdit();
			this.label12 = new System.Windows.Forms.Label();
			this.TxtMessages = new DevExpress.XtraEditors.MemoEdit();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.CmbSeasonStart = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.TxtCompanyName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtZip.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtContactPerson.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtContactPhone.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PicLogo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeOpen.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeCloses.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtMessages.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbSeasonStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(12, 183);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 14);
			this.label6.TabIndex = 14;
			this.label6.Text = "Contact Phone:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 160);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 13);
			this.label5.TabIndex = 12;
			this.label5.Text = "Contact Person:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 135);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 15);
			this.label4.TabIndex = 10;
			this.label4.Text = "Phone:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 63);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 15);
			this.label3.TabIndex = 4;
			this.label3.Text = "City:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Address:";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Company Name:";
			// 
			// lblState
			// 
			this.lblState.Location = new System.Drawing.Point(12, 87);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(88, 15);
			this.lblState.TabIndex = 6;
			this.lblState.Text = "State:";
			// 
			// lblZip
			// 
			this.lblZip.Location = new System.Drawing.Point(12, 111);
			this.lblZip.Name = "lblZip";
			this.lblZip.Size = new System.Drawing.Size(88, 15);
			this.lblZip.TabIndex = 8;
			this.lblZip.Text = "Zip:";
			// 
			// TxtCompanyName
			// 
			this.TxtCompanyName.EditValue = "textEdit1";
			this.TxtCompanyName.Location = new System.Drawing.Point(102, 12);
			this.TxtCompanyName.Name = "TxtCompanyName";
			this.TxtCompanyName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtCompanyName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtCompanyName.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtCompanyName.Size = new System.Drawing.Size(142, 20);
			this.TxtCompanyName.TabIndex = 1;
			this.TxtCompanyName.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// TxtAddress
			// 
			this.TxtAddress.EditValue = "textEdit1";
			this.TxtAddress.Location = new System.Drawing.Point(102, 36);
			this.TxtAddress.Name = "TxtAddress";
			this.TxtAddress.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtAddress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtAddress.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtAddress.Size = new System.Drawing.Size(142, 20);
			this.TxtAddress.TabIndex = 3;
			this.TxtAddress.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// TxtCity
			// 
			this.TxtCity.EditValue = "textEdit1";
			this.TxtCity.Location = new System.Drawing.Point(102, 60);
			this.TxtCity.Name = "TxtCity";
			this.TxtCity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtCity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtCity.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtCity.Size = new System.Drawing.Size(142, 20);
			this.TxtCity.TabIndex = 5;
			this.TxtCity.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// TxtZip
			// 
			this.TxtZip.EditValue = "textEdit1";
			this.TxtZip.Location = new System.Drawing.Point(102, 108);
			this.TxtZip.Name = "TxtZip";
			this.TxtZip.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtZip.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtZip.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtZip.Size = new System.Drawing.Size(142, 20);
			this.TxtZip.TabIndex = 9;
			this.TxtZip.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// TxtPhone
			// 
			this.TxtPhone.EditValue = "textEdit1";
			this.TxtPhone.Location = new System.Drawing.Point(102, 132);
			this.TxtPhone.Name = "TxtPhone";
			this.TxtPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtPhone.Size = new System.Drawing.Size(142, 20);
			this.TxtPhone.TabIndex = 11;
			this.TxtPhone.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// TxtContactPerson
			// 
			this.TxtContactPerson.EditValue = "textEdit1";
			this.TxtContactPerson.Location = new System.Drawing.Point(102, 156);
			this.TxtContactPerson.Name = "TxtContactPerson";
			this.TxtContactPerson.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtContactPerson.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtContactPerson.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtContactPerson.Size = new System.Drawing.Size(142, 20);
			this.TxtContactPerson.TabIndex = 13;
			this.TxtContactPerson.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// TxtContactPhone
			// 
			this.TxtContactPhone.EditValue = "textEdit1";
			this.TxtContactPhone.Location = new System.Drawing.Point(102, 180);
			this.TxtContactPhone.Name = "TxtContactPhone";
			this.TxtContactPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtContactPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtContactPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtContactPhone.Size = new System.Drawing.Size(142, 20);
			this.TxtContactPhone.TabIndex = 15;
			this.TxtContactPhone.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// PicLogo
			// 
			this.PicLogo.Location = new System.Drawing.Point(264, 37);
			this.PicLogo.Name = "PicLogo";
			this.PicLogo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.PicLogo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.PicLogo.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.PicLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			this.PicLogo.Size = new System.Drawing.Size(200, 100);
			this.PicLogo.TabIndex = 21;
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(404, 143);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(58, 13);
			this.linkLabel2.TabIndex = 23;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "Clear Logo";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// btnLogo
			// 
			this.btnLogo.AutoSize = true;
			this.btnLogo.Location = new System.Drawing.Point(264, 143);
			this.btnLogo.Name = "btnLogo";
			this.btnLogo.Size = new System.Drawing.Size(53, 13);
			this.btnLogo.TabIndex = 22;
			this.btnLogo.TabStop = true;
			this.btnLogo.Text = "Add Logo";
			this.btnLogo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnLogo_LinkClicked);
			// 
			// CmdClose
			// 
			this.CmdClose.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.CmdClose.Location = new System.Drawing.Point(396, 319);
			this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(66, 28);
			this.CmdClose.TabIndex = 28;
			this.CmdClose.Text = "&Close";
			this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// CmdSave
			// 
			this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
			this.CmdSave.Enabled = false;
			this.CmdSave.Location = new System.Drawing.Point(318, 319);
			this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new System.Drawing.Size(66, 28);
			this.CmdSave.TabIndex = 27;
			this.CmdSave.Text = "&Save";
			this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(264, 15);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(200, 15);
			this.label9.TabIndex = 20;
			this.label9.Text = "Logo size (W = 2 inches, H = 1 inch";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// CmbStates
			// 
			this.CmbStates.Location = new System.Drawing.Point(102, 84);
			this.CmbStates.Name = "CmbStates";
			this.CmbStates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbStates.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																												  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
																												  new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.CmbStates.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmbStates.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmbStates.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.CmbStates.Properties.NullText = "";
			this.CmbStates.Properties.PopupWidth = 250;
			this.CmbStates.Size = new System.Drawing.Size(142, 20);
			this.CmbStates.TabIndex = 7;
			this.CmbStates.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// OpenPicture
			// 
			this.OpenPicture.Filter = "Pictures|*.bmp; *.jpg; *.jpeg; *.gif|All Files (*.*)|*.*";
			this.OpenPicture.Title = "Select Photo";
			// 
			// CmdPluginCompany
			// 
			this.CmdPluginCompany.AutoSize = true;
			this.CmdPluginCompany.Location = new System.Drawing.Point(14, 331);
			this.CmdPluginCompany.Name = "CmdPluginCompany";
			this.CmdPluginCompany.Size = new System.Drawing.Size(121, 13);
			this.CmdPluginCompany.TabIndex = 26;
			this.CmdPluginCompany.TabStop = true;
			this.CmdPluginCompany.Text = "Additional Company Info";
			this.CmdPluginCompany.Visible = false;
			this.CmdPluginCompany.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdPluginCompany_LinkClicked);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(14, 237);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 14);
			this.label10.TabIndex = 18;
			this.label10.Text = "Close Time:";
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(14, 214);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(88, 13);
			this.label11.TabIndex = 16;
			this.label11.Text = "Open Time:";
			// 
			// TimeOpen
			// 
			this.TimeOpen.EditValue = new System.DateTime(2006, 7, 21, 0, 0, 0, 0);
			this.TimeOpen.Location = new System.Drawing.Point(102, 210);
			this.TimeOpen.Name = "TimeOpen";
			this.TimeOpen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.TimeOpen.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TimeOpen.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TimeOpen.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TimeOpen.Size = new System.Drawing.Size(142, 20);
			this.TimeOpen.TabIndex = 17;
			this.TimeOpen.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// TimeCloses
			// 
			this.TimeCloses.EditValue = new System.DateTime(2006, 7, 21, 0, 0, 0, 0);
			this.TimeCloses.Location = new System.Drawing.Point(102, 234);
			this.TimeCloses.Name = "TimeCloses";
			this.TimeCloses.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.TimeCloses.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TimeCloses.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TimeCloses.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TimeCloses.Size = new System.Drawing.Size(142, 20);
			this.TimeCloses.TabIndex = 19;
			this.TimeCloses.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(262, 166);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(200, 15);
			this.label12.TabIndex = 24;
			this.label12.Text = "Messages/Reminders";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// TxtMessages
			// 
			this.TxtMessages.EditValue = "memoEdit1";
			this.TxtMessages.Location = new System.Drawing.Point(261, 183);
			this.TxtMessages.Name = "TxtMessages";
			this.TxtMessages.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtMessages.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtMessages.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtMessages.Size = new System.Drawing.Size(201, 71);
			this.TxtMessages.TabIndex = 25;
			this.TxtMessages.EditValueChanged += new System.EventHandler(this.TxtCompanyName_EditValueChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(14, 270);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 13);
			this.label7.TabIndex = 29;
			this.label7.Text = "Season Start:";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(14, 296);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 13);
			this.label8.TabIndex = 30;
			this.label8.Text = "Season End:";
			// 
			// CmbSeasonStart
			// 
			this.CmbSeasonStart.EditValue = "";
			this.CmbSeasonStart.Location = new System.Drawing.Point(102, 266);
			this.CmbSeasonStart.Name = "CmbSeasonStart";
			this.CmbSeasonStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbSeasonStart.Properties.Items.AddRange(new object[] {
																		   "JANUARY",
																		   "FEBRUARY",
																		   "MARCH",
																		   "APRIL",
																		   "MAY",
																		   "JUNE",
																		   "JULY",
																		   "AUGUST",
																		   "SEPTEMBER",
																		   "OCTOBER",
																		   "NOVEMBER",
																		   "DECEMBER"});
			this.CmbSeasonStart.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmbSeasonStart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmbSeasonStart.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.CmbSeasonStart.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.CmbSeasonStart.Size = new System.Drawing.Size(142, 20);
			this.CmbSeasonStart.TabIndex = 31;
			// 
			// comboBoxEdit1
			// 
			this.comboBoxEdit1.EditValue = "";
			this.comboBoxEdit1.Location = new System.Drawing.Point(102, 292);
			this.comboBoxEdit1.Name = "comboBoxEdit1";
			this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
																		  "JANUARY",
																		  "FEBRUARY",
																		  "MARCH",
																		  "APRIL",
																		  "MAY",
																		  "JUNE",
																		  "JULY",
																		  "AUGUST",
																		  "SEPTEMBER",
																		  "OCTOBER",
																		  "NOVEMBER",
																		  "DECEMBER"});
			this.comboBoxEdit1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.comboBoxEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.comboBoxEdit1.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit1.Size = new System.Drawing.Size(142, 20);
			this.comboBoxEdit1.TabIndex = 32;
			// 
			// FrmCompanyInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(478, 358);
			this.Controls.Add(this.comboBoxEdit1);
			this.Controls.Add(this.CmbSeasonStart);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.TxtMessages);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.TimeCloses);
			this.Controls.Add(this.TimeOpen);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.CmdPluginCompany);
			this.Controls.Add(this.CmbStates);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.CmdSave);
			this.Controls.Add(this.CmdClose);
			this.Controls.Add(this.linkLabel2);
			this.Controls.Add(this.btnLogo);
			this.Controls.Add(this.PicLogo);
			this.Controls.Add(this.TxtContactPhone);
			this.Controls.Add(this.TxtContactPerson);
			this.Controls.Add(this.TxtPhone);
			this.Controls.Add(this.TxtZip);
			this.Controls.Add(this.TxtCity);
			this.Controls.Add(this.TxtAddress);
			this.Controls.Add(this.TxtCompanyName);
			this.Controls.Add(this.lblZip);
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmCompanyInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Company Info";
			this.Load += new System.EventHandler(this.FrmCompanyInfo_Load);
			((System.ComponentModel.ISupportInitialize)(this.TxtCompanyName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtZip.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtContactPerson.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtContactPhone.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PicLogo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeOpen.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeCloses.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtMessages.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbSeasonStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			// Pushes values still held in the editors into the row. Without it the last edit may
			// not be marked Modified, and HasChanges would miss it.
			this.BindingContext[MAINFORM.DSMain, "Company"].EndCurrentEdit();
			// Only rows in the Modified state trigger the update. Added or deleted rows alone do
			// not cause a write.
			if(MAINFORM.DSMain.HasChanges(DataRowState.Modified))MAINFORM.DACompany.Update(MAINFORM.DSMain, "Company");
			
			this.Close();
		}

		private void btnLogo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

			if(OpenPicture.ShowDialog() ==DialogResult.OK){
				// Reads the whole file into a buffer sized from the stream length, which the Read
				// call casts to int.
				FileStream oFS=new FileStream(OpenPicture.FileName,FileMode.Open, FileAccess.Read);
				Byte[] buf=new Byte[oFS.Length];
				oFS.Read( buf,0,(int)oFS.Length);
				oFS.Close();
				
				// Writes the bytes straight into the current row, then ends the edit so the row
				// holds the new logo.
				DataRowView drv=(DataRowView)this.BindingContext[MAINFORM.DSMain,"Company"].Current;
				drv["Logo"]=buf;
				this.BindingContext[MAINFORM.DSMain,"Company"].EndCurrentEdit();
				// PicLogo has no change handler, so the shared handler is called directly to
				// enable Save.
				this.TxtCompanyName_EditValueChanged(null,null);
			}
		}

		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{

			DataRowView drv=(DataRowView)this.BindingContext[MAINFORM.DSMain,"Company"].Current;
			// DBNull removes the stored logo. The handler below then enables Save in the same way
			// as adding a logo.
			drv["Logo"]=System.DBNull.Value;
			this.BindingContext[MAINFORM.DSMain,"Company"].EndCurrentEdit();
			this.TxtCompanyName_EditValueChanged(null,null);
		}

		private void FrmCompanyInfo_Load(object sender, System.EventArgs e)
		{
			// Runs after the constructor's bindings are in place, so only later user edits enable
			// Save.
			bEnabled=true;
		}

		private void TxtCompanyName_EditValueChanged(object sender, System.EventArgs e)
		{
			// Shared by the bound editors. It copies the flag, so before Load it keeps Save
			// disabled.
			this.CmdSave.Enabled=bEnabled;
		}

		private void CmdPluginCompany_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The link is only made visible when CompanyPlugin was non-null in the constructor.
			MAINFORM.CompanyPlugin.Instance.MainInterface.ShowDialog();	
		}
	}
}
