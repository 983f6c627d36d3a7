/*
 * Shows locker records in a grid bound to the collection passed to the constructor, with locker
 * id, assigned member, status, expiry date and gender. The toolbar buttons pass the grid view to a
 * layout helper that is created on Load. That helper opens, saves and configures layouts and
 * returns the window title to show. Print Preview builds a page header from the helper's title and
 * font size. The clear link writes through a data layer and then resets the focused locker in
 * memory.
 */
#region Using

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Advantage.Data.Provider;
using MISLib;
using MISLib.Objects;
using MLists;
using System.ComponentModel;
using Global;

#endregion

namespace MIS
{
    public class frmLockers : System.Windows.Forms.Form
    {
        #region "Local Declearation"
        //====================================================
        private SimpleButton CmdClose;
        private SimpleButton CmdPrint;
        private GridControl gcLockers;
        private DevExpress.XtraGrid.Views.Grid.GridView viewLockers;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private System.Windows.Forms.ImageList images;
        private SimpleButton CmdSaveAs;
        private SimpleButton CmdSave;
        private SimpleButton CmdOpen;
        private SimpleButton CmdSettings;
        private DevExpress.XtraPrinting.PrintingSystem PrintLockers;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        /// <summary>
        /// Bound directly as the grid's data source, so edits made to its items show after
        /// RefreshDataSource.
        /// </summary>
        private Lockers _lockers;
        /// <summary>
        /// Null until Load runs. The button handlers use it without a check, and viewLockers_Layout
        /// is the only handler that tests it for null.
        /// </summary>
        private LayoutActions _actionLayouts;
        private AdsConnection _mainConnection;
        private System.ComponentModel.IContainer components = null;
        //====================================================
        #endregion
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLockers));
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.gcLockers = new DevExpress.XtraGrid.GridControl();
            this.viewLockers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
            this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
            this.PrintLockers = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.lnkRemoveAssignedMember = new System.Windows.Forms.LinkLabel();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcLockers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLockers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintLockers)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.CmdClose.Location = new System.Drawing.Point(649, 348);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(82, 24);
            this.CmdClose.TabIndex = 26;
            this.CmdClose.Text = "&Close";
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.CmdPrint.Location = new System.Drawing.Point(10, 348);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(82, 24);
            this.CmdPrint.TabIndex = 25;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // gcLockers
            // 
            this.gcLockers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // gcLockers.EmbeddedNavigator
            // 
            this.gcLockers.EmbeddedNavigator.Name = "";
            this.gcLockers.Location = new System.Drawing.Point(-2, 28);
            this.gcLockers.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcLockers.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcLockers.LookAndFeel.UseWindowsXPTheme = true;
            this.gcLockers.MainView = this.viewLockers;
            this.gcLockers.Name = "gcLockers";
            this.gcLockers.Size = new System.Drawing.Size(744, 310);
            this.gcLockers.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcLockers.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcLockers.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcLockers.TabIndex = 24;
            this.gcLockers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.viewLockers});
            // 
            // viewLockers
            // 
            this.viewLockers.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.viewLockers.Appearance.FocusedCell.Options.UseForeColor = true;
            this.viewLockers.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.viewLockers.Appearance.FocusedRow.Options.UseForeColor = true;
            this.viewLockers.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.RoyalBlue;
            this.viewLockers.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.RoyalBlue;
            this.viewLockers.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.viewLockers.Appearance.SelectedRow.BackColor = System.Drawing.Color.RoyalBlue;
            this.viewLockers.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.RoyalBlue;
            this.viewLockers.Appearance.SelectedRow.Options.UseBackColor = true;
            this.viewLockers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn5});
            this.viewLockers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.viewLockers.GridControl = this.gcLockers;
            this.viewLockers.Name = "viewLockers";
            this.viewLockers.OptionsBehavior.Editable = false;
            this.viewLockers.OptionsPrint.UsePrintStyles = true;
            this.viewLockers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.viewLockers.OptionsView.ColumnAutoWidth = false;
            this.viewLockers.OptionsView.ShowDetailButtons = false;
            this.viewLockers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.viewLockers.OptionsView.ShowFooter = true;
            this.viewLockers.OptionsView.ShowGroupedColumns = true;
            this.viewLockers.OptionsView.ShowHorzLines = false;
            this.viewLockers.OptionsView.ShowIndicator = false;
            this.viewLockers.OptionsView.ShowVertLines = false;
            this.viewLockers.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.viewLockers.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.viewLockers.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.viewLockers.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.viewLockers.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.viewLockers.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.viewLockers.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", DevExpress.Utils.StyleOptions.StyleEnabled, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.viewLockers.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.viewLockers.Layout += new System.EventHandler(this.viewLockers_Layout);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Locker";
            this.gridColumn1.FieldName = "LockerId";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Assigned Member";
            this.gridColumn2.FieldName = "MemberDisplay";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 151;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Expires";
            this.gridColumn4.DisplayFormat.FormatString = "d";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "Expires";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Status";
            this.gridColumn3.FieldName = "Status";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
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
            this.CmdSaveAs.Location = new System.Drawing.Point(234, 2);
            this.CmdSaveAs.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSaveAs.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSaveAs.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSaveAs.Name = "CmdSaveAs";
            this.CmdSaveAs.Size = new System.Drawing.Size(75, 23);
            this.CmdSaveAs.TabIndex = 30;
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
            this.CmdSave.Location = new System.Drawing.Point(156, 2);
            this.CmdSave.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSave.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSave.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 29;
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdOpen
            // 
            this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdOpen.ImageAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.CmdOpen.ImageIndex = 1;
            this.CmdOpen.ImageList = this.images;
            this.CmdOpen.Location = new System.Drawing.Point(80, 2);
            this.CmdOpen.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdOpen.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdOpen.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdOpen.Name = "CmdOpen";
            this.CmdOpen.Size = new System.Drawing.Size(75, 23);
            this.CmdOpen.TabIndex = 28;
            this.CmdOpen.Text = "&Open";
            this.CmdOpen.Click += new System.EventHandler(this.CmdOpen_Click);
            // 
            // CmdSettings
            // 
            this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.CmdSettings.ImageAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.CmdSettings.ImageIndex = 0;
            this.CmdSettings.ImageList = this.images;
            this.CmdSettings.Location = new System.Drawing.Point(2, 2);
            this.CmdSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSettings.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSettings.Name = "CmdSettings";
            this.CmdSettings.Size = new System.Drawing.Size(75, 23);
            this.CmdSettings.TabIndex = 27;
            this.CmdSettings.Text = "&Settings";
            this.CmdSettings.Click += new System.EventHandler(this.CmdSettings_Click);
            // 
            // PrintLockers
            // 
            this.PrintLockers.ContinuousPageNumbering = true;
            this.PrintLockers.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.gcLockers;
            this.printableComponentLink1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageStream")));
            this.printableComponentLink1.PrintingSystem = this.PrintLockers;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // lnkRemoveAssignedMember
            // 
            this.lnkRemoveAssignedMember.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkRemoveAssignedMember.AutoSize = true;
            this.lnkRemoveAssignedMember.Location = new System.Drawing.Point(620, 8);
            this.lnkRemoveAssignedMember.Name = "lnkRemoveAssignedMember";
            this.lnkRemoveAssignedMember.Size = new System.Drawing.Size(118, 13);
            this.lnkRemoveAssignedMember.TabIndex = 31;
            this.lnkRemoveAssignedMember.TabStop = true;
            this.lnkRemoveAssignedMember.Text = "Clear Assigned Member";
            this.lnkRemoveAssignedMember.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRemoveAssignedMember_LinkClicked);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Gender";
            this.gridColumn5.FieldName = "Gender";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            // 
            // frmLockers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 376);
            this.Controls.Add(this.lnkRemoveAssignedMember);
            this.Controls.Add(this.CmdSaveAs);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdOpen);
            this.Controls.Add(this.CmdSettings);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.gcLockers);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmLockers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lockers";
            this.Load += new System.EventHandler(this.frmLockers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcLockers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewLockers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintLockers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmLockers(Lockers lockers, AdsConnection mainConnection)
        {
            InitializeComponent();
            _lockers = lockers;
            _mainConnection = mainConnection;
            gcLockers.DataSource = lockers;
        }

        #region "Form Events"

        private void frmLockers_Load(object sender, EventArgs e)
        {
            // The helper receives the form's Name and current Text along with the connection and
            // view. Open, Save and Save As replace Text with the title it returns.
            _actionLayouts = new LayoutActions(Name, Text, _mainConnection, viewLockers);
        }

        private void CmdOpen_Click(object sender, EventArgs e)
        {
            Text = _actionLayouts.LayoutOpen(Text);
        }

        private System.Windows.Forms.LinkLabel lnkRemoveAssignedMember;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        #endregion
        
        private void CmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CmdPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                
                DevExpress.XtraPrinting.PageHeaderArea HeaderArea1 = new DevExpress.XtraPrinting.PageHeaderArea();
                // The blank first entry pushes the title into the middle header cell. The font is
                // 7 points above the helper's size, so a size of 10 prints at 17.
                HeaderArea1.Content.Add("");
                HeaderArea1.Content.Add(_actionLayouts.sReportTitle.ToString());
                HeaderArea1.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
                HeaderArea1.Font = new System.Drawing.Font("Times New Roman", _actionLayouts.iFontSize + 7);
                
                DevExpress.XtraPrinting.PageFooterArea footerArea1 = new DevExpress.XtraPrinting.PageFooterArea();
                // These bracketed strings are printing-system placeholders, filled at render time
                // with the print date and page numbers.
                footerArea1.Content.Add("[Date Printed]");
                footerArea1.Content.Add("[Page # of Pages #]");
              
                DevExpress.XtraPrinting.PageHeaderFooter pageHeaderFooter1 = new DevExpress.XtraPrinting.PageHeaderFooter(HeaderArea1, footerArea1);
                printableComponentLink1.PageHeaderFooter = pageHeaderFooter1;
                // The document is rebuilt after the header is assigned, so each preview shows the
                // current layout title.
                printableComponentLink1.CreateDocument();
                printableComponentLink1.ShowPreviewDialog();
            }
            finally
            {
                // Runs even when building the preview throws, so the wait cursor is always
                // restored.
                Cursor.Current = Cursors.Default;
            }
        }

        private void CmdSettings_Click(object sender, EventArgs e)
        {
            _actionLayouts.LayoutSettings();
        }

        private void CmdSaveAs_Click(object sender, EventArgs e)
        {
            Text = _actionLayouts.LayoutSaveAs(Text);
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            Text = _actionLayouts.LayoutSave(Text);
        }

        private void viewLockers_Layout(object sender, EventArgs e)
        {
            // Save stays disabled until the helper exists. After that, any layout change enables
            // it unless the helper sets bSkipToggle.
            CmdSave.Enabled = ((_actionLayouts != null) && (!_actionLayouts.bSkipToggle));
        }

        private void lnkRemoveAssignedMember_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // GetRow gives null when no row is focused or the row is not a Locker, and in that
            // case nothing happens.
            Locker locker = viewLockers.GetRow(viewLockers.FocusedRowHandle) as Locker;
            if (locker == null)
                return;
            // Only assigned lockers are cleared. The database row is cleared by MembershipId, then
            // member and expiry are blanked in memory so the grid matches without reloading.
            if (!locker.IsAvailable)
            {
                if (locker != null)
                {
                    MISLib.DataLayer d = new DataLayer(_mainConnection.ConnectionString);
                    d.ClearAssignedLocker(locker.MembershipId);
                    locker.AssignedMember = null;
                    locker.Expires = null;
                    gcLockers.RefreshDataSource();
                }
            }
            else
                MessageBox.Show("Can't clear this locker because it is has not been assigned to anyone");
        }
    }
}
