/*
 * Shows the Inventory table of a DataSet passed in by the caller in an editable DevExpress grid
 * and writes edits back through the AdsDataAdapter that is also passed in. The constructor binds
 * the grid and maps each column to its field. Pending added, modified or deleted rows go to the
 * adapter whenever the focused row changes and again when the form closes. ValidateRow holds the
 * user on a row whose Description, Price, In Stock or Quantity is empty, and InitNewRow fills
 * defaults so a new row starts with In Stock and Quantity set.
 */
namespace ItemLists {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views;
    using Advantage.Data.Provider;
    using MISLib;
    
    public class FrmInventory : Form {
        private DevExpress.XtraGrid.Columns.GridColumn GDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit SpinQuantity;
        private DevExpress.XtraGrid.Columns.GridColumn GPrice;
        private DevExpress.XtraGrid.Columns.GridColumn GInStock;
        private DevExpress.XtraGrid.Columns.GridColumn GTaxable;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkTaxable;
        private DevExpress.XtraGrid.GridControl GrInventory;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewInventory;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TxtRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit CalcInStock;
        private DevExpress.XtraGrid.Columns.GridColumn GGuest;
        private DevExpress.XtraGrid.Columns.GridColumn GQuantity;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkGuest;
        private DevExpress.XtraGrid.Columns.GridColumn GUPC;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit TxtUPC;
        private DevExpress.XtraGrid.Columns.GridColumn GCategory;
        private DevExpress.XtraGrid.Columns.GridColumn GColor;
        /// <summary>
        /// Set in InitializeComponent to store the picked color as an integer, so the ColorLabel
        /// field receives a number rather than a Color.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit CmbColors;
        private DevExpress.XtraGrid.Columns.GridColumn GLogo;
        /// <summary>
        /// Set in InitializeComponent to store pictures as a byte array, so the Logo field holds
        /// raw image bytes.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit PicLogo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        /// <summary>
        /// The printing system and its link are created with the components container, so Dispose
        /// releases them with it; the link prints the grid control.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem PrintInventory;
        private DevExpress.XtraPrinting.PrintableComponentLink PLInventory;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Requires tge datamodule containing the inventory and the data adapter
        /// </summary>
        /// 
        private DataSet DSMain = null;
        /// <summary>
        /// The DataSet and the adapter belong to the caller: Dispose releases only the designer
        /// components and leaves these two alone.
        /// </summary>
        private AdsDataAdapter DAInventory = null;
        /// <summary>
        /// Field names are set here after InitializeComponent, so every column binds to a column of
        /// the Inventory table by name. GGuest and GUPC also get the same field names in the
        /// designer code.
        /// </summary>
        public FrmInventory(DataSet dsmain,AdsDataAdapter dainventory) {
            InitializeComponent();
            DSMain = dsmain;
            DAInventory = dainventory;
            GrInventory.DataSource = DSMain;
            GrInventory.DataMember = "Inventory";
            GCategory.FieldName = "Category";
            GDescription.FieldName = "Description";
            GPrice.FieldName = "Price";
            GInStock.FieldName = "InStock";
            GTaxable.FieldName = "Taxable";
            GQuantity.FieldName = "Quantity";
            GGuest.FieldName = "Guest";
            GUPC.FieldName = "UPCCode";
            GColor.FieldName = "ColorLabel";
            GLogo.FieldName = "Logo";
        }
        
