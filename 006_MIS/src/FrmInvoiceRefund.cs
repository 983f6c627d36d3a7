/*
 * Lets a user refund line items on one purchase and void its card or check payments, then writes
 * the result back in one database transaction. The constructor loads the purchase's non-REFUND
 * payments into DSPayments and adds an in-memory Action column set to "NONE". ListLoad fills a
 * checkbox list from the detail view DV with the rows not yet refunded. Checking items, changing
 * refund quantities and choosing VOID in the grid all lead to CalculateItems, which totals the
 * payments to reverse and enables Check Out. CmdCheckOut_Click writes negative detail lines, sends
 * voids to the ACH client, records REFUND payments, updates the header and the focused invoice
 * row, then prints a receipt after commit.
 */
namespace MIS
{
    using Advantage.Data.Provider;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraReports.UI;
    using Global;
    using Microsoft.VisualBasic;
    using MISLib;
    using MISLib.Billing.ACHDirect;
    using Reports;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.Common;
    using MISLib.Utilities;
    using Microsoft.Win32;

    public class FrmInvoiceRefund : Form
    {
        /// <summary>
        /// Set by CalculateItems when any payment row has an Action other than "NONE".
        /// LstShoppingCart_ItemChecked reads it, so checking an item keeps Check Out enabled while
        /// a payment is still marked.
        /// </summary>
        private bool bYes;
        private frmMain MAINFORM;
        /// <summary>
        /// Set only after a committed checkout. FrmInvoiceRefund_FormClosing turns it into
        /// DialogResult.OK.
        /// </summary>
        private bool bCheckedOut = false;
        /// <summary>
        /// Detail rows of the purchase. ListLoad reads Purchase_ID from the first row, so the view
        /// must hold at least one row.
        /// </summary>
        private DataView DV;
        /// <summary>
        /// Row for the purchase given by the caller. It supplies FirstName, LastName, UserInfo,
        /// FullName, MEM_ID_USER, Purchase_ID and Member_ID.
        /// </summary>
        private DataRow DRCurrent;
        /// <summary>
        /// Holds the "Payments" table filled by DAPayments plus the Action column. The grid edits
        /// these rows in place, and VoidItem saves them through DAPayments.Update.
        /// </summary>
        private DataSet DSPayments = new DataSet();
        /// <summary>
        /// Form whose focused invoice row gets the new totals on checkout.
        /// </summary>
        private FrmInvoices INVOICEFORM;
        /// <summary>
        /// Passed on to MAINFORM.MemberBalanceUpdate after checkout.
        /// </summary>
        private FrmMemberProfile MEMBERPROFILE;
        private IContainer components;
        /// <summary>
        /// Sets Refunded and QuantityActual on one PurchaseDetail row. It runs inside the checkout
        /// transaction.
        /// </summary>
        private AdsCommand UpdatePurchaseDetail;
        /// <summary>
        /// Adds a refund line dated by the server's CURDATE() and CURTIME(). It runs inside the
        /// checkout transaction.
        /// </summary>
        private AdsCommand InsertPurchaseDetail;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ContextMenu CMChangeQuantity;
        private MenuItem MChangeRefundQuantity;
        /// <summary>
        /// Records a REFUND payment with the amount negated, stamped by the server's NOW().
        /// </summary>
        public AdsCommand InsertPayment;
        /// <summary>
        /// Writes the recomputed Gross, Tax, Net and Paid to the purchase header.
        /// </summary>
        private AdsCommand UpdatePurchaseHeader;
        /// <summary>
        /// Its select reads payments for one PurchaseID, excluding REFUND rows, newest first.
        /// adsCommand1 to adsCommand4 are its delete, insert, select and update commands.
        /// </summary>
        public AdsDataAdapter DAPayments;
        private Label label4;
        private Label lblProcessingStatus;
        private Label LblInvoiceNumber;
        private GridControl GridPayments;
        private GridView ViewPayments;
        private GridColumn GAmount;
        private GridColumn GDateTime;
        private GridColumn GProcessStatus;
        private GridColumn GStatus;
        private GridColumn GTransactionID;
        private GridColumn GType;
        private ListView LstShoppingCart;
        private SimpleButton CmdCheckOut;
        private SimpleButton CmdExit;
        public TextEdit TxtChange;
        private TextEdit TxtInvoiceNumber;
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// Editor for the grid's Action column. It offers "NONE" and "VOID".
        /// </summary>
        private RepositoryItemComboBox CmbAction;
        private AdsCommand adsCommand1;
        private AdsCommand adsCommand2;
        private AdsCommand adsCommand3;
        private AdsCommand adsCommand4;

