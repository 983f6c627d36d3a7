    /*
     * Shows one member's credit card accounts in a read-only grid and lets the user add, edit or
     * delete them. The list handed to the constructor is the grid's data source and is changed in
     * place, so the caller sees every add and delete. New and edit both open
     * frmCreditCardTypeInsert with an option freshly read from the database, and the grid is
     * redrawn only when that dialog returns OK. Delete asks for confirmation, removes the account
     * in the database first, then from the list.
     */
    using MISLib.Objects;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    namespace MIS
    {
        public class frmCreditCardTypes : System.Windows.Forms.Form
        {
            private DevExpress.XtraGrid.GridControl gcMemberCreditCardTypes;
            private DevExpress.XtraGrid.Views.Grid.GridView gvCreditCardTypes;
            private DevExpress.XtraEditors.PanelControl panelControl1;
            private DevExpress.XtraEditors.SimpleButton btnDelete;
            private DevExpress.XtraEditors.SimpleButton btnNew;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
            private int _memberId;
            private string _firstName;
            private string _lastName;
            /// <summary>
            /// Same list object the caller passed in; Add and Remove here change the caller's list
            /// too.
            /// </summary>
            private List<MemberCreditCardAccount> _creditCardTypes;
            private string _connectionString;

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            #region Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditCardTypes));
                this.gcMemberCreditCardTypes = new DevExpress.XtraGrid.GridControl();
                this.gvCreditCardTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
                this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
                this.btnNew = new DevExpress.XtraEditors.SimpleButton();
                this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
                ((System.ComponentModel.ISupportInitialize)(this.gcMemberCreditCardTypes)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gvCreditCardTypes)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
                this.panelControl1.SuspendLayout();
                this.SuspendLayout();
                // 
                // gcMemberCreditCardTypes
                // 
                this.gcMemberCreditCardTypes.Dock = System.Windows.Forms.DockStyle.Fill;
                // 
                // gcMemberCreditCardTypes.EmbeddedNavigator
                // 
                this.gcMemberCreditCardTypes.EmbeddedNavigator.Name = "";
                this.gcMemberCreditCardTypes.Location = new System.Drawing.Point(0, 42);
                this.gcMemberCreditCardTypes.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
                this.gcMemberCreditCardTypes.LookAndFeel.UseDefaultLookAndFeel = false;
                this.gcMemberCreditCardTypes.LookAndFeel.UseWindowsXPTheme = true;
                this.gcMemberCreditCardTypes.MainView = this.gvCreditCardTypes;
                this.gcMemberCreditCardTypes.Name = "gcMemberCreditCardTypes";
                this.gcMemberCreditCardTypes.Size = new System.Drawing.Size(536, 224);
                this.gcMemberCreditCardTypes.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
                this.gcMemberCreditCardTypes.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
                this.gcMemberCreditCardTypes.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.SystemColors.WindowText, System.Drawing.Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
                this.gcMemberCreditCardTypes.TabIndex = 12;
                this.gcMemberCreditCardTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCreditCardTypes});
                // 
                // gvCreditCardTypes
                // 
                this.gvCreditCardTypes.Appearance.Empty.BackColor = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.Empty.BackColor2 = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.Empty.Options.UseBackColor = true;
                this.gvCreditCardTypes.Appearance.EvenRow.BackColor = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.EvenRow.BackColor2 = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.EvenRow.Options.UseBackColor = true;
                this.gvCreditCardTypes.Appearance.FocusedCell.BackColor = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.FocusedCell.BackColor2 = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Black;
                this.gvCreditCardTypes.Appearance.FocusedCell.Options.UseBackColor = true;
                this.gvCreditCardTypes.Appearance.FocusedCell.Options.UseForeColor = true;
                this.gvCreditCardTypes.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
                this.gvCreditCardTypes.Appearance.FocusedRow.Options.UseForeColor = true;
                this.gvCreditCardTypes.Appearance.Row.BackColor = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.Row.BackColor2 = System.Drawing.Color.White;
                this.gvCreditCardTypes.Appearance.Row.Options.UseBackColor = true;
                this.gvCreditCardTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn1});
                this.gvCreditCardTypes.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
                this.gvCreditCardTypes.GridControl = this.gcMemberCreditCardTypes;
                this.gvCreditCardTypes.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "MEM_ID_USER", null, "")});
                this.gvCreditCardTypes.Name = "gvCreditCardTypes";
                this.gvCreditCardTypes.OptionsBehavior.Editable = false;
                this.gvCreditCardTypes.OptionsPrint.ExpandAllGroups = false;
                this.gvCreditCardTypes.OptionsPrint.UsePrintStyles = true;
                this.gvCreditCardTypes.OptionsSelection.EnableAppearanceFocusedCell = false;
                this.gvCreditCardTypes.OptionsView.ShowDetailButtons = false;
                this.gvCreditCardTypes.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
                this.gvCreditCardTypes.OptionsView.ShowFooter = true;
                this.gvCreditCardTypes.OptionsView.ShowGroupedColumns = true;
                this.gvCreditCardTypes.OptionsView.ShowGroupPanel = false;
                this.gvCreditCardTypes.OptionsView.ShowHorzLines = false;
                this.gvCreditCardTypes.OptionsView.ShowIndicator = false;
                this.gvCreditCardTypes.OptionsView.ShowVertLines = false;
                this.gvCreditCardTypes.PrintStyles.AddReplace("Preview", new DevExpress.Utils.ViewStyle("Preview", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.DimGray));
                this.gvCreditCardTypes.PrintStyles.AddReplace("Row", new DevExpress.Utils.ViewStyle("Row", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, false, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
                this.gvCreditCardTypes.PrintStyles.AddReplace("Lines", new DevExpress.Utils.ViewStyle("Lines", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.DarkGray, System.Drawing.Color.DarkGray));
                this.gvCreditCardTypes.PrintStyles.AddReplace("GroupFooter", new DevExpress.Utils.ViewStyle("GroupFooter", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.LightGray, System.Drawing.Color.Black));
                this.gvCreditCardTypes.PrintStyles.AddReplace("GroupRow", new DevExpress.Utils.ViewStyle("GroupRow", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.Gainsboro, System.Drawing.Color.Black));
                this.gvCreditCardTypes.PrintStyles.AddReplace("FilterPanel", new DevExpress.Utils.ViewStyle("FilterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, true, true, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Gray, System.Drawing.Color.White));
                this.gvCreditCardTypes.PrintStyles.AddReplace("HeaderPanel", new DevExpress.Utils.ViewStyle("HeaderPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, false, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.White, System.Drawing.Color.Black));
                this.gvCreditCardTypes.PrintStyles.AddReplace("FooterPanel", new DevExpress.Utils.ViewStyle("FooterPanel", "Grid", new System.Drawing.Font("Microsoft Sans Serif", 8.25F), "", DevExpress.Utils.StyleOptions.WantFontSize | DevExpress.Utils.StyleOptions.WantFontStyle | DevExpress.Utils.StyleOptions.UseFont, true, true, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Top, null, System.Drawing.Color.White, System.Drawing.Color.Black));
                this.gvCreditCardTypes.DoubleClick += new System.EventHandler(this.gvCreditCardTypes_DoubleClick);
                this.gvCreditCardTypes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gvCreditCardTypes_KeyDown);
                // 
                // gridColumn4
                // 
                this.gridColumn4.Caption = "First Name";
                this.gridColumn4.FieldName = "FirstName";
                this.gridColumn4.Name = "gridColumn4";
                this.gridColumn4.Visible = true;
                this.gridColumn4.VisibleIndex = 0;
                this.gridColumn4.Width = 76;
                // 
                // gridColumn5
                // 
                this.gridColumn5.Caption = "Last Name";
                this.gridColumn5.FieldName = "LastName";
                this.gridColumn5.Name = "gridColumn5";
                this.gridColumn5.Visible = true;
                this.gridColumn5.VisibleIndex = 1;
                this.gridColumn5.Width = 87;
                // 
                // panelControl1
                // 
                this.panelControl1.Controls.Add(this.btnDelete);
                this.panelControl1.Controls.Add(this.btnNew);
                this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
                this.panelControl1.Location = new System.Drawing.Point(0, 0);
                this.panelControl1.Name = "panelControl1";
                this.panelControl1.Size = new System.Drawing.Size(536, 42);
                this.panelControl1.TabIndex = 13;
                // 
                // btnDelete
                // 
                this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
                this.btnDelete.Location = new System.Drawing.Point(384, 7);
                this.btnDelete.Name = "btnDelete";
                this.btnDelete.Size = new System.Drawing.Size(143, 28);
                this.btnDelete.TabIndex = 1;
                this.btnDelete.Text = "Delete Credit Card Account";
                this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
                // 
                // btnNew
                // 
                this.btnNew.Location = new System.Drawing.Point(6, 7);
                this.btnNew.Name = "btnNew";
                this.btnNew.Size = new System.Drawing.Size(142, 28);
                this.btnNew.TabIndex = 0;
                this.btnNew.Text = "New Credit Card Account";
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
                // frmCreditCardTypes
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(536, 266);
                this.Controls.Add(this.gcMemberCreditCardTypes);
                this.Controls.Add(this.panelControl1);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "frmCreditCardTypes";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Credit Card Accounts";
                ((System.ComponentModel.ISupportInitialize)(this.gcMemberCreditCardTypes)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gvCreditCardTypes)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
                this.panelControl1.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            #endregion

            /// <summary>
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components = null;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;



            public frmCreditCardTypes(List<MemberCreditCardAccount> creditCardTypes, string connectionString,
                int memberId, string firstName, string lastName)
            {
                // Must run before the data source is set below, because it creates
                // gcMemberCreditCardTypes.
                InitializeComponent();

                _creditCardTypes = creditCardTypes;
                _connectionString = connectionString;
                _memberId = memberId;
                _firstName = firstName;
                _lastName = lastName;

                // A plain List raises no change events, so each later change is followed by
                // RefreshDataSource.
                gcMemberCreditCardTypes.DataSource = _creditCardTypes;
            }
            private void gvCreditCardTypes_DoubleClick(object sender, EventArgs e)
            {
                _EditMember();
            }

            private void gvCreditCardTypes_KeyDown(object sender, KeyEventArgs e)
            {
                // KeyData includes modifier keys, so only a bare Enter opens the editor;
                // Shift+Enter does not.
                if (e.KeyData == Keys.Enter) _EditMember();
            }
            private void _EditMember()
            {
                // The as cast yields null when the focused row is not a card, and then nothing
                // happens.
                var card = gvCreditCardTypes.GetRow(gvCreditCardTypes.FocusedRowHandle) as MemberCreditCardAccount;
                if (card != null)
                {
                    var db = new MISLib.Company.DataLayer(_connectionString);
                    // The option is read from the database again on every edit, not cached.
                    var op = db.GetOption();
                    frmCreditCardTypeInsert dlg = new frmCreditCardTypeInsert(op, _connectionString, card,
                        _firstName, _lastName);
                    // The card object is passed to the dialog as is, so the grid only needs
                    // redrawing after OK.
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) gcMemberCreditCardTypes.RefreshDataSource();
                }

            }

            private void btnNew_Click(object sender, EventArgs e)
            {
                MemberCreditCardAccount newItem = new MemberCreditCardAccount();
                var db = new MISLib.Company.DataLayer(_connectionString);
                var op = db.GetOption();
                // The new account is tied to this form's member before the dialog opens.
                newItem.MemberId = _memberId;
                frmCreditCardTypeInsert dlg = new frmCreditCardTypeInsert(op, _connectionString, newItem,
                    _firstName, _lastName);
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Added only after OK; on cancel the new object is dropped and the list is
                    // unchanged.
                    _creditCardTypes.Add(newItem);
                    gcMemberCreditCardTypes.RefreshDataSource();
                }
            }

            private void btnDelete_Click(object sender, EventArgs e)
            {
                MemberCreditCardAccount card = gvCreditCardTypes.GetRow(gvCreditCardTypes.FocusedRowHandle) as MemberCreditCardAccount;
                if (card != null)
                {
                    if (System.Windows.Forms.MessageBox.Show("Delete Selected Credit Card Account?", "Confirm",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Uses MISLib.DataLayer here, not MISLib.Company.DataLayer as in the edit
                        // and new paths.
                        var db = new MISLib.DataLayer(_connectionString);
                        // The database delete runs first; if it throws, the card stays in the list
                        // and grid.
                        db.DeleteMemberCreditCardType(card);
                        _creditCardTypes.Remove(card);
                        gcMemberCreditCardTypes.RefreshDataSource();
                    }
                }

            }
        }
    }
