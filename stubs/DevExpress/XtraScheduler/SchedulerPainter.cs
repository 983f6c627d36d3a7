// Stand-in for the scheduler's view painting (DevExpress WinForms scheduler): lays out and draws
// the day and work-week time grid and the week and month day cells, with resource and day headers
// and the appointments of the storage, on screen and on printed pages. Custom-draw events of the
// SchedulerControl are raised for day headers and appointment backgrounds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraScheduler.Drawing;

namespace DevExpress.XtraScheduler
{
    /// <summary>A cell of a drawn view: the time it covers and the resource it belongs to.</summary>
    internal class SchedulerCell
    {
        public Rectangle Bounds;
        public DateTime Start, End;
        public Resource Resource;
        public bool AllDay;
    }

    internal class SchedulerLayout
    {
        public List<AppointmentViewInfo> Appointments = new List<AppointmentViewInfo>();
        public List<SchedulerCell> Cells = new List<SchedulerCell>();
        public int RowCount, VisibleRows;
    }

    internal class SchedulerPainter
    {
        static readonly Color[] LabelColors =
        {
            Color.White, Color.FromArgb(255, 194, 190), Color.FromArgb(168, 213, 255), Color.FromArgb(193, 244, 156),
            Color.FromArgb(243, 228, 199), Color.FromArgb(244, 206, 147), Color.FromArgb(199, 244, 255),
            Color.FromArgb(207, 219, 152), Color.FromArgb(224, 207, 233), Color.FromArgb(141, 233, 223), Color.FromArgb(255, 247, 165)
        };
        internal static readonly string[] LabelNames =
        {
            "None", "Important", "Business", "Personal", "Vacation", "Must Attend", "Travel Required",
            "Needs Preparation", "Birthday", "Anniversary", "Phone Call"
        };
        internal static readonly string[] StatusNames = { "Free", "Tentative", "Busy", "Out Of Office" };

        readonly SchedulerControl control;
        readonly Graphics g;
        readonly Font appointmentFont, headingFont;
        readonly bool raiseEvents;
        readonly SchedulerGraphicsCache cache;

        public SchedulerPainter(SchedulerControl control, Graphics g, Font appointmentFont, Font headingFont, bool raiseEvents)
        {
            this.control = control;
            this.g = g;
            this.appointmentFont = appointmentFont;
            this.headingFont = headingFont;
            this.raiseEvents = raiseEvents;
            cache = new SchedulerGraphicsCache(g);
        }

        SchedulerStorage Storage { get { return control.Storage; } }

        /// <summary>The resources the view groups by, or a single null group when it does not group.</summary>
        internal static List<Resource> Groups(SchedulerControl control, bool onlyVisible)
        {
            List<Resource> groups = new List<Resource>();
            if (control.GroupType != SchedulerGroupType.None && control.Storage != null)
            {
                foreach (Resource r in control.Storage.Resources) if (r.Visible || !onlyVisible) groups.Add(r);
            }
            if (groups.Count == 0) groups.Add(null);
            return groups;
        }

        List<Appointment> AppointmentsOf(DateTime from, DateTime to, Resource r)
        {
            List<Appointment> list = new List<Appointment>();
            if (Storage == null) return list;
            foreach (Appointment a in Storage.GetAppointments(from, to))
            {
                if (r != null && !AppointmentStorage.SameId(a.ResourceId, r.Id)) continue;
                list.Add(a);
            }
            return list;
        }

