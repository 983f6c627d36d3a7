namespace MIS
{
    public partial class FrmMemberProfile : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberProfile));
            this.tpGeneral.Controls.Add(this.label6);
            this.tpGeneral.Controls.Add(this.txtBarCode);
            this.tpGeneral.Controls.Add(this.TxtDrivers);
            this.tpGeneral.Controls.Add(this.label39);
            this.tpGeneral.Controls.Add(this.label38);
            this.tpGeneral.Controls.Add(this.CmbTag);
            this.tpGeneral.Controls.Add(this.TxtEmail2);
            this.tpGeneral.Controls.Add(this.label3);
            this.tpGeneral.Controls.Add(this.CmbStates);
            this.tpGeneral.Controls.Add(this.TxtComments);
            this.tpGeneral.Controls.Add(this.TxtStartDate);
            this.tpGeneral.Controls.Add(this.label13);
            this.tpGeneral.Controls.Add(this.TxtBirthDay);
            this.tpGeneral.Controls.Add(this.TxtPhone);
            this.tpGeneral.Controls.Add(this.TxtZipCode);
            this.tpGeneral.Controls.Add(this.TxtReferredBy);
            this.tpGeneral.Controls.Add(this.TxtAddress);
            this.tpGeneral.Controls.Add(this.label11);
            this.tpGeneral.Controls.Add(this.label10);
            this.tpGeneral.Controls.Add(this.label9);
            this.tpGeneral.Controls.Add(this.label8);
            this.tpGeneral.Controls.Add(this.lblZip);
            this.tpGeneral.Controls.Add(this.lblState);
            this.tpGeneral.Controls.Add(this.label5);
            this.tpGeneral.Controls.Add(this.label4);
            this.tpGeneral.Controls.Add(this.label2);
            this.tpGeneral.Controls.Add(this.label1);
            this.tpGeneral.Controls.Add(this.TxtFirstName);
            this.tpGeneral.Controls.Add(this.TxtLastName);
            this.tpGeneral.Controls.Add(this.TxtMemberID);
            this.tpGeneral.Controls.Add(this.label15);
            this.tpGeneral.Controls.Add(this.TxtCity);
            this.tpGeneral.Controls.Add(this.label22);
            this.tpGeneral.Controls.Add(this.TxtEmail);
            this.tpGeneral.Controls.Add(this.label17);
            this.tpGeneral.Controls.Add(this.CmbGender);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Size = new System.Drawing.Size(436, 252);
            this.tpGeneral.Text = "General";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(224, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 14);
            this.label6.TabIndex = 16;
            this.label6.Text = "Bar Code:";
            // 
            // txtBarCode
            // 
            this.txtBarCode.EditValue = "textEdit1";
            this.txtBarCode.Location = new System.Drawing.Point(304, 11);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBarCode.Properties.Appearance.Options.UseFont = true;
            this.txtBarCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBarCode.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.txtBarCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtBarCode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtBarCode.Properties.MaxLength = 20;
            this.txtBarCode.Size = new System.Drawing.Size(114, 20);
            this.txtBarCode.TabIndex = 17;
            this.txtBarCode.ToolTip = "Member ID";
            this.txtBarCode.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtDrivers
            // 
            this.TxtDrivers.EditValue = "textEdit8";
            this.TxtDrivers.Location = new System.Drawing.Point(304, 35);
            this.TxtDrivers.Name = "TxtDrivers";
            this.TxtDrivers.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtDrivers.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtDrivers.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtDrivers.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtDrivers.Properties.MaxLength = 75;
            this.TxtDrivers.Size = new System.Drawing.Size(114, 20);
            this.TxtDrivers.TabIndex = 19;
            this.TxtDrivers.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(224, 38);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(64, 14);
            this.label39.TabIndex = 18;
            this.label39.Text = "License:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(224, 235);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(29, 13);
            this.label38.TabIndex = 34;
            this.label38.Text = "Tag:";
            // 
            // CmbTag
            // 
            this.CmbTag.Location = new System.Drawing.Point(304, 231);
            this.CmbTag.Name = "CmbTag";
            this.CmbTag.Properties.Appearance.BackColor = System.Drawing.Color.Gold;
            this.CmbTag.Properties.Appearance.Options.UseBackColor = true;
            this.CmbTag.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbTag.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbTag.Properties.ContextMenu = this.CMClear;
            this.CmbTag.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmbTag.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbTag.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbTag.Properties.NullText = "";
            this.CmbTag.Size = new System.Drawing.Size(114, 20);
            this.CmbTag.TabIndex = 35;
            this.CmbTag.EditValueChanged += new System.EventHandler(this.CmbTag_EditValueChanged);
            // 
            // TxtEmail2
            // 
            this.TxtEmail2.EditValue = "textEdit8";
            this.TxtEmail2.Location = new System.Drawing.Point(304, 180);
            this.TxtEmail2.Name = "TxtEmail2";
            this.TxtEmail2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmail2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmail2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmail2.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmail2.Properties.MaxLength = 35;
            this.TxtEmail2.Size = new System.Drawing.Size(114, 20);
            this.TxtEmail2.TabIndex = 31;
            this.TxtEmail2.ToolTip = "Email #1";
            this.TxtEmail2.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(224, 183);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 14);
            this.label3.TabIndex = 30;
            this.label3.Text = "Email 2:";
            // 
            // CmbStates
            // 
            this.CmbStates.Location = new System.Drawing.Point(304, 107);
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
            this.CmbStates.TabIndex = 25;
            this.CmbStates.ToolTip = "State";
            this.CmbStates.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtComments
            // 
            this.TxtComments.EditValue = "memoEdit1";
            this.TxtComments.Location = new System.Drawing.Point(12, 197);
            this.TxtComments.Name = "TxtComments";
            this.TxtComments.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtComments.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtComments.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtComments.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtComments.Properties.MaxLength = 255;
            this.TxtComments.Size = new System.Drawing.Size(191, 36);
            this.TxtComments.TabIndex = 15;
            this.TxtComments.ToolTip = "Comments";
            this.TxtComments.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtStartDate
            // 
            this.TxtStartDate.EditValue = new System.DateTime(2005, 4, 6, 0, 0, 0, 0);
            this.TxtStartDate.Location = new System.Drawing.Point(304, 206);
            this.TxtStartDate.Name = "TxtStartDate";
            this.TxtStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtStartDate.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtStartDate.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtStartDate.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtStartDate.Properties.Mask.EditMask = "99/99/0000";
            this.TxtStartDate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtStartDate.Properties.NullDate = "";
            this.TxtStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtStartDate.Size = new System.Drawing.Size(114, 20);
            this.TxtStartDate.TabIndex = 33;
            this.TxtStartDate.ToolTip = "Start Date";
            this.TxtStartDate.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(224, 209);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 14);
            this.label13.TabIndex = 32;
            this.label13.Text = "Start Date:";
            // 
            // TxtBirthDay
            // 
            this.TxtBirthDay.EditValue = new System.DateTime(2005, 4, 6, 0, 0, 0, 0);
            this.TxtBirthDay.Location = new System.Drawing.Point(84, 83);
            this.TxtBirthDay.Name = "TxtBirthDay";
            this.TxtBirthDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TxtBirthDay.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtBirthDay.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtBirthDay.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtBirthDay.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.None;
            this.TxtBirthDay.Properties.Mask.EditMask = "99/99/0000";
            this.TxtBirthDay.Properties.Mask.IgnoreMaskBlank = false;
            this.TxtBirthDay.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtBirthDay.Properties.NullDate = "";
            this.TxtBirthDay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtBirthDay.Size = new System.Drawing.Size(114, 20);
            this.TxtBirthDay.TabIndex = 7;
            this.TxtBirthDay.ToolTip = "Birthday";
            this.TxtBirthDay.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtPhone
            // 
            this.TxtPhone.EditValue = "textEdit12";
            this.TxtPhone.Location = new System.Drawing.Point(84, 131);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtPhone.Properties.Mask.EditMask = "(999)000-0000";
            this.TxtPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtPhone.Properties.MaxLength = 15;
            this.TxtPhone.Size = new System.Drawing.Size(114, 20);
            this.TxtPhone.TabIndex = 11;
            this.TxtPhone.ToolTip = "Phone #1";
            this.TxtPhone.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtZipCode
            // 
            this.TxtZipCode.EditValue = "textEdit5";
            this.TxtZipCode.Location = new System.Drawing.Point(304, 131);
            this.TxtZipCode.Name = "TxtZipCode";
            this.TxtZipCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtZipCode.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtZipCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtZipCode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtZipCode.Properties.MaxLength = 15;
            this.TxtZipCode.Size = new System.Drawing.Size(114, 20);
            this.TxtZipCode.TabIndex = 27;
            this.TxtZipCode.ToolTip = "Zip Code";
            this.TxtZipCode.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtReferredBy
            // 
            this.TxtReferredBy.EditValue = "";
            this.TxtReferredBy.Location = new System.Drawing.Point(84, 155);
            this.TxtReferredBy.Name = "TxtReferredBy";
            this.TxtReferredBy.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.TxtReferredBy.Properties.Appearance.BackColor2 = System.Drawing.SystemColors.Window;
            this.TxtReferredBy.Properties.Appearance.Options.UseBackColor = true;
            this.TxtReferredBy.Properties.AppearanceFocused.BackColor = System.Drawing.SystemColors.Window;
            this.TxtReferredBy.Properties.AppearanceFocused.BackColor2 = System.Drawing.SystemColors.Window;
            this.TxtReferredBy.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.TxtReferredBy.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.Window;
            this.TxtReferredBy.Properties.AppearanceReadOnly.BackColor2 = System.Drawing.SystemColors.Window;
            this.TxtReferredBy.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.TxtReferredBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtReferredBy.Properties.ContextMenu = this.CMClear;
            this.TxtReferredBy.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtReferredBy.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtReferredBy.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtReferredBy.Properties.ReadOnly = true;
            this.TxtReferredBy.Size = new System.Drawing.Size(114, 20);
            this.TxtReferredBy.TabIndex = 13;
            this.TxtReferredBy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TxtReferredBy_ButtonClick);
            this.TxtReferredBy.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtAddress
            // 
            this.TxtAddress.EditValue = "textEdit8";
            this.TxtAddress.Location = new System.Drawing.Point(304, 59);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtAddress.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtAddress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtAddress.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtAddress.Properties.MaxLength = 75;
            this.TxtAddress.Size = new System.Drawing.Size(114, 20);
            this.TxtAddress.TabIndex = 21;
            this.TxtAddress.ToolTip = "Address";
            this.TxtAddress.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 14);
            this.label11.TabIndex = 0;
            this.label11.Text = "Member ID:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 110);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "Gender:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 86);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 14);
            this.label9.TabIndex = 6;
            this.label9.Text = "BirthDay:";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 14);
            this.label8.TabIndex = 10;
            this.label8.Text = "Phone:";
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(224, 134);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(80, 14);
            this.lblZip.TabIndex = 26;
            this.lblZip.Text = "Zip Code:";
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(224, 110);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(80, 14);
            this.lblState.TabIndex = 24;
            this.lblState.Text = "State:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(224, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 14);
            this.label5.TabIndex = 22;
            this.label5.Text = "City:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(224, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 14);
            this.label4.TabIndex = 20;
            this.label4.Text = "Address:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "First Name:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Last Name:";
            // 
            // TxtFirstName
            // 
            this.TxtFirstName.EditValue = "textEdit3";
            this.TxtFirstName.Location = new System.Drawing.Point(84, 59);
            this.TxtFirstName.Name = "TxtFirstName";
            this.TxtFirstName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtFirstName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtFirstName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtFirstName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtFirstName.Properties.MaxLength = 35;
            this.TxtFirstName.Size = new System.Drawing.Size(114, 20);
            this.TxtFirstName.TabIndex = 5;
            this.TxtFirstName.ToolTip = "Firstname";
            this.TxtFirstName.EditValueChanged += new System.EventHandler(this.TxtFirstName_EditValueChanged);
            // 
            // TxtLastName
            // 
            this.TxtLastName.EditValue = "textEdit2";
            this.TxtLastName.Location = new System.Drawing.Point(84, 35);
            this.TxtLastName.Name = "TxtLastName";
            this.TxtLastName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtLastName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtLastName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtLastName.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtLastName.Properties.MaxLength = 35;
            this.TxtLastName.Size = new System.Drawing.Size(114, 20);
            this.TxtLastName.TabIndex = 3;
            this.TxtLastName.ToolTip = "Lastname";
            this.TxtLastName.EditValueChanged += new System.EventHandler(this.TxtLastName_EditValueChanged);
            // 
            // TxtMemberID
            // 
            this.TxtMemberID.EditValue = "textEdit1";
            this.TxtMemberID.Location = new System.Drawing.Point(84, 11);
            this.TxtMemberID.Name = "TxtMemberID";
            this.TxtMemberID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMemberID.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtMemberID.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtMemberID.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtMemberID.Properties.MaxLength = 15;
            this.TxtMemberID.Size = new System.Drawing.Size(114, 20);
            this.TxtMemberID.TabIndex = 1;
            this.TxtMemberID.ToolTip = "Member ID";
            this.TxtMemberID.EditValueChanged += new System.EventHandler(this.TxtMemberID_EditValueChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 181);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 14);
            this.label15.TabIndex = 14;
            this.label15.Text = "Comments:";
            // 
            // TxtCity
            // 
            this.TxtCity.EditValue = "textEdit7";
            this.TxtCity.Location = new System.Drawing.Point(304, 83);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtCity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtCity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtCity.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtCity.Properties.MaxLength = 35;
            this.TxtCity.Size = new System.Drawing.Size(114, 20);
            this.TxtCity.TabIndex = 23;
            this.TxtCity.ToolTip = "City";
            this.TxtCity.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(12, 158);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 14);
            this.label22.TabIndex = 12;
            this.label22.Text = "Referred By:";
            // 
            // TxtEmail
            // 
            this.TxtEmail.EditValue = "textEdit8";
            this.TxtEmail.Location = new System.Drawing.Point(304, 155);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmail.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmail.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmail.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmail.Properties.MaxLength = 35;
            this.TxtEmail.Size = new System.Drawing.Size(114, 20);
            this.TxtEmail.TabIndex = 29;
            this.TxtEmail.ToolTip = "Email #1";
            this.TxtEmail.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(224, 158);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 14);
            this.label17.TabIndex = 28;
            this.label17.Text = "Email:";
            // 
            // CmbGender
            // 
            this.CmbGender.Location = new System.Drawing.Point(84, 107);
            this.CmbGender.Name = "CmbGender";
            this.CmbGender.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbGender.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name3", "Name3", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name4", "Name4", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbGender.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmbGender.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbGender.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbGender.Properties.NullText = "";
            this.CmbGender.Size = new System.Drawing.Size(114, 20);
            this.CmbGender.TabIndex = 9;
            this.CmbGender.ToolTip = "Gender";
            this.CmbGender.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // tbMemberProfile
            // 
            this.tbMemberProfile.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.Appearance.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.Appearance.Options.UseBackColor = true;
            this.tbMemberProfile.AppearancePage.Header.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.Header.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.Header.Options.UseBackColor = true;
            this.tbMemberProfile.AppearancePage.HeaderActive.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.HeaderActive.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.HeaderActive.Options.UseBackColor = true;
            this.tbMemberProfile.AppearancePage.HeaderDisabled.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.HeaderDisabled.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.HeaderDisabled.Options.UseBackColor = true;
            this.tbMemberProfile.AppearancePage.PageClient.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.PageClient.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.tbMemberProfile.AppearancePage.PageClient.Options.UseBackColor = true;
            this.tbMemberProfile.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.tbMemberProfile.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.tbMemberProfile.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.tbMemberProfile.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Never;
            this.tbMemberProfile.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tbMemberProfile.Location = new System.Drawing.Point(184, 34);
            this.tbMemberProfile.LookAndFeel.SkinName = "The Asphalt World";
            this.tbMemberProfile.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.tbMemberProfile.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tbMemberProfile.LookAndFeel.UseWindowsXPTheme = true;
            this.tbMemberProfile.Name = "tbMemberProfile";
            this.tbMemberProfile.PaintStyleName = "PropertyView";
            this.tbMemberProfile.SelectedTabPage = this.tpGeneral;
            this.tbMemberProfile.Size = new System.Drawing.Size(440, 276);
            this.tbMemberProfile.TabIndex = 10;
            this.tbMemberProfile.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpGeneral,
            this.tpBilling,
            this.tpAccessControl,
            this.tpEmergency,
            this.tpMedical,
            this.tpFitness});
            this.tbMemberProfile.Text = "Access Control";
            // 
            // tpAccessControl
            // 
            this.tpAccessControl.Controls.Add(this.gbAccessGroups);
            this.tpAccessControl.Controls.Add(this.txtCardIdPin);
            this.tpAccessControl.Controls.Add(this.label18);
            this.tpAccessControl.Name = "tpAccessControl";
            this.tpAccessControl.Size = new System.Drawing.Size(436, 252);
            this.tpAccessControl.Text = "Access Control";
            // 
            // gbAccessGroups
            // 
            this.gbAccessGroups.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.gbAccessGroups.Controls.Add(this.lbAccessGroups);
            this.gbAccessGroups.Controls.Add(this.lnkRemoveAccessGroup);
            this.gbAccessGroups.Controls.Add(this.lnkAddAccessGroup);
            this.gbAccessGroups.Location = new System.Drawing.Point(102, 44);
            this.gbAccessGroups.Name = "gbAccessGroups";
            this.gbAccessGroups.Size = new System.Drawing.Size(220, 206);
            this.gbAccessGroups.TabIndex = 7;
            this.gbAccessGroups.TabStop = false;
            this.gbAccessGroups.Text = "Access Groups";
            // 
            // lbAccessGroups
            // 
            this.lbAccessGroups.Location = new System.Drawing.Point(49, 36);
            this.lbAccessGroups.Name = "lbAccessGroups";
            this.lbAccessGroups.Size = new System.Drawing.Size(128, 159);
            this.lbAccessGroups.TabIndex = 4;
            // 
            // lnkRemoveAccessGroup
            // 
            this.lnkRemoveAccessGroup.AutoSize = true;
            this.lnkRemoveAccessGroup.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lnkRemoveAccessGroup.Location = new System.Drawing.Point(127, 21);
            this.lnkRemoveAccessGroup.Name = "lnkRemoveAccessGroup";
            this.lnkRemoveAccessGroup.Size = new System.Drawing.Size(47, 13);
            this.lnkRemoveAccessGroup.TabIndex = 6;
            this.lnkRemoveAccessGroup.TabStop = true;
            this.lnkRemoveAccessGroup.Text = "Remove";
            this.lnkRemoveAccessGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRemoveAccessGroup_LinkClicked);
            // 
            // lnkAddAccessGroup
            // 
            this.lnkAddAccessGroup.AutoSize = true;
            this.lnkAddAccessGroup.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.lnkAddAccessGroup.Location = new System.Drawing.Point(52, 21);
            this.lnkAddAccessGroup.Name = "lnkAddAccessGroup";
            this.lnkAddAccessGroup.Size = new System.Drawing.Size(26, 13);
            this.lnkAddAccessGroup.TabIndex = 5;
            this.lnkAddAccessGroup.TabStop = true;
            this.lnkAddAccessGroup.Text = "Add";
            this.lnkAddAccessGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddAccessGroup_LinkClicked);
            // 
            // txtCardIdPin
            // 
            this.txtCardIdPin.EditValue = "";
            this.txtCardIdPin.Location = new System.Drawing.Point(160, 13);
            this.txtCardIdPin.Name = "txtCardIdPin";
            this.txtCardIdPin.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCardIdPin.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.txtCardIdPin.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txtCardIdPin.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.txtCardIdPin.Properties.MaxLength = 15;
            this.txtCardIdPin.Size = new System.Drawing.Size(162, 20);
            this.txtCardIdPin.TabIndex = 2;
            this.txtCardIdPin.ToolTip = "Member ID";
            this.txtCardIdPin.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label18.Location = new System.Drawing.Point(102, 17);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(62, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Card/Pin #:";
            // 
            // lblFamilyCount
            // 
            this.lblFamilyCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFamilyCount.Location = new System.Drawing.Point(630, 437);
            this.lblFamilyCount.Name = "lblFamilyCount";
            this.lblFamilyCount.Size = new System.Drawing.Size(152, 18);
            this.lblFamilyCount.TabIndex = 14;
            this.lblFamilyCount.Text = "label18";
            this.lblFamilyCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnkTwain
            // 
            this.lnkTwain.AutoSize = true;
            this.lnkTwain.Location = new System.Drawing.Point(12, 20);
            this.lnkTwain.Name = "lnkTwain";
            this.lnkTwain.Size = new System.Drawing.Size(169, 13);
            this.lnkTwain.TabIndex = 15;
            this.lnkTwain.TabStop = true;
            this.lnkTwain.Text = "Acquire Photo From Twain Device";
            this.lnkTwain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTwain_LinkClicked);
            // 
            // TwainPhoto
            // 
            this.TwainPhoto.AllowExceptions = true;
            this.TwainPhoto.AppProductName = "VintaSoftTwain.NET";
            this.TwainPhoto.AutoCleanBuffer = true;
            this.TwainPhoto.DisableAfterAcquire = false;
            this.TwainPhoto.FileFormat = Vintasoft.Twain.FileFormat.Jpeg;
            this.TwainPhoto.FileName = "c:\\test.jpg";
            this.TwainPhoto.JpegQuality = 100;
            this.TwainPhoto.MaxImages = 1;
            this.TwainPhoto.ModalUI = false;
            this.TwainPhoto.Parent = this;
            this.TwainPhoto.PdfImageCompression = Vintasoft.Twain.PdfImageCompression.Auto;
            this.TwainPhoto.PdfMultiPage = true;
            this.TwainPhoto.ShowIndicators = false;
            this.TwainPhoto.ShowUI = true;
            this.TwainPhoto.TiffCompression = Vintasoft.Twain.TiffCompression.Auto;
            this.TwainPhoto.TiffMultiPage = false;
            this.TwainPhoto.TransferMode = Vintasoft.Twain.TransferMode.Memory;
            // 
            // MChangeMembership
            // 
            this.MChangeMembership.Index = 0;
            this.MChangeMembership.Text = "Change Membership";
            this.MChangeMembership.Click += new System.EventHandler(this.MChangeMembership_Click);
            // 
            // FrmMemberProfile
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(792, 489);
            this.Controls.Add(this.ChkLinkToParent);
            this.Controls.Add(this.PictureMember);
            this.Controls.Add(this.lnkTwain);
            this.Controls.Add(this.lblFamilyCount);
            this.Controls.Add(this.tbMemberProfile);
            this.Controls.Add(this.GMemberships);
            this.Controls.Add(this.lblRewards);
            this.Controls.Add(this.lblGuestPasses);
            this.Controls.Add(this.lblMemberInterests);
            this.Controls.Add(this.CmdPluginMember);
            this.Controls.Add(this.CmdTakePicture);
            this.Controls.Add(this.CmdAddPhoto);
            this.Controls.Add(this.PanelFamily);
            this.Controls.Add(this.gbStatus);
            this.Controls.Add(this.PictureFingerPrint);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(800, 10000);
            this.Menu = this.mainMenu1;
            this.Name = "FrmMemberProfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Member Profile";
            this.Load += new System.EventHandler(this.FrmMemberProfile_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMemberProfile_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMemberProfile_Closing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignIn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureFingerPrint.Properties)).EndInit();
            this.gbStatus.ResumeLayout(false);
            this.gbStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureMember.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkLinkToParent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GMemberships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdShowRoster)).EndInit();
            this.tpFitness.ResumeLayout(false);
            this.tpFitness.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBodyFatGoal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeightGoal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOtherGoal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFitnessGoal.Properties)).EndInit();
            this.tpBilling.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcBilling)).EndInit();
            this.gcBilling.ResumeLayout(false);
            this.gcBilling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingRateOverride.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChecking.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBillingType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBillingRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCreditCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcContract)).EndInit();
            this.gcContract.ResumeLayout(false);
            this.gcContract.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractRemaining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractStart.Properties)).EndInit();
            this.tpMedical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtMedications.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOtherConditions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkDizziness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkHighBloodPressure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBackInjuryPain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkDiabetes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkHighCholesterol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBoneJointPain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkKidney.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkHeartDisease.Properties)).EndInit();
            this.tpEmergency.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerRelationship.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbEmerStates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerContact.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerOtherPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerAltPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerPhone.Properties)).EndInit();
            this.tpGeneral.ResumeLayout(false);
            this.tpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDrivers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtComments.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReferredBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemberID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbGender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMemberProfile)).EndInit();
            this.tbMemberProfile.ResumeLayout(false);
            this.tpAccessControl.ResumeLayout(false);
            this.tpAccessControl.PerformLayout();
            this.gbAccessGroups.ResumeLayout(false);
            this.gbAccessGroups.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbAccessGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardIdPin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
