/*
 * Adds one employee row to the Employees table of the main form's dataset through data binding.
 * The constructor binds each editor to an Employees column through the main form's
 * DefaultViewManager. It then calls AddNew and prefills the new row with a computed ID, ACTIVE
 * status, the company's city, state and zip, today's hire date and an optional default pay rate.
 * OK validates the entry, writes FullName, commits the row and returns DialogResult.OK, while
 * Cancel discards the pending row. All of these steps go through the same BindingContext[DV,
 * "Employees"] manager, so they must share DV and the member name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MIS;

using System.Data;
using System.Data.SqlTypes;
using Advantage.Data.Provider;

namespace MIS
{
	public class FrmNewEmployee : System.Windows.Forms.Form
	{
		#region Global Declarations
		private frmMain MAINFORM;
		private DevExpress.XtraEditors.LookUpEdit CmbStates;
		private System.Windows.Forms.Label label13;
		private DevExpress.XtraEditors.TextEdit TxtPhone;
		private DevExpress.XtraEditors.TextEdit TxtZipCode;
		private DevExpress.XtraEditors.TextEdit TxtCity;
		private DevExpress.XtraEditors.TextEdit TxtAddress;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraEditors.TextEdit TxtFirstName;
		private DevExpress.XtraEditors.TextEdit TxtLastName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DevExpress.XtraEditors.TextEdit TxtLicense;
		private DevExpress.XtraEditors.TextEdit TxtSocial;
		private DevExpress.XtraEditors.DateEdit TxtHireDate;
		private DevExpress.XtraEditors.DateEdit TxtBirthDay;
		private DevExpress.XtraEditors.TextEdit TxtEmployeeID;
		private System.Windows.Forms.Label label12;
		private DevExpress.XtraEditors.SpinEdit TxtPayRate;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTitle;
        /// <summary>
        /// Default view manager of MAINFORM.DSMain; together with "Employees" it is the key that
        /// gives every editor and handler the same binding manager and current row.
        /// </summary>
        private DataViewManager DV = null;
		#endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmNewEmployee(frmMain mainform)
        {
            InitializeComponent();

            MAINFORM = mainform;
            DV = MAINFORM.DSMain.DefaultViewManager;

            // Label captions come from the first row of the Address table; an empty Address table
            // makes Rows[0] throw here.
            lblState.Text = MAINFORM.DSLocal.Tables["Address"].Rows[0]["State"].ToString() + ":";
            lblZip.Text = MAINFORM.DSLocal.Tables["Address"].Rows[0]["Zip"].ToString() + ":";

            
            // The zip mask is applied only when Format holds something other than the text "NULL";
            // otherwise the editor keeps its designer settings with no mask.
            if (MAINFORM.DSLocal.Tables["Address"].Rows[0]["Format"].ToString() != "NULL")
            {
               TxtZipCode.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
               TxtZipCode.Properties.Mask.EditMask = MAINFORM.DSLocal.Tables["Address"].Rows[0]["Format"].ToString();
            }
           

            this.CmbStates.Properties.DataSource = MAINFORM.DSLocal.Tables["States"];
            this.CmbStates.Properties.DisplayMember = "StateName";
            this.CmbStates.Properties.ValueMember = "StateCode";

            // Fills in the field names of the two lookup columns that InitializeComponent creates
            // with empty names, so it depends on exactly those two columns existing.
            this.CmbStates.Properties.Columns[0].FieldName = "StateCode";
            this.CmbStates.Properties.Columns[1].FieldName = "StateName";

            // Every binding uses the "Employees." path under DV, so all of them follow the one
            // binding manager that AddNew and the button handlers use below.
            TxtFirstName.DataBindings.Add("EditValue", DV, "Employees.FirstName");
            TxtLastName.DataBindings.Add("EditValue", DV, "Employees.LastName");
            TxtLicense.DataBindings.Add("EditValue", DV, "Employees.License");
            TxtSocial.DataBindings.Add("EditValue", DV, "Employees.Social");
            TxtBirthDay.DataBindings.Add("EditValue", DV, "Employees.Birthday");
            TxtAddress.DataBindings.Add("EditValue", DV, "Employees.Address");
            TxtCity.DataBindings.Add("EditValue", DV, "Employees.City");
            CmbStates.DataBindings.Add("EditValue", DV, "Employees.State");
            TxtZipCode.DataBindings.Add("EditValue", DV, "Employees.Zip");
            TxtPhone.DataBindings.Add("EditValue", DV, "Employees.Phone");
            TxtEmployeeID.DataBindings.Add("EditValue", DV, "Employees.Emp_ID");
            cmbTitle.DataBindings.Add("EditValue", DV, "Employees.title");
            TxtHireDate.DataBindings.Add("EditValue", DV, "Employees.HireDate");
            TxtPayRate.DataBindings.Add("EditValue", DV, "Employees.PayRate");

            // AddNew appends a row view and moves the position to it, so Current below is that new
            // row and the designer placeholder EditValues are replaced by its values.
            BindingContext[DV, "Employees"].AddNew();

            DataRowView drvND = (DataRowView) BindingContext[DV, "Employees"].Current;
            // iNewID returns 1 when the table is empty or both of its queries fail.
            drvND["Emp_ID"] = iNewID();
            drvND["Status"] = "ACTIVE";
            drvND["City"] = MAINFORM.DSMain.Tables["Company"].Rows[0]["City"].ToString();
            drvND["State"] = MAINFORM.DSMain.Tables["Company"].Rows[0]["State"].ToString();
            drvND["Zip"] = MAINFORM.DSMain.Tables["Company"].Rows[0]["Zip"].ToString();
            // The round trip through ToShortDateString drops the time of day, so a form opened at
            // 14:35 stores midnight of the same day.
            drvND["HireDate"] = Convert.ToDateTime(DateTime.Now.ToShortDateString());

            // PayRate is set only when the option is not DBNull; otherwise the new row keeps the
            // value it already has.
            if (MAINFORM.DSMain.Tables["Options"].Rows[0]["DefaultPayRate"] != System.DBNull.Value)
                drvND["PayRate"] = Convert.ToDouble(MAINFORM.DSMain.Tables["Options"].Rows[0]["DefaultPayRate"]);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNewEmployee));
            this.CmbStates = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtHireDate = new DevExpress.XtraEditors.DateEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtPhone = new DevExpress.XtraEditors.TextEdit();
            this.TxtZipCode = new DevExpress.XtraEditors.TextEdit();
            this.TxtCity = new DevExpress.XtraEditors.TextEdit();
            this.TxtAddress = new DevExpress.XtraEditors.TextEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblZip = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.TxtLastName = new DevExpress.XtraEditors.TextEdit();
            this.TxtEmployeeID = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtBirthDay = new DevExpress.XtraEditors.DateEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtSocial = new DevExpress.XtraEditors.TextEdit();
            this.TxtLicense = new DevExpress.XtraEditors.TextEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtPayRate = new DevExpress.XtraEditors.SpinEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbTitle = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtHireDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtHireDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmployeeID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSocial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLicense.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPayRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTitle.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CmbStates
            // 
            this.CmbStates.Location = new System.Drawing.Point(318, 41);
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
            this.CmbStates.Size = new System.Drawing.Size(114, 20);
            this.CmbStates.TabIndex = 17;
            // 
            // TxtHireDate
            // 
            this.TxtHireDate.EditValue = new System.DateTime(2005, 4, 6, 0, 0, 0, 0);
            this.TxtHireDate.Location = new System.Drawing.Point(318, 141);
            this.TxtHireDate.Name = "TxtHireDate";
            this.TxtHireDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtHireDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtHireDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtHireDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtHireDate.Properties.Mask.EditMask = "99/99/0000";
            this.TxtHireDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtHireDate.Properties.NullDate = "";
            this.TxtHireDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtHireDate.Size = new System.Drawing.Size(114, 20);
            this.TxtHireDate.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(248, 144);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 14);
            this.label13.TabIndex = 24;
            this.label13.Text = "Hire Date:";
            // 
            // TxtPhone
            // 
            this.TxtPhone.EditValue = "textEdit12";
            this.TxtPhone.Location = new System.Drawing.Point(318, 91);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtPhone.Properties.Mask.EditMask = "(999)000-0000";
            this.TxtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtPhone.Properties.MaxLength = 15;
            this.TxtPhone.Size = new System.Drawing.Size(114, 20);
            this.TxtPhone.TabIndex = 21;
            // 
            // TxtZipCode
            // 
            this.TxtZipCode.EditValue = "textEdit5";
            this.TxtZipCode.Location = new System.Drawing.Point(318, 66);
            this.TxtZipCode.Name = "TxtZipCode";
            this.TxtZipCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtZipCode.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtZipCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtZipCode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtZipCode.Properties.MaxLength = 15;
            this.TxtZipCode.Size = new System.Drawing.Size(114, 20);
            this.TxtZipCode.TabIndex = 19;
            // 
            // TxtCity
            // 
            this.TxtCity.EditValue = "textEdit7";
            this.TxtCity.Location = new System.Drawing.Point(318, 16);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtCity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtCity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtCity.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtCity.Properties.MaxLength = 35;
            this.TxtCity.Size = new System.Drawing.Size(114, 20);
            this.TxtCity.TabIndex = 15;
            // 
            // TxtAddress
            // 
            this.TxtAddress.EditValue = "textEdit8";
            this.TxtAddress.Location = new System.Drawing.Point(102, 168);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtAddress.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtAddress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtAddress.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtAddress.Properties.MaxLength = 75;
            this.TxtAddress.Size = new System.Drawing.Size(114, 20);
            this.TxtAddress.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(14, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Employee ID:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(248, 94);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 14);
            this.label8.TabIndex = 20;
            this.label8.Text = "Phone:";
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(248, 69);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(88, 14);
            this.lblZip.TabIndex = 18;
            this.lblZip.Text = "Zip Code:";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(248, 44);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(80, 14);
            this.lblState.TabIndex = 16;
            this.lblState.Text = "State:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(248, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 14;
            this.label5.Text = "City:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 171);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 14);
            this.label4.TabIndex = 12;
            this.label4.Text = "Address:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "First Name:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(14, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Last Name:";
            // 
            // TxtFirstName
            // 
            this.TxtFirstName.EditValue = "textEdit3";
            this.TxtFirstName.Location = new System.Drawing.Point(102, 66);
            this.TxtFirstName.Name = "TxtFirstName";
            this.TxtFirstName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtFirstName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtFirstName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtFirstName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtFirstName.Properties.MaxLength = 35;
            this.TxtFirstName.Size = new System.Drawing.Size(114, 20);
            this.TxtFirstName.TabIndex = 5;
            // 
            // TxtLastName
            // 
            this.TxtLastName.EditValue = "textEdit2";
            this.TxtLastName.Location = new System.Drawing.Point(102, 41);
            this.TxtLastName.Name = "TxtLastName";
            this.TxtLastName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtLastName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtLastName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtLastName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtLastName.Properties.MaxLength = 35;
            this.TxtLastName.Size = new System.Drawing.Size(114, 20);
            this.TxtLastName.TabIndex = 3;
            // 
            // TxtEmployeeID
            // 
            this.TxtEmployeeID.EditValue = "textEdit1";
            this.TxtEmployeeID.Location = new System.Drawing.Point(102, 16);
            this.TxtEmployeeID.Name = "TxtEmployeeID";
            this.TxtEmployeeID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmployeeID.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmployeeID.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmployeeID.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmployeeID.Size = new System.Drawing.Size(114, 20);
            this.TxtEmployeeID.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label3.Location = new System.Drawing.Point(14, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 14);
            this.label3.TabIndex = 10;
            this.label3.Text = "Birth Day:";
            // 
            // TxtBirthDay
            // 
            this.TxtBirthDay.EditValue = new System.DateTime(2005, 4, 6, 0, 0, 0, 0);
            this.TxtBirthDay.Location = new System.Drawing.Point(102, 141);
            this.TxtBirthDay.Name = "TxtBirthDay";
            this.TxtBirthDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtBirthDay.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtBirthDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtBirthDay.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtBirthDay.Properties.Mask.EditMask = "99/99/0000";
            this.TxtBirthDay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtBirthDay.Properties.NullDate = "";
            this.TxtBirthDay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtBirthDay.Size = new System.Drawing.Size(114, 20);
            this.TxtBirthDay.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(14, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 14);
            this.label9.TabIndex = 6;
            this.label9.Text = "Driver License:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(14, 119);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "Social Security:";
            // 
            // TxtSocial
            // 
            this.TxtSocial.EditValue = "textEdit3";
            this.TxtSocial.Location = new System.Drawing.Point(102, 116);
            this.TxtSocial.Name = "TxtSocial";
            this.TxtSocial.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtSocial.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtSocial.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtSocial.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtSocial.Properties.Mask.EditMask = "###-##-####";
            this.TxtSocial.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtSocial.Properties.MaxLength = 35;
            this.TxtSocial.Size = new System.Drawing.Size(114, 20);
            this.TxtSocial.TabIndex = 9;
            // 
            // TxtLicense
            // 
            this.TxtLicense.EditValue = "textEdit2";
            this.TxtLicense.Location = new System.Drawing.Point(102, 91);
            this.TxtLicense.Name = "TxtLicense";
            this.TxtLicense.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtLicense.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtLicense.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtLicense.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtLicense.Properties.MaxLength = 35;
            this.TxtLicense.Size = new System.Drawing.Size(114, 20);
            this.TxtLicense.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.CmdOK);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 212);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 34);
            this.panel1.TabIndex = 28;
            // 
            // CmdOK
            // 
            this.CmdOK.Dock = System.Windows.Forms.DockStyle.Left;
            this.CmdOK.Location = new System.Drawing.Point(0, 0);
            this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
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
            this.CmdCancel.Location = new System.Drawing.Point(354, 0);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(94, 34);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(248, 171);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 14);
            this.label12.TabIndex = 26;
            this.label12.Text = "Pay Rate:";
            // 
            // TxtPayRate
            // 
            this.TxtPayRate.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TxtPayRate.Location = new System.Drawing.Point(318, 168);
            this.TxtPayRate.Name = "TxtPayRate";
            this.TxtPayRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtPayRate.Properties.DisplayFormat.FormatString = "f";
            this.TxtPayRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPayRate.Properties.EditFormat.FormatString = "f";
            this.TxtPayRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtPayRate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtPayRate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPayRate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtPayRate.Size = new System.Drawing.Size(114, 20);
            this.TxtPayRate.TabIndex = 27;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(248, 119);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 14);
            this.label6.TabIndex = 22;
            this.label6.Text = "Title:";
            // 
            // cmbTitle
            // 
            this.cmbTitle.Location = new System.Drawing.Point(318, 116);
            this.cmbTitle.Name = "cmbTitle";
            this.cmbTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTitle.Properties.Items.AddRange(new object[] {
            "REGULAR",
            "TRAINER",
            "INSTRUCTOR"});
            this.cmbTitle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbTitle.Size = new System.Drawing.Size(114, 20);
            this.cmbTitle.TabIndex = 23;
            // 
            // FrmNewEmployee
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(448, 246);
            this.Controls.Add(this.cmbTitle);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TxtPayRate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TxtSocial);
            this.Controls.Add(this.TxtLicense);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TxtBirthDay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CmbStates);
            this.Controls.Add(this.TxtHireDate);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TxtPhone);
            this.Controls.Add(this.TxtZipCode);
            this.Controls.Add(this.TxtCity);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblZip);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtFirstName);
            this.Controls.Add(this.TxtLastName);
            this.Controls.Add(this.TxtEmployeeID);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmNewEmployee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add New Employee";
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtHireDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtHireDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmployeeID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtSocial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLicense.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtPayRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTitle.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion


		private void CmdCancel_Click(object sender, System.EventArgs e)
		{
			// On the row started by AddNew, cancelling the edit removes that row, so nothing is
			// added.
			BindingContext[DV, "Employees"].CancelCurrentEdit();
			this.DialogResult = DialogResult.Cancel;
		}

		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			string sValidateString = "";
			// bValidate stops at the first failed check and passes its message back through the
			// ref string.
			if (bValidate(ref sValidateString))
			{
				DataRowView drvND = (DataRowView) BindingContext[DV, "Employees"].Current;
				// Set before EndCurrentEdit so it is committed with the row; last name ROE and
				// first name ANN give "ROE, ANN".
				drvND["FullName"] = TxtLastName.Text.Trim() + ", " + TxtFirstName.Text.Trim();

				this.BindingContext[DV, "Employees"].EndCurrentEdit();
				this.DialogResult = DialogResult.OK;
				// Runs after the commit so the editors stop exchanging values with the row while
				// the dialog closes.
				this.BindingContext[DV, "Employees"].SuspendBinding();
			}

			else
				MessageBox.Show(sValidateString, "Validate Failed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Checks run in a fixed order and only the first failure is reported; an empty ID stops
		/// the chain before any of the MAINFORM lookups run.
		/// </summary>
		private bool bValidate(ref string sValidateString)
		{
            bool bRetVal = true;

			if (TxtEmployeeID.Text.Trim()== "") 
            {
                bRetVal = false;
                sValidateString = "Employee ID Cannot Be Empty";
            }
			else
				if (MAINFORM.EmpIDExists(TxtEmployeeID.Text.Trim(), -1)) 
			{
				bRetVal = false;
				sValidateString = "Employee ID Already Exists";
			}
			else
				if (MAINFORM.EmpIDAdditionalExists(TxtEmployeeID.Text.Trim())) 
			{
				bRetVal = false;
				sValidateString = "Employee ID Already Exists";
			}
			else
				if (MAINFORM.MemIDExists(TxtEmployeeID.Text.Trim(), -1, -1)) 
			{
				bRetVal = false;
				sValidateString = "Member ID Already Exists";
			}
			else
				if (TxtLastName.Text.Trim()== "") 
			{
				bRetVal = false;
				sValidateString = "Last Name Cannot Be Empty";
			}
			else
				if (TxtFirstName.Text.Trim()== "") 
			{
				bRetVal = false;
				sValidateString = "First Name Cannot Be Empty";
			}

			return bRetVal;
		}

		/// <summary>
		/// First tries the largest Emp_ID read as an integer plus one, so IDs "7" and "12" give 13.
		/// If that query throws, it falls back to the largest EmployeesID plus one.
		/// </summary>
		private int iNewID()
		{
			int iRetVal = 1;
            object anID = null;
            AdsCommand cmd = null;

			try
			{
				try
				{
                        cmd = new Advantage.Data.Provider.AdsCommand("Select max(cast(Emp_ID as sql_integer)) + 1 from Employees", MAINFORM.MainConnection);
                        anID = cmd.ExecuteScalar();
				}

				catch
				{
                    cmd = new Advantage.Data.Provider.AdsCommand("Select max(EmployeesID) + 1 from Employees", MAINFORM.MainConnection);
                    anID = cmd.ExecuteScalar();
				}

                // MAX over an empty table yields no value, so iRetVal keeps its starting value of
                // 1.
                if ((anID != System.DBNull.Value) && (anID != null))
                    iRetVal = Convert.ToInt32(anID);
			}

			catch(AdsException aEx1)
			{
				// Errors from the fallback query land here or in the next catch, are shown through
				// MAINFORM.MessagesDisplay, and the method still returns 1.
				this.Cursor = Cursors.Default;
				MAINFORM.MessagesDisplay.DisplayError(aEx1.Message,"Ads Error","iNewID");
			}

			catch(Exception Ex)
			{
				MAINFORM.MessagesDisplay.DisplayError(Ex.Message, "General Error", "iNewID");
			}

			finally
			{
                anID = null;
                cmd.Dispose();
			}

			return iRetVal;
		}
	}
}