        /// <summary>
        /// Every command and all four adapter commands are bound to MAINFORM.MainConnection before
        /// Fill runs. The payments are selected by iPurchaseID, not by a value read from dr.
        /// </summary>
        public FrmInvoiceRefund(DataRow dr, DataView dv, frmMain mainform, double CPaid, int iPurchaseID, FrmInvoices invoiceform, FrmMemberProfile memberprofile)
        {
            this.InitializeComponent();
            this.DV = dv;
            this.DRCurrent = dr;
            this.MAINFORM = mainform;
            this.INVOICEFORM = invoiceform;
            this.MEMBERPROFILE = memberprofile;
            this.InsertPurchaseDetail.Connection = this.MAINFORM.MainConnection;
            this.UpdatePurchaseDetail.Connection = this.MAINFORM.MainConnection;
            this.UpdatePurchaseHeader.Connection = this.MAINFORM.MainConnection;
            this.InsertPayment.Connection = this.MAINFORM.MainConnection;
            this.DAPayments.SelectCommand.Connection = this.MAINFORM.MainConnection;
            this.DAPayments.UpdateCommand.Connection = this.MAINFORM.MainConnection;
            this.DAPayments.DeleteCommand.Connection = this.MAINFORM.MainConnection;
            this.DAPayments.InsertCommand.Connection = this.MAINFORM.MainConnection;
            this.DAPayments.SelectCommand.Parameters["PurchaseID"].Value = iPurchaseID;
            this.DAPayments.Fill(this.DSPayments);
            this.TxtChange.Text = "0.00";
            // Action is added after Fill and is mapped by no adapter parameter, so it never
            // reaches the database.
            this.DSPayments.Tables["Payments"].Columns.Add(new DataColumn("Action", Type.GetType("System.String")));
            for (int i = 0; i < this.DSPayments.Tables["Payments"].Rows.Count; i++)
            {
                // Setting Action marks every loaded row Modified. A later DAPayments.Update
                // therefore sends the update command for every row, not only the one VoidItem
                // changed.
                this.DSPayments.Tables["Payments"].Rows[i].BeginEdit();
                this.DSPayments.Tables["Payments"].Rows[i]["Action"] = "NONE";
                this.DSPayments.Tables["Payments"].Rows[i].EndEdit();
            }
            // Binding to DefaultView lets grid edits land in the same DataTable that
            // CalculateItems, PrintReceipt and CmdCheckOut_Click read.
            this.GridPayments.DataSource = this.DSPayments.Tables["Payments"].DefaultView;
            this.ListLoad();
            _firstName = Format.NCStr(dr["FirstName"]);
            _lastName = Format.NCStr(dr["LastName"]);
        }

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
        /// Builds the controls, SQL commands and grid columns. Only the Action column uses an
        /// editor; every other payment column is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInvoiceRefund));
            this.LstShoppingCart = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.CMChangeQuantity = new System.Windows.Forms.ContextMenu();
            this.MChangeRefundQuantity = new System.Windows.Forms.MenuItem();
            this.LblInvoiceNumber = new System.Windows.Forms.Label();
            this.TxtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            this.UpdatePurchaseDetail = new Advantage.Data.Provider.AdsCommand();
            this.UpdatePurchaseHeader = new Advantage.Data.Provider.AdsCommand();
            this.label4 = new System.Windows.Forms.Label();
            this.InsertPurchaseDetail = new Advantage.Data.Provider.AdsCommand();
            this.InsertPayment = new Advantage.Data.Provider.AdsCommand();
            this.GridPayments = new DevExpress.XtraGrid.GridControl();
            this.ViewPayments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GProcessStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbAction = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.GDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GTransactionID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DAPayments = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand4 = new Advantage.Data.Provider.AdsCommand();
            this.lblProcessingStatus = new System.Windows.Forms.Label();
            this.CmdCheckOut = new DevExpress.XtraEditors.SimpleButton();
            this.TxtChange = new DevExpress.XtraEditors.TextEdit();
            this.CmdExit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.TxtInvoiceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewPayments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChange.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LstShoppingCart
            // 
            this.LstShoppingCart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LstShoppingCart.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.LstShoppingCart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LstShoppingCart.CheckBoxes = true;
            this.LstShoppingCart.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.LstShoppingCart.ContextMenu = this.CMChangeQuantity;
            this.LstShoppingCart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.LstShoppingCart.FullRowSelect = true;
            this.LstShoppingCart.Location = new System.Drawing.Point(16, 32);
            this.LstShoppingCart.MultiSelect = false;
            this.LstShoppingCart.Name = "LstShoppingCart";
            this.LstShoppingCart.Size = new System.Drawing.Size(610, 90);
            this.LstShoppingCart.TabIndex = 2;
            this.LstShoppingCart.UseCompatibleStateImageBehavior = false;
            this.LstShoppingCart.View = System.Windows.Forms.View.Details;
            this.LstShoppingCart.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LstShoppingCart_ItemChecked);
            this.LstShoppingCart.Click += new System.EventHandler(this.LstShoppingCart_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Description";
            this.columnHeader1.Width = 230;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Price";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Quantity";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader3.Width = 67;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Refund";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader4.Width = 67;
            // 
            // CMChangeQuantity
            // 
            this.CMChangeQuantity.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.MChangeRefundQuantity});
            this.CMChangeQuantity.Popup += new System.EventHandler(this.CMChangeQuantity_Popup);
            // 
            // MChangeRefundQuantity
            // 
            this.MChangeRefundQuantity.Index = 0;
            this.MChangeRefundQuantity.Text = "Change Refund Quantity";
            this.MChangeRefundQuantity.Click += new System.EventHandler(this.MChangeRefundQuantity_Click);
            // 
            // LblInvoiceNumber
            // 
            this.LblInvoiceNumber.Location = new System.Drawing.Point(16, 7);
            this.LblInvoiceNumber.Name = "LblInvoiceNumber";
            this.LblInvoiceNumber.Size = new System.Drawing.Size(64, 17);
            this.LblInvoiceNumber.TabIndex = 0;
            this.LblInvoiceNumber.Text = "INVOICE #:";
            this.LblInvoiceNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TxtInvoiceNumber
            // 
            this.TxtInvoiceNumber.EditValue = "";
            this.TxtInvoiceNumber.Location = new System.Drawing.Point(88, 6);
            this.TxtInvoiceNumber.Name = "TxtInvoiceNumber";
            this.TxtInvoiceNumber.Properties.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.TxtInvoiceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.TxtInvoiceNumber.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtInvoiceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtInvoiceNumber.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtInvoiceNumber.Properties.ReadOnly = true;
            this.TxtInvoiceNumber.Size = new System.Drawing.Size(136, 20);
            this.TxtInvoiceNumber.TabIndex = 1;
            // 
            // UpdatePurchaseDetail
            // 
            this.UpdatePurchaseDetail.CommandText = "Update PurchaseDetail Set Refunded = :bRefunded, QuantityActual = :QuantityActual " +
    "Where PurchaseDetail_ID = :PurchaseDetail_ID";
            this.UpdatePurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("PurchaseDetail_ID", System.Data.DbType.Int32, -1));
            this.UpdatePurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("bRefunded", System.Data.DbType.Boolean, 1));
            this.UpdatePurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("QuantityActual", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            // 
            // UpdatePurchaseHeader
            // 
            this.UpdatePurchaseHeader.CommandText = "Update PurchaseHeader Set Gross = :Gross, Tax = :Tax, " +
    "Net = :Net, " +
    "Paid =  :Paid " +
    "Where Purchase_ID = :Purchase_ID";
            this.UpdatePurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Gross", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(8)), "", System.Data.DataRowVersion.Current, null));
            this.UpdatePurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Tax", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(8)), "", System.Data.DataRowVersion.Current, null));
            this.UpdatePurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Net", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.UpdatePurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Purchase_ID", System.Data.DbType.Int32, -1));
            this.UpdatePurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Paid", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.label4.Location = new System.Drawing.Point(424, 274);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "REFUND:";
            // 
            // InsertPurchaseDetail
            // 
            this.InsertPurchaseDetail.CommandText = "Insert Into PurchaseDetail (Purchase_ID,Description,Price,Quantity,PurchaseDate,Pu" +
    "rchaseTime,UserInfo) VALUES (:p1,:p2,:p3,:p4,CURDATE(),CURTIME(),:p5)";
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, -1));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, -1, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 70));
            // 
            // InsertPayment
            // 
            this.InsertPayment.CommandText = "INSERT INTO [Payments] ([PurchaseID], [PaymentType], [Amount], [PaymentDate], [Use" +
    "rInfo]) VALUES (:p1, :p2, :p3, NOW(), :p4)";
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, -1));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 20));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, -1, System.Data.ParameterDirection.Input, true, ((byte)(19)), ((byte)(4)), "", System.Data.DataRowVersion.Current, null));
            this.InsertPayment.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 70));
            // 
            // GridPayments
            // 
            this.GridPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridPayments.EmbeddedNavigator.Name = "";
            this.GridPayments.Location = new System.Drawing.Point(16, 131);
            this.GridPayments.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridPayments.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridPayments.LookAndFeel.UseWindowsXPTheme = true;
            this.GridPayments.MainView = this.ViewPayments;
            this.GridPayments.Name = "GridPayments";
            this.GridPayments.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CmbAction});
            this.GridPayments.Size = new System.Drawing.Size(608, 118);
            this.GridPayments.TabIndex = 3;
            this.GridPayments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewPayments});
            // 
            // ViewPayments
            // 
            this.ViewPayments.Appearance.Empty.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewPayments.Appearance.Empty.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewPayments.Appearance.Empty.Options.UseBackColor = true;
            this.ViewPayments.Appearance.EvenRow.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewPayments.Appearance.EvenRow.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewPayments.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewPayments.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewPayments.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewPayments.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewPayments.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewPayments.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewPayments.Appearance.Row.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewPayments.Appearance.Row.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewPayments.Appearance.Row.Options.UseBackColor = true;
            this.ViewPayments.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewPayments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GProcessStatus,
            this.GDateTime,
            this.GType,
            this.GAmount,
            this.GTransactionID,
            this.GStatus});
            this.ViewPayments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewPayments.GridControl = this.GridPayments;
            this.ViewPayments.Name = "ViewPayments";
            this.ViewPayments.OptionsPrint.UsePrintStyles = true;
            this.ViewPayments.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewPayments.OptionsView.ShowDetailButtons = false;
            this.ViewPayments.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewPayments.OptionsView.ShowGroupedColumns = true;
            this.ViewPayments.OptionsView.ShowGroupPanel = false;
            this.ViewPayments.OptionsView.ShowHorzLines = false;
            this.ViewPayments.OptionsView.ShowIndicator = false;
            this.ViewPayments.OptionsView.ShowVertLines = false;
            this.ViewPayments.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewPayments.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewPayments.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewPayments.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewPayments.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewPayments.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewPayments.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewPayments.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewPayments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewPayments_FocusedRowChanged);
            // 
            // GProcessStatus
            // 
            this.GProcessStatus.Caption = "Action";
            this.GProcessStatus.ColumnEdit = this.CmbAction;
            this.GProcessStatus.FieldName = "Action";
            this.GProcessStatus.Name = "GProcessStatus";
            this.GProcessStatus.Visible = true;
            this.GProcessStatus.VisibleIndex = 0;
            // 
            // CmbAction
            // 
            this.CmbAction.AutoHeight = false;
            this.CmbAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbAction.Items.AddRange(new object[] {
            "NONE",
            "VOID"});
            this.CmbAction.Name = "CmbAction";
            this.CmbAction.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CmbAction_EditValueChanging);
            this.CmbAction.EditValueChanged += new System.EventHandler(this.CmbAction_EditValueChanged);
            // 
            // GDateTime
            // 
            this.GDateTime.Caption = "Date";
            this.GDateTime.FieldName = "PaymentDate";
            this.GDateTime.Name = "GDateTime";
            this.GDateTime.OptionsColumn.ReadOnly = true;
            this.GDateTime.Visible = true;
            this.GDateTime.VisibleIndex = 1;
            this.GDateTime.Width = 61;
            // 
            // GType
            // 
            this.GType.Caption = "Type";
            this.GType.FieldName = "PaymentType";
            this.GType.Name = "GType";
            this.GType.OptionsColumn.ReadOnly = true;
            this.GType.Visible = true;
            this.GType.VisibleIndex = 2;
            this.GType.Width = 67;
            // 
            // GAmount
            // 
            this.GAmount.Caption = "Amount";
            this.GAmount.DisplayFormat.FormatString = "{0:C2}";
            this.GAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GAmount.FieldName = "Amount";
            this.GAmount.Name = "GAmount";
            this.GAmount.OptionsColumn.ReadOnly = true;
            this.GAmount.Visible = true;
            this.GAmount.VisibleIndex = 3;
            this.GAmount.Width = 76;
            // 
            // GTransactionID
            // 
            this.GTransactionID.Caption = "Transaction ID";
            this.GTransactionID.FieldName = "TransactionID";
            this.GTransactionID.Name = "GTransactionID";
            this.GTransactionID.OptionsColumn.ReadOnly = true;
            this.GTransactionID.Visible = true;
            this.GTransactionID.VisibleIndex = 4;
            this.GTransactionID.Width = 98;
            // 
            // GStatus
            // 
            this.GStatus.Caption = "Status";
            this.GStatus.FieldName = "Status";
            this.GStatus.Name = "GStatus";
            this.GStatus.OptionsColumn.ReadOnly = true;
            this.GStatus.Visible = true;
            this.GStatus.VisibleIndex = 5;
            this.GStatus.Width = 72;
            // 
            // DAPayments
            // 
            this.DAPayments.DeleteCommand = this.adsCommand1;
            this.DAPayments.InsertCommand = this.adsCommand2;
            this.DAPayments.SelectCommand = this.adsCommand3;
            this.DAPayments.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Payments", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("PaymentID", "PaymentID"),
                        new System.Data.Common.DataColumnMapping("PurchaseID", "PurchaseID"),
                        new System.Data.Common.DataColumnMapping("PaymentType", "PaymentType"),
                        new System.Data.Common.DataColumnMapping("Amount", "Amount"),
                        new System.Data.Common.DataColumnMapping("PaymentDate", "PaymentDate"),
                        new System.Data.Common.DataColumnMapping("UserInfo", "UserInfo"),
                        new System.Data.Common.DataColumnMapping("QBStatus", "QBStatus"),
                        new System.Data.Common.DataColumnMapping("CardNumber", "CardNumber"),
                        new System.Data.Common.DataColumnMapping("ExpireDate", "ExpireDate"),
                        new System.Data.Common.DataColumnMapping("CheckNumber", "CheckNumber"),
                        new System.Data.Common.DataColumnMapping("AccountNumber", "AccountNumber"),
                        new System.Data.Common.DataColumnMapping("RoutingNumber", "RoutingNumber"),
                        new System.Data.Common.DataColumnMapping("ApprovalCode", "ApprovalCode"),
                        new System.Data.Common.DataColumnMapping("TransactionID", "TransactionID"),
                        new System.Data.Common.DataColumnMapping("Status", "Status"),
                        new System.Data.Common.DataColumnMapping("InvoiceID", "InvoiceID"),
                        new System.Data.Common.DataColumnMapping("TransactionID2", "TransactionID2"),
                        new System.Data.Common.DataColumnMapping("ApprovalCode2", "ApprovalCode2"),
                        new System.Data.Common.DataColumnMapping("AccountName", "AccountName"),
                        new System.Data.Common.DataColumnMapping("EFTFirstName", "EFTFirstName"),
                        new System.Data.Common.DataColumnMapping("EFTLastName", "EFTLastName"),
                        new System.Data.Common.DataColumnMapping("EFTCreditCardType", "EFTCreditCardType"),
                        new System.Data.Common.DataColumnMapping("EFTCheckingType", "EFTCheckingType")})});
            this.DAPayments.UpdateCommand = this.adsCommand4;
            // 
            // adsCommand1
            // 
            this.adsCommand1.CommandText = "DELETE FROM [Payments] WHERE ([PaymentID] = :p1)";
            this.adsCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PaymentID", System.Data.DataRowVersion.Original, null));
            // 
            // adsCommand2
            // 
            this.adsCommand2.CommandText = resources.GetString("adsCommand2.CommandText");
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PurchaseID", System.Data.DataRowVersion.Current, null));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 20, "PaymentType"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "PaymentDate", System.Data.DataRowVersion.Current, null));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 70, "UserInfo"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 10, "QBStatus"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 30, "CardNumber"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpireDate", System.Data.DataRowVersion.Current, null));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 6, "CheckNumber"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 30, "AccountNumber"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 30, "RoutingNumber"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 50, "ApprovalCode"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 50, "TransactionID"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.String, 20, "Status"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 36, "InvoiceID"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 50, "TransactionID2"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.String, 50, "ApprovalCode2"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 60, "AccountName"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 35, "EFTFirstName"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.String, 35, "EFTLastName"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 20, "EFTCreditCardType"));
            this.adsCommand2.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 20, "EFTCheckingType"));
            // 
            // adsCommand3
            // 
            this.adsCommand3.CommandText = "Select * From Payments Where PurchaseID = :PurchaseID and PaymentType <> \'REFUND\'" +
    " Order By PaymentDate DESC";
            this.adsCommand3.Parameters.Add(new Advantage.Data.Provider.AdsParameter("PurchaseID", System.Data.DbType.Int32, -1));
            // 
            // adsCommand4
            // 
            this.adsCommand4.CommandText = resources.GetString("adsCommand4.CommandText");
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PurchaseID", System.Data.DataRowVersion.Current, null));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 20, "PaymentType"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Double, 8, System.Data.ParameterDirection.Input, true, ((byte)(15)), ((byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "PaymentDate", System.Data.DataRowVersion.Current, null));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.String, 70, "UserInfo"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.String, 10, "QBStatus"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 30, "CardNumber"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.Date, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "ExpireDate", System.Data.DataRowVersion.Current, null));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 6, "CheckNumber"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.String, 30, "AccountNumber"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.String, 30, "RoutingNumber"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.String, 50, "ApprovalCode"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.String, 50, "TransactionID"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p14", System.Data.DbType.String, 20, "Status"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p15", System.Data.DbType.String, 36, "InvoiceID"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p16", System.Data.DbType.String, 50, "TransactionID2"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p17", System.Data.DbType.String, 50, "ApprovalCode2"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p18", System.Data.DbType.String, 60, "AccountName"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p19", System.Data.DbType.String, 35, "EFTFirstName"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p20", System.Data.DbType.String, 35, "EFTLastName"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p21", System.Data.DbType.String, 20, "EFTCreditCardType"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p22", System.Data.DbType.String, 20, "EFTCheckingType"));
            this.adsCommand4.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p23", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "PaymentID", System.Data.DataRowVersion.Original, null));
            // 
            // lblProcessingStatus
            // 
            this.lblProcessingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.lblProcessingStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblProcessingStatus.Location = new System.Drawing.Point(16, 272);
            this.lblProcessingStatus.Name = "lblProcessingStatus";
            this.lblProcessingStatus.Size = new System.Drawing.Size(403, 23);
            this.lblProcessingStatus.TabIndex = 4;
            this.lblProcessingStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CmdCheckOut
            // 
            this.CmdCheckOut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdCheckOut.Location = new System.Drawing.Point(19, 319);
            this.CmdCheckOut.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCheckOut.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCheckOut.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCheckOut.Name = "CmdCheckOut";
            this.CmdCheckOut.Size = new System.Drawing.Size(92, 29);
            this.CmdCheckOut.TabIndex = 7;
            this.CmdCheckOut.Text = "&Check Out";
            this.CmdCheckOut.Click += new System.EventHandler(this.CmdCheckOut_Click);
            // 
            // TxtChange
            // 
            this.TxtChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtChange.EditValue = "";
            this.TxtChange.Location = new System.Drawing.Point(520, 274);
            this.TxtChange.Name = "TxtChange";
            this.TxtChange.Properties.Appearance.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.TxtChange.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,  0);
            this.TxtChange.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.TxtChange.Properties.Appearance.Options.UseBackColor = true;
            this.TxtChange.Properties.Appearance.Options.UseFont = true;
            this.TxtChange.Properties.Appearance.Options.UseForeColor = true;
            this.TxtChange.Properties.Appearance.Options.UseTextOptions = true;
            this.TxtChange.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TxtChange.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtChange.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtChange.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtChange.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtChange.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtChange.Properties.ReadOnly = true;
            this.TxtChange.Size = new System.Drawing.Size(104, 22);
            this.TxtChange.TabIndex = 6;
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(532, 319);
            this.CmdExit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdExit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdExit.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(92, 29);
            this.CmdExit.TabIndex = 8;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // FrmInvoiceRefund
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(642, 355);
            this.Controls.Add(this.CmdExit);
            this.Controls.Add(this.CmdCheckOut);
            this.Controls.Add(this.lblProcessingStatus);
            this.Controls.Add(this.GridPayments);
            this.Controls.Add(this.TxtChange);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TxtInvoiceNumber);
            this.Controls.Add(this.LblInvoiceNumber);
            this.Controls.Add(this.LstShoppingCart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInvoiceRefund";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Invoice Refund";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmInvoiceRefund_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInvoiceRefund_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.TxtInvoiceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewPayments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtChange.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Rebuilds the list with one checkbox item for each detail row whose Refunded is false.
        /// Rows with DBNull Refunded give "" from ToString and are skipped. SubItems[1] is the
        /// price as "0.00", SubItems[2] the remaining quantity, and SubItems[3] the refund
        /// quantity. Tag keeps the DataRow for later reads of Taxable, Price, Purchase_ID and
        /// PurchaseDetail_ID.
        /// </summary>
        private void ListLoad()
        {

            int i;
            LstShoppingCart.Items.Clear();

            TxtInvoiceNumber.Text = DV[0]["Purchase_ID"].ToString();

            for (i = 0; i < DV.Count; i++)
            {

                if (DV[i]["Refunded"].ToString() != "")
                {
                    if (Convert.ToBoolean(DV[i]["Refunded"]) == false)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = DV[i]["Description"].ToString();
                        item.SubItems.Add(Convert.ToDouble(DV[i]["Price"]).ToString("0.00"));
                        item.SubItems.Add(DV[i]["QuantityActual"].ToString());
                        // The refund quantity starts at the full remaining quantity. For example,
                        // QuantityActual 3 shows 3 in both columns until the user changes it.
                        item.SubItems.Add(DV[i]["QuantityActual"].ToString());
                        item.Tag = DV[i].Row;
                        LstShoppingCart.Items.Add(item);
                    }
                }
            }



        }

        /// <summary>
        /// Adds the Amount of every payment row whose Action is not "NONE" and shows the sum in
        /// TxtChange. Checked items do not add to this total. For example, two rows marked VOID
        /// with 25.00 and 10.50 give "35.50".
        /// </summary>
        private void CalculateItems()
        {

            double cTotal;
            int i;


            cTotal = 0;
            bYes = false;
            // Closing the editor and updating the row pushes a combo value still being edited into
            // the DataRow first. Without this, the latest Action choice would be missed by the
            // loop.
            ViewPayments.CloseEditor();
            ViewPayments.UpdateCurrentRow();
            for (i = 0; i < DSPayments.Tables["Payments"].Rows.Count; i++)
            {
                if (DSPayments.Tables["Payments"].Rows[i]["Action"].ToString() != "NONE")
                {
                    bYes = true;
                    cTotal = cTotal + Convert.ToDouble(DSPayments.Tables["Payments"].Rows[i]["Amount"]);
                }
            }
            TxtChange.Text = cTotal.ToString("0.00");

            // Check Out is enabled when a payment is marked or an item is checked.
            CmdCheckOut.Enabled = bYes || LstShoppingCart.CheckedItems.Count > 0;

        }

        /// <summary>
        /// Does nothing unless Options.PrintReceipt is true and the caller's flag is true. It
        /// builds a "Purchase" table with one row per checked item and one row per marked payment
        /// that ended CREDITED or VOIDED, and prints it with TxtChange as the refund figure.
        /// </summary>
        private void PrintReceipt(bool bPrintReceipt)
        {

            //Print Receipt
            if (Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["PrintReceipt"]) == true)
            {
                if (bPrintReceipt == true)
                {
                    RegistryKey rkey = null;
                    // Reads HKLM\SOFTWARE\MIS without write access. A missing MIS key or
                    // PrinterReceipt value leaves the printer name empty.
                    rkey = Registry.LocalMachine.OpenSubKey("SOFTWARE");
                    RegistryKey rkeyMIS = rkey.OpenSubKey("MIS");
                    Object oPrinter = rkeyMIS != null ? rkeyMIS.GetValue("PrinterReceipt") : null;
                    string strPrinterName = "";

                    MISLib.DataLayer datalayerMIS = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);

                    if (oPrinter != null) strPrinterName = oPrinter.ToString();
                    DataSet dsPurchase = new DataSet();
                    dsPurchase.Tables.Add("Purchase");
                    dsPurchase.Tables["Purchase"].Columns.Add(new DataColumn("UserInfo", System.Type.GetType("System.String")));
                    dsPurchase.Tables["Purchase"].Columns.Add(new DataColumn("FullName", System.Type.GetType("System.String")));
                    dsPurchase.Tables["Purchase"].Columns.Add(new DataColumn("MEM_ID_USER", System.Type.GetType("System.String")));
                    dsPurchase.Tables["Purchase"].Columns.Add(new DataColumn("Quantity", System.Type.GetType("System.Int32")));
                    dsPurchase.Tables["Purchase"].Columns.Add(new DataColumn("Amount", System.Type.GetType("System.Double")));
                    dsPurchase.Tables["Purchase"].Columns.Add(new DataColumn("Description", System.Type.GetType("System.String")));
                    int i;
                    string sDescription;
                    int iPurchaseDetailQuantity;
                    double iPurchaseDetailAmount;
                    DataRow DRPurchase;

                    // The list is disabled before this runs, so the values read here are the ones
                    // checkout used.
                    for (i = 0; i < LstShoppingCart.Items.Count; i++)
                    {
                        if (LstShoppingCart.Items[i].Checked == true)
                        {

                            sDescription = LstShoppingCart.Items[i].Text;
                            iPurchaseDetailQuantity = Convert.ToInt32(LstShoppingCart.Items[i].SubItems[2].Text);
                            // Uses SubItems[2], the quantity held before the refund, times the
                            // listed price. For example, 3 at 5.00 gives 15.00.
                            iPurchaseDetailAmount = iPurchaseDetailQuantity * Convert.ToDouble(LstShoppingCart.Items[i].SubItems[1].Text);
                            DRPurchase = dsPurchase.Tables["Purchase"].NewRow();
                            DRPurchase["UserInfo"] = DRCurrent["UserInfo"].ToString();
                            DRPurchase["FullName"] = DRCurrent["FullName"].ToString();
                            // The value is converted to an int and then stored in a string column.
                            DRPurchase["MEM_ID_USER"] = Convert.ToInt32(DRCurrent["MEM_ID_USER"]);
                            DRPurchase["Quantity"] = iPurchaseDetailQuantity;
                            DRPurchase["Amount"] = iPurchaseDetailAmount;
                            DRPurchase["Description"] = sDescription;
                            dsPurchase.Tables["Purchase"].Rows.Add(DRPurchase);

                        }
                    }

                    for (i = 0; i < DSPayments.Tables["Payments"].Rows.Count; i++)
                    {
                        if (DSPayments.Tables["Payments"].Rows[i]["Action"].ToString() != "NONE")
                        {
                            // A void that was denied leaves Status as the gateway's error text, so
                            // that payment is left off the receipt.
                            if (DSPayments.Tables["Payments"].Rows[i]["Status"].ToString() == "CREDITED" || DSPayments.Tables["Payments"].Rows[i]["Status"].ToString() == "VOIDED")
                            {
                                DRPurchase = dsPurchase.Tables["Purchase"].NewRow();
                                DRPurchase["UserInfo"] = DRCurrent["UserInfo"].ToString();
                                DRPurchase["FullName"] = DRCurrent["FullName"].ToString();
                                DRPurchase["MEM_ID_USER"] = Convert.ToInt32(DRCurrent["MEM_ID_USER"]);
                                // Payment lines have no quantity.
                                DRPurchase["Quantity"] = DBNull.Value;
                                DRPurchase["Amount"] = Convert.ToDouble(DSPayments.Tables["Payments"].Rows[i]["Amount"]);
                                DRPurchase["Description"] = "Refund (" + DSPayments.Tables["Payments"].Rows[i]["Status"].ToString() + ")";
                                dsPurchase.Tables["Purchase"].Rows.Add(DRPurchase);
                            }
                        }
                    }

                    // Uses the first Company row, the printer name from the registry (possibly
                    // empty) and the margins from the data layer, then disposes the report after
                    // printing.
                    ReceiptRefund dsreceiptrefund = new ReceiptRefund(false, MAINFORM.DSMain.Tables["Company"].Rows[0], dsPurchase, TxtChange.Text, strPrinterName, datalayerMIS.GetPrintingMargins());
                    dsreceiptrefund.Print();
                    dsreceiptrefund.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes the commands built in InitializeComponent. The connection belongs to MAINFORM
        /// and is left alone here.
        /// </summary>
        private void FrmInvoiceRefund_FormClosed(object sender, FormClosedEventArgs e)
        {
            InsertPurchaseDetail.Dispose();
            UpdatePurchaseDetail.Dispose();
            UpdatePurchaseHeader.Dispose();
            InsertPayment.Dispose();
            DAPayments.SelectCommand.Dispose();
            DAPayments.UpdateCommand.Dispose();
            DAPayments.DeleteCommand.Dispose();
            DAPayments.InsertCommand.Dispose();


        }

        private void TxtScanInvoice_KeyPress(object sender, KeyPressEventArgs e)
        {

        }



        /// <summary>
        /// Reads Paid for one purchase. It returns 0 when there is no row or a DBNull, and also
        /// after showing any error. The string id is passed into an Int32 parameter.
        /// </summary>
        private double RetrievePaid(string sPurchaseID)
        {
            double cPaid;


            cPaid = 0;
            AdsCommand CMD = new AdsCommand("Select Paid From PurchaseHeader Where Purchase_ID = :Purchase_ID", MAINFORM.MainConnection);
            AdsParameter PPurchaseID = new AdsParameter("Purchase_ID", DbType.Int32, -1);
            PPurchaseID.Value = sPurchaseID;
            CMD.Parameters.Add(PPurchaseID);

            try
            {
                object result = CMD.ExecuteScalar();
                if (!(result == null || result == DBNull.Value))
                    cPaid = Convert.ToDouble(result);
            }
            catch (Advantage.Data.Provider.AdsException A)
            {
                MAINFORM.MessagesDisplay.DisplayError(A.Message, "Ads Error", "CalculateItems");
            }
            catch (Exception E)
            {
                MAINFORM.MessagesDisplay.DisplayError(E.Message, "General Error", "CalculateItems");
            }
            finally
            {
                CMD.Dispose();
            }



            return cPaid;
        }

        /// <summary>
        /// Lets the user set the selected item's refund quantity (SubItems[3]) to a value from 1 up
        /// to the remaining quantity in SubItems[2]. Non-numeric input is ignored without a
        /// message. For example, with 4 remaining, 5 is rejected and 2 is stored before totals are
        /// recalculated.
        /// </summary>
        private void MChangeRefundQuantity_Click(object sender, EventArgs e)
        {

            int iQuantity;
            int iRefundQuantity;


            // The popup enables this item only when a checked item is selected, so
            // SelectedItems[0] exists.
            iQuantity = Convert.ToInt32(LstShoppingCart.SelectedItems[0].SubItems[3].Text);
            FrmIntegerInput F = new FrmIntegerInput("Enter Quantity Amount", "Quantity:", iQuantity);
            if (F.ShowDialog() == DialogResult.OK)
            {
                if (Information.IsNumeric(F.TxtInteger.Text.Trim()))
                {
                    iRefundQuantity = Convert.ToInt32(F.TxtInteger.Text);
                    if (iRefundQuantity <= (Convert.ToInt32(LstShoppingCart.SelectedItems[0].SubItems[2].Text)))
                    {
                        if (iRefundQuantity >= 1)
                        {
                            LstShoppingCart.SelectedItems[0].SubItems[3].Text = F.TxtInteger.Text;
                            CalculateItems();
                        }
                        else
                            MessageBox.Show("Amount Cannot Be Less Than 0");
                    }
                    else
                        MessageBox.Show("Amount Cannot Exceed " + LstShoppingCart.SelectedItems[0].SubItems[2].Text);
                }
            }
        }


        /// <summary>
        /// Enables the menu item only when the selected item is checked, because only checked items
        /// are refunded.
        /// </summary>
        private void CMChangeQuantity_Popup(object sender, EventArgs e)
        {

            if (LstShoppingCart.SelectedItems.Count > 0)
            {
                if (LstShoppingCart.SelectedItems[0].Checked)
                {
                    MChangeRefundQuantity.Enabled = true;
                }
                else
                    MChangeRefundQuantity.Enabled = false;
            }
            else
                MChangeRefundQuantity.Enabled = false;

        }

        private void LstShoppingCart_Click(object sender, EventArgs e)
        {
            CalculateItems();
        }

        /// <summary>
        /// Recomputes header totals from the items that are not checked, which are the items being
        /// kept. It uses SubItems[2] times the row's Price, and the tax is Options.SalesTax percent
        /// of the taxable part. For example, a taxable 10.00 x 1 and a non-taxable 5.00 x 2 at 7
        /// give Gross 20.00, Tax 0.70 and Net 20.70. On an exception, sGross stays "0.00" and sTax
        /// and sNet keep what the caller passed.
        /// </summary>
        private void GetNewHeader(ref string sGross, ref string sTax, ref string sNet)
        {
            try
            {
                double dTaxableItemTotal;
                double dNonTaxableItemTotal;
                double dSalesTax;

                dTaxableItemTotal = 0;
                dNonTaxableItemTotal = 0;
                dSalesTax = 0;

                sGross = "0.00";

                for (int i = 0; i < LstShoppingCart.Items.Count; i++)
                {
                    if (LstShoppingCart.Items[i].Checked == false)
                    {
                        bool bTaxable = false;
                        double dPrice = 0;
                        int iQuantity = 0;
                        DataRow DR;
                        DR = ((DataRow)LstShoppingCart.Items[i].Tag);
                        bTaxable = Convert.ToBoolean(DR["Taxable"]);
                        dPrice = Convert.ToDouble(DR["Price"]);
                        iQuantity = Convert.ToInt32(LstShoppingCart.Items[i].SubItems[2].Text);

                        if (bTaxable)
                            dTaxableItemTotal = dTaxableItemTotal + (dPrice * iQuantity);
                        else
                            dNonTaxableItemTotal = dNonTaxableItemTotal + (dPrice * iQuantity);
                    }

                }

                //SalesTax
                dSalesTax = dTaxableItemTotal * (Convert.ToDouble(MAINFORM.DSMain.Tables["Options"].Rows[0]["SalesTax"]) / 100);

                // The results are returned as "0.00" strings, and CmdCheckOut_Click parses them
                // back to doubles.
                sGross = (Convert.ToDouble(dTaxableItemTotal + dNonTaxableItemTotal)).ToString("0.00");
                sTax = dSalesTax.ToString("0.00");
                sNet = (dTaxableItemTotal + dNonTaxableItemTotal + dSalesTax).ToString("0.00");


            }
            catch (Advantage.Data.Provider.AdsException A)
            {
                MAINFORM.MessagesDisplay.DisplayError(A.Message, "Ads Error", "GetNewHeader");
            }
            catch (Exception E)
            {
                MAINFORM.MessagesDisplay.DisplayError(E.Message, "General Error", "GetNewHeader");
            }


        }



        private void TimeCalculateItems_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Voids one payment when its type is CREDIT or CHECK and both TransactionID and
        /// ApprovalCode are non-blank. The request is a card void or an EFT void built from
        /// Options.MerchantId, Password and achMode. It returns true only when the gateway denies
        /// the void or the call throws; any other row returns false untouched.
        /// </summary>
        private bool VoidItem(DataRow DR)
        {

            bool bIssueError = false;


            //Only CREDIT/CHECK cards can be voided.
            if (Format.NCStr(DR["PaymentType"]) == "CREDIT" & Format.NCStr(DR["TransactionID"]).Trim() != string.Empty & Format.NCStr(DR["ApprovalCode"]).Trim() != string.Empty)
            {

                MISLib.Billing.ACHDirect.Post P = new MISLib.Billing.ACHDirect.Post();
                string sMerchantID = MAINFORM.DSMain.Tables["Options"].Rows[0]["MerchantId"].ToString();
                string sPassword = MAINFORM.DSMain.Tables["Options"].Rows[0]["Password"].ToString();
                string sachMode = MAINFORM.DSMain.Tables["Options"].Rows[0]["achMode"].ToString();


                try
                {
                    lblProcessingStatus.Text = "PROCESSING ...";
                    // Lets the label repaint before the blocking Send call.
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;

                    P.MerchantId = sMerchantID;
                    P.Password = sPassword;
                    P.OriginalTraceCode = Format.NCStr(DR["TransactionID"]);
                    P.OriginalAuthorizationCode = Format.NCStr(DR["ApprovalCode"]);

                    MISLib.Billing.ACHDirect.SendTransaction S = new MISLib.Billing.ACHDirect.SendTransaction();
                    MISLib.Billing.ACHDirect.Response R = S.Send(P.GetCreditCardVoid(), sachMode);



                    // Response code "A01" is the only one treated as approval. The new trace and
                    // authorization codes go to TransactionID2 and ApprovalCode2.
                    if (R.ResponseCode == "A01")
                    {
                        lblProcessingStatus.Text = "";
                        DR.BeginEdit();
                        DR["Status"] = "VOIDED";
                        DR["TransactionID2"] = R.TraceNumber;
                        DR["ApprovalCode2"] = R.AuthorizationCode;
                        DR.EndEdit();
                        // Saves right away through DAPayments. Its commands are not given the
                        // checkout transaction.
                        DAPayments.Update(DSPayments, "Payments");
                    }
                    else
                    {
                        lblProcessingStatus.Text = "";
                        this.Cursor = Cursors.Default;
                        DR.BeginEdit();
                        // The gateway's error text replaces Status, so later checks for CREDITED
                        // or VOIDED see this row as still paid.
                        DR["Status"] = R.ErrorMessage;
                        DR.EndEdit();
                        DAPayments.Update(DSPayments, "Payments");
                        bIssueError = true;
                    }
                }
                catch (Exception E)
                {
                    lblProcessingStatus.Text = "";
                    this.Cursor = Cursors.Default;
                    DR.BeginEdit();
                    DR["Status"] = E.Message;
                    DR.EndEdit();
                    DAPayments.Update(DSPayments, "Payments");
                    bIssueError = true;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }

                // Returns here so the CHECK branch is not evaluated for a CREDIT row.
                return bIssueError;

            }//VOID CREDIT IF

            //Void check
            else if (Format.NCStr(DR["PaymentType"]) == "CHECK" & Format.NCStr(DR["TransactionID"]).Trim() != string.Empty & Format.NCStr(DR["ApprovalCode"]).Trim() != string.Empty)
            {

                MISLib.Billing.ACHDirect.Post P = new MISLib.Billing.ACHDirect.Post();
                string sMerchantID = MAINFORM.DSMain.Tables["Options"].Rows[0]["MerchantId"].ToString();
                string sPassword = MAINFORM.DSMain.Tables["Options"].Rows[0]["Password"].ToString();
                string sachMode = MAINFORM.DSMain.Tables["Options"].Rows[0]["achMode"].ToString();


                try
                {
                    lblProcessingStatus.Text = "PROCESSING ...";
                    Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;

                    P.MerchantId = sMerchantID;
                    P.Password = sPassword;
                    P.OriginalTraceCode = Format.NCStr(DR["TransactionID"]);
                    P.OriginalAuthorizationCode = Format.NCStr(DR["ApprovalCode"]);

                    MISLib.Billing.ACHDirect.SendTransaction S = new MISLib.Billing.ACHDirect.SendTransaction();
                    MISLib.Billing.ACHDirect.Response R = S.Send(P.GetEFTVoid(), sachMode);



                    if (R.ResponseCode == "A01")
                    {
                        lblProcessingStatus.Text = "";
                        DR.BeginEdit();
                        DR["Status"] = "VOIDED";
                        DR["TransactionID2"] = R.TraceNumber;
                        DR["ApprovalCode2"] = R.AuthorizationCode;
                        DR.EndEdit();
                        DAPayments.Update(DSPayments, "Payments");
                    }
                    else
                    {
                        lblProcessingStatus.Text = "";
                        this.Cursor = Cursors.Default;
                        DR.BeginEdit();
                        DR["Status"] = R.ErrorMessage;
                        DR.EndEdit();
                        DAPayments.Update(DSPayments, "Payments");
                        bIssueError = true;
                    }
                }
                catch (Exception E)
                {
                    lblProcessingStatus.Text = "";
                    this.Cursor = Cursors.Default;
                    DR.BeginEdit();
                    DR["Status"] = E.Message;
                    DR.EndEdit();
                    DAPayments.Update(DSPayments, "Payments");
                    bIssueError = true;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            return bIssueError;
        }

        private bool CreditItem(DataRow DR)
        {
            bool bIssueError = false;
            if (Format.NCStr(DR["PaymentType"]) == "CREDIT" & Format.NCStr(DR["TransactionID"]).Trim() != string.Empty & Format.NCStr(DR["ApprovalCode"]).Trim() != string.Empty)
            {

            }
            return bIssueError;
        }


        /// <summary>
        /// The button is disabled at once. CalculateItems and LstShoppingCart_ItemChecked can
        /// enable it again, but after a successful checkout the list and grid are disabled, so
        /// neither can run.
        /// </summary>
        private void CmdCheckOut_Click(object sender, EventArgs e)
        {

            bool bSuccess = true;
            bool bDisplayBounced = false;

            CmdCheckOut.Enabled = false;

            // The transaction is given to the three purchase commands only. InsertPayment and
            // DAPayments get no Transaction assignment.
            AdsTransaction Txn = MAINFORM.MainConnection.BeginTransaction();
            try
            {
                this.InsertPurchaseDetail.Transaction = Txn;
                this.UpdatePurchaseDetail.Transaction = Txn;
                this.UpdatePurchaseHeader.Transaction = Txn;
                int i;
                // For each checked item, a "Refund" line is inserted with the refund quantity
                // negated, and the remaining quantity is reduced. For example, with 3 remaining
                // and a refund of 2, the line has -2 and QuantityActual becomes 1 with Refunded
                // false. A refund of 3 gives 0 and Refunded true.
                for (i = 0; i < LstShoppingCart.CheckedItems.Count; i++)
                {
                    DataRow DR;
                    DR = (DataRow)LstShoppingCart.CheckedItems[i].Tag;
                    InsertPurchaseDetail.Parameters["p1"].Value = Convert.ToInt32(DR["Purchase_ID"]);
                    InsertPurchaseDetail.Parameters["p2"].Value = "Refund " + DR["Description"];
                    InsertPurchaseDetail.Parameters["p3"].Value = Convert.ToDouble(DR["Price"]);
                    InsertPurchaseDetail.Parameters["p4"].Value = Convert.ToInt32(LstShoppingCart.CheckedItems[i].SubItems[3].Text) * -1;
                    InsertPurchaseDetail.Parameters["p5"].Value = MAINFORM.sFullNameLoggedIn;
                    InsertPurchaseDetail.ExecuteNonQuery();

                    //Refunded
                    if (Convert.ToInt32(LstShoppingCart.CheckedItems[i].SubItems[2].Text) == Convert.ToInt32(LstShoppingCart.CheckedItems[i].SubItems[3].Text))
                        UpdatePurchaseDetail.Parameters["bRefunded"].Value = true;
                    else
                        UpdatePurchaseDetail.Parameters["bRefunded"].Value = false;

                    UpdatePurchaseDetail.Parameters["QuantityActual"].Value = Convert.ToInt32(LstShoppingCart.CheckedItems[i].SubItems[2].Text) - Convert.ToInt32(LstShoppingCart.CheckedItems[i].SubItems[3].Text);
                    UpdatePurchaseDetail.Parameters["PurchaseDetail_ID"].Value = Convert.ToInt32(DR["PurchaseDetail_ID"]);
                    UpdatePurchaseDetail.ExecuteNonQuery();
                }

                string sGross;
                string sTax;
                string sNet;
                double cPaid;

                sGross = "";
                sTax = "";
                sNet = "";
                cPaid = 0;
                // Header totals come from the unchecked items and do not depend on the payment
                // loop below.
                GetNewHeader(ref sGross, ref sTax, ref sNet);

                // Paid is rebuilt from the payments. Unmarked rows count unless already CREDITED
                // or VOIDED, and marked rows count only if their reversal failed. For example,
                // 20.00 left at NONE and 15.00 voided with approval insert a REFUND of -15.00 and
                // give Paid 20.00.
                for (i = 0; i < DSPayments.Tables["Payments"].Rows.Count; i++)
                {
                    if (DSPayments.Tables["Payments"].Rows[i]["Action"].ToString() != "NONE")
                    {
                        DataRow DR = DSPayments.Tables["Payments"].Rows[i];
                        // CmbAction offers only "NONE" and "VOID", so rows reach this branch only
                        // if Action was set to "CREDIT" some other way.
                        if (DSPayments.Tables["Payments"].Rows[i]["Action"].ToString() == "CREDIT")
                        {
                            if (CreditItem(DR))
                                bDisplayBounced = true;
                        }
                        else if (DSPayments.Tables["Payments"].Rows[i]["Action"].ToString() == "VOID")
                        {
                            if (VoidItem(DR))
                                bDisplayBounced = true;

                        }

                        // Status is read after the void attempt. Only a successful reversal
                        // records a REFUND payment.
                        if (DR["Status"].ToString() == "CREDITED" || DR["Status"].ToString() == "VOIDED")
                        {
                            InsertPayment.Parameters["p1"].Value = Convert.ToInt32(DSPayments.Tables["Payments"].Rows[i]["PurchaseID"]);
                            InsertPayment.Parameters["p2"].Value = "REFUND";
                            InsertPayment.Parameters["p3"].Value = Convert.ToDouble(DSPayments.Tables["Payments"].Rows[i]["Amount"]) * -1;
                            InsertPayment.Parameters["p4"].Value = MAINFORM.sFullNameLoggedIn;
                            InsertPayment.ExecuteNonQuery();
                        }
                        else
                            cPaid = cPaid + Convert.ToDouble(DSPayments.Tables["Payments"].Rows[i]["Amount"]);
                    }
                    else
                    {
                        if (DSPayments.Tables["Payments"].Rows[i]["Status"].ToString() != "CREDITED" & DSPayments.Tables["Payments"].Rows[i]["Status"].ToString() != "VOIDED")
                            cPaid = cPaid + Convert.ToDouble(DSPayments.Tables["Payments"].Rows[i]["Amount"]);

                    }
                }

                UpdatePurchaseHeader.Parameters["Gross"].Value = Convert.ToDouble(sGross);
                UpdatePurchaseHeader.Parameters["Tax"].Value = Convert.ToDouble(sTax);
                UpdatePurchaseHeader.Parameters["Net"].Value = Convert.ToDouble(sNet);
                UpdatePurchaseHeader.Parameters["Purchase_ID"].Value = Convert.ToInt32(DRCurrent["Purchase_ID"]);
                UpdatePurchaseHeader.Parameters["Paid"].Value = cPaid;
                UpdatePurchaseHeader.ExecuteNonQuery();


                //Update Invoices
                DataRow DRInvoice = INVOICEFORM.ViewInvoices.GetDataRow(INVOICEFORM.ViewInvoices.FocusedRowHandle);
                DRInvoice.BeginEdit();
                DRInvoice["Gross"] = Convert.ToDouble(sGross);
                DRInvoice["Tax"] = Convert.ToDouble(sTax);
                DRInvoice["Net"] = Convert.ToDouble(sNet);
                DRInvoice["Paid"] = cPaid;
                // Balance is Net minus Paid, as the invoice list computes it. For example, Paid
                // 0.00 with Net 10.70 gives 10.70.
                DRInvoice["Balance"] = Convert.ToDouble(sNet) - cPaid;
                DRInvoice.EndEdit();

                // Member_ID below 0 means the purchase has no member whose balance needs updating.
                if (Convert.ToInt32(DRCurrent["Member_ID"]) > -1)
                    MAINFORM.MemberBalanceUpdate(Convert.ToInt32(DRCurrent["Member_ID"]), MEMBERPROFILE);




            }
            catch (Advantage.Data.Provider.AdsException A)
            {
                bSuccess = false;
                MAINFORM.MessagesDisplay.DisplayError(A.Message, "Ads Error", "M_ChangeExpirationDate_Click");
            }
            catch (Exception E)
            {
                bSuccess = false;
                MAINFORM.MessagesDisplay.DisplayError(E.Message, "General Error", "M_ChangeExpirationDate_Click");
            }
            finally
            {
                // Commit happens before any prompt or printing, so a print failure cannot undo the
                // refund.
                if (bSuccess)
                {
                    Txn.Commit();

                    bool bPrintReceipt = true;
                    if (Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["PrintReceipt"]) == true)
                    {
                        if (bDisplayBounced)
                        {
                            // Asked only when receipts are enabled and at least one void was
                            // denied or threw.
                            if (MessageBox.Show("A Credit/Void transaction was denied. Do you still want to print receipt?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                bPrintReceipt = false;
                        }
                    }

                    // Disabling both inputs keeps the posted refund from being edited or submitted
                    // again from this form.
                    LstShoppingCart.Enabled = false;
                    GridPayments.Enabled = false;
                    PrintReceipt(bPrintReceipt);
                    bCheckedOut = true;
                }
                else
                    Txn.Rollback();
            }
		
        }

        private void CmbAction_EditValueChanged(object sender, EventArgs e)
        {
            CalculateItems();
        }

        /// <summary>
        /// Locks the Action cell for payments already CREDITED or VOIDED, so the same payment
        /// cannot be reversed twice.
        /// </summary>
        private void ViewPayments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataRow DR = ViewPayments.GetDataRow(ViewPayments.FocusedRowHandle);
            GProcessStatus.OptionsColumn.ReadOnly = DR["Status"].ToString() == "CREDITED" || DR["Status"].ToString() == "VOIDED"; 
        }

        /// <summary>
        /// Rejects VOID for payment types other than CREDIT and CHECK, or when TransactionID is
        /// blank. A VOID allowed here with a blank ApprovalCode is skipped by VoidItem, keeps its
        /// Status, and is counted in Paid at checkout.
        /// </summary>
        private void CmbAction_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            DataRow DR = ViewPayments.GetDataRow(ViewPayments.FocusedRowHandle);
            if (e.NewValue.ToString() == "VOID" & (DR["PaymentType"].ToString() != "CREDIT" && DR["PaymentType"].ToString() != "CHECK"))
            {
                e.Cancel = true;
                // After the change is cancelled, closing the editor keeps the row's previous
                // Action.
                ViewPayments.CloseEditor();
                ViewPayments.UpdateCurrentRow();
                MessageBox.Show("Only payment types of CREDIT and CHECK can be voided");
            }
            else if (e.NewValue.ToString() == "VOID" & DR["TransactionID"].ToString().Trim() == "")
            {
                e.Cancel = true;
                ViewPayments.CloseEditor();
                ViewPayments.UpdateCurrentRow();
                MessageBox.Show("Cannot void a CREDIT charge with an empty transaction id.");
            }


        }

        /// <summary>
        /// Reuses bYes from the last CalculateItems instead of rescanning the payments.
        /// </summary>
        private void LstShoppingCart_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            CmdCheckOut.Enabled = bYes || LstShoppingCart.CheckedItems.Count > 0;
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A completed checkout closes with DialogResult.OK. Otherwise DialogResult is left as it
        /// was.
        /// </summary>
        private void FrmInvoiceRefund_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bCheckedOut)
                DialogResult = DialogResult.OK;
        }
    }
}
