/*
 * Lets the user edit the "Contracts" table of a DataSet supplied by the caller in a DevExpress
 * grid, and writes the changes back through the caller's AdsDataAdapter. The rate column is a
 * lookup into the "MembershipsDetail" table of the same DataSet. Pending changes are saved
 * whenever the focused row changes and again when the form closes. ValidateRow rejects rows with
 * an empty description, rate or quantity, and InvalidRowException keeps such rows in edit so they
 * are not saved. The DataSet and adapter are owned by the caller, which must fill both tables
 * before showing the form.
 */
namespace ItemLists
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Data;
	using System.Data.Common;
	using Advantage.Data.Provider;
	using DevExpress.XtraEditors.Controls;


	public class FrmContracts : System.Windows.Forms.Form
	{
		DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit SpinQuantity;

		private DataSet DSMain = null;
		private AdsDataAdapter DAContracts = null;
		private DevExpress.XtraGrid.GridControl GrContracts;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewContracts;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbMembershipRates;
		private DevExpress.XtraGrid.Columns.GridColumn GRate;
		private DevExpress.XtraGrid.Columns.GridColumn GQuantity;
		private DevExpress.XtraGrid.Columns.GridColumn GDescription;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run before the binding code below, because it creates the grid,
        /// columns and lookup editor that the code assigns to.
        /// </summary>
        public FrmContracts(DataSet dsmain, AdsDataAdapter dacontracts)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			DSMain = dsmain;		
			DAContracts = dacontracts;

			// The lookup shows each MembershipsDetail row's Description but stores its
			// Memberships_Detail_ID into the contract's RateID cell.
			this.CmbMembershipRates.DataSource = DSMain.Tables["MembershipsDetail"];
			this.CmbMembershipRates.DisplayMember = "Description";
			this.CmbMembershipRates.ValueMember = "Memberships_Detail_ID";

			// These field names must match the Contracts columns, because ValidateRow finds grid
			// columns by the same names.
			GrContracts.DataSource = DSMain;
			GrContracts.DataMember = "Contracts";
			GDescription.FieldName = "Description";
			GRate.FieldName = "RateID";
			GQuantity.FieldName = "Quantity";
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContracts));
			this.GrContracts = new DevExpress.XtraGrid.GridControl();
			this.ViewContracts = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmbMembershipRates = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.SpinQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.GrContracts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewContracts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbMembershipRates)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SpinQuantity)).BeginInit();
			this.SuspendLayout();
			// 
			// GrContracts
			// 
			this.GrContracts.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// GrContracts.EmbeddedNavigator
			// 
			this.GrContracts.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.GrContracts.EmbeddedNavigator.Buttons.First.Visible = false;
			this.GrContracts.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.GrContracts.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.GrContracts.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.GrContracts.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.GrContracts.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.GrContracts.EmbeddedNavigator.Name = "";
			this.GrContracts.Location = new System.Drawing.Point(0, 0);
			this.GrContracts.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GrContracts.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GrContracts.LookAndFeel.UseWindowsXPTheme = true;
			this.GrContracts.MainView = this.ViewContracts;
			this.GrContracts.Name = "GrContracts";
			this.GrContracts.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												this.SpinQuantity,
																												this.CmbMembershipRates});
			this.GrContracts.Size = new System.Drawing.Size(390, 306);
			this.GrContracts.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrContracts.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrContracts.TabIndex = 1;
			this.GrContracts.UseEmbeddedNavigator = true;
			this.GrContracts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									this.ViewContracts});
			// 
			// ViewContracts
			// 
			this.ViewContracts.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
			this.ViewContracts.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewContracts.Appearance.Empty.Options.UseBackColor = true;
			this.ViewContracts.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
			this.ViewContracts.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewContracts.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ViewContracts.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewContracts.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
			this.ViewContracts.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this.ViewContracts.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.ViewContracts.Appearance.OddRow.Options.UseBackColor = true;
			this.ViewContracts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								 this.GDescription,
																								 this.GRate,
																								 this.GQuantity});
			this.ViewContracts.GridControl = this.GrContracts;
			this.ViewContracts.Name = "ViewContracts";
			this.ViewContracts.OptionsCustomization.AllowFilter = false;
			this.ViewContracts.OptionsView.EnableAppearanceEvenRow = true;
			this.ViewContracts.OptionsView.EnableAppearanceOddRow = true;
			this.ViewContracts.OptionsView.ShowDetailButtons = false;
			this.ViewContracts.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewContracts.OptionsView.ShowGroupPanel = false;
			this.ViewContracts.OptionsView.ShowHorzLines = false;
			this.ViewContracts.OptionsView.ShowIndicator = false;
			this.ViewContracts.OptionsView.ShowVertLines = false;
			this.ViewContracts.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewInventory_FocusedRowChanged);
			this.ViewContracts.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewContracts_InvalidRowException);
			this.ViewContracts.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.ViewInventory_InitNewRow);
			this.ViewContracts.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewContracts_ValidateRow);
			// 
			// GDescription
			// 
			this.GDescription.Caption = "Description";
			this.GDescription.Name = "GDescription";
			this.GDescription.Visible = true;
			this.GDescription.VisibleIndex = 0;
			this.GDescription.Width = 141;
			// 
			// GRate
			// 
			this.GRate.Caption = "Membership Rate";
			this.GRate.ColumnEdit = this.CmbMembershipRates;
			this.GRate.Name = "GRate";
			this.GRate.Visible = true;
			this.GRate.VisibleIndex = 1;
			this.GRate.Width = 162;
			// 
			// CmbMembershipRates
			// 
			this.CmbMembershipRates.AutoHeight = false;
			this.CmbMembershipRates.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											

																											 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.CmbMembershipRates.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																												new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 50),
																												new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rate", "Rate", 20, DevExpress.Utils.FormatType.Numeric, "#0.00", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
																												new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Span", "Span", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.CmbMembershipRates.DisplayFormat.FormatString = "#0.00";
			this.CmbMembershipRates.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.CmbMembershipRates.EditFormat.FormatString = "#0.00";
			this.CmbMembershipRates.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.CmbMembershipRates.Name = "CmbMembershipRates";
			this.CmbMembershipRates.NullText = "";
			this.CmbMembershipRates.PopupWidth = 300;
			// 
			// GQuantity
			// 
			this.GQuantity.Caption = "Quantity";
			this.GQuantity.ColumnEdit = this.SpinQuantity;
			this.GQuantity.Name = "GQuantity";
			this.GQuantity.Visible = true;
			this.GQuantity.VisibleIndex = 2;
			this.GQuantity.Width = 85;
			// 
			// SpinQuantity
			// 
			this.SpinQuantity.AutoHeight = false;
			this.SpinQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																										

																										   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.SpinQuantity.DisplayFormat.FormatString = "#0";
			this.SpinQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.SpinQuantity.MaxValue = new System.Decimal(new int[] {
																		  1000000,
																		  0,
																		  0,
																		  0});
			this.SpinQuantity.MinValue = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.SpinQuantity.Name = "SpinQuantity";
			// 
			// FrmContracts
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(390, 306);
			this.Controls.Add(this.GrContracts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmContracts";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Company Contracts";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInventory_Closing);
			((System.ComponentModel.ISupportInitialize)(this.GrContracts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewContracts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbMembershipRates)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpinQuantity)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmInventory_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// CloseEditor pushes a value still being typed into the row, and UpdateCurrentRow
				// then commits it, which runs ValidateRow. A false result cancels the close.
				ViewContracts.CloseEditor();
				e.Cancel = !ViewContracts.UpdateCurrentRow();				
				// HasChanges looks at every table in the DataSet, not only Contracts, so a change
				// in any table leads to this Update call.
				if (DSMain.HasChanges(DataRowState.Added) || DSMain.HasChanges(DataRowState.Modified) || DSMain.HasChanges(DataRowState.Deleted)) DAContracts.Update(DSMain, "Contracts");
			}
			catch (Exception ex)
			{
				// A failed update shows the message and keeps the form open, so the changes are not
				// lost.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				e.Cancel = true;
			}
		}

		private void ViewInventory_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			DataRow row = ViewContracts.GetDataRow(e.RowHandle);
			// A new row starts at quantity 1, which is also SpinQuantity's minimum.
			row["Quantity"] = 1;
		}

		private void ViewInventory_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// This handler saves right after a row is committed and focus moves on, so changes
			// reach the database row by row rather than only at close.
			if (DSMain.HasChanges(DataRowState.Added) || DSMain.HasChanges(DataRowState.Modified) || DSMain.HasChanges(DataRowState.Deleted)) DAContracts.Update(DSMain, "Contracts");
		}


		private void ViewContracts_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView View = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			
			// Clearing old errors first stops a column that is now filled from still showing its
			// earlier error.
			View.ClearColumnErrors();
			
			DevExpress.XtraGrid.Columns.GridColumn col;
			// Description
			col=View.Columns["Description"];
			object Description = View.GetRowCellValue(e.RowHandle, col);
			// Each column is checked in turn without stopping early, so every empty column gets
			// its own error. A description made only of spaces counts as empty, while Rate and
			// Quantity are checked only for null.
			if (Description == System.DBNull.Value || Description == null || Description.ToString().Trim() == "")
			{
				e.Valid = false;
				View.SetColumnError(col, "Description must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}

			// Membership Rate
			col=View.Columns["RateID"];
			object Rate = View.GetRowCellValue(e.RowHandle, col);
			if (Rate == System.DBNull.Value || Rate == null)
			{
				e.Valid = false;
				View.SetColumnError(col, "Membership Rate must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}

			// Quantiy
			col=View.Columns["Quantity"];
			object Quantity = View.GetRowCellValue(e.RowHandle, col);
			if (Quantity == System.DBNull.Value || Quantity == null)
			{
				e.Valid = false;
				View.SetColumnError(col, "Quantity must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}

		}

		private void ViewContracts_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			// NoAction suppresses the grid's default message box and keeps the row's edits, leaving
			// the column error texts as the only feedback.
			e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
		}

	}

}
