/*
 * Shows one member's membership history in a read-only grid and can print it with a titled header.
 * The caller passes in a DataView and the member's name. The constructor binds each grid column to
 * a field of that view and makes the view the grid's data source. The print button wraps the
 * grid's print link in a page header and footer. It then builds the document and opens a preview.
 * The close button only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.Data;
using System.Data;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraEditors.Repository;

namespace MLists
{
	/// <summary>
	/// Summary description for frmMembershipHistory.
	/// </summary>
	public class FrmMembershipHistory : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only as the second line of the printed heading. It stays empty if the caller passes
		/// an empty name.
		/// </summary>
		private string sMemberName = "";
		private System.Data.DataView DV;
		private DevExpress.XtraGrid.GridControl GridMembershipHistory;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMembershipHistory;
		
		private DevExpress.XtraPrinting.PrintingSystem PrintMembershipHistory;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkMembershipHistory;
		private DevExpress.XtraEditors.SimpleButton CmdPrint;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraGrid.Columns.GridColumn GCategory;
		private DevExpress.XtraGrid.Columns.GridColumn GExpires;
		private DevExpress.XtraGrid.Columns.GridColumn gStartDate;
		private DevExpress.XtraGrid.Columns.GridColumn GRate;
		private DevExpress.XtraGrid.Columns.GridColumn GCredits;
		private DevExpress.XtraGrid.Columns.GridColumn GGuest;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private DevExpress.XtraGrid.Columns.GridColumn gSignInRate;
		private DevExpress.XtraGrid.Columns.GridColumn GCreditsExpires;
		private System.ComponentModel.IContainer components;

		public FrmMembershipHistory(System.Data.DataView dv, string sName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			sMemberName = sName;

			DV = dv;

			// These field names must match column names in the passed DataView for the columns to
			// show values. They are set after InitializeComponent, which creates the column
			// objects.
			GCategory.FieldName = "CategoryDesc";
			gStartDate.FieldName = "DateSet";
			GRate.FieldName = "PriceMembership";
			gSignInRate.FieldName = "SignInRate";
			GCredits.FieldName = "Credits";
			GCreditsExpires.FieldName = "CreditsExpire";
			GExpires.FieldName = "Expires";
			GGuest.FieldName = "Guest";

			// With an empty DataMember the grid binds straight to the view's rows.
			GridMembershipHistory.DataSource = DV;
			GridMembershipHistory.DataMember = "";			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
   				   components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMembershipHistory));
            this.GridMembershipHistory = new DevExpress.XtraGrid.GridControl();
            this.ViewMembershipHistory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gSignInRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCredits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCreditsExpires = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GExpires = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GGuest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.PrintMembershipHistory = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkMembershipHistory = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridMembershipHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMembershipHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMembershipHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // GridMembershipHistory
            // 
            this.GridMembershipHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.GridMembershipHistory.EmbeddedNavigator.Name = "";
            this.GridMembershipHistory.Location = new System.Drawing.Point(0, 0);
            this.GridMembershipHistory.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridMembershipHistory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridMembershipHistory.LookAndFeel.UseWindowsXPTheme = true;
            this.GridMembershipHistory.MainView = this.ViewMembershipHistory;
            this.GridMembershipHistory.Name = "GridMembershipHistory";
            this.GridMembershipHistory.Size = new System.Drawing.Size(620, 244);
            this.GridMembershipHistory.TabIndex = 0;
            this.GridMembershipHistory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMembershipHistory});
            // 
            // ViewMembershipHistory
            // 
            this.ViewMembershipHistory.Appearance.Empty.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.Empty.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.Empty.Options.UseBackColor = true;
            this.ViewMembershipHistory.Appearance.EvenRow.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.EvenRow.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMembershipHistory.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewMembershipHistory.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMembershipHistory.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMembershipHistory.Appearance.FocusedRow.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewMembershipHistory.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewMembershipHistory.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewMembershipHistory.Appearance.Row.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.Row.BackColor2 = System.Drawing.Color.PaleGoldenrod;
            this.ViewMembershipHistory.Appearance.Row.Options.UseBackColor = true;
            this.ViewMembershipHistory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GCategory,
            this.gStartDate,
            this.GRate,
            this.gSignInRate,
            this.GCredits,
            this.GCreditsExpires,
            this.GExpires,
            this.GGuest});
            this.ViewMembershipHistory.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewMembershipHistory.GridControl = this.GridMembershipHistory;
            this.ViewMembershipHistory.Name = "ViewMembershipHistory";
            this.ViewMembershipHistory.OptionsBehavior.Editable = false;
            this.ViewMembershipHistory.OptionsPrint.UsePrintStyles = true;
            this.ViewMembershipHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMembershipHistory.OptionsView.ColumnAutoWidth = false;
            this.ViewMembershipHistory.OptionsView.ShowDetailButtons = false;
            this.ViewMembershipHistory.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewMembershipHistory.OptionsView.ShowGroupedColumns = true;
            this.ViewMembershipHistory.OptionsView.ShowHorzLines = false;
            this.ViewMembershipHistory.OptionsView.ShowIndicator = false;
            this.ViewMembershipHistory.OptionsView.ShowVertLines = false;
            this.ViewMembershipHistory.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAll, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewMembershipHistory.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAll, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMembershipHistory.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAll, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewMembershipHistory.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAll, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewMembershipHistory.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAll, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewMembershipHistory.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAll, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewMembershipHistory.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), "", DevExpress.Utils.StyleOptions.UseAll, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMembershipHistory.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.UseAll, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            // 
            // GCategory
            // 
            this.GCategory.Caption = "Category";
            this.GCategory.Name = "GCategory";
            this.GCategory.Visible = true;
            this.GCategory.VisibleIndex = 0;
            this.GCategory.Width = 137;
            // 
            // gStartDate
            // 
            this.gStartDate.Caption = "Start Date";
            this.gStartDate.Name = "gStartDate";
            this.gStartDate.Visible = true;
            this.gStartDate.VisibleIndex = 3;
            this.gStartDate.Width = 59;
            // 
            // GRate
            // 
            this.GRate.Caption = "Purchase Rate";
            this.GRate.DisplayFormat.FormatString = "C";
            this.GRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GRate.Name = "GRate";
            this.GRate.Visible = true;
            this.GRate.VisibleIndex = 1;
            this.GRate.Width = 85;
            // 
            // gSignInRate
            // 
            this.gSignInRate.Caption = "Sign In Rate";
            this.gSignInRate.DisplayFormat.FormatString = "C";
            this.gSignInRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gSignInRate.Name = "gSignInRate";
            this.gSignInRate.Visible = true;
            this.gSignInRate.VisibleIndex = 2;
            // 
            // GCredits
            // 
            this.GCredits.Caption = "Credits";
            this.GCredits.Name = "GCredits";
            this.GCredits.Visible = true;
            this.GCredits.VisibleIndex = 5;
            this.GCredits.Width = 67;
            // 
            // GCreditsExpires
            // 
            this.GCreditsExpires.Caption = "Credits Expires";
            this.GCreditsExpires.Name = "GCreditsExpires";
            this.GCreditsExpires.Visible = true;
            this.GCreditsExpires.VisibleIndex = 6;
            // 
            // GExpires
            // 
            this.GExpires.Caption = "Membership Expired";
            this.GExpires.Name = "GExpires";
            this.GExpires.Visible = true;
            this.GExpires.VisibleIndex = 4;
            this.GExpires.Width = 70;
            // 
            // GGuest
            // 
            this.GGuest.Caption = "Guest";
            this.GGuest.Name = "GGuest";
            this.GGuest.Visible = true;
            this.GGuest.VisibleIndex = 7;
            this.GGuest.Width = 89;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(10, 254);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(84, 24);
            this.CmdPrint.TabIndex = 1;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.Location = new System.Drawing.Point(526, 254);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(84, 24);
            this.CmdClose.TabIndex = 2;
            this.CmdClose.Text = "&Close";
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // PrintMembershipHistory
            // 
            this.PrintMembershipHistory.ContinuousPageNumbering = true;
            this.PrintMembershipHistory.Links.AddRange(new object[] {
            this.LinkMembershipHistory});
            // 
            // LinkMembershipHistory
            // 
            this.LinkMembershipHistory.Component = this.GridMembershipHistory;
            this.LinkMembershipHistory.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMembershipHistory.ImageStream")));
            this.LinkMembershipHistory.PrintingSystem = this.PrintMembershipHistory;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmMembershipHistory
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.ClientSize = new System.Drawing.Size(620, 284);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridMembershipHistory);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMembershipHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Membership History";
            ((System.ComponentModel.ISupportInitialize)(this.GridMembershipHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMembershipHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMembershipHistory)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The finally block restores the cursor even if building or previewing the
				// document throws.
				Cursor.Current = Cursors.WaitCursor;
				
				PageHeaderArea phArea = new PageHeaderArea();
				// Header content fills left, center and right slots in order. This empty entry
				// keeps the left slot blank, so the title and member name land in the center.
				phArea.Content.Add("");

				phArea.Content.Add("Membership History" + "\r\n" + sMemberName);
				phArea.LineAlignment = BrickAlignment.Center;
				phArea.Font = new Font("Times New Roman", 15);

				PageFooterArea pfArea = new PageFooterArea();
				// The second footer entry goes to the center slot, so the date is on the left and
				// the page count is centered.
				pfArea.Content.Add("[Date Printed]");
				pfArea.Content.Add("[Page # of Pages #]");

				DevExpress.XtraPrinting.PageHeaderFooter phf = new DevExpress.XtraPrinting.PageHeaderFooter(phArea, pfArea);
				// The header and footer are assigned before CreateDocument so the built pages
				// include them. Each click rebuilds the document from the grid's current rows.
				LinkMembershipHistory.PageHeaderFooter = phf;
				LinkMembershipHistory.CreateDocument();
				LinkMembershipHistory.ShowPreview();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}
	}
}
