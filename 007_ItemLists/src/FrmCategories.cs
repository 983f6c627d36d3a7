/*
 * Shows the membership header table of a caller-supplied DataSet in an editable grid and writes
 * edits back through the caller's adapter. The constructor binds the grid to the
 * "MembershipsHeader" table. Rows are validated before they are accepted, saved each time focus
 * moves to another row, and saved again when the form closes. Deleting a header first deletes its
 * linked detail rows in the database, reloads the detail table, then deletes and saves the header.
 * The caller owns the DataSet, adapters and connection, and Dispose leaves them untouched.
 */
#region Using directives
using System;
using Advantage.Data.Provider;
#endregion

namespace ItemLists
{

	/// <summary>
	/// Summary description for FrmCategories.
	/// </summary>
	public class FrmCategories : System.Windows.Forms.Form
	{
		/// <summary>
		/// These four are shared with the caller, so saves and refills here change the caller's
		/// cached data too.
		/// </summary>
		System.Data.DataSet		DSMain = null;
		AdsDataAdapter			DACategories = null;
		AdsDataAdapter			DAMembershipRates = null;
		AdsConnection			MAINCONNECTION = null;
		private DevExpress.XtraGrid.GridControl GCategories;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewCategories;
		private DevExpress.XtraGrid.Columns.GridColumn gcMembership;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit CmbColorLabel;
		private DevExpress.XtraGrid.Columns.GridColumn gcType;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkPackage;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkGuest;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtcategory;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbType;
		private System.ComponentModel.Container components = null;
		
