// Stand-in for DevExpress.XtraScheduler.Printing (DevExpress WinForms scheduler): the print styles
// (daily, weekly, monthly, tri-fold, calendar details, memo) with their fonts and resource options,
// and the printer that draws the scheduler's appointments in the chosen style onto the pages of a
// System.Drawing.Printing.PrintDocument.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraScheduler.Printing
{
    public enum SchedulerPrintStyleKind { Default, DailyStyle, WeeklyStyle, MonthlyStyle, TriFoldStyle, CalendarDetailsStyle, MemoStyle }

    public enum ResourcesKind { AllResources, OnScreen, Custom }

    public class PrintResourceOptions
    {
        public ResourcesKind ResourcesKind { get; set; } = ResourcesKind.OnScreen;
    }

    public abstract class SchedulerPrintStyle
    {
        public abstract SchedulerPrintStyleKind Kind { get; }
        /// <summary>
        /// Gives the bare enum name, such as WeeklyStyle; a DevExpress print style has its own
        /// settable display name with a readable default.
        /// </summary>
        public string DisplayName { get { return Kind.ToString(); } }
        public Font AppointmentFont { get; set; } = new Font("Tahoma", 8.25F);
        public Font HeadingsFont { get; set; } = new Font("Tahoma", 12F);
        /// <summary>
        /// The printer in this stub never reads this flag and draws no calendar in the page
        /// heading, unlike DevExpress, where it shows small calendars in the header of each printed
        /// page.
        /// </summary>
        public bool CalendarHeaderVisible { get; set; } = true;
        public PrintResourceOptions ResourceOptions { get; } = new PrintResourceOptions();

        internal static SchedulerPrintStyle Create(SchedulerPrintStyleKind kind)
        {
            switch (kind)
            {
                case SchedulerPrintStyleKind.DailyStyle: return new DailyPrintStyle();
                case SchedulerPrintStyleKind.MonthlyStyle: return new MonthlyPrintStyle();
                case SchedulerPrintStyleKind.TriFoldStyle: return new TriFoldPrintStyle();
                case SchedulerPrintStyleKind.CalendarDetailsStyle: return new CalendarDetailsPrintStyle();
                case SchedulerPrintStyleKind.MemoStyle: return new MemoPrintStyle();
                default: return new WeeklyPrintStyle();
            }
        }

        public override string ToString() { return DisplayName; }
    }

    public class DailyPrintStyle : SchedulerPrintStyle
    {
        public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.DailyStyle; } }
        public TimeOfDayInterval PrintTime { get; } = new TimeOfDayInterval(TimeSpan.FromHours(7), TimeSpan.FromHours(19));
    }

    public class WeeklyPrintStyle : SchedulerPrintStyle
    {
        public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.WeeklyStyle; } }
    }

    public class MonthlyPrintStyle : SchedulerPrintStyle
    {
        public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.MonthlyStyle; } }
    }

    public class TriFoldPrintStyle : SchedulerPrintStyle
    {
        public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.TriFoldStyle; } }
    }

    public class CalendarDetailsPrintStyle : SchedulerPrintStyle
    {
        public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.CalendarDetailsStyle; } }
    }

    public class MemoPrintStyle : SchedulerPrintStyle
    {
        public override SchedulerPrintStyleKind Kind { get { return SchedulerPrintStyleKind.MemoStyle; } }
    }

    public class SchedulerPrintStyleCollection : List<SchedulerPrintStyle>
    {
        public SchedulerPrintStyle this[SchedulerPrintStyleKind kind]
        {
            get { return Find(s => s.Kind == kind); }
        }
    }

    /// <summary>Draws the scheduler in one print style, a page at a time.</summary>
    internal class SchedulerPrinter
    {
        readonly SchedulerControl control;
        readonly SchedulerPrintStyle style;
        int page;

        public SchedulerPrinter(SchedulerControl control, SchedulerPrintStyle style)
        {
            this.control = control;
            this.style = style;
        }

        public PrintDocument CreateDocument()
        {
            PrintDocument doc = new PrintDocument();
            doc.DocumentName = "Schedule";
            doc.BeginPrint += (s, e) => page = 0;
            doc.PrintPage += (s, e) =>
            {
                e.HasMorePages = PrintPage(e.Graphics, e.MarginBounds, page);
                page++;
            };
            return doc;
        }

        List<Resource> Groups()
        {
            // Only OnScreen is told apart here: AllResources and Custom pass the same false flag,
            // and there is no list of chosen resources, whereas a DevExpress Custom setting prints
            // the resources picked for the style.
            return SchedulerPainter.Groups(control, style.ResourceOptions.ResourcesKind == ResourcesKind.OnScreen);
        }

        /// <summary>Draws one page; true when more pages follow.</summary>
        public bool PrintPage(Graphics g, Rectangle bounds, int index)
        {
            SchedulerPainter painter = new SchedulerPainter(control, g, style.AppointmentFont, style.AppointmentFont, false);
            List<DateTime> visible = control.ActiveView.VisibleDays(control.Start);
            int headingH = style.HeadingsFont.Height + 10;
            Rectangle body = new Rectangle(bounds.Left, bounds.Top + headingH, bounds.Width, bounds.Height - headingH);
            switch (style.Kind)
            {
                case SchedulerPrintStyleKind.DailyStyle:
                {
                    DateTime day = visible[Math.Min(index, visible.Count - 1)];
                    Heading(g, bounds, day.ToString("dddd, MMMM d, yyyy"));
                    DailyPrintStyle d = (DailyPrintStyle)style;
                    DayView view = control.DayView;
                    painter.PaintTimeGrid(body, new List<DateTime> { day }, Groups(), view, d.PrintTime.End > d.PrintTime.Start ? d.PrintTime : view.ShownTime, 0);
                    return index + 1 < visible.Count;
                }
                case SchedulerPrintStyleKind.MonthlyStyle:
                {
                    DateTime first = new DateTime(control.Start.Year, control.Start.Month, 1);
                    Heading(g, bounds, first.ToString("MMMM yyyy"));
                    List<DateTime> days = new List<DateTime>();
                    DateTime d0 = SchedulerViewBase.WeekStart(first);
                    for (DateTime d = d0; d < first.AddMonths(1) || days.Count % 7 != 0; d = d.AddDays(1)) days.Add(d);
                    painter.PaintDayCells(body, days, Groups(), control.MonthView, true);
                    return false;
                }
                case SchedulerPrintStyleKind.MemoStyle:
                case SchedulerPrintStyleKind.CalendarDetailsStyle:
                    return PrintList(g, bounds, index, visible);
                // Weekly and tri-fold styles both land here and draw only the one week holding
                // Start on a single page; the DevExpress tri-fold style instead divides each page
                // into three sections.
                default:
                {
                    DateTime first = SchedulerViewBase.WeekStart(control.Start);
                    List<DateTime> days = new List<DateTime>();
                    for (int i = 0; i < 7; i++) days.Add(first.AddDays(i));
                    Heading(g, bounds, first.ToString("MMMM d") + " - " + first.AddDays(6).ToString("MMMM d, yyyy"));
                    painter.PaintDayCells(body, days, Groups(), control.WeekView, false);
                    return false;
                }
            }
        }

        void Heading(Graphics g, Rectangle bounds, string text)
        {
            g.DrawString(text, style.HeadingsFont, Brushes.Black, bounds.Left, bounds.Top);
            g.DrawLine(Pens.Black, bounds.Left, bounds.Top + style.HeadingsFont.Height + 4, bounds.Right, bounds.Top + style.HeadingsFont.Height + 4);
        }

        /// <summary>Memo style prints the selected appointments; calendar details every appointment of the visible days.</summary>
        bool PrintList(Graphics g, Rectangle bounds, int index, List<DateTime> visible)
        {
            List<Appointment> apts = new List<Appointment>();
            if (style.Kind == SchedulerPrintStyleKind.MemoStyle) apts.AddRange(control.SelectedAppointments);
            else if (control.Storage != null && visible.Count > 0) apts.AddRange(control.Storage.GetAppointments(visible[0], visible[visible.Count - 1].AddDays(1)));
            Font bold = new Font(style.AppointmentFont, FontStyle.Bold);
            int perPage = Math.Max(1, bounds.Height / (style.AppointmentFont.Height * 8));
            int y = bounds.Top;
            for (int i = index * perPage; i < apts.Count && i < (index + 1) * perPage; i++)
            {
                Appointment a = apts[i];
                Resource r = control.Storage == null ? null : control.Storage.Resources.GetResourceById(a.ResourceId);
                g.DrawString(a.Subject, style.HeadingsFont, Brushes.Black, bounds.Left, y);
                y += style.HeadingsFont.Height + 2;
                string[] lines =
                {
                    "Start:\t" + a.Start.ToString("f"), "End:\t" + a.End.ToString("f"),
                    "Location:\t" + a.Location, "Resource:\t" + (r == null ? "" : r.Caption)
                };
                foreach (string l in lines) { g.DrawString(l, bold, Brushes.Black, bounds.Left, y); y += style.AppointmentFont.Height + 2; }
                RectangleF desc = new RectangleF(bounds.Left, y, bounds.Width, style.AppointmentFont.Height * 3);
                g.DrawString(a.Description, style.AppointmentFont, Brushes.Black, desc);
                y += style.AppointmentFont.Height * 3 + 4;
                g.DrawLine(Pens.Gray, bounds.Left, y, bounds.Right, y);
                y += 6;
            }
            return (index + 1) * perPage < apts.Count;
        }
    }
}
