/*
 * Lets the user edit tag descriptions in a grid bound to the Tags table of a DataSet owned by the
 * caller, and writes changes back through the caller's adapter. Pending added, modified or deleted
 * rows are saved whenever focus moves to another row and again when the form closes. Each save
 * raises the public bRefill flag so the caller knows its data changed. Row validation rejects a
 * row with an empty or whitespace tag before it can be posted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace ItemLists
{
	public class FrmTags : System.Windows.Forms.Form
	{
        private DevExpress.XtraGrid.GridControl GTags;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewTags;
        private DevExpress.XtraGrid.Columns.GridColumn CTags;
        private System.Data.DataSet DSMain = null;
        private Advantage.Data.Provider.AdsDataAdapter DATags = null;
        private Advantage.Data.Provider.AdsConnection MAINCONNECTION = null;
        /// <summary>
        /// Starts false and is only ever set to true here, after a save; the caller can read it
        /// once the form is closed.
        /// </summary>
        public bool bRefill = false;

		private System.ComponentModel.Container components = null;

		public FrmTags(DataSet dsmain,Advantage.Data.Provider.AdsDataAdapter datags,Advantage.Data.Provider.AdsConnection mainconnection)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            DSMain = dsmain;
            DATags = datags;
            MAINCONNECTION = mainconnection;

            // Binding the whole DataSet with DataMember Tags makes edits land in the caller's own
            // DataSet.
            GTags.DataSource = DSMain;
            GTags.DataMember = "Tags";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTags));
            this.GTags = new DevExpress.XtraGrid.GridControl();
            this.ViewTags = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CTags = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewTags)).BeginInit();
            this.SuspendLayout();
            // 
            // GTags
            // 
            this.GTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GTags.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GTags.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GTags.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GTags.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GTags.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GTags.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GTags.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            // 
            // GTags.EmbeddedNavigator
            // 
            this.GTags.EmbeddedNavigator.Name = "";
            this.GTags.Location = new System.Drawing.Point(0, 0);
            this.GTags.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GTags.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GTags.LookAndFeel.UseWindowsXPTheme = true;
            this.GTags.MainView = this.ViewTags;
            this.GTags.Name = "GTags";
            this.GTags.Size = new System.Drawing.Size(292, 266);
            this.GTags.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GTags.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GTags.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GTags.TabIndex = 2;
            this.GTags.UseEmbeddedNavigator = true;
            // 
            // GTags.ViewCollection
            // 
            this.GTags.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewTags});
            // 
            // ViewTags
            // 
            this.ViewTags.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewTags.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewTags.Appearance.Empty.Options.UseBackColor = true;
            this.ViewTags.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewTags.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewTags.Appearance.EvenRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewTags.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewTags.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewTags.Appearance.EvenRow.Options.UseFont = true;
            this.ViewTags.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewTags.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewTags.Appearance.OddRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewTags.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewTags.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewTags.Appearance.OddRow.Options.UseFont = true;
            this.ViewTags.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.CTags});
            this.ViewTags.GridControl = this.GTags;
            this.ViewTags.Name = "ViewTags";
            this.ViewTags.OptionsCustomization.AllowFilter = false;
            this.ViewTags.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewTags.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewTags.OptionsView.EnableAppearanceOddRow = true;
            this.ViewTags.OptionsView.ShowDetailButtons = false;
            this.ViewTags.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewTags.OptionsView.ShowGroupPanel = false;
            this.ViewTags.OptionsView.ShowHorzLines = false;
            this.ViewTags.OptionsView.ShowIndicator = false;
            this.ViewTags.OptionsView.ShowVertLines = false;
            this.ViewTags.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewTags_FocusedRowChanged);
            this.ViewTags.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewTags_InvalidRowException);
            this.ViewTags.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewTags_ValidateRow);
            // 
            // CTags
            // 
            this.CTags.Caption = "Tag";
            this.CTags.FieldName = "TagDesc";
            this.CTags.Name = "CTags";
            this.CTags.Visible = true;
            this.CTags.VisibleIndex = 0;
            // 
            // FrmTags
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.GTags);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTags";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tags";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTags_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.GTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewTags)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void ViewTags_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The three checks together cover every kind of pending row change. After a successful
            // Update the adapter accepts those changes, so the next check finds none.
            if (DSMain.HasChanges(System.Data.DataRowState.Added) || DSMain.HasChanges(System.Data.DataRowState.Modified) || DSMain.HasChanges(System.Data.DataRowState.Deleted))
            {
                DATags.Update(DSMain, "Tags");

                bRefill = true;
            }
        }

        private void FrmTags_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // CloseEditor pushes any value still being typed into the cell. UpdateCurrentRow
                // then posts the row, which runs ViewTags_ValidateRow, and a rejected row cancels
                // the close.
                ViewTags.CloseEditor();

                e.Cancel = (! ViewTags.UpdateCurrentRow());

                if (DSMain.HasChanges(System.Data.DataRowState.Added) || DSMain.HasChanges(System.Data.DataRowState.Modified) || DSMain.HasChanges(System.Data.DataRowState.Deleted))
                {
                    DATags.Update(DSMain, "Tags");

                    bRefill = true;
                }
            }
            catch (Exception ex)
            {
                // A failed save is shown, and the form stays open with the changes.
                MessageBox.Show(ex.Message);
                e.Cancel = true;
            }
        }

        private void ViewTags_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = ViewTags;

            // Errors left by an earlier failed validation are cleared first, so a corrected row
            // loses its error mark.
            view.ClearColumnErrors();

            DevExpress.XtraGrid.Columns.GridColumn NameColumn = view.Columns["TagDesc"];

            object objName = view.GetRowCellValue(e.RowHandle, NameColumn);

            // Despite its name, bValid becomes true when the tag is missing: null, DBNull, or a
            // string that is empty after Trim, such as three spaces.
            bool bValid = (objName == System.DBNull.Value || objName == null);

            if (!bValid) bValid = objName.ToString().Trim() == "";

            if (bValid)
            {
                e.Valid = false;

                view.SetColumnError(NameColumn, "Tag must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
            }
        }

        private void ViewTags_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction suppresses the grid's own error dialog, so the column error set in
            // ValidateRow is the only message, and focus stays on the invalid row.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }
    }
}
