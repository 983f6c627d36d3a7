// Stand-in for the scheduler's views and option objects (DevExpress WinForms scheduler): the day,
// work-week, week, month and timeline views with their time scale, rulers, visible and work time,
// and the customization, view and print options of SchedulerControl.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraScheduler.Printing;

namespace DevExpress.XtraScheduler
{
    public class AppointmentDisplayOptions
    {
        public bool AppointmentAutoHeight { get; set; }
        public bool ShowRecurrence { get; set; } = true;
    }

    public abstract class SchedulerViewBase
    {
        internal SchedulerControl Control;

        internal SchedulerViewBase(SchedulerControl control) { Control = control; }

        public abstract SchedulerViewType Type { get; }
        public SchedulerAppearance Appearance { get; } = new SchedulerAppearance();
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
        public int ResourcesPerPage { get; set; }
        public bool Enabled { get; set; } = true;
        public string DisplayName { get { return Type.ToString() + " View"; } }

        /// <summary>The days the view shows, one interval a day.</summary>
        public TimeIntervalCollection GetVisibleIntervals()
        {
            TimeIntervalCollection c = new TimeIntervalCollection();
            foreach (DateTime d in VisibleDays(Control.Start)) c.Add(new TimeInterval(d, d.AddDays(1)));
            return c;
        }

        public void AddAppointmentSelection(Appointment apt)
        {
            if (apt != null && !Control.SelectedAppointments.Contains(apt)) Control.SelectedAppointments.Add(apt);
            Control.Invalidate();
        }

        public void SelectAppointment(Appointment apt)
        {
            Control.SelectedAppointments.Clear();
            AddAppointmentSelection(apt);
        }

        /// <summary>
        /// Always counts back to Monday: a Sunday (DayOfWeek 0) gives (0 + 6) % 7 = 6 days back,
        /// and a Wednesday (3) gives 2. The real scheduler starts the week on the day its
        /// FirstDayOfWeek option names, which by default follows the system culture, so week,
        /// work-week and month views here can start on a different day.
        /// </summary>
        internal static DateTime WeekStart(DateTime d)
        {
            d = d.Date;
            int back = ((int)d.DayOfWeek + 6) % 7;
            return d.AddDays(-back);
        }

        internal abstract List<DateTime> VisibleDays(DateTime start);

        /// <summary>True for the views drawn as a time grid (day and work week).</summary>
        internal virtual bool IsTimeGrid { get { return false; } }
    }

