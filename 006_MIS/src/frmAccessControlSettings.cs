/*
 * Edits three kinds of access-control records, one tab each: doors, access groups with a schedule
 * for each weekday, and holidays. Each tab follows the same cycle. A load method fetches the list
 * through a new DataLayer, binds it to the grid and shows the focused row. A show method copies a
 * record into the editors, or blanks them for null, and remembers it in a field. Save inserts when
 * that field is null and updates it otherwise, then reloads. Door memberships and group days are
 * child rows that are matched against the stored rows after the parent is saved.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using MISLib.Objects;

namespace MIS
{
	/// <summary>
	/// Tools > Access Control Settings: the doors with the memberships that open each, the access
	/// groups with their hours on each day of the week (day 1 is Sunday, as DAYOFWEEK counts),
	/// and the holidays, all kept through the access-control part of MISLib's data layer.
	/// </summary>
	public class frmAccessControlSettings : System.Windows.Forms.Form
	{
		#region Global Declarations
		/// <summary>
		/// Every load, show, save and delete builds its own DataLayer from this string instead of
		/// keeping one open.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// The three lists are bound to the grids and replaced on every reload; the save handlers
		/// search the fresh list for the saved record's ID to focus it again.
		/// </summary>
		private List<Door> _doors;
		private List<AccessGroup> _accessGroups;
		private List<AccessControlHoliday> _holidays;
		/// <summary>
		/// The record the editors currently show, shared between the show and save methods; null
		/// means the editors hold a new record, so Save inserts instead of updating. The same holds
		/// for the two fields below.
		/// </summary>
		private Door _door = null;
		private AccessGroup _accessGroup = null;
		private AccessControlHoliday _holiday = null;
		/// <summary>
		/// Index i in each of these four arrays holds the controls for stored Day i + 1, so index 0
		/// is the Sunday row; they stay null until the constructor fills them.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit[] ChkDays;
		private DevExpress.XtraEditors.CheckEdit[] ChkAllDays;
		private DevExpress.XtraEditors.TimeEdit[] TimeStarts;
		private DevExpress.XtraEditors.TimeEdit[] TimeEnds;
		#endregion

		public frmAccessControlSettings(string connectionString)
		{
			// The controls must exist before the arrays below are built from them, or the arrays
			// would hold nulls.
			InitializeComponent();
			_connectionString = connectionString;

			ChkDays = new DevExpress.XtraEditors.CheckEdit[] { ChkDay1, ChkDay2, ChkDay3, ChkDay4, ChkDay5, ChkDay6, ChkDay7 };
			ChkAllDays = new DevExpress.XtraEditors.CheckEdit[] { ChkAllDay1, ChkAllDay2, ChkAllDay3, ChkAllDay4, ChkAllDay5, ChkAllDay6, ChkAllDay7 };
			TimeStarts = new DevExpress.XtraEditors.TimeEdit[] { TimeStart1, TimeStart2, TimeStart3, TimeStart4, TimeStart5, TimeStart6, TimeStart7 };
			TimeEnds = new DevExpress.XtraEditors.TimeEdit[] { TimeEnd1, TimeEnd2, TimeEnd3, TimeEnd4, TimeEnd5, TimeEnd6, TimeEnd7 };

			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			// The trimmed description is the exact text that _ShowDoor and the door save compare
			// with each trimmed DoorMembership.Membership. The list is filled once, before
			// _LoadDoors, because showing a door only checks or unchecks items that already exist.
			foreach (Membership membership in dl.GetMemberships())
				LstDoorMemberships.Items.Add(membership.Description.Trim(), false);

			_LoadDoors();
			_LoadAccessGroups();
			_LoadHolidays();
		}

		#region Doors

		/// <summary>
		/// Rebinds the grid and then shows its focused row; with no Door row focused, GetRow ... as
		/// Door yields null and the editors clear as for New.
		/// </summary>
		private void _LoadDoors()
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			_doors = dl.GetDoors();
			GDoors.DataSource = _doors;
			_ShowDoor(ViewDoors.GetRow(ViewDoors.FocusedRowHandle) as Door);
		}

		private void _ShowDoor(Door door)
		{
			_door = door;
			TxtDoorName.Text = door == null ? "" : door.DoorName;
			// A new door starts at port 0; the spin editor only takes whole numbers up to 65535.
			TxtDoorPort.Value = door == null ? 0 : door.Port;

			List<string> memberships = new List<string>();
			if (door != null)
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				foreach (DoorMembership doorMembership in dl.GetDoorMembershipsByDoorId(door.DoorId))
					memberships.Add(doorMembership.Membership.Trim());
			}
			// Each membership item is checked exactly when its text appears among the door's
			// stored rows, so a stored membership whose text matches no item is simply not shown.
			for (int i = 0; i < LstDoorMemberships.Items.Count; i++)
				LstDoorMemberships.SetItemChecked(i, memberships.Contains(LstDoorMemberships.Items[i].ToString()));
			// Delete needs a stored record, so it is off while the editors describe a new door.
			CmdDoorDelete.Enabled = door != null;
		}

		private void ViewDoors_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			_ShowDoor(ViewDoors.GetRow(e.FocusedRowHandle) as Door);
		}

		private void CmdDoorNew_Click(object sender, System.EventArgs e)
		{
			// Nothing is written here; the blank editors only make the next Save insert.
			_ShowDoor(null);
			TxtDoorName.Focus();
		}

		private void CmdDoorSave_Click(object sender, System.EventArgs e)
		{
			if (TxtDoorName.Text.Trim() == "")
			{
				MessageBox.Show("Door Name Cannot Be Empty", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			// Reusing the remembered object lets UpdateDoor carry its DoorId. For a new door,
			// DoorId is read straight after InsertDoor to key the membership rows.
			Door door = _door ?? new Door();
			door.DoorName = TxtDoorName.Text.Trim();
			// The spin value is a decimal; the editor's integer setting keeps the conversion
			// exact.
			door.Port = Convert.ToInt32(TxtDoorPort.Value);
			if (_door == null)
				dl.InsertDoor(door);
			else
				dl.UpdateDoor(door);

			// The checked memberships open the door: the ones newly checked are added, the ones
			// unchecked removed.
			List<DoorMembership> existing = dl.GetDoorMembershipsByDoorId(door.DoorId);
			for (int i = 0; i < LstDoorMemberships.Items.Count; i++)
			{
				string membership = LstDoorMemberships.Items[i].ToString();
				// Only the first stored row with matching text is found, so that is the one
				// deleted when the item is unchecked.
				DoorMembership found = existing.Find(delegate(DoorMembership m) { return m.Membership.Trim() == membership; });
				// Example: stored {Gold, Silver}, checked {Silver, Junior} gives an insert for
				// Junior, a delete for Gold, and no change for Silver.
				if (LstDoorMemberships.GetItemChecked(i) && found == null)
				{
					DoorMembership doorMembership = new DoorMembership();
					doorMembership.DoorId = door.DoorId;
					doorMembership.Membership = membership;
					dl.InsertDoorMembership(doorMembership);
				}
				else if (!LstDoorMemberships.GetItemChecked(i) && found != null)
					dl.DeleteDoorMembership(found);
			}

			_LoadDoors();
			// The list index is used as the row handle; setting it raises FocusedRowChanged, which
			// shows the saved door again.
			ViewDoors.FocusedRowHandle = _doors.FindIndex(delegate(Door d) { return d.DoorId == door.DoorId; });
		}

		private void CmdDoorDelete_Click(object sender, System.EventArgs e)
		{
			// Delete is guarded by both a remembered record and an OK answer; only the door itself
			// is passed to the data layer.
			if (_door != null && MessageBox.Show("Delete door " + _door.DoorName + "?", "Delete Door", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				dl.DeleteDoor(_door);
				_LoadDoors();
			}
		}

		#endregion

		#region Access Groups

		private void _LoadAccessGroups()
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			_accessGroups = dl.GetAccessGroups();
			GGroups.DataSource = _accessGroups;
			_ShowAccessGroup(ViewGroups.GetRow(ViewGroups.FocusedRowHandle) as AccessGroup);
		}

		private void _ShowAccessGroup(AccessGroup accessGroup)
		{
			_accessGroup = accessGroup;
			TxtGroupName.Text = accessGroup == null ? "" : accessGroup.Name;
			// A new group shows as active.
			ChkGroupActive.Checked = accessGroup == null || accessGroup.IsActive;

			List<AccessGroupDay> days = new List<AccessGroupDay>();
			if (accessGroup != null)
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				days = dl.GetAccessGroupDaysByAccessGroupId(accessGroup.AccessGroupId);
			}
			// A day with no stored row shows as inactive with All Day checked and both times
			// empty, which is how every day of a new group appears.
			for (int i = 0; i < 7; i++)
			{
				AccessGroupDay day = days.Find(delegate(AccessGroupDay d) { return d.Day == i + 1; });
				ChkDays[i].Checked = day != null && day.IsActive;
				ChkAllDays[i].Checked = day == null || day.AllDay;
				// The object cast gives both branches one type, so a missing time clears the
				// editor with null.
				TimeStarts[i].EditValue = (day != null && day.StartTime.HasValue) ? (object)day.StartTime.Value : null;
				TimeEnds[i].EditValue = (day != null && day.EndTime.HasValue) ? (object)day.EndTime.Value : null;
			}
			CmdGroupDelete.Enabled = accessGroup != null;
		}

		private void ViewGroups_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			_ShowAccessGroup(ViewGroups.GetRow(e.FocusedRowHandle) as AccessGroup);
		}

		private void CmdGroupNew_Click(object sender, System.EventArgs e)
		{
			_ShowAccessGroup(null);
			TxtGroupName.Focus();
		}

		private void CmdGroupSave_Click(object sender, System.EventArgs e)
		{
			if (TxtGroupName.Text.Trim() == "")
			{
				MessageBox.Show("Group Name Cannot Be Empty", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Only a checked day without All Day needs both times. Example: Monday checked, All
			// Day unchecked and only From filled shows "Monday Needs A Start And End Time", and
			// nothing is saved.
			for (int i = 0; i < 7; i++)
			{
				if (ChkDays[i].Checked && !ChkAllDays[i].Checked && (TimeStarts[i].EditValue == null || TimeEnds[i].EditValue == null))
				{
					MessageBox.Show(ChkDays[i].Text + " Needs A Start And End Time", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			// The same insert-or-update rule as for doors; AccessGroupId is read after the insert
			// to key the day rows.
			AccessGroup accessGroup = _accessGroup ?? new AccessGroup();
			accessGroup.Name = TxtGroupName.Text.Trim();
			accessGroup.IsActive = ChkGroupActive.Checked;
			if (_accessGroup == null)
				dl.InsertAccessGroup(accessGroup);
			else
				dl.UpdateAccessGroup(accessGroup);

			// A missing day row is inserted and an existing one updated, so after the first save
			// the group has a row for each of the seven days.
			List<AccessGroupDay> days = dl.GetAccessGroupDaysByAccessGroupId(accessGroup.AccessGroupId);
			for (int i = 0; i < 7; i++)
			{
				AccessGroupDay day = days.Find(delegate(AccessGroupDay d) { return d.Day == i + 1; });
				bool bNew = day == null;
				if (bNew)
				{
					day = new AccessGroupDay();
					day.AccessGroupId = accessGroup.AccessGroupId;
					day.Day = i + 1;
				}
				day.IsActive = ChkDays[i].Checked;
				day.AllDay = ChkAllDays[i].Checked;
				// All Day or an empty editor stores null. Times on an unchecked day that is not
				// All Day are still kept. Example: All Day checked with 08:00 in From stores null.
				day.StartTime = day.AllDay || TimeStarts[i].EditValue == null ? (DateTime?)null : TimeStarts[i].Time;
				day.EndTime = day.AllDay || TimeEnds[i].EditValue == null ? (DateTime?)null : TimeEnds[i].Time;
				if (bNew)
					dl.InsertAccessGroupDay(day);
				else
					dl.UpdateAccessGroupDay(day);
			}

			_LoadAccessGroups();
			// Refocusing raises FocusedRowChanged, which redisplays the group with its saved days.
			ViewGroups.FocusedRowHandle = _accessGroups.FindIndex(delegate(AccessGroup g) { return g.AccessGroupId == accessGroup.AccessGroupId; });
		}

		private void CmdGroupDelete_Click(object sender, System.EventArgs e)
		{
			if (_accessGroup != null && MessageBox.Show("Delete access group " + _accessGroup.Name + "?", "Delete Access Group", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				dl.DeleteAccessGroup(_accessGroup);
				_LoadAccessGroups();
			}
		}

		/// <summary>
		/// All seven All Day boxes share this handler, which resets every row instead of using the
		/// sender. The null test lets it return quietly if a CheckedChanged arrives before the
		/// constructor has built the arrays.
		/// </summary>
		private void ChkAllDay_CheckedChanged(object sender, System.EventArgs e)
		{
			for (int i = 0; ChkAllDays != null && i < 7; i++)
			{
				TimeStarts[i].Enabled = !ChkAllDays[i].Checked;
				TimeEnds[i].Enabled = !ChkAllDays[i].Checked;
			}
		}

		#endregion

		#region Holidays

		private void _LoadHolidays()
		{
			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			_holidays = dl.GetAccessControlHolidays();
			GHolidays.DataSource = _holidays;
			_ShowHoliday(ViewHolidays.GetRow(ViewHolidays.FocusedRowHandle) as AccessControlHoliday);
		}

		private void _ShowHoliday(AccessControlHoliday holiday)
		{
			_holiday = holiday;
			TxtHolidayName.Text = holiday == null ? "" : holiday.Name;
			// A new holiday defaults to today and to All Day, with the From and To editors empty.
			DateHoliday.EditValue = holiday == null ? (object)DateTime.Today : holiday.DateOfHoliday;
			ChkHolidayAllDay.Checked = holiday == null || holiday.AllDay;
			TimeHolidayStart.EditValue = (holiday != null && holiday.StartTime.HasValue) ? (object)holiday.StartTime.Value : null;
			TimeHolidayEnd.EditValue = (holiday != null && holiday.EndTime.HasValue) ? (object)holiday.EndTime.Value : null;
			CmdHolidayDelete.Enabled = holiday != null;
		}

		private void ViewHolidays_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			_ShowHoliday(ViewHolidays.GetRow(e.FocusedRowHandle) as AccessControlHoliday);
		}

		private void CmdHolidayNew_Click(object sender, System.EventArgs e)
		{
			_ShowHoliday(null);
			TxtHolidayName.Focus();
		}

		private void CmdHolidaySave_Click(object sender, System.EventArgs e)
		{
			// A holiday needs a name and a date; a time is checked only when All Day is off.
			if (TxtHolidayName.Text.Trim() == "" || DateHoliday.EditValue == null)
			{
				MessageBox.Show("Holiday Name And Date Cannot Be Empty", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			if (!ChkHolidayAllDay.Checked && (TimeHolidayStart.EditValue == null || TimeHolidayEnd.EditValue == null))
			{
				MessageBox.Show("Holiday Needs A Start And End Time", "Invalid Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
			AccessControlHoliday holiday = _holiday ?? new AccessControlHoliday();
			holiday.Name = TxtHolidayName.Text.Trim();
			// .Date drops any time part, so holidays compare by calendar day.
			holiday.DateOfHoliday = DateHoliday.DateTime.Date;
			holiday.AllDay = ChkHolidayAllDay.Checked;
			// The validation above ensures both times are set whenever All Day is off, so the Time
			// values are read without a null test.
			holiday.StartTime = holiday.AllDay ? (DateTime?)null : TimeHolidayStart.Time;
			holiday.EndTime = holiday.AllDay ? (DateTime?)null : TimeHolidayEnd.Time;
			if (_holiday == null)
				dl.InsertAccessControlHoliday(holiday);
			else
				dl.UpdateAccessControlHoliday(holiday);

			// After a holiday save the focus is not moved, so the editors show whatever row the
			// reloaded grid focuses.
			_LoadHolidays();
		}

		private void CmdHolidayDelete_Click(object sender, System.EventArgs e)
		{
			if (_holiday != null && MessageBox.Show("Delete holiday " + _holiday.Name + "?", "Delete Holiday", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
			{
				MISLib.DataLayer dl = new MISLib.DataLayer(_connectionString);
				dl.DeleteAccessControlHoliday(_holiday);
				_LoadHolidays();
			}
		}

		private void ChkHolidayAllDay_CheckedChanged(object sender, System.EventArgs e)
		{
			// This only changes whether the editors can be used; their values stay and are
			// discarded at save while All Day is checked.
			TimeHolidayStart.Enabled = !ChkHolidayAllDay.Checked;
			TimeHolidayEnd.Enabled = !ChkHolidayAllDay.Checked;
		}

		#endregion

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

		private void CmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Designer Generated Code

		/// <summary>
		/// The three grids are read-only views; the editors beside each grid do all the editing
		/// through the handlers above.
		/// </summary>
		private DevExpress.XtraGrid.GridControl GDoors;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewDoors;
		private DevExpress.XtraGrid.Columns.GridColumn GDoorName;
		private DevExpress.XtraGrid.Columns.GridColumn GDoorPort;
		private DevExpress.XtraEditors.LabelControl lblDoorName;
		private DevExpress.XtraEditors.TextEdit TxtDoorName;
		private DevExpress.XtraEditors.LabelControl lblDoorPort;
		/// <summary>
		/// An integer spin editor with an upper bound of 65535, the largest TCP port.
		/// </summary>
		private DevExpress.XtraEditors.SpinEdit TxtDoorPort;
		private DevExpress.XtraEditors.LabelControl lblDoorMemberships;
		/// <summary>
		/// Its items come from the constructor, not from the designer.
		/// </summary>
		private DevExpress.XtraEditors.CheckedListBoxControl LstDoorMemberships;
		private DevExpress.XtraEditors.SimpleButton CmdDoorNew;
		private DevExpress.XtraEditors.SimpleButton CmdDoorSave;
		private DevExpress.XtraEditors.SimpleButton CmdDoorDelete;
		private DevExpress.XtraGrid.GridControl GGroups;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewGroups;
		private DevExpress.XtraGrid.Columns.GridColumn GGroupName;
		private DevExpress.XtraGrid.Columns.GridColumn GGroupActive;
		private DevExpress.XtraEditors.LabelControl lblGroupName;
		private DevExpress.XtraEditors.TextEdit TxtGroupName;
		private DevExpress.XtraEditors.CheckEdit ChkGroupActive;
		private DevExpress.XtraEditors.LabelControl lblFrom;
		private DevExpress.XtraEditors.LabelControl lblTo;
		private DevExpress.XtraEditors.CheckEdit ChkDay1;
		private DevExpress.XtraEditors.CheckEdit ChkAllDay1;
		private DevExpress.XtraEditors.TimeEdit TimeStart1;
		private DevExpress.XtraEditors.TimeEdit TimeEnd1;
		private DevExpress.XtraEditors.CheckEdit ChkDay2;
		private DevExpress.XtraEditors.CheckEdit ChkAllDay2;
		private DevExpress.XtraEditors.TimeEdit TimeStart2;
		private DevExpress.XtraEditors.TimeEdit TimeEnd2;
		private DevExpress.XtraEditors.CheckEdit ChkDay3;
		private DevExpress.XtraEditors.CheckEdit ChkAllDay3;
		private DevExpress.XtraEditors.TimeEdit TimeStart3;
		private DevExpress.XtraEditors.TimeEdit TimeEnd3;
		private DevExpress.XtraEditors.CheckEdit ChkDay4;
		private DevExpress.XtraEditors.CheckEdit ChkAllDay4;
		private DevExpress.XtraEditors.TimeEdit TimeStart4;
		private DevExpress.XtraEditors.TimeEdit TimeEnd4;
		private DevExpress.XtraEditors.CheckEdit ChkDay5;
		private DevExpress.XtraEditors.CheckEdit ChkAllDay5;
		private DevExpress.XtraEditors.TimeEdit TimeStart5;
		private DevExpress.XtraEditors.TimeEdit TimeEnd5;
		private DevExpress.XtraEditors.CheckEdit ChkDay6;
		private DevExpress.XtraEditors.CheckEdit ChkAllDay6;
		private DevExpress.XtraEditors.TimeEdit TimeStart6;
		private DevExpress.XtraEditors.TimeEdit TimeEnd6;
		private DevExpress.XtraEditors.CheckEdit ChkDay7;
		private DevExpress.XtraEditors.CheckEdit ChkAllDay7;
		private DevExpress.XtraEditors.TimeEdit TimeStart7;
		private DevExpress.XtraEditors.TimeEdit TimeEnd7;
		private DevExpress.XtraEditors.SimpleButton CmdGroupNew;
		private DevExpress.XtraEditors.SimpleButton CmdGroupSave;
		private DevExpress.XtraEditors.SimpleButton CmdGroupDelete;
		private DevExpress.XtraGrid.GridControl GHolidays;
		private DevExpress.XtraGrid.Views.Grid.GridView ViewHolidays;
		private DevExpress.XtraGrid.Columns.GridColumn GHolidayName;
		private DevExpress.XtraGrid.Columns.GridColumn GHolidayDate;
		private DevExpress.XtraGrid.Columns.GridColumn GHolidayAllDay;
		private DevExpress.XtraGrid.Columns.GridColumn GHolidayStart;
		private DevExpress.XtraGrid.Columns.GridColumn GHolidayEnd;
		private DevExpress.XtraEditors.LabelControl lblHolidayName;
		private DevExpress.XtraEditors.TextEdit TxtHolidayName;
		private DevExpress.XtraEditors.LabelControl lblHolidayDate;
		private DevExpress.XtraEditors.DateEdit DateHoliday;
		private DevExpress.XtraEditors.CheckEdit ChkHolidayAllDay;
		private DevExpress.XtraEditors.LabelControl lblHolidayStart;
		private DevExpress.XtraEditors.TimeEdit TimeHolidayStart;
		private DevExpress.XtraEditors.LabelControl lblHolidayEnd;
		private DevExpress.XtraEditors.TimeEdit TimeHolidayEnd;
		private DevExpress.XtraEditors.SimpleButton CmdHolidayNew;
		private DevExpress.XtraEditors.SimpleButton CmdHolidaySave;
		private DevExpress.XtraEditors.SimpleButton CmdHolidayDelete;
		private DevExpress.XtraEditors.SimpleButton CmdClose;
		private DevExpress.XtraTab.XtraTabPage PageDoors;
		private DevExpress.XtraTab.XtraTabPage PageGroups;
		private DevExpress.XtraTab.XtraTabPage PageHolidays;
		private DevExpress.XtraTab.XtraTabControl TabSettings;
		/// <summary>
		/// Docked below the tabs, it holds only the Close button.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GDoors = new DevExpress.XtraGrid.GridControl();
			this.ViewDoors = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GDoorName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GDoorPort = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lblDoorName = new DevExpress.XtraEditors.LabelControl();
			this.TxtDoorName = new DevExpress.XtraEditors.TextEdit();
			this.lblDoorPort = new DevExpress.XtraEditors.LabelControl();
			this.TxtDoorPort = new DevExpress.XtraEditors.SpinEdit();
			this.lblDoorMemberships = new DevExpress.XtraEditors.LabelControl();
			this.LstDoorMemberships = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.CmdDoorNew = new DevExpress.XtraEditors.SimpleButton();
			this.CmdDoorSave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdDoorDelete = new DevExpress.XtraEditors.SimpleButton();
			this.GGroups = new DevExpress.XtraGrid.GridControl();
			this.ViewGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GGroupActive = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lblGroupName = new DevExpress.XtraEditors.LabelControl();
			this.TxtGroupName = new DevExpress.XtraEditors.TextEdit();
			this.ChkGroupActive = new DevExpress.XtraEditors.CheckEdit();
			this.lblFrom = new DevExpress.XtraEditors.LabelControl();
			this.lblTo = new DevExpress.XtraEditors.LabelControl();
			this.ChkDay1 = new DevExpress.XtraEditors.CheckEdit();
			this.ChkAllDay1 = new DevExpress.XtraEditors.CheckEdit();
			this.TimeStart1 = new DevExpress.XtraEditors.TimeEdit();
			this.TimeEnd1 = new DevExpress.XtraEditors.TimeEdit();
			this.ChkDay2 = new DevExpress.XtraEditors.CheckEdit();
			this.ChkAllDay2 = new DevExpress.XtraEditors.CheckEdit();
			this.TimeStart2 = new DevExpress.XtraEditors.TimeEdit();
			this.TimeEnd2 = new DevExpress.XtraEditors.TimeEdit();
			this.ChkDay3 = new DevExpress.XtraEditors.CheckEdit();
			this.ChkAllDay3 = new DevExpress.XtraEditors.CheckEdit();
			this.TimeStart3 = new DevExpress.XtraEditors.TimeEdit();
			this.TimeEnd3 = new DevExpress.XtraEditors.TimeEdit();
			this.ChkDay4 = new DevExpress.XtraEditors.CheckEdit();
			this.ChkAllDay4 = new DevExpress.XtraEditors.CheckEdit();
			this.TimeStart4 = new DevExpress.XtraEditors.TimeEdit();
			this.TimeEnd4 = new DevExpress.XtraEditors.TimeEdit();
			this.ChkDay5 = new DevExpress.XtraEditors.CheckEdit();
			this.ChkAllDay5 = new DevExpress.XtraEditors.CheckEdit();
			this.TimeStart5 = new DevExpress.XtraEditors.TimeEdit();
			this.TimeEnd5 = new DevExpress.XtraEditors.TimeEdit();
			this.ChkDay6 = new DevExpress.XtraEditors.CheckEdit();
			this.ChkAllDay6 = new DevExpress.XtraEditors.CheckEdit();
			this.TimeStart6 = new DevExpress.XtraEditors.TimeEdit();
			this.TimeEnd6 = new DevExpress.XtraEditors.TimeEdit();
			this.ChkDay7 = new DevExpress.XtraEditors.CheckEdit();
			this.ChkAllDay7 = new DevExpress.XtraEditors.CheckEdit();
			this.TimeStart7 = new DevExpress.XtraEditors.TimeEdit();
			this.TimeEnd7 = new DevExpress.XtraEditors.TimeEdit();
			this.CmdGroupNew = new DevExpress.XtraEditors.SimpleButton();
			this.CmdGroupSave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdGroupDelete = new DevExpress.XtraEditors.SimpleButton();
			this.GHolidays = new DevExpress.XtraGrid.GridControl();
			this.ViewHolidays = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GHolidayName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GHolidayDate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GHolidayAllDay = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GHolidayStart = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GHolidayEnd = new DevExpress.XtraGrid.Columns.GridColumn();
			this.lblHolidayName = new DevExpress.XtraEditors.LabelControl();
			this.TxtHolidayName = new DevExpress.XtraEditors.TextEdit();
			this.lblHolidayDate = new DevExpress.XtraEditors.LabelControl();
			this.DateHoliday = new DevExpress.XtraEditors.DateEdit();
			this.ChkHolidayAllDay = new DevExpress.XtraEditors.CheckEdit();
			this.lblHolidayStart = new DevExpress.XtraEditors.LabelControl();
			this.TimeHolidayStart = new DevExpress.XtraEditors.TimeEdit();
			this.lblHolidayEnd = new DevExpress.XtraEditors.LabelControl();
			this.TimeHolidayEnd = new DevExpress.XtraEditors.TimeEdit();
			this.CmdHolidayNew = new DevExpress.XtraEditors.SimpleButton();
			this.CmdHolidaySave = new DevExpress.XtraEditors.SimpleButton();
			this.CmdHolidayDelete = new DevExpress.XtraEditors.SimpleButton();
			this.CmdClose = new DevExpress.XtraEditors.SimpleButton();
			this.PageDoors = new DevExpress.XtraTab.XtraTabPage();
			this.PageGroups = new DevExpress.XtraTab.XtraTabPage();
			this.PageHolidays = new DevExpress.XtraTab.XtraTabPage();
			this.TabSettings = new DevExpress.XtraTab.XtraTabControl();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.GDoors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewDoors)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewGroups)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GHolidays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewHolidays)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtDoorName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtDoorPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtGroupName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkGroupActive.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd5.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd6.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtHolidayName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DateHoliday.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkHolidayAllDay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeHolidayStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeHolidayEnd.Properties)).BeginInit();
			this.TabSettings.SuspendLayout();
			this.PageDoors.SuspendLayout();
			this.PageGroups.SuspendLayout();
			this.PageHolidays.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// GDoors
			// 
			this.GDoors.Location = new System.Drawing.Point(8, 8);
			this.GDoors.Name = "GDoors";
			this.GDoors.Size = new System.Drawing.Size(300, 300);
			this.GDoors.TabIndex = 0;
			this.GDoors.MainView = this.ViewDoors;
			this.GDoors.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.ViewDoors});
			// 
			// ViewDoors
			// 
			this.ViewDoors.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.GDoorName,
			this.GDoorPort});
			this.ViewDoors.GridControl = this.GDoors;
			this.ViewDoors.Name = "ViewDoors";
			this.ViewDoors.OptionsBehavior.Editable = false;
			this.ViewDoors.OptionsView.ShowGroupPanel = false;
			this.ViewDoors.OptionsView.ShowIndicator = false;
			this.ViewDoors.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewDoors_FocusedRowChanged);
			// 
			// GDoorName
			// 
			this.GDoorName.Caption = "Door";
			this.GDoorName.FieldName = "DoorName";
			this.GDoorName.Name = "GDoorName";
			this.GDoorName.Visible = true;
			this.GDoorName.VisibleIndex = 0;
			// 
			// GDoorPort
			// 
			this.GDoorPort.Caption = "Port";
			this.GDoorPort.FieldName = "Port";
			this.GDoorPort.Name = "GDoorPort";
			this.GDoorPort.Visible = true;
			this.GDoorPort.VisibleIndex = 1;
			// 
			// lblDoorName
			// 
			this.lblDoorName.Location = new System.Drawing.Point(320, 11);
			this.lblDoorName.Name = "lblDoorName";
			this.lblDoorName.Size = new System.Drawing.Size(90, 16);
			this.lblDoorName.TabIndex = 0;
			this.lblDoorName.Text = "Name:";
			// 
			// TxtDoorName
			// 
			this.TxtDoorName.Location = new System.Drawing.Point(420, 8);
			this.TxtDoorName.Name = "TxtDoorName";
			this.TxtDoorName.Size = new System.Drawing.Size(200, 22);
			this.TxtDoorName.TabIndex = 1;
			this.TxtDoorName.Properties.MaxLength = 50;
			// 
			// lblDoorPort
			// 
			this.lblDoorPort.Location = new System.Drawing.Point(320, 41);
			this.lblDoorPort.Name = "lblDoorPort";
			this.lblDoorPort.Size = new System.Drawing.Size(90, 16);
			this.lblDoorPort.TabIndex = 0;
			this.lblDoorPort.Text = "Port:";
			// 
			// TxtDoorPort
			// 
			this.TxtDoorPort.Location = new System.Drawing.Point(420, 38);
			this.TxtDoorPort.Name = "TxtDoorPort";
			this.TxtDoorPort.Size = new System.Drawing.Size(100, 22);
			this.TxtDoorPort.TabIndex = 2;
			this.TxtDoorPort.Properties.IsFloatValue = false;
			this.TxtDoorPort.Properties.MaxValue = new decimal(new int[] {
			65535,
			0,
			0,
			0});
			// 
			// lblDoorMemberships
			// 
			this.lblDoorMemberships.Location = new System.Drawing.Point(320, 74);
			this.lblDoorMemberships.Name = "lblDoorMemberships";
			this.lblDoorMemberships.Size = new System.Drawing.Size(300, 16);
			this.lblDoorMemberships.TabIndex = 0;
			this.lblDoorMemberships.Text = "Memberships that open this door:";
			// 
			// LstDoorMemberships
			// 
			this.LstDoorMemberships.Location = new System.Drawing.Point(320, 94);
			this.LstDoorMemberships.Name = "LstDoorMemberships";
			this.LstDoorMemberships.Size = new System.Drawing.Size(300, 214);
			this.LstDoorMemberships.TabIndex = 3;
			// 
			// CmdDoorNew
			// 
			this.CmdDoorNew.Location = new System.Drawing.Point(8, 318);
			this.CmdDoorNew.Name = "CmdDoorNew";
			this.CmdDoorNew.Size = new System.Drawing.Size(80, 26);
			this.CmdDoorNew.TabIndex = 4;
			this.CmdDoorNew.Text = "&New";
			this.CmdDoorNew.Click += new System.EventHandler(this.CmdDoorNew_Click);
			// 
			// CmdDoorSave
			// 
			this.CmdDoorSave.Location = new System.Drawing.Point(94, 318);
			this.CmdDoorSave.Name = "CmdDoorSave";
			this.CmdDoorSave.Size = new System.Drawing.Size(80, 26);
			this.CmdDoorSave.TabIndex = 5;
			this.CmdDoorSave.Text = "&Save";
			this.CmdDoorSave.Click += new System.EventHandler(this.CmdDoorSave_Click);
			// 
			// CmdDoorDelete
			// 
			this.CmdDoorDelete.Location = new System.Drawing.Point(180, 318);
			this.CmdDoorDelete.Name = "CmdDoorDelete";
			this.CmdDoorDelete.Size = new System.Drawing.Size(80, 26);
			this.CmdDoorDelete.TabIndex = 6;
			this.CmdDoorDelete.Text = "&Delete";
			this.CmdDoorDelete.Click += new System.EventHandler(this.CmdDoorDelete_Click);
			// 
			// GGroups
			// 
			this.GGroups.Location = new System.Drawing.Point(8, 8);
			this.GGroups.Name = "GGroups";
			this.GGroups.Size = new System.Drawing.Size(220, 300);
			this.GGroups.TabIndex = 0;
			this.GGroups.MainView = this.ViewGroups;
			this.GGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.ViewGroups});
			// 
			// ViewGroups
			// 
			this.ViewGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.GGroupName,
			this.GGroupActive});
			this.ViewGroups.GridControl = this.GGroups;
			this.ViewGroups.Name = "ViewGroups";
			this.ViewGroups.OptionsBehavior.Editable = false;
			this.ViewGroups.OptionsView.ShowGroupPanel = false;
			this.ViewGroups.OptionsView.ShowIndicator = false;
			this.ViewGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewGroups_FocusedRowChanged);
			// 
			// GGroupName
			// 
			this.GGroupName.Caption = "Access Group";
			this.GGroupName.FieldName = "Name";
			this.GGroupName.Name = "GGroupName";
			this.GGroupName.Visible = true;
			this.GGroupName.VisibleIndex = 0;
			// 
			// GGroupActive
			// 
			this.GGroupActive.Caption = "Active";
			this.GGroupActive.FieldName = "IsActive";
			this.GGroupActive.Name = "GGroupActive";
			this.GGroupActive.Visible = true;
			this.GGroupActive.VisibleIndex = 1;
			// 
			// lblGroupName
			// 
			this.lblGroupName.Location = new System.Drawing.Point(240, 11);
			this.lblGroupName.Name = "lblGroupName";
			this.lblGroupName.Size = new System.Drawing.Size(60, 16);
			this.lblGroupName.TabIndex = 0;
			this.lblGroupName.Text = "Name:";
			// 
			// TxtGroupName
			// 
			this.TxtGroupName.Location = new System.Drawing.Point(300, 8);
			this.TxtGroupName.Name = "TxtGroupName";
			this.TxtGroupName.Size = new System.Drawing.Size(200, 22);
			this.TxtGroupName.TabIndex = 1;
			this.TxtGroupName.Properties.MaxLength = 50;
			// 
			// ChkGroupActive
			// 
			this.ChkGroupActive.Location = new System.Drawing.Point(510, 8);
			this.ChkGroupActive.Name = "ChkGroupActive";
			this.ChkGroupActive.Size = new System.Drawing.Size(80, 22);
			this.ChkGroupActive.TabIndex = 2;
			this.ChkGroupActive.Properties.Caption = "Active";
			// 
			// lblFrom
			// 
			this.lblFrom.Location = new System.Drawing.Point(430, 44);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(60, 16);
			this.lblFrom.TabIndex = 0;
			this.lblFrom.Text = "From";
			// 
			// lblTo
			// 
			this.lblTo.Location = new System.Drawing.Point(530, 44);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(60, 16);
			this.lblTo.TabIndex = 0;
			this.lblTo.Text = "To";
			// 
			// ChkDay1
			// 
			this.ChkDay1.Location = new System.Drawing.Point(240, 62);
			this.ChkDay1.Name = "ChkDay1";
			this.ChkDay1.Size = new System.Drawing.Size(100, 22);
			this.ChkDay1.TabIndex = 10;
			this.ChkDay1.Properties.Caption = "Sunday";
			// 
			// ChkAllDay1
			// 
			this.ChkAllDay1.Location = new System.Drawing.Point(345, 62);
			this.ChkAllDay1.Name = "ChkAllDay1";
			this.ChkAllDay1.Size = new System.Drawing.Size(80, 22);
			this.ChkAllDay1.TabIndex = 11;
			this.ChkAllDay1.Properties.Caption = "All Day";
			this.ChkAllDay1.CheckedChanged += new System.EventHandler(this.ChkAllDay_CheckedChanged);
			// 
			// TimeStart1
			// 
			this.TimeStart1.Location = new System.Drawing.Point(430, 62);
			this.TimeStart1.Name = "TimeStart1";
			this.TimeStart1.Size = new System.Drawing.Size(95, 22);
			this.TimeStart1.TabIndex = 12;
			this.TimeStart1.Properties.DisplayFormat.FormatString = "t";
			this.TimeStart1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// TimeEnd1
			// 
			this.TimeEnd1.Location = new System.Drawing.Point(530, 62);
			this.TimeEnd1.Name = "TimeEnd1";
			this.TimeEnd1.Size = new System.Drawing.Size(95, 22);
			this.TimeEnd1.TabIndex = 13;
			this.TimeEnd1.Properties.DisplayFormat.FormatString = "t";
			this.TimeEnd1.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// ChkDay2
			// 
			this.ChkDay2.Location = new System.Drawing.Point(240, 94);
			this.ChkDay2.Name = "ChkDay2";
			this.ChkDay2.Size = new System.Drawing.Size(100, 22);
			this.ChkDay2.TabIndex = 14;
			this.ChkDay2.Properties.Caption = "Monday";
			// 
			// ChkAllDay2
			// 
			this.ChkAllDay2.Location = new System.Drawing.Point(345, 94);
			this.ChkAllDay2.Name = "ChkAllDay2";
			this.ChkAllDay2.Size = new System.Drawing.Size(80, 22);
			this.ChkAllDay2.TabIndex = 15;
			this.ChkAllDay2.Properties.Caption = "All Day";
			this.ChkAllDay2.CheckedChanged += new System.EventHandler(this.ChkAllDay_CheckedChanged);
			// 
			// TimeStart2
			// 
			this.TimeStart2.Location = new System.Drawing.Point(430, 94);
			this.TimeStart2.Name = "TimeStart2";
			this.TimeStart2.Size = new System.Drawing.Size(95, 22);
			this.TimeStart2.TabIndex = 16;
			this.TimeStart2.Properties.DisplayFormat.FormatString = "t";
			this.TimeStart2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// TimeEnd2
			// 
			this.TimeEnd2.Location = new System.Drawing.Point(530, 94);
			this.TimeEnd2.Name = "TimeEnd2";
			this.TimeEnd2.Size = new System.Drawing.Size(95, 22);
			this.TimeEnd2.TabIndex = 17;
			this.TimeEnd2.Properties.DisplayFormat.FormatString = "t";
			this.TimeEnd2.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// ChkDay3
			// 
			this.ChkDay3.Location = new System.Drawing.Point(240, 126);
			this.ChkDay3.Name = "ChkDay3";
			this.ChkDay3.Size = new System.Drawing.Size(100, 22);
			this.ChkDay3.TabIndex = 18;
			this.ChkDay3.Properties.Caption = "Tuesday";
			// 
			// ChkAllDay3
			// 
			this.ChkAllDay3.Location = new System.Drawing.Point(345, 126);
			this.ChkAllDay3.Name = "ChkAllDay3";
			this.ChkAllDay3.Size = new System.Drawing.Size(80, 22);
			this.ChkAllDay3.TabIndex = 19;
			this.ChkAllDay3.Properties.Caption = "All Day";
			this.ChkAllDay3.CheckedChanged += new System.EventHandler(this.ChkAllDay_CheckedChanged);
			// 
			// TimeStart3
			// 
			this.TimeStart3.Location = new System.Drawing.Point(430, 126);
			this.TimeStart3.Name = "TimeStart3";
			this.TimeStart3.Size = new System.Drawing.Size(95, 22);
			this.TimeStart3.TabIndex = 20;
			this.TimeStart3.Properties.DisplayFormat.FormatString = "t";
			this.TimeStart3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// TimeEnd3
			// 
			this.TimeEnd3.Location = new System.Drawing.Point(530, 126);
			this.TimeEnd3.Name = "TimeEnd3";
			this.TimeEnd3.Size = new System.Drawing.Size(95, 22);
			this.TimeEnd3.TabIndex = 21;
			this.TimeEnd3.Properties.DisplayFormat.FormatString = "t";
			this.TimeEnd3.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// ChkDay4
			// 
			this.ChkDay4.Location = new System.Drawing.Point(240, 158);
			this.ChkDay4.Name = "ChkDay4";
			this.ChkDay4.Size = new System.Drawing.Size(100, 22);
			this.ChkDay4.TabIndex = 22;
			this.ChkDay4.Properties.Caption = "Wednesday";
			// 
			// ChkAllDay4
			// 
			this.ChkAllDay4.Location = new System.Drawing.Point(345, 158);
			this.ChkAllDay4.Name = "ChkAllDay4";
			this.ChkAllDay4.Size = new System.Drawing.Size(80, 22);
			this.ChkAllDay4.TabIndex = 23;
			this.ChkAllDay4.Properties.Caption = "All Day";
			this.ChkAllDay4.CheckedChanged += new System.EventHandler(this.ChkAllDay_CheckedChanged);
			// 
			// TimeStart4
			// 
			this.TimeStart4.Location = new System.Drawing.Point(430, 158);
			this.TimeStart4.Name = "TimeStart4";
			this.TimeStart4.Size = new System.Drawing.Size(95, 22);
			this.TimeStart4.TabIndex = 24;
			this.TimeStart4.Properties.DisplayFormat.FormatString = "t";
			this.TimeStart4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// TimeEnd4
			// 
			this.TimeEnd4.Location = new System.Drawing.Point(530, 158);
			this.TimeEnd4.Name = "TimeEnd4";
			this.TimeEnd4.Size = new System.Drawing.Size(95, 22);
			this.TimeEnd4.TabIndex = 25;
			this.TimeEnd4.Properties.DisplayFormat.FormatString = "t";
			this.TimeEnd4.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// ChkDay5
			// 
			this.ChkDay5.Location = new System.Drawing.Point(240, 190);
			this.ChkDay5.Name = "ChkDay5";
			this.ChkDay5.Size = new System.Drawing.Size(100, 22);
			this.ChkDay5.TabIndex = 26;
			this.ChkDay5.Properties.Caption = "Thursday";
			// 
			// ChkAllDay5
			// 
			this.ChkAllDay5.Location = new System.Drawing.Point(345, 190);
			this.ChkAllDay5.Name = "ChkAllDay5";
			this.ChkAllDay5.Size = new System.Drawing.Size(80, 22);
			this.ChkAllDay5.TabIndex = 27;
			this.ChkAllDay5.Properties.Caption = "All Day";
			this.ChkAllDay5.CheckedChanged += new System.EventHandler(this.ChkAllDay_CheckedChanged);
			// 
			// TimeStart5
			// 
			this.TimeStart5.Location = new System.Drawing.Point(430, 190);
			this.TimeStart5.Name = "TimeStart5";
			this.TimeStart5.Size = new System.Drawing.Size(95, 22);
			this.TimeStart5.TabIndex = 28;
			this.TimeStart5.Properties.DisplayFormat.FormatString = "t";
			this.TimeStart5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// TimeEnd5
			// 
			this.TimeEnd5.Location = new System.Drawing.Point(530, 190);
			this.TimeEnd5.Name = "TimeEnd5";
			this.TimeEnd5.Size = new System.Drawing.Size(95, 22);
			this.TimeEnd5.TabIndex = 29;
			this.TimeEnd5.Properties.DisplayFormat.FormatString = "t";
			this.TimeEnd5.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// ChkDay6
			// 
			this.ChkDay6.Location = new System.Drawing.Point(240, 222);
			this.ChkDay6.Name = "ChkDay6";
			this.ChkDay6.Size = new System.Drawing.Size(100, 22);
			this.ChkDay6.TabIndex = 30;
			this.ChkDay6.Properties.Caption = "Friday";
			// 
			// ChkAllDay6
			// 
			this.ChkAllDay6.Location = new System.Drawing.Point(345, 222);
			this.ChkAllDay6.Name = "ChkAllDay6";
			this.ChkAllDay6.Size = new System.Drawing.Size(80, 22);
			this.ChkAllDay6.TabIndex = 31;
			this.ChkAllDay6.Properties.Caption = "All Day";
			this.ChkAllDay6.CheckedChanged += new System.EventHandler(this.ChkAllDay_CheckedChanged);
			// 
			// TimeStart6
			// 
			this.TimeStart6.Location = new System.Drawing.Point(430, 222);
			this.TimeStart6.Name = "TimeStart6";
			this.TimeStart6.Size = new System.Drawing.Size(95, 22);
			this.TimeStart6.TabIndex = 32;
			this.TimeStart6.Properties.DisplayFormat.FormatString = "t";
			this.TimeStart6.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// TimeEnd6
			// 
			this.TimeEnd6.Location = new System.Drawing.Point(530, 222);
			this.TimeEnd6.Name = "TimeEnd6";
			this.TimeEnd6.Size = new System.Drawing.Size(95, 22);
			this.TimeEnd6.TabIndex = 33;
			this.TimeEnd6.Properties.DisplayFormat.FormatString = "t";
			this.TimeEnd6.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// ChkDay7
			// 
			this.ChkDay7.Location = new System.Drawing.Point(240, 254);
			this.ChkDay7.Name = "ChkDay7";
			this.ChkDay7.Size = new System.Drawing.Size(100, 22);
			this.ChkDay7.TabIndex = 34;
			this.ChkDay7.Properties.Caption = "Saturday";
			// 
			// ChkAllDay7
			// 
			this.ChkAllDay7.Location = new System.Drawing.Point(345, 254);
			this.ChkAllDay7.Name = "ChkAllDay7";
			this.ChkAllDay7.Size = new System.Drawing.Size(80, 22);
			this.ChkAllDay7.TabIndex = 35;
			this.ChkAllDay7.Properties.Caption = "All Day";
			this.ChkAllDay7.CheckedChanged += new System.EventHandler(this.ChkAllDay_CheckedChanged);
			// 
			// TimeStart7
			// 
			this.TimeStart7.Location = new System.Drawing.Point(430, 254);
			this.TimeStart7.Name = "TimeStart7";
			this.TimeStart7.Size = new System.Drawing.Size(95, 22);
			this.TimeStart7.TabIndex = 36;
			this.TimeStart7.Properties.DisplayFormat.FormatString = "t";
			this.TimeStart7.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// TimeEnd7
			// 
			this.TimeEnd7.Location = new System.Drawing.Point(530, 254);
			this.TimeEnd7.Name = "TimeEnd7";
			this.TimeEnd7.Size = new System.Drawing.Size(95, 22);
			this.TimeEnd7.TabIndex = 37;
			this.TimeEnd7.Properties.DisplayFormat.FormatString = "t";
			this.TimeEnd7.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// CmdGroupNew
			// 
			this.CmdGroupNew.Location = new System.Drawing.Point(8, 318);
			this.CmdGroupNew.Name = "CmdGroupNew";
			this.CmdGroupNew.Size = new System.Drawing.Size(80, 26);
			this.CmdGroupNew.TabIndex = 40;
			this.CmdGroupNew.Text = "&New";
			this.CmdGroupNew.Click += new System.EventHandler(this.CmdGroupNew_Click);
			// 
			// CmdGroupSave
			// 
			this.CmdGroupSave.Location = new System.Drawing.Point(94, 318);
			this.CmdGroupSave.Name = "CmdGroupSave";
			this.CmdGroupSave.Size = new System.Drawing.Size(80, 26);
			this.CmdGroupSave.TabIndex = 41;
			this.CmdGroupSave.Text = "&Save";
			this.CmdGroupSave.Click += new System.EventHandler(this.CmdGroupSave_Click);
			// 
			// CmdGroupDelete
			// 
			this.CmdGroupDelete.Location = new System.Drawing.Point(180, 318);
			this.CmdGroupDelete.Name = "CmdGroupDelete";
			this.CmdGroupDelete.Size = new System.Drawing.Size(80, 26);
			this.CmdGroupDelete.TabIndex = 42;
			this.CmdGroupDelete.Text = "&Delete";
			this.CmdGroupDelete.Click += new System.EventHandler(this.CmdGroupDelete_Click);
			// 
			// GHolidays
			// 
			this.GHolidays.Location = new System.Drawing.Point(8, 8);
			this.GHolidays.Name = "GHolidays";
			this.GHolidays.Size = new System.Drawing.Size(380, 300);
			this.GHolidays.TabIndex = 0;
			this.GHolidays.MainView = this.ViewHolidays;
			this.GHolidays.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.ViewHolidays});
			// 
			// ViewHolidays
			// 
			this.ViewHolidays.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.GHolidayName,
			this.GHolidayDate,
			this.GHolidayAllDay,
			this.GHolidayStart,
			this.GHolidayEnd});
			this.ViewHolidays.GridControl = this.GHolidays;
			this.ViewHolidays.Name = "ViewHolidays";
			this.ViewHolidays.OptionsBehavior.Editable = false;
			this.ViewHolidays.OptionsView.ShowGroupPanel = false;
			this.ViewHolidays.OptionsView.ShowIndicator = false;
			this.ViewHolidays.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.ViewHolidays_FocusedRowChanged);
			// 
			// GHolidayName
			// 
			this.GHolidayName.Caption = "Holiday";
			this.GHolidayName.FieldName = "Name";
			this.GHolidayName.Name = "GHolidayName";
			this.GHolidayName.Visible = true;
			this.GHolidayName.VisibleIndex = 0;
			// 
			// GHolidayDate
			// 
			this.GHolidayDate.Caption = "Date";
			this.GHolidayDate.FieldName = "DateOfHoliday";
			this.GHolidayDate.DisplayFormat.FormatString = "d";
			this.GHolidayDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GHolidayDate.Name = "GHolidayDate";
			this.GHolidayDate.Visible = true;
			this.GHolidayDate.VisibleIndex = 1;
			// 
			// GHolidayAllDay
			// 
			this.GHolidayAllDay.Caption = "All Day";
			this.GHolidayAllDay.FieldName = "AllDay";
			this.GHolidayAllDay.Name = "GHolidayAllDay";
			this.GHolidayAllDay.Visible = true;
			this.GHolidayAllDay.VisibleIndex = 2;
			// 
			// GHolidayStart
			// 
			this.GHolidayStart.Caption = "From";
			this.GHolidayStart.FieldName = "StartTime";
			this.GHolidayStart.DisplayFormat.FormatString = "t";
			this.GHolidayStart.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GHolidayStart.Name = "GHolidayStart";
			this.GHolidayStart.Visible = true;
			this.GHolidayStart.VisibleIndex = 3;
			// 
			// GHolidayEnd
			// 
			this.GHolidayEnd.Caption = "To";
			this.GHolidayEnd.FieldName = "EndTime";
			this.GHolidayEnd.DisplayFormat.FormatString = "t";
			this.GHolidayEnd.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GHolidayEnd.Name = "GHolidayEnd";
			this.GHolidayEnd.Visible = true;
			this.GHolidayEnd.VisibleIndex = 4;
			// 
			// lblHolidayName
			// 
			this.lblHolidayName.Location = new System.Drawing.Point(400, 11);
			this.lblHolidayName.Name = "lblHolidayName";
			this.lblHolidayName.Size = new System.Drawing.Size(60, 16);
			this.lblHolidayName.TabIndex = 0;
			this.lblHolidayName.Text = "Name:";
			// 
			// TxtHolidayName
			// 
			this.TxtHolidayName.Location = new System.Drawing.Point(460, 8);
			this.TxtHolidayName.Name = "TxtHolidayName";
			this.TxtHolidayName.Size = new System.Drawing.Size(160, 22);
			this.TxtHolidayName.TabIndex = 1;
			this.TxtHolidayName.Properties.MaxLength = 50;
			// 
			// lblHolidayDate
			// 
			this.lblHolidayDate.Location = new System.Drawing.Point(400, 41);
			this.lblHolidayDate.Name = "lblHolidayDate";
			this.lblHolidayDate.Size = new System.Drawing.Size(60, 16);
			this.lblHolidayDate.TabIndex = 0;
			this.lblHolidayDate.Text = "Date:";
			// 
			// DateHoliday
			// 
			this.DateHoliday.Location = new System.Drawing.Point(460, 38);
			this.DateHoliday.Name = "DateHoliday";
			this.DateHoliday.Size = new System.Drawing.Size(120, 22);
			this.DateHoliday.TabIndex = 2;
			// 
			// ChkHolidayAllDay
			// 
			this.ChkHolidayAllDay.Location = new System.Drawing.Point(460, 68);
			this.ChkHolidayAllDay.Name = "ChkHolidayAllDay";
			this.ChkHolidayAllDay.Size = new System.Drawing.Size(100, 22);
			this.ChkHolidayAllDay.TabIndex = 3;
			this.ChkHolidayAllDay.Properties.Caption = "All Day";
			this.ChkHolidayAllDay.CheckedChanged += new System.EventHandler(this.ChkHolidayAllDay_CheckedChanged);
			// 
			// lblHolidayStart
			// 
			this.lblHolidayStart.Location = new System.Drawing.Point(400, 101);
			this.lblHolidayStart.Name = "lblHolidayStart";
			this.lblHolidayStart.Size = new System.Drawing.Size(60, 16);
			this.lblHolidayStart.TabIndex = 0;
			this.lblHolidayStart.Text = "From:";
			// 
			// TimeHolidayStart
			// 
			this.TimeHolidayStart.Location = new System.Drawing.Point(460, 98);
			this.TimeHolidayStart.Name = "TimeHolidayStart";
			this.TimeHolidayStart.Size = new System.Drawing.Size(95, 22);
			this.TimeHolidayStart.TabIndex = 4;
			this.TimeHolidayStart.Properties.DisplayFormat.FormatString = "t";
			this.TimeHolidayStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// lblHolidayEnd
			// 
			this.lblHolidayEnd.Location = new System.Drawing.Point(400, 131);
			this.lblHolidayEnd.Name = "lblHolidayEnd";
			this.lblHolidayEnd.Size = new System.Drawing.Size(60, 16);
			this.lblHolidayEnd.TabIndex = 0;
			this.lblHolidayEnd.Text = "To:";
			// 
			// TimeHolidayEnd
			// 
			this.TimeHolidayEnd.Location = new System.Drawing.Point(460, 128);
			this.TimeHolidayEnd.Name = "TimeHolidayEnd";
			this.TimeHolidayEnd.Size = new System.Drawing.Size(95, 22);
			this.TimeHolidayEnd.TabIndex = 5;
			this.TimeHolidayEnd.Properties.DisplayFormat.FormatString = "t";
			this.TimeHolidayEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			// 
			// CmdHolidayNew
			// 
			this.CmdHolidayNew.Location = new System.Drawing.Point(8, 318);
			this.CmdHolidayNew.Name = "CmdHolidayNew";
			this.CmdHolidayNew.Size = new System.Drawing.Size(80, 26);
			this.CmdHolidayNew.TabIndex = 6;
			this.CmdHolidayNew.Text = "&New";
			this.CmdHolidayNew.Click += new System.EventHandler(this.CmdHolidayNew_Click);
			// 
			// CmdHolidaySave
			// 
			this.CmdHolidaySave.Location = new System.Drawing.Point(94, 318);
			this.CmdHolidaySave.Name = "CmdHolidaySave";
			this.CmdHolidaySave.Size = new System.Drawing.Size(80, 26);
			this.CmdHolidaySave.TabIndex = 7;
			this.CmdHolidaySave.Text = "&Save";
			this.CmdHolidaySave.Click += new System.EventHandler(this.CmdHolidaySave_Click);
			// 
			// CmdHolidayDelete
			// 
			this.CmdHolidayDelete.Location = new System.Drawing.Point(180, 318);
			this.CmdHolidayDelete.Name = "CmdHolidayDelete";
			this.CmdHolidayDelete.Size = new System.Drawing.Size(80, 26);
			this.CmdHolidayDelete.TabIndex = 8;
			this.CmdHolidayDelete.Text = "&Delete";
			this.CmdHolidayDelete.Click += new System.EventHandler(this.CmdHolidayDelete_Click);
			// 
			// CmdClose
			// 
			this.CmdClose.Location = new System.Drawing.Point(556, 8);
			this.CmdClose.Name = "CmdClose";
			this.CmdClose.Size = new System.Drawing.Size(80, 26);
			this.CmdClose.TabIndex = 1;
			this.CmdClose.Text = "&Close";
			this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
			// 
			// TabSettings
			// 
			this.TabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabSettings.Location = new System.Drawing.Point(0, 0);
			this.TabSettings.Name = "TabSettings";
			this.TabSettings.Size = new System.Drawing.Size(644, 380);
			this.TabSettings.TabIndex = 0;
			this.TabSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.PageDoors,
			this.PageGroups,
			this.PageHolidays});
			// 
			// PageDoors
			// 
			this.PageDoors.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.GDoors,
			this.lblDoorName,
			this.TxtDoorName,
			this.lblDoorPort,
			this.TxtDoorPort,
			this.lblDoorMemberships,
			this.LstDoorMemberships,
			this.CmdDoorNew,
			this.CmdDoorSave,
			this.CmdDoorDelete});
			this.PageDoors.Name = "PageDoors";
			this.PageDoors.Size = new System.Drawing.Size(638, 352);
			this.PageDoors.Text = "Doors";
			// 
			// PageGroups
			// 
			this.PageGroups.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.GGroups,
			this.lblGroupName,
			this.TxtGroupName,
			this.ChkGroupActive,
			this.lblFrom,
			this.lblTo,
			this.ChkDay1,
			this.ChkAllDay1,
			this.TimeStart1,
			this.TimeEnd1,
			this.ChkDay2,
			this.ChkAllDay2,
			this.TimeStart2,
			this.TimeEnd2,
			this.ChkDay3,
			this.ChkAllDay3,
			this.TimeStart3,
			this.TimeEnd3,
			this.ChkDay4,
			this.ChkAllDay4,
			this.TimeStart4,
			this.TimeEnd4,
			this.ChkDay5,
			this.ChkAllDay5,
			this.TimeStart5,
			this.TimeEnd5,
			this.ChkDay6,
			this.ChkAllDay6,
			this.TimeStart6,
			this.TimeEnd6,
			this.ChkDay7,
			this.ChkAllDay7,
			this.TimeStart7,
			this.TimeEnd7,
			this.CmdGroupNew,
			this.CmdGroupSave,
			this.CmdGroupDelete});
			this.PageGroups.Name = "PageGroups";
			this.PageGroups.Size = new System.Drawing.Size(638, 352);
			this.PageGroups.Text = "Access Groups";
			// 
			// PageHolidays
			// 
			this.PageHolidays.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.GHolidays,
			this.lblHolidayName,
			this.TxtHolidayName,
			this.lblHolidayDate,
			this.DateHoliday,
			this.ChkHolidayAllDay,
			this.lblHolidayStart,
			this.TimeHolidayStart,
			this.lblHolidayEnd,
			this.TimeHolidayEnd,
			this.CmdHolidayNew,
			this.CmdHolidaySave,
			this.CmdHolidayDelete});
			this.PageHolidays.Name = "PageHolidays";
			this.PageHolidays.Size = new System.Drawing.Size(638, 352);
			this.PageHolidays.Text = "Holidays";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.CmdClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 380);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(644, 44);
			this.panel1.TabIndex = 1;
			// 
			// frmAccessControlSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(644, 424);
			this.Controls.Add(this.TabSettings);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAccessControlSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Access Control Settings";
			((System.ComponentModel.ISupportInitialize)(this.GDoors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewDoors)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewGroups)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GHolidays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ViewHolidays)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtDoorName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtDoorPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtGroupName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkGroupActive.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd5.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd6.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkDay7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkAllDay7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeStart7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeEnd7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TxtHolidayName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DateHoliday.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkHolidayAllDay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeHolidayStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TimeHolidayEnd.Properties)).EndInit();
			this.TabSettings.ResumeLayout(false);
			this.PageDoors.ResumeLayout(false);
			this.PageGroups.ResumeLayout(false);
			this.PageHolidays.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
