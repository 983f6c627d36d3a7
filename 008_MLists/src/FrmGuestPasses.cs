/*
 * Shows the "GuestPasses" table of a members DataSet supplied by the caller in a read-only grid,
 * lets the user delete, edit or print those passes, and writes every change back through the
 * supplied AdsDataAdapter. The constructor binds the grid to the table's DefaultView and hides
 * voided passes; the Show All box swaps that row filter, and the double-click and delete handlers
 * both act on the focused row of the filtered view. Deleting needs admin rights plus a typed
 * password, and editing passes that are shown only by Show All needs admin rights. Printing builds
 * a one-column table of pass IDs and hands it to a barcode label report.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using Global;
using DevExpress.Utils.Drawing;
using DevExpress.Data;
using DevExpress.XtraReports.UI;
using MLists;
using MISLib;

namespace MLists {
    /// <summary>
    /// Summary description for FrmGuestPasses.
    /// </summary>
    public class FrmGuestPasses : System.Windows.Forms.Form {
        private DevExpress.XtraGrid.Columns.GridColumn GDateIssue;
        private DevExpress.XtraGrid.GridControl GridGuestPasses;
        public DevExpress.XtraGrid.Views.Grid.GridView ViewGuestPasses;
        private DevExpress.XtraEditors.SimpleButton CmdPrint;
        private DevExpress.XtraEditors.SimpleButton CmdClose;
        private DevExpress.XtraGrid.Columns.GridColumn GLastName;
        private DevExpress.XtraGrid.Columns.GridColumn GFirstName;
        private DevExpress.XtraGrid.Columns.GridColumn GAddress;
        private DevExpress.XtraGrid.Columns.GridColumn GCity;
        private DevExpress.XtraGrid.Columns.GridColumn GState;
        private DevExpress.XtraGrid.Columns.GridColumn GZip;
        private DevExpress.XtraGrid.Columns.GridColumn GEmail;
        private DevExpress.XtraGrid.Columns.GridColumn GDateUsed;
        private DevExpress.XtraGrid.Columns.GridColumn GPhone;
        private DevExpress.XtraEditors.CheckEdit ChkShowAll;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        ///////////////////////////////////////// Added Code
        private string sPASSWORD = "";
        /// <summary>
        /// Shared with the caller, so rows deleted or edited here change the caller's data as well
        /// as the database.
        /// </summary>
        private DataSet DSMembers = null;
        /// <summary>
        /// Sends the "GuestPasses" changes of DSMembers to the database after each delete or edit.
        /// </summary>
        private AdsDataAdapter DAGuestPasses = null;
        /// <summary>
        /// Not read by this form; it is only passed on to the pass edit dialog.
        /// </summary>
        private DataSet dslocal = null;
        /// <summary>
        /// Gates deleting any pass, and editing while Show All is checked.
        /// </summary>
        private bool BADMIN = false;
        /// <summary>
        /// Only forwarded to the barcode report.
        /// </summary>
        private bool bUseCode39 = false;

        /// <summary>
        /// DataSource and RowFilter need the "GuestPasses" table to exist in dsmembers, and the
        /// filter also needs a Voided column.
        /// </summary>
        public FrmGuestPasses(DataSet dsmembers, AdsDataAdapter daguestpasses, DataSet DSLocal, bool bAdmin, string sPassword, bool busecode39) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ///////////////////////////////////////// Added Code
            bUseCode39 = busecode39;
            DSMembers = dsmembers;
            dslocal = DSLocal;
            DAGuestPasses = daguestpasses;
            BADMIN = bAdmin;
            sPASSWORD = sPassword;
            // Binding to DefaultView lets the RowFilter set here and in ChkShowAll_CheckedChanged
            // decide which rows the grid shows.
            GridGuestPasses.DataSource = DSMembers.Tables["GuestPasses"].DefaultView;
            GridGuestPasses.DataMember = "";
            // Hides voided passes, and treats a null Voided value as not voided.
            DSMembers.Tables["GuestPasses"].DefaultView.RowFilter = "Voided = false or Voided IS NULL";
        }        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing )
            {
                if(components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGuestPasses));
            this.GridGuestPasses = new DevExpress.XtraGrid.GridControl();
            this.ViewGuestPasses = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GDateIssue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDateUsed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GZip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmdPrint = new DevExpress.XtraEditors.SimpleButton();
            this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
            this.ChkShowAll = new DevExpress.XtraEditors.CheckEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridGuestPasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGuestPasses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowAll.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // GridGuestPasses
            // 
            this.GridGuestPasses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            // 
            // GridGuestPasses.EmbeddedNavigator
            // 
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Append.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.CancelEdit.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Edit.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.EndEdit.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.First.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Last.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Next.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.NextPage.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Prev.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.PrevPage.Enabled = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.GridGuestPasses.EmbeddedNavigator.Buttons.Remove.Hint = "Delete Guest Pass";
            this.GridGuestPasses.EmbeddedNavigator.Name = "";
            this.GridGuestPasses.EmbeddedNavigator.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.None;
            this.GridGuestPasses.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.GridGuestPasses_EmbeddedNavigator_ButtonClick);
            this.GridGuestPasses.Location = new System.Drawing.Point(0, 0);
            this.GridGuestPasses.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GridGuestPasses.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GridGuestPasses.LookAndFeel.UseWindowsXPTheme = true;
            this.GridGuestPasses.MainView = this.ViewGuestPasses;
            this.GridGuestPasses.Name = "GridGuestPasses";
            this.GridGuestPasses.Size = new System.Drawing.Size(888, 440);
            this.GridGuestPasses.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GridGuestPasses.TabIndex = 0;
            this.GridGuestPasses.UseEmbeddedNavigator = true;
            this.GridGuestPasses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewGuestPasses});
            // 
            // ViewGuestPasses
            // 
            this.ViewGuestPasses.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewGuestPasses.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewGuestPasses.Appearance.Empty.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewGuestPasses.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewGuestPasses.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewGuestPasses.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewGuestPasses.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewGuestPasses.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewGuestPasses.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewGuestPasses.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewGuestPasses.Appearance.HideSelectionRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewGuestPasses.Appearance.HideSelectionRow.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewGuestPasses.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.ViewGuestPasses.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewGuestPasses.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewGuestPasses.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewGuestPasses.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewGuestPasses.Appearance.SelectedRow.BackColor2 = System.Drawing.SystemColors.Highlight;
            this.ViewGuestPasses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GDateIssue,
            this.GDateUsed,
            this.GFirstName,
            this.GLastName,
            this.GPhone,
            this.GAddress,
            this.GCity,
            this.GState,
            this.GZip,
            this.GEmail});
            this.ViewGuestPasses.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.ViewGuestPasses.GridControl = this.GridGuestPasses;
            this.ViewGuestPasses.Name = "ViewGuestPasses";
            this.ViewGuestPasses.OptionsBehavior.Editable = false;
            this.ViewGuestPasses.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewGuestPasses.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewGuestPasses.OptionsView.EnableAppearanceOddRow = true;
            this.ViewGuestPasses.OptionsView.ShowDetailButtons = false;
            this.ViewGuestPasses.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewGuestPasses.OptionsView.ShowFooter = true;
            this.ViewGuestPasses.OptionsView.ShowHorzLines = false;
            this.ViewGuestPasses.OptionsView.ShowIndicator = false;
            this.ViewGuestPasses.OptionsView.ShowVertLines = false;
            this.ViewGuestPasses.DoubleClick += new System.EventHandler(this.ViewGuestPasses_DoubleClick);
            // 
            // GDateIssue
            // 
            this.GDateIssue.Caption = "Date Issued";
            this.GDateIssue.FieldName = "DateIssued";
            this.GDateIssue.Name = "GDateIssue";
            this.GDateIssue.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.GDateIssue.Visible = true;
            this.GDateIssue.VisibleIndex = 0;
            this.GDateIssue.Width = 78;
            // 
            // GDateUsed
            // 
            this.GDateUsed.Caption = "Date Used";
            this.GDateUsed.FieldName = "DateUsed";
            this.GDateUsed.Name = "GDateUsed";
            this.GDateUsed.Visible = true;
            this.GDateUsed.VisibleIndex = 1;
            this.GDateUsed.Width = 73;
            // 
            // GFirstName
            // 
            this.GFirstName.Caption = "First Name";
            this.GFirstName.FieldName = "FirstName";
            this.GFirstName.Name = "GFirstName";
            this.GFirstName.Visible = true;
            this.GFirstName.VisibleIndex = 2;
            this.GFirstName.Width = 109;
            // 
            // GLastName
            // 
            this.GLastName.Caption = "Last Name";
            this.GLastName.FieldName = "LastName";
            this.GLastName.Name = "GLastName";
            this.GLastName.Visible = true;
            this.GLastName.VisibleIndex = 3;
            this.GLastName.Width = 122;
            // 
            // GPhone
            // 
            this.GPhone.Caption = "Phone";
            this.GPhone.FieldName = "Phone";
            this.GPhone.Name = "GPhone";
            this.GPhone.Visible = true;
            this.GPhone.VisibleIndex = 4;
            this.GPhone.Width = 87;
            // 
            // GAddress
            // 
            this.GAddress.Caption = "Address";
            this.GAddress.FieldName = "Address";
            this.GAddress.Name = "GAddress";
            this.GAddress.Visible = true;
            this.GAddress.VisibleIndex = 5;
            this.GAddress.Width = 82;
            // 
            // GCity
            // 
            this.GCity.Caption = "City";
            this.GCity.FieldName = "City";
            this.GCity.Name = "GCity";
            this.GCity.Visible = true;
            this.GCity.VisibleIndex = 6;
            // 
            // GState
            // 
            this.GState.Caption = "State";
            this.GState.FieldName = "State";
            this.GState.Name = "GState";
            this.GState.Visible = true;
            this.GState.VisibleIndex = 7;
            this.GState.Width = 38;
            // 
            // GZip
            // 
            this.GZip.Caption = "Zip Code";
            this.GZip.FieldName = "Zip";
            this.GZip.Name = "GZip";
            this.GZip.Visible = true;
            this.GZip.VisibleIndex = 8;
            this.GZip.Width = 65;
            // 
            // GEmail
            // 
            this.GEmail.Caption = "Email";
            this.GEmail.FieldName = "Email";
            this.GEmail.Name = "GEmail";
            this.GEmail.Visible = true;
            this.GEmail.VisibleIndex = 9;
            this.GEmail.Width = 86;
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdPrint.Location = new System.Drawing.Point(8, 448);
            this.CmdPrint.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdPrint.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new System.Drawing.Size(88, 24);
            this.CmdPrint.TabIndex = 1;
            this.CmdPrint.Text = "&Print Preview";
            this.CmdPrint.Click += new System.EventHandler(this.CmdPrint_Click);
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdClose.Location = new System.Drawing.Point(791, 448);
            this.CmdClose.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdClose.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdClose.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(88, 24);
            this.CmdClose.TabIndex = 3;
            this.CmdClose.Text = "&Cancel";
            // 
            // ChkShowAll
            // 
            this.ChkShowAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChkShowAll.Location = new System.Drawing.Point(107, 451);
            this.ChkShowAll.Name = "ChkShowAll";
            this.ChkShowAll.Properties.Caption = "Show All";
            this.ChkShowAll.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ChkShowAll.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ChkShowAll.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this.ChkShowAll.Size = new System.Drawing.Size(104, 18);
            this.ChkShowAll.TabIndex = 2;
            this.ChkShowAll.CheckedChanged += new System.EventHandler(this.ChkShowAll_CheckedChanged);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.defaultLookAndFeel1.LookAndFeel.UseWindowsXPTheme = true;
            // 
            // FrmGuestPasses
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(888, 478);
            this.Controls.Add(this.ChkShowAll);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.CmdPrint);
            this.Controls.Add(this.GridGuestPasses);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmGuestPasses";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Guest Passes";
            ((System.ComponentModel.ISupportInitialize)(this.GridGuestPasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewGuestPasses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkShowAll.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Handles only the navigator's Remove button; the other navigator buttons are disabled and
        /// hidden in InitializeComponent.
        /// </summary>
        private void GridGuestPasses_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e) {
            //////////// Added Code
            if (e.Button.ButtonType == NavigatorButtonType.Remove) {
                if (ViewGuestPasses.RowCount <= 0)
                    return;
                if (BADMIN)
                {
                    if (System.Windows.Forms.MessageBox.Show("Delete Guest Pass?", "Confirm Delete", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                        FrmPasswordInput frm = new FrmPasswordInput();
                        if (frm.ShowDialog() == DialogResult.OK) {
                            // Trims and upper-cases both sides, so " secret" and "SECRET" match.
                            if (frm.TxtPassword.Text.Trim().ToUpper() == sPASSWORD.Trim().ToUpper()) {
                                DataRow r = ViewGuestPasses.GetDataRow(ViewGuestPasses.FocusedRowHandle);
                                try
                                {
                                    r.Delete();
                                    // The deleted row is only marked in the DataSet; this Update
                                    // is what removes it from the database.
                                    DAGuestPasses.Update(DSMembers, "GuestPasses");
                                }
                                catch (AdsException er)
                                {
                                    MessageBox.Show(er.Message);
                                }
                                catch (Exception er)
                                {
                                    MessageBox.Show(er.Message);
                                }
                                finally
                                {

                                }
                            }
                            else
                                System.Windows.Forms.MessageBox.Show("Invalid Password");
                        }
                    }
                }
                else
                    System.Windows.Forms.MessageBox.Show("Only users with administrator access can delete guest passes.", "Inform Admin Access", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                // Set on every Remove path that gets past the empty-grid check, including No,
                // Cancel or a wrong password, so the grid never runs its own removal on top of
                // this handler.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills a one-column "BarcodeID" table for the label report, leading off with blank spots
        /// and then one entry per pass.
        /// </summary>
        private void CmdPrint_Click(object sender, System.EventArgs e) {
            FrmPrintGuestPasses frm = new FrmPrintGuestPasses();
            DataSet DSLabels = new DataSet("Barcodes");
            DSLabels.Tables.Add("Barcodes");
            DSLabels.Tables["Barcodes"].Columns.Add(new DataColumn("BarcodeID", System.Type.GetType("System.Int32")));
            if (frm.ShowDialog() == DialogResult.OK) {
                // Skip rows come first with BarcodeID -1; with 3 skips and passes 10 and 11 the
                // table is -1, -1, -1, 10, 11.
                int nSkips = frm.GetSkips();
                for (int i = 0; i < nSkips; i++) {
                    DataRow r1 = DSLabels.Tables["Barcodes"].NewRow();
                    r1["BarcodeID"] = -1;
                    DSLabels.Tables["Barcodes"].Rows.Add(r1);
                }

                // Walks the table's Rows, not the filtered view, so the Show All filter does not
                // limit which passes are printed.
                for (int i = 0; i < DSMembers.Tables["GuestPasses"].Rows.Count; i++) {
                    DataRow r = DSLabels.Tables["Barcodes"].NewRow();
                    r["BarcodeID"] = DSMembers.Tables["GuestPasses"].Rows[i]["GuestPassID"];
                    DSLabels.Tables["Barcodes"].Rows.Add(r);
                }
                
                BarcodeLabels frmPrint = new BarcodeLabels(DSLabels.Tables["Barcodes"].DefaultView, "BarcodeID",true,bUseCode39);
                frmPrint.ShowPreviewDialog();
                frmPrint.Dispose();
            }
        }

        /// <summary>
        /// An empty filter shows every row, voided ones included.
        /// </summary>
        private void ChkShowAll_CheckedChanged(object sender, System.EventArgs e) {
            if (ChkShowAll.Checked)
                DSMembers.Tables["GuestPasses"].DefaultView.RowFilter = "";
            else
                DSMembers.Tables["GuestPasses"].DefaultView.RowFilter = "Voided = false or Voided IS NULL";
        }

        private void ViewGuestPasses_DoubleClick(object sender, System.EventArgs e) {
            if (ViewGuestPasses.RowCount <= 0)
                return;
            // Rows become editable by non-admins again once Show All is unchecked.
            if (ChkShowAll.Checked && !BADMIN) {
                System.Windows.Forms.MessageBox.Show("Only users with administrator access can edit a completed guest passes.", "Inform Admin Access", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }
            DataRow r = ViewGuestPasses.GetDataRow(ViewGuestPasses.FocusedRowHandle);
            
            DataView dvPass = new DataView(DSMembers.Tables["GuestPasses"]);
            // Builds a filter that matches one row; a GuestPassID of 42 gives "GuestPassID = 42".
            dvPass.RowFilter = "GuestPassID = " + r["GuestPassID"].ToString();
            FrmGuestPassInput frm = new FrmGuestPassInput(dvPass,dslocal);
            if (frm.ShowDialog() == DialogResult.OK) {
                r.BeginEdit();
                // Copies every column except the key from the view's single row into r; the
                // comparison is upper-cased, so any casing of GuestPassID is skipped.
                for (int i = 0; i < dvPass.Table.Columns.Count; i++ ) {
                    if (dvPass.Table.Columns[i].ColumnName.ToUpper() != "GUESTPASSID")
                        r[dvPass.Table.Columns[i].ColumnName] = dvPass[0][dvPass.Table.Columns[i].ColumnName];
                }
                r.EndEdit();
                // Runs only when the dialog returns OK; on any other result nothing is written and
                // the form is still disposed.
                DAGuestPasses.Update(DSMembers,"GuestPasses");
            }
            frm.Dispose();
        }
    }
}
