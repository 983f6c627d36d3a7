/*
 * Shows class schedule rows in a read-only grid. It lists either the classes for one membership
 * and subject or every scheduled class, and in the filtered mode a double-click returns the chosen
 * row. The constructor uses the bselect flag to pick one of two data adapters, fills a shared
 * DataSet with it and binds the grid to the first table's default view. After the dialog returns
 * OK the caller reads the public DR field. Rows with no slots left are painted red, and both
 * adapters' select commands are disposed when the form closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MISLib;

namespace ItemLists
{
	public class FrmRosterSelect : System.Windows.Forms.Form
	{
		private DevExpress.XtraGrid.GridControl GClassSelect;
        private DevExpress.XtraGrid.Views.Grid.GridView ViewClassSelect;
        private Advantage.Data.Provider.AdsDataAdapter DAClassSelect;
        private DevExpress.XtraGrid.Columns.GridColumn GDate;
        private DevExpress.XtraGrid.Columns.GridColumn GTimeStart;
        private DevExpress.XtraGrid.Columns.GridColumn GTimeEnd;
        private DevExpress.XtraGrid.Columns.GridColumn GSlotsLeft;
        private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
        private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
        private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
        private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
        /// <summary>
        /// Stays null in list mode, and in select mode until a double-click finds a data row, so
        /// callers must check it together with the dialog result.
        /// </summary>
        public System.Data.DataRow DR = null;
        private DevExpress.XtraGrid.Columns.GridColumn GMembership;
        private Advantage.Data.Provider.AdsDataAdapter DAClasses;
        /// <summary>
        /// Set once in the constructor; it decides both which adapter fills the grid and whether a
        /// double-click returns a row.
        /// </summary>
        private bool bSelect = false;
        private System.Data.DataSet DSClassSelect = new DataSet();
        private Advantage.Data.Provider.AdsCommand adsCommand1;
        private Advantage.Data.Provider.AdsCommand adsCommand2;
        private Advantage.Data.Provider.AdsCommand adsCommand3;
        private Advantage.Data.Provider.AdsCommand adsCommand4;
		private System.ComponentModel.Container components = null;

		public FrmRosterSelect(int iMembershipID,string sSubject,Advantage.Data.Provider.AdsConnection MainConnection,bool bselect)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            bSelect = bselect;
            // Set after InitializeComponent, so in both modes this title replaces the one the
            // designer assigns.
            this.Text = "Class Schedule";

            if (bSelect)
            {
                DAClassSelect.SelectCommand.Connection = MainConnection;

                // Both parameters belong to the select command whose text is held in the form's
                // resources, and they must be set before Fill runs that query on the passed
                // connection.
                DAClassSelect.SelectCommand.Parameters["Membership_ID"].Value = iMembershipID;
                DAClassSelect.SelectCommand.Parameters["subject"].Value = sSubject;

                DAClassSelect.Fill(DSClassSelect);
 
                GClassSelect.DataSource = DSClassSelect.Tables[0].DefaultView;
            }
            else
            {
 
                // The unfiltered query computes slots as RosterMax minus RosterCurrent for each
                // CategorySchedule row, ordered by subject and then by start time.
                DAClasses.SelectCommand.Connection = MainConnection;

                DAClasses.Fill(DSClassSelect);
            }

            GClassSelect.DataSource = DSClassSelect.Tables[0].DefaultView;
            GClassSelect.DataMember = "";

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRosterSelect));
            this.GClassSelect = new DevExpress.XtraGrid.GridControl();
            this.ViewClassSelect = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.GMembership = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GTimeStart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GTimeEnd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.GSlotsLeft = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DAClassSelect = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.DAClasses = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand3 = new Advantage.Data.Provider.AdsCommand();
            this.adsCommand4 = new Advantage.Data.Provider.AdsCommand();
            ((System.ComponentModel.ISupportInitialize)(this.GClassSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewClassSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // GClassSelect
            // 
            this.GClassSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // GClassSelect.EmbeddedNavigator
            // 
            this.GClassSelect.EmbeddedNavigator.Name = "";
            this.GClassSelect.Location = new System.Drawing.Point(0, 0);
            this.GClassSelect.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.GClassSelect.LookAndFeel.UseDefaultLookAndFeel = false;
            this.GClassSelect.LookAndFeel.UseWindowsXPTheme = true;
            this.GClassSelect.MainView = this.ViewClassSelect;
            this.GClassSelect.Name = "GClassSelect";
            this.GClassSelect.Size = new System.Drawing.Size(648, 350);
            this.GClassSelect.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", "", true, false, false, DevExpress.Utils.HorzAlignment.Far, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GClassSelect.Styles.AddReplace("Style2", new DevExpress.Utils.ViewStyleEx("Style2", "", System.Drawing.Color.Red, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Red, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.GClassSelect.TabIndex = 0;
            // 
            // GClassSelect.ViewCollection
            // 
            this.GClassSelect.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.ViewClassSelect});
            // 
            // ViewClassSelect
            // 
            this.ViewClassSelect.Appearance.FocusedCell.BackColor = System.Drawing.SystemColors.Highlight;
            this.ViewClassSelect.Appearance.FocusedCell.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            this.ViewClassSelect.Appearance.FocusedCell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ViewClassSelect.Appearance.FocusedCell.Options.UseBackColor = true;
            this.ViewClassSelect.Appearance.FocusedCell.Options.UseForeColor = true;
            this.ViewClassSelect.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.GMembership,
            this.GDate,
            this.GTimeStart,
            this.GTimeEnd,
            this.GSlotsLeft});
            this.ViewClassSelect.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.ViewClassSelect.GridControl = this.GClassSelect;
            this.ViewClassSelect.Name = "ViewClassSelect";
            this.ViewClassSelect.OptionsBehavior.Editable = false;
            this.ViewClassSelect.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ViewClassSelect.OptionsView.ShowGroupPanel = false;
            this.ViewClassSelect.OptionsView.ShowHorzLines = false;
            this.ViewClassSelect.OptionsView.ShowVertLines = false;
            this.ViewClassSelect.DoubleClick += new System.EventHandler(this.ViewClassSelect_DoubleClick);
            this.ViewClassSelect.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.ViewClassSelect_RowCellStyle);
            // 
            // GMembership
            // 
            this.GMembership.Caption = "Membership";
            this.GMembership.FieldName = "Subject";
            this.GMembership.Name = "GMembership";
            this.GMembership.Visible = true;
            this.GMembership.VisibleIndex = 0;
            this.GMembership.Width = 166;
            // 
            // GDate
            // 
            this.GDate.Caption = "Day";
            this.GDate.FieldName = "Day";
            this.GDate.Name = "GDate";
            this.GDate.Visible = true;
            this.GDate.VisibleIndex = 1;
            this.GDate.Width = 116;
            // 
            // GTimeStart
            // 
            this.GTimeStart.Caption = "Start Time";
            this.GTimeStart.DisplayFormat.FormatString = "t";
            this.GTimeStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GTimeStart.FieldName = "StartTime";
            this.GTimeStart.Name = "GTimeStart";
            this.GTimeStart.Visible = true;
            this.GTimeStart.VisibleIndex = 2;
            this.GTimeStart.Width = 116;
            // 
            // GTimeEnd
            // 
            this.GTimeEnd.Caption = "Time End";
            this.GTimeEnd.DisplayFormat.FormatString = "t";
            this.GTimeEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.GTimeEnd.FieldName = "EndTime";
            this.GTimeEnd.Name = "GTimeEnd";
            this.GTimeEnd.Visible = true;
            this.GTimeEnd.VisibleIndex = 3;
            this.GTimeEnd.Width = 116;
            // 
            // GSlotsLeft
            // 
            this.GSlotsLeft.Caption = "Slots";
            this.GSlotsLeft.FieldName = "slots";
            this.GSlotsLeft.Name = "GSlotsLeft";
            this.GSlotsLeft.Visible = true;
            this.GSlotsLeft.VisibleIndex = 4;
            this.GSlotsLeft.Width = 120;
            // 
            // DAClassSelect
            // 
            this.DAClassSelect.DeleteCommand = this.adsDeleteCommand1;
            this.DAClassSelect.InsertCommand = this.adsInsertCommand1;
            this.DAClassSelect.SelectCommand = this.adsSelectCommand1;
            this.DAClassSelect.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DAClassSelect.UpdateCommand = this.adsUpdateCommand1;
            // 
            // adsSelectCommand1
            // 
            this.adsSelectCommand1.CommandText = resources.GetString("adsSelectCommand1.CommandText");
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("Membership_ID", System.Data.DbType.Int32, -1));
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("subject", System.Data.DbType.String, 25));
            // 
            // DAClasses
            // 
            this.DAClasses.DeleteCommand = this.adsCommand1;
            this.DAClasses.InsertCommand = this.adsCommand2;
            this.DAClasses.SelectCommand = this.adsCommand3;
            this.DAClasses.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DAClasses.UpdateCommand = this.adsCommand4;
            // 
            // adsCommand3
            // 
            this.adsCommand3.CommandText = "select CategoryScheduleID,Subject,StartTime,EndTime," +
                "DayName(StartTime) as Day,(RosterMax - RosterCurrent) as slots From CategorySche" +
                "dule order by Subject,StartTime";
            // 
            // FrmRosterSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(648, 350);
            this.Controls.Add(this.GClassSelect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRosterSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Class Time";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmRosterSelect_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.GClassSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ViewClassSelect)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        private void FrmRosterSelect_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Releases the select commands of both adapters once the form has closed; the other
            // adapter commands are left untouched.
            DAClassSelect.SelectCommand.Dispose();

            DAClasses.SelectCommand.Dispose();
        }

        private void ViewClassSelect_DoubleClick(object sender, System.EventArgs e)
        {
            if (bSelect)
            {
                // The focused handle may not point at a data row, for example when the grid is
                // empty; GetDataRow then gives null and the dialog stays open.
                DR = ViewClassSelect.GetDataRow(ViewClassSelect.FocusedRowHandle);

                // Setting DialogResult on a modally shown form closes it and returns OK to the
                // caller, which then reads DR.
                if (DR != null) DialogResult = DialogResult.OK;
            }
        }
 
        private void ViewClassSelect_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // The focused row is skipped, so the red warning does not cover its focus highlight.
            if (view.FocusedRowHandle != e.RowHandle)
            {
                // DBNull slot values are skipped because Convert.ToInt32 throws on them.
                if (view.GetRowCellValue(e.RowHandle, view.Columns["slots"]) != System.DBNull.Value)
                {
                    // Example: RosterMax 20 and RosterCurrent 20 give slots 0, and an overbooked
                    // 20 and 22 give -2; both rows turn red, while a value of 1 or more keeps the
                    // default color.
                    if (System.Convert.ToInt32(view.GetRowCellValue(e.RowHandle, view.Columns["slots"])) <= 0) e.Appearance.BackColor = System.Drawing.Color.Red;
                }
            }
        }
	}
}
