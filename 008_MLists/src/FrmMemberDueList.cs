/*
 * Shows a caller-supplied DataView in a read-only DevExpress grid, with member ID, name, credits,
 * expiry, category, month and year columns. The grid prints through a PrintableComponentLink that
 * gets a header and footer built at print time. Settings, Open, Save and Save As hand the grid
 * view's layout to a LayoutActions object, which also returns the new form caption. The Save
 * button is off at start and is switched on by grid layout changes once the form has loaded.
 */
using System;
using System.Data;
using System.Drawing;
using Advantage.Data.Provider;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;

namespace MLists
{
    public class FrmMemberDueList : Form
    {
        private System.Data.DataView DV;
        private LayoutActions ActionLayouts;
        private GridColumn GMemID;
        private GridColumn GMemberName;
        private SimpleButton CmdClose;
        private SimpleButton CmdPrint;
        private DevExpress.XtraGrid.GridControl GridMemberDueList;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberDueList;
        private PrintingSystem PrintMemberDueList;
        private DevExpress.XtraPrinting.PrintableComponentLink LinkMemberDueList;
        private GridColumn GMonth;
        private GridColumn GYear;
        private GridColumn GExpires;
        private GridColumn GCategory;
        private System.Windows.Forms.ImageList images;
        private DevExpress.XtraEditors.SimpleButton CmdSettings;
        private SimpleButton CmdOpen;
        private SimpleButton CmdSave;
        private SimpleButton CmdSaveAs;
        private GridColumn GCredits;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private System.ComponentModel.IContainer components;

        public FrmMemberDueList(DataView dv, AdsConnection mainconnection)
        {
            this.InitializeComponent();
            // Created after InitializeComponent so the view it is given already exists; it gets
            // the designer's caption as its starting title.
            this.ActionLayouts = new LayoutActions(this.Name, this.Text, mainconnection, ViewMemberDueList);

            // DV is the caller's own view, so clearing its row filter here also clears it for the
            // caller.
            dv.RowFilter = "";
            DV = dv;
            
            // These names must match the view's columns or the cells stay empty; the Count summary
            // on the ID column puts the row count in the footer.
            GMemID.FieldName = "MEM_ID_USER";
            GMemberName.FieldName = "FullName";
            GCredits.FieldName = "Credits";
            GExpires.FieldName = "Expires";
            GCategory.FieldName = "CategoryDesc";
            GMonth.FieldName = "MONTH";
            GYear.FieldName = "YEAR";

            GridMemberDueList.DataSource = DV;	
            GridMemberDueList.DataMember = "";	
        }	// End constructor			
       


