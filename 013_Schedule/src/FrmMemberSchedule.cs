/*
 * Shows the class roster of one membership as a work-week scheduler, and lets the user add or
 * remove classes. The constructor gives the shared connection to the commands and fills DSRoster
 * with roster rows joined to category schedules for the membership. It binds those rows as
 * appointments and the non-guest membership headers as resources, then sets work hours from the
 * company's opening times. Adding a class inserts a Roster row and raises the schedule's current
 * count. Removing one deletes the Roster row and lowers the count. Both refill the roster and set
 * bRefreshCatSchedules.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Advantage.Data.Provider;

namespace Schedule
{
    public class FrmMemberSchedule : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public and starts false. It is set true after each add or remove that has run its SQL,
        /// and nothing in this form resets it.
        /// </summary>
        public bool bRefreshCatSchedules = false;
        private AdsConnection MAINCONNECTION;
        private DevExpress.XtraScheduler.SchedulerStorage ScheduleStorage;
        private DevExpress.XtraScheduler.SchedulerControl ScheduleCategories;
        private Advantage.Data.Provider.AdsDataAdapter DAMemberShipSchedule;
        private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
        private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
        private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
        private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
        private Advantage.Data.Provider.AdsCommand adsInsertCommand2;
        private Advantage.Data.Provider.AdsCommand adsDeleteCommand2;
        private Advantage.Data.Provider.AdsCommand adsUpdateCommand2;
        private System.Windows.Forms.Label lblMembershipSchedule;
        private int iMemberID = -1;
        /// <summary>
        /// Stays -1 until the constructor runs. It supplies the MembershipID parameter for the
        /// roster select and the insert, and it is passed to the roster selection dialog.
        /// </summary>
        private int IMembershipID = -1;
        private string SMEMBERSHIP = "";
        /// <summary>
        /// Non-guest membership headers sorted by description, bound as scheduler resources. Their
        /// Membership_Header_ID is matched against each appointment's CategoryID.
        /// </summary>
        private DataView DV = null;
        private DataView ViewSchedules = null;
        private DataSet DSMain = null;
        private DataSet DSRoster = new DataSet();
        private DevExpress.XtraEditors.SimpleButton CmdAddNew;
        private DevExpress.XtraEditors.SimpleButton CmdRemoveClass;
        private AdsCommand InsertNewClass;
        private AdsCommand AddRoster;
        private AdsCommand DeleteRoster;
        private AdsCommand RemoveRoster;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// dsmain must contain a "MembershipsHeader" table and a "Company" table with at least one
        /// row, because both are read without checks.
        /// </summary>
        public FrmMemberSchedule(DataSet dsmain, string sMembership, int imemid, AdsConnection MainConnection, string sMemberName, int imembershipid)
        {
            // The wait cursor set here is put back to the default in the Load handler.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            InitializeComponent();

            IMembershipID = imembershipid;
            lblMembershipSchedule.Text = sMembership.ToUpper();

            MAINCONNECTION = MainConnection;
            InsertNewClass.Connection = MainConnection;
            AddRoster.Connection = MainConnection;
            DeleteRoster.Connection = MainConnection;
            RemoveRoster.Connection = MainConnection;

            DSMain = dsmain;
            iMemberID = imemid;
            SMEMBERSHIP = sMembership;

            DAMemberShipSchedule.SelectCommand.Connection = MainConnection;
            // The membership id must be set before ResetSchedule, because Fill runs the select
            // with this parameter.
            DAMemberShipSchedule.SelectCommand.Parameters["MembershipID"].Value = IMembershipID;
            #region RosterTableDef
            // This must come before ViewSchedules is created. DSRoster starts with no tables, and
            // Tables[0] exists only after Fill.
            ResetSchedule();
            #endregion

            DV = new DataView(DSMain.Tables["MembershipsHeader"]);
            DV.RowFilter = "Guest = false";
            DV.Sort = "Membership_Description";
            // Marks every weekday as a work day, which the work-week view uses to choose the
            // columns it shows.
            ScheduleCategories.WorkDays.BeginUpdate();
            ScheduleCategories.WorkDays.Clear();
            ScheduleCategories.WorkDays.Add(WeekDays.EveryDay);
            ScheduleCategories.WorkDays.EndUpdate();

            ViewSchedules = new DataView(DSRoster.Tables[0]);
            

            ScheduleStorage.Appointments.DataSource = ViewSchedules;
            ScheduleStorage.Appointments.DataMember = "";

            ScheduleStorage.Resources.DataSource = DV;
            ScheduleStorage.Resources.DataMember = "";


            
            TimeSpan DSTart;
            TimeSpan DSEnd;
            // If either the opening or the closing time is null, both fall back to 8 AM to 5 PM.
            // Only the time-of-day part of each parsed value is kept.
            if(DSMain.Tables["Company"].Rows[0]["TimeOpen"] == DBNull.Value || DSMain.Tables["Company"].Rows[0]["TimeClose"] == DBNull.Value)
            {
                DSTart = (Convert.ToDateTime("02/13/1978 8:00 AM")).TimeOfDay;
                DSEnd = (Convert.ToDateTime("02/13/1978 5:00 PM")).TimeOfDay;
            }
            else
            {
                DSTart = Convert.ToDateTime(DSMain.Tables["Company"].Rows[0]["TimeOpen"]).TimeOfDay;
                DSEnd = (Convert.ToDateTime(DSMain.Tables["Company"].Rows[0]["TimeClose"])).TimeOfDay;
            }
            // The designer sets ShowWorkTimeOnly, so these times limit the rows the view shows.
            ScheduleCategories.WorkWeekView.WorkTime.Start = DSTart;
            ScheduleCategories.WorkWeekView.WorkTime.End = DSEnd;

            // Moves the view to a fixed start date, parsed from a string under the current
            // culture.
            ScheduleCategories.Start = System.Convert.ToDateTime("02/13/1978");
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMemberSchedule));
            this.ScheduleStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.ScheduleCategories = new DevExpress.XtraScheduler.SchedulerControl();
            this.DAMemberShipSchedule = new Advantage.Data.Provider.AdsDataAdapter();
            this.adsDeleteCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand2 = new Advantage.Data.Provider.AdsCommand();
            this.adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            this.lblMembershipSchedule = new System.Windows.Forms.Label();
            this.CmdAddNew = new DevExpress.XtraEditors.SimpleButton();
            this.CmdRemoveClass = new DevExpress.XtraEditors.SimpleButton();
            this.InsertNewClass = new Advantage.Data.Provider.AdsCommand();
            this.AddRoster = new Advantage.Data.Provider.AdsCommand();
            this.DeleteRoster = new Advantage.Data.Provider.AdsCommand();
            this.RemoveRoster = new Advantage.Data.Provider.AdsCommand();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleCategories)).BeginInit();
            this.SuspendLayout();
            // 
            // ScheduleStorage
            // 
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("RosterID", "RosterID"));
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("ScheduleID", "ScheduleID"));
            this.ScheduleStorage.Appointments.Mappings.Description = "TimeDesc";
            this.ScheduleStorage.Appointments.Mappings.End = "EndTime";
            this.ScheduleStorage.Appointments.Mappings.ResourceId = "CategoryID";
            this.ScheduleStorage.Appointments.Mappings.Start = "StartTime";
            this.ScheduleStorage.Appointments.Mappings.Subject = "Subject";
            this.ScheduleStorage.Resources.Mappings.Caption = "Membership_Description";
            this.ScheduleStorage.Resources.Mappings.Id = "Membership_Header_ID";
            // 
            // ScheduleCategories
            // 
            this.ScheduleCategories.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.WorkWeek;
            this.ScheduleCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ScheduleCategories.Appearance.AlternateHeaderCaption.BorderColor = System.Drawing.Color.Yellow;
            this.ScheduleCategories.Appearance.AlternateHeaderCaption.Options.UseBorderColor = true;
            this.ScheduleCategories.Appearance.Selection.BorderColor = System.Drawing.Color.Yellow;
            this.ScheduleCategories.Appearance.Selection.Options.UseBorderColor = true;
            this.ScheduleCategories.Location = new System.Drawing.Point(0, 32);
            this.ScheduleCategories.LookAndFeel.SkinName = "Money Twins";
            this.ScheduleCategories.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.ScheduleCategories.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ScheduleCategories.LookAndFeel.UseWindowsXPTheme = true;
            this.ScheduleCategories.Name = "ScheduleCategories";
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentCreate = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentDelete = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentDrag = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentEdit = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentMultiSelect = false;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentResize = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.Size = new System.Drawing.Size(648, 437);
            this.ScheduleCategories.Start = new System.DateTime(2006, 7, 17, 0, 0, 0, 0);
            this.ScheduleCategories.Storage = this.ScheduleStorage;
            this.ScheduleCategories.TabIndex = 2;
            this.ScheduleCategories.Views.DayView.Appearance.Selection.BorderColor = System.Drawing.Color.Yellow;
            this.ScheduleCategories.Views.DayView.Appearance.Selection.Options.UseBackColor = true;
            this.ScheduleCategories.Views.DayView.Appearance.Selection.Options.UseBorderColor = true;
            this.ScheduleCategories.Views.WeekView.Appearance.Appointment.BackColor = System.Drawing.Color.Yellow;
            this.ScheduleCategories.Views.WeekView.Appearance.Appointment.BackColor2 = System.Drawing.Color.Yellow;
            this.ScheduleCategories.Views.WeekView.Appearance.Appointment.Options.UseBackColor = true;
            this.ScheduleCategories.Views.WorkWeekView.Appearance.Selection.BorderColor = System.Drawing.Color.Yellow;
            this.ScheduleCategories.Views.WorkWeekView.Appearance.Selection.Options.UseBorderColor = true;
            this.ScheduleCategories.Views.WorkWeekView.ShowAllDayArea = false;
            this.ScheduleCategories.Views.WorkWeekView.ShowWorkTimeOnly = true;
            this.ScheduleCategories.Views.WorkWeekView.TimeRulers.Add(timeRuler1);
            this.ScheduleCategories.Views.WorkWeekView.VisibleTime.End = System.TimeSpan.Parse("18:00:00");
            this.ScheduleCategories.Views.WorkWeekView.VisibleTime.Start = System.TimeSpan.Parse("09:00:00");
            this.ScheduleCategories.CustomDrawDayHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.SchedCategories_CustomDrawDayHeader);
            this.ScheduleCategories.PreparePopupMenu += new DevExpress.XtraScheduler.PreparePopupMenuEventHandler(this.ScheduleCategories_PreparePopupMenu);
            this.ScheduleCategories.CustomDrawAppointmentBackground += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.ScheduleCategories_CustomDrawAppointmentBackground);
            // 
            // DAMemberShipSchedule
            // 
            this.DAMemberShipSchedule.DeleteCommand = this.adsDeleteCommand2;
            this.DAMemberShipSchedule.InsertCommand = this.adsInsertCommand2;
            this.DAMemberShipSchedule.SelectCommand = this.adsSelectCommand1;
            this.DAMemberShipSchedule.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("SourceTable1", "", new System.Data.Common.DataColumnMapping[0])});
            this.DAMemberShipSchedule.UpdateCommand = this.adsUpdateCommand2;
            // 
            // adsSelectCommand1
            // 
            this.adsSelectCommand1.CommandText = "Select * From Roster Inner Join CategorySchedule On Roster.ScheduleID = CategorySc" +
                "hedule.CategoryScheduleID Where Membership_ID = :MembershipID";
            this.adsSelectCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MembershipID", System.Data.DbType.Int32, -1));
            // 
            // lblMembershipSchedule
            // 
            this.lblMembershipSchedule.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMembershipSchedule.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblMembershipSchedule.Location = new System.Drawing.Point(2, 6);
            this.lblMembershipSchedule.Name = "lblMembershipSchedule";
            this.lblMembershipSchedule.Size = new System.Drawing.Size(320, 23);
            this.lblMembershipSchedule.TabIndex = 3;
            this.lblMembershipSchedule.Text = "label1";
            this.lblMembershipSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CmdAddNew
            // 
            this.CmdAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAddNew.Location = new System.Drawing.Point(455, 6);
            this.CmdAddNew.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdAddNew.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdAddNew.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdAddNew.Name = "CmdAddNew";
            this.CmdAddNew.Size = new System.Drawing.Size(88, 23);
            this.CmdAddNew.TabIndex = 4;
            this.CmdAddNew.Text = "New Class";
            this.CmdAddNew.Click += new System.EventHandler(this.CmdAddNew_Click);
            // 
            // CmdRemoveClass
            // 
            this.CmdRemoveClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemoveClass.Location = new System.Drawing.Point(551, 6);
            this.CmdRemoveClass.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.CmdRemoveClass.LookAndFeel.UseDefaultLookAndFeel = false;
            this.CmdRemoveClass.LookAndFeel.UseWindowsXPTheme = true;
            this.CmdRemoveClass.Name = "CmdRemoveClass";
            this.CmdRemoveClass.Size = new System.Drawing.Size(88, 23);
            this.CmdRemoveClass.TabIndex = 5;
            this.CmdRemoveClass.Text = "Remove Class";
            this.CmdRemoveClass.Click += new System.EventHandler(this.CmdRemoveClass_Click);
            // 
            // InsertNewClass
            // 
            this.InsertNewClass.CommandText = "Insert Into Roster (Membership_ID,ScheduleID) Values (:MembershipID,:ScheduleID)";
            this.InsertNewClass.Parameters.Add(new Advantage.Data.Provider.AdsParameter("MembershipID", System.Data.DbType.String, -1));
            this.InsertNewClass.Parameters.Add(new Advantage.Data.Provider.AdsParameter("ScheduleID", System.Data.DbType.String, -1));
            // 
            // AddRoster
            // 
            this.AddRoster.CommandText = "Update CategorySchedule Set RosterCurrent = RosterCurrent + 1,\"Desc\" = TimeDesc +t" +
                "rim( Cast((RosterMax - RosterCurrent - 1) as  sql_char)) + \' Open Slots\'  Where Categ" +
                "oryScheduleID = :CategoryScheduleID";
            this.AddRoster.Parameters.Add(new Advantage.Data.Provider.AdsParameter("CategoryScheduleID", System.Data.DbType.String, -1));
            // 
            // DeleteRoster
            // 
            this.DeleteRoster.CommandText = "Delete From Roster Where RosterID = :RosterID";
            this.DeleteRoster.Parameters.Add(new Advantage.Data.Provider.AdsParameter("RosterID", System.Data.DbType.String, -1));
            // 
            // RemoveRoster
            // 
            this.RemoveRoster.CommandText = "Update CategorySchedule Set RosterCurrent = RosterCurrent - 1,\"Desc\" = TimeDesc +t" +
                "rim( Cast((RosterMax - RosterCurrent + 1) as  sql_char)) + \' Open Slots\'  Where Categ" +
                "oryScheduleID = :CategoryScheduleID";
            this.RemoveRoster.Parameters.Add(new Advantage.Data.Provider.AdsParameter("CategoryScheduleID", System.Data.DbType.String, -1));
            // 
            // FrmMemberSchedule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(648, 470);
            this.Controls.Add(this.CmdRemoveClass);
            this.Controls.Add(this.CmdAddNew);
            this.Controls.Add(this.lblMembershipSchedule);
            this.Controls.Add(this.ScheduleCategories);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMemberSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Class Schedule";
            this.Load += new System.EventHandler(this.FrmMemberSchedule_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMemberSchedule_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleCategories)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Replaces the default day header with a vertical gradient between the caption's BackColor
        /// and BackColor2. Only the weekday name is drawn, with no date.
        /// </summary>
        private void SchedCategories_CustomDrawDayHeader(object sender, DevExpress.XtraScheduler.CustomDrawObjectEventArgs e)
        {
            DayHeader header = e.ObjectInfo as DayHeader;

            DateTime date = header.Interval.Start;
            // Inflating by zero gives an unchanged copy of the bounds.
            Rectangle r = Rectangle.Inflate(e.Bounds, 0, 0);
            // Draw header background.
            e.Cache.FillRectangle(new LinearGradientBrush(e.Bounds, header.Appearance.HeaderCaption.BackColor, header.Appearance.HeaderCaption.BackColor2, LinearGradientMode.Vertical), r);
            // Draw day-of-week name.
            e.Cache.DrawString(date.DayOfWeek.ToString(), header.Appearance.HeaderCaption.Font, new SolidBrush(System.Drawing.Color.Black), r, header.Appearance.HeaderCaption.GetStringFormat());
            // Handled stops the scheduler from drawing its own header over this one.
            e.Handled = true;
        }

        /// <summary>
        /// Clear empties rows but keeps the table object, so ViewSchedules stays bound to the same
        /// table when Fill reloads it.
        /// </summary>
        private void ResetSchedule()
        {
            DSRoster.Clear();
            DAMemberShipSchedule.Fill(DSRoster);
        }

        /// <summary>
        /// The first selected appointment is painted DodgerBlue and all others LightSkyBlue. Only
        /// index 0 is checked because multi-select is turned off in the designer.
        /// </summary>
        private void ScheduleCategories_CustomDrawAppointmentBackground(object sender, DevExpress.XtraScheduler.CustomDrawObjectEventArgs e)
        {
            AppointmentViewInfo aptViewInfo = e.ObjectInfo as AppointmentViewInfo;
            if (ScheduleCategories.SelectedAppointments.Count > 0)
            {
                if (ScheduleCategories.SelectedAppointments[0] == aptViewInfo.Appointment)
                    e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.DodgerBlue), e.Bounds);
                else
                    e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.LightSkyBlue), e.Bounds);
            }
            else
                e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.LightSkyBlue), e.Bounds);

            e.Handled = true;
        }

        private void FrmMemberSchedule_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            DAMemberShipSchedule.SelectCommand.Dispose();
            InsertNewClass.Dispose();
            AddRoster.Dispose();
            DeleteRoster.Dispose();
        }

        /// <summary>
        /// Opens the roster selection dialog. Nothing runs unless the dialog returns OK with a
        /// chosen row.
        /// </summary>
        private void CmdAddNew_Click(object sender, System.EventArgs e)
        {
            ItemLists.FrmRosterSelect FRS = new ItemLists.FrmRosterSelect(IMembershipID,SMEMBERSHIP,MAINCONNECTION,true);
            if (FRS.ShowDialog() == DialogResult.OK)
            {
                if (FRS.DR != null)
                {
                    InsertNewClass.Parameters["MembershipID"].Value = IMembershipID;
                    InsertNewClass.Parameters["ScheduleID"].Value = Convert.ToInt32(FRS.DR["CategoryScheduleID"]);
                    // The insert and the count update run as two separate statements.
                    InsertNewClass.ExecuteNonQuery();
                    // In the update, RosterCurrent on the right side is the old value. With
                    // RosterMax 10 and RosterCurrent 3, the count becomes 4 and Desc becomes
                    // TimeDesc + "6 Open Slots".
                    AddRoster.Parameters["CategoryScheduleID"].Value = Convert.ToInt32(FRS.DR["CategoryScheduleID"]);
                    AddRoster.ExecuteNonQuery();
                    #region RosterTableDef
                    ResetSchedule();
                    #endregion
                    bRefreshCatSchedules = true;
                }
            }
            // The dialog is disposed whether or not a class was added.
            FRS.Dispose();
        }

        /// <summary>
        /// Works on the first selected appointment, using its RosterID and ScheduleID custom
        /// fields, which the designer maps from the roster query's columns.
        /// </summary>
        private void CmdRemoveClass_Click(object sender, System.EventArgs e)
        {
            if (ScheduleCategories.SelectedAppointments.Count > 0)
            {
                if (MessageBox.Show("Remove From Class?","Confirm Delete",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    DeleteRoster.Parameters["RosterID"].Value = Convert.ToInt32(ScheduleCategories.SelectedAppointments[0].CustomFields["RosterID"]);
                    DeleteRoster.ExecuteNonQuery();
                    RemoveRoster.Parameters["CategoryScheduleID"].Value = Convert.ToInt32(ScheduleCategories.SelectedAppointments[0].CustomFields["ScheduleID"]);
                    // With RosterMax 10 and RosterCurrent 4, the count drops to 3 and Desc becomes
                    // TimeDesc + "7 Open Slots", computed as 10 - 4 + 1.
                    RemoveRoster.ExecuteNonQuery();
                    #region RosterTableDef
                    ResetSchedule();
                    #endregion
                    // Tells the caller that category schedules changed.
                    bRefreshCatSchedules = true;
                }
            }
            else
                MessageBox.Show("There Are No Selected Classes To Remove");
        }

        /// <summary>
        /// Removes the new, navigation and view-switch items from the default and appointment
        /// menus, and renames the recurring-appointment item. The appointment menu keeps its open
        /// and delete items.
        /// </summary>
        private void ScheduleCategories_PreparePopupMenu(object sender, DevExpress.XtraScheduler.PreparePopupMenuEventArgs e)
        {
            DevExpress.XtraScheduler.SchedulerMenuItem aMI;
            if (e.Menu.Id == SchedulerMenuItemId.DefaultMenu)
            {
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.OpenAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.DeleteAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAllDayEvent);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.GotoToday);
                aMI = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewRecurringAppointment);
                // The item may be absent from the menu, so it is renamed only when found.
                if(aMI != null)
                    aMI.Caption = "&Add Category Time";
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringEvent);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.SwitchToDayView);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.GotoThisDay);
            }
            else if (e.Menu.Id == SchedulerMenuItemId.AppointmentMenu)
            {
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAppointment);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewAllDayEvent);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.GotoToday);
                aMI = e.Menu.GetMenuItemById(SchedulerMenuItemId.NewRecurringAppointment);
                if (aMI != null)
                    aMI.Caption = "&Add Category Time";
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.NewRecurringEvent);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.SwitchToDayView);
                e.Menu.RemoveMenuItem(SchedulerMenuItemId.GotoThisDay);
            }
        }

        /// <summary>
        /// Puts back the cursor that the constructor set to waiting.
        /// </summary>
        private void FrmMemberSchedule_Load(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

    }
}
