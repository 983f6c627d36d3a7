/*
 * Shows rows from a single query in a read-only grid, lets the user manage grid layouts through a
 * LayoutActions helper, and prints the grid with a titled page header. The constructor runs
 * designer setup, builds LayoutActions around the grid view, gives the select command the caller's
 * connection, fills the DataSet and only then binds the grid. Layout events enable or disable Save
 * from LayoutActions state. Print preview reads the title and font size from LayoutActions, and
 * closing the form disposes the adapter's four commands.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

using DevExpress.XtraPrinting;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Advantage.Data.Provider;
using MISLib;

namespace MLists
{
    public partial class FrmGPR : System.Windows.Forms.Form
    {
        /// <summary>
        /// Built in the constructor, so it is null while InitializeComponent runs and any early
        /// Layout events fire.
        /// </summary>
        LayoutActions ActionLayouts;
        private System.Windows.Forms.ImageList images;
        private DevExpress.XtraEditors.SimpleButton CmdSaveAs;
        private DevExpress.XtraEditors.SimpleButton CmdSave;
        private DevExpress.XtraEditors.SimpleButton CmdOpen;
        private DevExpress.XtraEditors.SimpleButton CmdSettings;
        private DevExpress.XtraEditors.SimpleButton CmdClose;
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        private DevExpress.XtraGrid.GridControl GridGuestPasses;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewGuestPasses;
        /// <summary>
        /// Created at field initialisation so Requery can fill it before the grid is bound; it has
        /// no table until the first Fill.
        /// </summary>
        private System.Data.DataSet DSGuestPasses = new System.Data.DataSet();
        private Advantage.Data.Provider.AdsDataAdapter DAGuestPasses;
        private Advantage.Data.Provider.AdsCommand adsInsertCommand5;
        private Advantage.Data.Provider.AdsCommand adsDeleteCommand5;
        private Advantage.Data.Provider.AdsCommand adsUpdateCommand5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraPrinting.PrintingSystem PrintGuestPasses;
        private DevExpress.XtraPrinting.PrintableComponentLink LinkGuestPasses;
        private System.ComponentModel.IContainer components;
        private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
        private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
        private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
        private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;


        public FrmGPR(AdsConnection mainconnection)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because ViewGuestPasses does not exist before it.
            ActionLayouts = new LayoutActions(this.Name, this.Text, mainconnection, ViewGuestPasses);
            // Only the select command gets the connection here, and it must be set before Requery
            // runs.
            DAGuestPasses.SelectCommand.Connection = mainconnection;
            Requery();
            // Tables[0] exists only because the Fill above created it, and a failed query throws
            // out of the constructor before this line.
            GridGuestPasses.DataSource = DSGuestPasses.Tables[0].DefaultView;
            GridGuestPasses.DataMember = "";
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGPR));
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
            this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
            this.GridGuestPasses = new DevExpress.XtraGrid.GridControl();
            this.ViewGuestPasses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.DAGuestPasses = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand5 = new Advantage.Data.Provider.AdsCommand();
            this.PrintGuestPasses = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.LinkGuestPasses = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridGuestPasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGuestPasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintGuestPasses)).BeginInit();
            this.SuspendLayout();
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
            this.CmdSaveAs.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CmdSaveAs.ImageIndex = 3;
            this.CmdSaveAs.ImageList = this.images;
            this.CmdSaveAs.Location = new System.Drawing.Point(233, 1);
            this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSaveAs.Name = "CmdSaveAs";
            this.CmdSaveAs.Size = new System.Drawing.Size(75, 23);
            this.CmdSaveAs.TabIndex = 16;
            this.CmdSaveAs.Text = "Save &As";
            this.CmdSaveAs.Click += new System.EventHandler(this.CmdSaveAs_Click);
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
            this.CmdSave.TabIndex = 15;
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdOpen
            // 
            this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.CmdOpen.ImageIndex = 1;
            this.CmdOpen.ImageList = this.images;
            this.CmdOpen.Location = new System.Drawing.Point(79, 1);
            this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOpen.Name = "CmdOpen";
            this.CmdOpen.Size = new System.Drawing.Size(75, 23);
            this.CmdOpen.TabIndex = 14;
            this.CmdOpen.Text = "&Open";
            this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
            // 
            // CmdSettings
            // 
            this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.CmdSettings.ImageIndex = 0;
            this.CmdSettings.ImageList = this.images;
            this.CmdSettings.Location = new System.Drawing.Point(1, 1);
            this.CmdSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSettings.Name = "CmdSettings";
            this.CmdSettings.Size = new System.Drawing.Size(75, 23);
            this.CmdSettings.TabIndex = 13;
            this.CmdSettings.Text = "&Settings";
            this.CmdSettings.Click += new System.EventHandler(this.CmdSettings_Click);
            // 
            // GridGuestPasses
            // 
            this.GridGuestPasses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridGuestPasses.EmbeddedNavigator.Name = "";
            this.GridGuestPasses.Location = new System.Drawing.Point(1, 29);
            this.GridGuestPasses.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridGuestPasses.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridGuestPasses.LookAndFeel.UseWindowsXPTheme = true;
            this.GridGuestPasses.MainView = this.ViewGuestPasses;
            this.GridGuestPasses.Name = "GridGuestPasses";
            this.GridGuestPasses.Size = new System.Drawing.Size(910, 256);
            this.GridGuestPasses.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridGuestPasses.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridGuestPasses.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridGuestPasses.TabIndex = 19;
            this.GridGuestPasses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewGuestPasses});
            // 
            // ViewGuestPasses
            // 
            this.ViewGuestPasses.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.Empty.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewGuestPasses.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewGuestPasses.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewGuestPasses.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewGuestPasses.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.Row.Options.UseBackColor = true;
            this.ViewGuestPasses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn12,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11});
            this.ViewGuestPasses.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewGuestPasses.GridControl = this.GridGuestPasses;
            this.ViewGuestPasses.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MEM_ID_USER", this.gridColumn1, "")});
            this.ViewGuestPasses.Name = "ViewGuestPasses";
            this.ViewGuestPasses.OptionsBehavior.Editable = false;
            this.ViewGuestPasses.OptionsPrint.UsePrintStyles = true;
            this.ViewGuestPasses.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewGuestPasses.OptionsView.ShowDetailButtons = false;
            this.ViewGuestPasses.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewGuestPasses.OptionsView.ShowFooter = true;
            this.ViewGuestPasses.OptionsView.ShowGroupedColumns = true;
            this.ViewGuestPasses.OptionsView.ShowHorzLines = false;
            this.ViewGuestPasses.OptionsView.ShowIndicator = false;
            this.ViewGuestPasses.OptionsView.ShowVertLines = false;
            this.ViewGuestPasses.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Bottom, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewGuestPasses.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewGuestPasses.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewGuestPasses.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewGuestPasses.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewGuestPasses.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Bottom, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewGuestPasses.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Bottom, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewGuestPasses.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewGuestPasses.Layout += new System.EventHandler(this.ViewGuestPasses_Layout);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Member ID";
            this.gridColumn1.FieldName = "MEM_ID_USER";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Member";
            this.gridColumn2.FieldName = "FullName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 93;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Date Issued";
            this.gridColumn3.FieldName = "DateIssued";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 73;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Date Used";
            this.gridColumn4.FieldName = "DateUsed";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 95;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "First Name";
            this.gridColumn5.FieldName = "FirstName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 104;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Last Name";
            this.gridColumn6.FieldName = "LastName";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 78;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Phone";
            this.gridColumn12.FieldName = "Phone";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 6;
            this.gridColumn12.Width = 71;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Address";
            this.gridColumn7.FieldName = "Address";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 92;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "City";
            this.gridColumn8.FieldName = "City";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 85;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "State";
            this.gridColumn9.FieldName = "State";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 55;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Zip";
            this.gridColumn10.FieldName = "Zip";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 10;
            this.gridColumn10.Width = 28;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Email";
            this.gridColumn11.FieldName = "Email";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 11;
            this.gridColumn11.Width = 59;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdClose.Location = new System.Drawing.Point(816, 294);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(88, 24);
            this.CmdClose.TabIndex = 22;
            this.CmdClose.Text = "&Close";
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(8, 294);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(88, 24);
            this.CmdPrint.TabIndex = 21;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // DAGuestPasses
            // 
            this.DAGuestPasses.DeleteCommand = this.adsDeleteCommand1;
            this.DAGuestPasses.InsertCommand = this.adsInsertCommand1;
            this.DAGuestPasses.SelectCommand = this.adsSelectCommand1;
            this.DAGuestPasses.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DAGuestPasses.UpdateCommand = this.adsUpdateCommand1;
            // 
            // adsSelectCommand1
            // 
            this.adsSelectCommand1.CommandText = resources.GetString("adsSelectCommand1.CommandText");
            // 
            // PrintGuestPasses
            // 
            this.PrintGuestPasses.ContinuousPageNumbering = true;
            this.PrintGuestPasses.Links.AddRange(new object[] {
            this.LinkGuestPasses});
            // 
            // LinkGuestPasses
            // 
            this.LinkGuestPasses.Component = this.GridGuestPasses;
            this.LinkGuestPasses.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("LinkGuestPasses.ImageStream")));
            this.LinkGuestPasses.Landscape = true;
            this.LinkGuestPasses.PrintingSystem = this.PrintGuestPasses;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmGPR
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(912, 326);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridGuestPasses);
            this.Controls.Add(this.CmdSaveAs);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdOpen);
            this.Controls.Add(this.CmdSettings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGPR";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Guest Passes";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGPR_FormClosed);
            this.Load += new System.EventHandler(this.FrmGPR_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridGuestPasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGuestPasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintGuestPasses)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Clear removes rows but keeps the table, so the grid binding stays valid; without it Fill
        /// would add the fetched rows to those already loaded.
        /// </summary>
        private void Requery()
        {
            this.DSGuestPasses.Clear();
            this.DAGuestPasses.Fill(this.DSGuestPasses);
        }

        private void FrmGPR_Load(object sender, System.EventArgs e)
        {
            ViewGuestPasses.Layout += new System.EventHandler(this.ViewGuestPasses_Layout);
        }

        private void ViewGuestPasses_Layout(object sender, System.EventArgs e)
        {
            // The null check covers Layout events raised before ActionLayouts is assigned, and
            // Save stays disabled while the helper's bSkipToggle flag is true.
            this.CmdSave.Enabled = (ActionLayouts != null && ActionLayouts.bSkipToggle == false);
        }
        private void CmdSettings_Click(object sender, System.EventArgs e)
        {
            ActionLayouts.LayoutSettings();
        }

        private void CmdOpen_Click(object sender, System.EventArgs e)
        {
            // Each layout action returns the caption to show, which replaces the form title.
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

        private void CmdPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                
                DevExpress.XtraPrinting.PageHeaderArea PageHeader = new DevExpress.XtraPrinting.PageHeaderArea();
                // The empty first entry leaves the left slot blank, so the title goes in the
                // centre slot.
                PageHeader.Content.Add("");
                PageHeader.Content.Add(ActionLayouts.sReportTitle);
                PageHeader.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
                // The header font is seven points above the helper's font size, e.g. 10 gives a
                // 17-point header.
                PageHeader.Font = new Font("Times New Roman", (ActionLayouts.iFontSize + 7));
                DevExpress.XtraPrinting.PageHeaderFooter pghfGrid;

                DevExpress.XtraPrinting.PageFooterArea PageFooter = new DevExpress.XtraPrinting.PageFooterArea();
                // Left slot shows the print date and centre slot shows page numbering such as
                // "Page 2 of 5".
                PageFooter.Content.Add("[Date Printed]");
                PageFooter.Content.Add("[Page # of Pages #]");
                pghfGrid = new DevExpress.XtraPrinting.PageHeaderFooter(PageHeader, PageFooter);

                this.LinkGuestPasses.PageHeaderFooter = pghfGrid;

                // The document is rebuilt on each click, so it uses the header set just above and
                // the grid's current layout and rows.
                LinkGuestPasses.CreateDocument();
                LinkGuestPasses.ShowPreviewDialog();
            }

            finally
            {
                // Runs even if building or showing the preview throws, so the wait cursor never
                // stays on.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        private void FrmGPR_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            //Cleanup commands
            this.DAGuestPasses.SelectCommand.Dispose();
            // The adapter's commands are not added to the components container, so Dispose does
            // not release them and they are disposed here.
            this.DAGuestPasses.UpdateCommand.Dispose();
            this.DAGuestPasses.InsertCommand.Dispose();
            this.DAGuestPasses.DeleteCommand.Dispose();
        }
    }
}
