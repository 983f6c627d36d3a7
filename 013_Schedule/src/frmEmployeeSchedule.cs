/*
 * Shows trainer appointments from the EmployeeSchedule table in a scheduler, with active trainers
 * as resources and each appointment's subject built from the joined member record. The constructor
 * builds the controls, points the adapter's four commands at the caller's connection, then loads
 * members, appointments and trainers and applies the company's opening hours. Every insert, change
 * or delete in the scheduler storage pushes the schedule table back through the adapter, and after
 * an insert the RowUpdated handler reads the new key on the same connection. Appointment editing
 * goes to FrmCustomEdit instead of the built-in dialog, and the bottom panel previews the schedule
 * in a chosen print style.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Printing;
using MISLib.Members;
using MISLib.Objects;
using Advantage.Data.Provider;

namespace Schedule
{
	public class FrmEmployeeSchedule : Form
	{
		private DevExpress.XtraScheduler.SchedulerControl Training;
		private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
		private Advantage.Data.Provider.AdsDataAdapter DaEmployeeSchedule;
		private Advantage.Data.Provider.AdsCommand adsDeleteCommand1;
		private Advantage.Data.Provider.AdsCommand adsInsertCommand1;
		private Advantage.Data.Provider.AdsCommand adsSelectCommand1;
		private Advantage.Data.Provider.AdsCommand adsUpdateCommand1;
        private DevExpress.XtraEditors.SimpleButton btnPreview;
        private Panel panel1;
		private DevExpress.XtraEditors.ComboBoxEdit cmbPrintStyles;
        private DevExpress.XtraScheduler.DateNavigator dateNavigator1;
        private Panel panel2;
		private DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl resourcesCheckedListBoxControl1;
		private DevExpress.XtraEditors.CheckEdit chkShowAll;

		/// <summary>
		/// A value above -1 limits appointments to this member unless Show All is checked.
		/// </summary>
		private int _memId;
		/// <summary>
		/// A value above -1 limits the resource list to the single trainer whose EmployeesID
		/// matches.
		/// </summary>
		private int _empId;
		/// <summary>
		/// Bound to the storage's appointments and passed to the adapter's Update; _FillSchedule
		/// replaces it on each refill.
		/// </summary>
		private DataTable _schedule;
		private DataTable _employees;
		private List<Member> _members;
		private AdsConnection _conn;

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The storage's deleted, inserted and changed events all go to one handler, so each edit
		/// is saved at once. Appointment ResourceId maps to Emp_Id while resource Id maps to
		/// EmployeesID, so Emp_Id in the schedule holds EmployeesID values.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();

            #region INIT
			DevExpress.XtraScheduler.Printing.DailyPrintStyle dailyPrintStyle1 = new DevExpress.XtraScheduler.Printing.DailyPrintStyle();
			DevExpress.XtraScheduler.Printing.WeeklyPrintStyle weeklyPrintStyle1 = new DevExpress.XtraScheduler.Printing.WeeklyPrintStyle();
			DevExpress.XtraScheduler.Printing.MonthlyPrintStyle monthlyPrintStyle1 = new DevExpress.XtraScheduler.Printing.MonthlyPrintStyle();
			DevExpress.XtraScheduler.Printing.TriFoldPrintStyle triFoldPrintStyle1 = new DevExpress.XtraScheduler.Printing.TriFoldPrintStyle();
			DevExpress.XtraScheduler.Printing.CalendarDetailsPrintStyle calendarDetailsPrintStyle1 = new DevExpress.XtraScheduler.Printing.CalendarDetailsPrintStyle();
			DevExpress.XtraScheduler.Printing.MemoPrintStyle memoPrintStyle1 = new DevExpress.XtraScheduler.Printing.MemoPrintStyle();
			DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
			DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEmployeeSchedule));
            #endregion

			Training = new DevExpress.XtraScheduler.SchedulerControl();
			schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
			DaEmployeeSchedule = new Advantage.Data.Provider.AdsDataAdapter();
			adsDeleteCommand1 = new Advantage.Data.Provider.AdsCommand();
			adsInsertCommand1 = new Advantage.Data.Provider.AdsCommand();
			adsSelectCommand1 = new Advantage.Data.Provider.AdsCommand();
			adsUpdateCommand1 = new Advantage.Data.Provider.AdsCommand();
            btnPreview = new DevExpress.XtraEditors.SimpleButton();
            panel1 = new Panel();
			chkShowAll = new DevExpress.XtraEditors.CheckEdit();
			cmbPrintStyles = new DevExpress.XtraEditors.ComboBoxEdit();
            dateNavigator1 = new DevExpress.XtraScheduler.DateNavigator();
            panel2 = new Panel();
			resourcesCheckedListBoxControl1 = new DevExpress.XtraScheduler.UI.ResourcesCheckedListBoxControl();

			((System.ComponentModel.ISupportInitialize)(Training)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(schedulerStorage1)).BeginInit();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(chkShowAll.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cmbPrintStyles.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateNavigator1)).BeginInit();
            panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(resourcesCheckedListBoxControl1)).BeginInit();
			this.SuspendLayout();
			
			// 
			// schedulerControl1
			// 
			this.Training.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Training.GroupType = DevExpress.XtraScheduler.SchedulerGroupType.Resource;
			this.Training.Location = new System.Drawing.Point(0, 0);
			this.Training.Name = "Training";
			this.Training.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
			this.Training.OptionsPrint.PrintStyle = DevExpress.XtraScheduler.Printing.SchedulerPrintStyleKind.WeeklyStyle;
			this.Training.OptionsView.ResourceHeaders.Height = 75;
			this.Training.OptionsView.ResourceHeaders.ImageAlign = DevExpress.XtraScheduler.HeaderImageAlign.Default;
			this.Training.OptionsView.ResourceHeaders.ImageSize = new System.Drawing.Size(150, 50);
			this.Training.OptionsView.ResourceHeaders.ImageSizeMode = DevExpress.XtraScheduler.HeaderImageSizeMode.StretchImage;
			dailyPrintStyle1.AppointmentFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dailyPrintStyle1.CalendarHeaderVisible = false;
			dailyPrintStyle1.HeadingsFont = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dailyPrintStyle1.ResourceOptions.ResourcesKind = DevExpress.XtraScheduler.Printing.ResourcesKind.AllResources;
			weeklyPrintStyle1.AppointmentFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			weeklyPrintStyle1.CalendarHeaderVisible = false;
			weeklyPrintStyle1.HeadingsFont = new Font("Tahoma", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			weeklyPrintStyle1.ResourceOptions.ResourcesKind = DevExpress.XtraScheduler.Printing.ResourcesKind.AllResources;
			monthlyPrintStyle1.AppointmentFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			monthlyPrintStyle1.CalendarHeaderVisible = false;
			monthlyPrintStyle1.ResourceOptions.ResourcesKind = DevExpress.XtraScheduler.Printing.ResourcesKind.AllResources;
			triFoldPrintStyle1.CalendarHeaderVisible = false;
			triFoldPrintStyle1.ResourceOptions.ResourcesKind = DevExpress.XtraScheduler.Printing.ResourcesKind.AllResources;
			memoPrintStyle1.AppointmentFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Training.PrintStyles.AddRange(new DevExpress.XtraScheduler.Printing.SchedulerPrintStyle[] {
			dailyPrintStyle1,
            weeklyPrintStyle1,
			monthlyPrintStyle1,
			triFoldPrintStyle1,
			calendarDetailsPrintStyle1,
			memoPrintStyle1});
			this.Training.Size = new System.Drawing.Size(514, 415);
			this.Training.Start = new System.DateTime(2008, 1, 10, 0, 0, 0, 0);
			this.Training.Storage = this.schedulerStorage1;
			this.Training.TabIndex = 0;
			this.Training.Text = "schedulerControl1";
			this.Training.Views.DayView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
			this.Training.Views.DayView.TimeRulers.Add(timeRuler1);
			this.Training.Views.MonthView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
			this.Training.Views.TimelineView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
			this.Training.Views.WeekView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
			this.Training.Views.WeekView.ResourcesPerPage = 3;
			this.Training.Views.WorkWeekView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
			this.Training.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
			this.Training.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(Training_EditAppointmentFormShowing);

			// 
			// schedulerStorage1
			// 
			this.schedulerStorage1.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Mem_Id", "Mem_Id"));
			this.schedulerStorage1.Appointments.Mappings.AllDay = "AllDay";
			this.schedulerStorage1.Appointments.Mappings.Description = "Description";
			this.schedulerStorage1.Appointments.Mappings.End = "EndTime";
			this.schedulerStorage1.Appointments.Mappings.Label = "Label";
			this.schedulerStorage1.Appointments.Mappings.Location = "Location";
			this.schedulerStorage1.Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
			this.schedulerStorage1.Appointments.Mappings.ReminderInfo = "ReminderInfo";
			this.schedulerStorage1.Appointments.Mappings.ResourceId = "Emp_Id";
			this.schedulerStorage1.Appointments.Mappings.Start = "StartTime";
			this.schedulerStorage1.Appointments.Mappings.Status = "Status";
			this.schedulerStorage1.Appointments.Mappings.Subject = "Subject";
			this.schedulerStorage1.Appointments.Mappings.Type = "Type";
			this.schedulerStorage1.Resources.Mappings.Caption = "EmployeeName";
			this.schedulerStorage1.Resources.Mappings.Id = "EmployeesID";
			this.schedulerStorage1.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(schedulerStorage1_AppointmentsInserted);
			this.schedulerStorage1.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(schedulerStorage1_AppointmentsInserted);
			this.schedulerStorage1.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(schedulerStorage1_AppointmentsInserted);
			// 
			// DaEmployeeSchedule
			// 
			this.DaEmployeeSchedule.DeleteCommand = this.adsDeleteCommand1;
			this.DaEmployeeSchedule.InsertCommand = this.adsInsertCommand1;
			this.DaEmployeeSchedule.SelectCommand = this.adsSelectCommand1;
			this.DaEmployeeSchedule.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "EmployeeSchedule", new System.Data.Common.DataColumnMapping[] {
                new System.Data.Common.DataColumnMapping("EmployeeScheduleId", "EmployeeScheduleId"),
                new System.Data.Common.DataColumnMapping("Emp_Id", "Emp_Id"),
                new System.Data.Common.DataColumnMapping("Mem_Id", "Mem_Id"),
                new System.Data.Common.DataColumnMapping("AllDay", "AllDay"),
                new System.Data.Common.DataColumnMapping("Description", "Description"),
                new System.Data.Common.DataColumnMapping("EndTime", "EndTime"),
                new System.Data.Common.DataColumnMapping("Label", "Label"),
                new System.Data.Common.DataColumnMapping("Location", "Location"),
                new System.Data.Common.DataColumnMapping("RecurrenceInfo", "RecurrenceInfo"),
                new System.Data.Common.DataColumnMapping("ReminderInfo", "ReminderInfo"),
                new System.Data.Common.DataColumnMapping("StartTime", "StartTime"),
                new System.Data.Common.DataColumnMapping("Status", "Status"),
                new System.Data.Common.DataColumnMapping("Type", "Type")})});
			this.DaEmployeeSchedule.UpdateCommand = this.adsUpdateCommand1;
			this.DaEmployeeSchedule.RowUpdated += new Advantage.Data.Provider.AdsRowUpdatedEventHandler(this.DaEmployeeSchedule_RowUpdated);
			// 
			// adsDeleteCommand1
			// 
			this.adsDeleteCommand1.CommandText = "DELETE FROM [EmployeeSchedule] WHERE ([EmployeeScheduleId] = :p1)";
			this.adsDeleteCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeScheduleId", System.Data.DataRowVersion.Original, null));

			this.adsInsertCommand1.CommandText = resources.GetString("adsInsertCommand1.CommandText");
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Emp_Id", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_Id", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Boolean, 1, "AllDay"));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 2147483640, "Description"));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EndTime", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Label", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 50, "Location"));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 2147483640, "RecurrenceInfo"));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2147483640, "ReminderInfo"));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Status", System.Data.DataRowVersion.Current, null));
			this.adsInsertCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Type", System.Data.DataRowVersion.Current, null));
			// 
			// adsSelectCommand1
			// 
			this.adsSelectCommand1.CommandText = "Select *  From EmployeeSchedule";
			// 
			// adsUpdateCommand1
			// 
			this.adsUpdateCommand1.CommandText = resources.GetString("adsUpdateCommand1.CommandText");
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p1", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Emp_Id", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p2", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Mem_Id", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p3", System.Data.DbType.Boolean, 1, "AllDay"));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p4", System.Data.DbType.String, 2147483640, "Description"));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p5", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "EndTime", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p6", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Label", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p7", System.Data.DbType.String, 50, "Location"));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p8", System.Data.DbType.String, 2147483640, "RecurrenceInfo"));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p9", System.Data.DbType.String, 2147483640, "ReminderInfo"));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p10", System.Data.DbType.DateTime, 8, System.Data.ParameterDirection.Input, true, ((byte)(23)), ((byte)(3)), "StartTime", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p11", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Status", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p12", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "Type", System.Data.DataRowVersion.Current, null));
			this.adsUpdateCommand1.Parameters.Add(new Advantage.Data.Provider.AdsParameter("p13", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, true, ((byte)(10)), ((byte)(0)), "EmployeeScheduleId", System.Data.DataRowVersion.Original, null));
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(3, 3);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(76, 26);
			this.btnPreview.TabIndex = 3;
			this.btnPreview.Text = "Preview";
			this.btnPreview.Click += new EventHandler(btnPreview_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(chkShowAll);
			this.panel1.Controls.Add(this.cmbPrintStyles);
			this.panel1.Controls.Add(this.btnPreview);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 415);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(514, 35);
			this.panel1.TabIndex = 4;
			// 
			// chkShowAll
			// 
			this.chkShowAll.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.chkShowAll.Location = new Point(433, 8);
			this.chkShowAll.Name = "chkShowAll";
			this.chkShowAll.Properties.Caption = "Show All";
			this.chkShowAll.Size = new Size(75, 19);
			this.chkShowAll.TabIndex = 5;
			this.chkShowAll.Visible = false;
			this.chkShowAll.CheckedChanged += new EventHandler(this.chkShowAll_CheckedChanged);
			// 
			// cmbPrintStyles
			// 
			this.cmbPrintStyles.Location = new System.Drawing.Point(85, 6);
			this.cmbPrintStyles.Name = "cmbPrintStyles";
			this.cmbPrintStyles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbPrintStyles.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbPrintStyles.Size = new System.Drawing.Size(146, 20);
			this.cmbPrintStyles.TabIndex = 4;
            // 
            // dateNavigator1
            // 
            this.dateNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateNavigator1.Location = new System.Drawing.Point(0, 152);
            this.dateNavigator1.Name = "dateNavigator1";
            this.dateNavigator1.SchedulerControl = this.Training;
            this.dateNavigator1.Size = new System.Drawing.Size(200, 298);
            this.dateNavigator1.TabIndex = 5;
            this.dateNavigator1.View = DevExpress.XtraEditors.Controls.DateEditCalendarViewType.MonthInfo;
			// 
			// panel2
			// 
			panel2.Controls.Add(dateNavigator1);
			panel2.Controls.Add(resourcesCheckedListBoxControl1);
			panel2.Dock = System.Windows.Forms.DockStyle.Right;
			panel2.Location = new System.Drawing.Point(514, 0);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(200, 450);
			panel2.TabIndex = 7;
			// 
			// resourcesCheckedListBoxControl1
			// 
			resourcesCheckedListBoxControl1.CheckOnClick = true;
			resourcesCheckedListBoxControl1.Dock = System.Windows.Forms.DockStyle.Top;
			resourcesCheckedListBoxControl1.Location = new System.Drawing.Point(0, 0);
			resourcesCheckedListBoxControl1.Name = "resourcesCheckedListBoxControl1";
			resourcesCheckedListBoxControl1.SchedulerControl = this.Training;
			resourcesCheckedListBoxControl1.Size = new System.Drawing.Size(200, 152);
			resourcesCheckedListBoxControl1.TabIndex = 7;
			// 
			// FrmEmployeeSchedule
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 450);
            this.Controls.Add(this.Training);
			this.Controls.Add(this.panel1);
			this.Controls.Add( panel2 );
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmEmployeeSchedule";
			this.Text = "Employee Training Schedule";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			((System.ComponentModel.ISupportInitialize)(this.Training)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkShowAll.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPrintStyles.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateNavigator1)).EndInit();
			panel2.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.resourcesCheckedListBoxControl1)).EndInit();
			this.ResumeLayout(false);

		}
        private System.ComponentModel.IContainer components = null;
		#region Public Interface

        /// <summary>
        /// InitializeComponent must run before the commands get their connection, and _memId and
        /// _empId must be set before the loads, because the filters read them.
        /// </summary>
        public FrmEmployeeSchedule( AdsConnection connection, DataSet DSMain, int memId, int empId )
		{
			DataLayer dl = new DataLayer( connection.ConnectionString );
			this.InitializeComponent();
            
            this._memId = memId;
            this._empId = empId;
            this._conn  = connection;

            // All four commands share the caller's connection, which the RowUpdated handler also
            // needs, because LASTAUTOINC(CONNECTION) reports only inserts made on that same
            // connection.
            this.DaEmployeeSchedule.SelectCommand.Connection = this._conn;
            this.DaEmployeeSchedule.UpdateCommand.Connection = this._conn;
            this.DaEmployeeSchedule.InsertCommand.Connection = this._conn;
            this.DaEmployeeSchedule.DeleteCommand.Connection = this._conn;

			this._members = dl.GetMembers();
            this._FillSchedule();
            this._employees = this._GetEmployees();
			this.schedulerStorage1.Resources.DataSource = this._employees;
            this._FillPrintStyles();
            // Expects a Company table with at least one row, because Rows[0] is read outside the
            // try block.
            if ( (DSMain.Tables["Company"].Rows[0]["TimeOpen"] != DBNull.Value) &&
                 (DSMain.Tables["Company"].Rows[0]["TimeClose"] != DBNull.Value) )
            {
                // If a value fails to convert, the empty catch keeps whatever was already assigned
                // and default hours for the rest. For example, a TimeOpen of 08:00 on any date
                // gives a work start of 08:00.
                try
                {
                    this.Training.WorkWeekView.WorkTime.Start = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeOpen"] ).TimeOfDay;
                    this.Training.WorkWeekView.WorkTime.End   = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeClose"] ).TimeOfDay;
                    this.Training.DayView.WorkTime.Start = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeOpen"] ).TimeOfDay;
                    this.Training.DayView.WorkTime.End   = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeClose"] ).TimeOfDay;

                    DailyPrintStyle dps = (DailyPrintStyle)this.Training.PrintStyles[SchedulerPrintStyleKind.DailyStyle];
                    
                    dps.PrintTime.Start = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeOpen"] ).TimeOfDay;
                    dps.PrintTime.End   = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeClose"] ).TimeOfDay;
                }
                catch { }
            }

            // The Show All box is shown only when the form opened with a member filter.
            this.chkShowAll.Visible = this.InMemberView;

            // Replaces the fixed start date set in InitializeComponent with today.
            this.Training.Start = System.DateTime.Now.Date;
		}

		private bool InMemberView
		{
			get 
			{ 
				// For example, with _memId 5 this is true until Show All is checked, and false
				// again when it is.
				return ( this._memId > -1 ) && !this.chkShowAll.Checked;
			}
		}

		private bool InEmployeeView
		{
			get { return this._empId > -1; }
		}

		private void _FillSchedule()
		{
			this._schedule = this._GetEmployeeScheduleRecord();
			this.schedulerStorage1.Appointments.DataSource = this._schedule;
		}

		private DataTable _GetEmployees()
		{
			StringBuilder sb            = new StringBuilder();
			DataTable dt                = new DataTable();
			AdsCommand cmd              = new AdsCommand();
			AdsDataReader dr            = null;

			try
			{
				cmd.Connection = this._conn;
				// Builds the resource caption as "(" + Emp_ID + ") " + first + " " + last, with a
				// null name part becoming empty text. Only trainers whose title is TRAINER and
				// whose status is ACTIVE are listed.
				sb.AppendLine( "Select EmployeesID,Emp_ID,FirstName,LastName," );
				sb.AppendLine( "'(' + RTRIM(CAST(Emp_ID AS SQL_CHAR)) + ') ' + ISNULL(RTRIM(FirstName), '') + ' ' + ISNULL(RTRIM(LastName), '') AS EmployeeName" );
				sb.AppendLine( "From Employees Where Title = 'TRAINER' And Status = 'ACTIVE'" );
				if ( this.InEmployeeView )
				{
					sb.AppendLine( "And EmployeesId = :empId" );
					cmd.Parameters.Add( new AdsParameter( "empId", this._empId ) );
				}
				sb.AppendLine( "Order By FirstName;" );
				cmd.CommandText = sb.ToString();
				dr              = cmd.ExecuteReader();
				dt.Load( dr );
			}
			finally
			{
				// The reader is closed and disposed only if it is still open.
				if ( dr != null )
				{
					if( !dr.IsClosed )
					{
						dr.Close();
						dr.Dispose();
					}
				}
			}
			return dt;
		}

		private DataTable _GetEmployeeScheduleRecord()
		{
			StringBuilder sb       = new StringBuilder();
			DataTable dt           = new DataTable();
            AdsDataReader dr       = null;

			try
			{
				// Subject is computed from the member join and is not among the insert or update
				// parameters. Because of the inner join, schedule rows with no matching member are
				// not loaded.
				sb.AppendLine( "Select EmployeeScheduleId,Emp_Id,es.Mem_Id,AllDay,Location,Description," );
				sb.AppendLine( "EndTime,Label,RecurrenceInfo,ReminderInfo,es.StartTime,es.Status,Type," );
				sb.AppendLine( "'(' + RTRIM(cast(m.MEM_ID_USER AS sql_char)) + ') ' + ISNULL(RTRIM(m.FirstName), '') + ' ' + ISNULL(RTRIM(m.LastName), '') AS Subject" );
				sb.AppendLine( "From EmployeeSchedule es Inner Join Members m on es.Mem_Id = m.Mem_Id" );
				// The select command is reused on every refill, so old parameters are cleared.
				// Otherwise a memId parameter from an earlier call would remain after Show All is
				// checked.
				this.DaEmployeeSchedule.SelectCommand.Parameters.Clear();
				if ( this.InMemberView )
				{
					sb.AppendLine( "Where es.Mem_Id = :memId" );
					this.DaEmployeeSchedule.SelectCommand.Parameters.Add( new AdsParameter( "memId", this._memId ) );
				}
				this.DaEmployeeSchedule.SelectCommand.CommandText = sb.ToString();
				dr = this.DaEmployeeSchedule.SelectCommand.ExecuteReader();
				dt.Load( dr );
			}
			finally
			{
				if ( dr != null )
				{
					if( !dr.IsClosed )
					{
						dr.Close();
						dr.Dispose();
					}
				}
			}
			return dt;
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Update sends every pending row change in _schedule, not only the rows named in the
		/// event.
		/// </summary>
		private void schedulerStorage1_AppointmentsInserted(object sender, DevExpress.XtraScheduler.PersistentObjectsEventArgs e)
		{
			this.DaEmployeeSchedule.Update( this._schedule );
		}

		private void DaEmployeeSchedule_RowUpdated(object sender, Advantage.Data.Provider.AdsRowUpdatedEventArgs e)
		{
			// Only inserts need the generated key. AcceptChanges then marks the row unchanged, so
			// the key assignment is not sent as a pending update.
			if (e.StatementType == StatementType.Insert)
			{
				object id         = null;
				AdsCommand cmd    = new AdsCommand( "Select LASTAUTOINC(CONNECTION) From System.Iota", this._conn );
				try
				{
					id = cmd.ExecuteScalar();
					e.Row["EmployeeScheduleId"] = Convert.ToInt32(id);
					e.Row.AcceptChanges();
				}
				finally
				{
					id = null;
					cmd.Dispose();
				}
			}
		}

        private void Training_EditAppointmentFormShowing(object sender, DevExpress.XtraScheduler.AppointmentFormEventArgs e)
        {
            Appointment apt = e.Appointment;
            // A new recurring appointment opens straight into the recurrence editor.
            bool openRecurrenceForm = apt.IsRecurring && schedulerStorage1.Appointments.IsNewAppointment(apt);
            FrmCustomEdit form = new FrmCustomEdit( this._members, this._employees, this.Training, apt, openRecurrenceForm, this._memId, this._empId, this._conn );
            e.DialogResult = form.ShowDialog();
            this.Training.Refresh();
            // Handled suppresses the built-in appointment dialog.
            e.Handled = true;
        }
       
        #endregion

		#region Printing
		/// <summary>
		/// Offers four of the six registered styles and defaults to weekly, matching the designer
		/// setting.
		/// </summary>
		private void _FillPrintStyles()
		{
			this.cmbPrintStyles.Properties.Items.Clear();
			this.cmbPrintStyles.Properties.Items.Add(SchedulerPrintStyleKind.DailyStyle);
			this.cmbPrintStyles.Properties.Items.Add(SchedulerPrintStyleKind.WeeklyStyle);
			this.cmbPrintStyles.Properties.Items.Add(SchedulerPrintStyleKind.MonthlyStyle);
			this.cmbPrintStyles.Properties.Items.Add(SchedulerPrintStyleKind.MemoStyle);
			this.cmbPrintStyles.SelectedItem = SchedulerPrintStyleKind.WeeklyStyle;
		}

		private void btnPreview_Click( object sender, EventArgs e)
		{
			DevExpress.XtraPrinting.PrintableComponentLink link = new DevExpress.XtraPrinting.PrintableComponentLink( new DevExpress.XtraPrinting.PrintingSystem() );

			// The editor disables typing, so SelectedItem is always one of the listed style kinds.
			this.Training.OptionsPrint.PrintStyle = (DevExpress.XtraScheduler.Printing.SchedulerPrintStyleKind)this.cmbPrintStyles.SelectedItem;
			if ( this.Training.OptionsPrint.PrintStyle == SchedulerPrintStyleKind.MemoStyle )
			{
				// Memo style prints selected appointments, so every appointment in the first
				// visible interval is selected first.
				AppointmentBaseCollection visibleApts = this.schedulerStorage1.GetAppointments( this.Training.ActiveView.GetVisibleIntervals()[0] );
				foreach ( Appointment apt in visibleApts )
				{
					this.Training.ActiveView.AddAppointmentSelection( apt );
				}
			}
			link.Component = this.Training;
			// Monthly pages print in landscape and all other styles in portrait.
			if ( this.Training.OptionsPrint.PrintStyle == SchedulerPrintStyleKind.MonthlyStyle )
				link.Landscape = true;
			else
				link.Landscape = false;
			link.ShowPreview();
		}
		#endregion

		/// <summary>
		/// Refills appointments so InMemberView's new value takes effect.
		/// </summary>
		private void chkShowAll_CheckedChanged( object sender, EventArgs e)
		{
			this._FillSchedule();
		}
	}
}
