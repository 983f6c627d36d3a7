/*
 * Shows the recurring billing rows handed in by the caller in a read-only grid, with a footer that
 * counts the members and sums the rates and balances. Refresh replaces the rows with a fresh load
 * from MISLib's data layer. Preview prints the grid through the print link, in landscape with a
 * title header. Both the constructor and Refresh bind their rows through _ShowSummaries, so the
 * Preview button always matches the current row count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraPrinting;
using MISLib.Objects;

namespace MIS
{
    /// <summary>
    /// The recurring billing summary (Reports > Contracts/Billing): one row per member billed by
    /// card or check, with the membership, the rate billed, the contract and what is still owed.
    /// The footer totals the rates and balances.
    /// </summary>
    public class frmBillingSummary : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl pnlControls;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl grBillingSummary;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBillingSummary;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemberId;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemberName;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcMembership;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcRate;
        private DevExpress.XtraGrid.Columns.GridColumn gcBillDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcContractStart;
        private DevExpress.XtraGrid.Columns.GridColumn gcContractEnd;
        private DevExpress.XtraGrid.Columns.GridColumn gcRemaining;
        private DevExpress.XtraGrid.Columns.GridColumn gcBalance;
        private DevExpress.XtraPrinting.PrintingSystem PrintList;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Refresh reads only the connection string from this connection, to build a new data
        /// layer; the form never opens or closes the connection.
        /// </summary>
        private AdsConnection _connection;

        public frmBillingSummary(List<MemberBillingSummary> memberBillingSummaries, AdsConnection connection)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _connection = connection;
            // This call must come after InitializeComponent, because the grid and the Preview
            // button exist only once that method has run.
            _ShowSummaries(memberBillingSummaries);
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
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grBillingSummary = new DevExpress.XtraGrid.GridControl();
            this.gvBillingSummary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMemberId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcContractStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcContractEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRemaining = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrintList = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).BeginInit();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grBillingSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillingSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnRefresh);
            this.pnlControls.Controls.Add(this.btnPreview);
            this.pnlControls.Controls.Add(this.btnClose);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 470);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(960, 40);
            this.pnlControls.TabIndex = 1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(8, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(89, 8);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 1;
            this.btnPreview.Text = "&Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(877, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            // 
            // grBillingSummary
            // 
            this.grBillingSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grBillingSummary.Location = new System.Drawing.Point(0, 0);
            this.grBillingSummary.MainView = this.gvBillingSummary;
            this.grBillingSummary.Name = "grBillingSummary";
            this.grBillingSummary.Size = new System.Drawing.Size(960, 470);
            this.grBillingSummary.TabIndex = 0;
            this.grBillingSummary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBillingSummary});
            // 
            // gvBillingSummary
            // 
            this.gvBillingSummary.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.gvBillingSummary.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvBillingSummary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMemberId,
            this.gcMemberName,
            this.gcStatus,
            this.gcMembership,
            this.gcDescription,
            this.gcRate,
            this.gcBillDate,
            this.gcContractStart,
            this.gcContractEnd,
            this.gcRemaining,
            this.gcBalance});
            this.gvBillingSummary.GridControl = this.grBillingSummary;
            this.gvBillingSummary.Name = "gvBillingSummary";
            this.gvBillingSummary.OptionsBehavior.Editable = false;
            this.gvBillingSummary.OptionsPrint.UsePrintStyles = true;
            this.gvBillingSummary.OptionsView.EnableAppearanceEvenRow = true;
            this.gvBillingSummary.OptionsView.ShowFooter = true;
            this.gvBillingSummary.OptionsView.ShowGroupPanel = false;
            this.gvBillingSummary.OptionsView.ShowIndicator = false;
            // 
            // gcMemberId
            // 
            this.gcMemberId.Caption = "ID";
            this.gcMemberId.FieldName = "MemberId";
            this.gcMemberId.Name = "gcMemberId";
            this.gcMemberId.Visible = true;
            this.gcMemberId.VisibleIndex = 0;
            this.gcMemberId.Width = 50;
            // 
            // gcMemberName
            // 
            this.gcMemberName.Caption = "Member";
            this.gcMemberName.FieldName = "MemberName";
            this.gcMemberName.Name = "gcMemberName";
            this.gcMemberName.SummaryItem.DisplayFormat = "Members: {0}";
            this.gcMemberName.SummaryItem.FieldName = "MemberName";
            this.gcMemberName.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gcMemberName.Visible = true;
            this.gcMemberName.VisibleIndex = 1;
            this.gcMemberName.Width = 140;
            // 
            // gcStatus
            // 
            this.gcStatus.Caption = "Status";
            this.gcStatus.FieldName = "Status";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.Visible = true;
            this.gcStatus.VisibleIndex = 2;
            this.gcStatus.Width = 65;
            // 
            // gcMembership
            // 
            this.gcMembership.Caption = "Membership";
            this.gcMembership.FieldName = "Membership";
            this.gcMembership.Name = "gcMembership";
            this.gcMembership.Visible = true;
            this.gcMembership.VisibleIndex = 3;
            this.gcMembership.Width = 110;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "Rate Description";
            this.gcDescription.FieldName = "Description";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 4;
            this.gcDescription.Width = 110;
            // 
            // gcRate
            // 
            this.gcRate.Caption = "Rate";
            this.gcRate.DisplayFormat.FormatString = "0.00";
            this.gcRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcRate.FieldName = "Rate";
            this.gcRate.Name = "gcRate";
            this.gcRate.SummaryItem.DisplayFormat = "Rates: {0:0.00}";
            this.gcRate.SummaryItem.FieldName = "Rate";
            this.gcRate.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gcRate.Visible = true;
            this.gcRate.VisibleIndex = 5;
            this.gcRate.Width = 60;
            // 
            // gcBillDate
            // 
            this.gcBillDate.Caption = "Bill Date";
            this.gcBillDate.DisplayFormat.FormatString = "d";
            this.gcBillDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcBillDate.FieldName = "BillDate";
            this.gcBillDate.Name = "gcBillDate";
            this.gcBillDate.Visible = true;
            this.gcBillDate.VisibleIndex = 6;
            this.gcBillDate.Width = 70;
            // 
            // gcContractStart
            // 
            this.gcContractStart.Caption = "Contract Start";
            this.gcContractStart.DisplayFormat.FormatString = "d";
            this.gcContractStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcContractStart.FieldName = "ContractStart";
            this.gcContractStart.Name = "gcContractStart";
            this.gcContractStart.Visible = true;
            this.gcContractStart.VisibleIndex = 7;
            this.gcContractStart.Width = 80;
            // 
            // gcContractEnd
            // 
            this.gcContractEnd.Caption = "Contract End";
            this.gcContractEnd.DisplayFormat.FormatString = "d";
            this.gcContractEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcContractEnd.FieldName = "ContractEnd";
            this.gcContractEnd.Name = "gcContractEnd";
            this.gcContractEnd.Visible = true;
            this.gcContractEnd.VisibleIndex = 8;
            this.gcContractEnd.Width = 80;
            // 
            // gcRemaining
            // 
            this.gcRemaining.Caption = "Remaining";
            this.gcRemaining.FieldName = "Remaining";
            this.gcRemaining.Name = "gcRemaining";
            this.gcRemaining.Visible = true;
            this.gcRemaining.VisibleIndex = 9;
            this.gcRemaining.Width = 60;
            // 
            // gcBalance
            // 
            this.gcBalance.Caption = "Balance";
            this.gcBalance.DisplayFormat.FormatString = "0.00";
            this.gcBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcBalance.FieldName = "Balance";
            this.gcBalance.Name = "gcBalance";
            this.gcBalance.SummaryItem.DisplayFormat = "Balances: {0:0.00}";
            this.gcBalance.SummaryItem.FieldName = "Balance";
            this.gcBalance.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gcBalance.Visible = true;
            this.gcBalance.VisibleIndex = 10;
            this.gcBalance.Width = 70;
            // 
            // PrintList
            // 
            this.PrintList.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.grBillingSummary;
            this.printableComponentLink1.Landscape = true;
            this.printableComponentLink1.Margins = new System.Drawing.Printing.Margins(60, 60, 76, 65);
            this.printableComponentLink1.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                            "",
                            "Recurring Billing",
                            ""}, new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold), DevExpress.XtraPrinting.BrickAlignment.Near), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                            "",
                            "[Page # of Pages #]",
                            "[Date Printed]"}, new System.Drawing.Font("Arial", 8.25F), DevExpress.XtraPrinting.BrickAlignment.Near));
            this.printableComponentLink1.PrintingSystem = this.PrintList;
            // 
            // frmBillingSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(960, 510);
            this.Controls.Add(this.grBillingSummary);
            this.Controls.Add(this.pnlControls);
            this.MinimizeBox = false;
            this.Name = "frmBillingSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recurring Billing";
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).EndInit();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grBillingSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillingSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void _ShowSummaries(List<MemberBillingSummary> memberBillingSummaries)
        {
            // A null list is bound as an empty list, so the grid shows no rows and the footer
            // reads "Members: 0", "Rates: 0.00" and "Balances: 0.00".
            grBillingSummary.DataSource = memberBillingSummaries ?? new List<MemberBillingSummary>();
            // RowCount is read after binding, so it reflects the new source; a refresh that
            // returns no rows disables Preview.
            btnPreview.Enabled = gvBillingSummary.RowCount > 0;
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                MISLib.DataLayer dataLayer = new MISLib.DataLayer(_connection.ConnectionString);
                _ShowSummaries(dataLayer.GetMemberBillingSummaries());
            }
            catch (Exception exp)
            {
                // The cursor is reset before the message box so the wait cursor does not stay over
                // the error dialog. The grid keeps its previous rows, because _ShowSummaries is
                // never reached.
                this.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs on the success path too, putting the cursor back after the new rows
                // are bound.
                this.Cursor = Cursors.Default;
            }
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            // The document is rebuilt on every click, so the preview shows the grid's current rows
            // rather than an earlier snapshot.
            printableComponentLink1.CreateDocument();
            printableComponentLink1.ShowPreview();
        }
    }
}
