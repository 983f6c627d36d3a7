/*
 * Shows the supplied DataSet's "Contracts" table in a read-only grid and a start-date editor, and
 * closes with OK or Cancel. Callers can read the chosen row through the public ViewContracts and
 * the date through DStart after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace ItemLists
{
	public class FrmContractSelect : System.Windows.Forms.Form
	{
		private DevExpress.XtraGrid.Columns.GridColumn GDescription;
        private DevExpress.XtraEditors.SimpleButton CmdSelect;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DevExpress.XtraGrid.Columns.GridColumn GRate;
		private DevExpress.XtraGrid.GridControl GridSelectContract;
        public DevExpress.XtraGrid.Views.Grid.GridView ViewContracts;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbMembershipRates;
        private System.Windows.Forms.Label label1;
        public DevExpress.XtraEditors.DateEdit DStart;
		private System.ComponentModel.Container components = null;
	
		public FrmContractSelect(System.Data.DataSet DSMain)
		{
			InitializeComponent();

            // The RateID column is shown through this lookup, which matches RateID against
            // Memberships_Detail_ID and displays that row's Description.
            CmbMembershipRates.DataSource = DSMain.Tables["MembershipsDetail"];
			CmbMembershipRates.DisplayMember = "Description" ;
			CmbMembershipRates.ValueMember = "Memberships_Detail_ID" ;

			GridSelectContract.DataSource = DSMain;
			GridSelectContract.DataMember = "Contracts" ;
			GDescription.FieldName = "Description";
			GRate.FieldName = "RateID";

			// With no contracts, Select stays disabled, so OK cannot be returned with no row to
			// read. The double-click handler checks the same flag.
			CmdSelect.Enabled = DSMain.Tables["Contracts"].Rows.Count > 0;
            // Replaces the fixed date set in InitializeComponent with the current time.
            DStart.DateTime = DateTime.Now;
		}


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


		private void InitializeComponent()
		{ 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContractSelect));
			this.GridSelectContract = new DevExpress.XtraGrid.GridControl();
			this.ViewContracts = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmbMembershipRates = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.CmdSelect = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new System.Windows.Forms.Label();
			this.DStart = new DevExpress.XtraEditors.DateEdit();
			((System.ComponentModel.ISupportInitialize)(this.GridSelectContract)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewContracts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbMembershipRates)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// GridSelectContract
			// 
			this.GridSelectContract.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			// 
			// GridSelectContract.EmbeddedNavigator
			// 
			this.GridSelectContract.EmbeddedNavigator.Name = "";
			this.GridSelectContract.Location = new System.Drawing.Point(0, 38);
			this.GridSelectContract.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GridSelectContract.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GridSelectContract.LookAndFeel.UseWindowsXPTheme = true;
			this.GridSelectContract.MainView = this.ViewContracts;
			this.GridSelectContract.Name = "GridSelectContract";
			this.GridSelectContract.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																														this.CmbMembershipRates});
			this.GridSelectContract.Size = new System.Drawing.Size(358, 174);
			this.GridSelectContract.TabIndex = 0;
			this.GridSelectContract.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											  this.ViewContracts});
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
																								this.GDescription,
																								this.GRate});
			this.ViewContracts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.ViewContracts.GridControl = this.GridSelectContract;
			this.ViewContracts.Name = "ViewContracts";
			this.ViewContracts.OptionsBehavior.Editable = false;
			this.ViewContracts.OptionsCustomization.AllowFilter = false;
			this.ViewContracts.OptionsCustomization.AllowGroup = false;
			this.ViewContracts.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ViewContracts.OptionsView.ShowDetailButtons = false;
			this.ViewContracts.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewContracts.OptionsView.ShowGroupPanel = false;
			this.ViewContracts.OptionsView.ShowHorzLines = false;
			this.ViewContracts.OptionsView.ShowIndicator = false;
			this.ViewContracts.OptionsView.ShowVertLines = false;
			this.ViewContracts.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.GDescription, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.ViewContracts.DoubleClick += new System.EventHandler(this.ViewMemberships_DoubleClick);
			// 
			// GDescription
			// 
			this.GDescription.Caption = "Description";
			this.GDescription.Name = "GDescription";
			this.GDescription.Visible = true;
			this.GDescription.VisibleIndex = 0;
			// 
			// GRate
			// 
			this.GRate.Caption = "Membership Rate";
			this.GRate.ColumnEdit = this.CmbMembershipRates;
			this.GRate.Name = "GRate";
			this.GRate.Visible = true;
			this.GRate.VisibleIndex = 1;
			// 
			// CmbMembershipRates
			// 
			this.CmbMembershipRates.AutoHeight = false;
			this.CmbMembershipRates.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbMembershipRates.Name = "CmbMembershipRates";
			this.CmbMembershipRates.NullText = "";
			// 
			// CmdSelect
			// 
			this.CmdSelect.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CmdSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdSelect.Location = new System.Drawing.Point(14, 224);
			this.CmdSelect.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdSelect.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdSelect.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdSelect.Name = "CmdSelect";
			this.CmdSelect.Size = new System.Drawing.Size(70, 30);
			this.CmdSelect.TabIndex = 1;
            this.CmdSelect.Text = "&Select";
			// 
			// CmdCancel
			// 
			this.CmdCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(272, 224);
			this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(70, 30);
			this.CmdCancel.TabIndex = 2;
			this.CmdCancel.Text = "&Cancel";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 18);
			this.label1.TabIndex = 3;
			this.label1.Text = "Start:";
			// 
			// DStart
			// 
			// 
			// DStart.EditValue
			// 
			this.DStart.EditValue = new System.DateTime(2005, 9, 5, 0, 0, 0, 0);
			this.DStart.Location = new System.Drawing.Point(54, 9);
			this.DStart.Name = "DStart";
			this.DStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.DStart.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.DStart.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.DStart.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.DStart.Properties.Mask.EditMask = "99/99/0000";
			this.DStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
			this.DStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.DStart.Size = new System.Drawing.Size(84, 20);
			this.DStart.TabIndex = 4;
			// 
			// FrmContractSelect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 264);
			this.Controls.Add(this.DStart);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdSelect);
			this.Controls.Add(this.GridSelectContract);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmContractSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Contract Membership";
			this.Load += new System.EventHandler(this.FrmMembershipSelect_Load);
			((System.ComponentModel.ISupportInitialize)(this.GridSelectContract)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewContracts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbMembershipRates)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DStart.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		
		private void ViewMemberships_DoubleClick(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal form with OK, just as pressing CmdSelect does.
			if (CmdSelect.Enabled) DialogResult = DialogResult.OK;
		}

		private void FrmMembershipSelect_Load(object sender, System.EventArgs e)
		{

		}
	}
}