        /// <summary>
        /// dispose components
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only runs on an explicit Dispose; the components container owns the printing
            // objects.
            if( disposing ) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInventory)); 
            this.GrInventory = new DevExpress.XtraGrid.GridControl();
            this.ViewInventory = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRate = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.GQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SpinQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.GInStock = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CalcInStock = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.GTaxable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChkTaxable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GGuest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChkGuest = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GColor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbColors = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.GLogo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.PicLogo = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.GUPC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtUPC = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.PrintInventory = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.PLInventory = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GrInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalcInStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTaxable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkGuest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbColors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrintInventory)).BeginInit();
            this.SuspendLayout();
            // 
            // GrInventory
            // 
            this.GrInventory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrInventory.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GrInventory.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GrInventory.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GrInventory.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GrInventory.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GrInventory.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GrInventory.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.GrInventory.EmbeddedNavigator.Name = "";
            this.GrInventory.Location = new System.Drawing.Point(0, 0);
            this.GrInventory.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GrInventory.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GrInventory.LookAndFeel.UseWindowsXPTheme = true;
            this.GrInventory.MainView = this.ViewInventory;
            this.GrInventory.Name = "GrInventory";
            this.GrInventory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                                                                                                                this.SpinQuantity,
                                                                                                                this.ChkTaxable,
                                                                                                                this.TxtRate,
                                                                                                                this.CalcInStock,
                                                                                                                this.ChkGuest,
                                                                                                                this.TxtUPC,
                                                                                                                this.CmbColors,
                                                                                                                this.PicLogo});
            this.GrInventory.Size = new System.Drawing.Size(704, 256);
            this.GrInventory.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GrInventory.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GrInventory.TabIndex = 1;
            this.GrInventory.UseEmbeddedNavigator = true;
            this.GrInventory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                       this.ViewInventory});
            // 
            // ViewInventory
            // 
            this.ViewInventory.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewInventory.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewInventory.Appearance.Empty.Options.UseBackColor = true;
            this.ViewInventory.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewInventory.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewInventory.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewInventory.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewInventory.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewInventory.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewInventory.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewInventory.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewInventory.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                                 this.GCategory,
                                                                                                 this.GDescription,
                                                                                                 this.GPrice,
                                                                                                 this.GQuantity,
                                                                                                 this.GInStock,
                                                                                                 this.GTaxable,
                                                                                                 this.GGuest,
                                                                                                 this.GColor,
                                                                                                 this.GLogo,
                                                                                                 this.GUPC});
            this.ViewInventory.GridControl = this.GrInventory;
            this.ViewInventory.Name = "ViewInventory";
            this.ViewInventory.OptionsCustomization.AllowFilter = false;
            this.ViewInventory.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewInventory.OptionsView.EnableAppearanceOddRow = true;
            this.ViewInventory.OptionsView.ShowDetailButtons = false;
            this.ViewInventory.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewInventory.OptionsView.ShowGroupPanel = false;
            this.ViewInventory.OptionsView.ShowHorzLines = false;
            this.ViewInventory.OptionsView.ShowIndicator = false;
            this.ViewInventory.OptionsView.ShowVertLines = false;
            this.ViewInventory.RowHeight = 35;
            this.ViewInventory.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewInventory_FocusedRowChanged);
            this.ViewInventory.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.ViewInventory_InitNewRow);
            this.ViewInventory.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewInventory_InvalidRowException);
            this.ViewInventory.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewInventory_ValidateRow);
            // 
            // GCategory
            // 
            this.GCategory.Caption = "Category";
            this.GCategory.Name = "GCategory";
            this.GCategory.Visible = true;
            this.GCategory.VisibleIndex = 0;
            this.GCategory.Width = 84;
            // 
            // GDescription
            // 
            this.GDescription.Caption = "Description";
            this.GDescription.Name = "GDescription";
            this.GDescription.Visible = true;
            this.GDescription.VisibleIndex = 1;
            this.GDescription.Width = 96;
            // 
            // GPrice
            // 
            this.GPrice.Caption = "Price";
            this.GPrice.ColumnEdit = this.TxtRate;
            this.GPrice.DisplayFormat.FormatString = "#0.00";
            this.GPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GPrice.Name = "GPrice";
            this.GPrice.Visible = true;
            this.GPrice.VisibleIndex = 2;
            this.GPrice.Width = 52;
            // 
            // TxtRate
            // 
            this.TxtRate.AutoHeight = false;
            this.TxtRate.DisplayFormat.FormatString = "#0.00";
            this.TxtRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtRate.EditFormat.FormatString = "#0.00";
            this.TxtRate.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.TxtRate.Name = "TxtRate";
            // 
            // GQuantity
            // 
            this.GQuantity.Caption = "Quantity";
            this.GQuantity.ColumnEdit = this.SpinQuantity;
            this.GQuantity.Name = "GQuantity";
            this.GQuantity.Visible = true;
            this.GQuantity.VisibleIndex = 3;
            this.GQuantity.Width = 50;
            // 
            // SpinQuantity
            // 
            this.SpinQuantity.AutoHeight = false;
            this.SpinQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                      new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SpinQuantity.DisplayFormat.FormatString = "#0";
            this.SpinQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.SpinQuantity.Name = "SpinQuantity";
            // 
            // GInStock
            // 
            this.GInStock.Caption = "In Stock";
            this.GInStock.ColumnEdit = this.CalcInStock;
            this.GInStock.DisplayFormat.FormatString = "#0";
            this.GInStock.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GInStock.Name = "GInStock";
            this.GInStock.Visible = true;
            this.GInStock.VisibleIndex = 4;
            this.GInStock.Width = 63;
            // 
            // CalcInStock
            // 
            this.CalcInStock.AutoHeight = false;
            this.CalcInStock.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                     new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CalcInStock.Name = "CalcInStock";
            // 
            // GTaxable
            // 
            this.GTaxable.Caption = "Taxable";
            this.GTaxable.ColumnEdit = this.ChkTaxable;
            this.GTaxable.Name = "GTaxable";
            this.GTaxable.Visible = true;
            this.GTaxable.VisibleIndex = 5;
            this.GTaxable.Width = 51;
            // 
            // ChkTaxable
            // 
            this.ChkTaxable.AutoHeight = false;
            this.ChkTaxable.Name = "ChkTaxable";
            // 
            // GGuest
            // 
            this.GGuest.Caption = "Guest";
            this.GGuest.ColumnEdit = this.ChkGuest;
            this.GGuest.FieldName = "Guest";
            this.GGuest.Name = "GGuest";
            this.GGuest.Visible = true;
            this.GGuest.VisibleIndex = 6;
            this.GGuest.Width = 53;
            // 
            // ChkGuest
            // 
            this.ChkGuest.AutoHeight = false;
            this.ChkGuest.Name = "ChkGuest";
            // 
            // GColor
            // 
            this.GColor.Caption = "Color";
            this.GColor.ColumnEdit = this.CmbColors;
            this.GColor.Name = "GColor";
            this.GColor.Visible = true;
            this.GColor.VisibleIndex = 7;
            this.GColor.Width = 65;
            // 
            // CmbColors
            // 
            this.CmbColors.AutoHeight = false;
            this.CmbColors.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbColors.ColorText = DevExpress.XtraEditors.Controls.ColorText.Native;
            this.CmbColors.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmbColors.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmbColors.LookAndFeel.UseWindowsXPTheme = true;
            this.CmbColors.Name = "CmbColors";
            this.CmbColors.StoreColorAsInteger = true;
            // 
            // GLogo
            // 
            this.GLogo.Caption = "Logo";
            this.GLogo.ColumnEdit = this.PicLogo;
            this.GLogo.Name = "GLogo";
            this.GLogo.Visible = true;
            this.GLogo.VisibleIndex = 8;
            this.GLogo.Width = 73;
            // 
            // PicLogo
            // 
            this.PicLogo.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.PicLogo.LookAndFeel.UseDefaultLookAndFeel = false;
            this.PicLogo.LookAndFeel.UseWindowsXPTheme = true;
            this.PicLogo.Name = "PicLogo";
            this.PicLogo.PictureStoreMode = DevExpress.XtraEditors.Controls.PictureStoreMode.ByteArray;
            this.PicLogo.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            // 
            // GUPC
            // 
            this.GUPC.Caption = "UPC";
            this.GUPC.ColumnEdit = this.TxtUPC;
            this.GUPC.FieldName = "UPCCode";
            this.GUPC.Name = "GUPC";
            this.GUPC.Visible = true;
            this.GUPC.VisibleIndex = 9;
            this.GUPC.Width = 115;
            // 
            // TxtUPC
            // 
            this.TxtUPC.AutoHeight = false;
            this.TxtUPC.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                                                                                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TxtUPC.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.TxtUPC.LookAndFeel.UseDefaultLookAndFeel = false;
            this.TxtUPC.LookAndFeel.UseWindowsXPTheme = true;
            this.TxtUPC.Name = "TxtUPC";
            this.TxtUPC.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TxtUPC_ButtonClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.CmdPrint);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 256);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(704, 44);
            this.panelControl1.TabIndex = 2;
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.CmdPrint.Location = new System.Drawing.Point(16, 4);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(84, 24);
            this.CmdPrint.TabIndex = 14;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // PrintInventory
            // 
            this.PrintInventory.ContinuousPageNumbering = true;
            this.PrintInventory.Links.AddRange(new object[] {
                                                                this.PLInventory});
            // 
            // PLInventory
            // 
            this.PLInventory.Component = this.GrInventory;
            this.PLInventory.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("PLInventory.ImageStream")));
            this.PLInventory.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            this.PLInventory.PrintingSystem = this.PrintInventory;
            // 
            // FrmInventory
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(704, 300);
            this.Controls.Add(this.GrInventory);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInventory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInventory_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.GrInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CalcInStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTaxable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkGuest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbColors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtUPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PrintInventory)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These defaults let the In Stock and Quantity checks in ValidateRow pass for a new row,
        /// and give both flags a definite false instead of DBNull; Description and Price are left
        /// for the user.
        /// </summary>
        private void ViewInventory_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e) {
            DataRow dr = ViewInventory.GetDataRow(e.RowHandle);
            dr["InStock"] = 0;
            dr["Quantity"] = 1;
            dr["Taxable"] = false;
            dr["Guest"] = false;
        }

        private void ViewInventory_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            // Each row state is tested separately, and when none is pending the adapter is
            // skipped, so moving between unedited rows sends nothing to the database.
            if (!DSMain.HasChanges(DataRowState.Added) && !DSMain.HasChanges(DataRowState.Modified) && !DSMain.HasChanges(DataRowState.Deleted))
                return;
            DAInventory.Update(DSMain, "Inventory");
        }

        /// <summary>
        /// The scan dialog is modal; a blank or whitespace-only result leaves the cell unchanged,
        /// otherwise the trimmed code is written into the in-place editor that raised the click and
        /// reaches the row when that editor is posted.
        /// </summary>
        private void TxtUPC_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e) {
            ButtonEdit TxtEdit = (ButtonEdit)sender;
            FrmScanWait scan = new FrmScanWait();
            scan.ShowDialog();
            if (scan.sUPC.Trim() != "")
                TxtEdit.EditValue = scan.sUPC.Trim();
            // Forms shown with ShowDialog are not disposed on close, so the dialog is disposed
            // here after its value is read.
            scan.Dispose();
        }

        private void FrmInventory_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            try {
                // Posts the value still being typed into the row; without this, an open edit would
                // be missed by validation and the save.
                ViewInventory.CloseEditor();
                // UpdateCurrentRow returns false when ValidateRow rejects the row, so the close is
                // cancelled and the user stays on the row with its column errors shown. An
                // exception from the save below shows a message and also keeps the form open.
                e.Cancel = !ViewInventory.UpdateCurrentRow();
                // This save check runs even when the close was cancelled by the validation step
                // above.
                if (!DSMain.HasChanges(DataRowState.Added) && !DSMain.HasChanges(DataRowState.Modified) && !DSMain.HasChanges(DataRowState.Deleted))
                    return;
                DAInventory.Update(DSMain, "Inventory");
            }
            catch (Exception ex) {
                // Catches failures from posting the editor, from validation and from the adapter
                // update.
                MessageBox.Show(ex.Message);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Errors from the last pass are cleared first, so cells the user has fixed lose their
        /// marks. Every check runs on its own, so all empty required columns are marked at once: a
        /// Description of three spaces plus an empty Price marks both and sets e.Valid to false.
        /// Only Description treats whitespace as empty; the numeric columns fail only on null or
        /// DBNull.
        /// </summary>
        private void ViewInventory_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view = ViewInventory;
            view.ClearColumnErrors();

            // Validate the Description column: 
            DevExpress.XtraGrid.Columns.GridColumn colDesc = view.Columns["Description"];
            object desc = view.GetRowCellValue(e.RowHandle, colDesc);
            if (desc == System.DBNull.Value || desc == null || desc.ToString().Trim() == "") {
                    e.Valid = false;
                    view.SetColumnError(colDesc, "Description must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
            }

            // Validate the price column: 
            DevExpress.XtraGrid.Columns.GridColumn colRate = view.Columns["Price"];
            object Price = view.GetRowCellValue(e.RowHandle, colRate);
            if (Price == System.DBNull.Value || Price == null) {
                e.Valid = false;
                view.SetColumnError(colRate, "Price must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
            }

            // Validate the In Stock column: 
            DevExpress.XtraGrid.Columns.GridColumn colInStock = view.Columns["InStock"];
            object InStock = view.GetRowCellValue(e.RowHandle, colInStock);
            if (InStock == System.DBNull.Value || InStock == null) {
                e.Valid = false;
                view.SetColumnError(colInStock, "In Stock must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
            }

            // Validate the Quantity column: 
            DevExpress.XtraGrid.Columns.GridColumn colQuantity = view.Columns["Quantity"];
            object Quantity = view.GetRowCellValue(e.RowHandle, colQuantity);
            if (Quantity == System.DBNull.Value || Quantity == null) {
                e.Valid = false;
                view.SetColumnError(colQuantity, "Quantity must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
            }
        }

        private void ViewInventory_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e) {
            // NoAction suppresses the grid's own error message box; the user sees only the column
            // error marks set in ValidateRow and stays on the invalid row.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        /// <summary>
        /// The header and footer are rebuilt on each click, and the wait cursor is restored in
        /// finally even if building the preview throws.
        /// </summary>
        private void CmdPrint_Click(object sender, System.EventArgs e) {
            try {
                Cursor.Current = Cursors.WaitCursor;
                DevExpress.XtraPrinting.PageHeaderArea headerArea = new DevExpress.XtraPrinting.PageHeaderArea();
                // The empty first entry fills the left slot of the header, so the title lands in
                // the center slot.
                headerArea.Content.Add("");
                headerArea.Content.Add("Inventory");
                headerArea.LineAlignment = DevExpress.XtraPrinting.BrickAlignment.Center;
                headerArea.Font = new Font("Times New Roman", 10);
                DevExpress.XtraPrinting.PageFooterArea footerArea = new DevExpress.XtraPrinting.PageFooterArea();
                // These bracketed placeholders are filled in by the printing system when pages are
                // built: the print date on the left, page numbers in the center.
                footerArea.Content.Add("[Date Printed]");
                footerArea.Content.Add("[Page # of Pages #]");
                DevExpress.XtraPrinting.PageHeaderFooter phf = new DevExpress.XtraPrinting.PageHeaderFooter(headerArea, footerArea);
                PLInventory.PageHeaderFooter = phf;
                // The document is generated from the grid's current rows before the preview opens,
                // so edits made since the last preview are included.
                PLInventory.CreateDocument();
                PLInventory.ShowPreview();
            }
            finally {
                Cursor.Current = Cursors.Default;
            }
        }

    }
}
