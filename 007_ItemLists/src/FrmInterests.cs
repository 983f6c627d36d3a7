/*
 * Lets the user edit the "Interests" table of a caller-supplied DataSet as a single Description
 * column in a DevExpress grid. Changes are saved through the caller's AdsDataAdapter when the
 * focused row changes and when the form closes. ValidateRow blocks rows whose description is empty
 * or only spaces, and InvalidRowException keeps the row in edit instead of showing a prompt.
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


	public class FrmInterests : System.Windows.Forms.Form
	{
		private DataSet DSMain = null;
		private AdsDataAdapter DAInterests = null;
		private AdsConnection MAINCONNECTION = null;
		private DevExpress.XtraGrid.GridControl GInterests;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewInterests;
		private DevExpress.XtraGrid.Columns.GridColumn GInterest;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The DataSet, adapter and connection are stored as given, with no null checks.
		/// InitializeComponent has to run first so the grid and column exist.
		/// </summary>
		public FrmInterests(DataSet dsmain, AdsDataAdapter dainterests, AdsConnection mainconnection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			DSMain = dsmain;		
			DAInterests = dainterests;
			MAINCONNECTION = mainconnection;	

			GInterests.DataSource = DSMain;
			GInterests.DataMember = "Interests";
			// ValidateRow looks up the column by this field name, so the two must stay in step.
			GInterest.FieldName = "Description";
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInterests));
			this.GInterests = new DevExpress.XtraGrid.GridControl();
			this.ViewInterests = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GInterest = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.GInterests)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewInterests)).BeginInit();
			this.SuspendLayout();
			// 
			// GInterests
			// 
			this.GInterests.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// GInterests.EmbeddedNavigator
			// 
			this.GInterests.EmbeddedNavigator.Buttons.Edit.Visible = false;
			this.GInterests.EmbeddedNavigator.Buttons.First.Visible = false;
			this.GInterests.EmbeddedNavigator.Buttons.Last.Visible = false;
			this.GInterests.EmbeddedNavigator.Buttons.Next.Visible = false;
			this.GInterests.EmbeddedNavigator.Buttons.NextPage.Visible = false;
			this.GInterests.EmbeddedNavigator.Buttons.Prev.Visible = false;
			this.GInterests.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
			this.GInterests.EmbeddedNavigator.Name = "";
			this.GInterests.Location = new System.Drawing.Point(0, 0);
			this.GInterests.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.GInterests.LookAndFeel.UseDefaultLookAndFeel = false;
			this.GInterests.LookAndFeel.UseWindowsXPTheme = true;
			this.GInterests.MainView = this.ViewInterests;
			this.GInterests.Name = "GInterests";
			this.GInterests.Size = new System.Drawing.Size(292, 266);
			this.GInterests.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GInterests.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GInterests.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.GInterests.TabIndex = 1;
			this.GInterests.UseEmbeddedNavigator = true;
			this.GInterests.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									  this.ViewInterests});
			// 
			// ViewInterests
			// 
			this.ViewInterests.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
			this.ViewInterests.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewInterests.Appearance.Empty.Options.UseBackColor = true;
			this.ViewInterests.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
			this.ViewInterests.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
			this.ViewInterests.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ViewInterests.Appearance.EvenRow.Options.UseBackColor = true;
			this.ViewInterests.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
			this.ViewInterests.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
			this.ViewInterests.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
			this.ViewInterests.Appearance.OddRow.Options.UseBackColor = true;
			this.ViewInterests.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								  this.GInterest});
			this.ViewInterests.GridControl = this.GInterests;
			this.ViewInterests.Name = "ViewInterests";
			this.ViewInterests.OptionsCustomization.AllowFilter = false;
			this.ViewInterests.OptionsView.EnableAppearanceEvenRow = true;
			this.ViewInterests.OptionsView.EnableAppearanceOddRow = true;
			this.ViewInterests.OptionsView.ShowDetailButtons = false;
			this.ViewInterests.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.ViewInterests.OptionsView.ShowGroupPanel = false;
			this.ViewInterests.OptionsView.ShowHorzLines = false;
			this.ViewInterests.OptionsView.ShowIndicator = false;
			this.ViewInterests.OptionsView.ShowVertLines = false;
			this.ViewInterests.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewInterests_FocusedRowChanged);
			this.ViewInterests.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewInterests_InvalidRowException);
			this.ViewInterests.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewInterests_ValidateRow);
			// 
			// GInterest
			// 
			this.GInterest.Caption = "Interest";
			this.GInterest.Name = "GInterest";
			this.GInterest.Visible = true;
			this.GInterest.VisibleIndex = 0;
			// 
			// FrmInterests
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.GInterests);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmInterests";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Interests";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInterests_Closing);
			((System.ComponentModel.ISupportInitialize)(this.GInterests)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewInterests)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FrmInterests_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Committing the open editor and row runs ValidateRow. If it rejects the row,
				// Cancel stays true and the form stays open.
				ViewInterests.CloseEditor();
				e.Cancel = !ViewInterests.UpdateCurrentRow();				
				// Added, modified and deleted rows are all written to "Interests"; HasChanges
				// checks every table in the DataSet.
				if (DSMain.HasChanges(DataRowState.Added) || DSMain.HasChanges(DataRowState.Modified) || DSMain.HasChanges(DataRowState.Deleted)) DAInterests.Update(DSMain, "Interests");
			}
			catch (Exception ex)
			{
				// If the database update throws, its message is shown and the close is cancelled,
				// so the unsaved edits remain in the grid.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				e.Cancel = true;
			}
		}

		private void ViewInterests_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Saves once a committed row loses focus, so the database follows the grid row by row.
			if (DSMain.HasChanges(DataRowState.Added) || DSMain.HasChanges(DataRowState.Modified) || DSMain.HasChanges(DataRowState.Deleted)) DAInterests.Update(DSMain, "Interests");
		}


		private void ViewInterests_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView View = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
			
			// Old errors are cleared so that a corrected value no longer keeps its earlier error
			// mark.
			View.ClearColumnErrors();

			DevExpress.XtraGrid.Columns.GridColumn col;
			// Description
			col=View.Columns["Description"];
			object Description = View.GetRowCellValue(e.RowHandle, col);
			if (Description == System.DBNull.Value || Description == null || Description.ToString().Trim() == "")
			{
				e.Valid = false;
				View.SetColumnError(col, "Interest must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
			}
		}

		private void ViewInterests_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
		{
			// NoAction hides the grid's default prompt and keeps the row's edits; the column error
			// text is the only message shown.
			e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
		}
	}
}
