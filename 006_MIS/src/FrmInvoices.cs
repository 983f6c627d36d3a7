/*
 * Shows the invoices in a DataSet that the caller supplies, in a read-only grid, and acts on the
 * focused invoice: print it, delete it, refund it, take a payment, apply credit or edit it. The
 * caller also passes the adapter that filled the DataSet. After a delete or an edit that reports a
 * change, the form clears the same DataSet and refills it through that adapter, so the grid and
 * the caller share the refreshed rows. Delete and refund run only when MAINFORM.bAdminPass()
 * returns true. The Payment button is further limited to rows with a positive Balance.
 */
#region "Imports"

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Advantage.Data.Provider;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MISLib.Objects;

#endregion

namespace MIS
{
	#region "Definition"

	public class FrmInvoices : System.Windows.Forms.Form
	{


		#region "-   Startup   -"

#region "Local Variables"

	/// <summary>
	/// Source of the shared database connection, the admin check, the company row used on printed
	/// invoices and the member balance update.
	/// </summary>
	frmMain MAINFORM;
	/// <summary>
	/// Passed on to the refund, payment and credit dialogs and to MemberBalanceUpdate; this form
	/// never reads it itself.
	/// </summary>
	FrmMemberProfile MEMBERPROFILE;
	/// <summary>
	/// Shared with the caller and bound to the grid through Tables[0].DefaultView, so clearing and
	/// refilling it redraws the grid in place.
	/// </summary>
	System.Data.DataSet DSInvoices;
	/// <summary>
	/// The adapter that filled DSInvoices; refilling through it reloads the list after a delete or
	/// an edit.
	/// </summary>
	Advantage.Data.Provider.AdsDataAdapter DAINVOICES;

    /// <summary>
    /// Becomes true on the first Activated event, so the Payment button setup in
    /// FrmInvoices_Activated runs once rather than every time the form regains focus.
    /// </summary>
    bool bDone = false;

#endregion

		/// <summary>
		/// Binds each grid column to its DataSet column by name, so the DataSet must contain
		/// Purchase_ID, FullName, UserInfo, PurchaseDate, Gross, Tax, Net, Paid, Balance, Discount
		/// and PrimaryPayment. Handlers elsewhere also read Member_ID from the same rows.
		/// </summary>
		public FrmInvoices(System.Data.DataSet dsinvoices, frmMain mainform, Advantage.Data.Provider.AdsDataAdapter dainvoices,FrmMemberProfile memberprofile)
		{
			
			//This call is required by the Windows Form Designer
			InitializeComponent();

			MAINFORM = mainform;
			MEMBERPROFILE = memberprofile;
			DSInvoices = dsinvoices;
			DAINVOICES = dainvoices;

			//Assign the grid the fields
			GInvoiceID.FieldName    = "Purchase_ID";
			GMember.FieldName       = "FullName";
            GSoldBy.FieldName = "UserInfo";
			GPurchaseDate.FieldName = "PurchaseDate";
			GGross.FieldName        = "Gross";
			GTax.FieldName          = "Tax";
			GNet.FieldName          = "Net";
			GPaid.FieldName         = "Paid";
			GBalance.FieldName      = "Balance";
            GDiscount.FieldName = "Discount";
            GType.FieldName = "PrimaryPayment";

			//Populate the invoices grid
			GridInvoices.DataSource = dsinvoices.Tables[0].DefaultView;
			// An empty DataMember makes the grid use the DefaultView itself instead of looking up
			// a named table or relation.
			GridInvoices.DataMember = "";

			// Set the Delete Connection
			DeletePurchaseHeader.Connection = MAINFORM.MainConnection;
			// The three delete commands share MAINFORM's connection, which lets CmdDelete_Click
			// attach them to a transaction begun on that connection.
			DeletePurchaseDetail.Connection = MAINFORM.MainConnection;
            DeletePayments.Connection = MAINFORM.MainConnection;

			//Disable Buttons
			CmdPrint.Enabled = (dsinvoices.Tables[0].DefaultView.Count > 0);
			// With an empty view, every action on the focused row is disabled, because those
			// handlers read columns from the focused row without a null check.
			CmdDelete.Enabled = (dsinvoices.Tables[0].DefaultView.Count > 0);
			CmdRefund.Enabled = (dsinvoices.Tables[0].DefaultView.Count > 0);
            CmdPayment.Enabled = (dsinvoices.Tables[0].DefaultView.Count > 0);
            this.btnCredit.Enabled = (dsinvoices.Tables[0].DefaultView.Count > 0);
            this.btnEdit.Enabled = (dsinvoices.Tables[0].DefaultView.Count > 0);

		}

