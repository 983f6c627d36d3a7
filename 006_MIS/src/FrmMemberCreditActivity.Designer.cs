namespace MIS
{
    partial class FrmMemberCreditActivity
    {
        /// <summary>System.Components.Container Alanı Gerekli Tasarımcı Değişkeni.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Kullanılan tüm kaynakları temizleyin.</summary>
        /// <param name="disposing">yönetilen kaynaklar atılmalıysa doğru; aksi takdirde, yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( this.components != null ) )
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Tasarımcısı üretimi kodu

        /// <summary>
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberCreditActivity));
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.gcMemberCreditActivity = new DevExpress.XtraGrid.GridControl();
            this.ViewMemberCreditActivity = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.CmdSaveAs = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSave = new DevExpress.XtraEditors.SimpleButton();
            this.CmdOpen = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSettings = new DevExpress.XtraEditors.SimpleButton();
            this.PrintMemberCreditActivity = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printableComponentLink1 = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcMemberCreditActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberCreditActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberCreditActivity)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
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
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            // gcMemberCreditActivity
            // 
            this.gcMemberCreditActivity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.gcMemberCreditActivity.EmbeddedNavigator.Name = "";
            this.gcMemberCreditActivity.Location = new System.Drawing.Point(-2, 28);
            this.gcMemberCreditActivity.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.gcMemberCreditActivity.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcMemberCreditActivity.LookAndFeel.UseWindowsXPTheme = true;
            this.gcMemberCreditActivity.MainView = this.ViewMemberCreditActivity;
            this.gcMemberCreditActivity.Name = "gcMemberCreditActivity";
            this.gcMemberCreditActivity.Size = new System.Drawing.Size(744, 310);
            this.gcMemberCreditActivity.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcMemberCreditActivity.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcMemberCreditActivity.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcMemberCreditActivity.TabIndex = 24;
            this.gcMemberCreditActivity.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMemberCreditActivity});
            // 
            // ViewMemberCreditActivity
            // 
            this.ViewMemberCreditActivity.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.Empty.Options.UseBackColor = true;
            this.ViewMemberCreditActivity.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMemberCreditActivity.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberCreditActivity.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMemberCreditActivity.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMemberCreditActivity.Appearance.FocusedRow.BackColor = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.ViewMemberCreditActivity.Appearance.FocusedRow.Options.UseBackColor = true;
            this.ViewMemberCreditActivity.Appearance.FocusedRow.Options.UseForeColor = true;
            this.ViewMemberCreditActivity.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.ViewMemberCreditActivity.Appearance.Row.Options.UseBackColor = true;
            this.ViewMemberCreditActivity.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.ViewMemberCreditActivity.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewMemberCreditActivity.GridControl = this.gcMemberCreditActivity;
            this.ViewMemberCreditActivity.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CalculatedAmount", this.gridColumn3, "{0:0.00}")});
            this.ViewMemberCreditActivity.Name = "ViewMemberCreditActivity";
            this.ViewMemberCreditActivity.OptionsBehavior.Editable = false;
            this.ViewMemberCreditActivity.OptionsPrint.UsePrintStyles = true;
            this.ViewMemberCreditActivity.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMemberCreditActivity.OptionsView.ColumnAutoWidth = false;
            this.ViewMemberCreditActivity.OptionsView.ShowDetailButtons = false;
            this.ViewMemberCreditActivity.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewMemberCreditActivity.OptionsView.ShowFooter = true;
            this.ViewMemberCreditActivity.OptionsView.ShowGroupedColumns = true;
            this.ViewMemberCreditActivity.OptionsView.ShowHorzLines = false;
            this.ViewMemberCreditActivity.OptionsView.ShowIndicator = false;
            this.ViewMemberCreditActivity.OptionsView.ShowVertLines = false;
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberCreditActivity.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.ViewMemberCreditActivity.Layout += new System.EventHandler(this.ViewMemberCreditActivity_Layout);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Member";
            this.gridColumn1.FieldName = "MemberDisplay";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Activity Date";
            this.gridColumn2.FieldName = "ActivityDate";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 104;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Calculated Amount";
            this.gridColumn3.DisplayFormat.FormatString = "0.00";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "CalculatedAmount";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.SummaryItem.DisplayFormat = "{0:0.00}";
            this.gridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 119;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Activity Type";
            this.gridColumn4.FieldName = "ActivityType";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 114;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Member Status";
            this.gridColumn5.FieldName = "Status";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 106;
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
            this.CmdSaveAs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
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
            this.CmdSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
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
            this.CmdOpen.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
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
            this.CmdSettings.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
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
            // PrintMemberCreditActivity
            // 
            this.PrintMemberCreditActivity.ContinuousPageNumbering = true;
            this.PrintMemberCreditActivity.Links.AddRange(new object[] {
            this.printableComponentLink1});
            // 
            // printableComponentLink1
            // 
            this.printableComponentLink1.Component = this.gcMemberCreditActivity;
            this.printableComponentLink1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink1.ImageStream")));
            this.printableComponentLink1.PrintingSystem = this.PrintMemberCreditActivity;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmMemberCreditActivity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 376);
            this.Controls.Add(this.CmdSaveAs);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdOpen);
            this.Controls.Add(this.CmdSettings);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.gcMemberCreditActivity);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMemberCreditActivity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Member Credit Activity";
            this.Load += new System.EventHandler(this.FrmMemberCreditActivity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcMemberCreditActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberCreditActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintMemberCreditActivity)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton CmdClose;
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        private DevExpress.XtraGrid.GridControl gcMemberCreditActivity;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewMemberCreditActivity;
        private System.Windows.Forms.ImageList images;
        private DevExpress.XtraEditors.SimpleButton CmdSaveAs;
        private DevExpress.XtraEditors.SimpleButton CmdSave;
        private DevExpress.XtraEditors.SimpleButton CmdOpen;
        private DevExpress.XtraEditors.SimpleButton CmdSettings;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraPrinting.PrintingSystem PrintMemberCreditActivity;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
    }
}
