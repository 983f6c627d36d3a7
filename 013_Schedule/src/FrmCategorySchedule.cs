/*
 * Shows the rows of the CategorySchedule table in DSMain as appointments on a scheduler that has
 * all seven days as work days, and saves every insert, change or delete straight back through the
 * CategorySchedule adapter. The constructor binds the storage to a DataView of that table, loads
 * resources from a DataLayer and sets the work hours from the first Company row. Double-clicking
 * or adding an appointment opens FrmTimeSchedule in place of the built-in editor, and the chosen
 * values are copied onto the appointment. The changing handler rebuilds the display text from the
 * stored employee and membership columns.
 */
#region lib imports
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using MISLib;
using MISLib.Utilities;

using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;

using Advantage.Data.Provider;

using Global;

#endregion // lib imports

namespace Schedule
{
	public class FrmCategorySchedule : System.Windows.Forms.Form
	{
		private AdsConnection MAINCONNECTION = null;
		private DataView ViewSchedules = null;

		private DataSet DSMain = null;
		private AdsDataAdapter DAMembershipsHeader = null;
		private AdsDataAdapter DACategorySchedule = null;
		/// <summary>
		/// Resource id given to every appointment saved through the edit dialog, whatever resource
		/// cell was clicked.
		/// </summary>
		const int _RESOURCE_ID = 1;

		private DevExpress.XtraScheduler.SchedulerStorage ScheduleStorage;
		private DevExpress.XtraScheduler.SchedulerControl ScheduleCategories;

		private System.ComponentModel.IContainer components;

		public FrmCategorySchedule( AdsConnection mainconnection, DataSet dsmain, AdsDataAdapter damembershipsheader, AdsDataAdapter dacategoryschedule )
		{
			InitializeComponent();

			this.DSMain = dsmain;
			this.DAMembershipsHeader = damembershipsheader;
			this.DACategorySchedule = dacategoryschedule;
			MAINCONNECTION = mainconnection;
            
			ScheduleCategories.WorkDays.BeginUpdate();
			ScheduleCategories.WorkDays.Clear();
			// With all seven days marked as work days, the work-week view shows the whole week.
			ScheduleCategories.WorkDays.Add( WeekDays.AllWeekDays );
			ScheduleCategories.WorkDays.EndUpdate();

			// The storage reads and writes rows through this view, so scheduler edits land in
			// DSMain's CategorySchedule table, which the storage event handlers then save.
			ViewSchedules = new DataView( DSMain.Tables["CategorySchedule"] );
			ScheduleStorage.Appointments.DataSource = ViewSchedules;

            DataLayer ImpDataLayer = new DataLayer( MAINCONNECTION.ConnectionString );
            ScheduleStorage.Resources.DataSource = ImpDataLayer.GetScheduleResources();
			
            try
            {
                TimeSpan tsWorkTimeStart;
                TimeSpan tsWorkTimeEnd;

                // If either time is null, both fall back to 8:00 to 17:00; a Company table with no
                // rows throws here and the catch below skips the rest of the block.
                if( DSMain.Tables["Company"].Rows[0]["TimeOpen"] == DBNull.Value || DSMain.Tables["Company"].Rows[0]["TimeClose"] == DBNull.Value )
                {

                    // The invariant culture makes the fixed string parse the same way on any
                    // machine culture.
                    tsWorkTimeStart = Convert.ToDateTime( "02/13/1978 8:00 AM", CultureInfo.InvariantCulture ).TimeOfDay;
                    tsWorkTimeEnd = Convert.ToDateTime( "02/13/1978 5:00 PM", CultureInfo.InvariantCulture ).TimeOfDay;
                }
                else
                {
                    tsWorkTimeStart = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeOpen"] ).TimeOfDay;
                    tsWorkTimeEnd = Convert.ToDateTime( DSMain.Tables["Company"].Rows[0]["TimeClose"] ).TimeOfDay;
                }

                ScheduleCategories.WorkWeekView.WorkTime.Start = tsWorkTimeStart;
                ScheduleCategories.WorkWeekView.WorkTime.End = tsWorkTimeEnd;

                // Runs only when the times were read without error, since an exception jumps past
                // this line.
                ScheduleCategories.Start = Convert.ToDateTime( "02/13/1978", CultureInfo.InvariantCulture );
            }
            catch
            {
            }
		}


