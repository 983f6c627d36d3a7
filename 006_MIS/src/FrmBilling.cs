/*
 * Shows billing batch headers in a grid and lets the user create, open, delete and print batches,
 * and import settlement results fetched over FTP. The constructor binds a List of BillingHeader to
 * the grid. The new-batch and delete handlers then get that same list through
 * _GetCurrentBillingHeaders, change it in place and call RefreshDataSource instead of re-reading
 * the database. _LoadSettings runs once at construction and stores the options and response codes
 * that response processing later needs. For each settlement not seen before, _ProcessResponseNow
 * matches a billing detail and applies the result: funded payments get accounting and membership
 * changes, rejected ones get a reason. It then stores the settlement, updates the affected headers
 * and reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using MISLib.Billing.ACHDirect;
using MISLib.Objects;

namespace MIS
{
    /// <summary>
    /// Modal-style form that owns the batch grid. Every database access goes through a data layer
    /// built from the connection string given at construction.
    /// </summary>
    public class FrmBilling : System.Windows.Forms.Form
    {
        private DevExpress.XtraEditors.PanelControl pnlControls;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnResponse;
        private DevExpress.XtraGrid.GridControl grBillingBatches;
        private DevExpress.XtraGrid.Views.Grid.GridView gvBillingBatches;
        private DevExpress.XtraGrid.Columns.GridColumn gcType;
        private DevExpress.XtraGrid.Columns.GridColumn gcPending;
        private DevExpress.XtraGrid.Columns.GridColumn gcRejected;
        private DevExpress.XtraGrid.Columns.GridColumn gcPaid;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotalAmount;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotalPaid;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcNew;
        private DevExpress.XtraEditors.SimpleButton btnDeleteBatch;
        private DevExpress.XtraGrid.Columns.GridColumn gcTotal;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private DevExpress.XtraPrinting.PrintingSystem PrintList;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraGrid.Columns.GridColumn gcCreateDate;
        /// <summary>
        /// Passed to every data layer and child form created here, so it must be set before either
        /// load method runs.
        /// </summary>
        private string _connectionString;
        /// <summary>
        /// Filled by _LoadSettings and read by _ProcessResponseNow for the FTP host, user name and
        /// password. It stays null until _LoadSettings has run.
        /// </summary>
        private MISLib.Objects.Option _currentOptions;
        /// <summary>
        /// Loaded once at construction and used only to look up reject reasons; the funded path
        /// reads a fresh list from the database for each settlement.
        /// </summary>
        private MISLib.Billing.ACHDirect.ResponseCodes _responseCodes;

        public FrmBilling(string connectionString)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Assigned after InitializeComponent so the grid exists when _LoadBatchHeaders binds
            // to it, and before both loads, which build data layers from it. An exception in
            // either load is not caught here and leaves the form unconstructed.
            _connectionString = connectionString;
            this._LoadBatchHeaders();
            this._LoadSettings();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The printing system and link were created inside the components container, so
            // disposing it also releases them.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBilling));
            this.pnlControls = new DevExpress.XtraEditors.PanelControl();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteBatch = new DevExpress.XtraEditors.SimpleButton();
            this.btnResponse = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.grBillingBatches = new DevExpress.XtraGrid.GridControl();
            this.gvBillingBatches = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCreateDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNew = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPending = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcRejected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotalAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTotalPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PrintList = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).BeginInit();
            this.pnlControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grBillingBatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillingBatches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnPreview);
            this.pnlControls.Controls.Add(this.btnDeleteBatch);
            this.pnlControls.Controls.Add(this.btnResponse);
            this.pnlControls.Controls.Add(this.btnNew);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlControls.Location = new System.Drawing.Point(0, 0);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(88, 545);
            this.pnlControls.TabIndex = 0;
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreview.Location = new System.Drawing.Point(7, 514);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(75, 23);
            this.btnPreview.TabIndex = 3;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnDeleteBatch
            // 
            this.btnDeleteBatch.Location = new System.Drawing.Point(7, 42);
            this.btnDeleteBatch.Name = "btnDeleteBatch";
            this.btnDeleteBatch.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteBatch.TabIndex = 2;
            this.btnDeleteBatch.Text = "Delete";
            this.btnDeleteBatch.Click += new System.EventHandler(this.btnDeleteBatch_Click);
            // 
            // btnResponse
            // 
            this.btnResponse.Appearance.Options.UseTextOptions = true;
            this.btnResponse.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnResponse.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnResponse.Location = new System.Drawing.Point(7, 74);
            this.btnResponse.Name = "btnResponse";
            this.btnResponse.Size = new System.Drawing.Size(75, 70);
            this.btnResponse.TabIndex = 1;
            this.btnResponse.Text = "&Download And Process Response Files";
            this.btnResponse.Click += new System.EventHandler(this.btnResponse_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(7, 10);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New Batch";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // grBillingBatches
            // 
            this.grBillingBatches.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // grBillingBatches.EmbeddedNavigator
            // 
            this.grBillingBatches.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grBillingBatches.EmbeddedNavigator.Buttons.First.Visible = false;
            this.grBillingBatches.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.grBillingBatches.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.grBillingBatches.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.grBillingBatches.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.grBillingBatches.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.grBillingBatches.EmbeddedNavigator.Name = "";
            this.grBillingBatches.Location = new System.Drawing.Point(88, 0);
            this.grBillingBatches.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.grBillingBatches.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grBillingBatches.LookAndFeel.UseWindowsXPTheme = true;
            this.grBillingBatches.MainView = this.gvBillingBatches;
            this.grBillingBatches.Name = "grBillingBatches";
            this.grBillingBatches.Size = new System.Drawing.Size(737, 545);
            this.grBillingBatches.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.Color.Red, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Red, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.grBillingBatches.TabIndex = 2;
            this.grBillingBatches.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBillingBatches});
            // 
            // gvBillingBatches
            // 
            this.gvBillingBatches.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.gvBillingBatches.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.gvBillingBatches.Appearance.Empty.Options.UseBackColor = true;
            this.gvBillingBatches.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.gvBillingBatches.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.gvBillingBatches.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gvBillingBatches.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvBillingBatches.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.gvBillingBatches.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.gvBillingBatches.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gvBillingBatches.Appearance.OddRow.Options.UseBackColor = true;
            this.gvBillingBatches.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCreateDate,
            this.gcType,
            this.gcNew,
            this.gcPending,
            this.gcRejected,
            this.gcPaid,
            this.gcTotal,
            this.gcTotalAmount,
            this.gcTotalPaid,
            this.gcStatus});
            this.gvBillingBatches.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvBillingBatches.GridControl = this.grBillingBatches;
            this.gvBillingBatches.Name = "gvBillingBatches";
            this.gvBillingBatches.OptionsBehavior.Editable = false;
            this.gvBillingBatches.OptionsPrint.UsePrintStyles = true;
            this.gvBillingBatches.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvBillingBatches.OptionsView.ColumnAutoWidth = false;
            this.gvBillingBatches.OptionsView.EnableAppearanceEvenRow = true;
            this.gvBillingBatches.OptionsView.EnableAppearanceOddRow = true;
            this.gvBillingBatches.OptionsView.ShowDetailButtons = false;
            this.gvBillingBatches.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvBillingBatches.OptionsView.ShowFooter = true;
            this.gvBillingBatches.OptionsView.ShowHorzLines = false;
            this.gvBillingBatches.OptionsView.ShowIndicator = false;
            this.gvBillingBatches.OptionsView.ShowVertLines = false;
            this.gvBillingBatches.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.gvBillingBatches.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap)), false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvBillingBatches.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment)), false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.gvBillingBatches.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment)), true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.gvBillingBatches.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment)), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.gvBillingBatches.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.gvBillingBatches.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment)), false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvBillingBatches.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment)), true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvBillingBatches.DoubleClick += new System.EventHandler(this.gvBillingBatches_DoubleClick);
            // 
            // gcCreateDate
            // 
            this.gcCreateDate.Caption = "Date";
            this.gcCreateDate.DisplayFormat.FormatString = "d";
            this.gcCreateDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcCreateDate.FieldName = "DateCreated";
            this.gcCreateDate.Name = "gcCreateDate";
            this.gcCreateDate.Visible = true;
            this.gcCreateDate.VisibleIndex = 0;
            // 
            // gcType
            // 
            this.gcType.Caption = "Type";
            this.gcType.FieldName = "Type";
            this.gcType.Name = "gcType";
            this.gcType.Visible = true;
            this.gcType.VisibleIndex = 1;
            this.gcType.Width = 86;
            // 
            // gcNew
            // 
            this.gcNew.AppearanceHeader.BackColor = System.Drawing.Color.PaleGreen;
            this.gcNew.AppearanceHeader.BackColor2 = System.Drawing.Color.PaleGreen;
            this.gcNew.AppearanceHeader.Options.UseBackColor = true;
            this.gcNew.Caption = "New";
            this.gcNew.FieldName = "New";
            this.gcNew.Name = "gcNew";
            this.gcNew.Visible = true;
            this.gcNew.VisibleIndex = 2;
            this.gcNew.Width = 52;
            // 
            // gcPending
            // 
            this.gcPending.Caption = "Pending";
            this.gcPending.FieldName = "Pending";
            this.gcPending.Name = "gcPending";
            this.gcPending.Visible = true;
            this.gcPending.VisibleIndex = 3;
            this.gcPending.Width = 56;
            // 
            // gcRejected
            // 
            this.gcRejected.Caption = "Rejected";
            this.gcRejected.FieldName = "Rejected";
            this.gcRejected.Name = "gcRejected";
            this.gcRejected.Visible = true;
            this.gcRejected.VisibleIndex = 4;
            this.gcRejected.Width = 62;
            // 
            // gcPaid
            // 
            this.gcPaid.Caption = "Paid";
            this.gcPaid.FieldName = "Paid";
            this.gcPaid.Name = "gcPaid";
            this.gcPaid.Visible = true;
            this.gcPaid.VisibleIndex = 5;
            this.gcPaid.Width = 55;
            // 
            // gcTotal
            // 
            this.gcTotal.Caption = "Total";
            this.gcTotal.FieldName = "TotalDetail";
            this.gcTotal.Name = "gcTotal";
            this.gcTotal.Visible = true;
            this.gcTotal.VisibleIndex = 9;
            // 
            // gcTotalAmount
            // 
            this.gcTotalAmount.Caption = "Total Amount";
            this.gcTotalAmount.DisplayFormat.FormatString = "0.00";
            this.gcTotalAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcTotalAmount.FieldName = "TotalAmount";
            this.gcTotalAmount.Name = "gcTotalAmount";
            this.gcTotalAmount.Visible = true;
            this.gcTotalAmount.VisibleIndex = 6;
            this.gcTotalAmount.Width = 86;
            // 
            // gcTotalPaid
            // 
            this.gcTotalPaid.Caption = "Total Paid";
            this.gcTotalPaid.DisplayFormat.FormatString = "0.00";
            this.gcTotalPaid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcTotalPaid.FieldName = "TotalPaid";
            this.gcTotalPaid.Name = "gcTotalPaid";
            this.gcTotalPaid.Visible = true;
            this.gcTotalPaid.VisibleIndex = 7;
            this.gcTotalPaid.Width = 92;
            // 
            // gcStatus
            // 
            this.gcStatus.Caption = "Status";
            this.gcStatus.FieldName = "Status";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.Visible = true;
            this.gcStatus.VisibleIndex = 8;
            // 
            // PrintList
            // 
            this.PrintList.ContinuousPageNumbering = true;
            this.PrintList.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.grBillingBatches;
            this.printableComponentLink1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageStream")));
            this.printableComponentLink1.Landscape = true;
            this.printableComponentLink1.Margins = new System.Drawing.Printing.Margins(100, 100, 76, 65);
            this.printableComponentLink1.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                            "",
                            "Billing Batches",
                            ""}, new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold), DevExpress.XtraPrinting.BrickAlignment.Near), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                            "",
                            "[Page # of Pages #]",
                            "[Date Printed]"}, new System.Drawing.Font("Arial", 8.25F), DevExpress.XtraPrinting.BrickAlignment.Near));
            this.printableComponentLink1.PrintingSystem = this.PrintList;
            // 
            // FrmBilling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 545);
            this.Controls.Add(this.grBillingBatches);
            this.Controls.Add(this.pnlControls);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBilling";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Billing Batches";
            ((System.ComponentModel.ISupportInitialize)(this.pnlControls)).EndInit();
            this.pnlControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grBillingBatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBillingBatches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Opens the new-batch dialog. On OK, it appends whatever headers the dialog produced to
        /// the bound list instead of reloading from the database. Either header may be null when
        /// that payment type produced no batch.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            frmNewBillingBatch frmNewBillingBatch = 
                new frmNewBillingBatch(_connectionString);
            if (frmNewBillingBatch.ShowDialog() == DialogResult.OK)
            {
                // Fetched before the additions. It throws InvalidOperationException if the grid is
                // not bound to a List, and this handler does not catch that.
                var billingHeaders = _GetCurrentBillingHeaders();
                if (frmNewBillingBatch.CreditCardHeader != null)
                    billingHeaders.Add(frmNewBillingBatch.CreditCardHeader);
                if (frmNewBillingBatch.CheckingHeader != null)
                    billingHeaders.Add(frmNewBillingBatch.CheckingHeader);
                // Needed because adding to a plain List raises no change notification, so the grid
                // would otherwise keep showing the old rows.
                grBillingBatches.RefreshDataSource();
            }
            // Disposed whatever the dialog result, since ShowDialog does not dispose the form on
            // close.
            frmNewBillingBatch.Dispose();
        }

        /// <summary>
        /// Replaces the grid's data source with a newly queried list. Any list reference obtained
        /// earlier no longer matches what the grid shows, so callers must re-fetch through
        /// _GetCurrentBillingHeaders after a reload.
        /// </summary>
        private void _LoadBatchHeaders()
        {
            MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
            List<MISLib.Objects.BillingHeader> batchSet = dl.GetBillingHeaders();
            grBillingBatches.DataSource = batchSet;
        }

        /// <summary>
        /// Returns the exact list instance bound to the grid, so callers that change it also change
        /// what the grid shows. The as cast yields null for a null or differently typed data
        /// source, and that case is turned into an exception.
        /// </summary>
        private List<MISLib.Objects.BillingHeader> _GetCurrentBillingHeaders()
        {
            List<MISLib.Objects.BillingHeader> output = grBillingBatches.DataSource as List<MISLib.Objects.BillingHeader>;
            if (output == null) 
                throw new InvalidOperationException("Bill Headers from grid is empty.");
            return output;
        }

        /// <summary>
        /// Opens the detail form for the focused batch. The cursor is reset in every branch before
        /// a modal dialog or message box appears, so the user never sees the wait cursor over them;
        /// finally resets it again after any path.
        /// </summary>
        private void gvBillingBatches_DoubleClick(object sender, System.EventArgs e)
        {
          try
          {
            // The as cast leaves billHeader null when the focused row is not a BillingHeader,
            // which falls through to the No batch selected message.
            MISLib.Objects.BillingHeader billHeader = 
                gvBillingBatches.GetRow(gvBillingBatches.FocusedRowHandle) as MISLib.Objects.BillingHeader;
            
              this.Cursor = Cursors.WaitCursor;
            
              if(billHeader != null)
              {
                MISLib.DataLayer dl  = new MISLib.DataLayer(_connectionString);
                BillingDetails billingDetails = dl.GetBillingDetailsByHeader(billHeader.Id);               
                
                // An empty batch shows a message instead of opening an empty detail form.
                if (billingDetails.Count > 0)
                {                  
                  frmBillingDetail frmBillDetail = 
                      new frmBillingDetail(billingDetails, billHeader,_connectionString);
                  this.Cursor = Cursors.Default;

                  // The detail form is modal. After it closes, RefreshDataSource redraws the grid
                  // from the in-memory list; it does not re-query the database.
                  frmBillDetail.ShowDialog();
                  frmBillDetail.Dispose();
                  //refresh
                  grBillingBatches.RefreshDataSource();
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("No Record Exist For the selected batch");
                }
              }
              else
              {
                  this.Cursor = Cursors.Default;
                  MessageBox.Show("No batch selected");
              }
          }
          catch(Exception exp)
          {
              this.Cursor = Cursors.Default;
              MessageBox.Show(exp.Message,
                  "Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
          }
          finally
          {
              this.Cursor = Cursors.Default;
          }
        }

        /// <summary>
        /// Deletes the focused batch only when it has no detail records (TotalDetail is 0) and the
        /// user confirms. The row is deleted in the database first and removed from the list
        /// afterwards, so an exception from DeleteBillingHeader leaves the grid unchanged.
        /// </summary>
        private void btnDeleteBatch_Click(object sender, System.EventArgs e)
        {
          MISLib.Objects.BillingHeader billHeader = 
              gvBillingBatches.GetRow(gvBillingBatches.FocusedRowHandle) as MISLib.Objects.BillingHeader;
            if(billHeader != null)
            {
                if(billHeader.TotalDetail == 0)
                {
                  if (MessageBox.Show("Delete Batch?","Confirm",
                        MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                  {
                    // Called before the delete, so a grid not bound to a List throws before any
                    // database change.
                    var billingHeaders = _GetCurrentBillingHeaders();
                    MISLib.DataLayer dlayer = new MISLib.DataLayer(_connectionString);
                    dlayer.DeleteBillingHeader(billHeader);
                    billingHeaders.Remove(billHeader);
                    grBillingBatches.RefreshDataSource();
                  }
                }
                else
                  MessageBox.Show("Cannot delete batch because the batch still contains billing record.");
            }
            else
                MessageBox.Show("No batch seleted to delete");
        }

        /// <summary>
        /// CreateDocument renders the grid's current rows using the link's designer settings
        /// (landscape, Billing Batches header, page-number footer), and ShowPreview then opens that
        /// document.
        /// </summary>
        private void btnPreview_Click(object sender, System.EventArgs e)
        {
          printableComponentLink1.CreateDocument();
          printableComponentLink1.ShowPreview();
        }

        private void btnResponse_Click(object sender, System.EventArgs e)
        {
          _ProcessResponseNow();
        }

        /// <summary>
        /// Runs once from the constructor. Later changes to company options or response codes are
        /// not seen until the form is created again.
        /// </summary>
        private void _LoadSettings()
        {
            MISLib.Company.DataLayer dataLayer = new MISLib.Company.DataLayer(_connectionString);
            MISLib.Billing.ACHDirect.DataLayer adLayer = new MISLib.Billing.ACHDirect.DataLayer(_connectionString);
            _currentOptions = dataLayer.GetOption();
            _responseCodes = adLayer.GetResponseCodes();
        }

        /// <summary>
        /// Downloads settlements and applies each new one to its billing detail, accounting
        /// records, memberships and contract. Any exception stops the whole run and is shown in a
        /// message box; settlements already stored before the failure stay recorded.
        /// </summary>
        private void _ProcessResponseNow()
        {
          try
          {
            MISLib.Billing.ACHDirect.FTP adirect = new MISLib.Billing.ACHDirect.FTP();
            adirect.HostName = _currentOptions.MerchantHostName;
            adirect.UserName = _currentOptions.MerchantUserName;
            adirect.Password = _currentOptions.MerchantPassword; 

            // Set after the FTP object is configured. The download in the next line can take a
            // while, and the finally block always restores the cursor.
            this.Cursor = Cursors.WaitCursor;
            List<MISLib.Billing.ACHDirect.Settlement> settlements = adirect.GetSettleMents();
            List<int> billingHeaderIdList = new List<int>();
            
            if(settlements.Count > 0)
            {
                MISLib.DataLayer dataLayer = 
                  new MISLib.DataLayer(_connectionString);

                // The progress bar is sized to settlements.Count and advanced once per settlement,
                // whether that settlement is processed or skipped.
                Global.FrmProgressBilling frmProBilling = 
                    new Global.FrmProgressBilling(settlements.Count,"Downloads/Processing...","Downloading/Processing");
                frmProBilling.Show();
                for(int index = 0; index < settlements.Count; index++)
                {
                  MISLib.Billing.ACHDirect.Settlement settlement = 
                    settlements[index];

                  // A new data layer and response-code list are created on every iteration. These
                  // codes only supply the description stored on the settlement.
                  MISLib.Billing.ACHDirect.DataLayer billingDl =
                    new  MISLib.Billing.ACHDirect.DataLayer(_connectionString);

                  MISLib.Billing.ACHDirect.ResponseCodes responseCodes = 
                    billingDl.GetResponseCodes();
                  // The duplicate check uses both the trace code and the response code. The same
                  // trace returned later with a different response code is therefore processed
                  // again, while an exact repeat from an earlier run is skipped.
                  if(!billingDl.TraceAlreadyExists(settlement.TraceCode,settlement.ResponseCode))
                  {
                    MISLib.Billing.ACHDirect.ResponseCode responseCode = 
                      responseCodes.Find(settlement.ResponseCode);
                    string membershipId = settlement.ExternalCustomerId;
                    string billingDetailId = settlement.ExternalTransactionId;

                    if(responseCode != null)
                      settlement.ResponseDescription = responseCode.Description;
                    else
                      settlement.ResponseDescription = string.Empty;

                    int memberId = 0;
                    int idOfBillingDetail = 0;

                    // The non-short-circuit & runs both parses, and both must succeed. For
                    // example, an ExternalCustomerId of 12a skips all matching, yet the settlement
                    // is still stored below and so is treated as seen on later runs.
                    if(int.TryParse(membershipId,out memberId) &  
                        int.TryParse(billingDetailId,out idOfBillingDetail))
                    {
                      BillingDetail billingDetail =
                        dataLayer.GetBillingDetailById(idOfBillingDetail);

                      // When no detail has that id, nothing is updated and no header is queued,
                      // but the settlement is still saved.
                      if(billingDetail != null)
                      {
                        // Funded path: extend memberships, write purchase, detail and payment
                        // records, mark the detail paid, then reduce the member's contract.
                        if(settlement.ResponseType == MISLib.Billing.ACHDirect.ResponseCode.ResponseTypeFunded)
                        {
                            MISLib.Billing.ACHDirect.DataLayer billDataLayer =
                                    new MISLib.Billing.ACHDirect.DataLayer(_connectionString);
                            //try to extend the membership here
                            List<MISLib.Objects.MemberMembership> memberMemberships = 
                              dataLayer.GetMemberMembershipsByMembership(
                              billingDetail.MembershipDescription, memberId);

                            // Each matching membership with an Expires date is pushed forward by
                            // the detail's span and quantity; memberships with no Expires are
                            // saved unchanged.
                            if (memberMemberships.Count > 0 )
                            {
                              for (int index2 = 0; 
                                      index2 < memberMemberships.Count; index2++ )
                              {
                                MemberMembership memberMembership = 
                                      memberMemberships[index2];

                                //try to compute the expires first
                                if (memberMembership.Expires != null)
                                  memberMembership.Expires = 
                                      _GetNewExpires(billingDetail.Span, 
                                      billingDetail.Quantity, 
                                      (DateTime)memberMembership.Expires);

                                dataLayer.UpdateMemberMembership(
                                              memberMemberships[index2]);
                              }
                              // Called only after at least one membership was updated, and only
                              // for the member id parsed from the settlement.
                              dataLayer.CloneLinkedMembersByParent(memberId);
                            }

                            //Add accounting records
                            MISLib.Objects.PurchaseHeader purchase = 
                                new PurchaseHeader();
                            purchase.MemberId = memberId;
                            purchase.Discount = 0.00;
                            // The payment label depends on the settlement's record type. Any other
                            // record type gets an empty label, which is also reused as the detail
                            // description and payment type.
                            if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.EFTDetailId)
                              purchase.PrimaryPayment = "EFT CHECK";
                            else if (settlement.RecordType == MISLib.Billing.ACHDirect.Utilities.CreditCardDetailId)
                              purchase.PrimaryPayment = "EFT CREDIT";
                            else //Trial
                              purchase.PrimaryPayment = string.Empty;
                            // TryParse leaves 0 when it fails, so an unparsable amount records a
                            // zero payment and reduces no contract balance.
                            double paidMod;
                            double.TryParse(settlement.TotalAmount,out paidMod);
                            purchase.Paid = paidMod;
                            purchase.PurchaseDate = settlement.ResponseDate;
                            // The purchase detail and payment below copy purchase.PurchaseId after
                            // InsertPurchaseHeader, so they carry whatever value that call leaves
                            // in it.
                            purchase.PurchaseId = -1;
                            double taxTempGross;
                            double.TryParse(settlement.TotalAmount,out taxTempGross);
                            
                            purchase.Net = taxTempGross;
                            if (billingDetail.Taxable == true)
                            {
                                // Tax works as a fraction here and Net includes tax. For example,
                                // Net 107.00 with Tax 0.07 gives Gross round(107/1.07, 2) = 100.00
                                // and Tax 7.00; Net 50.00 with Tax 0.0825 gives Gross 46.19 and
                                // Tax about 3.81.
                                purchase.Gross = Math.Round(purchase.Net / (1 + billingDetail.Tax),2);
                                purchase.Tax = purchase.Net - purchase.Gross;
                            }
                            else
                            {
                                // For non-taxable details, the whole settled amount is gross and
                                // no tax is recorded.
                                double nonTaxable;
                                double.TryParse(settlement.TotalAmount,out nonTaxable);
                                purchase.Gross = nonTaxable;
                                purchase.Tax = 0;
                            }
                            dataLayer.InsertPurchaseHeader(purchase);
                            
                                //Add the detail
                                   PurchaseDetail purchaseDetail = 
                                       new MISLib.Objects.PurchaseDetail();
                                   // One line priced at the tax-inclusive Net with quantity 1, so
                                   // the detail total matches the payment amount.
                                   purchaseDetail.PurchaseId = purchase.PurchaseId;
                                   purchaseDetail.Description = purchase.PrimaryPayment;
                                   purchaseDetail.Price = purchase.Net;
                                   purchaseDetail.PurchaseDate = purchase.PurchaseDate;
                                   purchaseDetail.Quantity = 1;
                                   purchaseDetail.QuantityActual = 1;
                                   purchaseDetail.Refunded = false;
                                   purchaseDetail.Taxable = billingDetail.Taxable;
                                 dataLayer.InsertPurchaseDetail(purchaseDetail);
                                //End of PurchaseDetail
                                //Add the payment
                                  Payment payment = new MISLib.Objects.Payment();
                                  payment.PurchaseId = purchase.PurchaseId;
                                  payment.PaymentType = purchase.PrimaryPayment;
                                  payment.PaymentDate = purchase.PurchaseDate;
                                  payment.Amount = purchase.Net;
                                  // The trace and authorization codes tie the stored payment back
                                  // to the settlement.
                                  payment.TransactionId = settlement.TraceCode;
                                  payment.ApprovalCode = settlement.AuthorizationCode;
                                  dataLayer.InsertPayment(payment);
                              //End of Payments
                            //End of accounting

                            //mark it as paid
                            billingDetail.Status = MISLib.Utilities.Shared.PaidDetailStatus;
                            // These changes are persisted by the UpdateBillingDetail call shared
                            // by all branches below.
                            billingDetail.CurrentNote = "Settled";

                            //Update contracts
                              MISLib.Objects.MemberContract memberContract =
                                dataLayer.GetMemberContract(billingDetail.MemberId); 
                              
                              // The contract is looked up by the detail's MemberId, not by the
                              // member id parsed from the settlement.
                              if (memberContract != null)
                              {                                   
                                // Each field changes only while it is above zero. For example,
                                // Remaining 3, Balance 40 and a payment of 50 become Remaining 2
                                // and Balance 0, clamped from -10.
                                if (memberContract.Remaining > 0 || 
                                    memberContract.Balance > 0)
                                {
                                  if (memberContract.Remaining > 0)
                                    memberContract.Remaining-= 1;

                                  if (memberContract.Balance > 0)
                                  {
                                    double newBalance = 
                                      memberContract.Balance - paidMod;
                                    if (newBalance < 0)
                                      newBalance = 0;
                                    memberContract.Balance = newBalance;
                                  }
                                  dataLayer.UpdateMemberContract(memberContract);
                                }

                              }

                            //End of contracts
                        }
                        else if(settlement.ResponseType == MISLib.Billing.ACHDirect.ResponseCode.ResponseTypeRejected ||
                                settlement.ResponseType == MISLib.Billing.ACHDirect.ResponseCode.ResponseTypeUncollectible)
                        {
                          // Reject reasons come from the list cached at construction, unlike the
                          // description lookup above.
                          MISLib.Billing.ACHDirect.ResponseCode rejectReason = 
                              _responseCodes.Find(settlement.ResponseCode);
                          billingDetail.Status = MISLib.Utilities.Shared.RejectedDetailStatus;
                          if (rejectReason != null)
                              billingDetail.CurrentNote = rejectReason.Description;
                          else
                              billingDetail.CurrentNote = string.Empty;
                        }
                        else
                        {
                          // Any other response type only records the record type as the note; the
                          // status is left unchanged.
                          billingDetail.CurrentNote = settlement.RecordType;
                        }

                            // Saves the paid, rejected or noted state for all three branches.
                            dataLayer.UpdateBillingDetail(billingDetail);

                        // The list is declared outside the loop, so it gathers every distinct
                        // header touched during the run.
                        if(!billingHeaderIdList.Contains(billingDetail.BillingHeaderId))
                            billingHeaderIdList.Add(billingDetail.BillingHeaderId);
                      }
                    }
                    //save it to avoid duplicates
                    MISLib.Billing.ACHDirect.DataLayer billDataLayerSettle = 
                      new MISLib.Billing.ACHDirect.DataLayer(_connectionString);
                      // Storing the settlement is what makes TraceAlreadyExists skip it on later
                      // runs.
                      billDataLayerSettle.InsertSettleMent(settlement);
                    // Every header collected so far is updated after each processed settlement, so
                    // headers touched early in the run are updated again on each later one.
                    for (int index2 = 0; 
                            index2 < billingHeaderIdList.Count; index2++ )
                    {
                        dataLayer.UpdateBillingHeaderById(
                                    billingHeaderIdList[index2]);
                    }
                    // Rebinding the grid here makes totals change while the loop runs. Any list
                    // fetched before this point no longer matches the grid.
                    this._LoadBatchHeaders();
                  }

                    // Lets the progress form and the reloaded grid repaint during the long loop.
                    System.Windows.Forms.Application.DoEvents();
                    frmProBilling.Increment();

                } // End of loop
                // Closes the progress form once all settlements are handled.
                if (frmProBilling != null) frmProBilling.Dispose();

            }// End of If there are items to download
            else
            {
                // An empty download is reported instead of showing a progress form.
                this.Cursor = Cursors.Default;
                MessageBox.Show("No Files To Download");
            }
            }
            catch(Exception exp)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(exp.Message,"Error",
                                    MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Extends an expiry date by a span and count. The span must match one of the four
        /// upper-case strings exactly; any other value returns the date unchanged. Quantity is
        /// truncated toward zero, and AddMonths clamps to the month end: MONTHLY with quantity 1.9
        /// on Jan 31 adds one month and gives Feb 28 or 29.
        /// </summary>
        private DateTime _GetNewExpires(string span, double quantity, 
                                        DateTime expires)
        {
          if(span == "DAILY")
            return expires.AddDays((int)quantity);
          else if(span == "WEEKLY")
            return expires.AddDays((int)quantity * 7);
          else if(span == "MONTHLY")
            return expires.AddMonths((int)quantity);
          else if (span == "YEARLY")
            return expires.AddYears((int)quantity);
          else
            return expires;
        }
    }
}
