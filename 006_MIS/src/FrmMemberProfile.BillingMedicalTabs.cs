/*
 * Lays out the billing/contract, medical and emergency tab pages of the member profile form, and
 * wires up their change and link events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MIS
{
	/// <summary>
	/// Summary description for frmMemberProfile.
	/// </summary>
	public partial class FrmMemberProfile : System.Windows.Forms.Form
	{
        /// <summary>
        /// Every editor here except the billing type combo reports edits through
        /// TxtAddress_EditValueChanged.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // TxtFitnessGoal
            // 
            this.TxtFitnessGoal.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtFitnessGoal.Size = new System.Drawing.Size(336, 20);
            this.TxtFitnessGoal.TabIndex = 14;
            this.TxtFitnessGoal.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(10, 194);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 16);
            this.label36.TabIndex = 15;
            this.label36.Text = "Other Goal:";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 138);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(72, 16);
            this.label35.TabIndex = 13;
            this.label35.Text = "Fitness Goal:";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 82);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(75, 16);
            this.label34.TabIndex = 9;
            this.label34.Text = "Weight Goal:";
            // 
            // tpBilling
            // 
            this.tpBilling.Appearance.PageClient.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tpBilling.Appearance.PageClient.Options.UseBackColor = true;
            this.tpBilling.Controls.Add(this.gcBilling);
            this.tpBilling.Controls.Add(this.gcContract);
            this.tpBilling.Name = "tpBilling";
            this.tpBilling.Size = new System.Drawing.Size(436, 252);
            this.tpBilling.Text = "Billing/Contract";
            // 
            // gcBilling
            // 
            this.gcBilling.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.gcBilling.Appearance.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.gcBilling.Appearance.Options.UseBackColor = true;
            this.gcBilling.Controls.Add(this.labelControl10);
            this.gcBilling.Controls.Add(this.txtBillingRateOverride);
            this.gcBilling.Controls.Add(this.labelControl9);
            this.gcBilling.Controls.Add(this.lnkCheckingClear);
            this.gcBilling.Controls.Add(this.lnkCreditCardClear);
            this.gcBilling.Controls.Add(this.lnkBillingRateClear);
            this.gcBilling.Controls.Add(this.cmbChecking);
            this.gcBilling.Controls.Add(this.labelControl7);
            this.gcBilling.Controls.Add(this.cmbBillingType);
            this.gcBilling.Controls.Add(this.labelControl1);
            this.gcBilling.Controls.Add(this.cmbBillingRate);
            this.gcBilling.Controls.Add(this.labelControl2);
            this.gcBilling.Controls.Add(this.cmbCreditCard);
            this.gcBilling.Controls.Add(this.labelControl3);
            this.gcBilling.Controls.Add(this.lnkNewCreditCard);
            this.gcBilling.Controls.Add(this.lnkNewChecking);
            this.gcBilling.Location = new System.Drawing.Point(2, 1);
            this.gcBilling.LookAndFeel.SkinName = "The Asphalt World";
            this.gcBilling.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcBilling.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcBilling.LookAndFeel.UseWindowsXPTheme = true;
            this.gcBilling.Name = "gcBilling";
            this.gcBilling.Size = new System.Drawing.Size(429, 149);
            this.gcBilling.TabIndex = 0;
            this.gcBilling.Text = "Billing";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.DarkRed;
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl10.Location = new System.Drawing.Point(136, 120);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(284, 31);
            this.labelControl10.TabIndex = 15;
            this.labelControl10.Text = "Note: The system will bill this amount if the value is greater then 0.";
            // 
            // txtBillingRateOverride
            // 
            this.txtBillingRateOverride.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBillingRateOverride.Location = new System.Drawing.Point(63, 123);
            this.txtBillingRateOverride.Name = "txtBillingRateOverride";
            this.txtBillingRateOverride.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBillingRateOverride.Size = new System.Drawing.Size(67, 20);
            this.txtBillingRateOverride.TabIndex = 14;
            this.txtBillingRateOverride.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(6, 125);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(46, 13);
            this.labelControl9.TabIndex = 13;
            this.labelControl9.Text = "Override:";
            // 
            // lnkCheckingClear
            // 
            this.lnkCheckingClear.AutoSize = true;
            this.lnkCheckingClear.Location = new System.Drawing.Point(394, 62);
            this.lnkCheckingClear.Name = "lnkCheckingClear";
            this.lnkCheckingClear.Size = new System.Drawing.Size(31, 13);
            this.lnkCheckingClear.TabIndex = 9;
            this.lnkCheckingClear.TabStop = true;
            this.lnkCheckingClear.Text = "Clear";
            this.lnkCheckingClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCheckingClear_LinkClicked);
            // 
            // lnkCreditCardClear
            // 
            this.lnkCreditCardClear.AutoSize = true;
            this.lnkCreditCardClear.Location = new System.Drawing.Point(183, 62);
            this.lnkCreditCardClear.Name = "lnkCreditCardClear";
            this.lnkCreditCardClear.Size = new System.Drawing.Size(31, 13);
            this.lnkCreditCardClear.TabIndex = 6;
            this.lnkCreditCardClear.TabStop = true;
            this.lnkCreditCardClear.Text = "Clear";
            this.lnkCreditCardClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCreditCardClear_LinkClicked);
            // 
            // lnkBillingRateClear
            // 
            this.lnkBillingRateClear.AutoSize = true;
            this.lnkBillingRateClear.Location = new System.Drawing.Point(394, 96);
            this.lnkBillingRateClear.Name = "lnkBillingRateClear";
            this.lnkBillingRateClear.Size = new System.Drawing.Size(31, 13);
            this.lnkBillingRateClear.TabIndex = 12;
            this.lnkBillingRateClear.TabStop = true;
            this.lnkBillingRateClear.Text = "Clear";
            this.lnkBillingRateClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBillingRateClear_LinkClicked);
            // 
            // cmbChecking
            // 
            this.cmbChecking.Location = new System.Drawing.Point(271, 60);
            this.cmbChecking.Name = "cmbChecking";
            this.cmbChecking.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbChecking.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PaymentToken", "Payment Token", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cmbChecking.Properties.NullText = "";
            this.cmbChecking.Size = new System.Drawing.Size(122, 20);
            this.cmbChecking.TabIndex = 8;
            this.cmbChecking.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(227, 62);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(47, 13);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "Checking:";
            // 
            // cmbBillingType
            // 
            this.cmbBillingType.Location = new System.Drawing.Point(61, 25);
            this.cmbBillingType.Name = "cmbBillingType";
            this.cmbBillingType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBillingType.Properties.Items.AddRange(new object[] {
            "None",
            "Credit Card",
            "Checking"});
            this.cmbBillingType.Size = new System.Drawing.Size(122, 20);
            this.cmbBillingType.TabIndex = 1;
            this.cmbBillingType.EditValueChanged += new System.EventHandler(this.cmbBillingType_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Billing Type:";
            // 
            // cmbBillingRate
            // 
            this.cmbBillingRate.Location = new System.Drawing.Point(62, 94);
            this.cmbBillingRate.Name = "cmbBillingRate";
            this.cmbBillingRate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBillingRate.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rate", "Rate", 20, DevExpress.Utils.FormatType.Numeric, "0.00", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Membership", "Membership", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cmbBillingRate.Properties.NullText = "";
            this.cmbBillingRate.Size = new System.Drawing.Size(332, 20);
            this.cmbBillingRate.TabIndex = 11;
            this.cmbBillingRate.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 96);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(56, 13);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Billing Rate:";
            // 
            // cmbCreditCard
            // 
            this.cmbCreditCard.Location = new System.Drawing.Point(61, 60);
            this.cmbCreditCard.Name = "cmbCreditCard";
            this.cmbCreditCard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbCreditCard.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("PaymentToken", "Payment Token", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.cmbCreditCard.Properties.NullText = "";
            this.cmbCreditCard.Size = new System.Drawing.Size(122, 20);
            this.cmbCreditCard.TabIndex = 5;
            this.cmbCreditCard.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 62);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(59, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Credit Card:";
            // 
            // lnkNewCreditCard
            // 
            this.lnkNewCreditCard.AutoSize = true;
            this.lnkNewCreditCard.Location = new System.Drawing.Point(258, 20);
            this.lnkNewCreditCard.Name = "lnkNewCreditCard";
            this.lnkNewCreditCard.Size = new System.Drawing.Size(135, 13);
            this.lnkNewCreditCard.TabIndex = 2;
            this.lnkNewCreditCard.TabStop = true;
            this.lnkNewCreditCard.Text = "Credit Card Payment Types";
            this.lnkNewCreditCard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewCreditCard_LinkClicked);
            // 
            // lnkNewChecking
            // 
            this.lnkNewChecking.AutoSize = true;
            this.lnkNewChecking.Location = new System.Drawing.Point(258, 39);
            this.lnkNewChecking.Name = "lnkNewChecking";
            this.lnkNewChecking.Size = new System.Drawing.Size(128, 13);
            this.lnkNewChecking.TabIndex = 3;
            this.lnkNewChecking.TabStop = true;
            this.lnkNewChecking.Text = "Checking Payment Types";
            this.lnkNewChecking.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewChecking_LinkClicked);
            // 
            // gcContract
            // 
            this.gcContract.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.gcContract.Appearance.Options.UseBackColor = true;
            this.gcContract.Controls.Add(this.txtContractBalance);
            this.gcContract.Controls.Add(this.labelControl8);
            this.gcContract.Controls.Add(this.txtContractRemaining);
            this.gcContract.Controls.Add(this.labelControl6);
            this.gcContract.Controls.Add(this.labelControl5);
            this.gcContract.Controls.Add(this.labelControl4);
            this.gcContract.Controls.Add(this.dteContractEnd);
            this.gcContract.Controls.Add(this.dteContractStart);
            this.gcContract.Location = new System.Drawing.Point(2, 154);
            this.gcContract.LookAndFeel.SkinName = "The Asphalt World";
            this.gcContract.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcContract.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcContract.LookAndFeel.UseWindowsXPTheme = true;
            this.gcContract.Name = "gcContract";
            this.gcContract.Size = new System.Drawing.Size(429, 92);
            this.gcContract.TabIndex = 1;
            this.gcContract.Text = "Contract";
            // 
            // txtContractBalance
            // 
            this.txtContractBalance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtContractBalance.Location = new System.Drawing.Point(272, 61);
            this.txtContractBalance.Name = "txtContractBalance";
            this.txtContractBalance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContractBalance.Size = new System.Drawing.Size(67, 20);
            this.txtContractBalance.TabIndex = 7;
            this.txtContractBalance.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(215, 63);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(37, 13);
            this.labelControl8.TabIndex = 6;
            this.labelControl8.Text = "Balance";
            // 
            // txtContractRemaining
            // 
            this.txtContractRemaining.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtContractRemaining.Location = new System.Drawing.Point(272, 28);
            this.txtContractRemaining.Name = "txtContractRemaining";
            this.txtContractRemaining.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtContractRemaining.Properties.IsFloatValue = false;
            this.txtContractRemaining.Properties.Mask.EditMask = "N00";
            this.txtContractRemaining.Size = new System.Drawing.Size(67, 20);
            this.txtContractRemaining.TabIndex = 5;
            this.txtContractRemaining.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(214, 30);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(53, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Remaining:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(24, 63);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "End Date:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(24, 30);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(54, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Start Date:";
            // 
            // dteContractEnd
            // 
            this.dteContractEnd.EditValue = null;
            this.dteContractEnd.Location = new System.Drawing.Point(76, 61);
            this.dteContractEnd.Name = "dteContractEnd";
            this.dteContractEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteContractEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteContractEnd.Size = new System.Drawing.Size(100, 20);
            this.dteContractEnd.TabIndex = 3;
            this.dteContractEnd.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // dteContractStart
            // 
            this.dteContractStart.EditValue = null;
            this.dteContractStart.Location = new System.Drawing.Point(76, 28);
            this.dteContractStart.Name = "dteContractStart";
            this.dteContractStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteContractStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteContractStart.Size = new System.Drawing.Size(100, 20);
            this.dteContractStart.TabIndex = 1;
            this.dteContractStart.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // tpMedical
            // 
            this.tpMedical.Appearance.PageClient.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tpMedical.Appearance.PageClient.Options.UseBackColor = true;
            this.tpMedical.Controls.Add(this.TxtMedications);
            this.tpMedical.Controls.Add(this.label26);
            this.tpMedical.Controls.Add(this.TxtOtherConditions);
            this.tpMedical.Controls.Add(this.label25);
            this.tpMedical.Controls.Add(this.ChkOther);
            this.tpMedical.Controls.Add(this.ChkDizziness);
            this.tpMedical.Controls.Add(this.ChkHighBloodPressure);
            this.tpMedical.Controls.Add(this.ChkBackInjuryPain);
            this.tpMedical.Controls.Add(this.ChkDiabetes);
            this.tpMedical.Controls.Add(this.ChkHighCholesterol);
            this.tpMedical.Controls.Add(this.ChkBoneJointPain);
            this.tpMedical.Controls.Add(this.ChkKidney);
            this.tpMedical.Controls.Add(this.ChkHeartDisease);
            this.tpMedical.Name = "tpMedical";
            this.tpMedical.Size = new System.Drawing.Size(436, 252);
            this.tpMedical.Text = "Medical";
            // 
            // TxtMedications
            // 
            this.TxtMedications.EditValue = "memoEdit2";
            this.TxtMedications.Location = new System.Drawing.Point(13, 183);
            this.TxtMedications.Name = "TxtMedications";
            this.TxtMedications.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtMedications.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtMedications.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtMedications.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtMedications.Properties.MaxLength = 255;
            this.TxtMedications.Size = new System.Drawing.Size(408, 45);
            this.TxtMedications.TabIndex = 25;
            this.TxtMedications.ToolTip = "Comments";
            this.TxtMedications.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label26.Location = new System.Drawing.Point(13, 167);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(246, 14);
            this.label26.TabIndex = 24;
            this.label26.Text = "Medications";
            // 
            // TxtOtherConditions
            // 
            this.TxtOtherConditions.EditValue = "memoEdit1";
            this.TxtOtherConditions.Location = new System.Drawing.Point(13, 109);
            this.TxtOtherConditions.Name = "TxtOtherConditions";
            this.TxtOtherConditions.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtOtherConditions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtOtherConditions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtOtherConditions.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtOtherConditions.Properties.MaxLength = 255;
            this.TxtOtherConditions.Size = new System.Drawing.Size(408, 45);
            this.TxtOtherConditions.TabIndex = 23;
            this.TxtOtherConditions.ToolTip = "Comments";
            this.TxtOtherConditions.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.label25.Location = new System.Drawing.Point(13, 93);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(246, 14);
            this.label25.TabIndex = 22;
            this.label25.Text = "Please explain any other important conditions";
            // 
            // ChkOther
            // 
            this.ChkOther.Location = new System.Drawing.Point(293, 60);
            this.ChkOther.Name = "ChkOther";
            this.ChkOther.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkOther.Properties.Appearance.Options.UseBackColor = true;
            this.ChkOther.Properties.Caption = "Other Conditions";
            this.ChkOther.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkOther.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkOther.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkOther.Size = new System.Drawing.Size(128, 18);
            this.ChkOther.TabIndex = 21;
            this.ChkOther.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkDizziness
            // 
            this.ChkDizziness.Location = new System.Drawing.Point(293, 38);
            this.ChkDizziness.Name = "ChkDizziness";
            this.ChkDizziness.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkDizziness.Properties.Appearance.Options.UseBackColor = true;
            this.ChkDizziness.Properties.Caption = "Dizziness";
            this.ChkDizziness.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkDizziness.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkDizziness.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkDizziness.Size = new System.Drawing.Size(128, 18);
            this.ChkDizziness.TabIndex = 20;
            this.ChkDizziness.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkHighBloodPressure
            // 
            this.ChkHighBloodPressure.Location = new System.Drawing.Point(293, 16);
            this.ChkHighBloodPressure.Name = "ChkHighBloodPressure";
            this.ChkHighBloodPressure.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkHighBloodPressure.Properties.Appearance.Options.UseBackColor = true;
            this.ChkHighBloodPressure.Properties.Caption = "High Blood Pressure";
            this.ChkHighBloodPressure.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkHighBloodPressure.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkHighBloodPressure.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkHighBloodPressure.Size = new System.Drawing.Size(128, 18);
            this.ChkHighBloodPressure.TabIndex = 19;
            this.ChkHighBloodPressure.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkBackInjuryPain
            // 
            this.ChkBackInjuryPain.Location = new System.Drawing.Point(165, 60);
            this.ChkBackInjuryPain.Name = "ChkBackInjuryPain";
            this.ChkBackInjuryPain.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkBackInjuryPain.Properties.Appearance.Options.UseBackColor = true;
            this.ChkBackInjuryPain.Properties.Caption = "Back Injury / Pain";
            this.ChkBackInjuryPain.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkBackInjuryPain.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkBackInjuryPain.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkBackInjuryPain.Size = new System.Drawing.Size(151, 18);
            this.ChkBackInjuryPain.TabIndex = 18;
            this.ChkBackInjuryPain.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkDiabetes
            // 
            this.ChkDiabetes.Location = new System.Drawing.Point(165, 38);
            this.ChkDiabetes.Name = "ChkDiabetes";
            this.ChkDiabetes.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkDiabetes.Properties.Appearance.Options.UseBackColor = true;
            this.ChkDiabetes.Properties.Caption = "Diabetes";
            this.ChkDiabetes.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkDiabetes.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkDiabetes.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkDiabetes.Size = new System.Drawing.Size(151, 18);
            this.ChkDiabetes.TabIndex = 17;
            this.ChkDiabetes.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkHighCholesterol
            // 
            this.ChkHighCholesterol.Location = new System.Drawing.Point(165, 16);
            this.ChkHighCholesterol.Name = "ChkHighCholesterol";
            this.ChkHighCholesterol.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkHighCholesterol.Properties.Appearance.Options.UseBackColor = true;
            this.ChkHighCholesterol.Properties.Caption = "High Cholesterol";
            this.ChkHighCholesterol.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkHighCholesterol.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkHighCholesterol.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkHighCholesterol.Size = new System.Drawing.Size(151, 18);
            this.ChkHighCholesterol.TabIndex = 16;
            this.ChkHighCholesterol.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkBoneJointPain
            // 
            this.ChkBoneJointPain.Location = new System.Drawing.Point(13, 60);
            this.ChkBoneJointPain.Name = "ChkBoneJointPain";
            this.ChkBoneJointPain.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkBoneJointPain.Properties.Appearance.Options.UseBackColor = true;
            this.ChkBoneJointPain.Properties.Caption = "Bone/Joint Pain";
            this.ChkBoneJointPain.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkBoneJointPain.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkBoneJointPain.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkBoneJointPain.Size = new System.Drawing.Size(151, 18);
            this.ChkBoneJointPain.TabIndex = 15;
            this.ChkBoneJointPain.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkKidney
            // 
            this.ChkKidney.Location = new System.Drawing.Point(13, 38);
            this.ChkKidney.Name = "ChkKidney";
            this.ChkKidney.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkKidney.Properties.Appearance.Options.UseBackColor = true;
            this.ChkKidney.Properties.Caption = "Kidney Disease";
            this.ChkKidney.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkKidney.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkKidney.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkKidney.Size = new System.Drawing.Size(151, 18);
            this.ChkKidney.TabIndex = 14;
            this.ChkKidney.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // ChkHeartDisease
            // 
            this.ChkHeartDisease.Location = new System.Drawing.Point(13, 16);
            this.ChkHeartDisease.Name = "ChkHeartDisease";
            this.ChkHeartDisease.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkHeartDisease.Properties.Appearance.Options.UseBackColor = true;
            this.ChkHeartDisease.Properties.Caption = "Heart Disease Condition";
            this.ChkHeartDisease.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkHeartDisease.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkHeartDisease.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkHeartDisease.Size = new System.Drawing.Size(151, 18);
            this.ChkHeartDisease.TabIndex = 13;
            this.ChkHeartDisease.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // tpEmergency
            // 
            this.tpEmergency.Appearance.PageClient.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tpEmergency.Appearance.PageClient.Options.UseBackColor = true;
            this.tpEmergency.Controls.Add(this.TxtEmerRelationship);
            this.tpEmergency.Controls.Add(this.CmbEmerStates);
            this.tpEmergency.Controls.Add(this.TxtEmerZipCode);
            this.tpEmergency.Controls.Add(this.TxtEmerAddress);
            this.tpEmergency.Controls.Add(this.TxtEmerCity);
            this.tpEmergency.Controls.Add(this.TxtEmerContact);
            this.tpEmergency.Controls.Add(this.TxtEmerOtherPhone);
            this.tpEmergency.Controls.Add(this.TxtEmerAltPhone);
            this.tpEmergency.Controls.Add(this.label29);
            this.tpEmergency.Controls.Add(this.label28);
            this.tpEmergency.Controls.Add(this.label27);
            this.tpEmergency.Controls.Add(this.lblEmerZip);
            this.tpEmergency.Controls.Add(this.lblEmerState);
            this.tpEmergency.Controls.Add(this.label24);
            this.tpEmergency.Controls.Add(this.label23);
            this.tpEmergency.Controls.Add(this.label7);
            this.tpEmergency.Controls.Add(this.label16);
            this.tpEmergency.Controls.Add(this.TxtEmerPhone);
            this.tpEmergency.Name = "tpEmergency";
            this.tpEmergency.Size = new System.Drawing.Size(436, 252);
            this.tpEmergency.Text = "Emergency";
            // 
            // TxtEmerRelationship
            // 
            this.TxtEmerRelationship.EditValue = "textEdit1";
            this.TxtEmerRelationship.Location = new System.Drawing.Point(308, 136);
            this.TxtEmerRelationship.Name = "TxtEmerRelationship";
            this.TxtEmerRelationship.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerRelationship.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerRelationship.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerRelationship.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerRelationship.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerRelationship.TabIndex = 35;
            this.TxtEmerRelationship.ToolTip = "Member ID";
            this.TxtEmerRelationship.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // CmbEmerStates
            // 
            this.CmbEmerStates.Location = new System.Drawing.Point(84, 136);
            this.CmbEmerStates.Name = "CmbEmerStates";
            this.CmbEmerStates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbEmerStates.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbEmerStates.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmbEmerStates.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbEmerStates.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbEmerStates.Properties.NullText = "";
            this.CmbEmerStates.Properties.PopupWidth = 250;
            this.CmbEmerStates.Size = new System.Drawing.Size(114, 20);
            this.CmbEmerStates.TabIndex = 25;
            this.CmbEmerStates.ToolTip = "State";
            this.CmbEmerStates.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtEmerZipCode
            // 
            this.TxtEmerZipCode.EditValue = "textEdit5";
            this.TxtEmerZipCode.Location = new System.Drawing.Point(84, 160);
            this.TxtEmerZipCode.Name = "TxtEmerZipCode";
            this.TxtEmerZipCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerZipCode.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerZipCode.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerZipCode.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerZipCode.Properties.MaxLength = 15;
            this.TxtEmerZipCode.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerZipCode.TabIndex = 27;
            this.TxtEmerZipCode.ToolTip = "Zip Code";
            this.TxtEmerZipCode.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtEmerAddress
            // 
            this.TxtEmerAddress.EditValue = "textEdit8";
            this.TxtEmerAddress.Location = new System.Drawing.Point(84, 88);
            this.TxtEmerAddress.Name = "TxtEmerAddress";
            this.TxtEmerAddress.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerAddress.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerAddress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerAddress.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerAddress.Properties.MaxLength = 75;
            this.TxtEmerAddress.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerAddress.TabIndex = 21;
            this.TxtEmerAddress.ToolTip = "Address";
            this.TxtEmerAddress.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtEmerCity
            // 
            this.TxtEmerCity.EditValue = "textEdit7";
            this.TxtEmerCity.Location = new System.Drawing.Point(84, 112);
            this.TxtEmerCity.Name = "TxtEmerCity";
            this.TxtEmerCity.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerCity.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerCity.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerCity.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerCity.Properties.MaxLength = 35;
            this.TxtEmerCity.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerCity.TabIndex = 23;
            this.TxtEmerCity.ToolTip = "City";
            this.TxtEmerCity.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtEmerContact
            // 
            this.TxtEmerContact.EditValue = "textEdit1";
            this.TxtEmerContact.Location = new System.Drawing.Point(84, 64);
            this.TxtEmerContact.Name = "TxtEmerContact";
            this.TxtEmerContact.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerContact.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerContact.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerContact.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerContact.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerContact.TabIndex = 19;
            this.TxtEmerContact.ToolTip = "Emergency Contact";
            this.TxtEmerContact.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtEmerOtherPhone
            // 
            this.TxtEmerOtherPhone.EditValue = "textEdit12";
            this.TxtEmerOtherPhone.Location = new System.Drawing.Point(308, 112);
            this.TxtEmerOtherPhone.Name = "TxtEmerOtherPhone";
            this.TxtEmerOtherPhone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerOtherPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerOtherPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerOtherPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerOtherPhone.Properties.Mask.EditMask = "(999)000-0000";
            this.TxtEmerOtherPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtEmerOtherPhone.Properties.MaxLength = 15;
            this.TxtEmerOtherPhone.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerOtherPhone.TabIndex = 33;
            this.TxtEmerOtherPhone.ToolTip = "Emergency Phone #";
            this.TxtEmerOtherPhone.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // TxtEmerAltPhone
            // 
            this.TxtEmerAltPhone.EditValue = "textEdit12";
            this.TxtEmerAltPhone.Location = new System.Drawing.Point(308, 88);
            this.TxtEmerAltPhone.Name = "TxtEmerAltPhone";
            this.TxtEmerAltPhone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerAltPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerAltPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerAltPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerAltPhone.Properties.Mask.EditMask = "(999)000-0000";
            this.TxtEmerAltPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtEmerAltPhone.Properties.MaxLength = 15;
            this.TxtEmerAltPhone.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerAltPhone.TabIndex = 31;
            this.TxtEmerAltPhone.ToolTip = "Emergency Phone #";
            this.TxtEmerAltPhone.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(228, 139);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(88, 14);
            this.label29.TabIndex = 34;
            this.label29.Text = "Relationship:";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(228, 115);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(88, 14);
            this.label28.TabIndex = 32;
            this.label28.Text = "Other Phone:";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(228, 91);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(88, 14);
            this.label27.TabIndex = 30;
            this.label27.Text = "Alt. Phone:";
            // 
            // lblEmerZip
            // 
            this.lblEmerZip.Location = new System.Drawing.Point(12, 163);
            this.lblEmerZip.Name = "lblEmerZip";
            this.lblEmerZip.Size = new System.Drawing.Size(80, 14);
            this.lblEmerZip.TabIndex = 26;
            this.lblEmerZip.Text = "Zip Code:";
            // 
            // lblEmerState
            // 
            this.lblEmerState.Location = new System.Drawing.Point(12, 139);
            this.lblEmerState.Name = "lblEmerState";
            this.lblEmerState.Size = new System.Drawing.Size(80, 14);
            this.lblEmerState.TabIndex = 24;
            this.lblEmerState.Text = "State:";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(12, 115);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 14);
            this.label24.TabIndex = 22;
            this.label24.Text = "City:";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(12, 91);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(80, 14);
            this.label23.TabIndex = 20;
            this.label23.Text = "Address:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 67);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 14);
            this.label7.TabIndex = 18;
            this.label7.Text = "Contact:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(228, 67);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 14);
            this.label16.TabIndex = 28;
            this.label16.Text = "Prim. Phone:";
            // 
            // TxtEmerPhone
            // 
            this.TxtEmerPhone.EditValue = "textEdit12";
            this.TxtEmerPhone.Location = new System.Drawing.Point(308, 64);
            this.TxtEmerPhone.Name = "TxtEmerPhone";
            this.TxtEmerPhone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TxtEmerPhone.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtEmerPhone.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtEmerPhone.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtEmerPhone.Properties.Mask.EditMask = "(999)000-0000";
            this.TxtEmerPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.TxtEmerPhone.Properties.MaxLength = 15;
            this.TxtEmerPhone.Size = new System.Drawing.Size(114, 20);
            this.TxtEmerPhone.TabIndex = 29;
            this.TxtEmerPhone.ToolTip = "Emergency Phone #";
            this.TxtEmerPhone.EditValueChanged += new System.EventHandler(this.TxtAddress_EditValueChanged);
            // 
            // tpGeneral
            // 
            this.tpGeneral.Appearance.PageClient.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tpGeneral.Appearance.PageClient.Options.UseBackColor = true;
        }
	}
}
