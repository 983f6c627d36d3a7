/*
 * Lets the user edit the "MembershipsDetail" table of a caller-supplied DataSet in a DevExpress
 * grid, with a lookup into "MembershipsHeader" for each rate's parent membership. Pending changes
 * are written through the caller's AdsDataAdapter whenever the focused row changes and again when
 * the form closes. New rows get defaults in InitNewRow so that ValidateRow, which rejects empty
 * required cells, can pass. Choosing a span runs a direct query against the parent membership's
 * type, which decides whether "CREDIT" or the other spans are allowed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using Advantage.Data.Provider;

namespace ItemLists
{
	public class FrmMembershipRates : System.Windows.Forms.Form
	{
		private DevExpress.XtraGrid.GridControl GMembershipRates;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewMembershipRates;
		private DevExpress.XtraGrid.Columns.GridColumn GDescription;
		private DevExpress.XtraGrid.Columns.GridColumn GRate;
		private DevExpress.XtraGrid.Columns.GridColumn GSpan;
		private DevExpress.XtraGrid.Columns.GridColumn GQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit SpinQuantity;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit TxtRate;
		private DevExpress.XtraGrid.Columns.GridColumn GProrate;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkProRate;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkTaxable;
		private DevExpress.XtraGrid.Columns.GridColumn GTaxable;
		/// <summary>
		/// Not created here: the form reads, edits and saves the caller's DataSet, so changes are
		/// visible to the caller after closing.
		/// </summary>
		private DataSet DSMain = null;
		private Advantage.Data.Provider.AdsDataAdapter DAMembershipsDetail = null;
		private Global.FunctionsMessages MessagesDisplay = null;
		private DevExpress.XtraGrid.Columns.GridColumn GCategory;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit CmbCategories;
		private DevExpress.XtraGrid.Columns.GridColumn GAdmin;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ChkAdmin;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox CmbSpan;
		private DevExpress.XtraGrid.Columns.GridColumn gSignInRate;
		private Advantage.Data.Provider.AdsConnection MainConnection=null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run before the body, because the body sets properties on
		/// columns and editors it creates. dsmain must hold "MembershipsHeader",
		/// "MembershipsDetail" and "Options" tables; none of the arguments is null-checked.
		/// </summary>
		public FrmMembershipRates(DataSet dsmain, Advantage.Data.Provider.AdsDataAdapter damembershipdetail, Global.FunctionsMessages messagesdisplay, Advantage.Data.Provider.AdsConnection mainconnection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			DSMain = dsmain;
			DAMembershipsDetail = damembershipdetail;
			MainConnection=mainconnection;
			MessagesDisplay = messagesdisplay;

			CmbCategories.DataSource = DSMain.Tables["MembershipsHeader"];
			CmbCategories.DisplayMember = "Membership_Description";
			CmbCategories.ValueMember = "Membership_Header_ID";
			// This field name is spelled the same way in the row access in
			// CmbSpan_EditValueChanging and the column lookup in ValidateRow, so all three must
			// change together.
			GCategory.FieldName = "Membershiips_Parent_ID";

			GDescription.FieldName = "Description";
			GRate.FieldName = "Rate";
			GSpan.FieldName = "Span";
			GQuantity.FieldName = "Quantity";
			GProrate.FieldName = "ProRate";
			GTaxable.FieldName = "Taxable";
			GAdmin.FieldName = "Admin";
			gSignInRate.FieldName="SignInRate";

			// Binding through DefaultView means any RowFilter on that view limits the visible
			// rows; the closing handler resets it to empty.
			GMembershipRates.DataSource = DSMain.Tables["MembershipsDetail"].DefaultView;
			GMembershipRates.DataMember = "";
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMembershipRates));
            this.GMembershipRates = new DevExpress.XtraGrid.GridControl();
            this.ViewMembershipRates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbCategories = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.GDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TxtRate = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.GSpan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbSpan = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.GQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SpinQuantity = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.GProrate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChkProRate = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GTaxable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChkTaxable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.GAdmin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ChkAdmin = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gSignInRate = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GMembershipRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMembershipRates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbSpan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkProRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTaxable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAdmin)).BeginInit();
            this.SuspendLayout();
            // 
            // GMembershipRates
            // 
            this.GMembershipRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GMembershipRates.EmbeddedNavigator.Buttons.Append.Hint = "Add New Rate";
            this.GMembershipRates.EmbeddedNavigator.Buttons.CancelEdit.Hint = "Cancel Current Changes";
            this.GMembershipRates.EmbeddedNavigator.Buttons.Edit.Hint = "Edit Selected Rate";
            this.GMembershipRates.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GMembershipRates.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GMembershipRates.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GMembershipRates.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GMembershipRates.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GMembershipRates.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GMembershipRates.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            this.GMembershipRates.EmbeddedNavigator.Buttons.Remove.Hint = "Delete Selected Rate";
            this.GMembershipRates.EmbeddedNavigator.Name = "";
            this.GMembershipRates.Location = new System.Drawing.Point(0, 0);
            this.GMembershipRates.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GMembershipRates.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GMembershipRates.LookAndFeel.UseWindowsXPTheme = true;
            this.GMembershipRates.MainView = this.ViewMembershipRates;
            this.GMembershipRates.Name = "GMembershipRates";
            this.GMembershipRates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.SpinQuantity,
            this.ChkProRate,
            this.ChkTaxable,
            this.CmbCategories,
            this.TxtRate,
            this.ChkAdmin,
            this.CmbSpan});
            this.GMembershipRates.Size = new System.Drawing.Size(634, 302);
            this.GMembershipRates.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GMembershipRates.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GMembershipRates.TabIndex = 0;
            this.GMembershipRates.UseEmbeddedNavigator = true;
            this.GMembershipRates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewMembershipRates});
            // 
            // ViewMembershipRates
            // 
            this.ViewMembershipRates.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewMembershipRates.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewMembershipRates.Appearance.Empty.Options.UseBackColor = true;
            this.ViewMembershipRates.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewMembershipRates.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewMembershipRates.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewMembershipRates.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewMembershipRates.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewMembershipRates.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewMembershipRates.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewMembershipRates.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewMembershipRates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GCategory,
            this.GDescription,
            this.GRate,
            this.GSpan,
            this.GQuantity,
            this.GProrate,
            this.GTaxable,
            this.GAdmin,
            this.gSignInRate});
            this.ViewMembershipRates.GridControl = this.GMembershipRates;
            this.ViewMembershipRates.Name = "ViewMembershipRates";
            this.ViewMembershipRates.OptionsCustomization.AllowFilter = false;
            this.ViewMembershipRates.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewMembershipRates.OptionsView.EnableAppearanceOddRow = true;
            this.ViewMembershipRates.OptionsView.ShowDetailButtons = false;
            this.ViewMembershipRates.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewMembershipRates.OptionsView.ShowGroupPanel = false;
            this.ViewMembershipRates.OptionsView.ShowHorzLines = false;
            this.ViewMembershipRates.OptionsView.ShowIndicator = false;
            this.ViewMembershipRates.OptionsView.ShowVertLines = false;
            this.ViewMembershipRates.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewMembershipRates_FocusedRowChanged);
            this.ViewMembershipRates.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.ViewMembershipRates_InitNewRow);
            this.ViewMembershipRates.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewMembershipRates_InvalidRowException);
            this.ViewMembershipRates.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewMembershipRates_ValidateRow);
            // 
            // GCategory
            // 
            this.GCategory.Caption = "Membership";
            this.GCategory.ColumnEdit = this.CmbCategories;
            this.GCategory.Name = "GCategory";
            this.GCategory.Visible = true;
            this.GCategory.VisibleIndex = 0;
            this.GCategory.Width = 76;
            // 
            // CmbCategories
            // 
            this.CmbCategories.AutoHeight = false;
            this.CmbCategories.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbCategories.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Membership_Description", "Category", 50)});
            this.CmbCategories.Name = "CmbCategories";
            this.CmbCategories.NullText = "";
            // 
            // GDescription
            // 
            this.GDescription.Caption = "Description";
            this.GDescription.Name = "GDescription";
            this.GDescription.Visible = true;
            this.GDescription.VisibleIndex = 1;
            this.GDescription.Width = 105;
            // 
            // GRate
            // 
            this.GRate.Caption = "Rate";
            this.GRate.ColumnEdit = this.TxtRate;
            this.GRate.DisplayFormat.FormatString = "#0.00";
            this.GRate.Name = "GRate";
            this.GRate.Visible = true;
            this.GRate.VisibleIndex = 2;
            this.GRate.Width = 76;
            // 
            // TxtRate
            // 
            this.TxtRate.Name = "TxtRate";
            // 
            // GSpan
            // 
            this.GSpan.Caption = "Span";
            this.GSpan.ColumnEdit = this.CmbSpan;
            this.GSpan.Name = "GSpan";
            this.GSpan.Visible = true;
            this.GSpan.VisibleIndex = 3;
            this.GSpan.Width = 76;
            // 
            // CmbSpan
            // 
            this.CmbSpan.AutoHeight = false;
            this.CmbSpan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbSpan.Items.AddRange(new object[] {
            "HOURLY",
            "DAILY",
            "WEEKLY",
            "MONTHLY",
            "YEARLY",
            "CREDIT",
            "CHARGE"});
            this.CmbSpan.Name = "CmbSpan";
            this.CmbSpan.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.CmbSpan_EditValueChanging);
            // 
            // GQuantity
            // 
            this.GQuantity.Caption = "Quantity";
            this.GQuantity.ColumnEdit = this.SpinQuantity;
            this.GQuantity.DisplayFormat.FormatString = "#0.00";
            this.GQuantity.Name = "GQuantity";
            this.GQuantity.Visible = true;
            this.GQuantity.VisibleIndex = 4;
            this.GQuantity.Width = 76;
            // 
            // SpinQuantity
            // 
            this.SpinQuantity.AutoHeight = false;
            this.SpinQuantity.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.SpinQuantity.Name = "SpinQuantity";
            // 
            // GProrate
            // 
            this.GProrate.Caption = "Pro Rate";
            this.GProrate.ColumnEdit = this.ChkProRate;
            this.GProrate.Name = "GProrate";
            this.GProrate.Visible = true;
            this.GProrate.VisibleIndex = 5;
            this.GProrate.Width = 76;
            // 
            // ChkProRate
            // 
            this.ChkProRate.AutoHeight = false;
            this.ChkProRate.Name = "ChkProRate";
            // 
            // GTaxable
            // 
            this.GTaxable.Caption = "Taxable";
            this.GTaxable.ColumnEdit = this.ChkTaxable;
            this.GTaxable.Name = "GTaxable";
            this.GTaxable.Visible = true;
            this.GTaxable.VisibleIndex = 6;
            this.GTaxable.Width = 83;
            // 
            // ChkTaxable
            // 
            this.ChkTaxable.AutoHeight = false;
            this.ChkTaxable.Name = "ChkTaxable";
            // 
            // GAdmin
            // 
            this.GAdmin.Caption = "Admin";
            this.GAdmin.ColumnEdit = this.ChkAdmin;
            this.GAdmin.Name = "GAdmin";
            this.GAdmin.Visible = true;
            this.GAdmin.VisibleIndex = 7;
            // 
            // ChkAdmin
            // 
            this.ChkAdmin.AutoHeight = false;
            this.ChkAdmin.Name = "ChkAdmin";
            // 
            // gSignInRate
            // 
            this.gSignInRate.Caption = "Sign In Rate";
            this.gSignInRate.DisplayFormat.FormatString = "#0.00";
            this.gSignInRate.Name = "gSignInRate";
            this.gSignInRate.Visible = true;
            this.gSignInRate.VisibleIndex = 8;
            // 
            // FrmMembershipRates
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Honeydew;
            this.ClientSize = new System.Drawing.Size(634, 302);
            this.Controls.Add(this.GMembershipRates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMembershipRates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Membership Rates";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMembershipRates_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.GMembershipRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewMembershipRates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbSpan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpinQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkProRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTaxable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkAdmin)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns true when at least one header row has exactly this description.
		/// </summary>
		private bool bAlreadyExists(string sCategory)
		{
			DataView dvcat = new DataView(DSMain.Tables["MembershipsHeader"]);
			try
			{
				// Single quotes are doubled for the filter expression, so O'Neil becomes
				// 'O''Neil'.
				dvcat.RowFilter = "Membership_Description = '"+sCategory.ToString().Replace("'", "''")+"'";
			}
			catch(Advantage.Data.Provider.AdsException Err)
			{	
				MessagesDisplay.DisplayError(Err.Message, "Ads Error", "MemIDExists");
			}
			catch(Exception Err)
			{
				MessagesDisplay.DisplayError(Err.Message, "General Error", "MemIDExists");
			}
			return dvcat.Count > 0;
		}

		private void FrmMembershipRates_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				ViewMembershipRates.CloseEditor();
				// UpdateCurrentRow returns false when ValidateRow rejects the row, which keeps the
				// form open; the save below still runs for other pending rows.
				e.Cancel = !ViewMembershipRates.UpdateCurrentRow();
				if((DSMain.HasChanges(DataRowState.Added)) || (DSMain.HasChanges(DataRowState.Modified)) || (DSMain.HasChanges(DataRowState.Deleted)))
					DAMembershipsDetail.Update(DSMain, "MembershipsDetail");
				// Clears the filter on the shared table's default view so later users of the
				// DataSet see every row.
				DSMain.Tables["MembershipsDetail"].DefaultView.RowFilter = "";
			}
			catch(Exception Err)
			{
				MessageBox.Show(Err.Message);
				// Any failure while saving keeps the form open so the user can correct the data
				// and close again.
				e.Cancel = true;
			}
		}

		private void ViewMembershipRates_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
		{
			DataRow dr = ViewMembershipRates.GetDataRow(e.RowHandle);
			bool opt=false;
			// Row 0 of "Options" must exist. A DBNull setting gives "" from ToString and leaves
			// the default false, while "True" gives true.
			if(DSMain.Tables["Options"].Rows[0]["MembershipTaxable"].ToString()!="")
				opt=Convert.ToBoolean(DSMain.Tables["Options"].Rows[0]["MembershipTaxable"]);

			dr["Taxable"] = opt;
			dr["ProRate"] = false;
			dr["Admin"] = false;
			// SignInRate starts at 0 so ValidateRow's non-empty check passes when sign-in rates
			// are not used.
			dr["SignInRate"]=0;
		}

		private void ViewMembershipRates_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Commits the cell editor and row before saving, so the update includes the last edit;
			// the result of UpdateCurrentRow is ignored here.
			ViewMembershipRates.CloseEditor();
			ViewMembershipRates.UpdateCurrentRow();
			if((DSMain.HasChanges(DataRowState.Added)) || (DSMain.HasChanges(DataRowState.Modified)) || (DSMain.HasChanges(DataRowState.Deleted)))
				DAMembershipsDetail.Update(DSMain, "MembershipsDetail");
		}

		/// <summary>
		/// Enforces that "CREDIT" is allowed only for punch-card memberships and every other span
		/// only for memberships that are not punch cards. The change is refused when no row is
		/// focused, when no membership has been chosen yet, or when the header is not found.
		/// </summary>
		private void CmbSpan_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			DataRow dr = ViewMembershipRates.GetDataRow(ViewMembershipRates.FocusedRowHandle);
			if(dr!=null)
			{
				if(dr["Membershiips_Parent_ID"]!=DBNull.Value)
				{
					AdsDataReader dRead = null;
					AdsCommand dCmd = new AdsCommand("SELECT MembershipType from MembershipsHeader Where Membership_Header_ID = :headerid",this.MainConnection);
					// The parameter name matches the :headerid placeholder in the query text.
					dCmd.Parameters.Add(new AdsParameter("headerid", dr["Membershiips_Parent_ID"]));
					try
					{
						dRead = dCmd.ExecuteReader();
						if(dRead.Read())
						{
							String dMembershipType = MISLib.Utilities.Format.NCStr(dRead["MembershipType"]);

							// Example: choosing "MONTHLY" for a punch-card membership shows
							// "Cannot Set As MONTHLY Because Membership Is A Punch Card" and keeps
							// the old span.
							if(e.NewValue.ToString() == "CREDIT")
							{
								if(dMembershipType != MISLib.Utilities.Shared.PunchCardMembership)
								{
									MessageBox.Show("Cannot Set As Credit Because Membership Is Not A Punch Card");				
									e.Cancel = true;
								}
							}
							else
							{
								if(dMembershipType == MISLib.Utilities.Shared.PunchCardMembership)
								{
									MessageBox.Show(string.Format("Cannot Set As {0} Because Membership Is A Punch Card",e.NewValue.ToString()));
									e.Cancel = true;
								}
							}
						}
						else
							e.Cancel = true;

					}
					catch(AdsException Ex)
					{

						// A database error only shows its message; e.Cancel is not set, so the new
						// span is accepted.
						MessageBox.Show(Ex.Message);

					}
					finally
					{
						dRead = null;
						dCmd.Dispose();
					}
				}
				else
					e.Cancel = true;
			}
			else
				e.Cancel = true;
		}


		/// <summary>
		/// Checks every required cell rather than stopping at the first failure, so several columns
		/// can show errors at once. Only a missing value is rejected, so a rate or quantity of 0 is
		/// accepted, and Description is also rejected when it contains only spaces.
		/// </summary>
		private void ViewMembershipRates_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			GridView view = ViewMembershipRates;
			// Removes errors from the previous attempt so cells that have since been filled no
			// longer show them.
			view.ClearColumnErrors();
			DevExpress.XtraGrid.Columns.GridColumn memberidcol = view.Columns["Membershiips_Parent_ID"];
			object membershipname = view.GetRowCellValue(e.RowHandle, memberidcol);
			DevExpress.XtraGrid.Columns.GridColumn descriptioncol = view.Columns["Description"];
			object description = view.GetRowCellValue(e.RowHandle, descriptioncol);
			DevExpress.XtraGrid.Columns.GridColumn ratecol = view.Columns["Rate"];
			object rate = view.GetRowCellValue(e.RowHandle, ratecol);
			DevExpress.XtraGrid.Columns.GridColumn spancol = view.Columns["Span"];
			object span = view.GetRowCellValue(e.RowHandle, spancol);
			DevExpress.XtraGrid.Columns.GridColumn quantitycol = view.Columns["Quantity"];
			object quantity = view.GetRowCellValue(e.RowHandle, quantitycol);
			DevExpress.XtraGrid.Columns.GridColumn signinratecol = view.Columns["SignInRate"];
			object signinrate = view.GetRowCellValue(e.RowHandle, signinratecol);

			if (membershipname == null || membershipname == DBNull.Value)
			{
				e.Valid = false;
				view.SetColumnError(memberidcol, "Membership must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			
			if (description == null || description == DBNull.Value || description.ToString().Trim() == "")
			{
				e.Valid = false;
				view.SetColumnError(descriptioncol, "Description must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			if (rate == null || rate == DBNull.Value)
			{
				e.Valid = false;
				view.SetColumnError(ratecol, "Rate must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			if (span == null || span == DBNull.Value)
			{
				e.Valid = false;
				view.SetColumnError(spancol, "Span must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			if (quantity == null || quantity == DBNull.Value)
			{
				e.Valid = false;
				view.SetColumnError(quantitycol, "Quantity must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
			if (signinrate == null || signinrate == DBNull.Value)
			{
				e.Valid = false;
				view.SetColumnError(signinratecol, "Sign In Rate must not be empty. If you are not using sign in rate please enter 0 in the field.");
			}
		}

		private void ViewMembershipRates_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			// Suppresses the grid's own error dialog; the row stays in edit mode showing the
			// column errors, and the user fixes it or cancels it with the navigator's cancel
			// button.
			e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
		}
	}
}
