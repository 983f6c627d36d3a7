// Stand-in for DevExpress.XtraScheduler.Drawing (DevExpress WinForms scheduler): the view-info
// objects handed to the custom-draw events (day headers, appointments), the drawing cache that
// the handlers paint through, and the scheduler's appearance settings.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler
{
    /// <summary>Colours and font of one scheduler element; GetStringFormat centres a caption.</summary>
    public class SchedulerAppearanceObject : AppearanceObject
    {
        public SchedulerAppearanceObject(Color back, Color back2, Font font)
        {
            BackColor = back;
            BackColor2 = back2;
            Font = font;
            ForeColor = Color.Black;
        }

        /// <summary>
        /// Always centres the text on both axes, trims it with an ellipsis and never wraps,
        /// whatever the appearance holds; the DevExpress AppearanceObject builds this format from
        /// its TextOptions (alignment, wrapping, trimming), which this stub never consults.
        /// </summary>
        public StringFormat GetStringFormat()
        {
            StringFormat f = new StringFormat();
            f.Alignment = StringAlignment.Center;
            f.LineAlignment = StringAlignment.Center;
            f.Trimming = StringTrimming.EllipsisCharacter;
            f.FormatFlags = StringFormatFlags.NoWrap;
            return f;
        }

        /// <summary>The colour set in the designer when its Use option is on, else the default.</summary>
        internal Color Back(Color fallback) { return Options.UseBackColor && !BackColor.IsEmpty ? BackColor : fallback; }
        internal Color Border(Color fallback) { return Options.UseBorderColor && !BorderColor.IsEmpty ? BorderColor : fallback; }
    }

    public class SchedulerAppearance
    {
        static readonly Font DefaultFont = new Font("Tahoma", 8.25F);
        public SchedulerAppearanceObject HeaderCaption { get; } = new SchedulerAppearanceObject(Color.FromArgb(236, 239, 245), Color.FromArgb(203, 213, 231), DefaultFont);
        public SchedulerAppearanceObject AlternateHeaderCaption { get; } = new SchedulerAppearanceObject(Color.FromArgb(255, 236, 178), Color.FromArgb(255, 214, 112), DefaultFont);
        public SchedulerAppearanceObject ResourceHeaderCaption { get; } = new SchedulerAppearanceObject(Color.FromArgb(225, 232, 245), Color.FromArgb(190, 205, 230), DefaultFont);
        public SchedulerAppearanceObject Selection { get; } = new SchedulerAppearanceObject(Color.FromArgb(49, 106, 197), Color.FromArgb(49, 106, 197), DefaultFont);
        public SchedulerAppearanceObject Appointment { get; } = new SchedulerAppearanceObject(Color.White, Color.White, DefaultFont);
    }
}

namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>The drawing helpers a custom-draw handler paints through.</summary>
    public class SchedulerGraphicsCache
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public SchedulerGraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }

        public void FillRectangle(Brush brush, Rectangle r) { Graphics.FillRectangle(brush, r); }
        public void FillRectangle(Color color, Rectangle r) { Graphics.FillRectangle(GetSolidBrush(color), r); }
        public void DrawRectangle(Pen pen, Rectangle r) { Graphics.DrawRectangle(pen, r); }
        public void DrawString(string s, Font font, Brush brush, Rectangle r, StringFormat format) { Graphics.DrawString(s, font, brush, r, format); }

        public SolidBrush GetSolidBrush(Color color)
        {
            SolidBrush b;
            if (!brushes.TryGetValue(color, out b)) brushes[color] = b = new SolidBrush(color);
            return b;
        }
    }

    public abstract class SchedulerViewInfoBase
    {
        public Rectangle Bounds { get; internal set; }
    }

    /// <summary>A day's header cell: the day shown and how it looks.</summary>
    public class DayHeader : SchedulerViewInfoBase
    {
        public DayHeader(TimeInterval interval, SchedulerAppearance appearance, Resource resource)
        {
            Interval = interval;
            Resource = resource;
            Appearance = new DayHeaderAppearance(appearance);
        }
        public TimeInterval Interval { get; }
        public Resource Resource { get; }
        public DayHeaderAppearance Appearance { get; }
        public string Caption { get { return Interval.Start.ToString("dddd, MMMM d"); } }
    }

    public class DayHeaderAppearance
    {
        internal DayHeaderAppearance(SchedulerAppearance a) { HeaderCaption = a.HeaderCaption; }
        public SchedulerAppearanceObject HeaderCaption { get; }
    }

    /// <summary>An appointment as laid out in a view.</summary>
    public class AppointmentViewInfo : SchedulerViewInfoBase
    {
        public AppointmentViewInfo(Appointment appointment, Rectangle bounds, Resource resource)
        {
            Appointment = appointment;
            Bounds = bounds;
            Resource = resource;
        }
        public Appointment Appointment { get; }
        public Resource Resource { get; }
    }
}
