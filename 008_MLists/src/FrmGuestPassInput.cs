/*
 * Lets a user edit one guest-pass row in a modal dialog whose editors are data-bound to the
 * DataView passed in. The state picker draws its choices from the caller's "States" table. The
 * constructor must call InitializeComponent first, because it then fills in the lookup columns the
 * designer created and attaches one binding per editor. Edits stay pending in the view's
 * CurrencyManager until a button resolves them: OK commits them into the current row, Cancel rolls
 * them back. Either way the form then closes with a DialogResult for the caller to read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MLists {
    /// <summary>
    /// Edits one guest pass: the guest's name, address, phone and e-mail, the dates the pass was
    /// issued and used, and whether it is voided. The editors are bound to the first row of the
    /// view it is given (FrmGuestPasses filters it to the pass), so OK leaves the changes in that
    /// row for the caller to save; Cancel throws them away.
    /// </summary>
    public class FrmGuestPassInput : System.Windows.Forms.Form {
        private DevExpress.XtraEditors.LabelControl LblFirstName;
        private DevExpress.XtraEditors.TextEdit TxtFirstName;
        private DevExpress.XtraEditors.LabelControl LblLastName;
        private DevExpress.XtraEditors.TextEdit TxtLastName;
        private DevExpress.XtraEditors.LabelControl LblAddress;
        private DevExpress.XtraEditors.TextEdit TxtAddress;
        private DevExpress.XtraEditors.LabelControl LblCity;
        private DevExpress.XtraEditors.TextEdit TxtCity;
        private DevExpress.XtraEditors.LabelControl LblState;
        /// <summary>
        /// Shows StateName in its list but reads and writes StateCode, so the row's State column
        /// holds the code.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit CmbStates;
        private DevExpress.XtraEditors.LabelControl LblZip;
        private DevExpress.XtraEditors.TextEdit TxtZip;
        private DevExpress.XtraEditors.LabelControl LblPhone;
        private DevExpress.XtraEditors.TextEdit TxtPhone;
        private DevExpress.XtraEditors.LabelControl LblEmail;
        private DevExpress.XtraEditors.TextEdit TxtEmail;
        private DevExpress.XtraEditors.LabelControl LblDateIssued;
        private DevExpress.XtraEditors.DateEdit DDateIssued;
        private DevExpress.XtraEditors.LabelControl LblDateUsed;
        private DevExpress.XtraEditors.DateEdit DDateUsed;
        private DevExpress.XtraEditors.CheckEdit ChkVoided;
        private DevExpress.XtraEditors.SimpleButton CmdOK;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        ///////////////////////////////////////// Added Code
        private DataView dvPASS = null;

        /// <summary>
        /// dvPass must contain every column bound below. DSLocal must hold a table named "States"
        /// with StateCode and StateName columns.
        /// </summary>
        public FrmGuestPassInput(DataView dvPass, DataSet DSLocal) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ///////////////////////////////////////// Added Code
            dvPASS = dvPass;
            CmbStates.Properties.DataSource = DSLocal.Tables["States"];
            CmbStates.Properties.DisplayMember = "StateName";
            CmbStates.Properties.ValueMember = "StateCode";
            // Columns 0 and 1 are the two empty columns (widths 50 and 100) that
            // InitializeComponent adds, so this must run after it; the drop-down shows the code,
            // then the name.
            CmbStates.Properties.Columns[0].FieldName = "StateCode";
            CmbStates.Properties.Columns[1].FieldName = "StateName";
            // Every editor shows and changes the pass's own row of the view.
            TxtFirstName.DataBindings.Add("EditValue", dvPASS, "FirstName");
            TxtLastName.DataBindings.Add("EditValue", dvPASS, "LastName");
            TxtAddress.DataBindings.Add("EditValue", dvPASS, "Address");
            TxtCity.DataBindings.Add("EditValue", dvPASS, "City");
            CmbStates.DataBindings.Add("EditValue", dvPASS, "State");
            TxtZip.DataBindings.Add("EditValue", dvPASS, "Zip");
            TxtPhone.DataBindings.Add("EditValue", dvPASS, "Phone");
            TxtEmail.DataBindings.Add("EditValue", dvPASS, "Email");
            DDateIssued.DataBindings.Add("EditValue", dvPASS, "DateIssued");
            DDateUsed.DataBindings.Add("EditValue", dvPASS, "DateUsed");
            ChkVoided.DataBindings.Add("EditValue", dvPASS, "Voided");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // Base disposal also disposes the controls in Controls, so the editors need no
            // separate disposal here.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.LblFirstName = new DevExpress.XtraEditors.LabelControl();
            this.TxtFirstName = new DevExpress.XtraEditors.TextEdit();
            this.LblLastName = new DevExpress.XtraEditors.LabelControl();
            this.TxtLastName = new DevExpress.XtraEditors.TextEdit();
            this.LblAddress = new DevExpress.XtraEditors.LabelControl();
            this.TxtAddress = new DevExpress.XtraEditors.TextEdit();
            this.LblCity = new DevExpress.XtraEditors.LabelControl();
            this.TxtCity = new DevExpress.XtraEditors.TextEdit();
            this.LblState = new DevExpress.XtraEditors.LabelControl();
            this.CmbStates = new DevExpress.XtraEditors.LookUpEdit();
            this.LblZip = new DevExpress.XtraEditors.LabelControl();
            this.TxtZip = new DevExpress.XtraEditors.TextEdit();
            this.LblPhone = new DevExpress.XtraEditors.LabelControl();
            this.TxtPhone = new DevExpress.XtraEditors.TextEdit();
            this.LblEmail = new DevExpress.XtraEditors.LabelControl();
            this.TxtEmail = new DevExpress.XtraEditors.TextEdit();
            this.LblDateIssued = new DevExpress.XtraEditors.LabelControl();
            this.DDateIssued = new DevExpress.XtraEditors.DateEdit();
            this.LblDateUsed = new DevExpress.XtraEditors.LabelControl();
            this.DDateUsed = new DevExpress.XtraEditors.DateEdit();
            this.ChkVoided = new DevExpress.XtraEditors.CheckEdit();
            this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DDateIssued.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DDateUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkVoided.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LblFirstName
            // 
            this.LblFirstName.Location = new System.Drawing.Point(12, 15);
            this.LblFirstName.Name = "LblFirstName";
            this.LblFirstName.Size = new System.Drawing.Size(80, 13);
            this.LblFirstName.TabIndex = 0;
            this.LblFirstName.Text = "First Name";
            // 
            // TxtFirstName
            // 
            this.TxtFirstName.Location = new System.Drawing.Point(100, 12);
            this.TxtFirstName.Name = "TxtFirstName";
            this.TxtFirstName.Size = new System.Drawing.Size(260, 20);
            this.TxtFirstName.TabIndex = 1;
            // 
            // LblLastName
            // 
            this.LblLastName.Location = new System.Drawing.Point(12, 41);
            this.LblLastName.Name = "LblLastName";
            this.LblLastName.Size = new System.Drawing.Size(80, 13);
            this.LblLastName.TabIndex = 2;
            this.LblLastName.Text = "Last Name";
            // 
            // TxtLastName
            // 
            this.TxtLastName.Location = new System.Drawing.Point(100, 38);
            this.TxtLastName.Name = "TxtLastName";
            this.TxtLastName.Size = new System.Drawing.Size(260, 20);
            this.TxtLastName.TabIndex = 3;
            // 
            // LblAddress
            // 
            this.LblAddress.Location = new System.Drawing.Point(12, 67);
            this.LblAddress.Name = "LblAddress";
            this.LblAddress.Size = new System.Drawing.Size(80, 13);
            this.LblAddress.TabIndex = 4;
            this.LblAddress.Text = "Address";
            // 
            // TxtAddress
            // 
            this.TxtAddress.Location = new System.Drawing.Point(100, 64);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Size = new System.Drawing.Size(260, 20);
            this.TxtAddress.TabIndex = 5;
            // 
            // LblCity
            // 
            this.LblCity.Location = new System.Drawing.Point(12, 93);
            this.LblCity.Name = "LblCity";
            this.LblCity.Size = new System.Drawing.Size(80, 13);
            this.LblCity.TabIndex = 6;
            this.LblCity.Text = "City";
            // 
            // TxtCity
            // 
            this.TxtCity.Location = new System.Drawing.Point(100, 90);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Size = new System.Drawing.Size(260, 20);
            this.TxtCity.TabIndex = 7;
            // 
            // LblState
            // 
            this.LblState.Location = new System.Drawing.Point(12, 119);
            this.LblState.Name = "LblState";
            this.LblState.Size = new System.Drawing.Size(80, 13);
            this.LblState.TabIndex = 8;
            this.LblState.Text = "State";
            // 
            // CmbStates
            // 
            this.CmbStates.Location = new System.Drawing.Point(100, 116);
            this.CmbStates.Name = "CmbStates";
            this.CmbStates.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbStates.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("", "", 100, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.CmbStates.Properties.NullText = "";
            this.CmbStates.Size = new System.Drawing.Size(120, 20);
            this.CmbStates.TabIndex = 9;
            // 
            // LblZip
            // 
            this.LblZip.Location = new System.Drawing.Point(12, 145);
            this.LblZip.Name = "LblZip";
            this.LblZip.Size = new System.Drawing.Size(80, 13);
            this.LblZip.TabIndex = 10;
            this.LblZip.Text = "Zip";
            // 
            // TxtZip
            // 
            this.TxtZip.Location = new System.Drawing.Point(100, 142);
            this.TxtZip.Name = "TxtZip";
            this.TxtZip.Size = new System.Drawing.Size(260, 20);
            this.TxtZip.TabIndex = 11;
            // 
            // LblPhone
            // 
            this.LblPhone.Location = new System.Drawing.Point(12, 171);
            this.LblPhone.Name = "LblPhone";
            this.LblPhone.Size = new System.Drawing.Size(80, 13);
            this.LblPhone.TabIndex = 12;
            this.LblPhone.Text = "Phone";
            // 
            // TxtPhone
            // 
            this.TxtPhone.Location = new System.Drawing.Point(100, 168);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Size = new System.Drawing.Size(260, 20);
            this.TxtPhone.TabIndex = 13;
            // 
            // LblEmail
            // 
            this.LblEmail.Location = new System.Drawing.Point(12, 197);
            this.LblEmail.Name = "LblEmail";
            this.LblEmail.Size = new System.Drawing.Size(80, 13);
            this.LblEmail.TabIndex = 14;
            this.LblEmail.Text = "Email";
            // 
            // TxtEmail
            // 
            this.TxtEmail.Location = new System.Drawing.Point(100, 194);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(260, 20);
            this.TxtEmail.TabIndex = 15;
            // 
            // LblDateIssued
            // 
            this.LblDateIssued.Location = new System.Drawing.Point(12, 223);
            this.LblDateIssued.Name = "LblDateIssued";
            this.LblDateIssued.Size = new System.Drawing.Size(80, 13);
            this.LblDateIssued.TabIndex = 16;
            this.LblDateIssued.Text = "Date Issued";
            // 
            // DDateIssued
            // 
            this.DDateIssued.Location = new System.Drawing.Point(100, 220);
            this.DDateIssued.Name = "DDateIssued";
            this.DDateIssued.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DDateIssued.Size = new System.Drawing.Size(120, 20);
            this.DDateIssued.TabIndex = 17;
            // 
            // LblDateUsed
            // 
            this.LblDateUsed.Location = new System.Drawing.Point(12, 249);
            this.LblDateUsed.Name = "LblDateUsed";
            this.LblDateUsed.Size = new System.Drawing.Size(80, 13);
            this.LblDateUsed.TabIndex = 18;
            this.LblDateUsed.Text = "Date Used";
            // 
            // DDateUsed
            // 
            this.DDateUsed.Location = new System.Drawing.Point(100, 246);
            this.DDateUsed.Name = "DDateUsed";
            this.DDateUsed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DDateUsed.Size = new System.Drawing.Size(120, 20);
            this.DDateUsed.TabIndex = 19;
            // 
            // ChkVoided
            // 
            this.ChkVoided.Location = new System.Drawing.Point(98, 272);
            this.ChkVoided.Name = "ChkVoided";
            this.ChkVoided.Properties.Caption = "Voided";
            this.ChkVoided.Size = new System.Drawing.Size(120, 19);
            this.ChkVoided.TabIndex = 20;
            // 
            // CmdOK
            // 
            this.CmdOK.Location = new System.Drawing.Point(100, 306);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(94, 30);
            this.CmdOK.TabIndex = 21;
            this.CmdOK.Text = "&OK";
            this.CmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Location = new System.Drawing.Point(266, 306);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(94, 30);
            this.CmdCancel.TabIndex = 22;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // FrmGuestPassInput
            // 
            this.AcceptButton = this.CmdOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.CmdCancel;
            this.ClientSize = new System.Drawing.Size(376, 350);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdOK);
            this.Controls.Add(this.ChkVoided);
            this.Controls.Add(this.DDateUsed);
            this.Controls.Add(this.LblDateUsed);
            this.Controls.Add(this.DDateIssued);
            this.Controls.Add(this.LblDateIssued);
            this.Controls.Add(this.TxtEmail);
            this.Controls.Add(this.LblEmail);
            this.Controls.Add(this.TxtPhone);
            this.Controls.Add(this.LblPhone);
            this.Controls.Add(this.TxtZip);
            this.Controls.Add(this.LblZip);
            this.Controls.Add(this.CmbStates);
            this.Controls.Add(this.LblState);
            this.Controls.Add(this.TxtCity);
            this.Controls.Add(this.LblCity);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.LblAddress);
            this.Controls.Add(this.TxtLastName);
            this.Controls.Add(this.LblLastName);
            this.Controls.Add(this.TxtFirstName);
            this.Controls.Add(this.LblFirstName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGuestPassInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Guest Pass";
            ((System.ComponentModel.ISupportInitialize)(this.TxtFirstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbStates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DDateIssued.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DDateUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkVoided.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// BindingContext is indexed with the same dvPASS object the bindings were added with, so
        /// it returns the one CurrencyManager holding their pending edits. Any other object would
        /// give a different manager and leave the edits uncommitted.
        /// </summary>
        private void CmdOK_Click(object sender, System.EventArgs e) {
            // The editors' last changes are written into the row before the caller copies it.
            this.BindingContext[dvPASS].EndCurrentEdit();
            // DialogResult is set before Close so that OK is kept, since closing a modal form with
            // no result set reports Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CmdCancel_Click(object sender, System.EventArgs e) {
            // Drops the current row's pending edits and puts the editors back to the stored
            // values. Esc also lands here, because CmdCancel is the form's CancelButton.
            this.BindingContext[dvPASS].CancelCurrentEdit();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
