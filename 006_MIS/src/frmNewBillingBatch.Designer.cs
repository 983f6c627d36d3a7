namespace MIS
{
    partial class frmNewBillingBatch
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNewBillingBatch));
            this.dteStartDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dteEndDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gcCreditCards = new DevExpress.XtraEditors.GroupControl();
            this.lnkPrintCreditCards = new System.Windows.Forms.LinkLabel();
            this.grCreditCards = new DevExpress.XtraGrid.GridControl();
            this.gvCreditCards = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcChecks = new DevExpress.XtraEditors.GroupControl();
            this.lnkPrintChecks = new System.Windows.Forms.LinkLabel();
            this.grChecks = new DevExpress.XtraGrid.GridControl();
            this.gvChecks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateBatch = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.PrintCreditCards = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.linkCreditCards = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.PrintChecks = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.linkChecks = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCreditCards)).BeginInit();
            this.gcCreditCards.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grCreditCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCreditCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcChecks)).BeginInit();
            this.gcChecks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChecks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintCreditCards)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintChecks)).BeginInit();
            this.SuspendLayout();
            // 
            // dteStartDate
            // 
            this.dteStartDate.EditValue = null;
            this.dteStartDate.Location = new System.Drawing.Point(63, 10);
            this.dteStartDate.Name = "dteStartDate";
            this.dteStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteStartDate.Size = new System.Drawing.Size(100, 20);
            this.dteStartDate.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 14);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(54, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Start Date:";
            // 
            // dteEndDate
            // 
            this.dteEndDate.EditValue = null;
            this.dteEndDate.Location = new System.Drawing.Point(220, 10);
            this.dteEndDate.Name = "dteEndDate";
            this.dteEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dteEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dteEndDate.Size = new System.Drawing.Size(100, 20);
            this.dteEndDate.TabIndex = 2;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(171, 14);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "End Date:";
            // 
            // gcCreditCards
            // 
            this.gcCreditCards.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcCreditCards.AppearanceCaption.Options.UseFont = true;
            this.gcCreditCards.AppearanceCaption.Options.UseTextOptions = true;
            this.gcCreditCards.AppearanceCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.gcCreditCards.Controls.Add(this.lnkPrintCreditCards);
            this.gcCreditCards.Controls.Add(this.grCreditCards);
            this.gcCreditCards.Location = new System.Drawing.Point(10, 39);
            this.gcCreditCards.Name = "gcCreditCards";
            this.gcCreditCards.Size = new System.Drawing.Size(370, 420);
            this.gcCreditCards.TabIndex = 4;
            this.gcCreditCards.Text = "Credit Cards";
            // 
            // lnkPrintCreditCards
            // 
            this.lnkPrintCreditCards.AutoSize = true;
            this.lnkPrintCreditCards.Location = new System.Drawing.Point(133, 395);
            this.lnkPrintCreditCards.Name = "lnkPrintCreditCards";
            this.lnkPrintCreditCards.Size = new System.Drawing.Size(105, 13);
            this.lnkPrintCreditCards.TabIndex = 6;
            this.lnkPrintCreditCards.TabStop = true;
            this.lnkPrintCreditCards.Text = "Preview Credit Cards";
            this.lnkPrintCreditCards.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPrintCreditCards_LinkClicked);
            // 
            // grCreditCards
            // 
            this.grCreditCards.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grCreditCards.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grCreditCards.EmbeddedNavigator.Buttons.First.Visible = false;
            this.grCreditCards.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.grCreditCards.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.grCreditCards.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.grCreditCards.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.grCreditCards.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.grCreditCards.EmbeddedNavigator.Name = "";
            this.grCreditCards.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grCreditCards.Location = new System.Drawing.Point(2, 22);
            this.grCreditCards.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.grCreditCards.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grCreditCards.LookAndFeel.UseWindowsXPTheme = true;
            this.grCreditCards.MainView = this.gvCreditCards;
            this.grCreditCards.Name = "grCreditCards";
            this.grCreditCards.Size = new System.Drawing.Size(366, 366);
            this.grCreditCards.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.Color.Red, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Red, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.grCreditCards.TabIndex = 5;
            this.grCreditCards.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCreditCards});
            // 
            // gvCreditCards
            // 
            this.gvCreditCards.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.gvCreditCards.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.gvCreditCards.Appearance.Empty.Options.UseBackColor = true;
            this.gvCreditCards.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.gvCreditCards.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.gvCreditCards.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gvCreditCards.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvCreditCards.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.gvCreditCards.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.gvCreditCards.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gvCreditCards.Appearance.OddRow.Options.UseBackColor = true;
            this.gvCreditCards.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn8});
            this.gvCreditCards.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvCreditCards.GridControl = this.grCreditCards;
            this.gvCreditCards.Name = "gvCreditCards";
            this.gvCreditCards.OptionsBehavior.Editable = false;
            this.gvCreditCards.OptionsPrint.UsePrintStyles = true;
            this.gvCreditCards.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvCreditCards.OptionsView.EnableAppearanceEvenRow = true;
            this.gvCreditCards.OptionsView.EnableAppearanceOddRow = true;
            this.gvCreditCards.OptionsView.ShowDetailButtons = false;
            this.gvCreditCards.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvCreditCards.OptionsView.ShowFooter = true;
            this.gvCreditCards.OptionsView.ShowGroupPanel = false;
            this.gvCreditCards.OptionsView.ShowHorzLines = false;
            this.gvCreditCards.OptionsView.ShowIndicator = false;
            this.gvCreditCards.OptionsView.ShowVertLines = false;
            this.gvCreditCards.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.gvCreditCards.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(447)), false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvCreditCards.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.gvCreditCards.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.gvCreditCards.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.gvCreditCards.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.gvCreditCards.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", ((DevExpress.Utils.StyleOptions)(1023)), false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvCreditCards.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Name";
            this.gridColumn1.FieldName = "MemberName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 118;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Credit Card #";
            this.gridColumn2.FieldName = "PaymentDescription";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 128;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Bill Date";
            this.gridColumn3.DisplayFormat.FormatString = "d";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn3.FieldName = "BillDate";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 53;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Amount";
            this.gridColumn8.DisplayFormat.FormatString = "0.00";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Amount";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 65;
            // 
            // gcChecks
            // 
            this.gcChecks.Controls.Add(this.lnkPrintChecks);
            this.gcChecks.Controls.Add(this.grChecks);
            this.gcChecks.Location = new System.Drawing.Point(386, 39);
            this.gcChecks.Name = "gcChecks";
            this.gcChecks.Size = new System.Drawing.Size(370, 420);
            this.gcChecks.TabIndex = 5;
            this.gcChecks.Text = "Checks";
            // 
            // lnkPrintChecks
            // 
            this.lnkPrintChecks.AutoSize = true;
            this.lnkPrintChecks.Location = new System.Drawing.Point(143, 395);
            this.lnkPrintChecks.Name = "lnkPrintChecks";
            this.lnkPrintChecks.Size = new System.Drawing.Size(84, 13);
            this.lnkPrintChecks.TabIndex = 7;
            this.lnkPrintChecks.TabStop = true;
            this.lnkPrintChecks.Text = "Preview Checks";
            this.lnkPrintChecks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPrintChecks_LinkClicked);
            // 
            // grChecks
            // 
            this.grChecks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grChecks.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.grChecks.EmbeddedNavigator.Buttons.First.Visible = false;
            this.grChecks.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.grChecks.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.grChecks.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.grChecks.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.grChecks.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.grChecks.EmbeddedNavigator.Name = "";
            this.grChecks.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grChecks.Location = new System.Drawing.Point(2, 22);
            this.grChecks.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.grChecks.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grChecks.LookAndFeel.UseWindowsXPTheme = true;
            this.grChecks.MainView = this.gvChecks;
            this.grChecks.Name = "grChecks";
            this.grChecks.Size = new System.Drawing.Size(366, 366);
            this.grChecks.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.Color.Red, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Red, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.grChecks.TabIndex = 4;
            this.grChecks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvChecks});
            // 
            // gvChecks
            // 
            this.gvChecks.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.gvChecks.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.gvChecks.Appearance.Empty.Options.UseBackColor = true;
            this.gvChecks.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.gvChecks.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.gvChecks.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gvChecks.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvChecks.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.gvChecks.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.gvChecks.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.gvChecks.Appearance.OddRow.Options.UseBackColor = true;
            this.gvChecks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gvChecks.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvChecks.GridControl = this.grChecks;
            this.gvChecks.Name = "gvChecks";
            this.gvChecks.OptionsBehavior.Editable = false;
            this.gvChecks.OptionsPrint.UsePrintStyles = true;
            this.gvChecks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvChecks.OptionsView.EnableAppearanceEvenRow = true;
            this.gvChecks.OptionsView.EnableAppearanceOddRow = true;
            this.gvChecks.OptionsView.ShowDetailButtons = false;
            this.gvChecks.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvChecks.OptionsView.ShowFooter = true;
            this.gvChecks.OptionsView.ShowGroupPanel = false;
            this.gvChecks.OptionsView.ShowHorzLines = false;
            this.gvChecks.OptionsView.ShowIndicator = false;
            this.gvChecks.OptionsView.ShowVertLines = false;
            this.gvChecks.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.gvChecks.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(447)), false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvChecks.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.gvChecks.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.gvChecks.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.gvChecks.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, true, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.gvChecks.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", ((DevExpress.Utils.StyleOptions)(1023)), false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvChecks.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", ((DevExpress.Utils.StyleOptions)(1023)), true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Name";
            this.gridColumn4.FieldName = "MemberName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 118;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Account #";
            this.gridColumn5.FieldName = "PaymentDescription";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 128;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Bill Date";
            this.gridColumn6.DisplayFormat.FormatString = "d";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "BillDate";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 53;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Amount";
            this.gridColumn7.DisplayFormat.FormatString = "0.00";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Amount";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 65;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(322, 9);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(62, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCreateBatch
            // 
            this.btnCreateBatch.Location = new System.Drawing.Point(10, 470);
            this.btnCreateBatch.Name = "btnCreateBatch";
            this.btnCreateBatch.Size = new System.Drawing.Size(75, 23);
            this.btnCreateBatch.TabIndex = 7;
            this.btnCreateBatch.Text = "Create &Batch";
            this.btnCreateBatch.Click += new System.EventHandler(this.btnCreateBatch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(680, 470);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            // 
            // PrintCreditCards
            // 
            this.PrintCreditCards.ContinuousPageNumbering = true;
            this.PrintCreditCards.Links.AddRange(new object[] {
            this.linkCreditCards});
            // 
            // linkCreditCards
            // 
            this.linkCreditCards.Component = this.grCreditCards;
            this.linkCreditCards.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("linkCreditCards.ImageStream")));
            this.linkCreditCards.Margins = new System.Drawing.Printing.Margins(100, 100, 69, 36);
            this.linkCreditCards.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                "",
                "Credit Card Batches",
                ""}, new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), DevExpress.XtraPrinting.BrickAlignment.Near), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                "",
                "[Page # of Pages #]",
                "[Date Printed]"}, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), DevExpress.XtraPrinting.BrickAlignment.Near));
            this.linkCreditCards.PrintingSystem = this.PrintCreditCards;
            // 
            // PrintChecks
            // 
            this.PrintChecks.ContinuousPageNumbering = true;
            this.PrintChecks.Links.AddRange(new object[] {
            this.linkChecks});
            // 
            // linkChecks
            // 
            this.linkChecks.Component = this.grChecks;
            this.linkChecks.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("linkChecks.ImageStream")));
            this.linkChecks.Margins = new System.Drawing.Printing.Margins(100, 100, 69, 53);
            this.linkChecks.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[] {
                "",
                "Check Batches",
                ""}, new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), DevExpress.XtraPrinting.BrickAlignment.Near), new DevExpress.XtraPrinting.PageFooterArea(new string[] {
                "",
                "[Page # of Pages #]",
                "[Date Printed]"}, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), DevExpress.XtraPrinting.BrickAlignment.Near));
            this.linkChecks.PrintingSystem = this.PrintChecks;
            // 
            // frmNewBillingBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 505);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreateBatch);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.gcChecks);
            this.Controls.Add(this.gcCreditCards);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.dteEndDate);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dteStartDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewBillingBatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Billing Batch";
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dteEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCreditCards)).EndInit();
            this.gcCreditCards.ResumeLayout(false);
            this.gcCreditCards.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grCreditCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCreditCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcChecks)).EndInit();
            this.gcChecks.ResumeLayout(false);
            this.gcChecks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvChecks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintCreditCards)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintChecks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.DateEdit dteStartDate;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dteEndDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl gcCreditCards;
        private DevExpress.XtraEditors.GroupControl gcChecks;
        private DevExpress.XtraGrid.GridControl grChecks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvChecks;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnCreateBatch;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl grCreditCards;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCreditCards;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private System.Windows.Forms.LinkLabel lnkPrintCreditCards;
        private System.Windows.Forms.LinkLabel lnkPrintChecks;
        private DevExpress.XtraPrinting.PrintingSystem PrintCreditCards;
        private DevExpress.XtraPrinting.PrintableComponentLink linkCreditCards;
        private DevExpress.XtraPrinting.PrintingSystem PrintChecks;
        private DevExpress.XtraPrinting.PrintableComponentLink linkChecks;
    }
}
