// Stand-in for DevExpress.XtraScheduler (DevExpress WinForms scheduler): the enums, time intervals,
// work-day and time-ruler settings and the event arguments that the schedule forms use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Declares the scheduler's enums, a time span that sets a reversed end to its start and tests
    /// overlap, a work-day flag set that raises Changed only outside a BeginUpdate/EndUpdate batch,
    /// and event arguments that handlers fill in through Handled, DialogResult or Cancel.
    /// </summary>
    public enum SchedulerViewType { Day, Week, Month, WorkWeek, Timeline }

    public enum SchedulerGroupType { None, Date, Resource }

    /// <summary>Which appointments an action (create, edit, drag …) is allowed on.</summary>
    public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }

    [Flags]
    public enum WeekDays
    {
        Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64,
        WeekendDays = Sunday | Saturday,
        WorkDays = Monday | Tuesday | Wednesday | Thursday | Friday,
        EveryDay = WeekendDays | WorkDays,
        AllWeekDays = EveryDay
    }

    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }

    public enum HeaderImageAlign { Default, Left, Top, Right, Bottom }

    public enum HeaderImageSizeMode { Normal, CenterImage, StretchImage, ZoomImage }

    public enum SchedulerMenuItemId
    {
        Custom, DefaultMenu, AppointmentMenu, NewAppointment, NewAllDayEvent, NewRecurringAppointment,
        NewRecurringEvent, OpenAppointment, DeleteAppointment, LabelSubMenu, StatusSubMenu, GotoThisDay,
        GotoToday, GotoDate, SwitchViewMenu, SwitchToDayView, SwitchToWorkWeekView, SwitchToWeekView,
        SwitchToMonthView, SwitchToTimelineView
    }

    /// <summary>A span of time from Start to End.</summary>
    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end < start ? start : end; }
        public TimeInterval(DateTime start, TimeSpan duration) : this(start, start + duration) { }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get { return End - Start; } }

        /// <summary>True when the two spans share time; a zero-length span counts at its start.</summary>
        public bool IntersectsWith(DateTime start, DateTime end)
        {
            if (end == start) return start >= Start && start < End;
            return start < End && end > Start;
        }
    }

    public class TimeIntervalCollection : List<TimeInterval>
    {
        public DateTime Start { get { return Count == 0 ? DateTime.MinValue : this[0].Start; } }
        public DateTime End { get { return Count == 0 ? DateTime.MinValue : this[Count - 1].End; } }
    }

    /// <summary>A span within one day (work time, visible time, print time).</summary>
    public class TimeOfDayInterval
    {
        public TimeOfDayInterval() : this(TimeSpan.Zero, TimeSpan.FromDays(1)) { }
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    /// <summary>The days the work-week view shows.</summary>
    public class WorkDaysCollection
    {
        WeekDays days = WeekDays.WorkDays;
        int updating;
        internal event EventHandler Changed;

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (--updating <= 0) { updating = 0; OnChanged(); } }
        public void Clear() { days = 0; OnChanged(); }
        public void Add(WeekDays value) { days |= value; OnChanged(); }
        public WeekDays GetWeekDays() { return days; }
        public bool IsWorkDay(DateTime date) { return (days & ToWeekDays(date.DayOfWeek)) != 0; }

        internal static WeekDays ToWeekDays(DayOfWeek d) { return (WeekDays)(1 << (int)d); }

        void OnChanged() { if (updating == 0 && Changed != null) Changed(this, EventArgs.Empty); }
    }

    /// <summary>The time column at the left of the day and work-week views.</summary>
    public class TimeRuler
    {
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool AlwaysShowTimeDesignator { get; set; }
    }

    public class TimeRulerCollection : List<TimeRuler> { }

    public delegate void PersistentObjectsEventHandler(object sender, PersistentObjectsEventArgs e);

    public class PersistentObjectsEventArgs : EventArgs
    {
        public PersistentObjectsEventArgs(IList<object> objects) { Objects = new List<object>(objects); }
        public List<object> Objects { get; }
    }

    public delegate void PersistentObjectCancelEventHandler(object sender, PersistentObjectCancelEventArgs e);

    public class PersistentObjectCancelEventArgs : CancelEventArgs
    {
        public PersistentObjectCancelEventArgs(object obj) { Object = obj; }
        public object Object { get; }
    }

    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

    /// <summary>Lets a handler paint a day header or an appointment itself (Handled skips the default).</summary>
    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(object objectInfo, Rectangle bounds, Graphics graphics)
        {
            ObjectInfo = objectInfo;
            Bounds = bounds;
            Cache = new SchedulerGraphicsCache(graphics);
        }
        public object ObjectInfo { get; }
        public Rectangle Bounds { get; }
        public SchedulerGraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public bool Handled { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public DialogResult DialogResult { get; set; } = DialogResult.None;
        public bool Handled { get; set; }
    }

    public delegate void PreparePopupMenuEventHandler(object sender, PreparePopupMenuEventArgs e);

    public class PreparePopupMenuEventArgs : EventArgs
    {
        public PreparePopupMenuEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
        public SchedulerPopupMenu Menu { get; }
    }
}
