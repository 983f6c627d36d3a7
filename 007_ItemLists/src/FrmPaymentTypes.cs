/*
 * Shows the caller's PayTypes table in a single-column grid where payment type descriptions can be
 * added, edited and deleted. Pending changes are written through the caller's adapter each time
 * focus moves to another row, and again when the form closes, with bRefill recording that a save
 * ran. ValidateRow rejects rows whose description is empty or blank. The close is cancelled when
 * the current row fails validation or the save throws.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace ItemLists
{
	/// <summary>
	/// Edits the "PayTypes" table of a DataSet owned by the caller and writes changes back through the
	/// caller's adapter.
	/// </summary>
	public class FrmPaymentTypes : System.Windows.Forms.Form
	{
        private DevExpress.XtraGrid.GridControl GPayTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewPayTypes;
        private DevExpress.XtraGrid.Columns.GridColumn CPayTypes;
        /// <summary>
        /// Both the DataSet and the adapter come from the caller and are never disposed here, so
        /// the caller keeps ownership of them after the form closes.
        /// </summary>
        private System.Data.DataSet DSMain = null;
        private Advantage.Data.Provider.AdsDataAdapter DAPayTypes = null;
        /// <summary>
        /// Set once any save has run so the caller knows to reload its payment types.
        /// </summary>
        public bool bRefill = false;

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// dsmain is expected to hold a PayTypes table with a PayTypeDesc column, the field the
		/// grid's one column binds to.
		/// </summary>
		public FrmPaymentTypes(DataSet dsmain,Advantage.Data.Provider.AdsDataAdapter datags)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            DSMain = dsmain;
            DAPayTypes = datags;

            GPayTypes.DataSource = DSMain;
            GPayTypes.DataMember = "PayTypes";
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPaymentTypes));
            this.GPayTypes = new DevExpress.XtraGrid.GridControl();
            this.ViewPayTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CPayTypes = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GPayTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewPayTypes)).BeginInit();
            this.SuspendLayout();
            // 
            // GPayTypes
            // 
            this.GPayTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPayTypes.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.GPayTypes.EmbeddedNavigator.Buttons.First.Visible = false;
            this.GPayTypes.EmbeddedNavigator.Buttons.Last.Visible = false;
            this.GPayTypes.EmbeddedNavigator.Buttons.Next.Visible = false;
            this.GPayTypes.EmbeddedNavigator.Buttons.NextPage.Visible = false;
            this.GPayTypes.EmbeddedNavigator.Buttons.Prev.Visible = false;
            this.GPayTypes.EmbeddedNavigator.Buttons.PrevPage.Visible = false;
            // 
            // GPayTypes.EmbeddedNavigator
            // 
            this.GPayTypes.EmbeddedNavigator.Name = "";
            this.GPayTypes.Location = new System.Drawing.Point(0, 0);
            this.GPayTypes.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GPayTypes.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GPayTypes.LookAndFeel.UseWindowsXPTheme = true;
            this.GPayTypes.MainView = this.ViewPayTypes;
            this.GPayTypes.Name = "GPayTypes";
            this.GPayTypes.Size = new System.Drawing.Size(292, 266);
            this.GPayTypes.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GPayTypes.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GPayTypes.Styles.AddReplace("Style3", new DevExpress.Utils.ViewStyleEx("Style3", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GPayTypes.TabIndex = 2;
            this.GPayTypes.UseEmbeddedNavigator = true;
            // 
            // GPayTypes.ViewCollection
            // 
            this.GPayTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewPayTypes});
            // 
            // ViewPayTypes
            // 
            this.ViewPayTypes.Appearance.Empty.BackColor = System.Drawing.Color.Honeydew;
            this.ViewPayTypes.Appearance.Empty.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewPayTypes.Appearance.Empty.Options.UseBackColor = true;
            this.ViewPayTypes.Appearance.EvenRow.BackColor = System.Drawing.Color.Honeydew;
            this.ViewPayTypes.Appearance.EvenRow.BackColor2 = System.Drawing.Color.Honeydew;
            this.ViewPayTypes.Appearance.EvenRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewPayTypes.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ViewPayTypes.Appearance.EvenRow.Options.UseBackColor = true;
            this.ViewPayTypes.Appearance.EvenRow.Options.UseFont = true;
            this.ViewPayTypes.Appearance.OddRow.BackColor = System.Drawing.Color.Lime;
            this.ViewPayTypes.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.ViewPayTypes.Appearance.OddRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ViewPayTypes.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.ViewPayTypes.Appearance.OddRow.Options.UseBackColor = true;
            this.ViewPayTypes.Appearance.OddRow.Options.UseFont = true;
            this.ViewPayTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.CPayTypes});
            this.ViewPayTypes.GridControl = this.GPayTypes;
            this.ViewPayTypes.Name = "ViewPayTypes";
            this.ViewPayTypes.OptionsCustomization.AllowFilter = false;
            this.ViewPayTypes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewPayTypes.OptionsView.EnableAppearanceEvenRow = true;
            this.ViewPayTypes.OptionsView.EnableAppearanceOddRow = true;
            this.ViewPayTypes.OptionsView.ShowDetailButtons = false;
            this.ViewPayTypes.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.ViewPayTypes.OptionsView.ShowGroupPanel = false;
            this.ViewPayTypes.OptionsView.ShowHorzLines = false;
            this.ViewPayTypes.OptionsView.ShowIndicator = false;
            this.ViewPayTypes.OptionsView.ShowVertLines = false;
            this.ViewPayTypes.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewPayTypes_FocusedRowChanged);
            this.ViewPayTypes.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.ViewPayTypes_InvalidRowException);
            this.ViewPayTypes.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.ViewPayTypes_ValidateRow);
            // 
            // CPayTypes
            // 
            this.CPayTypes.Caption = "Payment Type";
            this.CPayTypes.FieldName = "PayTypeDesc";
            this.CPayTypes.Name = "CPayTypes";
            this.CPayTypes.Visible = true;
            this.CPayTypes.VisibleIndex = 0;
            // 
            // FrmPaymentTypes
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.GPayTypes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPaymentTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PayTypes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPaymentTypes_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.GPayTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewPayTypes)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Saving on every focus change writes each edited or deleted row as soon as the user moves
        /// away from it.
        /// </summary>
        private void ViewPayTypes_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // HasChanges looks at every table in the DataSet, so pending changes in another table
            // also trigger this Update, which writes only PayTypes.
            if (DSMain.HasChanges(System.Data.DataRowState.Added) || DSMain.HasChanges(System.Data.DataRowState.Modified) || DSMain.HasChanges(System.Data.DataRowState.Deleted))
            {
                // After a successful Update the written rows are accepted, so HasChanges is false
                // on the next focus change until something is edited again.
                DAPayTypes.Update(DSMain, "PayTypes");

                bRefill = true;
            }
        }

        private void FrmPaymentTypes_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Pushes any value still in the cell editor into the row before the row is
                // validated.
                ViewPayTypes.CloseEditor();

                // UpdateCurrentRow returns false when ValidateRow rejects the row, which keeps the
                // form open.
                e.Cancel = (! ViewPayTypes.UpdateCurrentRow());

                // This save runs whether or not the close was cancelled by the validation result
                // above.
                if (DSMain.HasChanges(System.Data.DataRowState.Added) || DSMain.HasChanges(System.Data.DataRowState.Modified) || DSMain.HasChanges(System.Data.DataRowState.Deleted))
                {
                    DAPayTypes.Update(DSMain, "PayTypes");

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

        private void ViewPayTypes_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = ViewPayTypes;

            // Cleared first so an error from an earlier attempt does not stay after the row is
            // fixed.
            view.ClearColumnErrors();

            // Getting the column object lets SetColumnError below mark that cell rather than the
            // whole row.
            DevExpress.XtraGrid.Columns.GridColumn NameColumn = view.Columns["PayTypeDesc"];

            object objName = view.GetRowCellValue(e.RowHandle, NameColumn);

            // True here means the payment type is empty: null, DBNull, or only whitespace after Trim.
            bool bValid = (objName == System.DBNull.Value || objName == null);

            // For example, a value of three spaces trims to "" and is treated as empty.
            if (!bValid) bValid = objName.ToString().Trim() == "";

            if (bValid)
            {
                // Marking the row invalid keeps focus on it and raises InvalidRowException, which
                // is handled below.
                e.Valid = false;

                view.SetColumnError(NameColumn, "Payment type must not be empty. Please insert a value or click the cancel <X> button below to cancel current edits.");
            }
        }

        private void ViewPayTypes_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            // NoAction stops the grid's own error prompt, leaving the column error set above as
            // the only message.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }
    }
}
