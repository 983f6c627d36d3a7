/*
 * Shows the unpaid contract detail rows that are not already in the shopping cart, and lets the
 * user pick the one that is due first. The header table acts only as a lookup: it turns each row's
 * ContractHeaderID into a description and an amount due. Select and a grid double-click both
 * accept a row only when the focused row is the top one. Memberships closes the dialog with Retry,
 * and Cancel closes it with Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Repository;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace ItemLists {
	public class FrmContractItemSelect : System.Windows.Forms.Form {
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        private DevExpress.XtraEditors.SimpleButton CmdSelect;
        private DevExpress.XtraEditors.SimpleButton CmdMemberships;
        public DevExpress.XtraGrid.Views.Grid.GridView ViewContracts;
        private DevExpress.XtraGrid.Columns.GridColumn GDueDate;
        private DevExpress.XtraGrid.Columns.GridColumn GDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbDescription;
        private DevExpress.XtraGrid.Columns.GridColumn GRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbAmountDue;
        private DevExpress.XtraGrid.Columns.GridColumn GLateFee;
        private DevExpress.XtraGrid.GridControl GridSelectContractItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// DTContractDetail must supply DueDate, LateFee, Paid, ContractDetailID and
        /// ContractHeaderID; DTContractHeader must supply ContractHeaderID, Description and Rate.
        /// </summary>
        public FrmContractItemSelect(System.Data.DataTable DTContractHeader, System.Data.DataTable DTContractDetail, System.Windows.Forms.ListView LstShoppingCart) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            DataView DV = new DataView(DTContractDetail);
        
            this.CmbDescription.DataSource = DTContractHeader;
            this.CmbDescription.DisplayMember = "Description";
            this.CmbDescription.ValueMember = "ContractHeaderID";
            this.CmbAmountDue.DataSource = DTContractHeader;
            this.CmbAmountDue.DisplayMember = "Rate";
            this.CmbAmountDue.ValueMember = "ContractHeaderID";

            this.GDueDate.FieldName = "DueDate";
            // Both columns bind to ContractHeaderID, and their lookup editors display the matching
            // header's Description or Rate.
            this.GDescription.FieldName = "ContractHeaderID";
            this.GRate.FieldName = "ContractHeaderID";
            this.GLateFee.FieldName = "LateFee";

            this.GridSelectContractItem.DataSource = DV;
            this.GridSelectContractItem.DataMember = "";

            // For example, cart sub-item 4 values "12" and blank give "Paid = false And
            // ContractDetailID <> 12"; blank entries are skipped, and the other texts are appended
            // as they are.
            string sFilter= "Paid = false";
            for (int i=0; i<LstShoppingCart.Items.Count; i++) {
                if (LstShoppingCart.Items[i].SubItems[4].Text.Trim()!="")
                  sFilter = sFilter + " And ContractDetailID <> " + LstShoppingCart.Items[i].SubItems[4].Text;
            }
            DV.RowFilter = sFilter;
		}
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if ( components != null ) {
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
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContractItemSelect));
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.CmdSelect = new DevExpress.XtraEditors.SimpleButton();
            this.CmdMemberships = new DevExpress.XtraEditors.SimpleButton();
            this.GridSelectContractItem = new DevExpress.XtraGrid.GridControl();
            this.ViewContracts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GDueDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbDescription = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbAmountDue = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GLateFee = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GridSelectContractItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewContracts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbAmountDue)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdCancel
            // 
            this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(431, 264);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(88, 30);
            this.CmdCancel.TabIndex = 5;
            this.CmdCancel.Text = "&Cancel";
            // 
            // CmdSelect
            // 
            this.CmdSelect.Location = new System.Drawing.Point(8, 264);
            this.CmdSelect.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdSelect.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdSelect.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdSelect.Name = "CmdSelect";
            this.CmdSelect.Size = new System.Drawing.Size(88, 30);
            this.CmdSelect.TabIndex = 4;
            this.CmdSelect.Text = "&Select";
            this.CmdSelect.Click += new System.EventHandler(this.CmdSelect_Click);
            // 
            // CmdMemberships
            // 
            this.CmdMemberships.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.CmdMemberships.Location = new System.Drawing.Point(120, 264);
            this.CmdMemberships.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdMemberships.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdMemberships.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdMemberships.Name = "CmdMemberships";
            this.CmdMemberships.Size = new System.Drawing.Size(88, 30);
            this.CmdMemberships.TabIndex = 6;
            this.CmdMemberships.Text = "&Memberships";
            // 
            // GridSelectContractItem
            // 
            this.GridSelectContractItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GridSelectContractItem.EmbeddedNavigator.Name = "";
            this.GridSelectContractItem.Location = new System.Drawing.Point(0, 0);
            this.GridSelectContractItem.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridSelectContractItem.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridSelectContractItem.LookAndFeel.UseWindowsXPTheme = true;
            this.GridSelectContractItem.MainView = this.ViewContracts;
            this.GridSelectContractItem.Name = "GridSelectContractItem";
            this.GridSelectContractItem.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CmbDescription,
            this.CmbAmountDue});
            this.GridSelectContractItem.Size = new System.Drawing.Size(528, 256);
            this.GridSelectContractItem.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridSelectContractItem.TabIndex = 29;
            this.GridSelectContractItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewContracts});
            this.GridSelectContractItem.DoubleClick += new System.EventHandler(this.GridSelectContractItem_DoubleClick);
            // 
            // ViewContracts
            // 
            this.ViewContracts.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewContracts.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewContracts.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewContracts.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewContracts.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewContracts.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewContracts.Appearance.HideSelectionRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewContracts.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewContracts.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewContracts.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewContracts.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewContracts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GDueDate,
            this.GDescription,
            this.GRate,
            this.GLateFee});
            this.ViewContracts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewContracts.GridControl = this.GridSelectContractItem;
            this.ViewContracts.Name = "ViewContracts";
            this.ViewContracts.OptionsBehavior.Editable = false;
            this.ViewContracts.OptionsCustomization.AllowFilter = false;
            this.ViewContracts.OptionsCustomization.AllowGroup = false;
            this.ViewContracts.OptionsCustomization.AllowSort = false;
            this.ViewContracts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewContracts.OptionsView.ShowDetailButtons = false;
            this.ViewContracts.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewContracts.OptionsView.ShowGroupPanel = false;
            this.ViewContracts.OptionsView.ShowHorzLines = false;
            this.ViewContracts.OptionsView.ShowIndicator = false;
            this.ViewContracts.OptionsView.ShowVertLines = false;
            // 
            // GDueDate
            // 
            this.GDueDate.Caption = "Due Date";
            this.GDueDate.Name = "GDueDate";
            this.GDueDate.Visible = true;
            this.GDueDate.VisibleIndex = 0;
            this.GDueDate.Width = 85;
            // 
            // GDescription
            // 
            this.GDescription.Caption = "Description";
            this.GDescription.ColumnEdit = this.CmbDescription;
            this.GDescription.Name = "GDescription";
            this.GDescription.Visible = true;
            this.GDescription.VisibleIndex = 1;
            this.GDescription.Width = 200;
            // 
            // CmbDescription
            // 
            this.CmbDescription.AutoHeight = false;
            this.CmbDescription.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbDescription.Name = "CmbDescription";
            // 
            // GRate
            // 
            this.GRate.Caption = "Amount Due";
            this.GRate.ColumnEdit = this.CmbAmountDue;
            this.GRate.DisplayFormat.FormatString = "#0.00";
            this.GRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GRate.Name = "GRate";
            this.GRate.Visible = true;
            this.GRate.VisibleIndex = 2;
            this.GRate.Width = 80;
            // 
            // CmbAmountDue
            // 
            this.CmbAmountDue.AutoHeight = false;
            this.CmbAmountDue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbAmountDue.DisplayFormat.FormatString = "#0.00";
            this.CmbAmountDue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.CmbAmountDue.Name = "CmbAmountDue";
            // 
            // GLateFee
            // 
            this.GLateFee.Caption = "Late Fee";
            this.GLateFee.DisplayFormat.FormatString = "#0.00";
            this.GLateFee.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GLateFee.Name = "GLateFee";
            this.GLateFee.Visible = true;
            this.GLateFee.VisibleIndex = 3;
            this.GLateFee.Width = 77;
            // 
            // FrmContractItemSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(528, 302);
            this.Controls.Add(this.GridSelectContractItem);
            this.Controls.Add(this.CmdMemberships);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdSelect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmContractItemSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Contract Item";
            ((System.ComponentModel.ISupportInitialize)(this.GridSelectContractItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewContracts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbAmountDue)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void CmdSelect_Click(object sender, System.EventArgs e) {
          // Sorting is disabled, so the top row follows the DataView order; any other row shows
          // the message and leaves the dialog open.
          if (this.ViewContracts.IsFirstRow) {
            this.DialogResult = DialogResult.OK;
          } else 
            System.Windows.Forms.MessageBox.Show("Cannot Purchase Membership Until Current Due Membership Is Purchased", "Invalid Selection", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        private void GridSelectContractItem_DoubleClick(object sender, System.EventArgs e) {
            // A double-click goes through the same top-row check as Select.
            CmdSelect_Click(sender,e);
        }
	}
}
