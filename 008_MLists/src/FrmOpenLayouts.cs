/*
 * Shows the saved report layouts of one type from the ReportLayouts table and lets the user pick
 * or delete one. The constructor fills a DataSet through the adapter's select command, filtered by
 * the given type, and binds the grid to that table's default view. Each confirmed delete is
 * written through the adapter right away. It also sets bDeletedCurrent when the removed row's
 * LayoutID equals the ID passed in, which the caller can read after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Advantage.Data.Provider;
using System.Data;
using MLists;

namespace MLists
{
	public class FrmOpenLayouts : System.Windows.Forms.Form
	{
		public DevExpress.XtraGrid.Views.Grid.GridView ViewLayouts;
		private DevExpress.XtraGrid.Columns.GridColumn GLayout;
		private DevExpress.XtraGrid.GridControl GrLayouts;
		private DevExpress.XtraEditors.SimpleButton CmdOK;
		private DevExpress.XtraEditors.SimpleButton CmdCancel;
		private DataSet dsLayouts = new DataSet();
		private AdsDataAdapter DAReportLayout;
		private AdsCommand adsSelectCommand1;
		private AdsCommand adsInsertCommand1;
		private AdsCommand adsDeleteCommand1;
		private AdsCommand adsUpdateCommand1;
		private int iCurrentLayoutID=-1;
		/// <summary>
		/// Set to true when the current layout is deleted, and never reset to false.
		/// </summary>
		public bool bDeletedCurrent=false;
        private System.ComponentModel.Container components = null;

		public FrmOpenLayouts(AdsConnection mainconnection, string stype,int icurrentlayoutid)
		{
			InitializeComponent();
			
			// Only the select and delete commands get the connection, because this form only fills
			// rows and deletes them.
			DAReportLayout.SelectCommand.Connection =mainconnection;
			DAReportLayout.DeleteCommand.Connection=mainconnection;
			DAReportLayout.SelectCommand.Parameters["LayoutType"].Value=stype;
			DAReportLayout.Fill(dsLayouts);
			GLayout.FieldName="LayoutDescription";
			GrLayouts.DataSource=dsLayouts.Tables["ReportLayouts"].DefaultView;
			GrLayouts.DataMember="";
			// With no layouts of the requested type, OK stays disabled.
			CmdOK.Enabled=dsLayouts.Tables["ReportLayouts"].DefaultView.Count>0;
			iCurrentLayoutID=icurrentlayoutid;
		}
		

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpenLayouts));
			this.GrLayouts = new DevExpress.XtraGrid.GridControl();
			this.ViewLayouts = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GLayout = new DevExpress.XtraGrid.Columns.GridColumn();
			this.CmdOK = new DevExpress.XtraEditors.SimpleButton();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.DAReportLayout = new Advantage.Data.Provider.AdsDataAdapter();
			this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
			this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
			((System.ComponentModel.ISupportInitialize)(this.GrLayouts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewLayouts)).BeginInit();
			this.SuspendLayout();
			// 
			// GrLayouts
			// 
			this.GrLayouts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.GrLayouts.EmbeddedNavigator.Buttons.Append.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.First.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.GrLayouts.EmbeddedNavigator.Name = "";
			this.GrLayouts.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.GrLayouts_EmbeddedNavigator_ButtonClick);
			this.GrLayouts.Location = new System.Drawing.Point(0, 0);
			this.GrLayouts.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GrLayouts.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GrLayouts.LookAndFeel.UseWindowsXPTheme = true;
			this.GrLayouts.MainView = this.ViewLayouts;
			this.GrLayouts.Name = "GrLayouts";
			this.GrLayouts.Size = new System.Drawing.Size(296, 224);
			this.GrLayouts.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrLayouts.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GrLayouts.TabIndex = 0;
			this.GrLayouts.UseEmbeddedNavigator = true;
			this.GrLayouts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									 this.ViewLayouts});
			// 
			// ViewLayouts
			// 
			this.ViewLayouts.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
			this.ViewLayouts.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewLayouts.Appearance.Empty.Options.UseBackColor = true;
			this.ViewLayouts.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
			this.ViewLayouts.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewLayouts.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ViewLayouts.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewLayouts.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
			this.ViewLayouts.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this.ViewLayouts.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.ViewLayouts.Appearance.OddRow.Options.UseBackColor = true;
			this.ViewLayouts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							   this.GLayout});
			this.ViewLayouts.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
			this.ViewLayouts.GridControl = this.GrLayouts;
			this.ViewLayouts.Name = "ViewLayouts";
			this.ViewLayouts.OptionsBehavior.Editable = false;
			this.ViewLayouts.OptionsCustomization.AllowFilter = false;
			this.ViewLayouts.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.ViewLayouts.OptionsView.EnableAppearanceEvenRow = true;
			this.ViewLayouts.OptionsView.EnableAppearanceOddRow = true;
			this.ViewLayouts.OptionsView.ShowDetailButtons = false;
			this.ViewLayouts.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewLayouts.OptionsView.ShowGroupPanel = false;
			this.ViewLayouts.OptionsView.ShowHorzLines = false;
			this.ViewLayouts.OptionsView.ShowIndicator = false;
			this.ViewLayouts.OptionsView.ShowVertLines = false;
			this.ViewLayouts.DoubleClick += new System.EventHandler(this.ViewLayouts_DoubleClick);
			this.ViewLayouts.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ViewLayouts_KeyUp);
			// 
			// GLayout
			// 
			this.GLayout.Caption = "Description";
			this.GLayout.Name = "GLayout";
			this.GLayout.Visible = true;
			this.GLayout.VisibleIndex = 0;
			this.GLayout.Width = 141;
			// 
			// CmdOK
			// 
			this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.CmdOK.Location = new System.Drawing.Point(8, 232);
			this.CmdOK.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdOK.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdOK.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdOK.Name = "CmdOK";
			this.CmdOK.Size = new System.Drawing.Size(75, 28);
			this.CmdOK.TabIndex = 1;
			this.CmdOK.Text = "&OK";
			// 
			// CmdCancel
			// 
			this.CmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(212, 232);
			this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(75, 28);
			this.CmdCancel.TabIndex = 2;
			this.CmdCancel.Text = "&Cancel";
			// 
			// DAReportLayout
			// 
			this.DAReportLayout.DeleteCommand = this.adsDeleteCommand1;
			this.DAReportLayout.InsertCommand = this.adsInsertCommand1;
			this.DAReportLayout.SelectCommand = this.adsSelectCommand1;
			this.DAReportLayout.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									 new System.Data.Common.DataTableMapping("Table", "ReportLayouts", new System.Data.Common.DataColumnMapping[] {
																																																						new System.Data.Common.DataColumnMapping("LayoutID", "LayoutID"),
																																																						new System.Data.Common.DataColumnMapping("LayoutDescription", "LayoutDescription"),
																																																						new System.Data.Common.DataColumnMapping("Layout", "Layout"),
																																																						new System.Data.Common.DataColumnMapping("LayoutType", "LayoutType"),
																																																						new System.Data.Common.DataColumnMapping("ReportTitle", "ReportTitle"),
																																																						new System.Data.Common.DataColumnMapping("FontSize", "FontSize")})});
			this.DAReportLayout.UpdateCommand = this.adsUpdateCommand1;
			// 
			// adsDeleteCommand1
			// 
			this.adsDeleteCommand1.CommandText = "DELETE FROM [ReportLayouts] WHERE ([LayoutID] = :p1 )";
			this.adsDeleteCommand1.Parameters.AddRange(new Advantage.Data.Provider.AdsParameter[] {
																									  new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "LayoutID", System.Data.DataRowVersion.Original, null)});
			// 
			// adsInsertCommand1
			// 
			this.adsInsertCommand1.CommandText = "INSERT INTO [ReportLayouts] ([LayoutDescription], [Layout], [LayoutType], [Report" +
				"Title], [FontSize]) VALUES (:p1, :p2, :p3, :p4, :p5)";
			this.adsInsertCommand1.Parameters.AddRange(new Advantage.Data.Provider.AdsParameter[] {
																									  new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 20, "LayoutDescription"),
																									  new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, "Layout"),
																									  new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 40, "LayoutType"),
																									  new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 50, "ReportTitle"),
																									  new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "FontSize", System.Data.DataRowVersion.Current, null)});
			// 
			// adsSelectCommand1
			// 
			this.adsSelectCommand1.CommandText = "Select * From ReportLayouts Where LayoutType = :LayoutType Order By LayoutDescri" +
				"ption";
			this.adsSelectCommand1.Parameters.AddRange(new Advantage.Data.Provider.AdsParameter[] {
																									  new Advantage.Data.Provider.AdsParameter("LayoutType", System.Data.DbType.String, 40)});
			// 
			// adsUpdateCommand1
			// 
			this.adsUpdateCommand1.CommandText = @"UPDATE [ReportLayouts] SET [LayoutDescription] = :p1, [Layout] = :p2, [LayoutType] = :p3, [ReportTitle] = :p4, [FontSize] = :p5 WHERE ([LayoutID] = :p6 )";
			this.adsUpdateCommand1.Parameters.AddRange(new Advantage.Data.Provider.AdsParameter[] {
																									  new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.String, 20, "LayoutDescription"),
																									  new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Binary, 2147483647, "Layout"),
																									  new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.String, 40, "LayoutType"),
																									  new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 50, "ReportTitle"),
																									  new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "FontSize", System.Data.DataRowVersion.Current, null),
																									  new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "LayoutID", System.Data.DataRowVersion.Original, null)});
			// 
			// FrmOpenLayouts
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 266);
			this.Controls.Add(this.CmdCancel);
			this.Controls.Add(this.CmdOK);
			this.Controls.Add(this.GrLayouts);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmOpenLayouts";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Open Layout";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOpenLayouts_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.GrLayouts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewLayouts)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmOpenLayouts_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DAReportLayout.SelectCommand.Dispose();
		}

		private void ViewLayouts_DoubleClick(object sender, System.EventArgs e)
		{
			// Closes with OK only when rows exist; the caller can read the focused row through the
			// public ViewLayouts.
			if (ViewLayouts.RowCount >0) this.DialogResult=DialogResult.OK;
		}

		private void ViewLayouts_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Delete)
			{
				if (MessageBox.Show("Delete Layout?","Confirm Deletion",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
				{
					DataRow drtemp=ViewLayouts.GetDataRow(ViewLayouts.FocusedRowHandle);
					if (drtemp!=null)
					{
						// The ID is read before Delete(), because a deleted row's current values
						// can no longer be read.
						int ilayoutid=Convert.ToInt32(drtemp["LayoutID"]);
						drtemp.Delete();
						// The adapter runs the delete command and binds :p1 to the row's original
						// LayoutID.
						DAReportLayout.Update(dsLayouts,"ReportLayouts");
						CmdOK.Enabled=dsLayouts.Tables["ReportLayouts"].DefaultView.Count>0;
						if (iCurrentLayoutID==ilayoutid)bDeletedCurrent=true;
					}
				}
			}
		}

		private void GrLayouts_EmbeddedNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
		{
			// A click on any navigator button leads to this delete prompt.
			if (MessageBox.Show("Delete Report Layout","Confirm Delete",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				DataRow drtemp=ViewLayouts.GetDataRow(ViewLayouts.FocusedRowHandle);
				if (drtemp!=null)
				{
					int ilayoutid=Convert.ToInt32(drtemp["LayoutID"]);
					drtemp.Delete();
					DAReportLayout.Update(dsLayouts,"ReportLayouts");
					CmdOK.Enabled=dsLayouts.Tables["ReportLayouts"].DefaultView.Count>0;
					if (iCurrentLayoutID==ilayoutid)bDeletedCurrent=true;
				}
			}
			// Marking the click handled stops the navigator's own action, so only the confirmed
			// path above removes rows.
			e.Handled=true;
		}

	}
}
