/*
 * Shows a list of settlements in a read-only grid, with a count and funded, rejected and overall
 * amount totals below it. The constructor shows the list it is handed. Search and Show All replace
 * that list with rows read through a DataLayer built from the form's connection string. Every load
 * goes through _ShowSettlements, which rebinds the grid, recomputes all three totals and updates
 * the labels. Preview prints whatever the grid currently shows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraPrinting;
using MISLib.Billing.ACHDirect;

namespace MIS
{
    /// <summary>
    /// The processor's settlements: the ones just downloaded (Tools > Download Settlements) or the
    /// ones stored in Settlements (Reports > Settlements), with their count and totals. Stored
    /// settlements can be narrowed to one member or one trace code.
    /// </summary>
    public class frmSettlements : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl pnlControls;
        private DevExpress.XtraEditors.LabelControl lblSearch;
        private DevExpress.XtraEditors.TextEdit txtSearch;
        private DevExpress.XtraEditors.RadioGroup rgSearchBy;
        private DevExpress.XtraEditors.SimpleButton btnSearch;
        private DevExpress.XtraEditors.SimpleButton btnShowAll;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl grSettlements;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSettlements;
        private DevExpress.XtraGrid.Columns.GridColumn gcResponseDate;
        private DevExpress.XtraGrid.Columns.GridColumn gcMemberId;
        private DevExpress.XtraGrid.Columns.GridColumn gcCustomerName;
        private DevExpress.XtraGrid.Columns.GridColumn gcResponseType;
        private DevExpress.XtraGrid.Columns.GridColumn gcResponseCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcResponseDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcTraceCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcAuthorizationCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcCheckingSavings;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotalAmount;
        private DevExpress.XtraEditors.PanelControl pnlTotals;
        private DevExpress.XtraEditors.LabelControl lblCount;
        private DevExpress.XtraEditors.LabelControl lblFunded;
        private DevExpress.XtraEditors.LabelControl lblRejected;
        private DevExpress.XtraEditors.LabelControl lblTotal;
        private DevExpress.XtraPrinting.PrintingSystem PrintList;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list the grid is bound to. Each load replaces it, and after _ShowSettlements it is
        /// never null.
        /// </summary>
        private List<Settlement> _settlements;
        private AdsConnection _connection;
        /// <summary>
        /// These three totals are reset and summed again on every load, so they always match the
        /// list on screen.
        /// </summary>
        private double _fundedTotal;
        private double _rejectedTotal;
        private double _total;

        public frmSettlements(List<Settlement> settlements, AdsConnection connection)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Selecting the first choice makes a new search look up a member ID unless the user
            // picks Trace Code.
            rgSearchBy.SelectedIndex = 0;
            _connection = connection;
            // Passing null shows an empty grid, zero totals and a disabled Preview button.
            _ShowSettlements(settlements);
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
            this.lblSearch = new DevExpress.XtraEditors.LabelControl();
            this.txtSearch = new DevExpress.XtraEditors.TextEdit();
            this.rgSearchBy = new DevExpress.XtraEditors.RadioGroup();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnShowAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.grSettlements = new DevExpress.XtraGrid.GridControl();
            this.gvSettlements = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcResponseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMemberId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcResponseType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcResponseCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcResponseDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTraceCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAuthorizationCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCheckingSavings = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlTotals = new DevExpress.XtraEditors.PanelControl();
            this.lblCount = new DevExpress.XtraEditors.LabelControl();
            this.lblFunded = new DevExpress.XtraEditors.LabelControl();
            this.lblRejected = new DevExpress.XtraEditors.LabelControl();
            this.lblTotal = new DevExpress.XtraEditors.LabelControl();
            this.PrintList = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).BeginInit();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSearchBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grSettlements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSettlements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).BeginInit();
            this.pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.lblSearch);
            this.pnlControls.Controls.Add(this.txtSearch);
            this.pnlControls.Controls.Add(this.rgSearchBy);
            this.pnlControls.Controls.Add(this.btnSearch);
            this.pnlControls.Controls.Add(this.btnShowAll);
            this.pnlControls.Controls.Add(this.btnPreview);
            this.pnlControls.Controls.Add(this.btnClose);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlControls.Location = new System.Drawing.Point(0, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(900, 42);
            this.pnlControls.TabIndex = 0;
            // 
            // lblSearch
            // 
            this.lblSearch.Location = new System.Drawing.Point(8, 13);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(40, 13);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.Text = "Search";
            // 
            // txtSearch
            // 
            this.txtSearch.EditValue = "";
            this.txtSearch.Location = new System.Drawing.Point(52, 10);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(140, 20);
            this.txtSearch.TabIndex = 1;
            // 
            // rgSearchBy
            // 
            this.rgSearchBy.Location = new System.Drawing.Point(198, 7);
            this.rgSearchBy.Name = "rgSearchBy";
            this.rgSearchBy.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Member ID"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Trace Code")});
            this.rgSearchBy.Size = new System.Drawing.Size(190, 26);
            this.rgSearchBy.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(396, 8);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "&Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnShowAll
            // 
            this.btnShowAll.Location = new System.Drawing.Point(477, 8);
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.Size = new System.Drawing.Size(75, 23);
            this.btnShowAll.TabIndex = 4;
            this.btnShowAll.Text = "Show &All";
            this.btnShowAll.Click += new System.EventHandler(this.btnShowAll_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Location = new System.Drawing.Point(736, 8);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 5;
            this.btnPreview.Text = "&Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(817, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            // 
            // grSettlements
            // 
            this.grSettlements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grSettlements.Location = new System.Drawing.Point(0, 42);
            this.grSettlements.MainView = this.gvSettlements;
            this.grSettlements.Name = "grSettlements";
            this.grSettlements.Size = new System.Drawing.Size(900, 436);
            this.grSettlements.TabIndex = 1;
            this.grSettlements.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSettlements});
            // 
            // gvSettlements
            // 
            this.gvSettlements.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.gvSettlements.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvSettlements.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcResponseDate,
            this.gcMemberId,
            this.gcCustomerName,
            this.gcResponseType,
            this.gcResponseCode,
            this.gcResponseDescription,
            this.gcTraceCode,
            this.gcAuthorizationCode,
            this.gcCheckingSavings,
            this.gcTotalAmount});
            this.gvSettlements.GridControl = this.grSettlements;
            this.gvSettlements.Name = "gvSettlements";
            this.gvSettlements.OptionsBehavior.Editable = false;
            this.gvSettlements.OptionsPrint.UsePrintStyles = true;
            this.gvSettlements.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSettlements.OptionsView.ShowGroupPanel = false;
            this.gvSettlements.OptionsView.ShowIndicator = false;
            // 
            // gcResponseDate
            // 
            this.gcResponseDate.Caption = "Date";
            this.gcResponseDate.DisplayFormat.FormatString = "d";
            this.gcResponseDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcResponseDate.FieldName = "ResponseDate";
            this.gcResponseDate.Name = "gcResponseDate";
            this.gcResponseDate.Visible = true;
            this.gcResponseDate.VisibleIndex = 0;
            this.gcResponseDate.Width = 75;
            // 
            // gcMemberId
            // 
            this.gcMemberId.Caption = "Member";
            this.gcMemberId.FieldName = "ExternalCustomerId";
            this.gcMemberId.Name = "gcMemberId";
            this.gcMemberId.Visible = true;
            this.gcMemberId.VisibleIndex = 1;
            this.gcMemberId.Width = 60;
            // 
            // gcCustomerName
            // 
            this.gcCustomerName.Caption = "Customer";
            this.gcCustomerName.FieldName = "CustomerName";
            this.gcCustomerName.Name = "gcCustomerName";
            this.gcCustomerName.Visible = true;
            this.gcCustomerName.VisibleIndex = 2;
            this.gcCustomerName.Width = 140;
            // 
            // gcResponseType
            // 
            this.gcResponseType.Caption = "Type";
            this.gcResponseType.FieldName = "ResponseType";
            this.gcResponseType.Name = "gcResponseType";
            this.gcResponseType.Visible = true;
            this.gcResponseType.VisibleIndex = 3;
            this.gcResponseType.Width = 40;
            // 
            // gcResponseCode
            // 
            this.gcResponseCode.Caption = "Code";
            this.gcResponseCode.FieldName = "ResponseCode";
            this.gcResponseCode.Name = "gcResponseCode";
            this.gcResponseCode.Visible = true;
            this.gcResponseCode.VisibleIndex = 4;
            this.gcResponseCode.Width = 45;
            // 
            // gcResponseDescription
            // 
            this.gcResponseDescription.Caption = "Description";
            this.gcResponseDescription.FieldName = "ResponseDescription";
            this.gcResponseDescription.Name = "gcResponseDescription";
            this.gcResponseDescription.Visible = true;
            this.gcResponseDescription.VisibleIndex = 5;
            this.gcResponseDescription.Width = 160;
            // 
            // gcTraceCode
            // 
            this.gcTraceCode.Caption = "Trace";
            this.gcTraceCode.FieldName = "TraceCode";
            this.gcTraceCode.Name = "gcTraceCode";
            this.gcTraceCode.Visible = true;
            this.gcTraceCode.VisibleIndex = 6;
            this.gcTraceCode.Width = 110;
            // 
            // gcAuthorizationCode
            // 
            this.gcAuthorizationCode.Caption = "Authorization";
            this.gcAuthorizationCode.FieldName = "AuthorizationCode";
            this.gcAuthorizationCode.Name = "gcAuthorizationCode";
            this.gcAuthorizationCode.Visible = true;
            this.gcAuthorizationCode.VisibleIndex = 7;
            this.gcAuthorizationCode.Width = 80;
            // 
            // gcCheckingSavings
            // 
            this.gcCheckingSavings.Caption = "Account";
            this.gcCheckingSavings.FieldName = "CheckingSavings";
            this.gcCheckingSavings.Name = "gcCheckingSavings";
            this.gcCheckingSavings.Visible = true;
            this.gcCheckingSavings.VisibleIndex = 8;
            this.gcCheckingSavings.Width = 60;
            // 
            // gcTotalAmount
            // 
            this.gcTotalAmount.Caption = "Amount";
            this.gcTotalAmount.FieldName = "TotalAmount";
            this.gcTotalAmount.Name = "gcTotalAmount";
            this.gcTotalAmount.Visible = true;
            this.gcTotalAmount.VisibleIndex = 9;
            this.gcTotalAmount.Width = 70;
            // 
            // pnlTotals
            // 
            this.pnlTotals.Controls.Add(this.lblCount);
            this.pnlTotals.Controls.Add(this.lblFunded);
            this.pnlTotals.Controls.Add(this.lblRejected);
            this.pnlTotals.Controls.Add(this.lblTotal);
            this.pnlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotals.Location = new System.Drawing.Point(0, 478);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(900, 32);
            this.pnlTotals.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(8, 9);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(160, 13);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "Settlements: 0";
            // 
            // lblFunded
            // 
            this.lblFunded.Location = new System.Drawing.Point(180, 9);
            this.lblFunded.Name = "lblFunded";
            this.lblFunded.Size = new System.Drawing.Size(200, 13);
            this.lblFunded.TabIndex = 1;
            this.lblFunded.Text = "Funded: 0.00";
            // 
            // lblRejected
            // 
            this.lblRejected.Location = new System.Drawing.Point(390, 9);
            this.lblRejected.Name = "lblRejected";
            this.lblRejected.Size = new System.Drawing.Size(200, 13);
            this.lblRejected.TabIndex = 2;
            this.lblRejected.Text = "Rejected: 0.00";
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(600, 9);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(200, 13);
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = "Total: 0.00";
            // 
            // PrintList
            // 
            this.PrintList.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.grSettlements;
            this.printableComponentLink1.Landscape = true;
            this.printableComponentLink1.Margins = new System.Drawing.Printing.Margins(60, 60, 76, 65);
            this.printableComponentLink1.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                            "",
                            "Settlements",
                            ""}, new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold), DevExpress.XtraPrinting.BrickAlignment.Near), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                            "",
                            "[Page # of Pages #]",
                            "[Date Printed]"}, new System.Drawing.Font("Arial", 8.25F), DevExpress.XtraPrinting.BrickAlignment.Near));
            this.printableComponentLink1.PrintingSystem = this.PrintList;
            // 
            // frmSettlements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(900, 510);
            this.Controls.Add(this.grSettlements);
            this.Controls.Add(this.pnlTotals);
            this.Controls.Add(this.pnlControls);
            this.MinimizeBox = false;
            this.Name = "frmSettlements";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settlements";
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).EndInit();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgSearchBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grSettlements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSettlements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Binds the list and works out its totals. Amounts are the processor's text; one that does
        /// not parse counts as 0, as InsertSettleMent stores it.
        /// </summary>
        private void _ShowSettlements(List<Settlement> settlements)
        {
            // A null list becomes an empty one, so the grid binding and the Count reads below
            // still work.
            _settlements = settlements ?? new List<Settlement>();
            grSettlements.DataSource = _settlements;

            _fundedTotal = 0;
            _rejectedTotal = 0;
            _total = 0;
            for (int i = 0; i < _settlements.Count; i++)
            {
                double amount;
                // TryParse sets amount to 0 when the text does not parse, so a bad amount adds
                // nothing to any total. Parsing uses the current culture.
                double.TryParse(_settlements[i].TotalAmount, out amount);
                _total += amount;
                // Any other response type adds only to _total, so Funded plus Rejected can be less
                // than Total. For example, a funded 10.00, a rejected 2.50 and a row of another
                // type at 1.25 give Funded 10.00, Rejected 2.50 and Total 13.75.
                if (_settlements[i].ResponseType == ResponseCode.ResponseTypeFunded)
                    _fundedTotal += amount;
                else if (_settlements[i].ResponseType == ResponseCode.ResponseTypeRejected ||
                         _settlements[i].ResponseType == ResponseCode.ResponseTypeUncollectible)
                    _rejectedTotal += amount;
            }
            // Rounding happens once, after summing, so double addition error stays out of the
            // labels; for example 0.1 + 0.2 sums to 0.30000000000000004 and shows as 0.30. A
            // midpoint rounds away from zero rather than to even.
            _fundedTotal = Math.Round(_fundedTotal, 2, MidpointRounding.AwayFromZero);
            _rejectedTotal = Math.Round(_rejectedTotal, 2, MidpointRounding.AwayFromZero);
            _total = Math.Round(_total, 2, MidpointRounding.AwayFromZero);

            lblCount.Text = string.Format("Settlements: {0}", _settlements.Count);
            lblFunded.Text = string.Format("Funded: {0:0.00}", _fundedTotal);
            lblRejected.Text = string.Format("Rejected: {0:0.00}", _rejectedTotal);
            lblTotal.Text = string.Format("Total: {0:0.00}", _total);
            // Preview is enabled only when there are rows to print.
            btnPreview.Enabled = _settlements.Count > 0;
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Surrounding spaces are trimmed, so input made only of spaces counts as empty.
            string search = txtSearch.Text.Trim();
            if (search.Length == 0)
            {
                MessageBox.Show("Enter a member ID or a trace code to search for.");
                return;
            }

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // A new DataLayer is built for each search from the connection string alone.
                MISLib.Billing.ACHDirect.DataLayer dataLayer = new MISLib.Billing.ACHDirect.DataLayer(_connection.ConnectionString);
                // Trace Code is the second choice; anything else searches by member.
                if (rgSearchBy.SelectedIndex == 1)
                    _ShowSettlements(dataLayer.GetSettlementsByTrace(search));
                else
                {
                    int memberId;
                    // Member IDs must parse as an int. Otherwise the search stops before any query
                    // and the grid keeps its current list.
                    if (!int.TryParse(search, out memberId))
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("The member ID must be a number.");
                        return;
                    }
                    _ShowSettlements(dataLayer.GetSettlementsByMember(memberId));
                }
            }
            catch (Exception exp)
            {
                // If the query throws, _ShowSettlements is not reached, so the grid and totals
                // keep the list shown before.
                this.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void btnShowAll_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Loads every stored settlement and replaces any member or trace filter shown
                // before.
                MISLib.Billing.ACHDirect.DataLayer dataLayer = new MISLib.Billing.ACHDirect.DataLayer(_connection.ConnectionString);
                _ShowSettlements(dataLayer.GetSettlements());
            }
            catch (Exception exp)
            {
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
            // The document is built from the grid's current rows each time, so the preview
            // reflects the latest search. The link prints landscape, with a Settlements title and
            // page numbers.
            printableComponentLink1.CreateDocument();
            printableComponentLink1.ShowPreview();
        }
    }
}
