// Stand-in for DevExpress.XtraScheduler.DateNavigator (DevExpress WinForms scheduler): a month
// calendar tied to a SchedulerControl; choosing a date moves the scheduler there, and the days
// that hold appointments are shown in bold.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraScheduler
{
    public class DateNavigator : MonthCalendar, ISupportInitialize
    {
        SchedulerControl scheduler;
        SchedulerStorage bound;
        bool syncing;

        public DateNavigator()
        {
            MaxSelectionCount = 1;
        }

        public DateEditCalendarViewType View { get; set; }

        public SchedulerControl SchedulerControl
        {
            get { return scheduler; }
            set
            {
                if (scheduler != null)
                {
                    scheduler.VisibleIntervalChanged -= OnSchedulerMoved;
                    scheduler.StorageBound -= OnStorageBound;
                }
                scheduler = value;
                if (scheduler != null)
                {
                    scheduler.VisibleIntervalChanged += OnSchedulerMoved;
                    scheduler.StorageBound += OnStorageBound;
                }
                OnStorageBound(this, EventArgs.Empty);
                OnSchedulerMoved(this, EventArgs.Empty);
            }
        }

        void OnStorageBound(object sender, EventArgs e)
        {
            if (bound != null) bound.StorageChanged -= OnStorageChanged;
            bound = scheduler == null ? null : scheduler.Storage;
            if (bound != null) bound.StorageChanged += OnStorageChanged;
            OnStorageChanged(this, EventArgs.Empty);
        }

        void OnStorageChanged(object sender, EventArgs e)
        {
            List<DateTime> bold = new List<DateTime>();
            if (bound != null)
            {
                DateTime from = SelectionStart.AddMonths(-2), to = SelectionStart.AddMonths(3);
                foreach (Appointment a in bound.GetAppointments(from, to))
                    for (DateTime d = a.Start.Date; d <= a.End.Date && d < to; d = d.AddDays(1)) bold.Add(d);
            }
            BoldedDates = bold.ToArray();
        }

        void OnSchedulerMoved(object sender, EventArgs e)
        {
            if (scheduler == null || syncing) return;
            syncing = true;
            try { SetDate(scheduler.Start); }
            finally { syncing = false; }
        }

        protected override void OnDateChanged(DateRangeEventArgs drevent)
        {
            base.OnDateChanged(drevent);
            if (scheduler == null || syncing) return;
            syncing = true;
            try { scheduler.Start = drevent.Start.Date; }
            finally { syncing = false; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
