/*
 * The constructor loads the invoice's lines and the sales tax option, binds the lines to the grid,
 * and records each loaded line's stored quantity. Every cell edit, discount change and taxable
 * toggle reruns _CalculateTotals, which refreshes the shared _gross, _tax and _net fields and the
 * labels. Add Line and Delete Line change only the in-memory list; deleted stored lines wait in
 * _deletedItems. Save validates first, then writes the deletions, then each line as an update or
 * an insert depending on whether it has a recorded quantity, and last the header with the computed
 * totals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MISLib.Objects;

namespace MIS
{
    /// <summary>
    /// Edits the lines of one invoice, opened from FrmInvoices: a line's description, price,
    /// quantity and taxable flag can change, lines can be added, and lines not refunded can be
    /// removed. The invoice's gross, tax and net are worked out again the way the point of sale
    /// works them out (the discount comes off the non-taxable part unless Taxable is checked; tax is
    /// the Options sales tax on the taxable part). Save writes the lines and the header and sets
    /// UpdatedInvalid, so that FrmInvoices reloads its list and the member's balance.
    /// </summary>
    public class frmInvoiceEditor : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.LabelControl lblInvoice;
        private DevExpress.XtraEditors.LabelControl lblMember;
        private DevExpress.XtraGrid.GridControl grItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gcQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn gcTaxable;
        private DevExpress.XtraGrid.Columns.GridColumn gcRefunded;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkTaxable;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkRefunded;
        private DevExpress.XtraEditors.PanelControl pnlTotals;
        private DevExpress.XtraEditors.SimpleButton btnAddLine;
        private DevExpress.XtraEditors.SimpleButton btnDeleteLine;
        private DevExpress.XtraEditors.LabelControl lblDiscount;
        private DevExpress.XtraEditors.TextEdit TxtDiscount;
        private System.Windows.Forms.CheckBox ChkDiscountTaxable;
        private DevExpress.XtraEditors.LabelControl lblGross;
        private DevExpress.XtraEditors.LabelControl lblTax;
        private DevExpress.XtraEditors.LabelControl lblNet;
        private DevExpress.XtraEditors.LabelControl lblPaid;
        private DevExpress.XtraEditors.LabelControl lblBalance;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PurchaseHeader _invoice;
        private Member _member;
        private string _connectionString;
        private InvoiceItems _items;
        /// <summary>
        /// Stored lines the user removed; they are deleted from the database only when Save runs.
        /// </summary>
        private List<PurchaseDetail> _deletedItems = new List<PurchaseDetail>();
        /// <summary>
        /// Quantity as last stored, keyed by the line object. A line found here already has a
        /// database row, and a line added in this editor stays absent until Save writes it.
        /// </summary>
        private Dictionary<PurchaseDetail, int> _storedQuantities = new Dictionary<PurchaseDetail, int>();
        /// <summary>
        /// The Options sales tax as a percentage; _CalculateTotals divides it by 100.
        /// </summary>
        private double _salesTax;
        /// <summary>
        /// The last totals worked out by _CalculateTotals; Save writes these to the header.
        /// </summary>
        private double _gross;
        private double _tax;
        private double _net;
        private bool _updatedInvalid = false;

        public frmInvoiceEditor(PurchaseHeader invoice, Member member, string connectionString)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _invoice = invoice;
            _member = member;
            _connectionString = connectionString;

            MISLib.DataLayer dataLayer = new MISLib.DataLayer(_connectionString);
            MISLib.Company.DataLayer companyLayer = new MISLib.Company.DataLayer(_connectionString);
            // Loaded once; edits change these objects in place through the grid binding.
            _items = dataLayer.GetInvoiceItemsByPurchaseId(_invoice.PurchaseId);
            _salesTax = companyLayer.GetOption().SalesTax;
            // Snapshot taken before any edit, so Save can tell how far each quantity moved.
            for (int i = 0; i < _items.Count; i++)
                _storedQuantities[_items[i]] = _items[i].Quantity;

            // {1:d} shows the purchase date in the short date format of the current culture.
            lblInvoice.Text = string.Format("Invoice {0} of {1:d}", _invoice.PurchaseId, _invoice.PurchaseDate);
            if (_member != null)
                lblMember.Text = string.Format("{0} ({1})", _member.MemberFirstMiddleLast, _member.MemberNumber);
            else
                lblMember.Text = "Not a member";
            TxtDiscount.Text = _invoice.Discount.ToString("0.00");
            grItems.DataSource = _items;
            _CalculateTotals();
        }

        /// <summary>
        /// True once the edited invoice has been saved, so what the caller shows of it is stale.
        /// </summary>
        public bool UpdatedInvalid
        {
            get { return _updatedInvalid; }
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
            this.lblInvoice = new DevExpress.XtraEditors.LabelControl();
            this.lblMember = new DevExpress.XtraEditors.LabelControl();
            this.grItems = new DevExpress.XtraGrid.GridControl();
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTaxable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRefunded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChkTaxable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ChkRefunded = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pnlTotals = new DevExpress.XtraEditors.PanelControl();
            this.btnAddLine = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteLine = new DevExpress.XtraEditors.SimpleButton();
            this.lblDiscount = new DevExpress.XtraEditors.LabelControl();
            this.TxtDiscount = new DevExpress.XtraEditors.TextEdit();
            this.ChkDiscountTaxable = new System.Windows.Forms.CheckBox();
            this.lblGross = new DevExpress.XtraEditors.LabelControl();
            this.lblTax = new DevExpress.XtraEditors.LabelControl();
            this.lblNet = new DevExpress.XtraEditors.LabelControl();
            this.lblPaid = new DevExpress.XtraEditors.LabelControl();
            this.lblBalance = new DevExpress.XtraEditors.LabelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTaxable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRefunded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).BeginInit();
            this.pnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDiscount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblInvoice);
            this.pnlHeader.Controls.Add(this.lblMember);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(620, 52);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblInvoice
            // 
            this.lblInvoice.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblInvoice.Appearance.Options.UseFont = true;
            this.lblInvoice.Location = new System.Drawing.Point(8, 8);
            this.lblInvoice.Name = "lblInvoice";
            this.lblInvoice.Size = new System.Drawing.Size(400, 16);
            this.lblInvoice.TabIndex = 0;
            this.lblInvoice.Text = "Invoice";
            // 
            // lblMember
            // 
            this.lblMember.Location = new System.Drawing.Point(8, 30);
            this.lblMember.Name = "lblMember";
            this.lblMember.Size = new System.Drawing.Size(400, 13);
            this.lblMember.TabIndex = 1;
            this.lblMember.Text = "Member";
            // 
            // grItems
            // 
            this.grItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grItems.Location = new System.Drawing.Point(0, 52);
            this.grItems.MainView = this.gvItems;
            this.grItems.Name = "grItems";
            this.grItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ChkTaxable,
            this.ChkRefunded});
            this.grItems.Size = new System.Drawing.Size(620, 250);
            this.grItems.TabIndex = 1;
            this.grItems.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvItems});
            // 
            // gvItems
            // 
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDescription,
            this.gcPrice,
            this.gcQuantity,
            this.gcTaxable,
            this.gcRefunded});
            this.gvItems.GridControl = this.grItems;
            this.gvItems.Name = "gvItems";
            this.gvItems.OptionsCustomization.AllowSort = false;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.OptionsView.ShowIndicator = false;
            this.gvItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvItems_CellValueChanged);
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "Description";
            this.gcDescription.FieldName = "Description";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 0;
            this.gcDescription.Width = 260;
            // 
            // gcPrice
            // 
            this.gcPrice.Caption = "Price";
            this.gcPrice.DisplayFormat.FormatString = "0.00";
            this.gcPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcPrice.FieldName = "Price";
            this.gcPrice.Name = "gcPrice";
            this.gcPrice.Visible = true;
            this.gcPrice.VisibleIndex = 1;
            this.gcPrice.Width = 90;
            // 
            // gcQuantity
            // 
            this.gcQuantity.Caption = "Quantity";
            this.gcQuantity.FieldName = "Quantity";
            this.gcQuantity.Name = "gcQuantity";
            this.gcQuantity.Visible = true;
            this.gcQuantity.VisibleIndex = 2;
            this.gcQuantity.Width = 70;
            // 
            // gcTaxable
            // 
            this.gcTaxable.Caption = "Taxable";
            this.gcTaxable.ColumnEdit = this.ChkTaxable;
            this.gcTaxable.FieldName = "Taxable";
            this.gcTaxable.Name = "gcTaxable";
            this.gcTaxable.Visible = true;
            this.gcTaxable.VisibleIndex = 3;
            this.gcTaxable.Width = 60;
            // 
            // gcRefunded
            // 
            this.gcRefunded.Caption = "Refunded";
            this.gcRefunded.ColumnEdit = this.ChkRefunded;
            this.gcRefunded.FieldName = "Refunded";
            this.gcRefunded.Name = "gcRefunded";
            this.gcRefunded.OptionsColumn.AllowEdit = false;
            this.gcRefunded.Visible = true;
            this.gcRefunded.VisibleIndex = 4;
            this.gcRefunded.Width = 65;
            // 
            // ChkTaxable
            // 
            this.ChkTaxable.AutoHeight = false;
            this.ChkTaxable.Name = "ChkTaxable";
            // 
            // ChkRefunded
            // 
            this.ChkRefunded.AutoHeight = false;
            this.ChkRefunded.Name = "ChkRefunded";
            // 
            // pnlTotals
            // 
            this.pnlTotals.Controls.Add(this.btnAddLine);
            this.pnlTotals.Controls.Add(this.btnDeleteLine);
            this.pnlTotals.Controls.Add(this.lblDiscount);
            this.pnlTotals.Controls.Add(this.TxtDiscount);
            this.pnlTotals.Controls.Add(this.ChkDiscountTaxable);
            this.pnlTotals.Controls.Add(this.lblGross);
            this.pnlTotals.Controls.Add(this.lblTax);
            this.pnlTotals.Controls.Add(this.lblNet);
            this.pnlTotals.Controls.Add(this.lblPaid);
            this.pnlTotals.Controls.Add(this.lblBalance);
            this.pnlTotals.Controls.Add(this.btnSave);
            this.pnlTotals.Controls.Add(this.btnCancel);
            this.pnlTotals.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTotals.Location = new System.Drawing.Point(0, 302);
            this.pnlTotals.Name = "pnlTotals";
            this.pnlTotals.Size = new System.Drawing.Size(620, 128);
            this.pnlTotals.TabIndex = 2;
            // 
            // btnAddLine
            // 
            this.btnAddLine.Location = new System.Drawing.Point(8, 8);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(85, 23);
            this.btnAddLine.TabIndex = 0;
            this.btnAddLine.Text = "&Add Line";
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            // 
            // btnDeleteLine
            // 
            this.btnDeleteLine.Location = new System.Drawing.Point(99, 8);
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Size = new System.Drawing.Size(85, 23);
            this.btnDeleteLine.TabIndex = 1;
            this.btnDeleteLine.Text = "&Delete Line";
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Location = new System.Drawing.Point(8, 45);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(50, 13);
            this.lblDiscount.TabIndex = 2;
            this.lblDiscount.Text = "Discount";
            // 
            // TxtDiscount
            // 
            this.TxtDiscount.EditValue = "0.00";
            this.TxtDiscount.Location = new System.Drawing.Point(64, 42);
            this.TxtDiscount.Name = "TxtDiscount";
            this.TxtDiscount.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtDiscount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtDiscount.Size = new System.Drawing.Size(80, 20);
            this.TxtDiscount.TabIndex = 3;
            this.TxtDiscount.EditValueChanged += new System.EventHandler(this.TxtDiscount_EditValueChanged);
            // 
            // ChkDiscountTaxable
            // 
            this.ChkDiscountTaxable.AutoSize = true;
            this.ChkDiscountTaxable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChkDiscountTaxable.Location = new System.Drawing.Point(152, 44);
            this.ChkDiscountTaxable.Name = "ChkDiscountTaxable";
            this.ChkDiscountTaxable.Size = new System.Drawing.Size(61, 17);
            this.ChkDiscountTaxable.TabIndex = 4;
            this.ChkDiscountTaxable.Text = "Taxable";
            this.ChkDiscountTaxable.UseVisualStyleBackColor = true;
            this.ChkDiscountTaxable.CheckedChanged += new System.EventHandler(this.ChkDiscountTaxable_CheckedChanged);
            // 
            // lblGross
            // 
            this.lblGross.Location = new System.Drawing.Point(300, 10);
            this.lblGross.Name = "lblGross";
            this.lblGross.Size = new System.Drawing.Size(150, 13);
            this.lblGross.TabIndex = 5;
            this.lblGross.Text = "Gross: 0.00";
            // 
            // lblTax
            // 
            this.lblTax.Location = new System.Drawing.Point(300, 28);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(150, 13);
            this.lblTax.TabIndex = 6;
            this.lblTax.Text = "Tax: 0.00";
            // 
            // lblNet
            // 
            this.lblNet.Location = new System.Drawing.Point(300, 46);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(150, 13);
            this.lblNet.TabIndex = 7;
            this.lblNet.Text = "Net: 0.00";
            // 
            // lblPaid
            // 
            this.lblPaid.Location = new System.Drawing.Point(300, 64);
            this.lblPaid.Name = "lblPaid";
            this.lblPaid.Size = new System.Drawing.Size(150, 13);
            this.lblPaid.TabIndex = 8;
            this.lblPaid.Text = "Paid: 0.00";
            // 
            // lblBalance
            // 
            this.lblBalance.Location = new System.Drawing.Point(300, 82);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(150, 13);
            this.lblBalance.TabIndex = 9;
            this.lblBalance.Text = "Balance: 0.00";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(452, 96);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(533, 96);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "&Cancel";
            // 
            // frmInvoiceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, 430);
            this.Controls.Add(this.grItems);
            this.Controls.Add(this.pnlTotals);
            this.Controls.Add(this.pnlHeader);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInvoiceEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Invoice";
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTaxable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkRefunded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTotals)).EndInit();
            this.pnlTotals.ResumeLayout(false);
            this.pnlTotals.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtDiscount.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Works out gross, tax and net from the lines and the discount, as the point of sale does:
        /// with taxable lines of 100, non-taxable 20, a non-taxable discount of 10 and SalesTax 8,
        /// gross is 110.00, tax 8.00 and net 118.00. A discount that is not a number counts as 0.
        /// </summary>
        private void _CalculateTotals()
        {
            double discount;
            double.TryParse(TxtDiscount.Text, out discount);

            double taxable = _items.TaxableAmount;
            double nonTaxable = _items.NonTaxableAmount;
            // A taxable discount lowers the amount tax is charged on. With taxable lines of 100,
            // non-taxable 20, a discount of 10 checked Taxable and SalesTax 8: taxable becomes 90,
            // tax 7.20, gross 110.00 and net 117.20.
            if (ChkDiscountTaxable.Checked)
                taxable = taxable - discount;
            else
                nonTaxable = nonTaxable - discount;

            // Halves round away from zero rather than to even.
            _tax = Math.Round(taxable * (_salesTax / 100), 2, MidpointRounding.AwayFromZero);
            _gross = Math.Round(taxable + nonTaxable, 2, MidpointRounding.AwayFromZero);
            // Net is built from the already rounded gross and tax, so the three labels always add
            // up.
            _net = Math.Round(_gross + _tax, 2, MidpointRounding.AwayFromZero);

            lblGross.Text = string.Format("Gross: {0:0.00}", _gross);
            lblTax.Text = string.Format("Tax: {0:0.00}", _tax);
            lblNet.Text = string.Format("Net: {0:0.00}", _net);
            lblPaid.Text = string.Format("Paid: {0:0.00}", _invoice.Paid);
            // Balance goes negative when more was paid than the new net.
            lblBalance.Text = string.Format("Balance: {0:0.00}", _net - _invoice.Paid);
        }

        /// <summary>
        /// Fires once a cell value is committed to its line, so the totals follow price, quantity
        /// and taxable edits.
        /// </summary>
        private void gvItems_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            _CalculateTotals();
        }

        private void TxtDiscount_EditValueChanged(object sender, System.EventArgs e)
        {
            _CalculateTotals();
        }

        private void ChkDiscountTaxable_CheckedChanged(object sender, System.EventArgs e)
        {
            _CalculateTotals();
        }

        private void btnAddLine_Click(object sender, System.EventArgs e)
        {
            // Commits any open cell edit before the list changes under the grid.
            gvItems.CloseEditor();
            PurchaseDetail item = new PurchaseDetail();
            item.PurchaseId = _invoice.PurchaseId;
            item.Description = string.Empty;
            // A quantity of 1 lets the new line pass Save's quantity check without further edits.
            item.Quantity = 1;
            item.QuantityActual = 1;
            item.PurchaseDate = _invoice.PurchaseDate;
            item.UserInfo = _invoice.UserInfo;
            // The new line has no entry in _storedQuantities, so Save will insert it.
            _items.Add(item);
            grItems.RefreshDataSource();
            // The new line is last in the list, so this focuses it for typing.
            gvItems.FocusedRowHandle = _items.Count - 1;
            _CalculateTotals();
        }

        private void btnDeleteLine_Click(object sender, System.EventArgs e)
        {
            gvItems.CloseEditor();
            // GetRow gives null when no data row is focused, for example on an empty grid.
            PurchaseDetail item = gvItems.GetRow(gvItems.FocusedRowHandle) as PurchaseDetail;
            if (item == null)
            {
                MessageBox.Show("No line selected to delete");
                return;
            }
            // A refunded line stays: the refund and its receipt were made against it.
            if (item.Refunded)
            {
                MessageBox.Show("A refunded line cannot be deleted.");
                return;
            }
            if (MessageBox.Show(string.Format("Delete {0}?", item.Description), "Confirm",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // A line not saved yet has no row to delete.
            if (item.Id > 0)
                _deletedItems.Add(item);
            // Removed from the list but kept in _storedQuantities; Save only walks _items, so that
            // entry is never used.
            _items.Remove(item);
            grItems.RefreshDataSource();
            _CalculateTotals();
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Closing the editor and updating the row push the last typed value into its line, so
            // validation and totals see it.
            gvItems.CloseEditor();
            gvItems.UpdateCurrentRow();

            double discount;
            // _CalculateTotals treats bad text as 0, but Save refuses it, and it also refuses a
            // negative discount.
            if (!double.TryParse(TxtDiscount.Text, out discount) || discount < 0)
            {
                MessageBox.Show("The discount must be a number of 0 or more.");
                return;
            }
            for (int i = 0; i < _items.Count; i++)
            {
                // The null check runs before Trim, so a null description is rejected instead of
                // throwing; a description of only spaces is rejected too.
                if (string.IsNullOrEmpty(_items[i].Description) || _items[i].Description.Trim().Length == 0)
                {
                    MessageBox.Show("Every line needs a description.");
                    return;
                }
                // A quantity below 1 is accepted only on a stored line whose quantity was left
                // unchanged. A stored line at 0 that stays 0 passes; changing a line from 2 to 0,
                // or adding a new line at 0, fails.
                if (_items[i].Quantity < 1 && !(_storedQuantities.TryGetValue(_items[i], out int stored) && stored == _items[i].Quantity))
                {
                    MessageBox.Show(string.Format("The quantity of {0} must be at least 1.", _items[i].Description));
                    return;
                }
            }
            // Recomputed so the header gets totals for the discount just validated.
            _CalculateTotals();

            try
            {
                this.Cursor = Cursors.WaitCursor;
                MISLib.DataLayer dataLayer = new MISLib.DataLayer(_connectionString);

                for (int i = 0; i < _deletedItems.Count; i++)
                    dataLayer.DeleteInvoiceItem(_deletedItems[i]);
                // Cleared only after every delete succeeds.
                _deletedItems.Clear();

                for (int i = 0; i < _items.Count; i++)
                {
                    PurchaseDetail item = _items[i];
                    int storedQuantity;
                    // A line with a recorded quantity is updated. For example, QuantityActual 1
                    // with a stored quantity of 3 and a new quantity of 2 gives 0; with a new
                    // quantity of 1 it would give -1, clamped to 0.
                    if (_storedQuantities.TryGetValue(item, out storedQuantity))
                    {
                        // QuantityActual is what the customer still holds after refunds, so a
                        // changed quantity moves it by the same amount.
                        item.QuantityActual = Math.Max(0, item.QuantityActual + item.Quantity - storedQuantity);
                        dataLayer.UpdateInvoiceItem(item);
                    }
                    else
                    {
                        // A new line has had no refunds, so the customer holds all of it.
                        item.QuantityActual = item.Quantity;
                        dataLayer.InsertInvoiceItem(item);
                    }
                    // Refreshing the snapshot means that if a later step fails and Save is pressed
                    // again, this line is updated rather than inserted a second time, and its
                    // QuantityActual is not moved twice.
                    _storedQuantities[item] = item.Quantity;
                }

                _invoice.Discount = discount;
                _invoice.Gross = _gross;
                _invoice.Tax = _tax;
                _invoice.Net = _net;
                // The header is written after all lines, with the totals from the recompute above.
                dataLayer.UpdateInvoice(_invoice);

                // Set only once every write has succeeded; it tells FrmInvoices to reload.
                _updatedInvalid = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception exp)
            {
                // On any failure the form stays open with the user's edits, so Save can be pressed
                // again.
                this.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