        /// <summary>
        /// The container holds the printing system, the link, the image list and the look-and-feel
        /// component, so they are released with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MLists.FrmMemberDueList));
            this.GridMemberDueList = new DevExpress.XtraGrid.GridControl();
            this.ViewMemberDueList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GMemID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GMemberName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCredits = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GExpires = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GMonth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GYear = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.PrintMemberDueList = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkMemberDueList = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
            this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridMemberDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberDueList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberDueList)).BeginInit();
            this.SuspendLayout();
            // 
            // GridMemberDueList
            // 
            this.GridMemberDueList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridMemberDueList.EmbeddedNavigator.Name = "";
            this.GridMemberDueList.Location = new System.Drawing.Point(0, 26);
            this.GridMemberDueList.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridMemberDueList.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridMemberDueList.LookAndFeel.UseWindowsXPTheme = true;
            this.GridMemberDueList.MainView = this.ViewMemberDueList;
            this.GridMemberDueList.Name = "GridMemberDueList";
            this.GridMemberDueList.Size = new System.Drawing.Size(522, 310);
            this.GridMemberDueList.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberDueList.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberDueList.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridMemberDueList.TabIndex = 4;
            this.GridMemberDueList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMemberDueList});
            // 
            // ViewMemberDueList
            // 
            this.ViewMemberDueList.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.Empty.Options.UseBackColor = true;
            this.ViewMemberDueList.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMemberDueList.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberDueList.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMemberDueList.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMemberDueList.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberDueList.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewMemberDueList.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewMemberDueList.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberDueList.Appearance.Row.Options.UseBackColor = true;
            this.ViewMemberDueList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GMemID,
            this.GMemberName,
            this.GCredits,
            this.GExpires,
            this.GCategory,
            this.GMonth,
            this.GYear});
            this.ViewMemberDueList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewMemberDueList.GridControl = this.GridMemberDueList;
            this.ViewMemberDueList.Name = "ViewMemberDueList";
            this.ViewMemberDueList.OptionsBehavior.Editable = false;
            this.ViewMemberDueList.OptionsPrint.UsePrintStyles = true;
            this.ViewMemberDueList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMemberDueList.OptionsView.ColumnAutoWidth = false;
            this.ViewMemberDueList.OptionsView.ShowDetailButtons = false;
            this.ViewMemberDueList.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewMemberDueList.OptionsView.ShowFooter = true;
            this.ViewMemberDueList.OptionsView.ShowGroupedColumns = true;
            this.ViewMemberDueList.OptionsView.ShowHorzLines = false;
            this.ViewMemberDueList.OptionsView.ShowIndicator = false;
            this.ViewMemberDueList.OptionsView.ShowVertLines = false;
            this.ViewMemberDueList.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewMemberDueList.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberDueList.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewMemberDueList.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewMemberDueList.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewMemberDueList.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewMemberDueList.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberDueList.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            // 
            // GMemID
            // 
            this.GMemID.Caption = "ID";
            this.GMemID.Name = "GMemID";
            this.GMemID.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GMemID.Visible = true;
            this.GMemID.VisibleIndex = 0;
            this.GMemID.Width = 64;
            // 
            // GMemberName
            // 
            this.GMemberName.Caption = "Member Name";
            this.GMemberName.Name = "GMemberName";
            this.GMemberName.Visible = true;
            this.GMemberName.VisibleIndex = 1;
            this.GMemberName.Width = 130;
            // 
            // GCredits
            // 
            this.GCredits.Caption = "Credits";
            this.GCredits.Name = "GCredits";
            this.GCredits.Visible = true;
            this.GCredits.VisibleIndex = 2;
            // 
            // GExpires
            // 
            this.GExpires.Caption = "Expires";
            this.GExpires.Name = "GExpires";
            this.GExpires.Visible = true;
            this.GExpires.VisibleIndex = 3;
            // 
            // GCategory
            // 
            this.GCategory.Caption = "Category";
            this.GCategory.Name = "GCategory";
            this.GCategory.Visible = true;
            this.GCategory.VisibleIndex = 4;
            // 
            // GMonth
            // 
            this.GMonth.Caption = "Month";
            this.GMonth.Name = "GMonth";
            this.GMonth.Visible = true;
            this.GMonth.VisibleIndex = 5;
            this.GMonth.Width = 39;
            // 
            // GYear
            // 
            this.GYear.Caption = "Year";
            this.GYear.Name = "GYear";
            this.GYear.Visible = true;
            this.GYear.VisibleIndex = 6;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.Location = new System.Drawing.Point(429, 346);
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
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(12, 346);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(82, 24);
            this.CmdPrint.TabIndex = 5;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // PrintMemberDueList
            // 
            this.PrintMemberDueList.ContinuousPageNumbering = true;
            this.PrintMemberDueList.Links.AddRange(new object[] {
            this.LinkMemberDueList});
            // 
            // LinkMemberDueList
            // 
            this.LinkMemberDueList.Component = this.GridMemberDueList;
            this.LinkMemberDueList.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkMemberDueList.ImageStream")));
            this.LinkMemberDueList.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.LinkMemberDueList.PrintingSystem = this.PrintMemberDueList;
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
            // CmdOpen
            // 
            this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CmdOpen.ImageIndex = 1;
            this.CmdOpen.ImageList = this.images;
            this.CmdOpen.Location = new System.Drawing.Point(78, 1);
            this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOpen.Name = "CmdOpen";
            this.CmdOpen.Size = new System.Drawing.Size(75, 23);
            this.CmdOpen.TabIndex = 1;
            this.CmdOpen.Text = "&Open";
            this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSave.Enabled = false;
            this.CmdSave.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            // CmdSaveAs
            // 
            this.CmdSaveAs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CmdSaveAs.ImageIndex = 3;
            this.CmdSaveAs.ImageList = this.images;
            this.CmdSaveAs.Location = new System.Drawing.Point(232, 1);
            this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSaveAs.Name = "CmdSaveAs";
            this.CmdSaveAs.Size = new System.Drawing.Size(75, 23);
            this.CmdSaveAs.TabIndex = 3;
            this.CmdSaveAs.Text = "Save &As";
            this.CmdSaveAs.Click += new System.EventHandler(this.CmdSaveAs_Click);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmMemberDueList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(522, 378);
            this.Controls.Add(this.CmdSaveAs);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdOpen);
            this.Controls.Add(this.CmdSettings);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridMemberDueList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMemberDueList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Membership Expiration";
            this.Load += new System.EventHandler(this.FrmMemberDueList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridMemberDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberDueList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberDueList)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion




        #region Events
        private void CmdClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void CmdPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                PageHeaderFooter phf;
                // The blank first entry puts the title in the second header slot; its size is the
                // layout font size plus 7, so 10 gives 17.
                PageHeaderArea area = new PageHeaderArea();
                area.Content.Add("");
                area.Content.Add(ActionLayouts.sReportTitle.ToString());
                area.LineAlignment = BrickAlignment.Center;
                area.Font = new Font("Times New Roman", ActionLayouts.iFontSize + 7);


                PageFooterArea foot = new PageFooterArea();
                // The bracketed tokens are filled in by the printing system when each page is
                // drawn.
                foot.Content.Add("[Date Printed]");
                foot.Content.Add("[Page # of Pages #]");
                phf = new PageHeaderFooter(area, foot);

                LinkMemberDueList.PageHeaderFooter = phf;
                // The document is rebuilt on each click, so the preview shows the grid's current
                // rows and layout.
                LinkMemberDueList.CreateDocument();
                LinkMemberDueList.ShowPreview();
            }
            finally
            {
                // Runs even if building or previewing fails, so the wait cursor never sticks.
                Cursor.Current = Cursors.Default;
            }
        }

        private void ViewMemberDueList_Layout(object sender, System.EventArgs e)
        {
            // Turns Save on after each layout change unless LayoutActions has set bSkipToggle.
            CmdSave.Enabled=	(ActionLayouts != null) & (!ActionLayouts.bSkipToggle);		
        }
        #endregion

        private void FrmMemberDueList_Load(object sender, System.EventArgs e)
        {
            // Hooked here, not in the designer, so the setup done before load does not turn Save
            // on.
            ViewMemberDueList.Layout +=new EventHandler(ViewMemberDueList_Layout);	
        }

        private void CmdSettings_Click(object sender, System.EventArgs e)
        {
            ActionLayouts.LayoutSettings();
        }
        
        private void CmdOpen_Click(object sender, System.EventArgs e)
        {
            // Each layout action gets the current caption and returns the one to show next.
            this.Text = ActionLayouts.LayoutOpen(this.Text);
        }

        private void CmdSave_Click(object sender, System.EventArgs e)
        {
            this.Text = ActionLayouts.LayoutSave(this.Text);
        }

        private void CmdSaveAs_Click(object sender, System.EventArgs e)
        {
            this.Text = ActionLayouts.LayoutSaveAs(this.Text);
        }
    }
}
