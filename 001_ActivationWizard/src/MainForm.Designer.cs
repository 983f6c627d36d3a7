namespace ActivationWizard
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.tbSerialNo = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.rtbID = new System.Windows.Forms.RichTextBox();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopyToClipboard = new System.Windows.Forms.Button();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.btnLoadFromFile = new System.Windows.Forms.Button();
            this.gbSendID = new System.Windows.Forms.GroupBox();
            this.btnActivateOnline = new System.Windows.Forms.Button();
            this.btnSaveToFile = new System.Windows.Forms.Button();
            this.gbGenNumber = new System.Windows.Forms.GroupBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnRegService = new System.Windows.Forms.Button();
            this.gbLicManService = new System.Windows.Forms.GroupBox();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tbTrialTime = new System.Windows.Forms.TextBox();
            this.lblTrialTime = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.gbLicModel = new System.Windows.Forms.GroupBox();
            this.rbStartPagePC = new System.Windows.Forms.RadioButton();
            this.rbStartPageUareU = new System.Windows.Forms.RadioButton();
            this.rbStartPageLAN = new System.Windows.Forms.RadioButton();
            this.rbStartPageHasp = new System.Windows.Forms.RadioButton();
            this.rbStartPageSingle = new System.Windows.Forms.RadioButton();
            this.rbStartPageVolume = new System.Windows.Forms.RadioButton();
            this.lblFollowSteps = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPageGenerator = new System.Windows.Forms.TabPage();
            this.tabPageInstaller = new System.Windows.Forms.TabPage();
            this.panelLicConf = new System.Windows.Forms.Panel();
            this.gbRegLib = new System.Windows.Forms.GroupBox();
            this.btnRegScanLib = new System.Windows.Forms.Button();
            this.gbTestInstall = new System.Windows.Forms.GroupBox();
            this.btnRunDemo = new System.Windows.Forms.Button();
            this.tabPageSupport = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSaveCompInfToClipbrd = new System.Windows.Forms.Button();
            this.btnSaveCompInfToFile = new System.Windows.Forms.Button();
            this.rtbCompInf = new System.Windows.Forms.RichTextBox();
            this.contextMenuSupport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItemSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageDummy = new System.Windows.Forms.TabPage();
            this.gbVolume = new System.Windows.Forms.GroupBox();
            this.cbLicType = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.tbIP = new System.Windows.Forms.TextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.cbSide = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRunConfigWizard = new System.Windows.Forms.Button();
            this.gbRegKey = new System.Windows.Forms.GroupBox();
            this.btnSaveReg = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnSelectLicFile = new System.Windows.Forms.Button();
            this.tbOldLicFile = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbRegKey = new System.Windows.Forms.TextBox();
            this.gbSingle = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnClientLic = new System.Windows.Forms.Button();
            this.tbClientLic = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnServerLic = new System.Windows.Forms.Button();
            this.tbServerLic = new System.Windows.Forms.TextBox();
            this.lblLic2 = new System.Windows.Forms.Label();
            this.btnClustNodeLic = new System.Windows.Forms.Button();
            this.tbClustNodeLic = new System.Windows.Forms.TextBox();
            this.lblLic1 = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.tbLicFileName = new System.Windows.Forms.TextBox();
            this.openLicFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveTxtFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnSupport = new System.Windows.Forms.Button();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.saveLicFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.timerTrial = new System.Windows.Forms.Timer(this.components);
            this.contextMenu.SuspendLayout();
            this.gbSerial.SuspendLayout();
            this.gbSendID.SuspendLayout();
            this.gbGenNumber.SuspendLayout();
            this.gbLicManService.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbLicModel.SuspendLayout();
            this.tabPageGenerator.SuspendLayout();
            this.tabPageInstaller.SuspendLayout();
            this.gbRegLib.SuspendLayout();
            this.gbTestInstall.SuspendLayout();
            this.tabPageSupport.SuspendLayout();
            this.contextMenuSupport.SuspendLayout();
            this.tabPageDummy.SuspendLayout();
            this.gbVolume.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbRegKey.SuspendLayout();
            this.gbSingle.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Serial No.:";
            // 
            // tbSerialNo
            // 
            this.tbSerialNo.Location = new System.Drawing.Point(9, 32);
            this.tbSerialNo.Name = "tbSerialNo";
            this.tbSerialNo.Size = new System.Drawing.Size(253, 20);
            this.tbSerialNo.TabIndex = 1;
            this.toolTipMain.SetToolTip(this.tbSerialNo, "Serial no. received from Lorrozo or distributor");
            this.tbSerialNo.TextChanged += new System.EventHandler(this.tbSerialNo_TextChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Enabled = false;
            this.btnGenerate.Location = new System.Drawing.Point(224, 19);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnGenerate.TabIndex = 0;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // rtbID
            // 
            this.rtbID.ContextMenuStrip = this.contextMenu;
            this.rtbID.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbID.Location = new System.Drawing.Point(6, 51);
            this.rtbID.Name = "rtbID";
            this.rtbID.ReadOnly = true;
            this.rtbID.Size = new System.Drawing.Size(293, 242);
            this.rtbID.TabIndex = 2;
            this.rtbID.Text = "";
            this.rtbID.TextChanged += new System.EventHandler(this.rtbID_TextChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(100, 26);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // btnCopyToClipboard
            // 
            this.btnCopyToClipboard.Enabled = false;
            this.btnCopyToClipboard.Location = new System.Drawing.Point(200, 22);
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Size = new System.Drawing.Size(100, 23);
            this.btnCopyToClipboard.TabIndex = 1;
            this.btnCopyToClipboard.Text = "Copy to clipboard";
            this.btnCopyToClipboard.UseVisualStyleBackColor = true;
            this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
            // 
            // gbSerial
            // 
            this.gbSerial.Controls.Add(this.btnLoadFromFile);
            this.gbSerial.Controls.Add(this.label1);
            this.gbSerial.Controls.Add(this.tbSerialNo);
            this.gbSerial.Location = new System.Drawing.Point(6, 6);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new System.Drawing.Size(306, 61);
            this.gbSerial.TabIndex = 0;
            this.gbSerial.TabStop = false;
            this.gbSerial.Text = "Enter serial no. received from Lorrozo or distr.";
            // 
            // btnLoadFromFile
            // 
            this.btnLoadFromFile.Location = new System.Drawing.Point(268, 32);
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            this.btnLoadFromFile.Size = new System.Drawing.Size(31, 20);
            this.btnLoadFromFile.TabIndex = 2;
            this.btnLoadFromFile.Text = "...";
            this.toolTipMain.SetToolTip(this.btnLoadFromFile, "Select a file containing serial number");
            this.btnLoadFromFile.UseVisualStyleBackColor = true;
            this.btnLoadFromFile.Click += new System.EventHandler(this.btnLoadFromFile_Click);
            // 
            // gbSendID
            // 
            this.gbSendID.Controls.Add(this.btnActivateOnline);
            this.gbSendID.Controls.Add(this.btnSaveToFile);
            this.gbSendID.Controls.Add(this.rtbID);
            this.gbSendID.Controls.Add(this.btnCopyToClipboard);
            this.gbSendID.Location = new System.Drawing.Point(6, 131);
            this.gbSendID.Name = "gbSendID";
            this.gbSendID.Size = new System.Drawing.Size(306, 302);
            this.gbSendID.TabIndex = 2;
            this.gbSendID.TabStop = false;
            this.gbSendID.Text = "Send generated ID back to Lorrozo or distrib.";
            // 
            // btnActivateOnline
            // 
            this.btnActivateOnline.Enabled = false;
            this.btnActivateOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateOnline.ForeColor = System.Drawing.Color.Red;
            this.btnActivateOnline.Location = new System.Drawing.Point(6, 22);
            this.btnActivateOnline.Name = "btnActivateOnline";
            this.btnActivateOnline.Size = new System.Drawing.Size(104, 23);
            this.btnActivateOnline.TabIndex = 1;
            this.btnActivateOnline.Text = "Activate online";
            this.toolTipMain.SetToolTip(this.btnActivateOnline, "If current PC has a working internet connection all that needs to be done is pressing this button");
            this.btnActivateOnline.UseVisualStyleBackColor = true;
            this.btnActivateOnline.Click += new System.EventHandler(this.btnActivateOnline_Click);
            // 
            // btnSaveToFile
            // 
            this.btnSaveToFile.Enabled = false;
            this.btnSaveToFile.Location = new System.Drawing.Point(116, 22);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new System.Drawing.Size(78, 23);
            this.btnSaveToFile.TabIndex = 0;
            this.btnSaveToFile.Text = "Save to file...";
            this.btnSaveToFile.UseVisualStyleBackColor = true;
            this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
            // 
            // gbGenNumber
            // 
            this.gbGenNumber.Controls.Add(this.btnGenerate);
            this.gbGenNumber.Location = new System.Drawing.Point(6, 73);
            this.gbGenNumber.Name = "gbGenNumber";
            this.gbGenNumber.Size = new System.Drawing.Size(306, 52);
            this.gbGenNumber.TabIndex = 1;
            this.gbGenNumber.TabStop = false;
            this.gbGenNumber.Text = "Generate ID from serial number";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Text files|*.txt|All files|*.*";
            this.openFileDialog.RestoreDirectory = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "id";
            this.saveFileDialog.Filter = "ID files|*.id|All files|*.*";
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // btnRegService
            // 
            this.btnRegService.Location = new System.Drawing.Point(6, 19);
            this.btnRegService.Name = "btnRegService";
            this.btnRegService.Size = new System.Drawing.Size(293, 23);
            this.btnRegService.TabIndex = 0;
            this.btnRegService.Text = "Install license manager service";
            this.toolTipMain.SetToolTip(this.btnRegService, "This service needs to be started for SDK components to work");
            this.btnRegService.UseVisualStyleBackColor = true;
            this.btnRegService.Click += new System.EventHandler(this.btnRegService_Click);
            // 
            // gbLicManService
            // 
            this.gbLicManService.Controls.Add(this.btnRegService);
            this.gbLicManService.Location = new System.Drawing.Point(6, 320);
            this.gbLicManService.Name = "gbLicManService";
            this.gbLicManService.Size = new System.Drawing.Size(305, 51);
            this.gbLicManService.TabIndex = 2;
            this.gbLicManService.TabStop = false;
            this.gbLicManService.Text = "Install license manager service";
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tabPage1);
            this.tcMain.Controls.Add(this.tabPageGenerator);
            this.tcMain.Controls.Add(this.tabPageInstaller);
            this.tcMain.Controls.Add(this.tabPageSupport);
            this.tcMain.Controls.Add(this.tabPageDummy);
            this.tcMain.Location = new System.Drawing.Point(375, 12);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(328, 468);
            this.tcMain.TabIndex = 6;
            this.tcMain.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnRefresh);
            this.tabPage1.Controls.Add(this.tbTrialTime);
            this.tabPage1.Controls.Add(this.lblTrialTime);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.gbLicModel);
            this.tabPage1.Controls.Add(this.lblFollowSteps);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(320, 442);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Start page";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::ActivationWizard.Properties.Resources.RefreshDocViewHS;
            this.btnRefresh.Location = new System.Drawing.Point(269, 244);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(27, 26);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tbTrialTime
            // 
            this.tbTrialTime.BackColor = System.Drawing.SystemColors.Window;
            this.tbTrialTime.Location = new System.Drawing.Point(9, 235);
            this.tbTrialTime.Multiline = true;
            this.tbTrialTime.Name = "tbTrialTime";
            this.tbTrialTime.ReadOnly = true;
            this.tbTrialTime.Size = new System.Drawing.Size(305, 115);
            this.tbTrialTime.TabIndex = 10;
            this.tbTrialTime.Visible = false;
            // 
            // lblTrialTime
            // 
            this.lblTrialTime.AutoSize = true;
            this.lblTrialTime.Location = new System.Drawing.Point(3, 382);
            this.lblTrialTime.Name = "lblTrialTime";
            this.lblTrialTime.Size = new System.Drawing.Size(69, 13);
            this.lblTrialTime.TabIndex = 1;
            this.lblTrialTime.Text = "Trial time left:";
            this.lblTrialTime.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ActivationWizard.Properties.Resources.Lorrozo;
            this.pictureBox1.Location = new System.Drawing.Point(84, 356);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(230, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(6, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(204, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Welcome to the Activation Wizard!";
            // 
            // gbLicModel
            // 
            this.gbLicModel.Controls.Add(this.rbStartPagePC);
            this.gbLicModel.Controls.Add(this.rbStartPageUareU);
            this.gbLicModel.Controls.Add(this.rbStartPageLAN);
            this.gbLicModel.Controls.Add(this.rbStartPageHasp);
            this.gbLicModel.Controls.Add(this.rbStartPageSingle);
            this.gbLicModel.Controls.Add(this.rbStartPageVolume);
            this.gbLicModel.Location = new System.Drawing.Point(6, 74);
            this.gbLicModel.Name = "gbLicModel";
            this.gbLicModel.Size = new System.Drawing.Size(308, 155);
            this.gbLicModel.TabIndex = 0;
            this.gbLicModel.TabStop = false;
            this.gbLicModel.Text = "Select licensing model";
            // 
            // rbStartPagePC
            // 
            this.rbStartPagePC.AutoSize = true;
            this.rbStartPagePC.BackColor = System.Drawing.Color.Transparent;
            this.rbStartPagePC.Location = new System.Drawing.Point(6, 111);
            this.rbStartPagePC.Name = "rbStartPagePC";
            this.rbStartPagePC.Size = new System.Drawing.Size(78, 17);
            this.rbStartPagePC.TabIndex = 5;
            this.rbStartPagePC.Text = "Lock to PC";
            this.rbStartPagePC.UseVisualStyleBackColor = false;
            this.rbStartPagePC.CheckedChanged += new System.EventHandler(this.rbStartPagePC_CheckedChanged);
            // 
            // rbStartPageUareU
            // 
            this.rbStartPageUareU.AutoSize = true;
            this.rbStartPageUareU.BackColor = System.Drawing.Color.Transparent;
            this.rbStartPageUareU.Location = new System.Drawing.Point(6, 88);
            this.rbStartPageUareU.Name = "rbStartPageUareU";
            this.rbStartPageUareU.Size = new System.Drawing.Size(142, 17);
            this.rbStartPageUareU.TabIndex = 3;
            this.rbStartPageUareU.Text = "Lock to U.are.U scanner";
            this.rbStartPageUareU.UseVisualStyleBackColor = false;
            this.rbStartPageUareU.CheckedChanged += new System.EventHandler(this.rbStartPageUareU_CheckedChanged);
            // 
            // rbStartPageLAN
            // 
            this.rbStartPageLAN.AutoSize = true;
            this.rbStartPageLAN.BackColor = System.Drawing.Color.Transparent;
            this.rbStartPageLAN.Location = new System.Drawing.Point(6, 134);
            this.rbStartPageLAN.Name = "rbStartPageLAN";
            this.rbStartPageLAN.Size = new System.Drawing.Size(130, 17);
            this.rbStartPageLAN.TabIndex = 4;
            this.rbStartPageLAN.Text = "LAN License manager";
            this.rbStartPageLAN.UseVisualStyleBackColor = false;
            this.rbStartPageLAN.CheckedChanged += new System.EventHandler(this.rbStartPageLAN_CheckedChanged);
            // 
            // rbStartPageHasp
            // 
            this.rbStartPageHasp.AutoSize = true;
            this.rbStartPageHasp.BackColor = System.Drawing.Color.Transparent;
            this.rbStartPageHasp.Location = new System.Drawing.Point(6, 65);
            this.rbStartPageHasp.Name = "rbStartPageHasp";
            this.rbStartPageHasp.Size = new System.Drawing.Size(89, 17);
            this.rbStartPageHasp.TabIndex = 2;
            this.rbStartPageHasp.Text = "HASP dongle";
            this.rbStartPageHasp.UseVisualStyleBackColor = false;
            this.rbStartPageHasp.CheckedChanged += new System.EventHandler(this.rbStartPageHasp_CheckedChanged);
            // 
            // rbStartPageSingle
            // 
            this.rbStartPageSingle.AutoSize = true;
            this.rbStartPageSingle.BackColor = System.Drawing.Color.Transparent;
            this.rbStartPageSingle.Checked = true;
            this.rbStartPageSingle.Location = new System.Drawing.Point(6, 19);
            this.rbStartPageSingle.Name = "rbStartPageSingle";
            this.rbStartPageSingle.Size = new System.Drawing.Size(137, 17);
            this.rbStartPageSingle.TabIndex = 0;
            this.rbStartPageSingle.TabStop = true;
            this.rbStartPageSingle.Text = "Single computer license";
            this.toolTipMain.SetToolTip(this.rbStartPageSingle, "Common licensing model. Uses license file stored on a computer");
            this.rbStartPageSingle.UseVisualStyleBackColor = false;
            this.rbStartPageSingle.CheckedChanged += new System.EventHandler(this.rbStartPageSingle_CheckedChanged);
            // 
            // rbStartPageVolume
            // 
            this.rbStartPageVolume.AutoSize = true;
            this.rbStartPageVolume.BackColor = System.Drawing.Color.Transparent;
            this.rbStartPageVolume.Location = new System.Drawing.Point(6, 42);
            this.rbStartPageVolume.Name = "rbStartPageVolume";
            this.rbStartPageVolume.Size = new System.Drawing.Size(256, 17);
            this.rbStartPageVolume.TabIndex = 1;
            this.rbStartPageVolume.Text = "Volume license manager (special dongle needed)";
            this.toolTipMain.SetToolTip(this.rbStartPageVolume, "This model is used when license is stored on one of local area network computers to which other computers connect as clients");
            this.rbStartPageVolume.UseVisualStyleBackColor = false;
            this.rbStartPageVolume.CheckedChanged += new System.EventHandler(this.rbStartPageVolume_CheckedChanged);
            // 
            // lblFollowSteps
            // 
            this.lblFollowSteps.AutoSize = true;
            this.lblFollowSteps.Location = new System.Drawing.Point(6, 53);
            this.lblFollowSteps.Name = "lblFollowSteps";
            this.lblFollowSteps.Size = new System.Drawing.Size(129, 13);
            this.lblFollowSteps.TabIndex = 5;
            this.lblFollowSteps.Text = "Please follow these steps:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(6, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(208, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "This Wizard automates all installation tasks";
            // 
            // tabPageGenerator
            // 
            this.tabPageGenerator.Controls.Add(this.gbSerial);
            this.tabPageGenerator.Controls.Add(this.gbSendID);
            this.tabPageGenerator.Controls.Add(this.gbGenNumber);
            this.tabPageGenerator.Location = new System.Drawing.Point(4, 22);
            this.tabPageGenerator.Name = "tabPageGenerator";
            this.tabPageGenerator.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGenerator.Size = new System.Drawing.Size(320, 442);
            this.tabPageGenerator.TabIndex = 1;
            this.tabPageGenerator.Text = "ID Generator";
            this.tabPageGenerator.UseVisualStyleBackColor = true;
            // 
            // tabPageInstaller
            // 
            this.tabPageInstaller.Controls.Add(this.panelLicConf);
            this.tabPageInstaller.Controls.Add(this.gbRegLib);
            this.tabPageInstaller.Controls.Add(this.gbLicManService);
            this.tabPageInstaller.Controls.Add(this.gbTestInstall);
            this.tabPageInstaller.Location = new System.Drawing.Point(4, 22);
            this.tabPageInstaller.Name = "tabPageInstaller";
            this.tabPageInstaller.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInstaller.Size = new System.Drawing.Size(320, 442);
            this.tabPageInstaller.TabIndex = 2;
            this.tabPageInstaller.Text = "Installer";
            this.tabPageInstaller.UseVisualStyleBackColor = true;
            // 
            // panelLicConf
            // 
            this.panelLicConf.Location = new System.Drawing.Point(6, 63);
            this.panelLicConf.Name = "panelLicConf";
            this.panelLicConf.Size = new System.Drawing.Size(305, 251);
            this.panelLicConf.TabIndex = 1;
            // 
            // gbRegLib
            // 
            this.gbRegLib.Controls.Add(this.btnRegScanLib);
            this.gbRegLib.Location = new System.Drawing.Point(6, 6);
            this.gbRegLib.Name = "gbRegLib";
            this.gbRegLib.Size = new System.Drawing.Size(305, 51);
            this.gbRegLib.TabIndex = 0;
            this.gbRegLib.TabStop = false;
            this.gbRegLib.Text = "Register library";
            // 
            // btnRegScanLib
            // 
            this.btnRegScanLib.Location = new System.Drawing.Point(6, 19);
            this.btnRegScanLib.Name = "btnRegScanLib";
            this.btnRegScanLib.Size = new System.Drawing.Size(293, 23);
            this.btnRegScanLib.TabIndex = 0;
            this.btnRegScanLib.Text = "Register library";
            this.btnRegScanLib.UseVisualStyleBackColor = true;
            this.btnRegScanLib.Click += new System.EventHandler(this.btnRegScanLib_Click);
            // 
            // gbTestInstall
            // 
            this.gbTestInstall.Controls.Add(this.btnRunDemo);
            this.gbTestInstall.Location = new System.Drawing.Point(6, 377);
            this.gbTestInstall.Name = "gbTestInstall";
            this.gbTestInstall.Size = new System.Drawing.Size(305, 51);
            this.gbTestInstall.TabIndex = 3;
            this.gbTestInstall.TabStop = false;
            this.gbTestInstall.Text = "Test installation";
            // 
            // btnRunDemo
            // 
            this.btnRunDemo.Location = new System.Drawing.Point(6, 19);
            this.btnRunDemo.Name = "btnRunDemo";
            this.btnRunDemo.Size = new System.Drawing.Size(293, 23);
            this.btnRunDemo.TabIndex = 0;
            this.btnRunDemo.Text = "Run C# Sample";
            this.btnRunDemo.UseVisualStyleBackColor = true;
            this.btnRunDemo.Click += new System.EventHandler(this.btnRunDemo_Click);
            // 
            // tabPageSupport
            // 
            this.tabPageSupport.Controls.Add(this.label5);
            this.tabPageSupport.Controls.Add(this.label2);
            this.tabPageSupport.Controls.Add(this.btnSaveCompInfToClipbrd);
            this.tabPageSupport.Controls.Add(this.btnSaveCompInfToFile);
            this.tabPageSupport.Controls.Add(this.rtbCompInf);
            this.tabPageSupport.Location = new System.Drawing.Point(4, 22);
            this.tabPageSupport.Name = "tabPageSupport";
            this.tabPageSupport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSupport.Size = new System.Drawing.Size(320, 442);
            this.tabPageSupport.TabIndex = 3;
            this.tabPageSupport.Text = "Diagnostic";
            this.tabPageSupport.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(263, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "or your distributor if you are having problems with SDK:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(282, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Please send the following information to Lorrozo";
            // 
            // btnSaveCompInfToClipbrd
            // 
            this.btnSaveCompInfToClipbrd.Location = new System.Drawing.Point(185, 50);
            this.btnSaveCompInfToClipbrd.Name = "btnSaveCompInfToClipbrd";
            this.btnSaveCompInfToClipbrd.Size = new System.Drawing.Size(129, 23);
            this.btnSaveCompInfToClipbrd.TabIndex = 1;
            this.btnSaveCompInfToClipbrd.Text = "Copy text to clipboard";
            this.btnSaveCompInfToClipbrd.UseVisualStyleBackColor = true;
            this.btnSaveCompInfToClipbrd.Click += new System.EventHandler(this.btnSaveCompInfToClipbrd_Click);
            // 
            // btnSaveCompInfToFile
            // 
            this.btnSaveCompInfToFile.Location = new System.Drawing.Point(9, 50);
            this.btnSaveCompInfToFile.Name = "btnSaveCompInfToFile";
            this.btnSaveCompInfToFile.Size = new System.Drawing.Size(111, 23);
            this.btnSaveCompInfToFile.TabIndex = 0;
            this.btnSaveCompInfToFile.Text = "Save text to file...";
            this.btnSaveCompInfToFile.UseVisualStyleBackColor = true;
            this.btnSaveCompInfToFile.Click += new System.EventHandler(this.btnSaveCompInfToFile_Click);
            // 
            // rtbCompInf
            // 
            this.rtbCompInf.ContextMenuStrip = this.contextMenuSupport;
            this.rtbCompInf.Location = new System.Drawing.Point(9, 79);
            this.rtbCompInf.Name = "rtbCompInf";
            this.rtbCompInf.ReadOnly = true;
            this.rtbCompInf.Size = new System.Drawing.Size(305, 348);
            this.rtbCompInf.TabIndex = 2;
            this.rtbCompInf.Text = "";
            this.rtbCompInf.WordWrap = false;
            // 
            // contextMenuSupport
            // 
            this.contextMenuSupport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItemSupport});
            this.contextMenuSupport.Name = "contextMenuSupport";
            this.contextMenuSupport.Size = new System.Drawing.Size(100, 26);
            // 
            // copyToolStripMenuItemSupport
            // 
            this.copyToolStripMenuItemSupport.Name = "copyToolStripMenuItemSupport";
            this.copyToolStripMenuItemSupport.Size = new System.Drawing.Size(99, 22);
            this.copyToolStripMenuItemSupport.Text = "&Copy";
            this.copyToolStripMenuItemSupport.Click += new System.EventHandler(this.copyToolStripMenuItemSupport_Click);
            // 
            // tabPageDummy
            // 
            this.tabPageDummy.Controls.Add(this.gbVolume);
            this.tabPageDummy.Controls.Add(this.groupBox1);
            this.tabPageDummy.Controls.Add(this.gbRegKey);
            this.tabPageDummy.Controls.Add(this.gbSingle);
            this.tabPageDummy.Location = new System.Drawing.Point(4, 22);
            this.tabPageDummy.Name = "tabPageDummy";
            this.tabPageDummy.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDummy.Size = new System.Drawing.Size(320, 442);
            this.tabPageDummy.TabIndex = 4;
            this.tabPageDummy.Text = "DUMMY";
            this.tabPageDummy.UseVisualStyleBackColor = true;
            // 
            // gbVolume
            // 
            this.gbVolume.Controls.Add(this.cbLicType);
            this.gbVolume.Controls.Add(this.label14);
            this.gbVolume.Controls.Add(this.label6);
            this.gbVolume.Controls.Add(this.tbPort);
            this.gbVolume.Controls.Add(this.tbIP);
            this.gbVolume.Controls.Add(this.lblIP);
            this.gbVolume.Controls.Add(this.cbSide);
            this.gbVolume.Controls.Add(this.label4);
            this.gbVolume.Location = new System.Drawing.Point(6, 87);
            this.gbVolume.Name = "gbVolume";
            this.gbVolume.Size = new System.Drawing.Size(305, 138);
            this.gbVolume.TabIndex = 1;
            this.gbVolume.TabStop = false;
            this.gbVolume.Text = "License configuration (Volume license manager)";
            // 
            // cbLicType
            // 
            this.cbLicType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLicType.FormattingEnabled = true;
            this.cbLicType.Items.AddRange(new object[] {
            "SingleComputerLicence",
            "Concurrent"});
            this.cbLicType.Location = new System.Drawing.Point(199, 106);
            this.cbLicType.Name = "cbLicType";
            this.cbLicType.Size = new System.Drawing.Size(100, 21);
            this.cbLicType.TabIndex = 6;
            this.cbLicType.SelectedIndexChanged += new System.EventHandler(this.cbLicType_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 109);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "License type:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(26, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Port";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(199, 80);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(100, 20);
            this.tbPort.TabIndex = 2;
            this.tbPort.Text = "5000";
            this.toolTipMain.SetToolTip(this.tbPort, "Port to listen or connect to");
            this.tbPort.Leave += new System.EventHandler(this.tbPort_Leave);
            // 
            // tbIP
            // 
            this.tbIP.Location = new System.Drawing.Point(199, 54);
            this.tbIP.Name = "tbIP";
            this.tbIP.Size = new System.Drawing.Size(100, 20);
            this.tbIP.TabIndex = 1;
            this.tbIP.Text = "0.0.0.0";
            this.toolTipMain.SetToolTip(this.tbIP, resources.GetString("tbIP.ToolTip"));
            this.tbIP.Leave += new System.EventHandler(this.tbIP_Leave);
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(6, 57);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(58, 13);
            this.lblIP.TabIndex = 3;
            this.lblIP.Text = "IP Address";
            // 
            // cbSide
            // 
            this.cbSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSide.FormattingEnabled = true;
            this.cbSide.Items.AddRange(new object[] {
            "Server",
            "Client",
            "Using dongle"});
            this.cbSide.Location = new System.Drawing.Point(199, 27);
            this.cbSide.Name = "cbSide";
            this.cbSide.Size = new System.Drawing.Size(100, 21);
            this.cbSide.TabIndex = 0;
            this.cbSide.SelectedIndexChanged += new System.EventHandler(this.cbSide_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "This computer is:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRunConfigWizard);
            this.groupBox1.Location = new System.Drawing.Point(6, 350);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(305, 86);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configure server/node";
            // 
            // btnRunConfigWizard
            // 
            this.btnRunConfigWizard.Location = new System.Drawing.Point(6, 19);
            this.btnRunConfigWizard.Name = "btnRunConfigWizard";
            this.btnRunConfigWizard.Size = new System.Drawing.Size(293, 23);
            this.btnRunConfigWizard.TabIndex = 0;
            this.btnRunConfigWizard.Text = "Run configuration assistant";
            this.btnRunConfigWizard.UseVisualStyleBackColor = true;
            this.btnRunConfigWizard.Click += new System.EventHandler(this.btnRunConfigWizard_Click);
            // 
            // gbRegKey
            // 
            this.gbRegKey.Controls.Add(this.btnSaveReg);
            this.gbRegKey.Controls.Add(this.label8);
            this.gbRegKey.Controls.Add(this.btnSelectLicFile);
            this.gbRegKey.Controls.Add(this.tbOldLicFile);
            this.gbRegKey.Controls.Add(this.label7);
            this.gbRegKey.Controls.Add(this.tbRegKey);
            this.gbRegKey.Location = new System.Drawing.Point(6, 202);
            this.gbRegKey.Name = "gbRegKey";
            this.gbRegKey.Size = new System.Drawing.Size(305, 142);
            this.gbRegKey.TabIndex = 2;
            this.gbRegKey.TabStop = false;
            this.gbRegKey.Text = "License configuration (Lock to U.are.U)";
            // 
            // btnSaveReg
            // 
            this.btnSaveReg.Location = new System.Drawing.Point(224, 68);
            this.btnSaveReg.Name = "btnSaveReg";
            this.btnSaveReg.Size = new System.Drawing.Size(75, 23);
            this.btnSaveReg.TabIndex = 1;
            this.btnSaveReg.Text = "Save";
            this.btnSaveReg.UseVisualStyleBackColor = true;
            this.btnSaveReg.Click += new System.EventHandler(this.btnSaveReg_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 94);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(211, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Select license file (if you already have one):";
            // 
            // btnSelectLicFile
            // 
            this.btnSelectLicFile.Location = new System.Drawing.Point(265, 108);
            this.btnSelectLicFile.Name = "btnSelectLicFile";
            this.btnSelectLicFile.Size = new System.Drawing.Size(34, 23);
            this.btnSelectLicFile.TabIndex = 3;
            this.btnSelectLicFile.Text = "...";
            this.btnSelectLicFile.UseVisualStyleBackColor = true;
            this.btnSelectLicFile.Click += new System.EventHandler(this.btnSelectLicFile_Click);
            // 
            // tbOldLicFile
            // 
            this.tbOldLicFile.Location = new System.Drawing.Point(6, 110);
            this.tbOldLicFile.Name = "tbOldLicFile";
            this.tbOldLicFile.ReadOnly = true;
            this.tbOldLicFile.Size = new System.Drawing.Size(253, 20);
            this.tbOldLicFile.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(285, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Enter registration key (if you don't already have license file):";
            // 
            // tbRegKey
            // 
            this.tbRegKey.Location = new System.Drawing.Point(6, 42);
            this.tbRegKey.Name = "tbRegKey";
            this.tbRegKey.Size = new System.Drawing.Size(293, 20);
            this.tbRegKey.TabIndex = 0;
            // 
            // gbSingle
            // 
            this.gbSingle.Controls.Add(this.label11);
            this.gbSingle.Controls.Add(this.btnClientLic);
            this.gbSingle.Controls.Add(this.tbClientLic);
            this.gbSingle.Controls.Add(this.label10);
            this.gbSingle.Controls.Add(this.btnServerLic);
            this.gbSingle.Controls.Add(this.tbServerLic);
            this.gbSingle.Controls.Add(this.lblLic2);
            this.gbSingle.Controls.Add(this.btnClustNodeLic);
            this.gbSingle.Controls.Add(this.tbClustNodeLic);
            this.gbSingle.Controls.Add(this.lblLic1);
            this.gbSingle.Controls.Add(this.btnSelectFile);
            this.gbSingle.Controls.Add(this.tbLicFileName);
            this.gbSingle.Location = new System.Drawing.Point(6, 6);
            this.gbSingle.Name = "gbSingle";
            this.gbSingle.Size = new System.Drawing.Size(305, 181);
            this.gbSingle.TabIndex = 0;
            this.gbSingle.TabStop = false;
            this.gbSingle.Text = "License configuration (Single computer license)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "Select client license file:";
            // 
            // btnClientLic
            // 
            this.btnClientLic.Location = new System.Drawing.Point(265, 147);
            this.btnClientLic.Name = "btnClientLic";
            this.btnClientLic.Size = new System.Drawing.Size(34, 23);
            this.btnClientLic.TabIndex = 10;
            this.btnClientLic.Text = "...";
            this.toolTipMain.SetToolTip(this.btnClientLic, "Select license file received from Lorrozo or distributor");
            this.btnClientLic.UseVisualStyleBackColor = true;
            this.btnClientLic.Click += new System.EventHandler(this.btnClientLic_Click);
            // 
            // tbClientLic
            // 
            this.tbClientLic.Location = new System.Drawing.Point(6, 149);
            this.tbClientLic.Name = "tbClientLic";
            this.tbClientLic.ReadOnly = true;
            this.tbClientLic.Size = new System.Drawing.Size(253, 20);
            this.tbClientLic.TabIndex = 8;
            this.toolTipMain.SetToolTip(this.tbClientLic, "License file received from Lorrozo or distributor (press button to the right to select file)");
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 94);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Select server license file:";
            // 
            // btnServerLic
            // 
            this.btnServerLic.Location = new System.Drawing.Point(265, 108);
            this.btnServerLic.Name = "btnServerLic";
            this.btnServerLic.Size = new System.Drawing.Size(34, 23);
            this.btnServerLic.TabIndex = 7;
            this.btnServerLic.Text = "...";
            this.toolTipMain.SetToolTip(this.btnServerLic, "Select license file received from Lorrozo or distributor");
            this.btnServerLic.UseVisualStyleBackColor = true;
            this.btnServerLic.Click += new System.EventHandler(this.btnServerLic_Click);
            // 
            // tbServerLic
            // 
            this.tbServerLic.Location = new System.Drawing.Point(6, 110);
            this.tbServerLic.Name = "tbServerLic";
            this.tbServerLic.ReadOnly = true;
            this.tbServerLic.Size = new System.Drawing.Size(253, 20);
            this.tbServerLic.TabIndex = 5;
            this.toolTipMain.SetToolTip(this.tbServerLic, "License file received from Lorrozo or distributor (press button to the right to select file)");
            // 
            // lblLic2
            // 
            this.lblLic2.AutoSize = true;
            this.lblLic2.Location = new System.Drawing.Point(6, 55);
            this.lblLic2.Name = "lblLic2";
            this.lblLic2.Size = new System.Drawing.Size(153, 13);
            this.lblLic2.TabIndex = 3;
            this.lblLic2.Text = "Select cluster node license file:";
            // 
            // btnClustNodeLic
            // 
            this.btnClustNodeLic.Location = new System.Drawing.Point(265, 69);
            this.btnClustNodeLic.Name = "btnClustNodeLic";
            this.btnClustNodeLic.Size = new System.Drawing.Size(34, 23);
            this.btnClustNodeLic.TabIndex = 4;
            this.btnClustNodeLic.Text = "...";
            this.toolTipMain.SetToolTip(this.btnClustNodeLic, "Select license file received from Lorrozo or distributor");
            this.btnClustNodeLic.UseVisualStyleBackColor = true;
            this.btnClustNodeLic.Click += new System.EventHandler(this.btnClustNodeLic_Click);
            // 
            // tbClustNodeLic
            // 
            this.tbClustNodeLic.Location = new System.Drawing.Point(6, 71);
            this.tbClustNodeLic.Name = "tbClustNodeLic";
            this.tbClustNodeLic.ReadOnly = true;
            this.tbClustNodeLic.Size = new System.Drawing.Size(253, 20);
            this.tbClustNodeLic.TabIndex = 2;
            this.toolTipMain.SetToolTip(this.tbClustNodeLic, "License file received from Lorrozo or distributor (press button to the right to select file)");
            // 
            // lblLic1
            // 
            this.lblLic1.AutoSize = true;
            this.lblLic1.Location = new System.Drawing.Point(6, 16);
            this.lblLic1.Name = "lblLic1";
            this.lblLic1.Size = new System.Drawing.Size(92, 13);
            this.lblLic1.TabIndex = 1;
            this.lblLic1.Text = "Select license file:";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(265, 30);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(34, 23);
            this.btnSelectFile.TabIndex = 1;
            this.btnSelectFile.Text = "...";
            this.toolTipMain.SetToolTip(this.btnSelectFile, "Select license file received from Lorrozo or distributor");
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // tbLicFileName
            // 
            this.tbLicFileName.Location = new System.Drawing.Point(6, 32);
            this.tbLicFileName.Name = "tbLicFileName";
            this.tbLicFileName.ReadOnly = true;
            this.tbLicFileName.Size = new System.Drawing.Size(253, 20);
            this.tbLicFileName.TabIndex = 0;
            this.toolTipMain.SetToolTip(this.tbLicFileName, "License file received from Lorrozo or distributor (press button to the right to select file)");
            // 
            // openLicFileDialog
            // 
            this.openLicFileDialog.DefaultExt = "lic";
            this.openLicFileDialog.Filter = "License files|*.lic";
            this.openLicFileDialog.RestoreDirectory = true;
            // 
            // saveTxtFileDialog
            // 
            this.saveTxtFileDialog.DefaultExt = "txt";
            this.saveTxtFileDialog.Filter = "Text files|*.txt|All files|*.*";
            this.saveTxtFileDialog.RestoreDirectory = true;
            // 
            // toolTipMain
            // 
            this.toolTipMain.AutoPopDelay = 10000;
            this.toolTipMain.InitialDelay = 500;
            this.toolTipMain.IsBalloon = true;
            this.toolTipMain.ReshowDelay = 100;
            this.toolTipMain.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTipMain.ToolTipTitle = "Help";
            this.toolTipMain.UseAnimation = false;
            this.toolTipMain.UseFading = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(167, 476);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(80, 23);
            this.btnPrev.TabIndex = 8;
            this.btnPrev.Text = "<< Previous";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(253, 476);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 23);
            this.btnNext.TabIndex = 9;
            this.btnNext.Text = "Next >>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnSupport
            // 
            this.btnSupport.Location = new System.Drawing.Point(12, 476);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(107, 23);
            this.btnSupport.TabIndex = 11;
            this.btnSupport.Text = "Diagnostic";
            this.btnSupport.UseVisualStyleBackColor = true;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // gbMain
            // 
            this.gbMain.Location = new System.Drawing.Point(12, 12);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(321, 458);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "Page 1/3";
            // 
            // saveLicFileDialog
            // 
            this.saveLicFileDialog.DefaultExt = "id";
            this.saveLicFileDialog.Filter = "License files|*.lic|All files|*.*";
            this.saveLicFileDialog.RestoreDirectory = true;
            // 
            // timerTrial
            // 
            this.timerTrial.Tick += new System.EventHandler(this.timerTrial_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(346, 509);
            this.Controls.Add(this.gbMain);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.btnSupport);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "Activation Wizard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.contextMenu.ResumeLayout(false);
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            this.gbSendID.ResumeLayout(false);
            this.gbGenNumber.ResumeLayout(false);
            this.gbLicManService.ResumeLayout(false);
            this.tcMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbLicModel.ResumeLayout(false);
            this.gbLicModel.PerformLayout();
            this.tabPageGenerator.ResumeLayout(false);
            this.tabPageInstaller.ResumeLayout(false);
            this.gbRegLib.ResumeLayout(false);
            this.gbTestInstall.ResumeLayout(false);
            this.tabPageSupport.ResumeLayout(false);
            this.tabPageSupport.PerformLayout();
            this.contextMenuSupport.ResumeLayout(false);
            this.tabPageDummy.ResumeLayout(false);
            this.gbVolume.ResumeLayout(false);
            this.gbVolume.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.gbRegKey.ResumeLayout(false);
            this.gbRegKey.PerformLayout();
            this.gbSingle.ResumeLayout(false);
            this.gbSingle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbSerialNo;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.RichTextBox rtbID;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.Button btnCopyToClipboard;
        private System.Windows.Forms.GroupBox gbSerial;
        private System.Windows.Forms.GroupBox gbSendID;
        private System.Windows.Forms.GroupBox gbGenNumber;
        private System.Windows.Forms.Button btnLoadFromFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Button btnSaveToFile;
        private System.Windows.Forms.Button btnRegService;
        private System.Windows.Forms.GroupBox gbLicManService;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblFollowSteps;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPageGenerator;
        private System.Windows.Forms.TabPage tabPageInstaller;
        private System.Windows.Forms.GroupBox gbRegLib;
        private System.Windows.Forms.Button btnRegScanLib;
        private System.Windows.Forms.TextBox tbLicFileName;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.OpenFileDialog openLicFileDialog;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox gbTestInstall;
        private System.Windows.Forms.Button btnRunDemo;
        private System.Windows.Forms.TabPage tabPageSupport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RichTextBox rtbCompInf;
        private System.Windows.Forms.Button btnSaveCompInfToFile;
        private System.Windows.Forms.Button btnSaveCompInfToClipbrd;
        private System.Windows.Forms.SaveFileDialog saveTxtFileDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuSupport;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItemSupport;
        private System.Windows.Forms.GroupBox gbVolume;
        private System.Windows.Forms.GroupBox gbSingle;
        private System.Windows.Forms.Label lblLic1;
        private System.Windows.Forms.ComboBox cbSide;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.TextBox tbIP;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.RadioButton rbStartPageVolume;
        private System.Windows.Forms.RadioButton rbStartPageSingle;
        private System.Windows.Forms.GroupBox gbLicModel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbStartPageHasp;
        private System.Windows.Forms.RadioButton rbStartPageUareU;
        private System.Windows.Forms.RadioButton rbStartPageLAN;
        private System.Windows.Forms.TabPage tabPageDummy;
        private System.Windows.Forms.Panel panelLicConf;
        private System.Windows.Forms.GroupBox gbRegKey;
        private System.Windows.Forms.RadioButton rbStartPagePC;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbRegKey;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSelectLicFile;
        private System.Windows.Forms.TextBox tbOldLicFile;
        private System.Windows.Forms.Button btnSaveReg;
        private System.Windows.Forms.Button btnActivateOnline;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnSupport;
        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRunConfigWizard;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnClientLic;
        private System.Windows.Forms.TextBox tbClientLic;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnServerLic;
        private System.Windows.Forms.TextBox tbServerLic;
        private System.Windows.Forms.Label lblLic2;
        private System.Windows.Forms.Button btnClustNodeLic;
        private System.Windows.Forms.TextBox tbClustNodeLic;
        private System.Windows.Forms.SaveFileDialog saveLicFileDialog;
        private System.Windows.Forms.Label lblTrialTime;
        private System.Windows.Forms.TextBox tbTrialTime;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Timer timerTrial;
        private System.Windows.Forms.ComboBox cbLicType;
        private System.Windows.Forms.Label label14;
    }
}