		#endregion

		#region "  Dispose  "

		/// <summary>
		/// Releases the designer container, which owns PrintReport, LinkReport and the
		/// look-and-feel component, before the base form cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(!(components==null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region "  InitializeComponent  "

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Public, unlike the other controls, so code outside this form can reach the view.
		/// </summary>
		public DevExpress.XtraGrid.Views.Grid.GridView ViewInvoices;
		private DevExpress.XtraGrid.GridControl GridInvoices;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraGrid.Columns.GridColumn GInvoiceID;
		private DevExpress.XtraGrid.Columns.GridColumn GPurchaseDate;
		private DevExpress.XtraGrid.Columns.GridColumn GGross;
		private DevExpress.XtraGrid.Columns.GridColumn GTax;
		private DevExpress.XtraGrid.Columns.GridColumn GNet;
		private DevExpress.XtraEditors.SimpleButton CmdDelete;
		private DevExpress.XtraEditors.SimpleButton CmdRefund;
		private DevExpress.XtraGrid.Columns.GridColumn GMember;
		/// <summary>
		/// Each delete command takes one Int32 parameter named Purchase_ID. DeletePayments matches
		/// it against a column called PurchaseID rather than Purchase_ID.
		/// </summary>
		private Advantage.Data.Provider.AdsCommand DeletePurchaseHeader;
		private Advantage.Data.Provider.AdsCommand DeletePurchaseDetail;
		private DevExpress.XtraGrid.Columns.GridColumn GSoldBy;
		private DevExpress.XtraEditors.SimpleButton CmdPayment;
		private DevExpress.XtraGrid.Columns.GridColumn GBalance;
		private DevExpress.XtraGrid.Columns.GridColumn GPaid;
		private DevExpress.XtraGrid.Columns.GridColumn GDiscount;
		private DevExpress.XtraEditors.SimpleButton CmdPrintReport;
		private DevExpress.XtraPrinting.PrintingSystem PrintReport;
		/// <summary>
		/// Linked to GridInvoices and to PrintReport, so CmdPrintReport_Click prints the grid as it
		/// is currently shown, in landscape.
		/// </summary>
		private DevExpress.XtraPrinting.PrintableComponentLink LinkReport;
		private Advantage.Data.Provider.AdsCommand DeletePayments;
		private DevExpress.XtraGrid.Columns.GridColumn GType;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraEditors.SimpleButton btnCredit;
		private DevExpress.XtraEditors.SimpleButton btnEdit;