		public FrmCategories(System.Data.DataSet dsmain, AdsDataAdapter dacategories, AdsConnection mainconnection, AdsDataAdapter damembershiprates)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.DSMain = dsmain;
			this.DACategories = dacategories;
			this.DAMembershipRates = damembershiprates;
			this.MAINCONNECTION = mainconnection;
			// Binding and field names are set here in code, so the data member and column field
			// names must match the table's columns.
			this.GCategories.DataSource = this.DSMain;
			this.GCategories.DataMember = "MembershipsHeader";
			this.gcMembership.FieldName = "Membership_Description";
			this.gcType.FieldName = "MembershipType";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCategories));
			this.GCategories = new DevExpress.XtraGrid.GridControl();
			this.ViewCategories = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcMembership = new DevExpress.XtraGrid.Columns.GridColumn();
			this.txtcategory = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.gcType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.cmbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.CmbColorLabel = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
			this.ChkPackage = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.ChkGuest = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			((System.ComponentModel.ISupportInitialize)(this.GCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewCategories)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtcategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbColorLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkPackage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkGuest)).BeginInit();
			this.SuspendLayout();
			// 
			// GCategories
			// 
			this.GCategories.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// GCategories.EmbeddedNavigator
			// 
			this.GCategories.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.GCategories.EmbeddedNavigator.Buttons.First.Visible = false;
			this.GCategories.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.GCategories.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.GCategories.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.GCategories.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.GCategories.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.GCategories.EmbeddedNavigator.Name = "";
			this.GCategories.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.GCategories_EmbeddedNavigator_ButtonClick);
			this.GCategories.Location = new System.Drawing.Point(0, 0);
			this.GCategories.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GCategories.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GCategories.LookAndFeel.UseWindowsXPTheme = true;
			this.GCategories.MainView = this.ViewCategories;
			this.GCategories.Name = "GCategories";
			this.GCategories.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																											   this.CmbColorLabel,
																											   this.ChkPackage,
																											   this.ChkGuest,
																											   this.txtcategory,
																											   this.cmbType});
			this.GCategories.Size = new System.Drawing.Size(352, 266);
			this.GCategories.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GCategories.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GCategories.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, (System.Drawing.Image)null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GCategories.TabIndex = 1;
			this.GCategories.UseEmbeddedNavigator = true;
			this.GCategories.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									   this.ViewCategories});
			// 
			// ViewCategories
			// 
			this.ViewCategories.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
			this.ViewCategories.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewCategories.Appearance.Empty.Options.UseBackColor = true;
			this.ViewCategories.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
			this.ViewCategories.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewCategories.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ViewCategories.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewCategories.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
			this.ViewCategories.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this.ViewCategories.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.ViewCategories.Appearance.OddRow.Options.UseBackColor = true;
			this.ViewCategories.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] 
													{
														this.gcMembership,
														this.gcType
													});
			this.ViewCategories.GridControl = this.GCategories;
			this.ViewCategories.Name = "ViewCategories";
			this.ViewCategories.OptionsCustomization.AllowFilter = false;
			this.ViewCategories.OptionsView.EnableAppearanceEvenRow = true;
			this.ViewCategories.OptionsView.EnableAppearanceOddRow = true;
			this.ViewCategories.OptionsView.ShowDetailButtons = false;
			this.ViewCategories.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewCategories.OptionsView.ShowGroupPanel = false;
			this.ViewCategories.OptionsView.ShowHorzLines = false;
			this.ViewCategories.OptionsView.ShowIndicator = false;
			this.ViewCategories.OptionsView.ShowVertLines = false;
			this.ViewCategories.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewCategories_FocusedRowChanged);
			this.ViewCategories.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.ViewCategories_InitNewRow);
			this.ViewCategories.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewCategories_InvalidRowException);
			this.ViewCategories.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewCategories_ValidateRow);
			// 
			// gcMembership
			// 
			this.gcMembership.Caption = "Membership";
			this.gcMembership.ColumnEdit = this.txtcategory;
			this.gcMembership.Name = "gcMembership";
			this.gcMembership.Visible = true;
			this.gcMembership.VisibleIndex = 0;
			// 
			// txtcategory
			// 
			this.txtcategory.AutoHeight = false;
			this.txtcategory.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtcategory.Name = "txtcategory";
			// 
			// gcType
			// 
			this.gcType.Caption = "Type";
			this.gcType.ColumnEdit = this.cmbType;
			this.gcType.Name = "gcType";
			this.gcType.Visible = true;
			this.gcType.VisibleIndex = 1;
			// 
			// cmbType
			// 
			this.cmbType.AutoHeight = false;
			this.cmbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbType.Items.AddRange(new object[] {
				"",
				"REGULAR",
				"PUNCH CARD",
				"LOCKER"});
			this.cmbType.Name = "cmbType";
			this.cmbType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// CmbColorLabel
			// 
			this.CmbColorLabel.AutoHeight = false;
			this.CmbColorLabel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbColorLabel.ColorText = DevExpress.XtraEditors.Controls.ColorText.None;
			this.CmbColorLabel.Name = "CmbColorLabel";
			this.CmbColorLabel.StoreColorAsInteger = true;
			// 
			// ChkPackage
			// 
			this.ChkPackage.AutoHeight = false;
			this.ChkPackage.Name = "ChkPackage";
			// 
			// ChkGuest
			// 
			this.ChkGuest.AutoHeight = false;
			this.ChkGuest.Name = "ChkGuest";
			// 
			// FrmCategories
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 266);
			this.Controls.Add(this.GCategories);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmCategories";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Memberships";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCategories_Closing);
			((System.ComponentModel.ISupportInitialize)(this.GCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewCategories)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtcategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbColorLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkPackage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkGuest)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmCategories_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				this.ViewCategories.CloseEditor();
				// UpdateCurrentRow returns false when the row fails ValidateRow, so the form stays
				// open on an invalid row.
				e.Cancel = ! this.ViewCategories.UpdateCurrentRow();

				// HasChanges looks at the whole DataSet, but only the header table is written
				// here.
				if (DSMain.HasChanges(System.Data.DataRowState.Added) || DSMain.HasChanges(System.Data.DataRowState.Modified) || DSMain.HasChanges(System.Data.DataRowState.Deleted))
					this.DACategories.Update(this.DSMain, "MembershipsHeader");
			}
			catch(Exception exp)
			{
				// Errors are shown, and the form stays open so unsaved changes are not lost.
				System.Windows.Forms.MessageBox.Show(exp.Message);
				e.Cancel = true;
			}
		}

		private void ViewCategories_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Saving on every row change keeps the database close to the grid, so each edited row
			// is written once the user leaves it.
			if (this.DSMain.HasChanges(System.Data.DataRowState.Added) || this.DSMain.HasChanges(System.Data.DataRowState.Modified) || this.DSMain.HasChanges(System.Data.DataRowState.Deleted))
				this.DACategories.Update(this.DSMain, "MembershipsHeader");
		}

		private void ViewCategories_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			System.Data.DataRow row = this.ViewCategories.GetDataRow(e.RowHandle); 
			// Guest has no grid column, so a new row's value is set here.
			row["Guest"] = false;  
		}

		private void GCategories_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			// Only the Remove button is handled here; other navigator buttons keep their default
			// behaviour.
			if (e.Button.ButtonType == DevExpress.XtraEditors.NavigatorButtonType.Remove)
			{
				if (System.Windows.Forms.MessageBox.Show("Delete Category And All Membership Rates Linked", "Confirm Delete", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					System.Data.DataRow row = this.ViewCategories.GetDataRow(ViewCategories.FocusedRowHandle);
					// Detail rows are removed straight from the database before the header row is
					// deleted.
					AdsCommand comm = new AdsCommand("Delete From MembershipsDetail Where Membershiips_Parent_ID = :ParentID", MAINCONNECTION);
					AdsParameter parentID = new AdsParameter();
					parentID.ParameterName = "ParentID";
					parentID.Value = row["Membership_Header_ID"];
					comm.Parameters.Add(parentID);
					try
					{
						comm.ExecuteNonQuery();
						// Clearing before Fill drops detail rows that were just deleted in the
						// database, so they do not stay in the cached table.
						DSMain.Tables["MembershipsDetail"].Clear();
						DAMembershipRates.Fill(DSMain);
						// The header row is marked deleted and then saved right away.
						row.Delete();
						if (DSMain.HasChanges(System.Data.DataRowState.Added) || DSMain.HasChanges(System.Data.DataRowState.Modified) || DSMain.HasChanges(System.Data.DataRowState.Deleted))
							this.DACategories.Update(this.DSMain, "MembershipsHeader");
					}
					catch(AdsException adsexp)
					{
						System.Windows.Forms.MessageBox.Show(adsexp.Message);
					}
					catch(Exception exp)
					{
						System.Windows.Forms.MessageBox.Show(exp.Message);
					}
					finally
					{
						comm.Dispose();
					}
				}
				// Handled is set whether the user answers Yes or No, and also when the delete
				// fails, so the grid never removes the row by itself.
				e.Handled = true;
			}
		}

		private void ViewCategories_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView View = this.ViewCategories; 
			// These locals are looked up by field name and hide the form's column fields of the
			// same names.
			DevExpress.XtraGrid.Columns.GridColumn gcMembership = View.Columns["Membership_Description"];
			DevExpress.XtraGrid.Columns.GridColumn gcType = View.Columns["MembershipType"];
 
			// Errors left from an earlier check are cleared first, so only the current problems
			// are shown.
			View.ClearColumnErrors(); 

			string Membership = MISLib.Utilities.Format.NCStr(View.GetRowCellValue(e.RowHandle, gcMembership));
			string Type = MISLib.Utilities.Format.NCStr(View.GetRowCellValue(e.RowHandle, gcType));
 
			// Both checks run, so both columns can be flagged together.
			if (string.IsNullOrEmpty(Membership))  
			{ 
				e.Valid = false;
				View.SetColumnError(gcMembership, "Membership must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");         
			} 
 
			// The blank first entry of the Type combo gives an empty value, which fails this
			// check.
			if (string.IsNullOrEmpty(Type))  
			{ 
				e.Valid = false;
				View.SetColumnError(gcType, "Membership Type must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");         
			}             
		}

		/// <summary>
		/// NoAction suppresses the grid's default error dialog, so the column errors set in
		/// ValidateRow show instead and focus stays on the invalid row.
		/// </summary>
		private void ViewCategories_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			((DevExpress.XtraEditors.Controls.ExceptionEventArgs)(e)).ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
		}

	}
}