    public class DayView : SchedulerViewBase
    {
        internal DayView(SchedulerControl c) : base(c) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Day; } }
        public TimeSpan TimeScale { get; set; } = TimeSpan.FromMinutes(30);
        public TimeRulerCollection TimeRulers { get; } = new TimeRulerCollection();
        public TimeOfDayInterval VisibleTime { get; } = new TimeOfDayInterval();
        public TimeOfDayInterval WorkTime { get; } = new TimeOfDayInterval(TimeSpan.FromHours(8), TimeSpan.FromHours(17));
        public bool ShowWorkTimeOnly { get; set; }
        public bool ShowAllDayArea { get; set; } = true;
        public int DayCount { get; set; } = 1;
        internal override bool IsTimeGrid { get { return true; } }

        /// <summary>The time of day the grid shows: the work time when ShowWorkTimeOnly is set.</summary>
        internal TimeOfDayInterval ShownTime
        {
            get
            {
                TimeOfDayInterval t = ShowWorkTimeOnly ? WorkTime : VisibleTime;
                if (t.End <= t.Start) return new TimeOfDayInterval(TimeSpan.Zero, TimeSpan.FromDays(1));
                return t;
            }
        }

        internal override List<DateTime> VisibleDays(DateTime start)
        {
            List<DateTime> days = new List<DateTime>();
            for (int i = 0; i < Math.Max(1, DayCount); i++) days.Add(start.Date.AddDays(i));
            return days;
        }
    }

    public class WorkWeekView : DayView
    {
        internal WorkWeekView(SchedulerControl c) : base(c) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.WorkWeek; } }

        internal override List<DateTime> VisibleDays(DateTime start)
        {
            List<DateTime> days = new List<DateTime>();
            DateTime first = WeekStart(start);
            for (int i = 0; i < 7; i++)
            {
                if (Control.WorkDays.IsWorkDay(first.AddDays(i))) days.Add(first.AddDays(i));
            }
            if (days.Count == 0) days.Add(start.Date);
            return days;
        }
    }

    public class WeekView : SchedulerViewBase
    {
        internal WeekView(SchedulerControl c) : base(c) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Week; } }

        internal override List<DateTime> VisibleDays(DateTime start)
        {
            List<DateTime> days = new List<DateTime>();
            DateTime first = WeekStart(start);
            for (int i = 0; i < 7; i++) days.Add(first.AddDays(i));
            return days;
        }
    }

    public class MonthView : SchedulerViewBase
    {
        internal MonthView(SchedulerControl c) : base(c) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Month; } }
        public int WeekCount { get; set; } = 5;

        internal override List<DateTime> VisibleDays(DateTime start)
        {
            List<DateTime> days = new List<DateTime>();
            DateTime first = WeekStart(start);
            for (int i = 0; i < 7 * Math.Max(1, WeekCount); i++) days.Add(first.AddDays(i));
            return days;
        }
    }

    public class TimelineView : SchedulerViewBase
    {
        internal TimelineView(SchedulerControl c) : base(c) { }
        public override SchedulerViewType Type { get { return SchedulerViewType.Timeline; } }

        /// <summary>
        /// Always seven whole days from the start date in this stub, whereas the real timeline
        /// view's span follows its scales and interval count.
        /// </summary>
        internal override List<DateTime> VisibleDays(DateTime start)
        {
            List<DateTime> days = new List<DateTime>();
            for (int i = 0; i < 7; i++) days.Add(start.Date.AddDays(i));
            return days;
        }
    }

    public class SchedulerViewRepository
    {
        internal SchedulerViewRepository(SchedulerControl c)
        {
            DayView = new DayView(c);
            WorkWeekView = new WorkWeekView(c);
            WeekView = new WeekView(c);
            MonthView = new MonthView(c);
            TimelineView = new TimelineView(c);
        }
        public DayView DayView { get; }
        public WorkWeekView WorkWeekView { get; }
        public WeekView WeekView { get; }
        public MonthView MonthView { get; }
        public TimelineView TimelineView { get; }

        internal SchedulerViewBase this[SchedulerViewType type]
        {
            get
            {
                switch (type)
                {
                    case SchedulerViewType.WorkWeek: return WorkWeekView;
                    case SchedulerViewType.Week: return WeekView;
                    case SchedulerViewType.Month: return MonthView;
                    case SchedulerViewType.Timeline: return TimelineView;
                    default: return DayView;
                }
            }
        }
    }

    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCopy { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentCreate { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDelete { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDrag { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentEdit { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentResize { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowInplaceEditor { get; set; } = UsedAppointmentType.All;
        public bool AllowAppointmentMultiSelect { get; set; } = true;

        internal static bool Allows(UsedAppointmentType t, Appointment apt)
        {
            switch (t)
            {
                case UsedAppointmentType.None: return false;
                case UsedAppointmentType.Recurring: return apt == null || apt.IsRecurring;
                case UsedAppointmentType.NonRecurring: return apt == null || !apt.IsRecurring;
                default: return true;
            }
        }
    }

    public class ResourceHeaderOptions
    {
        public int Height { get; set; }
        public HeaderImageAlign ImageAlign { get; set; }
        public Size ImageSize { get; set; }
        public HeaderImageSizeMode ImageSizeMode { get; set; }
    }

    public class SchedulerOptionsView
    {
        public ResourceHeaderOptions ResourceHeaders { get; } = new ResourceHeaderOptions();
    }

    public class SchedulerOptionsPrint
    {
        public SchedulerPrintStyleKind PrintStyle { get; set; } = SchedulerPrintStyleKind.Default;
    }
}