        /// <summary>The day and work-week views: a time ruler, headers, and one column a day (and resource).</summary>
        public SchedulerLayout PaintTimeGrid(Rectangle bounds, List<DateTime> days, List<Resource> groups, DayView view, TimeOfDayInterval shown, int scrollRow)
        {
            SchedulerLayout layout = new SchedulerLayout();
            g.FillRectangle(Brushes.White, bounds);
            int rulerW = Math.Max(48, (int)g.MeasureString("12:00 PM", appointmentFont).Width + 8);
            bool grouped = groups.Count > 1 || groups[0] != null;
            int resH = grouped ? Math.Max(22, Math.Min(control.OptionsView.ResourceHeaders.Height, 40)) : 0;
            int dayH = headingFont.Height + 8;
            int allDayH = view.ShowAllDayArea ? appointmentFont.Height + 10 : 0;
            int top = bounds.Top + resH + dayH + allDayH;
            TimeSpan scale = view.TimeScale <= TimeSpan.Zero ? TimeSpan.FromMinutes(30) : view.TimeScale;
            int rows = Math.Max(1, (int)Math.Ceiling((shown.End - shown.Start).TotalMinutes / scale.TotalMinutes));
            int gridH = Math.Max(1, bounds.Bottom - top);
            int minRowH = appointmentFont.Height + 4;
            int rowH = Math.Max(minRowH, gridH / rows);
            layout.RowCount = rows;
            layout.VisibleRows = Math.Max(1, gridH / rowH);
            if (scrollRow > rows - layout.VisibleRows) scrollRow = Math.Max(0, rows - layout.VisibleRows);
            if (scrollRow < 0) scrollRow = 0;

            bool byResource = control.GroupType != SchedulerGroupType.Date;
            int cols = days.Count * groups.Count;
            float colW = (bounds.Width - rulerW) / (float)Math.Max(1, cols);
            Func<int, int, RectangleF> column = (di, ri) =>
            {
                int index = byResource ? ri * days.Count + di : di * groups.Count + ri;
                return new RectangleF(bounds.Left + rulerW + index * colW, bounds.Top, colW, bounds.Height);
            };

            // Resource headers.
            if (grouped)
            {
                for (int ri = 0; ri < groups.Count; ri++)
                {
                    for (int di = 0; di < (byResource ? 1 : days.Count); di++)
                    {
                        RectangleF c = column(byResource ? 0 : di, ri);
                        float w = byResource ? colW * days.Count : colW;
                        Rectangle r = Rectangle.Round(new RectangleF(c.Left, bounds.Top, w, resH));
                        DrawHeader(r, control.Appearance.ResourceHeaderCaption, groups[ri] == null ? "" : groups[ri].Caption, null);
                    }
                }
            }

            // Day headers, all-day area and the time cells.
            for (int ri = 0; ri < groups.Count; ri++)
            {
                for (int di = 0; di < days.Count; di++)
                {
                    RectangleF c = column(di, ri);
                    Rectangle head = Rectangle.Round(new RectangleF(c.Left, bounds.Top + resH, colW, dayH));
                    DayHeader header = new DayHeader(new TimeInterval(days[di], days[di].AddDays(1)), control.Appearance, groups[ri]);
                    header.Bounds = head;
                    DrawHeader(head, header.Appearance.HeaderCaption, header.Caption, header);
                    if (allDayH > 0)
                    {
                        Rectangle ad = Rectangle.Round(new RectangleF(c.Left, bounds.Top + resH + dayH, colW, allDayH));
                        g.FillRectangle(Brushes.WhiteSmoke, ad);
                        g.DrawRectangle(Pens.Silver, ad);
                        layout.Cells.Add(new SchedulerCell { Bounds = ad, Start = days[di], End = days[di].AddDays(1), Resource = groups[ri], AllDay = true });
                    }
                    for (int row = 0; row < layout.VisibleRows && scrollRow + row < rows; row++)
                    {
                        DateTime s = days[di] + shown.Start + TimeSpan.FromTicks(scale.Ticks * (scrollRow + row));
                        Rectangle cell = Rectangle.Round(new RectangleF(c.Left, top + row * rowH, colW, rowH));
                        bool work = control.WorkDays.IsWorkDay(days[di]) && s.TimeOfDay >= view.WorkTime.Start && s.TimeOfDay < view.WorkTime.End;
                        g.FillRectangle(work ? new SolidBrush(Color.FromArgb(255, 255, 213)) : new SolidBrush(Color.FromArgb(255, 244, 188)), cell);
                        if (control.IsCellSelected(s, s + scale, groups[ri])) g.FillRectangle(new SolidBrush(Color.FromArgb(120, control.Appearance.Selection.BackColor)), cell);
                        g.DrawLine(s.Minute == 0 ? Pens.BurlyWood : Pens.Wheat, cell.Left, cell.Top, cell.Right, cell.Top);
                        g.DrawLine(Pens.BurlyWood, cell.Left, cell.Top, cell.Left, cell.Bottom);
                        layout.Cells.Add(new SchedulerCell { Bounds = cell, Start = s, End = s + scale, Resource = groups[ri] });
                    }
                }
            }

            // Time ruler.
            Rectangle ruler = new Rectangle(bounds.Left, top, rulerW, gridH);
            g.FillRectangle(new SolidBrush(Color.FromArgb(236, 239, 245)), new Rectangle(bounds.Left, bounds.Top, rulerW, bounds.Height));
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Near };
            for (int row = 0; row < layout.VisibleRows && scrollRow + row < rows; row++)
            {
                TimeSpan t = shown.Start + TimeSpan.FromTicks(scale.Ticks * (scrollRow + row));
                int y = top + row * rowH;
                bool hour = t.Minutes == 0;
                if (hour || scale >= TimeSpan.FromHours(1))
                {
                    g.DrawLine(Pens.Gray, bounds.Left + 4, y, bounds.Left + rulerW - 2, y);
                    string text = DateTime.Today.Add(t).ToString("h:mm tt");
                    g.DrawString(text, appointmentFont, Brushes.Black, new RectangleF(bounds.Left, y + 1, rulerW - 4, rowH), right);
                }
                else
                {
                    g.DrawLine(Pens.Silver, bounds.Left + rulerW - 12, y, bounds.Left + rulerW - 2, y);
                }
            }
            g.DrawLine(Pens.Gray, ruler.Right - 1, bounds.Top, ruler.Right - 1, bounds.Bottom);

