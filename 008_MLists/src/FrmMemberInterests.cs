/*
 * Lets the user edit one member's interests in a grid bound to the "MemberInterests" table of a
 * DataSet that the caller supplies. Each entry is picked from a combo box filled with descriptions
 * from a view that is passed in. The caller also supplies the adapter and the member ID, and every
 * new row is given that ID. Pending added, modified or deleted rows are written back through the
 * adapter whenever the focused row changes, and again when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using Advantage.Data.Provider;
using DevExpress.XtraGrid.Views.Grid;


using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;

namespace MLists
{
    public class FrmMemberInterests : System.Windows.Forms.Form
    {
        private DevExpress.XtraGrid.GridControl GInterests;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewInterests;
        private DevExpress.XtraGrid.Columns.GridColumn GInterest;
        /// <summary>
        /// Written into the Mem_ID column of every row the grid adds.
        /// </summary>
        private int iMemID = -1;
        private DataSet DSMain = null;
        private AdsDataAdapter DAInterests = null;
        private AdsConnection MAINCONNECTION = null;
        private RepositoryItemComboBox CmbInterests;

        private System.ComponentModel.Container components = null;

        public FrmMemberInterests(System.Data.DataSet dsmain, Advantage.Data.Provider.AdsDataAdapter dainterests, Advantage.Data.Provider.AdsConnection mainconnection, int imemid, DataView DVInterests)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

           
            this.DSMain = dsmain;
            this.DAInterests = dainterests;
            this.MAINCONNECTION = mainconnection;
            this.iMemID = imemid;

            // Binding to the DataSet with a DataMember makes the grid edit the table's own rows,
            // so the adapter's Update sees those edits.
            this.GInterests.DataSource = DSMain;
            this.GInterests.DataMember = "MemberInterests";
            GInterest.FieldName = "Description";
            // The list is rebuilt from the Description column of every row in DVInterests, and an
            // empty view leaves it empty.
            CmbInterests.Items.Clear();
            for(int a =0;a<DVInterests.Count;a++)
                CmbInterests.Items.Add(DVInterests[a]["Description"].ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberInterests));
            this.GInterests = new DevExpress.XtraGrid.GridControl();
            this.ViewInterests = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GInterest = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CmbInterests = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.GInterests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewInterests)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbInterests)).BeginInit();
            this.SuspendLayout();
            // 
            // GInterests
            // 
            this.GInterests.Dock = System.Windows.Forms.DockStyle.Fill;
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
            this.GInterests.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CmbInterests});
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
            this.ViewInterests.InitNewRow += new DevExpress.XtraGrid.Views.Grid.InitNewRowEventHandler(this.ViewInterests_InitNewRow);
            // 
            // GInterest
            // 
            this.GInterest.Caption = "Interest";
            this.GInterest.ColumnEdit = this.CmbInterests;
            this.GInterest.Name = "GInterest";
            this.GInterest.Visible = true;
            this.GInterest.VisibleIndex = 0;
            // 
            // CmbInterests
            // 
            this.CmbInterests.AutoHeight = false;
            this.CmbInterests.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CmbInterests.Name = "CmbInterests";
            // 
            // FrmMemberInterests
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.GInterests);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMemberInterests";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Member Interests";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmInterests_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.GInterests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewInterests)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CmbInterests)).EndInit();
            this.ResumeLayout(false);

        }

        private void FrmInterests_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            

            try
            {
                
                // CloseEditor pushes any open cell edit into the row first. UpdateCurrentRow
                // returns false when the row can't be committed, and that cancels the close.
                ViewInterests.CloseEditor();
                e.Cancel = !ViewInterests.UpdateCurrentRow();
                if (DSMain.HasChanges(DataRowState.Added) || DSMain.HasChanges(DataRowState.Modified) || DSMain.HasChanges(DataRowState.Deleted))
                    DAInterests.Update(DSMain, "MemberInterests");
            }
            catch (Exception ex)
            {
                // Save errors are shown, and the dialog stays open with the changes.
                MessageBox.Show(ex.Message);
                e.Cancel = true;
            }

           
        }

        private void ViewInterests_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Saving here writes any pending changes each time focus moves to another row.
            if (DSMain.HasChanges(DataRowState.Added) || DSMain.HasChanges(DataRowState.Modified) || DSMain.HasChanges(DataRowState.Deleted))
                DAInterests.Update(DSMain, "MemberInterests");
           
        }

        private void ViewInterests_InitNewRow(object sender, InitNewRowEventArgs e)
        {
            // The row handle from the event gives the fresh DataRow, so the member's ID is set
            // before the user picks a Description.
            DataRow DR = ViewInterests.GetDataRow(e.RowHandle);
            DR["Mem_ID"] = this.iMemID;
        }




    }


}
