/*
 * Lets the user pick an expiry date range and an optional tag, loads the matching member billings
 * through MISLib.DataLayer, and lists them in a read-only grid whose footer shows a bill count and
 * an amount total. The constructor sets the default range and fills the tag list. Refresh checks
 * the range, binds the results and enables Print only when rows came back. Print builds a preview
 * from the grid through the printable link that InitializeComponent wires to it. A new DataLayer
 * is built from the stored connection string for each load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using MISLib.Objects;

namespace MIS
{
    /// <summary>
    /// Paper bills (Tools > Paper Bills): the recurring bills whose membership expires within a
    /// date range, optionally for one tag, listed with the member's mailing address and printed.
    /// </summary>
    public class FrmPaperBills : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl pnlControls;
        private DevExpress.XtraEditors.LabelControl lblStartDate;
        private DevExpress.XtraEditors.DateEdit dteStartDate;
        private DevExpress.XtraEditors.LabelControl lblEndDate;
        private DevExpress.XtraEditors.DateEdit dteEndDate;
        private DevExpress.XtraEditors.LabelControl lblTag;
        private DevExpress.XtraEditors.ComboBoxEdit cboTag;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        /// <summary>
        /// Columns bind by FieldName, so each FieldName must match a property on the items of the
        /// bound MemberBillingsLegacy, or that column stays empty.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grPaperBills;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPaperBills;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemberUserId;
        private DevExpress.XtraGrid.Columns.GridColumn gcLastName;
        private DevExpress.XtraGrid.Columns.GridColumn gcFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn gcAddress;
        private DevExpress.XtraGrid.Columns.GridColumn gcCity;
        private DevExpress.XtraGrid.Columns.GridColumn gcState;
        private DevExpress.XtraGrid.Columns.GridColumn gcZipCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcMembership;
        private DevExpress.XtraGrid.Columns.GridColumn gcExpires;
        private DevExpress.XtraGrid.Columns.GridColumn gcFrequency;
        private DevExpress.XtraGrid.Columns.GridColumn gcAmount;
        private DevExpress.XtraPrinting.PrintingSystem PrintList;
        /// <summary>
        /// Its Component is the grid, so a printout shows whatever the grid holds when Print is
        /// pressed.
        /// </summary>
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both _LoadTags and the Refresh handler build their DataLayer from this value.
        /// </summary>
        private string _connectionString;

        public FrmPaperBills(string connectionString)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This must be set before _LoadTags runs below, because that method reads it.
            _connectionString = connectionString;
            // The range defaults to the memberships expiring from today to a month from today.
            dteStartDate.DateTime = DateTime.Now.Date;
            dteEndDate.DateTime = DateTime.Now.Date.AddMonths(1);
            _LoadTags();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlControls = new DevExpress.XtraEditors.PanelControl();
            this.lblStartDate = new DevExpress.XtraEditors.LabelControl();
            this.dteStartDate = new DevExpress.XtraEditors.DateEdit();
            this.lblEndDate = new DevExpress.XtraEditors.LabelControl();
            this.dteEndDate = new DevExpress.XtraEditors.DateEdit();
            this.lblTag = new DevExpress.XtraEditors.LabelControl();
            this.cboTag = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grPaperBills = new DevExpress.XtraGrid.GridControl();
            this.gvPaperBills = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMemberUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcExpires = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrintList = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).BeginInit();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTag.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grPaperBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPaperBills)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lblStartDate);
            this.pnlControls.Controls.Add(this.dteStartDate);
            this.pnlControls.Controls.Add(this.lblEndDate);
            this.pnlControls.Controls.Add(this.dteEndDate);
            this.pnlControls.Controls.Add(this.lblTag);
            this.pnlControls.Controls.Add(this.cboTag);
            this.pnlControls.Controls.Add(this.btnRefresh);
            this.pnlControls.Controls.Add(this.btnPrint);
            this.pnlControls.Controls.Add(this.btnClose);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControls.Location = new System.Drawing.Point(0, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(900, 42);
            this.pnlControls.TabIndex = 0;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Location = new System.Drawing.Point(8, 13);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(62, 13);
            this.lblStartDate.TabIndex = 0;
            this.lblStartDate.Text = "Expires From";
            // 
            // dteStartDate
            // 
            this.dteStartDate.EditValue = null;
            this.dteStartDate.Location = new System.Drawing.Point(76, 10);
            this.dteStartDate.Name = "dteStartDate";
            this.dteStartDate.Size = new System.Drawing.Size(100, 20);
            this.dteStartDate.TabIndex = 1;
            // 
            // lblEndDate
            // 
            this.lblEndDate.Location = new System.Drawing.Point(184, 13);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(12, 13);
            this.lblEndDate.TabIndex = 2;
            this.lblEndDate.Text = "To";
            // 
            // dteEndDate
            // 
            this.dteEndDate.EditValue = null;
            this.dteEndDate.Location = new System.Drawing.Point(202, 10);
            this.dteEndDate.Name = "dteEndDate";
            this.dteEndDate.Size = new System.Drawing.Size(100, 20);
            this.dteEndDate.TabIndex = 3;
            // 
            // lblTag
            // 
            this.lblTag.Location = new System.Drawing.Point(312, 13);
            this.lblTag.Name = "lblTag";
            this.lblTag.Size = new System.Drawing.Size(18, 13);
            this.lblTag.TabIndex = 4;
            this.lblTag.Text = "Tag";
            // 
            // cboTag
            // 
            this.cboTag.EditValue = "";
            this.cboTag.Location = new System.Drawing.Point(336, 10);
            this.cboTag.Name = "cboTag";
            this.cboTag.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboTag.Size = new System.Drawing.Size(130, 20);
            this.cboTag.TabIndex = 5;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(476, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(557, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(817, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            // 
            // grPaperBills
            // 
            this.grPaperBills.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grPaperBills.Location = new System.Drawing.Point(0, 42);
            this.grPaperBills.MainView = this.gvPaperBills;
            this.grPaperBills.Name = "grPaperBills";
            this.grPaperBills.Size = new System.Drawing.Size(900, 468);
            this.grPaperBills.TabIndex = 1;
            this.grPaperBills.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPaperBills});
            // 
            // gvPaperBills
            // 
            this.gvPaperBills.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.gvPaperBills.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvPaperBills.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMemberUserId,
            this.gcLastName,
            this.gcFirstName,
            this.gcAddress,
            this.gcCity,
            this.gcState,
            this.gcZipCode,
            this.gcMembership,
            this.gcExpires,
            this.gcFrequency,
            this.gcAmount});
            this.gvPaperBills.GridControl = this.grPaperBills;
            this.gvPaperBills.Name = "gvPaperBills";
            this.gvPaperBills.OptionsBehavior.Editable = false;
            this.gvPaperBills.OptionsPrint.UsePrintStyles = true;
            this.gvPaperBills.OptionsView.EnableAppearanceEvenRow = true;
            this.gvPaperBills.OptionsView.ShowFooter = true;
            this.gvPaperBills.OptionsView.ShowGroupPanel = false;
            this.gvPaperBills.OptionsView.ShowIndicator = false;
            // 
            // gcMemberUserId
            // 
            this.gcMemberUserId.Caption = "ID";
            this.gcMemberUserId.FieldName = "MemberUserId";
            this.gcMemberUserId.Name = "gcMemberUserId";
            this.gcMemberUserId.SummaryItem.DisplayFormat = "Bills: {0}";
            this.gcMemberUserId.SummaryItem.FieldName = "MemberUserId";
            this.gcMemberUserId.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gcMemberUserId.Visible = true;
            this.gcMemberUserId.VisibleIndex = 0;
            this.gcMemberUserId.Width = 50;
            // 
            // gcLastName
            // 
            this.gcLastName.Caption = "Last Name";
            this.gcLastName.FieldName = "LastName";
            this.gcLastName.Name = "gcLastName";
            this.gcLastName.Visible = true;
            this.gcLastName.VisibleIndex = 1;
            this.gcLastName.Width = 95;
            // 
            // gcFirstName
            // 
            this.gcFirstName.Caption = "First Name";
            this.gcFirstName.FieldName = "FirstName";
            this.gcFirstName.Name = "gcFirstName";
            this.gcFirstName.Visible = true;
            this.gcFirstName.VisibleIndex = 2;
            this.gcFirstName.Width = 85;
            // 
            // gcAddress
            // 
            this.gcAddress.Caption = "Address";
            this.gcAddress.FieldName = "Address";
            this.gcAddress.Name = "gcAddress";
            this.gcAddress.Visible = true;
            this.gcAddress.VisibleIndex = 3;
            this.gcAddress.Width = 150;
            // 
            // gcCity
            // 
            this.gcCity.Caption = "City";
            this.gcCity.FieldName = "City";
            this.gcCity.Name = "gcCity";
            this.gcCity.Visible = true;
            this.gcCity.VisibleIndex = 4;
            this.gcCity.Width = 90;
            // 
            // gcState
            // 
            this.gcState.Caption = "State";
            this.gcState.FieldName = "State";
            this.gcState.Name = "gcState";
            this.gcState.Visible = true;
            this.gcState.VisibleIndex = 5;
            this.gcState.Width = 45;
            // 
            // gcZipCode
            // 
            this.gcZipCode.Caption = "Zip";
            this.gcZipCode.FieldName = "ZipCode";
            this.gcZipCode.Name = "gcZipCode";
            this.gcZipCode.Visible = true;
            this.gcZipCode.VisibleIndex = 6;
            this.gcZipCode.Width = 60;
            // 
            // gcMembership
            // 
            this.gcMembership.Caption = "Membership";
            this.gcMembership.FieldName = "Membership";
            this.gcMembership.Name = "gcMembership";
            this.gcMembership.Visible = true;
            this.gcMembership.VisibleIndex = 7;
            this.gcMembership.Width = 100;
            // 
            // gcExpires
            // 
            this.gcExpires.Caption = "Expires";
            this.gcExpires.DisplayFormat.FormatString = "d";
            this.gcExpires.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcExpires.FieldName = "Expires";
            this.gcExpires.Name = "gcExpires";
            this.gcExpires.Visible = true;
            this.gcExpires.VisibleIndex = 8;
            this.gcExpires.Width = 75;
            // 
            // gcFrequency
            // 
            this.gcFrequency.Caption = "Frequency";
            this.gcFrequency.FieldName = "Frequency";
            this.gcFrequency.Name = "gcFrequency";
            this.gcFrequency.Visible = true;
            this.gcFrequency.VisibleIndex = 9;
            this.gcFrequency.Width = 70;
            // 
            // gcAmount
            // 
            this.gcAmount.Caption = "Amount";
            this.gcAmount.DisplayFormat.FormatString = "0.00";
            this.gcAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcAmount.FieldName = "Amount";
            this.gcAmount.Name = "gcAmount";
            this.gcAmount.SummaryItem.DisplayFormat = "Total: {0:0.00}";
            this.gcAmount.SummaryItem.FieldName = "Amount";
            this.gcAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gcAmount.Visible = true;
            this.gcAmount.VisibleIndex = 10;
            this.gcAmount.Width = 70;
            // 
            // PrintList
            // 
            this.PrintList.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.grPaperBills;
            this.printableComponentLink1.Landscape = true;
            this.printableComponentLink1.Margins = new System.Drawing.Printing.Margins(60, 60, 76, 65);
            this.printableComponentLink1.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                            "",
                            "Paper Bills",
                            ""}, new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold), DevExpress.XtraPrinting.BrickAlignment.Near), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                            "",
                            "[Page # of Pages #]",
                            "[Date Printed]"}, new System.Drawing.Font("Arial", 8.25F), DevExpress.XtraPrinting.BrickAlignment.Near));
            this.printableComponentLink1.PrintingSystem = this.PrintList;
            // 
            // FrmPaperBills
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(900, 510);
            this.Controls.Add(this.grPaperBills);
            this.Controls.Add(this.pnlControls);
            this.MinimizeBox = false;
            this.Name = "FrmPaperBills";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paper Bills";
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).EndInit();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTag.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grPaperBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPaperBills)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The first choice is blank, which bills every tag.
        /// </summary>
        private void _LoadTags()
        {
            MISLib.DataLayer dataLayer = new MISLib.DataLayer(_connectionString);
            List<string> tags = dataLayer.GetTags();
            // The blank entry goes first so that setting EditValue to "" selects it, and Refresh
            // then passes an empty cboTag.Text.
            cboTag.Properties.Items.Add("");
            for (int i = 0; i < tags.Count; i++)
                cboTag.Properties.Items.Add(tags[i]);
            cboTag.EditValue = "";
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Only the date parts are compared, so a start and end on the same day is accepted and
            // covers that whole day.
            if (dteEndDate.DateTime.Date < dteStartDate.DateTime.Date)
            {
                MessageBox.Show("The end date must not be before the start date.");
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // For an end date of day D, D plus one day less one second gives D at 23:59:59,
                // while the start stays at D's midnight.
                MISLib.DataLayer dataLayer = new MISLib.DataLayer(_connectionString);
                // The end date runs to the last moment of its day, so memberships expiring later
                // that day are billed too.
                MemberBillingsLegacy bills = dataLayer.GetMemberBillingsForPaperBills(cboTag.Text,
                    dteStartDate.DateTime.Date, dteEndDate.DateTime.Date.AddDays(1).AddSeconds(-1));
                grPaperBills.DataSource = bills;
                // After an empty result Print is disabled, so a preview is never built from an
                // empty grid. If the load throws, the grid and the Print button keep their earlier
                // state.
                btnPrint.Enabled = bills.Count > 0;
            }
            catch (Exception exp)
            {
                // The cursor is reset before the message box appears, so the error is not shown
                // under a wait cursor. The finally block resets it again on every path.
                this.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The document is rebuilt from the grid's current rows each time, so the preview
            // always reflects the latest Refresh.
            printableComponentLink1.CreateDocument();
            printableComponentLink1.ShowPreview();
        }
    }
}