            // Appointments.
            Region clip = g.Clip;
            for (int ri = 0; ri < groups.Count; ri++)
            {
                for (int di = 0; di < days.Count; di++)
                {
                    RectangleF c = column(di, ri);
                    DateTime dayStart = days[di];
                    List<Appointment> apts = AppointmentsOf(dayStart, dayStart.AddDays(1), groups[ri]);
                    int allDayIndex = 0;
                    List<Appointment> timed = new List<Appointment>();
                    foreach (Appointment a in apts)
                    {
                        bool allDay = a.AllDay || a.Duration >= TimeSpan.FromDays(1);
                        if (allDay && allDayH > 0)
                        {
                            Rectangle r = Rectangle.Round(new RectangleF(c.Left + 2, bounds.Top + resH + dayH + 2 + allDayIndex * 2, colW - 4, allDayH - 4));
                            DrawAppointment(a, r, groups[ri], view, a.Subject);
                            layout.Appointments.Add(new AppointmentViewInfo(a, r, groups[ri]));
                            allDayIndex++;
                        }
                        else timed.Add(a);
                    }
                    // Overlapping appointments share the column side by side.
                    List<DateTime> laneEnds = new List<DateTime>();
                    Dictionary<Appointment, int> lanes = new Dictionary<Appointment, int>();
                    foreach (Appointment a in timed)
                    {
                        int lane = laneEnds.FindIndex(e => e <= a.Start);
                        if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.End); }
                        else laneEnds[lane] = a.End;
                        lanes[a] = lane;
                    }
                    int laneCount = Math.Max(1, laneEnds.Count);
                    float laneW = (colW - 8) / laneCount;
                    DateTime gridStart = dayStart + shown.Start + TimeSpan.FromTicks(scale.Ticks * scrollRow);
                    DateTime gridEnd = gridStart + TimeSpan.FromTicks(scale.Ticks * layout.VisibleRows);
                    if (gridEnd > dayStart + shown.End) gridEnd = dayStart + shown.End;
                    foreach (Appointment a in timed)
                    {
                        DateTime s = a.Start < gridStart ? gridStart : a.Start;
                        DateTime e = a.End > gridEnd ? gridEnd : a.End;
                        if (e < s || (e == s && a.Start < gridStart) || s >= gridEnd) continue;
                        float y1 = top + (float)((s - gridStart).TotalMinutes / scale.TotalMinutes) * rowH;
                        float y2 = top + (float)((e - gridStart).TotalMinutes / scale.TotalMinutes) * rowH;
                        if (y2 - y1 < rowH - 2) y2 = y1 + rowH - 2;
                        Rectangle r = Rectangle.Round(new RectangleF(c.Left + 6 + lanes[a] * laneW, y1 + 1, laneW - 2, y2 - y1 - 1));
                        g.SetClip(new Rectangle(bounds.Left, top, bounds.Width, gridH));
                        string text = a.Subject;
                        if (!string.IsNullOrEmpty(a.Location)) text += " (" + a.Location.Trim() + ")";
                        if (!string.IsNullOrEmpty(a.Description)) text += Environment.NewLine + a.Description;
                        DrawAppointment(a, r, groups[ri], view, text);
                        g.Clip = clip;
                        layout.Appointments.Add(new AppointmentViewInfo(a, r, groups[ri]));
                    }
                }
            }
            return layout;
        }

        /// <summary>The week, month and timeline views: one cell a day listing its appointments.</summary>
        public SchedulerLayout PaintDayCells(Rectangle bounds, List<DateTime> days, List<Resource> groups, SchedulerViewBase view, bool monthCaptions)
        {
            SchedulerLayout layout = new SchedulerLayout();
            g.FillRectangle(Brushes.White, bounds);
            bool grouped = groups.Count > 1 || groups[0] != null;
            int headW = grouped ? 90 : 0;
            int weeks = Math.Max(1, (days.Count + 6) / 7);
            int rowsTotal = weeks * groups.Count;
            float cellW = (bounds.Width - headW) / 7f;
            float cellH = (bounds.Height) / (float)rowsTotal;
            int dayH = headingFont.Height + 6;
            int lineH = appointmentFont.Height + 4;
            for (int ri = 0; ri < groups.Count; ri++)
            {
                if (grouped)
                {
                    Rectangle rh = Rectangle.Round(new RectangleF(bounds.Left, bounds.Top + ri * weeks * cellH, headW, weeks * cellH));
                    DrawHeader(rh, control.Appearance.ResourceHeaderCaption, groups[ri] == null ? "" : groups[ri].Caption, null);
                }
                for (int i = 0; i < days.Count; i++)
                {
                    int w = i / 7, d = i % 7;
                    RectangleF c = new RectangleF(bounds.Left + headW + d * cellW, bounds.Top + (ri * weeks + w) * cellH, cellW, cellH);
                    Rectangle cell = Rectangle.Round(c);
                    bool otherMonth = monthCaptions && days[i].Month != control.Start.Month;
                    g.FillRectangle(otherMonth ? Brushes.WhiteSmoke : Brushes.White, cell);
                    if (control.IsCellSelected(days[i], days[i].AddDays(1), groups[ri])) g.FillRectangle(new SolidBrush(Color.FromArgb(80, control.Appearance.Selection.BackColor)), cell);
                    g.DrawRectangle(Pens.Silver, cell);
                    Rectangle head = new Rectangle(cell.Left, cell.Top, cell.Width, dayH);
                    DayHeader header = new DayHeader(new TimeInterval(days[i], days[i].AddDays(1)), control.Appearance, groups[ri]);
                    header.Bounds = head;
                    DrawHeader(head, header.Appearance.HeaderCaption, monthCaptions ? days[i].ToString(days[i].Day == 1 ? "MMMM d" : "%d") : header.Caption, header);
                    layout.Cells.Add(new SchedulerCell { Bounds = cell, Start = days[i], End = days[i].AddDays(1), Resource = groups[ri], AllDay = true });
                    int y = head.Bottom + 2;
                    foreach (Appointment a in AppointmentsOf(days[i], days[i].AddDays(1), groups[ri]))
                    {
                        if (y + lineH > cell.Bottom) break;
                        Rectangle r = new Rectangle(cell.Left + 3, y, cell.Width - 6, lineH - 1);
                        string text = (a.AllDay ? "" : a.Start.ToString("h:mm tt") + " ") + a.Subject;
                        DrawAppointment(a, r, groups[ri], view, text);
                        layout.Appointments.Add(new AppointmentViewInfo(a, r, groups[ri]));
                        y += lineH;
                    }
                }
            }
            return layout;
        }

        void DrawHeader(Rectangle r, SchedulerAppearanceObject appearance, string caption, DayHeader header)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (header != null && raiseEvents)
            {
                CustomDrawObjectEventArgs e = new CustomDrawObjectEventArgs(header, r, g);
                control.RaiseCustomDrawDayHeader(e);
                // When a handler sets Handled, this stub still draws a gray border around the
                // header. DevExpress skips all default drawing of a handled header.
                if (e.Handled) { g.DrawRectangle(Pens.Gray, r); return; }
            }
            using (LinearGradientBrush b = new LinearGradientBrush(r, appearance.BackColor, appearance.BackColor2, LinearGradientMode.Vertical))
                g.FillRectangle(b, r);
            // A day caption too wide for its cell is shortened, as "Mon 13".
            if (header != null && g.MeasureString(caption, headingFont).Width > r.Width) caption = header.Interval.Start.ToString("ddd d");
            g.DrawString(caption, headingFont, new SolidBrush(appearance.ForeColor.IsEmpty ? Color.Black : appearance.ForeColor), r, appearance.GetStringFormat());
            g.DrawRectangle(new Pen(appearance.Border(Color.Gray)), r);
        }

        void DrawAppointment(Appointment a, Rectangle r, Resource resource, SchedulerViewBase view, string text)
        {
            if (r.Width <= 2 || r.Height <= 2) return;
            bool handled = false;
            if (raiseEvents)
            {
                CustomDrawObjectEventArgs e = new CustomDrawObjectEventArgs(new AppointmentViewInfo(a, r, resource), r, g);
                control.RaiseCustomDrawAppointmentBackground(e);
                handled = e.Handled;
            }
            if (!handled)
            {
                Color back = a.Label > 0 && a.Label < LabelColors.Length ? LabelColors[a.Label] : view.Appearance.Appointment.Back(Color.White);
                g.FillRectangle(new SolidBrush(back), r);
            }
            bool selected = control.SelectedAppointments.Contains(a) || (a.RecurrencePattern != null && control.SelectedAppointments.Contains(a.RecurrencePattern));
            g.DrawRectangle(selected ? new Pen(view.Appearance.Selection.Border(control.Appearance.Selection.Border(Color.Black)), 2) : Pens.DimGray, r);
            Rectangle textRect = new Rectangle(r.Left + 3, r.Top + 1, r.Width - 5, r.Height - 2);
            StringFormat f = new StringFormat { Trimming = StringTrimming.EllipsisWord };
            if (a.IsRecurring) text = "\u21BB " + text;
            g.DrawString(text, appointmentFont, Brushes.Black, textRect, f);
        }
    }
}