		/// <summary>
		/// Designer setup. It sets up the group and footer sums (a count for Invoice ID and
		/// currency sums for the money columns), the print styles, and the event wiring for focus
		/// changes, double-clicks, cell styling, activation and closing.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInvoices));
            this.GridInvoices = new DevExpress.XtraGrid.GridControl();
            this.ViewInvoices = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GInvoiceID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GMember = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GSoldBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GPurchaseDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GGross = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GTax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GNet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GPaid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.CmdDelete = new DevExpress.XtraEditors.SimpleButton();
            this.CmdRefund = new DevExpress.XtraEditors.SimpleButton();
            this.DeletePurchaseHeader = new Advantage.Data.Provider.AdsCommand();
            this.DeletePurchaseDetail = new Advantage.Data.Provider.AdsCommand();
            this.CmdPayment = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrintReport = new DevExpress.XtraEditors.SimpleButton();
            this.PrintReport = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkReport = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.DeletePayments = new Advantage.Data.Provider.AdsCommand();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.btnCredit = new DevExpress.XtraEditors.SimpleButton();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.GridInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewInvoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintReport)).BeginInit();
            this.SuspendLayout();
            // 
            // GridInvoices
            // 
            this.GridInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // GridInvoices.EmbeddedNavigator
            // 
            this.GridInvoices.EmbeddedNavigator.Name = "";
            this.GridInvoices.Location = new System.Drawing.Point(0, 0);
            this.GridInvoices.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridInvoices.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridInvoices.LookAndFeel.UseWindowsXPTheme = true;
            this.GridInvoices.MainView = this.ViewInvoices;
            this.GridInvoices.Name = "GridInvoices";
            this.GridInvoices.Size = new System.Drawing.Size(870, 370);
            this.GridInvoices.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Lime, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Lime, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridInvoices.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Lime, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Lime, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridInvoices.Styles.AddReplace("Style4", new DevExpress.Utils.ViewStyleEx("Style4", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Empty, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridInvoices.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Empty, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridInvoices.TabIndex = 0;
            this.GridInvoices.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewInvoices});
            // 
            // ViewInvoices
            // 
            this.ViewInvoices.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.ViewInvoices.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.ViewInvoices.Appearance.Empty.Options.UseBackColor = true;
            this.ViewInvoices.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.ViewInvoices.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.ViewInvoices.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewInvoices.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ViewInvoices.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewInvoices.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewInvoices.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewInvoices.Appearance.FocusedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewInvoices.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewInvoices.Appearance.HideSelectionRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewInvoices.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewInvoices.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewInvoices.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewInvoices.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.ViewInvoices.Appearance.Row.Options.UseForeColor = true;
            this.ViewInvoices.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewInvoices.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GInvoiceID,
            this.GMember,
            this.GSoldBy,
            this.GPurchaseDate,
            this.GGross,
            this.GTax,
            this.GDiscount,
            this.GNet,
            this.GPaid,
            this.GType,
            this.GBalance});
            this.ViewInvoices.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewInvoices.GridControl = this.GridInvoices;
            this.ViewInvoices.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Purchase_ID", this.GInvoiceID, ""),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Gross", this.GGross, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Tax", this.GTax, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Discount", this.GDiscount, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Net", this.GNet, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Paid", this.GPaid, "{0:C2}"),
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Balance", this.GBalance, "{0:C2}")});
            this.ViewInvoices.Name = "ViewInvoices";
            this.ViewInvoices.OptionsBehavior.Editable = false;
            this.ViewInvoices.OptionsPrint.UsePrintStyles = true;
            this.ViewInvoices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewInvoices.OptionsView.ColumnAutoWidth = false;
            this.ViewInvoices.OptionsView.ShowDetailButtons = false;
            this.ViewInvoices.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewInvoices.OptionsView.ShowFooter = true;
            this.ViewInvoices.OptionsView.ShowHorzLines = false;
            this.ViewInvoices.OptionsView.ShowIndicator = false;
            this.ViewInvoices.OptionsView.ShowVertLines = false;
            this.ViewInvoices.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAllOptions, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewInvoices.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAllOptions, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewInvoices.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAllOptions, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewInvoices.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold), "", DevExpress.Utils.StyleOptions.UseAllOptions, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewInvoices.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAllOptions, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewInvoices.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAllOptions, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewInvoices.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), "", DevExpress.Utils.StyleOptions.UseAllOptions, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewInvoices.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold), "", DevExpress.Utils.StyleOptions.UseAllOptions, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewInvoices.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewInvoices_FocusedRowChanged);
            this.ViewInvoices.DoubleClick += new System.EventHandler(this.ViewInvoices_DoubleClick);
            this.ViewInvoices.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ViewInvoices_RowCellStyle);
            // 
            // GInvoiceID
            // 
            this.GInvoiceID.Caption = "Invoice ID";
            this.GInvoiceID.Name = "GInvoiceID";
            this.GInvoiceID.SummaryItem.FieldName = "Purchase_ID";
            this.GInvoiceID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GInvoiceID.Visible = true;
            this.GInvoiceID.VisibleIndex = 0;
            this.GInvoiceID.Width = 71;
            // 
            // GMember
            // 
            this.GMember.Caption = "Member";
            this.GMember.Name = "GMember";
            this.GMember.Visible = true;
            this.GMember.VisibleIndex = 1;
            this.GMember.Width = 128;
            // 
            // GSoldBy
            // 
            this.GSoldBy.Caption = "Sold By";
            this.GSoldBy.Name = "GSoldBy";
            this.GSoldBy.Visible = true;
            this.GSoldBy.VisibleIndex = 2;
            this.GSoldBy.Width = 94;
            // 
            // GPurchaseDate
            // 
            this.GPurchaseDate.Caption = "Date";
            this.GPurchaseDate.Name = "GPurchaseDate";
            this.GPurchaseDate.Visible = true;
            this.GPurchaseDate.VisibleIndex = 3;
            this.GPurchaseDate.Width = 56;
            // 
            // GGross
            // 
            this.GGross.Caption = "Gross";
            this.GGross.DisplayFormat.FormatString = "{0:C2}";
            this.GGross.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GGross.Name = "GGross";
            this.GGross.SummaryItem.DisplayFormat = "{0:C2}";
            this.GGross.SummaryItem.FieldName = "Gross";
            this.GGross.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GGross.Visible = true;
            this.GGross.VisibleIndex = 4;
            this.GGross.Width = 56;
            // 
            // GTax
            // 
            this.GTax.Caption = "Tax";
            this.GTax.DisplayFormat.FormatString = "{0:C2}";
            this.GTax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GTax.Name = "GTax";
            this.GTax.SummaryItem.DisplayFormat = "{0:C2}";
            this.GTax.SummaryItem.FieldName = "Tax";
            this.GTax.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GTax.Visible = true;
            this.GTax.VisibleIndex = 5;
            this.GTax.Width = 56;
            // 
            // GDiscount
            // 
            this.GDiscount.Caption = "Discount";
            this.GDiscount.DisplayFormat.FormatString = "{0:C2}";
            this.GDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GDiscount.Name = "GDiscount";
            this.GDiscount.SummaryItem.DisplayFormat = "{0:C2}";
            this.GDiscount.SummaryItem.FieldName = "Discount";
            this.GDiscount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GDiscount.Visible = true;
            this.GDiscount.VisibleIndex = 6;
            // 
            // GNet
            // 
            this.GNet.Caption = "Net";
            this.GNet.DisplayFormat.FormatString = "{0:C2}";
            this.GNet.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GNet.Name = "GNet";
            this.GNet.SummaryItem.DisplayFormat = "{0:C2}";
            this.GNet.SummaryItem.FieldName = "Net";
            this.GNet.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GNet.Visible = true;
            this.GNet.VisibleIndex = 7;
            this.GNet.Width = 56;
            // 
            // GPaid
            // 
            this.GPaid.Caption = "Paid";
            this.GPaid.DisplayFormat.FormatString = "{0:C2}";
            this.GPaid.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GPaid.Name = "GPaid";
            this.GPaid.SummaryItem.DisplayFormat = "{0:C2}";
            this.GPaid.SummaryItem.FieldName = "Paid";
            this.GPaid.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GPaid.Visible = true;
            this.GPaid.VisibleIndex = 8;
            // 
            // GType
            // 
            this.GType.Caption = "Type";
            this.GType.Name = "GType";
            this.GType.Visible = true;
            this.GType.VisibleIndex = 9;
            // 
            // GBalance
            // 
            this.GBalance.Caption = "Balance";
            this.GBalance.DisplayFormat.FormatString = "{0:C2}";
            this.GBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GBalance.Name = "GBalance";
            this.GBalance.SummaryItem.DisplayFormat = "{0:C2}";
            this.GBalance.SummaryItem.FieldName = "Balance";
            this.GBalance.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.GBalance.Visible = true;
            this.GBalance.VisibleIndex = 10;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.Location = new System.Drawing.Point(770, 380);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(92, 24);
            this.CmdClose.TabIndex = 6;
            this.CmdClose.Text = "&Close";
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(108, 380);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(92, 24);
            this.CmdPrint.TabIndex = 2;
            this.CmdPrint.Text = "&Print Invoice";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdDelete.Location = new System.Drawing.Point(208, 380);
            this.CmdDelete.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdDelete.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(92, 24);
            this.CmdDelete.TabIndex = 3;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // CmdRefund
            // 
            this.CmdRefund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdRefund.Location = new System.Drawing.Point(606, 379);
            this.CmdRefund.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdRefund.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdRefund.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdRefund.Name = "CmdRefund";
            this.CmdRefund.Size = new System.Drawing.Size(92, 24);
            this.CmdRefund.TabIndex = 5;
            this.CmdRefund.Text = "&Refund";
            this.CmdRefund.Click += new System.EventHandler(this.CmdRefund_Click);
            // 
            // DeletePurchaseHeader
            // 
            this.DeletePurchaseHeader.CommandText = "Delete From PurchaseHeader Where Purchase_ID = :Purchase_ID";
            this.DeletePurchaseHeader.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Purchase_ID", System.Data.DbType.Int32, -1));
            // 
            // DeletePurchaseDetail
            // 
            this.DeletePurchaseDetail.CommandText = "Delete From PurchaseDetail Where Purchase_ID = :Purchase_ID";
            this.DeletePurchaseDetail.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Purchase_ID", System.Data.DbType.Int32, -1));
            // 
            // CmdPayment
            // 
            this.CmdPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPayment.Location = new System.Drawing.Point(308, 380);
            this.CmdPayment.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPayment.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPayment.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPayment.Name = "CmdPayment";
            this.CmdPayment.Size = new System.Drawing.Size(92, 24);
            this.CmdPayment.TabIndex = 4;
            this.CmdPayment.Text = "&Payment";
            this.CmdPayment.Click += new System.EventHandler(this.CmdPayment_Click);
            // 
            // CmdPrintReport
            // 
            this.CmdPrintReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrintReport.Location = new System.Drawing.Point(8, 380);
            this.CmdPrintReport.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrintReport.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrintReport.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrintReport.Name = "CmdPrintReport";
            this.CmdPrintReport.Size = new System.Drawing.Size(92, 24);
            this.CmdPrintReport.TabIndex = 1;
            this.CmdPrintReport.Text = "Print &Report";
            this.CmdPrintReport.Click += new System.EventHandler(this.CmdPrintReport_Click);
            // 
            // PrintReport
            // 
            this.PrintReport.ContinuousPageNumbering = true;
            this.PrintReport.Links.AddRange(new object[] {
            this.LinkReport});
            // 
            // LinkReport
            // 
            this.LinkReport.Component = this.GridInvoices;
            this.LinkReport.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkReport.ImageStream")));
            this.LinkReport.Landscape = true;
            this.LinkReport.PrintingSystem = this.PrintReport;
            // 
            // DeletePayments
            // 
            this.DeletePayments.CommandText = "Delete From Payments Where PurchaseID = :Purchase_ID";
            this.DeletePayments.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Purchase_ID", System.Data.DbType.Int32, -1));
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // btnCredit
            // 
            this.btnCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCredit.Location = new System.Drawing.Point(408, 380);
            this.btnCredit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnCredit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnCredit.LookAndFeel.UseWindowsXPTheme = true;
            this.btnCredit.Name = "btnCredit";
            this.btnCredit.Size = new System.Drawing.Size(92, 24);
            this.btnCredit.TabIndex = 7;
            this.btnCredit.Text = "&Credit";
            this.btnCredit.Click += new System.EventHandler(this.btnCredit_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEdit.Location = new System.Drawing.Point(508, 380);
            this.btnEdit.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.btnEdit.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnEdit.LookAndFeel.UseWindowsXPTheme = true;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(92, 24);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // FrmInvoices
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(870, 412);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnCredit);
            this.Controls.Add(this.CmdPrintReport);
            this.Controls.Add(this.CmdPayment);
            this.Controls.Add(this.CmdRefund);
            this.Controls.Add(this.CmdDelete);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridInvoices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInvoices";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Invoices";
            this.Activated += new System.EventHandler(this.FrmInvoices_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmInvoices_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.GridInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewInvoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintReport)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