        #region Dispose and Dispost Class Event Handlers

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		/// <summary>
		/// Maps the appointment columns (StartTime, EndTime, Subject, Desc, CategoryID plus six
		/// custom fields) and turns off copying, dragging between resources and in-place editing,
		/// so appointments change only by moving, resizing or the dialog.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCategorySchedule));
            this.ScheduleStorage = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.ScheduleCategories = new DevExpress.XtraScheduler.SchedulerControl();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleStorage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleCategories)).BeginInit();
            this.SuspendLayout();
            // 
            // ScheduleStorage
            // 
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("TimeDesc", "TimeDesc"));
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("EmpId", "EmpId"));
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("WalkInRate", "WalkInRate"));
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("Memberships", "Memberships"));
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("EmployeeName", "EmployeeName"));
            this.ScheduleStorage.Appointments.CustomFieldMappings.Add(new DevExpress.XtraScheduler.AppointmentCustomFieldMapping("CreditDeduction", "CreditDeduction"));
            this.ScheduleStorage.Appointments.Mappings.Description = "Desc";
            this.ScheduleStorage.Appointments.Mappings.End = "EndTime";
            this.ScheduleStorage.Appointments.Mappings.ResourceId = "CategoryID";
            this.ScheduleStorage.Appointments.Mappings.Start = "StartTime";
            this.ScheduleStorage.Appointments.Mappings.Subject = "Subject";
            this.ScheduleStorage.Resources.Mappings.Id = "Id";
            this.ScheduleStorage.AppointmentsDeleted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.ScheduleStorage_AppointmentsDeleted);
            this.ScheduleStorage.AppointmentChanging += new DevExpress.XtraScheduler.PersistentObjectCancelEventHandler(this.ScheduleStorage_AppointmentChanging);
            this.ScheduleStorage.AppointmentsInserted += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.ScheduleStorage_AppointmentsInserted);
            this.ScheduleStorage.AppointmentsChanged += new DevExpress.XtraScheduler.PersistentObjectsEventHandler(this.ScheduleStorage_AppointmentsChanged);
            // 
            // ScheduleCategories
            // 
            this.ScheduleCategories.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.WorkWeek;
            this.ScheduleCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScheduleCategories.Location = new System.Drawing.Point(0, 0);
            this.ScheduleCategories.LookAndFeel.SkinName = "Money Twins";
            this.ScheduleCategories.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            this.ScheduleCategories.LookAndFeel.UseDefaultLookAndFeel = false;
            this.ScheduleCategories.LookAndFeel.UseWindowsXPTheme = true;
            this.ScheduleCategories.Name = "ScheduleCategories";
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentCopy = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowAppointmentDragBetweenResources = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            this.ScheduleCategories.Size = new System.Drawing.Size(831, 515);
            this.ScheduleCategories.Start = new System.DateTime(2006, 7, 17, 0, 0, 0, 0);
            this.ScheduleCategories.Storage = this.ScheduleStorage;
            this.ScheduleCategories.TabIndex = 2;
            this.ScheduleCategories.Views.DayView.TimeScale = System.TimeSpan.Parse("00:15:00");
            this.ScheduleCategories.Views.WorkWeekView.ShowAllDayArea = false;
            this.ScheduleCategories.Views.WorkWeekView.ShowWorkTimeOnly = true;
            this.ScheduleCategories.Views.WorkWeekView.TimeRulers.Add(timeRuler1);
            this.ScheduleCategories.Views.WorkWeekView.TimeScale = System.TimeSpan.Parse("00:15:00");
            this.ScheduleCategories.Views.WorkWeekView.VisibleTime.End = System.TimeSpan.Parse("18:00:00");
            this.ScheduleCategories.Views.WorkWeekView.VisibleTime.Start = System.TimeSpan.Parse("09:00:00");
            this.ScheduleCategories.CustomDrawDayHeader += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.SchedCategories_CustomDrawDayHeader);
            this.ScheduleCategories.PreparePopupMenu += new DevExpress.XtraScheduler.PreparePopupMenuEventHandler(this.ScheduleCategories_PreparePopupMenu);
            this.ScheduleCategories.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.ScheduleCategories_EditAppointmentFormShowing);
            this.ScheduleCategories.CustomDrawAppointmentBackground += new DevExpress.XtraScheduler.CustomDrawObjectEventHandler(this.ScheduleCategories_CustomDrawAppointmentBackground);
            // 
            // FrmCategorySchedule
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(831, 515);
            this.Controls.Add(this.ScheduleCategories);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCategorySchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Membership Schedule";
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleStorage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScheduleCategories)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
		private void SchedCategories_CustomDrawDayHeader( object sender, CustomDrawObjectEventArgs e )
		{

			DayHeader dayHeader = e.ObjectInfo as DayHeader;
			DateTime headerDate = dayHeader.Interval.Start;
			// Inflating by zero yields a plain copy of the bounds.
			Rectangle r = Rectangle.Inflate( e.Bounds, 0, 0 );

			// Fill gradient rowHeader.
			e.Cache.FillRectangle( new LinearGradientBrush( e.Bounds, dayHeader.Appearance.HeaderCaption.BackColor, dayHeader.Appearance.HeaderCaption.BackColor2, LinearGradientMode.Vertical ), r);
			// Only the weekday name is drawn, so the header shows no date; Handled stops the
			// default header from being drawn over it.
			e.Cache.DrawString( headerDate.DayOfWeek.ToString(), dayHeader.Appearance.HeaderCaption.Font, new SolidBrush( Color.Black ), r, dayHeader.Appearance.HeaderCaption.GetStringFormat() );
			e.Handled = true;
		}

		private void ScheduleCategories_PreparePopupMenu( object sender, DevExpress.XtraScheduler.PreparePopupMenuEventArgs e )
		{
			if( e.Menu.Id == SchedulerMenuItemId.AppointmentMenu )
			{
				e.Menu.RemoveMenuItem( SchedulerMenuItemId.LabelSubMenu );
				e.Menu.RemoveMenuItem( SchedulerMenuItemId.StatusSubMenu );
			}
			else if( e.Menu.Id == SchedulerMenuItemId.DefaultMenu ) // there's no appointment or group cell under the cursor.
			{
				e.Menu.RemoveMenuItem( SchedulerMenuItemId.NewRecurringAppointment );
				e.Menu.RemoveMenuItem( SchedulerMenuItemId.NewRecurringEvent );
				e.Menu.RemoveMenuItem( SchedulerMenuItemId.GotoToday );

				// The lookup may return null when the item is absent, hence the check before
				// renaming; the ampersand makes A the menu shortcut key.
				DevExpress.XtraScheduler.SchedulerMenuItem menuItem1 = e.Menu.GetMenuItemById( SchedulerMenuItemId.NewAppointment );

				if( menuItem1 != null )
					menuItem1.Caption = "&Add Category Time";

				e.Menu.RemoveMenuItem( SchedulerMenuItemId.NewAllDayEvent );
				e.Menu.RemoveMenuItem( SchedulerMenuItemId.GotoDate );
				e.Menu.RemoveMenuItem( SchedulerMenuItemId.SwitchViewMenu );

			}
		}



		private  void ScheduleStorage_AppointmentsChanged( object sender, DevExpress.XtraScheduler.PersistentObjectsEventArgs e )
		{
			// Writes all pending CategorySchedule rows to the database; AcceptChanges then marks
			// rows in every table of DSMain as unchanged, not only this one.
			this.DACategorySchedule.Update( DSMain, "CategorySchedule" );
			DSMain.AcceptChanges();
        }

		private void CmbCategory_EditValueChanged( object sender, System.EventArgs e )
		{
		}

		private void ScheduleCategories_EditAppointmentFormShowing( object sender, DevExpress.XtraScheduler.AppointmentFormEventArgs e )
		{
			// A new appointment has no data row yet, which is why memberscheduleid falls back to
			// -1 below.
			DataRowView appointmentRow = (DataRowView) e.Appointment.GetRow( this.ScheduleStorage );

			double cmoney = MISLib.Utilities.Format.NCDbl(e.Appointment.CustomFields["WalkInRate"]);
			double credit = MISLib.Utilities.Format.NCDbl(e.Appointment.CustomFields["CreditDeduction"]);
			int empid = MISLib.Utilities.Format.NCInt(e.Appointment.CustomFields["EmpId"]);
			string desc = MISLib.Utilities.Format.NCStr(e.Appointment.Subject);
			bool NewAppt = this.ScheduleStorage.Appointments.IsNewAppointment(e.Appointment);
			int memberscheduleid;
			if(appointmentRow!=null)
				memberscheduleid  = MISLib.Utilities.Format.NCInt(appointmentRow["CategoryScheduleId"]);
			else
				memberscheduleid  = -1;


		  Global.FrmTimeSchedule frm = new Global.FrmTimeSchedule( DSMain, this.MAINCONNECTION.ConnectionString, "Schedule Info", e.Appointment.Start, e.Appointment.End, cmoney, empid, memberscheduleid, NewAppt, desc, credit );
				
			
			// On cancel the appointment is left as it was; Handled is still set, so the built-in
			// edit form never appears.
			if( frm.ShowDialog() == DialogResult.OK )
			{
				string memberships;
				if (frm.MembershipSchedules != null)
					memberships = frm.MembershipSchedules.ToString();
				else 
					memberships = string.Empty;

				e.Appointment.Subject = frm.Class;
				e.Appointment.ResourceId = _RESOURCE_ID;
				e.Appointment.Start = frm.StartDate;
				e.Appointment.End = frm.EndDate;
				e.Appointment.CustomFields["EmployeeName"] = frm.EmpName;
				e.Appointment.CustomFields["Memberships"] = memberships;
				e.Appointment.CustomFields["WalkInRate"] = frm.WalkInRate;
				e.Appointment.CustomFields["CreditDeduction"] = frm.CreditDeduction;
				e.Appointment.CustomFields["EmpId"] = frm.EmpId;
				// Arguments are newline, name, start and end, but only {1} and {2} are used: the
				// result is name, newline, start time, newline; the end time is not included.
				e.Appointment.CustomFields["TimeDesc"] = String.Format("{1}{0}{2}{0}", Environment.NewLine, frm.EmpName, e.Appointment.Start.ToLongTimeString(), e.Appointment.End.ToLongTimeString());
				// Gives name, a blank line, start, end on the next line, a blank line, then the
				// memberships text.
				e.Appointment.Description = String.Format("{1}{0}{0}{2}{0}{3}{0}{0}{4}", Environment.NewLine, frm.EmpName, e.Appointment.Start.ToLongTimeString(), e.Appointment.End.ToLongTimeString(), memberships);

                
				if(NewAppt)
				{
					// A new appointment must be added to the storage explicitly; that raises
					// AppointmentsInserted, which saves the row.
					this.ScheduleStorage.Appointments.Add(e.Appointment);
				}

				e.DialogResult = DialogResult.OK;
			}
			
			frm.Dispose();
			e.Handled = true;
			
		}


		private void ScheduleStorage_AppointmentsInserted( object sender, DevExpress.XtraScheduler.PersistentObjectsEventArgs e )
		{
			// Same save as for changes: the whole table is pushed, then the whole DataSet is
			// accepted.
			this.DACategorySchedule.Update( DSMain, "CategorySchedule" );
			DSMain.AcceptChanges();
		}

		private void ScheduleStorage_AppointmentsDeleted( object sender, DevExpress.XtraScheduler.PersistentObjectsEventArgs e )
		{
			this.DACategorySchedule.Update( DSMain, "CategorySchedule" );
			DSMain.AcceptChanges();
        }

		private void ScheduleCategories_CustomDrawAppointmentBackground( object sender, CustomDrawObjectEventArgs e )
		{
			e.Graphics.FillRectangle( e.Cache.GetSolidBrush( Color.Lime ), e.Bounds );
			e.Handled = true;
		}

		private void ScheduleStorage_AppointmentChanging( object sender, PersistentObjectCancelEventArgs e )
		{
			Appointment appointment = (Appointment)e.Object;
			// The row supplies the stored employee name and memberships; with no row both become
			// empty strings.
			DataRowView appointmentRow = (DataRowView) appointment.GetRow( ScheduleStorage );

			string memberships;
			string empname;
			if(appointmentRow!=null)
			{
				memberships = MISLib.Utilities.Format.NCStr(appointmentRow["Memberships"]);
				empname = MISLib.Utilities.Format.NCStr(appointmentRow["EmployeeName"]);
			}
			else 
			{
				memberships = string.Empty;
				empname = string.Empty;
			}

			appointment.Description = String.Format("{1}{0}{0}{2}{0}{3}{0}{0}{4}", Environment.NewLine, empname, appointment.Start.ToLongTimeString(), appointment.End.ToLongTimeString(), memberships);
			// Here {1} is the start time, so TimeDesc holds start and end on separate lines
			// without the employee name, unlike the text the dialog handler builds.
			appointment.CustomFields["TimeDesc"] = String.Format("{1}{0}{2}{0}", Environment.NewLine, appointment.Start.ToLongTimeString(), appointment.End.ToLongTimeString());


		}

	}
}
