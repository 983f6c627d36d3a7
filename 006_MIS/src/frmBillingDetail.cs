/*
 * Shows the lines of one billing batch in a read-only grid, with labels for the batch header and a
 * print preview of the grid. The constructor stores the passed line list, the header object and
 * the connection string, selects "All", then fills the labels and binds the grid. Each change of
 * the status radio group rebinds the grid to one of the line list's status lists. A delete goes to
 * the database through a new DataLayer, then the same header object is updated from the recount
 * and written back, and the labels and grid are refreshed.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using MISLib.Objects;
using MISLib.Utilities;

namespace MIS
{
    /// <summary>
    /// The lines of one billing batch, opened by double-clicking a batch in FrmBilling. The lines
    /// can be narrowed to one status. A line that is still New (not yet sent to the processor) can
    /// be taken out of the batch; the batch's counts and totals are then recounted, on the header
    /// object FrmBilling shows as well as in the database.
    /// </summary>
    public class frmBillingDetail : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.LabelControl lblBatch;
        private DevExpress.XtraEditors.LabelControl lblCounts;
        private DevExpress.XtraEditors.LabelControl lblTotals;
        private DevExpress.XtraEditors.RadioGroup rgStatus;
        private DevExpress.XtraEditors.PanelControl pnlControls;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl grBillingDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBillingDetails;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemberUserId;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemberName;
        private DevExpress.XtraGrid.Columns.GridColumn gcBillDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcSpan;
        private DevExpress.XtraGrid.Columns.GridColumn gcRate;
        private DevExpress.XtraGrid.Columns.GridColumn gcQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gcAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcTransactionId;
        private DevExpress.XtraGrid.Columns.GridColumn gcApprovalCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcCurrentNote;
        private DevExpress.XtraPrinting.PrintingSystem PrintList;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Full list of the batch's lines. The status lists are read from it on every rebind, and a
        /// delete removes the line from it.
        /// </summary>
        private BillingDetails _billingDetails;
        /// <summary>
        /// Header object handed in by the caller. Deletes write new counts and totals into it, so
        /// the caller sees the change without reloading.
        /// </summary>
        private BillingHeader _billingHeader;
        /// <summary>
        /// Used only to build a DataLayer for each delete.
        /// </summary>
        private string _connectionString;

        public frmBillingDetail(BillingDetails billingDetails, BillingHeader billingHeader, string connectionString)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _billingDetails = billingDetails;
            _billingHeader = billingHeader;
            _connectionString = connectionString;
            // The handler is already attached, so a change of index here can run _ShowDetails. The
            // fields are assigned above so that such a call has data.
            rgStatus.SelectedIndex = 0;
            _ShowHeader();
            _ShowDetails();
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
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.lblBatch = new DevExpress.XtraEditors.LabelControl();
            this.lblCounts = new DevExpress.XtraEditors.LabelControl();
            this.lblTotals = new DevExpress.XtraEditors.LabelControl();
            this.rgStatus = new DevExpress.XtraEditors.RadioGroup();
            this.pnlControls = new DevExpress.XtraEditors.PanelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grBillingDetails = new DevExpress.XtraGrid.GridControl();
            this.gvBillingDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMemberUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcBillDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSpan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTransactionId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcApprovalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCurrentNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrintList = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).BeginInit();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grBillingDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillingDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblBatch);
            this.pnlHeader.Controls.Add(this.lblCounts);
            this.pnlHeader.Controls.Add(this.lblTotals);
            this.pnlHeader.Controls.Add(this.rgStatus);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(940, 78);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblBatch
            // 
            this.lblBatch.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblBatch.Appearance.Options.UseFont = true;
            this.lblBatch.Location = new System.Drawing.Point(8, 8);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(500, 16);
            this.lblBatch.TabIndex = 0;
            this.lblBatch.Text = "Batch";
            // 
            // lblCounts
            // 
            this.lblCounts.Location = new System.Drawing.Point(8, 30);
            this.lblCounts.Name = "lblCounts";
            this.lblCounts.Size = new System.Drawing.Size(500, 13);
            this.lblCounts.TabIndex = 1;
            this.lblCounts.Text = "New: 0  Pending: 0  Rejected: 0  Paid: 0";
            // 
            // lblTotals
            // 
            this.lblTotals.Location = new System.Drawing.Point(8, 52);
            this.lblTotals.Name = "lblTotals";
            this.lblTotals.Size = new System.Drawing.Size(500, 13);
            this.lblTotals.TabIndex = 2;
            this.lblTotals.Text = "Total Amount: 0.00  Total Paid: 0.00";
            // 
            // rgStatus
            // 
            this.rgStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rgStatus.Location = new System.Drawing.Point(480, 24);
            this.rgStatus.Name = "rgStatus";
            this.rgStatus.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "All"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "New"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Pending"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "Rejected"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(4, "Paid")});
            this.rgStatus.Size = new System.Drawing.Size(450, 28);
            this.rgStatus.TabIndex = 3;
            this.rgStatus.SelectedIndexChanged += new System.EventHandler(this.rgStatus_SelectedIndexChanged);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnDelete);
            this.pnlControls.Controls.Add(this.btnPreview);
            this.pnlControls.Controls.Add(this.btnClose);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlControls.Location = new System.Drawing.Point(0, 500);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(940, 40);
            this.pnlControls.TabIndex = 2;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(8, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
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
            this.btnClose.Location = new System.Drawing.Point(857, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "&Close";
            // 
            // grBillingDetails
            // 
            this.grBillingDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grBillingDetails.Location = new System.Drawing.Point(0, 78);
            this.grBillingDetails.MainView = this.gvBillingDetails;
            this.grBillingDetails.Name = "grBillingDetails";
            this.grBillingDetails.Size = new System.Drawing.Size(940, 422);
            this.grBillingDetails.TabIndex = 1;
            this.grBillingDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBillingDetails});
            // 
            // gvBillingDetails
            // 
            this.gvBillingDetails.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.gvBillingDetails.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvBillingDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMemberUserId,
            this.gcMemberName,
            this.gcBillDate,
            this.gcDescription,
            this.gcSpan,
            this.gcRate,
            this.gcQuantity,
            this.gcAmount,
            this.gcStatus,
            this.gcTransactionId,
            this.gcApprovalCode,
            this.gcCurrentNote});
            this.gvBillingDetails.GridControl = this.grBillingDetails;
            this.gvBillingDetails.Name = "gvBillingDetails";
            this.gvBillingDetails.OptionsBehavior.Editable = false;
            this.gvBillingDetails.OptionsPrint.UsePrintStyles = true;
            this.gvBillingDetails.OptionsView.EnableAppearanceEvenRow = true;
            this.gvBillingDetails.OptionsView.ShowFooter = true;
            this.gvBillingDetails.OptionsView.ShowGroupPanel = false;
            this.gvBillingDetails.OptionsView.ShowIndicator = false;
            // 
            // gcMemberUserId
            // 
            this.gcMemberUserId.Caption = "ID";
            this.gcMemberUserId.FieldName = "MemberUserId";
            this.gcMemberUserId.Name = "gcMemberUserId";
            this.gcMemberUserId.SummaryItem.DisplayFormat = "Lines: {0}";
            this.gcMemberUserId.SummaryItem.FieldName = "MemberUserId";
            this.gcMemberUserId.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gcMemberUserId.Visible = true;
            this.gcMemberUserId.VisibleIndex = 0;
            this.gcMemberUserId.Width = 50;
            // 
            // gcMemberName
            // 
            this.gcMemberName.Caption = "Member";
            this.gcMemberName.FieldName = "MemberName";
            this.gcMemberName.Name = "gcMemberName";
            this.gcMemberName.Visible = true;
            this.gcMemberName.VisibleIndex = 1;
            this.gcMemberName.Width = 140;
            // 
            // gcBillDate
            // 
            this.gcBillDate.Caption = "Bill Date";
            this.gcBillDate.DisplayFormat.FormatString = "d";
            this.gcBillDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcBillDate.FieldName = "BillDate";
            this.gcBillDate.Name = "gcBillDate";
            this.gcBillDate.Visible = true;
            this.gcBillDate.VisibleIndex = 2;
            this.gcBillDate.Width = 70;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "Description";
            this.gcDescription.FieldName = "Description";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 3;
            this.gcDescription.Width = 120;
            // 
            // gcSpan
            // 
            this.gcSpan.Caption = "Span";
            this.gcSpan.FieldName = "Span";
            this.gcSpan.Name = "gcSpan";
            this.gcSpan.Visible = true;
            this.gcSpan.VisibleIndex = 4;
            this.gcSpan.Width = 65;
            // 
            // gcRate
            // 
            this.gcRate.Caption = "Rate";
            this.gcRate.DisplayFormat.FormatString = "0.00";
            this.gcRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcRate.FieldName = "Rate";
            this.gcRate.Name = "gcRate";
            this.gcRate.Visible = true;
            this.gcRate.VisibleIndex = 5;
            this.gcRate.Width = 55;
            // 
            // gcQuantity
            // 
            this.gcQuantity.Caption = "Qty";
            this.gcQuantity.FieldName = "Quantity";
            this.gcQuantity.Name = "gcQuantity";
            this.gcQuantity.Visible = true;
            this.gcQuantity.VisibleIndex = 6;
            this.gcQuantity.Width = 35;
            // 
            // gcAmount
            // 
            this.gcAmount.Caption = "Amount";
            this.gcAmount.DisplayFormat.FormatString = "0.00";
            this.gcAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcAmount.FieldName = "Amount";
            this.gcAmount.Name = "gcAmount";
            this.gcAmount.SummaryItem.DisplayFormat = "Amount: {0:0.00}";
            this.gcAmount.SummaryItem.FieldName = "Amount";
            this.gcAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gcAmount.Visible = true;
            this.gcAmount.VisibleIndex = 7;
            this.gcAmount.Width = 65;
            // 
            // gcStatus
            // 
            this.gcStatus.Caption = "Status";
            this.gcStatus.FieldName = "Status";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.Visible = true;
            this.gcStatus.VisibleIndex = 8;
            this.gcStatus.Width = 60;
            // 
            // gcTransactionId
            // 
            this.gcTransactionId.Caption = "Transaction";
            this.gcTransactionId.FieldName = "TransactionId";
            this.gcTransactionId.Name = "gcTransactionId";
            this.gcTransactionId.Visible = true;
            this.gcTransactionId.VisibleIndex = 9;
            this.gcTransactionId.Width = 80;
            // 
            // gcApprovalCode
            // 
            this.gcApprovalCode.Caption = "Approval";
            this.gcApprovalCode.FieldName = "ApprovalCode";
            this.gcApprovalCode.Name = "gcApprovalCode";
            this.gcApprovalCode.Visible = true;
            this.gcApprovalCode.VisibleIndex = 10;
            this.gcApprovalCode.Width = 65;
            // 
            // gcCurrentNote
            // 
            this.gcCurrentNote.Caption = "Note";
            this.gcCurrentNote.FieldName = "CurrentNote";
            this.gcCurrentNote.Name = "gcCurrentNote";
            this.gcCurrentNote.Visible = true;
            this.gcCurrentNote.VisibleIndex = 11;
            this.gcCurrentNote.Width = 110;
            // 
            // PrintList
            // 
            this.PrintList.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.grBillingDetails;
            this.printableComponentLink1.Landscape = true;
            this.printableComponentLink1.Margins = new System.Drawing.Printing.Margins(60, 60, 76, 65);
            this.printableComponentLink1.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                            "",
                            "Billing Batch Detail",
                            ""}, new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold), DevExpress.XtraPrinting.BrickAlignment.Near), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                            "",
                            "[Page # of Pages #]",
                            "[Date Printed]"}, new System.Drawing.Font("Arial", 8.25F), DevExpress.XtraPrinting.BrickAlignment.Near));
            this.printableComponentLink1.PrintingSystem = this.PrintList;
            // 
            // frmBillingDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(940, 540);
            this.Controls.Add(this.grBillingDetails);
            this.Controls.Add(this.pnlControls);
            this.Controls.Add(this.pnlHeader);
            this.MinimizeBox = false;
            this.Name = "frmBillingDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Billing Batch Detail";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).EndInit();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grBillingDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillingDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void _ShowHeader()
        {
            // For example, with the "d" format the creation date appears as a short date, such as
            // "Sales batch of 3/4/2021, Open".
            lblBatch.Text = string.Format("{0} batch of {1:d}, {2}", _billingHeader.Type,
                _billingHeader.DateCreated, _billingHeader.Status);
            lblCounts.Text = string.Format("New: {0}  Pending: {1}  Rejected: {2}  Paid: {3}",
                _billingHeader.New, _billingHeader.Pending, _billingHeader.Rejected, _billingHeader.Paid);
            lblTotals.Text = string.Format("Total Amount: {0:0.00}  Total Paid: {1:0.00}",
                _billingHeader.TotalAmount, _billingHeader.TotalPaid);
        }

        /// <summary>
        /// Binds the lines of the chosen status; the filtered lists hold the same line objects.
        /// </summary>
        private void _ShowDetails()
        {
            BillingDetails details;
            // The indexes match the radio item values: 0 All, 1 New, 2 Pending, 3 Rejected, 4
            // Paid. Any other index, including no selection, falls to the full list.
            switch (rgStatus.SelectedIndex)
            {
                case 1: details = _billingDetails.NewBillingDetails; break;
                case 2: details = _billingDetails.PendingBillingDetails; break;
                case 3: details = _billingDetails.RejectedBillingDetails; break;
                case 4: details = _billingDetails.PaidBillingDetails; break;
                default: details = _billingDetails; break;
            }
            grBillingDetails.DataSource = details;
            // Both buttons depend only on the bound list being non-empty. Delete stays enabled
            // when the list holds non-New lines, and the status is checked on click.
            btnDelete.Enabled = details.Count > 0;
            btnPreview.Enabled = details.Count > 0;
        }

        private void rgStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _ShowDetails();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // GetRow yields no BillingDetail when no row is focused, for example on an empty grid,
            // so the null check guards that case.
            BillingDetail detail = gvBillingDetails.GetRow(gvBillingDetails.FocusedRowHandle) as BillingDetail;
            if (detail == null)
            {
                MessageBox.Show("No billing record selected to delete");
                return;
            }
            // Only a line that has not gone to the processor yet may leave the batch; the others
            // wait for, or already carry, the processor's answer.
            if (detail.Status != Shared.NewDetailStatus)
            {
                MessageBox.Show(string.Format("Only a billing record with status {0} can be deleted.", Shared.NewDetailStatus));
                return;
            }
            // Any answer other than Yes returns before the database or the lists are touched.
            if (MessageBox.Show(string.Format("Delete the bill of {0} for {1:0.00}?", detail.MemberName, detail.Amount),
                    "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                MISLib.DataLayer dataLayer = new MISLib.DataLayer(_connectionString);
                dataLayer.DeleteBillingDetail(detail);
                // The line leaves the in-memory list only after the database delete returns. If
                // the delete throws, the list and header are left as they were.
                _billingDetails.Remove(detail);

                // The counts and the paid total are recounted from the lines left in the database;
                // the batch amount loses the deleted line's amount.
                dataLayer.UpdateBillingHeaderById(_billingHeader.Id);
                // If the header is not found, the old counts and paid total stay on the object,
                // but the amount below is still reduced and written.
                BillingHeader stored = dataLayer.GetBillingHeaderById(_billingHeader.Id);
                if (stored != null)
                {
                    _billingHeader.New = stored.New;
                    _billingHeader.Pending = stored.Pending;
                    _billingHeader.Rejected = stored.Rejected;
                    _billingHeader.Paid = stored.Paid;
                    _billingHeader.TotalPaid = stored.TotalPaid;
                }
                // Example: a TotalAmount of 125.40 less a line of 20.15 gives 105.25. The result
                // is rounded to two places, with midpoint values rounded away from zero.
                _billingHeader.TotalAmount = Math.Round(_billingHeader.TotalAmount - detail.Amount, 2, MidpointRounding.AwayFromZero);
                // Persists the recounted values together with the reduced amount. This runs after
                // the recount so that the write carries the fresh counts.
                dataLayer.UpdateBillingHeader(_billingHeader);

                // Labels are refreshed first. The grid is then rebound, so the removed line
                // disappears and the button states follow the new count.
                _ShowHeader();
                _ShowDetails();
            }
            catch (Exception exp)
            {
                // The cursor is reset before the message box so the error is not shown under a
                // wait cursor. The finally block resets it again on every path.
                this.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnPreview_Click(object sender, System.EventArgs e)
        {
            // Builds the pages from the grid as it is now bound, so the preview holds only the
            // lines of the selected status. The pages are landscape and carry the batch title
            // header and the page/date footer.
            printableComponentLink1.CreateDocument();
            printableComponentLink1.ShowPreview();
        }
    }
}
