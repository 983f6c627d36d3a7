/*
 * Shows a caller-supplied DataView of member billing rows in a read-only DevExpress grid. The form
 * offers a print preview of the grid and layout commands handled by a LayoutActions object. That
 * object is bound to the form's name, caption, the main database connection and the grid view.
 * Layout changes on the view switch the Save button on, unless LayoutActions reports that the
 * toggle should be skipped.
 */
namespace MLists
{
    using Advantage.Data.Provider;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Repository;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraPrinting;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    public class FrmEFTMembers : Form
    {
        private ImageList images;
        private IContainer components;
        private DataView DV;
        /// <summary>
        /// Created in the constructor, so it stays null while InitializeComponent runs;
        /// ViewEFTMembers_Layout checks for that null.
        /// </summary>
        private LayoutActions ActionLayouts;
        private SimpleButton CmdClose;
        private SimpleButton CmdPrint;
        private GridControl GridEFTMembers;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewEFTMembers;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn10;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private DevExpress.XtraPrinting.PrintingSystem PrintEFTMembers;
        private PrintableComponentLink LinkMemberDueList;
        private SimpleButton CmdSettings;
        private SimpleButton CmdOpen;
        private SimpleButton CmdSave;
        private SimpleButton CmdSaveAs;
        private GridColumn gridColumn13;
        private GridColumn gridColumn14;
        private GridColumn gridColumn15;
        private GridColumn gridColumn16;
        private DefaultLookAndFeel defaultLookAndFeel1;

        /// <summary>
        /// InitializeComponent must run first, because LayoutActions is given this.Name, this.Text
        /// and ViewEFTMembers, which are only set there. Clearing RowFilter changes the caller's
        /// own DataView object, so every row is shown here and any filter the caller had is
        /// dropped.
        /// </summary>
        public FrmEFTMembers(DataView dv, AdsConnection mainconnection)
        {
            this.InitializeComponent();
            this.ActionLayouts = new LayoutActions(this.Name, this.Text, mainconnection, this.ViewEFTMembers);
            dv.RowFilter = "";
            this.DV = dv;
            this.GridEFTMembers.DataSource = this.DV;
            this.GridEFTMembers.DataMember = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order on screen follows VisibleIndex, not the order in Columns.AddRange. For
        /// example, gridColumn13 and gridColumn14 (billing start and end) take positions 6 and 7,
        /// ahead of gridColumn10 at 8. CmdSave starts disabled until a layout change enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmEFTMembers));
            this.GridEFTMembers = new GridControl();
            this.ViewEFTMembers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new GridColumn();
            this.gridColumn2 = new GridColumn();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gridColumn10 = new GridColumn();
            this.gridColumn12 = new GridColumn();
            this.gridColumn7 = new GridColumn();
            this.gridColumn11 = new GridColumn();
            this.gridColumn9 = new GridColumn();
            this.gridColumn8 = new GridColumn();
            this.gridColumn13 = new GridColumn();
            this.gridColumn14 = new GridColumn();
            this.gridColumn15 = new GridColumn();
            this.gridColumn16 = new GridColumn();
            this.CmdClose = new SimpleButton();
            this.CmdPrint = new SimpleButton();
            this.PrintEFTMembers = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkMemberDueList = new PrintableComponentLink(this.components);
            this.images = new ImageList(this.components);
            this.CmdSettings = new SimpleButton();
            this.CmdOpen = new SimpleButton();
            this.CmdSave = new SimpleButton();
            this.CmdSaveAs = new SimpleButton();
            this.defaultLookAndFeel1 = new DefaultLookAndFeel(this.components);
            ((ISupportInitialize)this.GridEFTMembers).BeginInit();
            ((ISupportInitialize)this.ViewEFTMembers).BeginInit();
            ((ISupportInitialize)this.PrintEFTMembers).BeginInit();
            base.SuspendLayout();
            this.GridEFTMembers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GridEFTMembers.EmbeddedNavigator.Name = "";
            this.GridEFTMembers.Location = new Point(0, 0x1a);
            this.GridEFTMembers.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.GridEFTMembers.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridEFTMembers.LookAndFeel.UseWindowsXPTheme = true;
            this.GridEFTMembers.MainView = this.ViewEFTMembers;
            this.GridEFTMembers.Name = "GridEFTMembers";
            this.GridEFTMembers.Size = new Size(0x2ad, 0x143);
            this.GridEFTMembers.Styles.AddReplace("Style1", new ViewStyleEx("Style1", "", "", true, false, false, HorzAlignment.Near, VertAlignment.Center, null, Color.White, SystemColors.WindowText, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridEFTMembers.Styles.AddReplace("Style2", new ViewStyleEx("Style2", "", "", true, false, false, HorzAlignment.Center, VertAlignment.Center, null, Color.White, SystemColors.WindowText, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridEFTMembers.Styles.AddReplace("Style3", new ViewStyleEx("Style3", "", "", true, false, false, HorzAlignment.Far, VertAlignment.Center, null, Color.White, SystemColors.WindowText, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridEFTMembers.TabIndex = 4;
            this.GridEFTMembers.ViewCollection.AddRange(new BaseView[] { this.ViewEFTMembers });
            this.ViewEFTMembers.Appearance.Empty.BackColor = Color.White;
            this.ViewEFTMembers.Appearance.Empty.BackColor2 = Color.White;
            this.ViewEFTMembers.Appearance.Empty.Options.UseBackColor = true;
            this.ViewEFTMembers.Appearance.EvenRow.BackColor = Color.White;
            this.ViewEFTMembers.Appearance.EvenRow.BackColor2 = Color.White;
            this.ViewEFTMembers.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewEFTMembers.Appearance.FocusedCell.BackColor = Color.White;
            this.ViewEFTMembers.Appearance.FocusedCell.BackColor2 = Color.White;
            this.ViewEFTMembers.Appearance.FocusedCell.ForeColor = Color.Black;
            this.ViewEFTMembers.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewEFTMembers.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewEFTMembers.Appearance.FocusedRow.BackColor = Color.White;
            this.ViewEFTMembers.Appearance.FocusedRow.BackColor2 = Color.White;
            this.ViewEFTMembers.Appearance.FocusedRow.ForeColor = Color.Black;
            this.ViewEFTMembers.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewEFTMembers.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewEFTMembers.Appearance.Row.BackColor = Color.White;
            this.ViewEFTMembers.Appearance.Row.BackColor2 = Color.White;
            this.ViewEFTMembers.Appearance.Row.Options.UseBackColor = true;
            this.ViewEFTMembers.Columns.AddRange(new GridColumn[] { this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6, this.gridColumn10, this.gridColumn12, this.gridColumn7, this.gridColumn11, this.gridColumn9, this.gridColumn8, this.gridColumn13, this.gridColumn14, this.gridColumn15, this.gridColumn16 });
            this.ViewEFTMembers.FocusRectStyle = DrawFocusRectStyle.None;
            this.ViewEFTMembers.GridControl = this.GridEFTMembers;
            this.ViewEFTMembers.Name = "ViewEFTMembers";
            this.ViewEFTMembers.OptionsBehavior.Editable = false;
            this.ViewEFTMembers.OptionsPrint.UsePrintStyles = true;
            this.ViewEFTMembers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewEFTMembers.OptionsView.ColumnAutoWidth = false;
            this.ViewEFTMembers.OptionsView.ShowDetailButtons = false;
            this.ViewEFTMembers.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            this.ViewEFTMembers.OptionsView.ShowFooter = true;
            this.ViewEFTMembers.OptionsView.ShowGroupedColumns = true;
            this.ViewEFTMembers.OptionsView.ShowHorzLines = false;
            this.ViewEFTMembers.OptionsView.ShowIndicator = false;
            this.ViewEFTMembers.OptionsView.ShowVertLines = false;
            this.ViewEFTMembers.PrintStyles.AddReplace("Preview", new ViewStyle("Preview", "Grid", new Font("Microsoft Sans Serif", 8.25f), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, true, true, false, HorzAlignment.Near, VertAlignment.Top, null, Color.White, Color.DimGray));
            this.ViewEFTMembers.PrintStyles.AddReplace("Row", new ViewStyle("Row", "Grid", new Font("Microsoft Sans Serif", 8.25f), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, false, false, false, HorzAlignment.Near, VertAlignment.Center, null, Color.White, Color.Black));
            this.ViewEFTMembers.PrintStyles.AddReplace("Lines", new ViewStyle("Lines", "Grid", new Font("Microsoft Sans Serif", 8.25f), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, false, false, false, HorzAlignment.Default, VertAlignment.Center, null, Color.DarkGray, Color.DarkGray));
            this.ViewEFTMembers.PrintStyles.AddReplace("GroupFooter", new ViewStyle("GroupFooter", "Grid", new Font("Microsoft Sans Serif", 8.25f), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, true, false, false, HorzAlignment.Far, VertAlignment.Center, null, Color.LightGray, Color.Black));
            this.ViewEFTMembers.PrintStyles.AddReplace("GroupRow", new ViewStyle("GroupRow", "Grid", new Font("Microsoft Sans Serif", 8.25f), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, true, false, false, HorzAlignment.Near, VertAlignment.Center, null, Color.Gainsboro, Color.Black));
            this.ViewEFTMembers.PrintStyles.AddReplace("FilterPanel", new ViewStyle("FilterPanel", "Grid", new Font("Microsoft Sans Serif", 8.25f), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, true, true, false, HorzAlignment.Near, VertAlignment.Top, null, Color.Gray, Color.White));
            this.ViewEFTMembers.PrintStyles.AddReplace("HeaderPanel", new ViewStyle("HeaderPanel", "Grid", new Font("Microsoft Sans Serif", 9f, FontStyle.Bold | FontStyle.Underline), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, false, false, false, HorzAlignment.Center, VertAlignment.Top, null, Color.White, Color.Black));
            this.ViewEFTMembers.PrintStyles.AddReplace("FooterPanel", new ViewStyle("FooterPanel", "Grid", new Font("Microsoft Sans Serif", 8.25f), "", StyleOptions.StyleEnabled | StyleOptions.UseBackColor | StyleOptions.UseDrawEndEllipsis | StyleOptions.UseDrawFocusRect | StyleOptions.UseFont | StyleOptions.UseForeColor | StyleOptions.UseHorzAlignment | StyleOptions.UseImage | StyleOptions.UseWordWrap | StyleOptions.UseVertAlignment, true, true, false, HorzAlignment.Far, VertAlignment.Center, null, Color.White, Color.Black));
            this.ViewEFTMembers.Layout += new EventHandler(this.ViewEFTMembers_Layout);
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "mem_id_user";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 0x49;
            this.gridColumn2.Caption = "Last Name";
            this.gridColumn2.FieldName = "LastName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 93;
            this.gridColumn3.Caption = "First Name";
            this.gridColumn3.FieldName = "FirstName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 0x7a;
            this.gridColumn4.Caption = "Bill Type";
            this.gridColumn4.FieldName = "BillType";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 0x55;
            this.gridColumn5.Caption = "Membership";
            this.gridColumn5.FieldName = "description";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 0x5b;
            this.gridColumn6.Caption = "Bill Rate";
            this.gridColumn6.DisplayFormat.FormatString = "0.00";
            this.gridColumn6.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn6.FieldName = "billrate";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 0x48;
            this.gridColumn10.Caption = "Credit Card #";
            this.gridColumn10.FieldName = "CreditCardNumber";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 8;
            this.gridColumn10.Width = 0x6f;
            this.gridColumn12.Caption = "Credit Card Expiration";
            this.gridColumn12.FieldName = "ExpirationDate";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 9;
            this.gridColumn12.Width = 0x73;
            this.gridColumn7.Caption = "Account Name";
            this.gridColumn7.FieldName = "NameAccount";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 14;
            this.gridColumn7.Width = 0x4d;
            this.gridColumn11.Caption = "Bank Name";
            this.gridColumn11.FieldName = "BankName";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 12;
            this.gridColumn11.Width = 0x54;
            this.gridColumn9.Caption = "Account #";
            this.gridColumn9.FieldName = "AccountNumber";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 11;
            this.gridColumn8.Caption = "Routing #";
            this.gridColumn8.FieldName = "RoutingNumber";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 13;
            this.gridColumn8.Width = 0x66;
            this.gridColumn13.Caption = "Billing Start";
            this.gridColumn13.FieldName = "BillStartDate";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 6;
            this.gridColumn14.Caption = "Billing End";
            this.gridColumn14.FieldName = "BillEndDate";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 7;
            this.gridColumn14.Width = 0x53;
            this.gridColumn15.Caption = "CVV #";
            this.gridColumn15.FieldName = "CreditCVC";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.VisibleIndex = 10;
            this.gridColumn15.Width = 0x39;
            this.gridColumn16.Caption = "Billing Address";
            this.gridColumn16.FieldName = "BillAddress";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.VisibleIndex = 15;
            this.CmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdClose.Location = new Point(0x250, 0x167);
            this.CmdClose.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new Size(0x52, 0x18);
            this.CmdClose.TabIndex = 6;
            this.CmdClose.Text = "&Close";
            this.CmdClose.Click += new EventHandler(this.CmdClose_Click);
            this.CmdPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CmdPrint.Location = new Point(12, 0x167);
            this.CmdPrint.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new Size(0x52, 0x18);
            this.CmdPrint.TabIndex = 5;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new EventHandler(this.CmdPrint_Click);
            this.PrintEFTMembers.ContinuousPageNumbering = true;
            this.PrintEFTMembers.Links.AddRange(new object[] { this.LinkMemberDueList });
            this.LinkMemberDueList.Component = this.GridEFTMembers;
            this.LinkMemberDueList.ImageStream = (ImageCollectionStreamer) resources.GetObject("LinkMemberDueList.ImageStream");
            this.LinkMemberDueList.Margins = new Margins(50, 50, 50, 50);
            this.LinkMemberDueList.PrintingSystem = this.PrintEFTMembers;
            this.images.ImageStream = (ImageListStreamer) resources.GetObject("images.ImageStream");
            this.images.TransparentColor = Color.Transparent;
            this.images.Images.SetKeyName(0, "");
            this.images.Images.SetKeyName(1, "");
            this.images.Images.SetKeyName(2, "");
            this.images.Images.SetKeyName(3, "");
            this.CmdSettings.ButtonStyle = BorderStyles.HotFlat;
            this.CmdSettings.ImageAlignment = HorzAlignment.Default;
            this.CmdSettings.ImageIndex = 0;
            this.CmdSettings.ImageList = this.images;
            this.CmdSettings.Location = new Point(1, 1);
            this.CmdSettings.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSettings.Name = "CmdSettings";
            this.CmdSettings.Size = new Size(0x4b, 0x17);
            this.CmdSettings.TabIndex = 0;
            this.CmdSettings.Text = "&Settings";
            this.CmdSettings.Click += new EventHandler(this.CmdSettings_Click);
            this.CmdOpen.ButtonStyle = BorderStyles.HotFlat;
            this.CmdOpen.ImageAlignment = HorzAlignment.Center;
            this.CmdOpen.ImageIndex = 1;
            this.CmdOpen.ImageList = this.images;
            this.CmdOpen.Location = new Point(0x4e, 1);
            this.CmdOpen.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOpen.Name = "CmdOpen";
            this.CmdOpen.Size = new Size(0x4b, 0x17);
            this.CmdOpen.TabIndex = 1;
            this.CmdOpen.Text = "&Open";
            this.CmdOpen.Click += new EventHandler(this.CmdOpen_Click);
            this.CmdSave.ButtonStyle = BorderStyles.HotFlat;
            this.CmdSave.Enabled = false;
            this.CmdSave.ImageAlignment = HorzAlignment.Center;
            this.CmdSave.ImageIndex = 2;
            this.CmdSave.ImageList = this.images;
            this.CmdSave.Location = new Point(0x9b, 1);
            this.CmdSave.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(0x4b, 0x17);
            this.CmdSave.TabIndex = 2;
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            this.CmdSaveAs.ButtonStyle = BorderStyles.HotFlat;
            this.CmdSaveAs.ImageAlignment = HorzAlignment.Center;
            this.CmdSaveAs.ImageIndex = 3;
            this.CmdSaveAs.ImageList = this.images;
            this.CmdSaveAs.Location = new Point(0xe8, 1);
            this.CmdSaveAs.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSaveAs.Name = "CmdSaveAs";
            this.CmdSaveAs.Size = new Size(0x4b, 0x17);
            this.CmdSaveAs.TabIndex = 3;
            this.CmdSaveAs.Text = "Save &As";
            this.CmdSaveAs.Click += new EventHandler(this.CmdSaveAs_Click);
            this.defaultLookAndFeel1.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            base.AutoScaleBaseSize = new Size(5, 13);
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(0x2ad, 0x187);
            base.Controls.Add(this.CmdSaveAs);
            base.Controls.Add(this.CmdSave);
            base.Controls.Add(this.CmdOpen);
            base.Controls.Add(this.CmdSettings);
            base.Controls.Add(this.CmdClose);
            base.Controls.Add(this.CmdPrint);
            base.Controls.Add(this.GridEFTMembers);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "FrmEFTMembers";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EFT Members";
            base.Load += new EventHandler(this.FrmEFTMembers_Load);
            ((ISupportInitialize)this.GridEFTMembers).EndInit();
            ((ISupportInitialize)this.ViewEFTMembers).EndInit();
            ((ISupportInitialize)this.PrintEFTMembers).EndInit();
            base.ResumeLayout(false);
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// The header holds a blank line and then the layout's report title, in a font 7 points
        /// above the layout font size; a size of 10 gives 17. The bracketed footer strings are
        /// placeholders for the print date and the page numbers. CreateDocument must run before
        /// ShowPreview so the preview reflects the grid's current rows and layout.
        /// </summary>
        private void CmdPrint_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PageArea content = new PageHeaderArea();
                content.Content.Add("");
                content.Content.Add(this.ActionLayouts.sReportTitle.ToString());
                content.LineAlignment = BrickAlignment.Center;
                content.Font = new Font("Times New Roman", (float) (this.ActionLayouts.iFontSize + 7));
                PageArea footerContent = new PageFooterArea();
                footerContent.Content.Add("[Date Printed]");
                footerContent.Content.Add("[Page # of Pages #]");
                PageHeaderFooter processHeaderFooter = new PageHeaderFooter((PageHeaderArea) content, (PageFooterArea) footerContent);
                this.LinkMemberDueList.PageHeaderFooter = processHeaderFooter;
                this.LinkMemberDueList.CreateDocument();
                this.LinkMemberDueList.ShowPreview();
            }
            finally
            {
                // Runs even if building or previewing the document throws, so the wait cursor is
                // never left showing.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Layout events can fire before the constructor assigns ActionLayouts, hence the null
        /// check.
        /// </summary>
        private void ViewEFTMembers_Layout(object sender, EventArgs e)
        {
            this.CmdSave.Enabled = (this.ActionLayouts != null) && !this.ActionLayouts.bSkipToggle;
        }

        private void FrmEFTMembers_Load(object sender, EventArgs e)
        {
            this.ViewEFTMembers.Layout += new EventHandler(this.ViewEFTMembers_Layout);
        }

        private void CmdSettings_Click(object sender, EventArgs e)
        {
            this.ActionLayouts.LayoutSettings();
        }

        /// <summary>
        /// Each layout command passes the current caption to LayoutActions and shows the caption it
        /// returns.
        /// </summary>
        private void CmdOpen_Click(object sender, EventArgs e)
        {
            this.Text = this.ActionLayouts.LayoutOpen(this.Text);
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            this.Text = this.ActionLayouts.LayoutSave(this.Text);
        }

        private void CmdSaveAs_Click(object sender, EventArgs e)
        {
            this.Text = this.ActionLayouts.LayoutSaveAs(this.Text);
        }
    }
}
