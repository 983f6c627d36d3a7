/*
 * Shows the Promotions table in an editable grid and saves it through an Advantage data adapter
 * with hand-written SQL commands. The constructor connects all four adapter commands to the
 * caller's connection and fills a local DataSet. It also binds the Action and Reward lookups to
 * the caller's MembershipsDetail table. Edits are saved each time the focused row changes and
 * again when the form closes. ValidateRow rejects rows with missing required fields, and the
 * adapter's commands are disposed once the form has closed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System.Data;
using Advantage.Data.Provider;

namespace ItemLists
{
	public class FrmPromotions : System.Windows.Forms.Form
	{
		private DevExpress.XtraGrid.GridControl GrPromotions;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewPromotions;
		private DevExpress.XtraGrid.Columns.GridColumn GType;
		private DevExpress.XtraGrid.Columns.GridColumn GMembership;
		private DevExpress.XtraGrid.Columns.GridColumn GQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit TxtQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbMembership;
		private DevExpress.XtraGrid.Columns.GridColumn GReward;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbReward;
		private Advantage.Data.Provider.AdsDataAdapter DAPromotions;
		private DevExpress.XtraGrid.Columns.GridColumn GDescription;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox CmbType;
		
		/// <summary>
		/// Holds the edited rows until DAPromotions.Update writes them back; the form creates and
		/// owns it.
		/// </summary>
		private DataSet DSPromotions = new DataSet();
		/// <summary>
		/// Supplied by the caller and only read here, for its MembershipsDetail table.
		/// </summary>
		private System.Data.DataSet DSMain = null;
		private System.ComponentModel.Container components = null;


		public FrmPromotions(System.Data.DataSet dsmain, Advantage.Data.Provider.AdsConnection MainConnection)
		{
			InitializeComponent();
			DSMain = dsmain;
			// All four commands need this connection before Fill below or any later Update. The
			// form disposes the commands but never the connection.
			this.DAPromotions.SelectCommand.Connection = MainConnection;
			this.DAPromotions.UpdateCommand.Connection = MainConnection;
			this.DAPromotions.DeleteCommand.Connection = MainConnection;
			this.DAPromotions.InsertCommand.Connection = MainConnection;

			// The adapter's table mapping renames "Table" to "Promotions", so rows land in the
			// table that DataMember names below.
			DAPromotions.Fill(DSPromotions);

			// Both lookups share one source. The grid stores Memberships_Detail_ID in ActionID or
			// RewardID and shows the matching Description.
			this.CmbMembership.DataSource = DSMain.Tables["MembershipsDetail"];
			this.CmbMembership.DisplayMember = "Description";
			this.CmbMembership.ValueMember = "Memberships_Detail_ID";
			this.CmbReward.DataSource = DSMain.Tables["MembershipsDetail"];
			this.CmbReward.DisplayMember = "Description";
			this.CmbReward.ValueMember = "Memberships_Detail_ID";

			this.GrPromotions.DataSource = DSPromotions;
			GrPromotions.DataMember = "Promotions";
			// ValidateRow finds columns by these field names, so renaming one here also needs the
			// matching change there.
			GDescription.FieldName = "Description";
			GType.FieldName = "PromotionType";
			GQuantity.FieldName = "Quantity";
			GMembership.FieldName = "ActionID";
			GReward.FieldName = "RewardID";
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
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPromotions));
			this.GrPromotions = new DevExpress.XtraGrid.GridControl();
			this.ViewPromotions = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmbType = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.GQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
			this.TxtQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.GMembership = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmbMembership = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.GReward = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmbReward = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
			this.DAPromotions = new Advantage.Data.Provider.AdsDataAdapter();
			this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
			((System.ComponentModel.ISupportInitialize)(this.GrPromotions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewPromotions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtQuantity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbMembership)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbReward)).BeginInit();
			this.SuspendLayout();
			// 
			// GrPromotions
			// 
			this.GrPromotions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GrPromotions.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.GrPromotions.EmbeddedNavigator.Buttons.First.Visible = false;
			this.GrPromotions.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.GrPromotions.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.GrPromotions.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.GrPromotions.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.GrPromotions.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.GrPromotions.EmbeddedNavigator.Name = "";
			this.GrPromotions.Location = new System.Drawing.Point(0, 0);
			this.GrPromotions.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GrPromotions.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GrPromotions.LookAndFeel.UseWindowsXPTheme = true;
			this.GrPromotions.MainView = this.ViewPromotions;
			this.GrPromotions.Name = "GrPromotions";
			this.GrPromotions.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												 this.TxtQuantity,
																												 this.CmbMembership,
																												 this.CmbReward,
																												 this.CmbType});
			this.GrPromotions.Size = new System.Drawing.Size(512, 266);
			this.GrPromotions.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrPromotions.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrPromotions.TabIndex = 2;
			this.GrPromotions.UseEmbeddedNavigator = true;
			this.GrPromotions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																										this.ViewPromotions});
			// 
			// ViewPromotions
			// 
			this.ViewPromotions.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
			this.ViewPromotions.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewPromotions.Appearance.Empty.Options.UseBackColor = true;
			this.ViewPromotions.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
			this.ViewPromotions.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewPromotions.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ViewPromotions.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewPromotions.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
			this.ViewPromotions.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this.ViewPromotions.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.ViewPromotions.Appearance.OddRow.Options.UseBackColor = true;
			this.ViewPromotions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								  this.GDescription,
																								  this.GType,
																								  this.GQuantity,
																								  this.GMembership,
																								  this.GReward});
			this.ViewPromotions.GridControl = this.GrPromotions;
			this.ViewPromotions.Name = "ViewPromotions";
			this.ViewPromotions.OptionsCustomization.AllowFilter = false;
			this.ViewPromotions.OptionsView.EnableAppearanceEvenRow = true;
			this.ViewPromotions.OptionsView.EnableAppearanceOddRow = true;
			this.ViewPromotions.OptionsView.ShowDetailButtons = false;
			this.ViewPromotions.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewPromotions.OptionsView.ShowGroupPanel = false;
			this.ViewPromotions.OptionsView.ShowHorzLines = false;
			this.ViewPromotions.OptionsView.ShowIndicator = false;
			this.ViewPromotions.OptionsView.ShowVertLines = false;
			this.ViewPromotions.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewPromotions_FocusedRowChanged);
			this.ViewPromotions.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewPromotions_InvalidRowException);
			this.ViewPromotions.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewPromotions_ValidateRow);
			// 
			// GDescription
			// 
			this.GDescription.Caption = "Description";
			this.GDescription.Name = "GDescription";
			this.GDescription.Visible = true;
			this.GDescription.VisibleIndex = 0;
			this.GDescription.Width = 116;
			// 
			// GType
			// 
			this.GType.Caption = "Type";
			this.GType.ColumnEdit = this.CmbType;
			this.GType.Name = "GType";
			this.GType.Visible = true;
			this.GType.VisibleIndex = 1;
			this.GType.Width = 70;
			// 
			// CmbType
			// 
			this.CmbType.AutoHeight = false;
			this.CmbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																								 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbType.Items.AddRange(new object[] {
														 "REFERRAL",
														 "PURCHASE"});
			this.CmbType.Name = "CmbType";
			// 
			// GQuantity
			// 
			this.GQuantity.Caption = "Quantity";
			this.GQuantity.ColumnEdit = this.TxtQuantity;
			this.GQuantity.Name = "GQuantity";
			this.GQuantity.Visible = true;
			this.GQuantity.VisibleIndex = 2;
			this.GQuantity.Width = 52;
			// 
			// TxtQuantity
			// 
			this.TxtQuantity.AutoHeight = false;
			this.TxtQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									 new DevExpress.XtraEditors.Controls.EditorButton()});
			this.TxtQuantity.Name = "TxtQuantity";
			// 
			// GMembership
			// 
			this.GMembership.Caption = "Action";
			this.GMembership.ColumnEdit = this.CmbMembership;
			this.GMembership.Name = "GMembership";
			this.GMembership.Visible = true;
			this.GMembership.VisibleIndex = 3;
			this.GMembership.Width = 108;
			// 
			// CmbMembership
			// 
			this.CmbMembership.AutoHeight = false;
			this.CmbMembership.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																									   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbMembership.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																											new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 50),
																											new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rate", "Rate", 20, DevExpress.Utils.FormatType.Numeric, "#0.00", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
																											new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Span", "Span", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.CmbMembership.Name = "CmbMembership";
			this.CmbMembership.NullText = "";
			this.CmbMembership.PopupWidth = 300;
			// 
			// GReward
			// 
			this.GReward.Caption = "Reward";
			this.GReward.ColumnEdit = this.CmbReward;
			this.GReward.Name = "GReward";
			this.GReward.Visible = true;
			this.GReward.VisibleIndex = 4;
			this.GReward.Width = 164;
			// 
			// CmbReward
			// 
			this.CmbReward.AutoHeight = false;
			this.CmbReward.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																								   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbReward.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
																										new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Description", "Description", 50),
																										new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Rate", "Rate", 20, DevExpress.Utils.FormatType.Numeric, "#0.00", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
																										new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Span", "Span", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
			this.CmbReward.Name = "CmbReward";
			this.CmbReward.NullText = "";
			this.CmbReward.PopupWidth = 300;
			this.DAPromotions.DeleteCommand = this.adsDeleteCommand1;
			this.DAPromotions.InsertCommand = this.adsInsertCommand1;
			this.DAPromotions.SelectCommand = this.adsSelectCommand1;
			this.DAPromotions.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "Promotions", new System.Data.Common.DataColumnMapping[] {
																																																				  new System.Data.Common.DataColumnMapping("PromotionID", "PromotionID"),
																																																				  new System.Data.Common.DataColumnMapping("Description", "Description"),
																																																				  new System.Data.Common.DataColumnMapping("PromotionType", "PromotionType"),
																																																				  new System.Data.Common.DataColumnMapping("ActionID", "ActionID"),
																																																				  new System.Data.Common.DataColumnMapping("Quantity", "Quantity"),
																																																				  new System.Data.Common.DataColumnMapping("RewardID", "RewardID")})});
			this.DAPromotions.UpdateCommand = this.adsUpdateCommand1;
			// 
			// adsDeleteCommand1
			// 
			this.adsDeleteCommand1.CommandText = "DELETE FROM [Promotions] WHERE ([PromotionID] = :p1 )";
			this.adsDeleteCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PromotionID", System.Data.DataRowVersion.Original, null));
			// 
			// adsInsertCommand1
			// 
			this.adsInsertCommand1.CommandText = "INSERT INTO [Promotions] ([Description], [PromotionType], [ActionID], [Quantity], " +
				"[RewardID]) VALUES (:p1, :p2, :p3, :p4, :p5); " +
				"SELECT LASTAUTOINC(STATEMENT) AS PromotionID FROM system.iota";
			this.adsInsertCommand1.UpdatedRowSource = System.Data.UpdateRowSource.FirstReturnedRecord;
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 25, "Description"));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 10, "PromotionType"));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ActionID", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "RewardID", System.Data.DataRowVersion.Current, null));
			// 
			// adsSelectCommand1
			// 
			this.adsSelectCommand1.CommandText = "Select * From Promotions";
			// 
			// adsUpdateCommand1
			// 
			this.adsUpdateCommand1.CommandText = "UPDATE [Promotions] SET [Description] = :p1, [PromotionType] = :p2, [ActionID] = " +
				":p3, [Quantity] = :p4, [RewardID] = :p5 WHERE ([PromotionID] = :p6 )";
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 25, "Description"));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.String, 10, "PromotionType"));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "ActionID", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "Quantity", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "RewardID", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "PromotionID", System.Data.DataRowVersion.Original, null));
			// 
			// FrmPromotions
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 266);
			this.Controls.Add(this.GrPromotions);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmPromotions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Promotions";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmPromotions_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPromotions_Closing);
			((System.ComponentModel.ISupportInitialize)(this.GrPromotions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewPromotions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtQuantity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbMembership)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbReward)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion


		private void FrmPromotions_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Disposes only the adapter's commands; the shared connection stays with the caller.
			this.DAPromotions.SelectCommand.Dispose();
			this.DAPromotions.UpdateCommand.Dispose();
			this.DAPromotions.DeleteCommand.Dispose();
			this.DAPromotions.InsertCommand.Dispose();
		}

		private void ViewPromotions_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Update runs only when some row was added, modified or deleted, so a row is written
			// as soon as the user leaves it. A new row gets its PromotionID from the LASTAUTOINC
			// select, which the insert command maps back to the row.
			if (DSPromotions.HasChanges(System.Data.DataRowState.Added) || 
				DSPromotions.HasChanges(System.Data.DataRowState.Modified) ||
				DSPromotions.HasChanges(System.Data.DataRowState.Deleted))
				DAPromotions.Update(DSPromotions,"Promotions");
		}

		/// <summary>
		/// Any exception from saving is shown as a message box, and the form stays open so the
		/// unsaved rows are not lost.
		/// </summary>
		private void FrmPromotions_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// CloseEditor posts the value still in the active cell. UpdateCurrentRow then runs
				// ValidateRow, and a false result cancels the close. The save below runs either
				// way.
				this.ViewPromotions.CloseEditor();
				e.Cancel = !this.ViewPromotions.UpdateCurrentRow();
				if (DSPromotions.HasChanges(System.Data.DataRowState.Added) || 
					DSPromotions.HasChanges(System.Data.DataRowState.Modified) ||
					DSPromotions.HasChanges(System.Data.DataRowState.Deleted))
					DAPromotions.Update(DSPromotions,"Promotions");
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				e.Cancel = true;
			}
		}

		private void ViewPromotions_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			GridView View = ViewPromotions;
			// Clears errors from the last attempt, so a column the user has since corrected stops
			// showing its message.
			View.ClearColumnErrors();
			// retrieve the edited values
			GridColumn colDescription = View.Columns["Description"];
			object objDescription = View.GetRowCellValue(e.RowHandle, colDescription);
			GridColumn colType = View.Columns["PromotionType"];
			object objType = View.GetRowCellValue(e.RowHandle, colType);
			GridColumn colQty = View.Columns["Quantity"];
			object objQty = View.GetRowCellValue(e.RowHandle, colQty);
			GridColumn colReward = View.Columns["RewardID"];
			object objReward = View.GetRowCellValue(e.RowHandle, colReward);
			GridColumn colMembership = View.Columns["ActionID"];
			object objMembership = View.GetRowCellValue(e.RowHandle, colMembership);

			// Every check runs, so all empty fields are flagged in one pass. DBNull, null and
			// whitespace count as empty; for example "   " trims to "".
			if (objDescription == System.DBNull.Value || objDescription == null ||
				objDescription.ToString().Trim() == "")
			{
				// post an invalid cell error to the specified cell
				e.Valid = false;
				View.SetColumnError(colDescription, 
					"Description must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			if (objType == System.DBNull.Value || objType == null ||
				objType.ToString().Trim() == "")
			{
				// post an invalid cell error to the specified cell
				e.Valid = false;
                View.SetColumnError(colType, 
					"Type must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			else
			{
				// Action is required only for PURCHASE, compared case-sensitively with the combo
				// item, so a REFERRAL row may leave ActionID null.
				if (objType.ToString().Trim() == "PURCHASE")
				{
					if (objMembership == System.DBNull.Value || objMembership == null)
					{
						// post an invalid cell error to the specified cell
						e.Valid = false;
						View.SetColumnError(colMembership, 
							"Action must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
					}
				}
			}
			// Quantity and Reward are checked only for null, so a Quantity of 0 passes.
			if (objQty == System.DBNull.Value || objQty == null)
			{
				// post an invalid cell error to the specified cell
				e.Valid = false;
				View.SetColumnError(colQty, 
					"Quantity must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			if (objReward == System.DBNull.Value || objReward == null)
			{
				// post an invalid cell error to the specified cell
				e.Valid = false;
				View.SetColumnError(colReward, 
					"Reward must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
		}

		private void ViewPromotions_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			// NoAction suppresses the grid's own error prompt, so the column errors set in
			// ValidateRow are the only feedback and the invalid row is not posted.
			e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
		}


	}
}
