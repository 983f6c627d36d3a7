/*
 * Lists one member's checking accounts in a grid and lets the user add, edit or delete them. The
 * grid is bound to the same list object the caller passes in, so each add or remove here also
 * changes the caller's list. RefreshDataSource is called after every change because a plain List
 * raises no change events for the grid to notice. New and edit both open frmCheckingAccountInsert
 * with an Option freshly read from the company data layer. Delete asks for confirmation, removes
 * the account from the database, then drops it from the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MISLib;
namespace MIS
{
    public class frmCheckingAccounts : System.Windows.Forms.Form
    {
        private DevExpress.XtraGrid.GridControl gcMemberCheckingAccounts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMemberCheckingAccounts;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.ComponentModel.IContainer components = null;
        private MISLib.Objects.MemberCheckingAccount _selectedCheckingAccount = null;
        private int _memberId;
        private string _firstName;
        private string _lastName;

        /// <summary>
        /// Shared with the caller by reference and used as the grid's data source; rows are added
        /// only after the dialog returns OK and removed only after the database delete returns.
        /// </summary>
        List<MISLib.Objects.MemberCheckingAccount> _checkingAccounts;
        string _connectionString;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top panel holding the two buttons above a fill-docked, read-only grid; the
        /// grid's double-click and key-down events both lead to editing the focused row.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCheckingAccounts));
            this.gcMemberCheckingAccounts = new DevExpress.XtraGrid.GridControl();
            this.gvMemberCheckingAccounts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gcMemberCheckingAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMemberCheckingAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcMemberCheckingAccounts
            // 
            this.gcMemberCheckingAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // gcMemberCheckingAccounts.EmbeddedNavigator
            // 
            this.gcMemberCheckingAccounts.EmbeddedNavigator.Name = "";
            this.gcMemberCheckingAccounts.Location = new System.Drawing.Point(0, 42);
            this.gcMemberCheckingAccounts.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gcMemberCheckingAccounts.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcMemberCheckingAccounts.LookAndFeel.UseWindowsXPTheme = true;
            this.gcMemberCheckingAccounts.MainView = this.gvMemberCheckingAccounts;
            this.gcMemberCheckingAccounts.Name = "gcMemberCheckingAccounts";
            this.gcMemberCheckingAccounts.Size = new System.Drawing.Size(530, 224);
            this.gcMemberCheckingAccounts.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcMemberCheckingAccounts.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcMemberCheckingAccounts.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gcMemberCheckingAccounts.TabIndex = 12;
            this.gcMemberCheckingAccounts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMemberCheckingAccounts});
            // 
            // gvMemberCheckingAccounts
            // 
            this.gvMemberCheckingAccounts.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.Empty.Options.UseBackColor = true;
            this.gvMemberCheckingAccounts.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.EvenRow.Options.UseBackColor = true;
            this.gvMemberCheckingAccounts.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
            this.gvMemberCheckingAccounts.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvMemberCheckingAccounts.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvMemberCheckingAccounts.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gvMemberCheckingAccounts.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvMemberCheckingAccounts.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.gvMemberCheckingAccounts.Appearance.Row.Options.UseBackColor = true;
            this.gvMemberCheckingAccounts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn1});
            this.gvMemberCheckingAccounts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvMemberCheckingAccounts.GridControl = this.gcMemberCheckingAccounts;
            this.gvMemberCheckingAccounts.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MEM_ID_USER", null, "")});
            this.gvMemberCheckingAccounts.Name = "gvMemberCheckingAccounts";
            this.gvMemberCheckingAccounts.OptionsBehavior.Editable = false;
            this.gvMemberCheckingAccounts.OptionsPrint.ExpandAllGroups = false;
            this.gvMemberCheckingAccounts.OptionsPrint.UsePrintStyles = true;
            this.gvMemberCheckingAccounts.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvMemberCheckingAccounts.OptionsView.ShowDetailButtons = false;
            this.gvMemberCheckingAccounts.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvMemberCheckingAccounts.OptionsView.ShowFooter = true;
            this.gvMemberCheckingAccounts.OptionsView.ShowGroupedColumns = true;
            this.gvMemberCheckingAccounts.OptionsView.ShowGroupPanel = false;
            this.gvMemberCheckingAccounts.OptionsView.ShowHorzLines = false;
            this.gvMemberCheckingAccounts.OptionsView.ShowIndicator = false;
            this.gvMemberCheckingAccounts.OptionsView.ShowVertLines = false;
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvMemberCheckingAccounts.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), "", DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor | DevExpress.Utils.StyleOptions.UseDrawEndEllipsis | DevExpress.Utils.StyleOptions.UseDrawFocusRect | DevExpress.Utils.StyleOptions.UseFont | DevExpress.Utils.StyleOptions.UseForeColor | DevExpress.Utils.StyleOptions.UseHorzAlignment | DevExpress.Utils.StyleOptions.UseImage | DevExpress.Utils.StyleOptions.UseWordWrap | DevExpress.Utils.StyleOptions.UseVertAlignment, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Far, null, System.Drawing.Color.White, System.Drawing.Color.Black));
            this.gvMemberCheckingAccounts.DoubleClick += new System.EventHandler(this.gvCreditCardTypes_DoubleClick);
            this.gvMemberCheckingAccounts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvCreditCardTypes_KeyDown);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "First Name";
            this.gridColumn3.FieldName = "FirstName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 92;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Last Name";
            this.gridColumn4.FieldName = "LastName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            this.gridColumn4.Width = 99;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnDelete);
            this.panelControl1.Controls.Add(this.btnNew);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(530, 42);
            this.panelControl1.TabIndex = 13;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(386, 7);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(137, 28);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete Checking Account";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(6, 7);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(128, 28);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New Checking Account";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Payment Token";
            this.gridColumn1.FieldName = "PaymentToken";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            // 
            // frmCheckingAccounts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 266);
            this.Controls.Add(this.gcMemberCheckingAccounts);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCheckingAccounts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Checking Accounts";
            ((System.ComponentModel.ISupportInitialize)(this.gcMemberCheckingAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMemberCheckingAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public MISLib.Objects.MemberCheckingAccount SelectedCheckingAccount
        {
            get { return _selectedCheckingAccount; }
        }

        public frmCheckingAccounts(List<MISLib.Objects.MemberCheckingAccount> checkingAccounts, string connectionString, int memberId, string firstName, string lastName)
        {
            InitializeComponent();
            _checkingAccounts = checkingAccounts;
            _connectionString = connectionString;
            _memberId = memberId;
            _firstName = firstName;
            _lastName = lastName;
            // Binding has to come after InitializeComponent, which is what creates the grid
            // control.
            gcMemberCheckingAccounts.DataSource = _checkingAccounts;
        }

        private void gvCreditCardTypes_DoubleClick(object sender, EventArgs e)
        {
            _EditMember();
        }

        private void gvCreditCardTypes_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter gives keyboard users the same edit path as a double-click.
            if (e.KeyData == Keys.Return)
                _EditMember();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            MISLib.Objects.MemberCheckingAccount memAcct = new MISLib.Objects.MemberCheckingAccount();
            MISLib.Company.DataLayer ctPlus = new MISLib.Company.DataLayer(_connectionString);
            MISLib.Objects.Option currentOption = ctPlus.GetOption();

            // The member id is set before the dialog opens so the new account belongs to this
            // member; the object joins the list only on OK, so a cancelled dialog leaves the grid
            // unchanged.
            memAcct.MemberId = _memberId;
            frmCheckingAccountInsert frmChecking = new frmCheckingAccountInsert(currentOption, _connectionString, memAcct, _firstName, _lastName);
            if (frmChecking.ShowDialog() == DialogResult.OK)
            {
                _checkingAccounts.Add(memAcct);
                gcMemberCheckingAccounts.RefreshDataSource();
            }
        }

        private void _EditMember()
        {
            // GetRow gives null when no row is focused, and then nothing happens.
            MISLib.Objects.MemberCheckingAccount checkingAccount = gvMemberCheckingAccounts.GetRow(gvMemberCheckingAccounts.FocusedRowHandle) as MISLib.Objects.MemberCheckingAccount;

            if (checkingAccount != null)
            {
                MISLib.Company.DataLayer ctPlus = new MISLib.Company.DataLayer(_connectionString);
                MISLib.Objects.Option currentOption = ctPlus.GetOption();

                frmCheckingAccountInsert frmChecking = new frmCheckingAccountInsert(currentOption, _connectionString, checkingAccount, _firstName, _lastName);
                frmChecking.ShowDialog();
                // Refreshes whether or not the dialog returned OK, because the dialog was handed
                // the row object itself rather than a new one.
                gcMemberCheckingAccounts.RefreshDataSource();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            MISLib.Objects.MemberCheckingAccount checkingAccount = gvMemberCheckingAccounts.GetRow(gvMemberCheckingAccounts.FocusedRowHandle) as MISLib.Objects.MemberCheckingAccount;

            if (checkingAccount != null)
            {
                DialogResult result = MessageBox.Show("Delete Selected Checking Account?",
                        "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    // The database delete runs first; if it throws, the row stays in both the list
                    // and the grid.
                    MISLib.DataLayer dtLayer = new MISLib.DataLayer(_connectionString);
                    dtLayer.DeleteMemberCheckingAccount(checkingAccount);
                    _checkingAccounts.Remove(checkingAccount);
                    gcMemberCheckingAccounts.RefreshDataSource();
                }
            }
        }
    }
}
