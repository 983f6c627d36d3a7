/*
 * Edits one training session through an AppointmentController, which holds an editable copy of the
 * appointment. The constructor fills the member lookup from the Member list and the trainer lookup
 * from the employees table, then loads the controller's values into the editors. OK checks the
 * member, the trainer and the times, and runs an overlap query on the given connection. It then
 * writes the entries and any recurrence into the controller's copy, and applies them only if
 * something changed. Delete removes the session through the controller after the user confirms.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraScheduler;
using MISLib.Objects;
using MISLib.Utilities;
using Advantage.Data.Provider;

namespace Schedule
{
	/// <summary>
	/// Edits one training session of the trainers' schedule: the member, the trainer (the
	/// scheduler resource), the times, location, notes and an optional recurrence. The changes are
	/// made on the controller's copy and applied to the stored appointment only on OK, which
	/// saves them through the storage's events in FrmEmployeeSchedule.
	/// </summary>
	public class FrmCustomEdit : Form
	{
		/// <summary>
		/// Edits made here reach the stored appointment only through ApplyChanges or
		/// DeleteAppointment.
		/// </summary>
		private AppointmentController _controller;
		private AdsConnection _conn;
		/// <summary>
		/// Serves as the member lookup's source, and OK reads the subject text back from it by
		/// MemId.
		/// </summary>
		private DataTable _memberTable;
		private DataTable _employees;

		private Label lblMember;
		private DevExpress.XtraEditors.LookUpEdit cmbMember;
		private Label lblTrainer;
		private DevExpress.XtraEditors.LookUpEdit cmbTrainer;
		private Label lblStart;
		private DevExpress.XtraEditors.DateEdit dtStart;
		private DevExpress.XtraEditors.TimeEdit tmStart;
		private Label lblEnd;
		private DevExpress.XtraEditors.DateEdit dtEnd;
		private DevExpress.XtraEditors.TimeEdit tmEnd;
		private DevExpress.XtraEditors.CheckEdit chkAllDay;
		private Label lblLocation;
		private DevExpress.XtraEditors.TextEdit txtLocation;
		private Label lblDescription;
		private DevExpress.XtraEditors.MemoEdit memDescription;
		private DevExpress.XtraEditors.CheckEdit chkRecurring;
		private DevExpress.XtraEditors.GroupControl grpRecurrence;
		private Label lblRecurrenceType;
		private DevExpress.XtraEditors.ComboBoxEdit cmbRecurrenceType;
		private Label lblEvery;
		private DevExpress.XtraEditors.SpinEdit spnEvery;
		private Label lblOccurrences;
		private DevExpress.XtraEditors.SpinEdit spnOccurrences;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnDelete;
		private System.ComponentModel.IContainer components = null;

		#region Public Interface

		/// <summary>
		/// A member id above -1 fixes the member (the schedule was opened for that member), an
		/// employee id above -1 fixes the trainer. The recurrence settings open at once when the
		/// caller asks for them (a new recurring session).
		/// </summary>
		public FrmCustomEdit( List<Member> members, DataTable employees, SchedulerControl control, Appointment apt, bool openRecurrenceForm, int memId, int empId, AdsConnection connection )
		{
			// Must run first, since every line below sets editors it creates.
			this.InitializeComponent();

			this._controller = new AppointmentController( control, apt );
			this._conn = connection;
			this._employees = employees;

			// The member list shows each member the way the schedule's subject does, e.g.
			// "(12) Ann Lee".
			this._memberTable = new DataTable( "Members" );
			this._memberTable.Columns.Add( "MemId", typeof( int ) );
			this._memberTable.Columns.Add( "MemberName", typeof( string ) );
			foreach ( Member member in members )
			{
				this._memberTable.Rows.Add( member.MemId, _MemberName( member ) );
			}
			this.cmbMember.Properties.DataSource = this._memberTable;
			this.cmbMember.Properties.DisplayMember = "MemberName";
			this.cmbMember.Properties.ValueMember = "MemId";

			this.cmbTrainer.Properties.DataSource = this._employees;
			this.cmbTrainer.Properties.DisplayMember = "EmployeeName";
			this.cmbTrainer.Properties.ValueMember = "EmployeesID";

			// An existing session's member takes precedence over memId, so memId fills in the
			// member only when the controller has none above 0.
			if ( this._controller.MemberId > 0 )
				this.cmbMember.EditValue = this._controller.MemberId;
			else if ( memId > -1 )
				this.cmbMember.EditValue = memId;
			// The lookup is locked whenever the caller passed a member id, whichever member is
			// shown.
			this.cmbMember.Enabled = ( memId <= -1 );

			// A session with no trainer has a null or DBNull resource; only then is empId used.
			if ( this._controller.ResourceId != null && this._controller.ResourceId != DBNull.Value )
				this.cmbTrainer.EditValue = this._controller.ResourceId;
			else if ( empId > -1 )
				this.cmbTrainer.EditValue = empId;
			this.cmbTrainer.Enabled = ( empId <= -1 );

			// Date and time go into separate editors; StartTime and EndTime join them again.
			this.dtStart.EditValue = this._controller.Start.Date;
			this.tmStart.EditValue = this._controller.Start;
			this.dtEnd.EditValue = this._controller.End.Date;
			this.tmEnd.EditValue = this._controller.End;
			this.chkAllDay.Checked = this._controller.AllDay;
			this.txtLocation.Text = this._controller.Location;
			this.memDescription.Text = this._controller.Description;

			// The items are enum values, so OK can cast SelectedItem straight back to
			// RecurrenceType.
			this.cmbRecurrenceType.Properties.Items.Add( RecurrenceType.Daily );
			this.cmbRecurrenceType.Properties.Items.Add( RecurrenceType.Weekly );
			this.cmbRecurrenceType.Properties.Items.Add( RecurrenceType.Monthly );
			Appointment copy = this._controller.EditedAppointmentCopy;
			// openRecurrenceForm ticks the box even on a non-recurring session, which then gets
			// the defaults below: weekly, every 1, 10 sessions.
			this.chkRecurring.Checked = copy.IsRecurring || openRecurrenceForm;
			if ( copy.IsRecurring )
			{
				this.cmbRecurrenceType.SelectedItem = copy.RecurrenceInfo.Type;
				this.spnEvery.EditValue = copy.RecurrenceInfo.Periodicity;
				this.spnOccurrences.EditValue = copy.RecurrenceInfo.OccurrenceCount;
			}
			else
			{
				this.cmbRecurrenceType.SelectedItem = RecurrenceType.Weekly;
				this.spnEvery.EditValue = 1;
				this.spnOccurrences.EditValue = 10;
			}
			// An unchecked box raises no CheckedChanged event, so the group's enabled state is set
			// explicitly here.
			this._ShowRecurrence();

			this.btnDelete.Enabled = this._controller.CanDeleteAppointment;
			this.Text = this._controller.IsNewAppointment ? "New Training Session" : "Training Session - " + this._controller.Subject;

			if ( openRecurrenceForm )
				this.ActiveControl = this.cmbRecurrenceType;
		}

		/// <summary>
		/// The member chosen, or 0 when none is.
		/// </summary>
		public int MemberId
		{
			get { return Format.NCInt( this.cmbMember.EditValue ); }
		}

		/// <summary>
		/// The trainer (EmployeesID) chosen, or 0 when none is.
		/// </summary>
		public int TrainerId
		{
			get { return Format.NCInt( this.cmbTrainer.EditValue ); }
		}

		public DateTime StartTime
		{
			get
			{
				// An all-day session starts at midnight of its start date, and the time editor is
				// ignored.
				if ( this.chkAllDay.Checked )
					return this.dtStart.DateTime.Date;
				// Only the time editor's TimeOfDay is used; its date part is dropped.
				return this.dtStart.DateTime.Date + this.tmStart.Time.TimeOfDay;
			}
		}

		/// <summary>
		/// An all-day session ends at midnight after its last day.
		/// </summary>
		public DateTime EndTime
		{
			get
			{
				if ( this.chkAllDay.Checked )
					return this.dtEnd.DateTime.Date.AddDays( 1 );
				return this.dtEnd.DateTime.Date + this.tmEnd.Time.TimeOfDay;
			}
		}

		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustomEdit));
			this.lblMember = new Label();
			this.cmbMember = new DevExpress.XtraEditors.LookUpEdit();
			this.lblTrainer = new Label();
			this.cmbTrainer = new DevExpress.XtraEditors.LookUpEdit();
			this.lblStart = new Label();
			this.dtStart = new DevExpress.XtraEditors.DateEdit();
			this.tmStart = new DevExpress.XtraEditors.TimeEdit();
			this.lblEnd = new Label();
			this.dtEnd = new DevExpress.XtraEditors.DateEdit();
			this.tmEnd = new DevExpress.XtraEditors.TimeEdit();
			this.chkAllDay = new DevExpress.XtraEditors.CheckEdit();
			this.lblLocation = new Label();
			this.txtLocation = new DevExpress.XtraEditors.TextEdit();
			this.lblDescription = new Label();
			this.memDescription = new DevExpress.XtraEditors.MemoEdit();
			this.chkRecurring = new DevExpress.XtraEditors.CheckEdit();
			this.grpRecurrence = new DevExpress.XtraEditors.GroupControl();
			this.lblRecurrenceType = new Label();
			this.cmbRecurrenceType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblEvery = new Label();
			this.spnEvery = new DevExpress.XtraEditors.SpinEdit();
			this.lblOccurrences = new Label();
			this.spnOccurrences = new DevExpress.XtraEditors.SpinEdit();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.grpRecurrence)).BeginInit();
			this.grpRecurrence.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMember
			// 
			this.lblMember.Location = new Point(12, 15);
			this.lblMember.Name = "lblMember";
			this.lblMember.Size = new Size(80, 16);
			this.lblMember.Text = "Member:";
			// 
			// cmbMember
			// 
			this.cmbMember.Location = new Point(96, 12);
			this.cmbMember.Name = "cmbMember";
			this.cmbMember.Size = new Size(336, 20);
			this.cmbMember.TabIndex = 0;
			// 
			// lblTrainer
			// 
			this.lblTrainer.Location = new Point(12, 43);
			this.lblTrainer.Name = "lblTrainer";
			this.lblTrainer.Size = new Size(80, 16);
			this.lblTrainer.Text = "Trainer:";
			// 
			// cmbTrainer
			// 
			this.cmbTrainer.Location = new Point(96, 40);
			this.cmbTrainer.Name = "cmbTrainer";
			this.cmbTrainer.Size = new Size(336, 20);
			this.cmbTrainer.TabIndex = 1;
			// 
			// lblStart
			// 
			this.lblStart.Location = new Point(12, 75);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new Size(80, 16);
			this.lblStart.Text = "Start time:";
			// 
			// dtStart
			// 
			this.dtStart.Location = new Point(96, 72);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new Size(120, 20);
			this.dtStart.TabIndex = 2;
			// 
			// tmStart
			// 
			this.tmStart.Location = new Point(222, 72);
			this.tmStart.Name = "tmStart";
			this.tmStart.Size = new Size(100, 20);
			this.tmStart.TabIndex = 3;
			// 
			// lblEnd
			// 
			this.lblEnd.Location = new Point(12, 103);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new Size(80, 16);
			this.lblEnd.Text = "End time:";
			// 
			// dtEnd
			// 
			this.dtEnd.Location = new Point(96, 100);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.Size = new Size(120, 20);
			this.dtEnd.TabIndex = 4;
			// 
			// tmEnd
			// 
			this.tmEnd.Location = new Point(222, 100);
			this.tmEnd.Name = "tmEnd";
			this.tmEnd.Size = new Size(100, 20);
			this.tmEnd.TabIndex = 5;
			// 
			// chkAllDay
			// 
			this.chkAllDay.Location = new Point(332, 73);
			this.chkAllDay.Name = "chkAllDay";
			this.chkAllDay.Properties.Caption = "All day";
			this.chkAllDay.Size = new Size(100, 19);
			this.chkAllDay.TabIndex = 6;
			this.chkAllDay.CheckedChanged += new EventHandler(this.chkAllDay_CheckedChanged);
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new Point(12, 135);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new Size(80, 16);
			this.lblLocation.Text = "Location:";
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new Point(96, 132);
			this.txtLocation.MaxLength = 50;
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.Size = new Size(336, 20);
			this.txtLocation.TabIndex = 7;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new Point(12, 163);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new Size(80, 16);
			this.lblDescription.Text = "Notes:";
			// 
			// memDescription
			// 
			this.memDescription.Location = new Point(96, 160);
			this.memDescription.Name = "memDescription";
			this.memDescription.Size = new Size(336, 72);
			this.memDescription.TabIndex = 8;
			// 
			// chkRecurring
			// 
			this.chkRecurring.Location = new Point(12, 242);
			this.chkRecurring.Name = "chkRecurring";
			this.chkRecurring.Properties.Caption = "Recurring session";
			this.chkRecurring.Size = new Size(180, 19);
			this.chkRecurring.TabIndex = 9;
			this.chkRecurring.CheckedChanged += new EventHandler(this.chkRecurring_CheckedChanged);
			// 
			// grpRecurrence
			// 
			this.grpRecurrence.Controls.Add(this.lblRecurrenceType);
			this.grpRecurrence.Controls.Add(this.cmbRecurrenceType);
			this.grpRecurrence.Controls.Add(this.lblEvery);
			this.grpRecurrence.Controls.Add(this.spnEvery);
			this.grpRecurrence.Controls.Add(this.lblOccurrences);
			this.grpRecurrence.Controls.Add(this.spnOccurrences);
			this.grpRecurrence.Location = new Point(12, 266);
			this.grpRecurrence.Name = "grpRecurrence";
			this.grpRecurrence.Size = new Size(420, 80);
			this.grpRecurrence.TabIndex = 10;
			this.grpRecurrence.Text = "Recurrence";
			// 
			// lblRecurrenceType
			// 
			this.lblRecurrenceType.Location = new Point(10, 25);
			this.lblRecurrenceType.Name = "lblRecurrenceType";
			this.lblRecurrenceType.Size = new Size(60, 16);
			this.lblRecurrenceType.Text = "Repeat:";
			// 
			// cmbRecurrenceType
			// 
			this.cmbRecurrenceType.Location = new Point(74, 22);
			this.cmbRecurrenceType.Name = "cmbRecurrenceType";
			this.cmbRecurrenceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbRecurrenceType.Size = new Size(110, 20);
			this.cmbRecurrenceType.TabIndex = 0;
			// 
			// lblEvery
			// 
			this.lblEvery.Location = new Point(200, 25);
			this.lblEvery.Name = "lblEvery";
			this.lblEvery.Size = new Size(40, 16);
			this.lblEvery.Text = "Every:";
			// 
			// spnEvery
			// 
			this.spnEvery.Location = new Point(244, 22);
			this.spnEvery.Name = "spnEvery";
			this.spnEvery.Properties.IsFloatValue = false;
			this.spnEvery.Properties.MinValue = 1;
			this.spnEvery.Properties.MaxValue = 99;
			this.spnEvery.Size = new Size(60, 20);
			this.spnEvery.TabIndex = 1;
			// 
			// lblOccurrences
			// 
			this.lblOccurrences.Location = new Point(10, 53);
			this.lblOccurrences.Name = "lblOccurrences";
			this.lblOccurrences.Size = new Size(120, 16);
			this.lblOccurrences.Text = "Number of sessions:";
			// 
			// spnOccurrences
			// 
			this.spnOccurrences.Location = new Point(134, 50);
			this.spnOccurrences.Name = "spnOccurrences";
			this.spnOccurrences.Properties.IsFloatValue = false;
			this.spnOccurrences.Properties.MinValue = 1;
			this.spnOccurrences.Properties.MaxValue = 999;
			this.spnOccurrences.Size = new Size(60, 20);
			this.spnOccurrences.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(194, 358);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 26);
			this.btnOK.TabIndex = 11;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(275, 358);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 26);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Cancel";
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new Point(357, 358);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(75, 26);
			this.btnDelete.TabIndex = 13;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// FrmCustomEdit
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(444, 396);
			this.Controls.Add(this.lblMember);
			this.Controls.Add(this.cmbMember);
			this.Controls.Add(this.lblTrainer);
			this.Controls.Add(this.cmbTrainer);
			this.Controls.Add(this.lblStart);
			this.Controls.Add(this.dtStart);
			this.Controls.Add(this.tmStart);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.dtEnd);
			this.Controls.Add(this.tmEnd);
			this.Controls.Add(this.chkAllDay);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.memDescription);
			this.Controls.Add(this.chkRecurring);
			this.Controls.Add(this.grpRecurrence);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDelete);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCustomEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Training Session";
			((System.ComponentModel.ISupportInitialize)(this.grpRecurrence)).EndInit();
			this.grpRecurrence.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Private Methods

		/// <summary>
		/// "(12) Ann Lee": the member number, then first and last name, as the schedule's subject
		/// shows a session.
		/// </summary>
		private static string _MemberName( Member member )
		{
			// Trimming keeps padded names from putting extra spaces in the subject.
			return String.Format( "({0}) {1} {2}", member.MemberNumber, Format.NCStr( member.FirstName ).Trim(), Format.NCStr( member.LastName ).Trim() );
		}

		private void _ShowRecurrence()
		{
			// Disabling the group keeps its values; OK ignores them while the box is unchecked.
			this.grpRecurrence.Enabled = this.chkRecurring.Checked;
		}

		/// <summary>
		/// True when the trainer has another stored session that overlaps the given times. The
		/// stored sessions are read from the database, since the scheduler may hold only one
		/// member's sessions.
		/// </summary>
		private bool _TrainerIsBusy( int trainerId, DateTime start, DateTime end )
		{
			// A session that is new or whose row is only Added keeps -1, so the query compares it
			// with every stored session. A saved session's own row is excluded so it does not
			// overlap itself.
			int scheduleId = -1;
			DataRowView row = this._controller.SourceAppointment.GetRow( this._controller.Storage ) as DataRowView;
			if ( row != null && row.Row.RowState != DataRowState.Added && row["EmployeeScheduleId"] != DBNull.Value )
				scheduleId = Convert.ToInt32( row["EmployeeScheduleId"] );

			// Sessions overlap when each starts before the other ends. For 10:00–11:00 against a
			// stored 11:00–12:00, the test 11:00 < 11:00 fails, so back-to-back sessions do not
			// count.
			AdsCommand cmd = new AdsCommand( "Select Count(*) From EmployeeSchedule Where Emp_Id = :empId And StartTime < :endTime And EndTime > :startTime And EmployeeScheduleId <> :scheduleId", this._conn );
			try
			{
				cmd.Parameters.Add( new AdsParameter( "empId", trainerId ) );
				cmd.Parameters.Add( new AdsParameter( "endTime", end ) );
				cmd.Parameters.Add( new AdsParameter( "startTime", start ) );
				cmd.Parameters.Add( new AdsParameter( "scheduleId", scheduleId ) );
				return Convert.ToInt32( cmd.ExecuteScalar() ) > 0;
			}
			finally
			{
				// The command is disposed even when the query throws; the exception still reaches
				// the OK handler.
				cmd.Dispose();
			}
		}

		#endregion

		#region Event Handlers

		private void chkAllDay_CheckedChanged( object sender, EventArgs e )
		{
			// The time editors are disabled because all-day times ignore them.
			this.tmStart.Enabled = !this.chkAllDay.Checked;
			this.tmEnd.Enabled = !this.chkAllDay.Checked;
		}

		private void chkRecurring_CheckedChanged( object sender, EventArgs e )
		{
			this._ShowRecurrence();
		}

		/// <summary>
		/// Checks the entries, then writes them to the controller's copy and applies it. A new
		/// session is added to the storage; a changed one is written back only when something
		/// changed, the member id included.
		/// </summary>
		private void btnOK_Click( object sender, EventArgs e )
		{
			// Each failed check returns without setting DialogResult, so the dialog stays open for
			// correction.
			if ( this.MemberId <= 0 )
			{
				MessageBox.Show( "Select the member for this session.", "Training Session", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return;
			}
			if ( this.TrainerId <= 0 )
			{
				MessageBox.Show( "Select the trainer for this session.", "Training Session", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return;
			}
			DateTime start = this.StartTime;
			DateTime end = this.EndTime;
			// Equal start and end times are rejected as well.
			if ( end <= start )
			{
				MessageBox.Show( "The session must end after it starts.", "Training Session", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return;
			}
			// An overlap only warns; answering Yes saves anyway.
			if ( this._TrainerIsBusy( this.TrainerId, start, end ) )
			{
				if ( MessageBox.Show( "This trainer already has a session at this time. Save anyway?", "Training Session", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) != DialogResult.Yes )
					return;
			}

			// The subject is rebuilt from the chosen member's row, so it matches the text shown in
			// the list.
			DataRow memberRow = this._memberTable.Select( "MemId = " + this.MemberId )[0];
			this._controller.Subject = Format.NCStr( memberRow["MemberName"] );
			this._controller.MemberId = this.MemberId;
			this._controller.ResourceId = this.TrainerId;
			this._controller.AllDay = this.chkAllDay.Checked;
			this._controller.Start = start;
			this._controller.End = end;
			this._controller.Location = this.txtLocation.Text.Trim();
			this._controller.Description = this.memDescription.Text;

			Appointment copy = this._controller.EditedAppointmentCopy;
			// Passing false drops any recurrence the session had.
			copy.SetRecurring( this.chkRecurring.Checked );
			if ( this.chkRecurring.Checked )
			{
				RecurrenceInfo recurrence = copy.RecurrenceInfo;
				recurrence.Type = (RecurrenceType)this.cmbRecurrenceType.SelectedItem;
				recurrence.Periodicity = Format.NCInt( this.spnEvery.EditValue );
				// The range is always a count of sessions, starting at the session's own start.
				recurrence.Range = RecurrenceRange.OccurrenceCount;
				recurrence.OccurrenceCount = Format.NCInt( this.spnOccurrences.EditValue );
				recurrence.Start = start;
				// A weekly session repeats on the weekday it starts on.
				recurrence.WeekDays = (WeekDays)( 1 << (int)start.DayOfWeek );
			}

			// When nothing changed, the stored appointment is left untouched, but the dialog still
			// returns OK.
			if ( this._controller.IsAppointmentChanged() )
				this._controller.ApplyChanges();

			// Setting DialogResult closes the modal form.
			this.DialogResult = DialogResult.OK;
		}

		private void btnDelete_Click( object sender, EventArgs e )
		{
			// A deletion also returns OK, so the caller cannot tell a delete from a save by the
			// result alone.
			if ( MessageBox.Show( "Delete this training session?", "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
			{
				this._controller.DeleteAppointment();
				this.DialogResult = DialogResult.OK;
			}
		}

		#endregion
	}
}
