// Stand-in for DevExpress.XtraScheduler.DateNavigator (DevExpress WinForms scheduler): a month
// calendar drawn on a WinForms control and tied to a SchedulerControl; clicking a day moves the
// scheduler there, the arrows change the month, and the days that hold appointments are bold.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraScheduler
{
    public class DateNavigator : Control, ISupportInitialize
    {
        SchedulerControl scheduler;
        SchedulerStorage bound;
        DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        DateTime selected = DateTime.Today;
        readonly HashSet<DateTime> bold = new HashSet<DateTime>();
        Rectangle prevBox, nextBox, todayBox;
        readonly Dictionary<DateTime, Rectangle> dayBoxes = new Dictionary<DateTime, Rectangle>();

        public DateNavigator()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public DateEditCalendarViewType View { get; set; }

        /// <summary>The day chosen (the scheduler's start).</summary>
        public DateTime DateTime
        {
            get { return selected; }
            set { Select(value, false); }
        }

        public event EventHandler EditDateModified;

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
            bold.Clear();
            if (bound != null)
            {
                DateTime from = month.AddDays(-7), to = month.AddMonths(1).AddDays(14);
                foreach (Appointment a in bound.GetAppointments(from, to))
                    for (DateTime d = a.Start.Date; d <= a.End.Date && d < to; d = d.AddDays(1)) bold.Add(d);
            }
            Invalidate();
        }

        void OnSchedulerMoved(object sender, EventArgs e)
        {
            if (scheduler != null) Select(scheduler.Start, false);
        }

        void Select(DateTime day, bool moveScheduler)
        {
            selected = day.Date;
            DateTime m = new DateTime(selected.Year, selected.Month, 1);
            if (m != month) { month = m; OnStorageChanged(this, EventArgs.Empty); }
            Invalidate();
            if (moveScheduler && scheduler != null && scheduler.Start != selected)
            {
                scheduler.Start = selected;
                if (EditDateModified != null) EditDateModified(this, EventArgs.Empty);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            int headH = Font.Height + 10;
            Rectangle head = new Rectangle(0, 0, Width, headH);
            g.FillRectangle(new SolidBrush(Color.FromArgb(203, 213, 231)), head);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            g.DrawString(month.ToString("MMMM yyyy"), new Font(Font, FontStyle.Bold), Brushes.Black, head, center);
            prevBox = new Rectangle(2, 2, headH - 4, headH - 4);
            nextBox = new Rectangle(Width - headH + 2, 2, headH - 4, headH - 4);
            g.DrawString("\u25C4", Font, Brushes.Black, prevBox, center);
            g.DrawString("\u25BA", Font, Brushes.Black, nextBox, center);

            float cellW = Width / 7f;
            int rowH = Math.Max(Font.Height + 4, (Height - headH * 2) / 7);
            DateTime first = SchedulerViewBase.WeekStart(month);
            for (int i = 0; i < 7; i++)
            {
                RectangleF r = new RectangleF(i * cellW, headH, cellW, rowH);
                g.DrawString(first.AddDays(i).ToString("ddd").Substring(0, 2), Font, Brushes.DimGray, r, center);
            }
            g.DrawLine(Pens.Silver, 0, headH + rowH, Width, headH + rowH);
            dayBoxes.Clear();
            Font boldFont = new Font(Font, FontStyle.Bold);
            // A single month of 42 days is drawn whatever the control's size; the DevExpress
            // DateNavigator adds months to fill the space it has.
            for (int i = 0; i < 42; i++)
            {
                DateTime d = first.AddDays(i);
                Rectangle r = Rectangle.Round(new RectangleF((i % 7) * cellW, headH + rowH * (1 + i / 7), cellW, rowH));
                dayBoxes[d] = r;
                if (d == selected) g.FillRectangle(new SolidBrush(Color.FromArgb(49, 106, 197)), r);
                if (d == DateTime.Today) g.DrawRectangle(Pens.Red, r.X + 1, r.Y, r.Width - 3, r.Height - 1);
                Brush text = d == selected ? Brushes.White : d.Month == month.Month ? Brushes.Black : Brushes.Gray;
                g.DrawString(d.Day.ToString(), bold.Contains(d) ? boldFont : Font, text, r, center);
            }
            todayBox = new Rectangle(0, headH + rowH * 7 + 2, Width, headH);
            g.DrawString("Today: " + DateTime.Today.ToShortDateString(), Font, Brushes.Black, todayBox, center);
            g.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (prevBox.Contains(e.Location)) { month = month.AddMonths(-1); OnStorageChanged(this, EventArgs.Empty); return; }
            if (nextBox.Contains(e.Location)) { month = month.AddMonths(1); OnStorageChanged(this, EventArgs.Empty); return; }
            foreach (KeyValuePair<DateTime, Rectangle> kv in dayBoxes)
            {
                // A click selects a single day and moves the scheduler's Start to it. In
                // DevExpress, a drag can also select several days, which the scheduler then shows.
                if (kv.Value.Contains(e.Location)) { Select(kv.Key, true); return; }
            }
            if (todayBox.Contains(e.Location)) Select(DateTime.Today, true);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