#endregion

#region "-   Navigation   -"

		#region "  Close  "
			
		/// <summary>
		/// Closing raises FormClosed, which disposes the delete commands.
		/// </summary>
		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region "  Print Invoice  "

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{

            // Nothing happens if no row is focused.
            System.Data.DataRow DRV = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);
            if (DRV != null)
            {
                //pull up the complete transaction
                AdsDataAdapter daPurchase = new AdsDataAdapter("Select PH.Purchase_ID, PH.PurchaseDate, PH.Gross, PH.Tax, PH.Net, PH.Net - PH.Paid as Balance,PH.Paid,PH.UserInfo,PD.Description, PD.Price, PD.Quantity, PD.Price * PD.Quantity As Amount,IIF(TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), '')) = '-','WALK-IN',TRIM(ISNULL(TRIM(CONVERT(M.MEM_ID_USER,SQL_CHAR)),'') + ' - ' + ISNULL(TRIM(M.LastName), '') + ' ' + ISNULL(TRIM(M.FirstName), '') + ' ' + ISNULL(TRIM(M.Middle), ''))) AS FullName From PurchaseDetail PD Left Outer Join PurchaseHeader PH On PD.Purchase_ID = PH.Purchase_ID Left Outer Join Members M On PH.Member_ID = M.MEM_ID Where PH.Purchase_ID = :Purchase_ID Order By PH.PurchaseDate, PD.Description", MAINFORM.MainConnection);
                // Binds the focused invoice's id to the single :Purchase_ID placeholder, so the
                // query returns one row per detail line of that invoice only.
                daPurchase.SelectCommand.Parameters.Add(new AdsParameter("Purchase_ID", System.Data.DbType.Int32, -1));
                // For example, a row with Purchase_ID 42 returns every PurchaseDetail line of
                // invoice 42, joined to its header and member. When no member matches, every
                // ISNULL part is empty, the concatenation trims to "-", and FullName becomes
                // WALK-IN.
                daPurchase.SelectCommand.Parameters["Purchase_ID"].Value = DRV["Purchase_ID"];
                System.Data.DataSet dsPurchase = new DataSet();
                daPurchase.Fill(dsPurchase);
                daPurchase.SelectCommand.Dispose();

                //display the invoice in a printable preview
                Reports.PurchaseReport rptInvoice = new Reports.PurchaseReport(MAINFORM.DSMain.Tables["Company"].Rows[0], dsPurchase);
                rptInvoice.ShowPreviewDialog();
                rptInvoice.Dispose();
            }
		}

		#endregion

		#region "  Refund  "

		private void CmdRefund_Click(object sender, System.EventArgs e)
		{

			if(MAINFORM.bAdminPass())
			{

				// Reads the focused invoice's id and Paid total, which are passed on to the refund
				// dialog together with that invoice's detail lines.
				System.Data.DataRow DRV = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);

                // Populate the Invoice Detail 
                AdsDataAdapter dadetail = new AdsDataAdapter("Select PurchaseDetail_ID,Purchase_ID,Description,Price,Quantity,Taxable,Refunded,PurchaseDate,PurchaseTime,UserInfo,QuantityActual,QBStatus From PurchaseDetail PD Where Purchase_ID = :Purchase_ID", MAINFORM.MainConnection);
                dadetail.SelectCommand.Parameters.Add(new AdsParameter("Purchase_ID", System.Data.DbType.Int32, -1));
                dadetail.SelectCommand.Parameters["Purchase_ID"].Value = DRV["Purchase_ID"];
				System.Data.DataSet dsdetail = new DataSet();
				dadetail.Fill(dsdetail);
				dadetail.SelectCommand.Dispose();

				//Open a refund form
				FrmInvoiceRefund FormRefund = new FrmInvoiceRefund(DRV, dsdetail.Tables[0].DefaultView, MAINFORM, System.Convert.ToDouble(DRV["Paid"]),System.Convert.ToInt32(DRV["Purchase_ID"]),this,MEMBERPROFILE);
				// No action is taken on OK here; the refund dialog receives this form and the
				// member profile to do any follow-up itself.
				if(FormRefund.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
				}

				FormRefund.Dispose();
				dadetail.Dispose();
				dsdetail.Clear();
				dsdetail.Dispose();

			}

		}

		#endregion

		#region "  Delete  "

		/// <summary>
		/// Runs only for an administrator and after a Yes confirmation. The detail and header
		/// deletes run against one transaction, which is committed only if no exception was caught.
		/// </summary>
		private void CmdDelete_Click(object sender, System.EventArgs e)
		{

			// Check to see if Administrator is logged in
			if(MAINFORM.bAdminPass())
			{

				// Confirm the Delete 
				if(System.Windows.Forms.MessageBox.Show("Delete Selected Invoice And All Related Information?","Confirm Deletion",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{

					// Flag for Transaction Commit or Rollback 
					bool Boolok = true;

					// Start Transaction
					AdsTransaction MyTransaction = MAINFORM.MainConnection.BeginTransaction();
					System.Data.DataRow DRV = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);
                    // Member_ID is read before the deletes so the balance update after the commit
                    // still knows whose invoice this was.
                    Int32 intMemberID = Convert.ToInt32(DRV["Member_ID"]);
					try
					{

						// Delete the invoice detail, header and payments
						DeletePurchaseHeader.Transaction = MyTransaction;
						// Detail rows are deleted before the header row that shares their
						// Purchase_ID, then payments.
						DeletePurchaseDetail.Transaction = MyTransaction;
						DeletePurchaseDetail.Parameters["Purchase_ID"].Value = System.Convert.ToInt32(DRV["Purchase_ID"]);
						DeletePurchaseDetail.ExecuteNonQuery();

						DeletePurchaseHeader.Parameters["Purchase_ID"].Value = System.Convert.ToInt32(DRV["Purchase_ID"]);
						DeletePurchaseHeader.ExecuteNonQuery();

                        DeletePayments.Parameters["Purchase_ID"].Value = System.Convert.ToInt32(DRV["Purchase_ID"]);
                        DeletePayments.ExecuteNonQuery();

					}
					catch (AdsException Ex)
					{
						// Any failure clears the flag, so the finally block rolls back instead of
						// committing.
						Boolok = false;
						MAINFORM.MessagesDisplay.DisplayError(Ex.Message,"Ads Error","M_ChangeExpirationDate_Click");
					}
					catch (System.Exception Ex)
					{
						Boolok = false;
						MAINFORM.MessagesDisplay.DisplayError(Ex.Message,"General Error","M_ChangeExpirationDate_Click");
					}
					finally
					{

						// Commit or Rollback the Transaction 
						if(Boolok)
                        {
                            //commit the deletion
                            MyTransaction.Commit();

                            //refresh the invoices
							DSInvoices.Clear();
							// Refilling the caller's DataSet refreshes the grid. The enable flags
							// below are then recomputed, so deleting the last invoice disables
							// every action button.
							DAINVOICES.Fill(DSInvoices);

                            //set the form properties to be refreshed
							CmdPrint.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
							CmdDelete.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
							CmdRefund.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
							CmdPayment.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
                            this.btnCredit.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
                            this.btnEdit.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);

							//update the member's credits and debits
							//ID -1 is not a member so there is no need to update their balance
                            if (intMemberID > -1) MAINFORM.MemberBalanceUpdate(intMemberID, MEMBERPROFILE);
                        }
                        else
                        {
                            //undo the deletion
                            MyTransaction.Rollback();
                        }

					}

				}

			}

		}

		#endregion

		#region "  Form Closed  "

		/// <summary>
		/// Releases the three delete commands created by the designer; the form is not expected to
		/// delete after it is closed.
		/// </summary>
		private void FrmInvoices_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DeletePurchaseHeader.Dispose();
			DeletePurchaseDetail.Dispose();
            DeletePayments.Dispose();
		}

		#endregion

        #region "  Payment  "

        /// <summary>
        /// Hands the focused invoice's Balance, Purchase_ID and Member_ID to the payment dialog,
        /// along with this form.
        /// </summary>
        private void CmdPayment_Click(object sender, System.EventArgs e)
        {
            //Get the selected invoice
            System.Data.DataRow DRV = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);

            //Display the Payment Screen
            FrmPayment paymentForm = new FrmPayment(DRV, System.Convert.ToDouble(DRV["Balance"]), MAINFORM, System.Convert.ToInt32(DRV["Purchase_ID"]), System.Convert.ToInt32(DRV["Member_ID"]), MEMBERPROFILE, this, null);
            paymentForm.ShowDialog();
            paymentForm.Dispose();

            // The focused row is read again after the dialog closes, so the button reflects the
            // Balance held now. For example, a Balance of 0 disables Payment; no focused row also
            // disables it.
            System.Data.DataRow DRV2 = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);

            if (DRV2 != null) this.CmdPayment.Enabled = (Convert.ToDouble(DRV2["Balance"]) > 0);
            else this.CmdPayment.Enabled = false;

        }

        #endregion	

        #region "  ViewInvoices_FocusedRowChanged  "

		/// <summary>
		/// Keeps Payment enabled only while the newly focused invoice owes money: Balance 15.00
		/// enables it and 0 disables it. When no row is focused, the state is left unchanged.
		/// </summary>
		private void ViewInvoices_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{

			//Check wheter or not we have data source for the invoice grid
			System.Data.DataRow DRV = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);
            if (DRV != null) this.CmdPayment.Enabled = (Convert.ToDouble(DRV["Balance"]) > 0);
			
		}

		#endregion

		#region "  Activated  "

		/// <summary>
		/// Focus-change events may not fire for the row focused at load, so the first activation
		/// applies the same Balance rule to that row. DBNull counts as nothing owed.
		/// </summary>
		private void FrmInvoices_Activated(object sender, System.EventArgs e)
		{

            //set up the payment button on the first activation only
            if (!bDone)
            {
                this.bDone = true;
                if (this.ViewInvoices.RowCount > 0)
                {
                    System.Data.DataRow DRV = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);
                    if (!DRV["Balance"].Equals(System.DBNull.Value) & !DRV["Balance"].Equals(null))
                        this.CmdPayment.Enabled = (Convert.ToDouble(DRV["Balance"]) > 0);
                    else CmdPayment.Enabled = false;
                }

                // Processes pending messages before the grid redraws, so the restyled rows show at
                // once.
                System.Windows.Forms.Application.DoEvents();
            
                GridInvoices.Refresh();

            }
            
		}

		#endregion

        #region "  CmdPrintReport_Click  "

        /// <summary>
        /// Builds a page header with a blank line and the form's title, and a footer with the print
        /// date and page numbering, then renders the grid and previews it. The finally block
        /// restores the cursor even if generating the document fails.
        /// </summary>
        private void CmdPrintReport_Click(object sender, System.EventArgs e)
        {

            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                PageHeaderArea pageheader = new PageHeaderArea();
                pageheader.Content.Add("");
                pageheader.Content.Add(this.Text);
                pageheader.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
                pageheader.Font = new System.Drawing.Font("Times New Roman",17);
				PageHeaderFooter pagehdrftr;
	
                PageFooterArea pagefooter = new PageFooterArea();
                pagefooter.Content.Add("[Date Printed]");
                pagefooter.Content.Add("[Page # of Pages #]");

                pagehdrftr = new PageHeaderFooter(pageheader,pagefooter);
                LinkReport.PageHeaderFooter = pagehdrftr;

                // generate the report
                this.LinkReport.CreateDocument();
 
                // preview the report
                LinkReport.ShowPreview();
				

            }

            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
                
        #endregion
		
        #region "  ViewInvoices_RowCellStyle  "

		private void ViewInvoices_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
		{

            // Only unfocused rows are recoloured, so the focused row keeps its highlight. For
            // example, an unfocused row with Balance 12.50 turns red, and one with Balance 0 keeps
            // its normal colour.
            DevExpress.XtraGrid.Views.Grid.GridView View = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            if (View.FocusedRowHandle != e.RowHandle)
            {
                if (Convert.ToDouble(View.GetRowCellValue(e.RowHandle, View.Columns["Balance"])) > 0) e.Appearance.BackColor = Color.Red;
            }

		}

		#endregion	
        

        #region "  btnCredit_Click  "

        /// <summary>
        /// Passes the invoice's Paid amount, not its Balance, to the credit dialog along with its
        /// ids. Nothing is refreshed here when the dialog closes.
        /// </summary>
        private void btnCredit_Click(object sender, System.EventArgs e)
        {

            //Get the selected invoice
            System.Data.DataRow DRV = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);

            //Display the Credit Screen
            FrmApplyCredit creditForm = new FrmApplyCredit(DRV, System.Convert.ToDouble(DRV["Paid"]), MAINFORM, System.Convert.ToInt32(DRV["Purchase_ID"]), System.Convert.ToInt32(DRV["Member_ID"]), MEMBERPROFILE,this);
            creditForm.ShowDialog();
            creditForm.Dispose();
         }

        #endregion

        #region "  btnEdit_Click  "

        /// <summary>
        /// The Edit button and a grid double-click run the same edit routine.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            _EditInvoice();
        }

        /// <summary>
        /// Reloads the focused invoice and its member through MISLib.DataLayer rather than from the
        /// grid row, opens the editor on them, and refreshes the list only when the editor sets
        /// UpdatedInvalid.
        /// </summary>
        private void _EditInvoice()
        {
            var dataRow = ViewInvoices.GetDataRow(ViewInvoices.FocusedRowHandle);

            if (dataRow != null)
            {
                // NCInt converts the cell value to an int before it is used for the header lookup.
                int invoiceId = MISLib.Utilities.Format.NCInt(dataRow["Purchase_ID"]);

                var menu = new MISLib.DataLayer(MAINFORM.MainConnection.ConnectionString);
                var invoice = menu.GetPurchaseHeaderById(invoiceId);
                // The member is looked up only when the invoice was found, since its MemberId
                // comes from that invoice.
                var member = invoice != null ? menu.GetMemberById(invoice.MemberId) : null;

                if (invoice != null)
                {
                    var editor = new frmInvoiceEditor(invoice, member,
                                                  MAINFORM.MainConnection.ConnectionString);

                    editor.ShowDialog();

                    if (editor.UpdatedInvalid)
                    {
                        //refresh the invoices
                        DSInvoices.Clear();
                        // Same refresh as after a delete: the caller's DataSet is cleared and
                        // refilled, and the button states follow the new row count.
                        DAINVOICES.Fill(DSInvoices);

                        //set the form properties to be refreshed
                        CmdPrint.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
                        CmdDelete.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
                        CmdRefund.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
                        CmdPayment.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
                        btnCredit.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);
                        btnEdit.Enabled = (DSInvoices.Tables[0].DefaultView.Count > 0);

                        //update the member's credits and debits
                        //ID -1 is not a member so there is no need to update their balance
                        if (invoice.MemberId > -1)
                            MAINFORM.MemberBalanceUpdate(invoice.MemberId, MEMBERPROFILE);
                    }
                }

                else MessageBox.Show(string.Format("Failed to retrieve invoice id {0}", invoiceId));
            }
        }

        /// <summary>
        /// A double-click on the grid edits the focused invoice, as the Edit button does.
        /// </summary>
        private void ViewInvoices_DoubleClick(object sender, EventArgs e)
        {
            _EditInvoice();
        }

        #endregion
	}

	#endregion

}
