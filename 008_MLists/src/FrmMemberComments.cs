/*
 * Shows the member-comments view passed in by the caller in a read-only grid with ID, name and
 * comments columns, and prints it through a preview dialog with a title header and a date and page
 * footer. The constructor binds the view and hands the grid view to a LayoutActions helper. The
 * Settings, Open, Save and Save As buttons all call that helper. Save starts disabled and is
 * enabled by the view's Layout event, which is only hooked up once the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MLists;
using Advantage.Data.Provider;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using MISLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace MLists
{
	/// <summary>
	/// This form is for the printing of the Members' comments.
	/// </summary>
	public class FrmMemberComments : System.Windows.Forms.Form
	{
		/// <summary>
		/// Built in the constructor after InitializeComponent, because it needs the finished grid
		/// view. It supplies the report title and font size when printing.
		/// </summary>
		LayoutActions ActionLayouts;

		private System.Data.DataView DV;
		private DevExpress.XtraGrid.Columns.GridColumn GMemID;
		private DevExpress.XtraGrid.Columns.GridColumn GMemberName;
		private SimpleButton CmdClose;
		private SimpleButton CmdPrint;
		private DevExpress.XtraGrid.Columns.GridColumn GComments;
		private DevExpress.XtraGrid.GridControl GridMemberComments;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberComments;
		private DevExpress.XtraPrinting.PrintingSystem PrintMemberComments;
		private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberComments;
		private System.Windows.Forms.ImageList images;
		private SimpleButton CmdSaveAs;
		private SimpleButton CmdSave;
		private SimpleButton CmdOpen;
		private SimpleButton CmdSettings;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
		private System.ComponentModel.IContainer components;

		#region Constructors
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dv">Dataview of members comments.</param>
		/// <param name="mainconnection">Main connect to database.</param>
		public FrmMemberComments(DataView dv, AdsConnection mainconnection)
		{
			InitializeComponent();
			ActionLayouts = new LayoutActions(this.Name, this.Text, mainconnection, ViewMemberComments);

			// Clearing the filter makes every row of the view visible here; the change is made on
			// the caller's own DataView object.
			dv.RowFilter = "";
			DV = dv;

			// These field names must match columns in the view's table, or the grid columns show
			// nothing.
			GMemID.FieldName = "MEM_ID_USER";
			GMemberName.FieldName = "FullName";
			GComments.FieldName = "Comments";

			GridMemberComments.DataSource = DV;
			GridMemberComments.DataMember = "";
		}
		#endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberComments));
			this.GridMemberComments = new DevExpress.XtraGrid.GridControl();
			this.ViewMemberComments = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GMemID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GComments = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
			this.PrintMemberComments = new DevExpress.XtraPrinting.PrintingSystem(this.components);
			this.LinkMemberComments = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
			this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
			this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
			((System.ComponentModel.ISupportInitialize)(this.GridMemberComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewMemberComments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintMemberComments)).BeginInit();
			this.SuspendLayout();
			// 
			// GridMemberComments
			// 
			this.GridMemberComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			// 
			// GridMemberComments.EmbeddedNavigator
			// 
			this.GridMemberComments.EmbeddedNavigator.Name = "";
			this.GridMemberComments.Location = new System.Drawing.Point(0, 26);
			this.GridMemberComments.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GridMemberComments.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GridMemberComments.LookAndFeel.UseWindowsXPTheme = true;
			this.GridMemberComments.MainView = this.ViewMemberComments;
			this.GridMemberComments.Name = "GridMemberComments";
			this.GridMemberComments.Size = new System.Drawing.Size(598, 314);
			this.GridMemberComments.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridMemberComments.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridMemberComments.Styles.AddReplace("Style4", new DevExpress.Utils.ViewStyleEx("Style4", "", "", true, true, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridMemberComments.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GridMemberComments.TabIndex = 4;
			this.GridMemberComments.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											  this.ViewMemberComments});
			// 
			// ViewMemberComments
			// 
			this.ViewMemberComments.Appearance.Empty.BackColor = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.Empty.Options.UseBackColor = true;
			this.ViewMemberComments.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewMemberComments.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
			this.ViewMemberComments.Appearance.FocusedCell.Options.UseBackColor = true;
			this.ViewMemberComments.Appearance.FocusedCell.Options.UseForeColor = true;
			this.ViewMemberComments.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
			this.ViewMemberComments.Appearance.FocusedRow.Options.UseBackColor = true;
			this.ViewMemberComments.Appearance.FocusedRow.Options.UseForeColor = true;
			this.ViewMemberComments.Appearance.Row.BackColor = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.Row.BackColor2 = System.Drawing.Color.White;
			this.ViewMemberComments.Appearance.Row.Options.UseBackColor = true;
			this.ViewMemberComments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																									  this.GMemID,
																									  this.GMemberName,
																									  this.GComments});
			this.ViewMemberComments.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.ViewMemberComments.GridControl = this.GridMemberComments;
			this.ViewMemberComments.Name = "ViewMemberComments";
			this.ViewMemberComments.OptionsBehavior.Editable = false;
			this.ViewMemberComments.OptionsPrint.UsePrintStyles = true;
			this.ViewMemberComments.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ViewMemberComments.OptionsView.ColumnAutoWidth = false;
			this.ViewMemberComments.OptionsView.RowAutoHeight = true;
			this.ViewMemberComments.OptionsView.ShowDetailButtons = false;
			this.ViewMemberComments.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewMemberComments.OptionsView.ShowFooter = true;
			this.ViewMemberComments.OptionsView.ShowGroupedColumns = true;
			this.ViewMemberComments.OptionsView.ShowHorzLines = false;
			this.ViewMemberComments.OptionsView.ShowIndicator = false;
			this.ViewMemberComments.OptionsView.ShowVertLines = false;
			this.ViewMemberComments.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
			this.ViewMemberComments.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewMemberComments.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
			this.ViewMemberComments.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
			this.ViewMemberComments.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
			this.ViewMemberComments.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
			this.ViewMemberComments.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			this.ViewMemberComments.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(((((DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseColor) 
				| DevExpress.Utils.StyleOptions.UseFont) 
				| DevExpress.Utils.StyleOptions.UseWordWrap) 
				| DevExpress.Utils.StyleOptions.UseHorzAlignment) 
				| DevExpress.Utils.StyleOptions.UseVertAlignment)), true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
			// 
			// GMemID
			// 
			this.GMemID.Caption = "ID";
			this.GMemID.Name = "GMemID";
			this.GMemID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.GMemID.Visible = true;
			this.GMemID.VisibleIndex = 0;
			this.GMemID.Width = 101;
			// 
			// GMemberName
			// 
			this.GMemberName.Caption = "Member Name";
			this.GMemberName.Name = "GMemberName";
			this.GMemberName.Visible = true;
			this.GMemberName.VisibleIndex = 1;
			this.GMemberName.Width = 134;
			// 
			// GComments
			// 
			this.GComments.Caption = "Comments";
			this.GComments.DisplayFormat.FormatString = "h:mm tt";
			this.GComments.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GComments.Name = "GComments";
			this.GComments.Visible = true;
			this.GComments.VisibleIndex = 2;
			this.GComments.Width = 59;
			// 
			// CmdClose
			// 
			this.CmdClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.CmdClose.Location = new System.Drawing.Point(506, 352);
			this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(82, 24);
			this.CmdClose.TabIndex = 6;
			this.CmdClose.Text = "&Close";
			this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// CmdPrint
			// 
			this.CmdPrint.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CmdPrint.Location = new System.Drawing.Point(12, 352);
			this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdPrint.Name = "CmdPrint";
			this.CmdPrint.Size = new System.Drawing.Size(82, 24);
			this.CmdPrint.TabIndex = 5;
			this.CmdPrint.Text = "&Print Preview";
			this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
			// 
			// PrintMemberComments
			// 
			this.PrintMemberComments.ContinuousPageNumbering = true;
			this.PrintMemberComments.Links.AddRange(new object[] {
																	 this.LinkMemberComments});
			// 
			// LinkMemberComments
			// 
			this.LinkMemberComments.Component = this.GridMemberComments;
			this.LinkMemberComments.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMemberComments.ImageStream")));
			this.LinkMemberComments.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
			this.LinkMemberComments.PrintingSystem = this.PrintMemberComments;
			// 
			// images
			// 
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			this.images.Images.SetKeyName(0, "");
			this.images.Images.SetKeyName(1, "");
			this.images.Images.SetKeyName(2, "");
			this.images.Images.SetKeyName(3, "");
			// 
			// CmdSaveAs
			// 
			this.CmdSaveAs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.CmdSaveAs.ImageIndex = 3;
			this.CmdSaveAs.ImageList = this.images;
			this.CmdSaveAs.Location = new System.Drawing.Point(233, 1);
			this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSaveAs.Name = "CmdSaveAs";
			this.CmdSaveAs.Size = new System.Drawing.Size(75, 23);
			this.CmdSaveAs.TabIndex = 3;
			this.CmdSaveAs.Text = "Save &As";
			this.CmdSaveAs.Click += new System.EventHandler(this.CmdSaveAs_Click);
			// 
			// CmdSave
			// 
			this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdSave.Enabled = false;
			this.CmdSave.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.CmdSave.ImageIndex = 2;
			this.CmdSave.ImageList = this.images;
			this.CmdSave.Location = new System.Drawing.Point(155, 1);
			this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new System.Drawing.Size(75, 23);
			this.CmdSave.TabIndex = 2;
			this.CmdSave.Text = "&Save";
			this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
			// 
			// CmdOpen
			// 
			this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.CmdOpen.ImageIndex = 1;
			this.CmdOpen.ImageList = this.images;
			this.CmdOpen.Location = new System.Drawing.Point(79, 1);
			this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdOpen.Name = "CmdOpen";
			this.CmdOpen.Size = new System.Drawing.Size(75, 23);
			this.CmdOpen.TabIndex = 1;
			this.CmdOpen.Text = "&Open";
			this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
			// 
			// CmdSettings
			// 
			this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Default;
			this.CmdSettings.ImageIndex = 0;
			this.CmdSettings.ImageList = this.images;
			this.CmdSettings.Location = new System.Drawing.Point(1, 1);
			this.CmdSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSettings.Name = "CmdSettings";
			this.CmdSettings.Size = new System.Drawing.Size(75, 23);
			this.CmdSettings.TabIndex = 0;
			this.CmdSettings.Text = "&Settings";
			this.CmdSettings.Click += new System.EventHandler(this.CmdSettings_Click);
			// 
			// defaultLookAndFeel1
			// 
			this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
			// 
			// FrmMemberComments
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(598, 384);
			this.Controls.Add(this.CmdSaveAs);
			this.Controls.Add(this.CmdSave);
			this.Controls.Add(this.CmdOpen);
			this.Controls.Add(this.CmdSettings);
			this.Controls.Add(this.CmdClose);
			this.Controls.Add(this.CmdPrint);
			this.Controls.Add(this.GridMemberComments);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmMemberComments";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Member Comments Reports";
			this.Load += new System.EventHandler(this.FrmMemberComments_Load);
			((System.ComponentModel.ISupportInitialize)(this.GridMemberComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewMemberComments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PrintMemberComments)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Events
		/// <summary>
		/// Closes form.
		/// </summary>
		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Prints Member Comments.
		/// </summary>
		private void CmdPrint_Click(object sender, System.EventArgs e)
		{
			// The finally block restores the normal cursor even if building the document or
			// showing the preview throws.
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				PageHeaderArea Header;
				PageFooterArea Footer;

				Header = new PageHeaderArea();
				// The empty first entry takes the first content slot, so the title goes into the
				// second slot.
				Header.Content.Add("");
				Header.Content.Add(ActionLayouts.sReportTitle);
				Header.LineAlignment = BrickAlignment.Center;
				// The header font is the layout's font size plus 7; for example, size 8 gives a
				// 15-point title.
				Header.Font = new System.Drawing.Font("Times New Roman",  ActionLayouts.iFontSize + 7);

				Footer = new PageFooterArea();
				Footer.Content.Add("[Date Printed]");
				Footer.Content.Add("[Page # of Pages #]");

				LinkMemberComments.PageHeaderFooter = new PageHeaderFooter(Header, Footer);
				// The document is built after the header and footer are assigned, so the preview
				// includes them.
				LinkMemberComments.CreateDocument();
				LinkMemberComments.ShowPreviewDialog();
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Turns on the ability to save a layout.
		/// </summary>
		private void ViewMemberComments_Layout(object sender, System.EventArgs e)
		{
			// Save is enabled only while the helper exists and its bSkipToggle flag is false.
			CmdSave.Enabled = ! (ActionLayouts == null) & ! ActionLayouts.bSkipToggle;
		}

		/// <summary>
		/// Connects an event to a view to let us know when a layout is changed.
		/// </summary>
		private void FrmMemberComments_Load(object sender, System.EventArgs e)
		{
			// The handler is attached at load, so layout changes made during construction do not
			// enable Save.
			ViewMemberComments.Layout += new EventHandler(ViewMemberComments_Layout);
		}

		/// <summary>
		/// User wants modify the settings on the Grid.
		/// </summary>
		private void CmdSettings_Click(object sender, System.EventArgs e)
		{
			ActionLayouts.LayoutSettings();
		}

		/// <summary>
		/// User wants to open an existing layout.
		/// </summary>
		private void CmdOpen_Click(object sender, System.EventArgs e)
		{
			// The helper returns the text that becomes the form caption, as do the Save and Save
			// As handlers below.
			this.Text = ActionLayouts.LayoutOpen(this.Text);
		}

		/// <summary>
		/// User wants to save the layout for next time.
		/// </summary>
		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			this.Text = ActionLayouts.LayoutSave(this.Text);
		}

		/// <summary>
		/// User wants to save as a layout to a new name.
		/// </summary>
		private void CmdSaveAs_Click(object sender, System.EventArgs e)
		{
			this.Text = ActionLayouts.LayoutSaveAs(this.Text);
		}
		#endregion
	}
}
