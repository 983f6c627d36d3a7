namespace MIS
{
    partial class FrmMemberProfile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CmdTakePicture = new System.Windows.Forms.LinkLabel();
            this.CmdAddPhoto = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ChkSignIn = new DevExpress.XtraEditors.CheckEdit();
            this.CmdSignIN = new System.Windows.Forms.LinkLabel();
            this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.PictureFingerPrint = new DevExpress.XtraEditors.PictureEdit();
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.CMChangeStatus = new System.Windows.Forms.ContextMenu();
            this.M_Active = new System.Windows.Forms.MenuItem();
            this.M_Inactive = new System.Windows.Forms.MenuItem();
            this.M_Frozen = new System.Windows.Forms.MenuItem();
            this.lnkMakePaymentOnContract = new System.Windows.Forms.LinkLabel();
            this.lnkTrainingSchedule = new System.Windows.Forms.LinkLabel();
            this.CmdFamilyPlan = new System.Windows.Forms.LinkLabel();
            this.TxtStatus = new DevExpress.XtraEditors.TextEdit();
            this.TxtBalance = new DevExpress.XtraEditors.TextEdit();
            this.linkAddEvent = new System.Windows.Forms.LinkLabel();
            this.lblContractStatus = new System.Windows.Forms.Label();
            this.CMFamilyMember = new System.Windows.Forms.ContextMenu();
            this.M_Open = new System.Windows.Forms.MenuItem();
            this.M_Remove = new System.Windows.Forms.MenuItem();
            this.OpenPicture = new System.Windows.Forms.OpenFileDialog();
            this.CMChangeExpirationDate = new System.Windows.Forms.ContextMenu();
            this.M_DecreaseCredit = new System.Windows.Forms.MenuItem();
            this.M_ChangeExpirationDate = new System.Windows.Forms.MenuItem();
            this.M_ChangeCreditExpires = new System.Windows.Forms.MenuItem();
            this.M_AssignLocker = new System.Windows.Forms.MenuItem();
            this.M_ClearLocker = new System.Windows.Forms.MenuItem();
            this.PictureMember = new DevExpress.XtraEditors.PictureEdit();
            this.CMPicture = new System.Windows.Forms.ContextMenu();
            this.M_AddPhoto = new System.Windows.Forms.MenuItem();
            this.M_TakePicture = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.M_ClearPicture = new System.Windows.Forms.MenuItem();
            this.PanelFamily = new System.Windows.Forms.Panel();
            this.DAMemberPhoto = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.DAMembers = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand8 = new Advantage.Data.Provider.AdsCommand();
            this.DAFamilyMembers = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.DAMemberships = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.UpdateFamily = new Advantage.Data.Provider.AdsCommand();
            this.CmdRetrieveFamilyMembers = new Advantage.Data.Provider.AdsCommand();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.M_File = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.M_DeleteMembership = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.m_ResetWebPassword = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.M_Exit = new System.Windows.Forms.MenuItem();
            this.M_View = new System.Windows.Forms.MenuItem();
            this.M_MemberLog = new System.Windows.Forms.MenuItem();
            this.M_MemberSignIns = new System.Windows.Forms.MenuItem();
            this.M_MembershipHistory = new System.Windows.Forms.MenuItem();
            this.M_PurchaseHistory = new System.Windows.Forms.MenuItem();
            this.M_Invoices = new System.Windows.Forms.MenuItem();
            this.MContractInfo = new System.Windows.Forms.MenuItem();
            this.m_BillingHistory = new System.Windows.Forms.MenuItem();
            this.m_Settlements = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.M_PurchaseItems = new System.Windows.Forms.MenuItem();
            this.M_FamilyMember = new System.Windows.Forms.MenuItem();
            this.CmdPluginMember = new System.Windows.Forms.LinkLabel();
            this.cmdUpdateMembershipHistory = new Advantage.Data.Provider.AdsCommand();
            this.DAMemberInterests = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.UpdateFamilyStatus = new Advantage.Data.Provider.AdsCommand();
            this.DAGuestPasses = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.CmdReferral = new Advantage.Data.Provider.AdsCommand();
            this.DARewards = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand6 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand7 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand8 = new Advantage.Data.Provider.AdsCommand();
            this.lblMemberInterests = new System.Windows.Forms.LinkLabel();
            this.lblGuestPasses = new System.Windows.Forms.LinkLabel();
            this.lblRewards = new System.Windows.Forms.LinkLabel();
            this.DAMeasurements = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand9 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand10 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand11 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand12 = new Advantage.Data.Provider.AdsCommand();
            this.CMClear = new System.Windows.Forms.ContextMenu();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.ChkLinkToParent = new DevExpress.XtraEditors.CheckEdit();
            this.GMemberships = new DevExpress.XtraGrid.GridControl();
            this.ViewMemberships = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GLocker = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCredits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCreditsExpire = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GExpires = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdShowRoster = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.adsCommand14 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand13 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand16 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsDataAdapter1 = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand15 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand17 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand18 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand19 = new Advantage.Data.Provider.AdsCommand();
            this.adsDataAdapter2 = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand20 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand21 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand22 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand23 = new Advantage.Data.Provider.AdsCommand();
            this.adsDataAdapter3 = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand24 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand25 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand26 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand27 = new Advantage.Data.Provider.AdsCommand();
            this.adsDataAdapter4 = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand28 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand29 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand30 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand31 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand32 = new Advantage.Data.Provider.AdsCommand();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.adsDataAdapter5 = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand33 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand34 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand35 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand36 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand37 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand38 = new Advantage.Data.Provider.AdsCommand();
            this.adsDataAdapter6 = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand39 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand40 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand41 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand42 = new Advantage.Data.Provider.AdsCommand();
            this.tpFitness = new DevExpress.XtraTab.XtraTabPage();
            this.TxtBodyFatGoal = new DevExpress.XtraEditors.SpinEdit();
            this.label37 = new System.Windows.Forms.Label();
            this.lblMeasurements = new System.Windows.Forms.LinkLabel();
            this.TxtWeightGoal = new DevExpress.XtraEditors.SpinEdit();
            this.TxtOtherGoal = new DevExpress.XtraEditors.TextEdit();
            this.TxtFitnessGoal = new DevExpress.XtraEditors.TextEdit();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tpBilling = new DevExpress.XtraTab.XtraTabPage();
            this.gcBilling = new DevExpress.XtraEditors.GroupControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txtBillingRateOverride = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lnkCheckingClear = new System.Windows.Forms.LinkLabel();
            this.lnkCreditCardClear = new System.Windows.Forms.LinkLabel();
            this.lnkBillingRateClear = new System.Windows.Forms.LinkLabel();
            this.cmbChecking = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBillingType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cmbBillingRate = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbCreditCard = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lnkNewCreditCard = new System.Windows.Forms.LinkLabel();
            this.lnkNewChecking = new System.Windows.Forms.LinkLabel();
            this.gcContract = new DevExpress.XtraEditors.GroupControl();
            this.txtContractBalance = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtContractRemaining = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dteContractEnd = new DevExpress.XtraEditors.DateEdit();
            this.dteContractStart = new DevExpress.XtraEditors.DateEdit();
            this.tpMedical = new DevExpress.XtraTab.XtraTabPage();
            this.TxtMedications = new DevExpress.XtraEditors.MemoEdit();
            this.label26 = new System.Windows.Forms.Label();
            this.TxtOtherConditions = new DevExpress.XtraEditors.MemoEdit();
            this.label25 = new System.Windows.Forms.Label();
            this.ChkOther = new DevExpress.XtraEditors.CheckEdit();
            this.ChkDizziness = new DevExpress.XtraEditors.CheckEdit();
            this.ChkHighBloodPressure = new DevExpress.XtraEditors.CheckEdit();
            this.ChkBackInjuryPain = new DevExpress.XtraEditors.CheckEdit();
            this.ChkDiabetes = new DevExpress.XtraEditors.CheckEdit();
            this.ChkHighCholesterol = new DevExpress.XtraEditors.CheckEdit();
            this.ChkBoneJointPain = new DevExpress.XtraEditors.CheckEdit();
            this.ChkKidney = new DevExpress.XtraEditors.CheckEdit();
            this.ChkHeartDisease = new DevExpress.XtraEditors.CheckEdit();
            this.tpEmergency = new DevExpress.XtraTab.XtraTabPage();
            this.TxtEmerRelationship = new DevExpress.XtraEditors.TextEdit();
            this.CmbEmerStates = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtEmerZipCode = new DevExpress.XtraEditors.TextEdit();
            this.TxtEmerAddress = new DevExpress.XtraEditors.TextEdit();
            this.TxtEmerCity = new DevExpress.XtraEditors.TextEdit();
            this.TxtEmerContact = new DevExpress.XtraEditors.TextEdit();
            this.TxtEmerOtherPhone = new DevExpress.XtraEditors.TextEdit();
            this.TxtEmerAltPhone = new DevExpress.XtraEditors.TextEdit();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblEmerZip = new System.Windows.Forms.Label();
            this.lblEmerState = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.TxtEmerPhone = new DevExpress.XtraEditors.TextEdit();
            this.tpGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBarCode = new DevExpress.XtraEditors.TextEdit();
            this.TxtDrivers = new DevExpress.XtraEditors.TextEdit();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.CmbTag = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtEmail2 = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbStates = new DevExpress.XtraEditors.LookUpEdit();
            this.TxtComments = new DevExpress.XtraEditors.MemoEdit();
            this.TxtStartDate = new DevExpress.XtraEditors.DateEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtBirthDay = new DevExpress.XtraEditors.DateEdit();
            this.TxtPhone = new DevExpress.XtraEditors.TextEdit();
            this.TxtZipCode = new DevExpress.XtraEditors.TextEdit();
            this.TxtReferredBy = new DevExpress.XtraEditors.ButtonEdit();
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
            this.label15 = new System.Windows.Forms.Label();
            this.TxtCity = new DevExpress.XtraEditors.TextEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.TxtEmail = new DevExpress.XtraEditors.TextEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.CmbGender = new DevExpress.XtraEditors.LookUpEdit();
            this.tbMemberProfile = new DevExpress.XtraTab.XtraTabControl();
            this.tpAccessControl = new DevExpress.XtraTab.XtraTabPage();
            this.gbAccessGroups = new System.Windows.Forms.GroupBox();
            this.lbAccessGroups = new DevExpress.XtraEditors.ListBoxControl();
            this.lnkRemoveAccessGroup = new System.Windows.Forms.LinkLabel();
            this.lnkAddAccessGroup = new System.Windows.Forms.LinkLabel();
            this.txtCardIdPin = new DevExpress.XtraEditors.TextEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.lblFamilyCount = new System.Windows.Forms.Label();
            this.lnkTwain = new System.Windows.Forms.LinkLabel();
            this.TwainPhoto = new Vintasoft.Twain.VSTwain();
            this.MChangeMembership = new System.Windows.Forms.MenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSignIn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureFingerPrint.Properties)).BeginInit();
            this.gbStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureMember.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkLinkToParent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GMemberships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmdShowRoster)).BeginInit();
            this.tpFitness.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBodyFatGoal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtWeightGoal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOtherGoal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFitnessGoal.Properties)).BeginInit();
            this.tpBilling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcBilling)).BeginInit();
            this.gcBilling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBillingRateOverride.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChecking.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBillingType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBillingRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCreditCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcContract)).BeginInit();
            this.gcContract.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtContractRemaining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteContractStart.Properties)).BeginInit();
            this.tpMedical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMedications.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtOtherConditions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkDizziness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkHighBloodPressure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBackInjuryPain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkDiabetes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkHighCholesterol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkBoneJointPain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkKidney.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkHeartDisease.Properties)).BeginInit();
            this.tpEmergency.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerRelationship.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbEmerStates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerContact.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerOtherPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerAltPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmerPhone.Properties)).BeginInit();
            this.tpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBarCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDrivers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtComments.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtBirthDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtReferredBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMemberID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbGender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMemberProfile)).BeginInit();
            this.tbMemberProfile.SuspendLayout();
            this.tpAccessControl.SuspendLayout();
            this.gbAccessGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbAccessGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCardIdPin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdTakePicture
            // 
            this.CmdTakePicture.AutoSize = true;
            this.CmdTakePicture.Location = new System.Drawing.Point(110, 190);
            this.CmdTakePicture.Name = "CmdTakePicture";
            this.CmdTakePicture.Size = new System.Drawing.Size(68, 13);
            this.CmdTakePicture.TabIndex = 3;
            this.CmdTakePicture.TabStop = true;
            this.CmdTakePicture.Text = "Take Picture";
            this.CmdTakePicture.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdTakePicture_LinkClicked);
            // 
            // CmdAddPhoto
            // 
            this.CmdAddPhoto.AutoSize = true;
            this.CmdAddPhoto.Location = new System.Drawing.Point(14, 190);
            this.CmdAddPhoto.Name = "CmdAddPhoto";
            this.CmdAddPhoto.Size = new System.Drawing.Size(57, 13);
            this.CmdAddPhoto.TabIndex = 2;
            this.CmdAddPhoto.TabStop = true;
            this.CmdAddPhoto.Text = "Add Photo";
            this.CmdAddPhoto.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdAddPhoto_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkKhaki;
            this.panel1.Controls.Add(this.ChkSignIn);
            this.panel1.Controls.Add(this.CmdSignIN);
            this.panel1.Controls.Add(this.CmdSave);
            this.panel1.Controls.Add(this.CmdClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 455);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 34);
            this.panel1.TabIndex = 13;
            // 
            // ChkSignIn
            // 
            this.ChkSignIn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkSignIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChkSignIn.Location = new System.Drawing.Point(584, 9);
            this.ChkSignIn.Name = "ChkSignIn";
            this.ChkSignIn.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ChkSignIn.Properties.Appearance.Options.UseBackColor = true;
            this.ChkSignIn.Properties.Caption = "";
            this.ChkSignIn.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkSignIn.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkSignIn.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkSignIn.Size = new System.Drawing.Size(18, 18);
            this.ChkSignIn.TabIndex = 1;
            // 
            // CmdSignIN
            // 
            this.CmdSignIN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSignIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSignIN.Location = new System.Drawing.Point(604, 7);
            this.CmdSignIN.Name = "CmdSignIN";
            this.CmdSignIN.Size = new System.Drawing.Size(80, 20);
            this.CmdSignIN.TabIndex = 2;
            this.CmdSignIN.TabStop = true;
            this.CmdSignIN.Text = "Check In";
            this.CmdSignIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CmdSignIN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdSignIN_LinkClicked);
            // 
            // CmdSave
            // 
            this.CmdSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.CmdSave.Enabled = false;
            this.CmdSave.Location = new System.Drawing.Point(0, 0);
            this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(94, 34);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.Location = new System.Drawing.Point(698, 0);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(94, 34);
            this.CmdClose.TabIndex = 3;
            this.CmdClose.Text = "&Close";
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // PictureFingerPrint
            // 
            this.PictureFingerPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PictureFingerPrint.Location = new System.Drawing.Point(52, 222);
            this.PictureFingerPrint.Name = "PictureFingerPrint";
            this.PictureFingerPrint.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.PictureFingerPrint.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PictureFingerPrint.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.PictureFingerPrint.Properties.ReadOnly = true;
            this.PictureFingerPrint.Properties.ShowMenu = false;
            this.PictureFingerPrint.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureFingerPrint.Size = new System.Drawing.Size(82, 70);
            this.PictureFingerPrint.TabIndex = 4;
            this.PictureFingerPrint.ToolTip = "Click Here To Enroll Finger";
            this.PictureFingerPrint.Click += new System.EventHandler(this.PictureFingerPrint_Click);
            // 
            // gbStatus
            // 
            this.gbStatus.Controls.Add(this.label12);
            this.gbStatus.Controls.Add(this.label14);
            this.gbStatus.Controls.Add(this.lnkMakePaymentOnContract);
            this.gbStatus.Controls.Add(this.lnkTrainingSchedule);
            this.gbStatus.Controls.Add(this.CmdFamilyPlan);
            this.gbStatus.Controls.Add(this.TxtStatus);
            this.gbStatus.Controls.Add(this.TxtBalance);
            this.gbStatus.Controls.Add(this.linkAddEvent);
            this.gbStatus.Controls.Add(this.lblContractStatus);
            this.gbStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gbStatus.Location = new System.Drawing.Point(16, 308);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(610, 56);
            this.gbStatus.TabIndex = 11;
            this.gbStatus.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Green;
            this.label12.Location = new System.Drawing.Point(13, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 20);
            this.label12.TabIndex = 0;
            this.label12.Text = "BALANCE";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ContextMenu = this.CMChangeStatus;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Green;
            this.label14.Location = new System.Drawing.Point(119, 12);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 20);
            this.label14.TabIndex = 2;
            this.label14.Text = "STATUS";
            // 
            // CMChangeStatus
            // 
            this.CMChangeStatus.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_Active,
            this.M_Inactive,
            this.M_Frozen});
            // 
            // M_Active
            // 
            this.M_Active.Index = 0;
            this.M_Active.Text = "ACTIVE";
            this.M_Active.Click += new System.EventHandler(this.M_Active_Click);
            // 
            // M_Inactive
            // 
            this.M_Inactive.Index = 1;
            this.M_Inactive.Text = "INACTIVE";
            this.M_Inactive.Click += new System.EventHandler(this.M_Active_Click);
            // 
            // M_Frozen
            // 
            this.M_Frozen.Index = 2;
            this.M_Frozen.Text = "FROZEN";
            this.M_Frozen.Click += new System.EventHandler(this.M_Active_Click);
            // 
            // lnkMakePaymentOnContract
            // 
            this.lnkMakePaymentOnContract.AutoSize = true;
            this.lnkMakePaymentOnContract.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkMakePaymentOnContract.Location = new System.Drawing.Point(276, 35);
            this.lnkMakePaymentOnContract.Name = "lnkMakePaymentOnContract";
            this.lnkMakePaymentOnContract.Size = new System.Drawing.Size(122, 13);
            this.lnkMakePaymentOnContract.TabIndex = 5;
            this.lnkMakePaymentOnContract.TabStop = true;
            this.lnkMakePaymentOnContract.Text = "Make Contract Payment";
            this.lnkMakePaymentOnContract.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMakePaymentOnContract_LinkClicked);
            // 
            // lnkTrainingSchedule
            // 
            this.lnkTrainingSchedule.AutoSize = true;
            this.lnkTrainingSchedule.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkTrainingSchedule.Location = new System.Drawing.Point(437, 35);
            this.lnkTrainingSchedule.Name = "lnkTrainingSchedule";
            this.lnkTrainingSchedule.Size = new System.Drawing.Size(91, 13);
            this.lnkTrainingSchedule.TabIndex = 7;
            this.lnkTrainingSchedule.TabStop = true;
            this.lnkTrainingSchedule.Text = "Training Schedule";
            this.lnkTrainingSchedule.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTrainingSchedule_LinkClicked);
            // 
            // CmdFamilyPlan
            // 
            this.CmdFamilyPlan.AutoSize = true;
            this.CmdFamilyPlan.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.CmdFamilyPlan.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFamilyPlan.Location = new System.Drawing.Point(437, 15);
            this.CmdFamilyPlan.Name = "CmdFamilyPlan";
            this.CmdFamilyPlan.Size = new System.Drawing.Size(100, 13);
            this.CmdFamilyPlan.TabIndex = 6;
            this.CmdFamilyPlan.TabStop = true;
            this.CmdFamilyPlan.Text = "Add Family Member";
            this.CmdFamilyPlan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CmdNewFamilyMember_LinkClicked);
            // 
            // TxtStatus
            // 
            this.TxtStatus.EditValue = "textEdit1";
            this.TxtStatus.Location = new System.Drawing.Point(108, 31);
            this.TxtStatus.Name = "TxtStatus";
            this.TxtStatus.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.TxtStatus.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtStatus.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtStatus.Properties.Appearance.Options.UseBackColor = true;
            this.TxtStatus.Properties.Appearance.Options.UseFont = true;
            this.TxtStatus.Properties.Appearance.Options.UseForeColor = true;
            this.TxtStatus.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtStatus.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.TxtStatus.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Blue;
            this.TxtStatus.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.TxtStatus.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtStatus.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TxtStatus.Properties.ContextMenu = this.CMChangeStatus;
            this.TxtStatus.Properties.ReadOnly = true;
            this.TxtStatus.Size = new System.Drawing.Size(96, 22);
            this.TxtStatus.TabIndex = 3;
            this.TxtStatus.TabStop = false;
            this.TxtStatus.EditValueChanged += new System.EventHandler(this.TxtStatus_EditValueChanged);
            // 
            // TxtBalance
            // 
            this.TxtBalance.EditValue = "textEdit1";
            this.TxtBalance.Location = new System.Drawing.Point(8, 31);
            this.TxtBalance.Name = "TxtBalance";
            this.TxtBalance.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.TxtBalance.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtBalance.Properties.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.TxtBalance.Properties.Appearance.Options.UseBackColor = true;
            this.TxtBalance.Properties.Appearance.Options.UseFont = true;
            this.TxtBalance.Properties.Appearance.Options.UseForeColor = true;
            this.TxtBalance.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtBalance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.TxtBalance.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.TxtBalance.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Blue;
            this.TxtBalance.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.TxtBalance.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.TxtBalance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.TxtBalance.Properties.DisplayFormat.FormatString = "C";
            this.TxtBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtBalance.Properties.EditFormat.FormatString = "C";
            this.TxtBalance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtBalance.Properties.ReadOnly = true;
            this.TxtBalance.Size = new System.Drawing.Size(96, 22);
            this.TxtBalance.TabIndex = 1;
            this.TxtBalance.TabStop = false;
            this.TxtBalance.EditValueChanged += new System.EventHandler(this.TxtBalance_EditValueChanged);
            // 
            // linkAddEvent
            // 
            this.linkAddEvent.AutoSize = true;
            this.linkAddEvent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkAddEvent.Location = new System.Drawing.Point(276, 15);
            this.linkAddEvent.Name = "linkAddEvent";
            this.linkAddEvent.Size = new System.Drawing.Size(81, 13);
            this.linkAddEvent.TabIndex = 4;
            this.linkAddEvent.TabStop = true;
            this.linkAddEvent.Text = "Purchase Items";
            this.linkAddEvent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAddEvent_LinkClicked);
            // 
            // lblContractStatus
            // 
            this.lblContractStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContractStatus.Location = new System.Drawing.Point(398, 134);
            this.lblContractStatus.Name = "lblContractStatus";
            this.lblContractStatus.Size = new System.Drawing.Size(204, 16);
            this.lblContractStatus.TabIndex = 7;
            this.lblContractStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblContractStatus.TextChanged += new System.EventHandler(this.lblContractStatus_TextChanged);
            // 
            // CMFamilyMember
            // 
            this.CMFamilyMember.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_Open,
            this.M_Remove});
            // 
            // M_Open
            // 
            this.M_Open.Index = 0;
            this.M_Open.Text = "Open";
            this.M_Open.Click += new System.EventHandler(this.M_Open_Click);
            // 
            // M_Remove
            // 
            this.M_Remove.Index = 1;
            this.M_Remove.Text = "Remove";
            this.M_Remove.Click += new System.EventHandler(this.M_Remove_Click);
            // 
            // OpenPicture
            // 
            this.OpenPicture.Filter = "Pictures|*.bmp; *.jpg; *.jpeg; *.gif|All Files (*.*)|*.*";
            this.OpenPicture.Title = "Select Photo";
            // 
            // CMChangeExpirationDate
            // 
            this.CMChangeExpirationDate.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MChangeMembership,
            this.M_DecreaseCredit,
            this.M_ChangeExpirationDate,
            this.M_ChangeCreditExpires,
            this.M_AssignLocker,
            this.M_ClearLocker});
            this.CMChangeExpirationDate.Popup += new System.EventHandler(this.CMChangeExpirationDate_Popup);
            // 
            // M_DecreaseCredit
            // 
            this.M_DecreaseCredit.Index = 1;
            this.M_DecreaseCredit.Text = "Decrease By One";
            this.M_DecreaseCredit.Visible = false;
            this.M_DecreaseCredit.Click += new System.EventHandler(this.M_DecreaseCredit_Click);
            // 
            // M_ChangeExpirationDate
            // 
            this.M_ChangeExpirationDate.Index = 2;
            this.M_ChangeExpirationDate.Text = "Change Expiration Date";
            this.M_ChangeExpirationDate.Click += new System.EventHandler(this.M_ChangeExpirationDate_Click);
            // 
            // M_ChangeCreditExpires
            // 
            this.M_ChangeCreditExpires.Index = 3;
            this.M_ChangeCreditExpires.Text = "Change Credits Expire";
            this.M_ChangeCreditExpires.Click += new System.EventHandler(this.M_ChangeCreditExpires_Click);
            // 
            // M_AssignLocker
            // 
            this.M_AssignLocker.Index = 4;
            this.M_AssignLocker.Text = "Assign Locker";
            this.M_AssignLocker.Click += new System.EventHandler(this.M_AssignLocker_Click);
            // 
            // M_ClearLocker
            // 
            this.M_ClearLocker.Index = 5;
            this.M_ClearLocker.Text = "Clear Locker";
            this.M_ClearLocker.Click += new System.EventHandler(this.M_ClearLocker_Click);
            // 
            // PictureMember
            // 
            this.PictureMember.Location = new System.Drawing.Point(14, 35);
            this.PictureMember.Name = "PictureMember";
            this.PictureMember.Properties.AllowFocused = false;
            this.PictureMember.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.PictureMember.Properties.ContextMenu = this.CMPicture;
            this.PictureMember.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.PictureMember.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PictureMember.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.PictureMember.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.PictureMember.Size = new System.Drawing.Size(164, 152);
            this.PictureMember.TabIndex = 1;
            this.PictureMember.ToolTip = "Member\'s Photo";
            // 
            // CMPicture
            // 
            this.CMPicture.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.M_AddPhoto,
            this.M_TakePicture,
            this.menuItem4,
            this.M_ClearPicture});
            // 
            // M_AddPhoto
            // 
            this.M_AddPhoto.Index = 0;
            this.M_AddPhoto.Text = "Add Photo";
            this.M_AddPhoto.Click += new System.EventHandler(this.M_AddPhoto_Click);
            // 
            // M_TakePicture
            // 
            this.M_TakePicture.Index = 1;
            this.M_TakePicture.Text = "Take Picture";
            this.M_TakePicture.Click += new System.EventHandler(this.M_TakePicture_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 2;
            this.menuItem4.Text = "-";
            // 
            // M_ClearPicture
            // 
            this.M_ClearPicture.Index = 3;
            this.M_ClearPicture.Text = "Clear Picture";
            this.M_ClearPicture.Click += new System.EventHandler(this.M_ClearPicture_Click);
            // 
            // PanelFamily
            // 
            this.PanelFamily.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PanelFamily.AutoScroll = true;
            this.PanelFamily.Location = new System.Drawing.Point(630, 34);
            this.PanelFamily.Name = "PanelFamily";
            this.PanelFamily.Size = new System.Drawing.Size(152, 402);
            this.PanelFamily.TabIndex = 0;
            // 
            // DAMemberPhoto
            // 
            this.DAMemberPhoto.DeleteCommand = this.adsDeleteCommand1;
            this.DAMemberPhoto.InsertCommand = this.adsInsertCommand1;
            this.DAMemberPhoto.SelectCommand = this.adsSelectCommand1;
            this.DAMemberPhoto.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "MemberPhoto", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MemberPhoto_ID", "MemberPhoto_ID"),
                        new System.Data.Common.DataColumnMapping("Member_ID", "Member_ID"),
                        new System.Data.Common.DataColumnMapping("Photo", "Photo"),
                        new System.Data.Common.DataColumnMapping("PhotoFinger", "PhotoFinger"),
                        new System.Data.Common.DataColumnMapping("Features", "Features")})});
            this.DAMemberPhoto.UpdateCommand = this.adsUpdateCommand1;
            // 
            // adsDeleteCommand1
            // 
            this.adsDeleteCommand1.CommandText = "DELETE FROM [MemberPhoto] WHERE ([MemberPhoto_ID] = :p1 )";
            this.adsDeleteCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberPhoto_ID", System.Data.DataRowVersion.Original, null));
            // 
            // adsInsertCommand1
            // 
            this.adsInsertCommand1.CommandText = "INSERT INTO [MemberPhoto] ([Member_ID], [Photo], [PhotoFinger], [Features]) VALU" +
                "ES (:p1, :p2, :p3, :p4)";
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Member_ID", System.Data.DataRowVersion.Current, null));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, int.MaxValue, "Photo"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Binary, int.MaxValue, "PhotoFinger"));
            this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Binary, int.MaxValue, "Features"));
            // 
            // adsSelectCommand1
            // 
            this.adsSelectCommand1.CommandText = "SELECT MemberPhoto_ID, Member_ID, Photo, PhotoFinger, Features FROM MemberPhoto " +
                "WHERE (Member_ID = :MEM_ID)  ";
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MEM_ID", System.Data.DbType.Int32, -1));
            // 
            // adsUpdateCommand1
            // 
            this.adsUpdateCommand1.CommandText = "UPDATE [MemberPhoto] SET [Member_ID] = :p1, [Photo] = :p2, [PhotoFinger] = :p3, " +
                "[Features] = :p4 WHERE ([MemberPhoto_ID] = :p5 )";
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Member_ID", System.Data.DataRowVersion.Current, null));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, int.MaxValue, "Photo"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Binary, int.MaxValue, "PhotoFinger"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Binary, int.MaxValue, "Features"));
            this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "MemberPhoto_ID", System.Data.DataRowVersion.Original, null));
            // 
            // DAMembers
            // 
            this.DAMembers.DeleteCommand = this.adsDeleteCommand2;
            this.DAMembers.InsertCommand = this.adsInsertCommand2;
            this.DAMembers.SelectCommand = this.adsSelectCommand2;
            this.DAMembers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Members", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MEM_ID", "MEM_ID"),
                        new System.Data.Common.DataColumnMapping("MEM_ID_USER", "MEM_ID_USER"),
                        new System.Data.Common.DataColumnMapping("FAMILY_ID", "FAMILY_ID"),
                        new System.Data.Common.DataColumnMapping("LastName", "LastName"),
                        new System.Data.Common.DataColumnMapping("FirstName", "FirstName"),
                        new System.Data.Common.DataColumnMapping("Middle", "Middle"),
                        new System.Data.Common.DataColumnMapping("Address", "Address"),
                        new System.Data.Common.DataColumnMapping("City", "City"),
                        new System.Data.Common.DataColumnMapping("State", "State"),
                        new System.Data.Common.DataColumnMapping("Zip", "Zip"),
                        new System.Data.Common.DataColumnMapping("BirthDay", "BirthDay"),
                        new System.Data.Common.DataColumnMapping("Sex", "Sex"),
                        new System.Data.Common.DataColumnMapping("Phone", "Phone"),
                        new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                        new System.Data.Common.DataColumnMapping("StartTime", "StartTime"),
                        new System.Data.Common.DataColumnMapping("Comments", "Comments"),
                        new System.Data.Common.DataColumnMapping("Status", "Status"),
                        new System.Data.Common.DataColumnMapping("Balance", "Balance"),
                        new System.Data.Common.DataColumnMapping("UserInfo", "UserInfo"),
                        new System.Data.Common.DataColumnMapping("QBID", "QBID"),
                        new System.Data.Common.DataColumnMapping("Email", "Email"),
                        new System.Data.Common.DataColumnMapping("LastName2", "LastName2"),
                        new System.Data.Common.DataColumnMapping("FirstName2", "FirstName2"),
                        new System.Data.Common.DataColumnMapping("BirthDay2", "BirthDay2"),
                        new System.Data.Common.DataColumnMapping("Email2", "Email2"),
                        new System.Data.Common.DataColumnMapping("Phone2", "Phone2"),
                        new System.Data.Common.DataColumnMapping("ReferalID", "ReferalID"),
                        new System.Data.Common.DataColumnMapping("DriversLicense", "DriversLicense"),
                        new System.Data.Common.DataColumnMapping("EmerContact", "EmerContact"),
                        new System.Data.Common.DataColumnMapping("EmerAddress", "EmerAddress"),
                        new System.Data.Common.DataColumnMapping("EmerCity", "EmerCity"),
                        new System.Data.Common.DataColumnMapping("EmerZip", "EmerZip"),
                        new System.Data.Common.DataColumnMapping("EmerPhone", "EmerPhone"),
                        new System.Data.Common.DataColumnMapping("EmerAltPhone", "EmerAltPhone"),
                        new System.Data.Common.DataColumnMapping("EmerOtherPhone", "EmerOtherPhone"),
                        new System.Data.Common.DataColumnMapping("EmerRelationship", "EmerRelationship"),
                        new System.Data.Common.DataColumnMapping("EmerState", "EmerState"),
                        new System.Data.Common.DataColumnMapping("HeartCondition", "HeartCondition"),
                        new System.Data.Common.DataColumnMapping("Kidney", "Kidney"),
                        new System.Data.Common.DataColumnMapping("BoneJoint", "BoneJoint"),
                        new System.Data.Common.DataColumnMapping("HighCholesterol", "HighCholesterol"),
                        new System.Data.Common.DataColumnMapping("Diabetes", "Diabetes"),
                        new System.Data.Common.DataColumnMapping("BackInjuryPain", "BackInjuryPain"),
                        new System.Data.Common.DataColumnMapping("HighBloodPressure", "HighBloodPressure"),
                        new System.Data.Common.DataColumnMapping("Dizziness", "Dizziness"),
                        new System.Data.Common.DataColumnMapping("OtherConditions", "OtherConditions"),
                        new System.Data.Common.DataColumnMapping("OtherConditionsDesc", "OtherConditionsDesc"),
                        new System.Data.Common.DataColumnMapping("Medications", "Medications"),
                        new System.Data.Common.DataColumnMapping("SocialSecurity", "SocialSecurity"),
                        new System.Data.Common.DataColumnMapping("WeightGoal", "WeightGoal"),
                        new System.Data.Common.DataColumnMapping("BodyFatGoal", "BodyFatGoal"),
                        new System.Data.Common.DataColumnMapping("FitnessGoal", "FitnessGoal"),
                        new System.Data.Common.DataColumnMapping("OtherGoal", "OtherGoal"),
                        new System.Data.Common.DataColumnMapping("Tag", "Tag"),
                        new System.Data.Common.DataColumnMapping("LinkToParent", "LinkToParent"),
                        new System.Data.Common.DataColumnMapping("GateWay", "GateWay"),
                        new System.Data.Common.DataColumnMapping("RateID", "RateID"),
                        new System.Data.Common.DataColumnMapping("BillAddress", "BillAddress"),
                        new System.Data.Common.DataColumnMapping("BarTabDay", "BarTabDay"),
                        new System.Data.Common.DataColumnMapping("WebPassword", "WebPassword"),
                        new System.Data.Common.DataColumnMapping("BarCode", "BarCode"),
                        new System.Data.Common.DataColumnMapping("AccessControlId", "AccessControlId"),
                        new System.Data.Common.DataColumnMapping("ChangePassword", "ChangePassword"),
                        new System.Data.Common.DataColumnMapping("BillingRateOverride", "BillingRateOverride")})});
            this.DAMembers.UpdateCommand = this.adsUpdateCommand8;
            // 
            // adsDeleteCommand2
            // 
            this.adsDeleteCommand2.CommandText = "DELETE FROM [Members] WHERE ([MEM_ID] = :p1)";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }

        #endregion
    }
}
