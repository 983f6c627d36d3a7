/*
 * A dialog that collects a date range, a report type, a sort key and membership filters, then
 * previews the AR report. The constructor binds the membership checklists to tables in the
 * supplied dataset and prepares one adapter with FromDate and ToDate parameters. It also fills
 * sSortFields in the same order as the sort combo's items. Closing a membership popup rewrites its
 * text from the checked items, and the query code later compares that text with "ALL" to decide
 * whether to add a filter. CmdPrint_Click runs the query for the chosen radio index and shows a
 * preview. The export methods reuse the same adapter, dataset and controls.
 */
namespace Reports
{
    using DevExpress.LookAndFeel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraPrinting;
    using MISLib;
    using MISLib.Objects;

    /// <summary>
    /// AR Report Connection/Filter class
    /// </summary>
    public partial class FrmARFilter : System.Windows.Forms.Form
    {
        /// <summary>
        /// One adapter serves every Summary and Detail query. Its command text is replaced before
        /// each fill, while the two date parameters added in the constructor stay on the command.
        /// </summary>
        private Advantage.Data.Provider.AdsDataAdapter DAARReport;
        /// <summary>
        /// The caller's dataset. It has to contain MembershipsHeader and MembershipsDetail tables,
        /// which feed the two filter checklists.
        /// </summary>
        private System.Data.DataSet DSMain;
        /// <summary>
        /// Holds the result of the last query. It is cleared before every run and read through
        /// Tables[0].
        /// </summary>
        private System.Data.DataSet DSARReport = new System.Data.DataSet();
        /// <summary>
        /// Kept so the Summary/Detail path can build a DataLayer on the same database.
        /// </summary>
        private string _connectString;
        private System.Windows.Forms.Label LblFrom;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.DateEdit DFrom;
        private DevExpress.XtraEditors.DateEdit DTo;
        /// <summary>
        /// SQL sort expressions indexed by CmbSortKey.SelectedIndex. The six entries must stay in
        /// the same order as the combo's six items.
        /// </summary>
        private string[] sSortFields = new string[6];
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        private DevExpress.XtraEditors.ComboBoxEdit CmbSortKey;
        private DevExpress.XtraEditors.RadioGroup RDisplayOptions;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Its Text doubles as filter state: "ALL" means no membership filter, and anything else
        /// triggers a lookup of the checked items.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
        /// <summary>
        /// Same role as popupContainerEdit1, for membership rates.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit2;
        private DevExpress.XtraEditors.PopupContainerControl CtrlMemberships;
        private DevExpress.XtraEditors.CheckedListBoxControl ChkMemberships;
        private DevExpress.XtraEditors.PopupContainerControl CtrMembershipRates;
        private DevExpress.XtraEditors.CheckedListBoxControl ChkMembershipRates;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets defaults so a first click on Print runs today's full day, sorted by member ID, with
        /// no filters. InitializeComponent must run first because every later line touches the
        /// controls it creates.
        /// </summary>
        public FrmARFilter(Advantage.Data.Provider.AdsConnection MainConnection, DataSet dsmain)
        {
            this.InitializeComponent();

            this._connectString = MainConnection.ConnectionString;

            this.DSMain = dsmain;

            // The adapter starts with empty SQL. Each run sets CommandText and both parameter
            // values before filling.
            this.DAARReport = new Advantage.Data.Provider.AdsDataAdapter("", MainConnection);
            this.DAARReport.SelectCommand.Parameters.Add("@FromDate", System.Data.SqlDbType.DateTime);
            this.DAARReport.SelectCommand.Parameters.Add("@ToDate", System.Data.SqlDbType.DateTime);
            this.DFrom.EditValue = System.DateTime.Now.Date;
            // Today at 23:59. After the one-minute widening in the query code, the range ends at
            // midnight.
            this.DTo.EditValue = System.DateTime.Now.Date.AddDays(1).AddMinutes(-1);
            // A valid index is required, because every query indexes sSortFields with it. Index 0
            // sorts by Member_ID.
            this.CmbSortKey.SelectedIndex = 0;

            this.sSortFields[0] = "Member_ID";
            this.sSortFields[1] = "FullName";
            this.sSortFields[2] = "PH.PurchaseDate";
            this.sSortFields[3] = "Net";
            this.sSortFields[4] = "Paid";
            this.sSortFields[5] = "Balance";

            // The membership checklist is bound to the caller's table view, so it lists whatever
            // rows that view holds.
            this.ChkMemberships.DataSource = this.DSMain.Tables["MembershipsHeader"].DefaultView;
            this.ChkMemberships.DisplayMember = "Membership_Description";
            this.ChkMemberships.ValueMember = "Membership_Description";

            // Rates use the Description column, the same column the Detail query filters on with
            // PD.Description.
            this.ChkMembershipRates.DataSource = this.DSMain.Tables["MembershipsDetail"].DefaultView;
            this.ChkMembershipRates.DisplayMember = "Description";
            this.ChkMembershipRates.ValueMember = "Description";

            // "ALL" is the no-filter marker that the query code tests for.
            this.popupContainerEdit1.Text = "ALL";
            this.popupContainerEdit2.Text = "ALL";

            // Only the Detail query uses the filters (radio index 1), so the popups are enabled
            // only then. The same rule is applied again on every radio change.
            this.popupContainerEdit1.Enabled = (this.RDisplayOptions.SelectedIndex == 1);
            this.popupContainerEdit2.Enabled = (this.RDisplayOptions.SelectedIndex == 1);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The radio items Summary, Detail and Summary/Detail map to indexes 0, 1
        /// and 2, which CmdPrint_Click tests. The sort combo's items line up with sSortFields. Both
        /// date editors use the "g" format, so users edit down to the minute; the query code still
        /// strips any seconds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmARFilter));
            this.LblFrom = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.DFrom = new DevExpress.XtraEditors.DateEdit();
            this.DTo = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.CmbSortKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.RDisplayOptions = new DevExpress.XtraEditors.RadioGroup();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.CtrlMemberships = new DevExpress.XtraEditors.PopupContainerControl();
            this.ChkMemberships = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.popupContainerEdit2 = new DevExpress.XtraEditors.PopupContainerEdit();
            this.CtrMembershipRates = new DevExpress.XtraEditors.PopupContainerControl();
            this.ChkMembershipRates = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbSortKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RDisplayOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlMemberships)).BeginInit();
            this.CtrlMemberships.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberships)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrMembershipRates)).BeginInit();
            this.CtrMembershipRates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMembershipRates)).BeginInit();
            this.SuspendLayout();
            // 
            // LblFrom
            // 
            this.LblFrom.Location = new System.Drawing.Point(12, 9);
            this.LblFrom.Name = "LblFrom";
            this.LblFrom.Size = new System.Drawing.Size(32, 16);
            this.LblFrom.TabIndex = 0;
            this.LblFrom.Text = "From:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "To:";
            // 
            // DFrom
            // 
            this.DFrom.EditValue = new System.DateTime(2005, 4, 21, 0, 0, 0, 0);
            this.DFrom.Location = new System.Drawing.Point(52, 7);
            this.DFrom.Name = "DFrom";
            this.DFrom.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DFrom.Properties.DisplayFormat.FormatString = "g";
            this.DFrom.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DFrom.Properties.EditFormat.FormatString = "g";
            this.DFrom.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DFrom.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DFrom.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DFrom.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DFrom.Properties.Mask.EditMask = "g";
            this.DFrom.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.DFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DFrom.Size = new System.Drawing.Size(146, 20);
            this.DFrom.TabIndex = 1;
            // 
            // DTo
            // 
            this.DTo.EditValue = new System.DateTime(2005, 4, 21, 0, 0, 0, 0);
            this.DTo.Location = new System.Drawing.Point(52, 32);
            this.DTo.Name = "DTo";
            this.DTo.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.DTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DTo.Properties.DisplayFormat.FormatString = "g";
            this.DTo.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DTo.Properties.EditFormat.FormatString = "g";
            this.DTo.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DTo.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.DTo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.DTo.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.DTo.Properties.Mask.EditMask = "g";
            this.DTo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.DTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.DTo.Size = new System.Drawing.Size(146, 20);
            this.DTo.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 215);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Sort:";
            // 
            // CmdPrint
            // 
            this.CmdPrint.Location = new System.Drawing.Point(16, 267);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(88, 24);
            this.CmdPrint.TabIndex = 12;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Location = new System.Drawing.Point(112, 267);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(88, 24);
            this.CmdCancel.TabIndex = 13;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // CmbSortKey
            // 
            this.CmbSortKey.EditValue = "";
            this.CmbSortKey.Location = new System.Drawing.Point(16, 229);
            this.CmbSortKey.Name = "CmbSortKey";
            this.CmbSortKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbSortKey.Properties.Items.AddRange(new object[] {
            "Member ID",
            "Member",
            "Date",
            "Amount Due",
            "Amount Paid",
            "Balance"});
            this.CmbSortKey.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmbSortKey.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbSortKey.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbSortKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.CmbSortKey.Size = new System.Drawing.Size(184, 20);
            this.CmbSortKey.TabIndex = 10;
            // 
            // RDisplayOptions
            // 
            this.RDisplayOptions.Location = new System.Drawing.Point(12, 55);
            this.RDisplayOptions.Name = "RDisplayOptions";
            this.RDisplayOptions.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.RDisplayOptions.Properties.Appearance.Options.UseBackColor = true;
            this.RDisplayOptions.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.RDisplayOptions.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Summary"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Detail"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Summary/Detail")});
            this.RDisplayOptions.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.RDisplayOptions.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.RDisplayOptions.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.RDisplayOptions.Size = new System.Drawing.Size(188, 58);
            this.RDisplayOptions.TabIndex = 4;
            this.RDisplayOptions.SelectedIndexChanged += new System.EventHandler(this.RDisplayOptions_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Memberships";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 167);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Membership Rates";
            // 
            // popupContainerEdit1
            // 
            this.popupContainerEdit1.EditValue = "";
            this.popupContainerEdit1.Location = new System.Drawing.Point(16, 135);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit1.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.popupContainerEdit1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.popupContainerEdit1.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.popupContainerEdit1.Properties.PopupControl = this.CtrlMemberships;
            this.popupContainerEdit1.Size = new System.Drawing.Size(184, 20);
            this.popupContainerEdit1.TabIndex = 6;
            this.popupContainerEdit1.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit1_Closed);
            // 
            // CtrlMemberships
            // 
            this.CtrlMemberships.Controls.Add(this.ChkMemberships);
            this.CtrlMemberships.Location = new System.Drawing.Point(232, 96);
            this.CtrlMemberships.Name = "CtrlMemberships";
            this.CtrlMemberships.Size = new System.Drawing.Size(144, 168);
            this.CtrlMemberships.TabIndex = 17;
            // 
            // ChkMemberships
            // 
            this.ChkMemberships.CheckOnClick = true;
            this.ChkMemberships.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChkMemberships.Location = new System.Drawing.Point(0, 0);
            this.ChkMemberships.Name = "ChkMemberships";
            this.ChkMemberships.Size = new System.Drawing.Size(144, 168);
            this.ChkMemberships.TabIndex = 0;
            // 
            // popupContainerEdit2
            // 
            this.popupContainerEdit2.EditValue = "";
            this.popupContainerEdit2.Location = new System.Drawing.Point(16, 183);
            this.popupContainerEdit2.Name = "popupContainerEdit2";
            this.popupContainerEdit2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.popupContainerEdit2.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.popupContainerEdit2.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.popupContainerEdit2.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.popupContainerEdit2.Properties.PopupControl = this.CtrMembershipRates;
            this.popupContainerEdit2.Size = new System.Drawing.Size(184, 20);
            this.popupContainerEdit2.TabIndex = 8;
            this.popupContainerEdit2.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.popupContainerEdit2_Closed);
            // 
            // CtrMembershipRates
            // 
            this.CtrMembershipRates.Controls.Add(this.ChkMembershipRates);
            this.CtrMembershipRates.Location = new System.Drawing.Point(177, 72);
            this.CtrMembershipRates.Name = "CtrMembershipRates";
            this.CtrMembershipRates.Size = new System.Drawing.Size(144, 168);
            this.CtrMembershipRates.TabIndex = 18;
            // 
            // ChkMembershipRates
            // 
            this.ChkMembershipRates.CheckOnClick = true;
            this.ChkMembershipRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChkMembershipRates.Location = new System.Drawing.Point(0, 0);
            this.ChkMembershipRates.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkMembershipRates.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkMembershipRates.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkMembershipRates.Name = "ChkMembershipRates";
            this.ChkMembershipRates.Size = new System.Drawing.Size(144, 168);
            this.ChkMembershipRates.TabIndex = 0;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmARFilter
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(210, 307);
            this.Controls.Add(this.RDisplayOptions);
            this.Controls.Add(this.CtrMembershipRates);
            this.Controls.Add(this.CtrlMemberships);
            this.Controls.Add(this.popupContainerEdit2);
            this.Controls.Add(this.popupContainerEdit1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CmbSortKey);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DTo);
            this.Controls.Add(this.DFrom);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LblFrom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmARFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "A/R Report Filter";
            ((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbSortKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RDisplayOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlMemberships)).EndInit();
            this.CtrlMemberships.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkMemberships)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrMembershipRates)).EndInit();
            this.CtrMembershipRates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkMembershipRates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void CmdCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the dialog without running a query.
            this.Close();
        }

        /// <summary>
        /// Previews the report chosen in RDisplayOptions for the range in DFrom and DTo. Unlike the
        /// export methods, it shows messages instead of returning null and catches only
        /// AdsException. For Summary/Detail it opens the preview even when the data list is empty.
        /// </summary>
        private void CmdPrint_Click(object sender, System.EventArgs e)
        {
            int startSeconds;
            int endSeconds;
            int startMillisecond;
            int endMillisecond;
            DateTime sDate;
            DateTime eDate;
            int rowCount;

            // Both editor texts must parse as dates; otherwise only the Invalid Date message
            // appears.
            if ((Microsoft.VisualBasic.Information.IsDate(this.DFrom.Text) & Microsoft.VisualBasic.Information.IsDate(this.DTo.Text)))
            {
                this.DSARReport.Clear();
                startSeconds = this.DFrom.DateTime.Second;
                endSeconds = this.DTo.DateTime.Second;
                startMillisecond = this.DFrom.DateTime.Millisecond;
                endMillisecond = this.DTo.DateTime.Millisecond;
                sDate = this.DFrom.DateTime.AddSeconds(-startSeconds).AddMilliseconds(-startMillisecond);
                // The same truncation as the export methods: seconds are dropped and the end moves
                // to the next whole minute.
                eDate = this.DTo.DateTime.AddSeconds(-endSeconds).AddMilliseconds(-endMillisecond).AddMinutes(1);

                if (this.RDisplayOptions.SelectedIndex == 0)
                {
                    try
                    {
                        // The same Summary SQL as in the export methods. Keeping the copies
                        // identical keeps preview and attachments in agreement.
                        this.DAARReport.SelectCommand.CommandText = "Select M.MEM_ID_USER, IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, PH.Purchase_ID,PH.Member_ID,PH.PurchaseDate, PH.Discount,PH.Gross,PH.Tax,PH.Net, PH.Paid, (PH.Net - PH.Paid) as Balance From PurchaseHeader PH Left Outer Join Members M On  PH.Member_ID = M.MEM_ID Where PH.PrimaryPayment <> 'CREDIT TAB' and TIMESTAMPADD(SQL_TSI_DAY,-TIMESTAMPDIFF(SQL_TSI_DAY,convert(PH.PurchaseDate,sql_timestamp), convert(PurchaseTime,sql_timestamp)),convert(PurchaseTime,sql_timestamp)) Between :FromDate And :ToDate Order By " + this.sSortFields[this.CmbSortKey.SelectedIndex] + ",PH.Purchase_ID";
                        this.DAARReport.SelectCommand.Parameters["FromDate"].Value = sDate;
                        this.DAARReport.SelectCommand.Parameters["ToDate"].Value = eDate;
                        this.DAARReport.SelectCommand.CommandTimeout = 300;
                        this.DAARReport.Fill(DSARReport);
                        // The same null-to-zero pass as in the export methods.
                        for (rowCount = 0; rowCount < this.DSARReport.Tables[0].Rows.Count; rowCount++)
                        {
                            if ((this.DSARReport.Tables[0].Rows[rowCount]["Paid"] == System.DBNull.Value))
                            {
                                this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                                this.DSARReport.Tables[0].Rows[rowCount]["Paid"] = 0;
                                this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                            }
                            if ((this.DSARReport.Tables[0].DefaultView[rowCount]["Balance"] == System.DBNull.Value))
                            {
                                this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                                this.DSARReport.Tables[0].Rows[rowCount]["Balance"] = 0;
                                this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                            }
                        }
                        if ((this.DSARReport.Tables[0].Rows.Count > 0))
                        {
                            // The title uses the editors' display text, not the truncated dates.
                            ARSummary ReportFrm = new ARSummary(this.DSARReport, this.DFrom.Text + " " + this.DTo.Text);
                            ReportFrm.ShowPreviewDialog();
                            ReportFrm.Dispose();
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No Transactions Between Date Range Meet Your Criteria");
                        }
                    }
                    catch (Advantage.Data.Provider.AdsException Ex)
                    {
                        // Only AdsException is caught here; other exceptions leave the handler.
                        MessageBox.Show(Ex.Message);
                    }
                }
                else
                {
                    if ((this.RDisplayOptions.SelectedIndex == 1))
                    {
                        try
                        {
                            string strML;
                            string strML1;
                            // The same Detail SQL as in the export methods, built up in
                            // CommandText instead of a local string.
                            this.DAARReport.SelectCommand.CommandText = "Select M.MEM_ID_USER, IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName, PH.Purchase_ID, PH.Member_ID,PH.PurchaseDate, PH.Gross,PH.Tax,PH.Discount,PH.Net,PH.Paid, (PH.Net - PH.Paid) as Balance, PD.Description, PD.Price, PD.Quantity, PD.PurchaseDate, PD.UserInfo, PD.Membership From (select Purchase_ID,UserInfo,PurchaseDate,Description,Price,Quantity,Membership from PurchaseDetail UNION ALL Select PurchaseID as Purchase_ID,UserInfo,CONVERT(PaymentDate,SQL_DATE) as PurchaseDate,PaymentType as Description,IIF(PaymentType <> 'REFUND',Amount * -1,Amount) as Price, IIF(PaymentID = 1,0,0) as quantity, IIF(PaymentType = '','','') as Membership from Payments) PD Left Outer Join PurchaseHeader PH On PD.Purchase_ID = PH.Purchase_ID Left Outer Join Members M On PH.Member_ID = M.MEM_ID Where PH.PrimaryPayment <> 'CREDIT TAB' and TIMESTAMPADD(SQL_TSI_DAY,-TIMESTAMPDIFF(SQL_TSI_DAY,convert(PH.PurchaseDate,sql_timestamp), convert(PurchaseTime,sql_timestamp)),convert(PurchaseTime,sql_timestamp)) Between :FromDate And :ToDate ";
                            if (this.popupContainerEdit1.Text != "ALL")
                            {
                                strML = sGetQString(this.ChkMemberships);
                                if (strML != "")
                                    this.DAARReport.SelectCommand.CommandText = this.DAARReport.SelectCommand.CommandText + "And PD.Membership In (" + strML + ") ";
                            }
                            if (this.popupContainerEdit2.Text != "ALL")
                            {
                                strML1 = sGetQString(this.ChkMembershipRates);
                                if (strML1 != "")
                                    this.DAARReport.SelectCommand.CommandText = this.DAARReport.SelectCommand.CommandText + "And PD.Description In (" + strML1 + ") ";

                            }
                            // The sort is added last, after any filter clauses.
                            this.DAARReport.SelectCommand.CommandText = this.DAARReport.SelectCommand.CommandText + "Order By " + this.sSortFields[this.CmbSortKey.SelectedIndex] + ",PH.Purchase_ID";
                            this.DAARReport.SelectCommand.Parameters["FromDate"].Value = sDate;
                            this.DAARReport.SelectCommand.Parameters["ToDate"].Value = eDate;
                            this.DAARReport.SelectCommand.CommandTimeout = 300;
                            this.DAARReport.Fill(DSARReport);
                            for (rowCount = 0; rowCount < this.DSARReport.Tables[0].Rows.Count; rowCount++)
                            {
                                if ((this.DSARReport.Tables[0].Rows[rowCount]["Paid"] == System.DBNull.Value))
                                {
                                    this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                                    this.DSARReport.Tables[0].Rows[rowCount]["Paid"] = 0;
                                    this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                                }
                                if ((this.DSARReport.Tables[0].Rows[rowCount]["Balance"] == System.DBNull.Value))
                                {
                                    this.DSARReport.Tables[0].Rows[rowCount].BeginEdit();
                                    this.DSARReport.Tables[0].Rows[rowCount]["Balance"] = 0;
                                    this.DSARReport.Tables[0].Rows[rowCount].EndEdit();
                                }
                            }
                            if ((this.DSARReport.Tables[0].Rows.Count > 0))
                            {
                                // Passes the filter texts so the report receives "ALL" or the
                                // selected names.
                                ARDetail ReportFrm = new ARDetail(this.DSARReport, this.DFrom.Text + " - " + this.DTo.Text, this.popupContainerEdit1.Text, this.popupContainerEdit2.Text);
                                ReportFrm.ShowPreviewDialog();
                                ReportFrm.Dispose();
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("No Transactions Between Date Range");
                            }
                        }
                        catch (Advantage.Data.Provider.AdsException Ex)
                        {
                            MessageBox.Show(Ex.Message);
                        }
                    }
                    else
                    {
                        if ((this.RDisplayOptions.SelectedIndex == 2))
                        {
                            // Uses the editors' display text for the title.
                            string dateRange = string.Format("{0} - {1}", this.DFrom.Text, this.DTo.Text);
                            var dal = new DataLayer(_connectString);

                            // There is no empty check here, so a range with no rows still opens
                            // the preview.
                            var data = dal.GetARSummaryDetails(sDate, eDate);
                            var report = new ARDetailSummary(data, dateRange);
                            report.ShowPreviewDialog();
                            report.Dispose();
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Invalid Date");
            }
        }

        /// <summary>
        /// Builds a popup's display text by joining the checked items with ";". For example, Gold
        /// and Silver give "Gold;Silver", and no checked items gives "ALL", which the query code
        /// treats as no filter.
        /// </summary>
        private string sGetString(DevExpress.XtraEditors.CheckedListBoxControl MyCheckBox)
        {
            string current = "";
            string myString = "";

            for (int ctr = 0; ctr < MyCheckBox.CheckedItems.Count; ctr++)
            {
                // myString is empty before the first item and ";" afterwards, so no separator
                // leads the text.
                current = current + myString + MyCheckBox.CheckedItems[ctr].ToString();
                myString = ";";
            }

            if (current == "")
                current = "ALL";

            return current;
        }

        /// <summary>
        /// Builds the SQL In list: each checked item is quoted, embedded single quotes are doubled,
        /// and the items are joined by commas. For example, Gold and Kid's Club give 'Gold','Kid''s
        /// Club'. It returns an empty string when nothing is checked, and callers treat that as no
        /// filter.
        /// </summary>
        private string sGetQString(DevExpress.XtraEditors.CheckedListBoxControl MyCheckBox)
        {
            string current = "";
            string myString = "";

            for (int ctr = 0; ctr < MyCheckBox.CheckedItems.Count; ctr++)
            {
                current = current + myString + "'" + MyCheckBox.CheckedItems[ctr].ToString().Replace("'", "''") + "'";
                myString = ",";
            }

            return current;
        }

        /// <summary>
        /// Refreshes the display text on every close, so checking items and then closing the popup
        /// is what turns the filter on.
        /// </summary>
        private void popupContainerEdit1_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.popupContainerEdit1.Text = sGetString(this.ChkMemberships);
        }

        /// <summary>
        /// Same as popupContainerEdit1_Closed, for the rates list.
        /// </summary>
        private void popupContainerEdit2_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            this.popupContainerEdit2.Text = sGetString(this.ChkMembershipRates);
        }

        /// <summary>
        /// Keeps the filter popups usable only for Detail. Their text and checks stay when
        /// disabled, but the Summary and Summary/Detail paths never read them.
        /// </summary>
        private void RDisplayOptions_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.popupContainerEdit1.Enabled = (this.RDisplayOptions.SelectedIndex == 1);
            this.popupContainerEdit2.Enabled = (this.RDisplayOptions.SelectedIndex == 1);
        }
    }
}
