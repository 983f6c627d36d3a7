/*
 * Lists the rows of one named table in a supplied DataSet so the user can pick one. Select returns
 * OK, and it is enabled only when the table has rows. A double-click is accepted only while Select
 * is enabled. On Load the grid is re-sorted by Description, ascending.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;

namespace ItemLists {
	public class FrmMembershipSelect : System.Windows.Forms.Form {
        private System.Data.DataSet DSMain;
        public DevExpress.XtraGrid.Views.Grid.GridView ViewMemberships;
        private DevExpress.XtraGrid.Columns.GridColumn GDescription;
        private DevExpress.XtraGrid.Columns.GridColumn GRate;
        private DevExpress.XtraEditors.SimpleButton CmdSelect;
        private DevExpress.XtraEditors.SimpleButton CmdCancel;
        private DevExpress.XtraGrid.GridControl GridSelectMembership;
        private DevExpress.XtraGrid.Columns.GridColumn GMembership;
        private DevExpress.XtraGrid.Columns.GridColumn GMembershipType;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public FrmMembershipSelect(System.Data.DataSet dsmain, string sTable) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.DSMain = dsmain;
            // sTable must name a table that exists in dsmain; the view has no filter, so every row
            // is listed.
            DataView DV = new DataView(this.DSMain.Tables[sTable]);

            // Both branches bind the grid to the same view, so the table name does not change what
            // is shown.
            if (sTable.ToUpper()!="PROMOTIONHEADER") {
                this.GridSelectMembership.DataSource = DV;
                this.GridSelectMembership.DataMember ="";
            } else {
                this.GridSelectMembership.DataSource = DV;
                this.GridSelectMembership.DataMember="";
            }

          this.GMembership.FieldName = "Membership_Description";
          this.GDescription.FieldName = "Description";
          this.GRate.FieldName = "Rate";
          this.GMembershipType.FieldName = "MembershipType";

          // An empty table disables Select, and through the double-click handler it also blocks
          // choosing a row.
          this.CmdSelect.Enabled = (DV.Count>0);
		}
        

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if ( components != null )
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
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMembershipSelect));
            this.GridSelectMembership = new DevExpress.XtraGrid.GridControl();
            this.ViewMemberships = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdSelect = new DevExpress.XtraEditors.SimpleButton();
            this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.GMembershipType = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GridSelectMembership)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberships)).BeginInit();
            this.SuspendLayout();
            // 
            // GridSelectMembership
            // 
            this.GridSelectMembership.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GridSelectMembership.EmbeddedNavigator.Name = "";
            this.GridSelectMembership.Location = new System.Drawing.Point(0, 0);
            this.GridSelectMembership.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridSelectMembership.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridSelectMembership.LookAndFeel.UseWindowsXPTheme = true;
            this.GridSelectMembership.MainView = this.ViewMemberships;
            this.GridSelectMembership.Name = "GridSelectMembership";
            this.GridSelectMembership.Size = new System.Drawing.Size(358, 264);
            this.GridSelectMembership.TabIndex = 0;
            this.GridSelectMembership.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMemberships});
            // 
            // ViewMemberships
            // 
            this.ViewMemberships.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewMemberships.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewMemberships.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewMemberships.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewMemberships.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewMemberships.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewMemberships.Appearance.HideSelectionRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewMemberships.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewMemberships.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewMemberships.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewMemberships.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewMemberships.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GMembership,
            this.GMembershipType,
            this.GDescription,
            this.GRate});
            this.ViewMemberships.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.ViewMemberships.GridControl = this.GridSelectMembership;
            this.ViewMemberships.Name = "ViewMemberships";
            this.ViewMemberships.OptionsBehavior.Editable = false;
            this.ViewMemberships.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewMemberships.OptionsView.ShowColumnHeaders = false;
            this.ViewMemberships.OptionsView.ShowDetailButtons = false;
            this.ViewMemberships.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewMemberships.OptionsView.ShowGroupPanel = false;
            this.ViewMemberships.OptionsView.ShowHorzLines = false;
            this.ViewMemberships.OptionsView.ShowIndicator = false;
            this.ViewMemberships.OptionsView.ShowVertLines = false;
            this.ViewMemberships.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.GDescription, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.ViewMemberships.DoubleClick += new System.EventHandler(this.ViewMemberships_DoubleClick);
            // 
            // GMembership
            // 
            this.GMembership.Caption = "Membership";
            this.GMembership.Name = "GMembership";
            this.GMembership.Visible = true;
            this.GMembership.VisibleIndex = 0;
            // 
            // GDescription
            // 
            this.GDescription.Caption = "Description";
            this.GDescription.Name = "GDescription";
            this.GDescription.Visible = true;
            this.GDescription.VisibleIndex = 1;
            // 
            // GRate
            // 
            this.GRate.Caption = "Rate";
            this.GRate.DisplayFormat.FormatString = "#0.00";
            this.GRate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GRate.Name = "GRate";
            this.GRate.Visible = true;
            this.GRate.VisibleIndex = 2;
            // 
            // CmdSelect
            // 
            this.CmdSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CmdSelect.Location = new System.Drawing.Point(14, 274);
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
            this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(276, 274);
            this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(70, 30);
            this.CmdCancel.TabIndex = 2;
            this.CmdCancel.Text = "&Cancel";
            // 
            // GMembershipType
            // 
            this.GMembershipType.Caption = "Type";
            this.GMembershipType.Name = "GMembershipType";
            this.GMembershipType.Visible = true;
            this.GMembershipType.VisibleIndex = 3;
            // 
            // FrmMembershipSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 310);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.CmdSelect);
            this.Controls.Add(this.GridSelectMembership);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMembershipSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Membership";
            this.Load += new System.EventHandler(this.FrmMembershipSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GridSelectMembership)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMemberships)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void ViewMemberships_DoubleClick(object sender, System.EventArgs e) {
            // The enabled state of Select stands in for "there is something to choose".
            if (CmdSelect.Enabled) this.DialogResult=DialogResult.OK;
        }

        private void FrmMembershipSelect_Load(object sender, System.EventArgs e) {
            // This depends on the constructor, which runs first, having already bound the
            // Description column; the sort is rebuilt as Description ascending only.
            ViewMemberships.ClearSorting();
            ViewMemberships.Columns["Description"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;

        }
	}
}
