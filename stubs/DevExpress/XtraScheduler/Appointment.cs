// Stand-in for DevExpress.XtraScheduler's Appointment, its custom fields and its recurrence
// (DevExpress WinForms scheduler). A stored appointment writes each change back to its bound row
// through the SchedulerStorage, raising AppointmentChanging and AppointmentsChanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml.Linq;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Only four recurrence types exist here; DevExpress also has Minutely and Hourly.
    /// </summary>
    public enum RecurrenceType { Daily, Weekly, Monthly, Yearly }

    public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }

    /// <summary>How a pattern repeats: every Periodicity days, weeks (on WeekDays), months or years.</summary>
    public class RecurrenceInfo
    {
        public RecurrenceType Type { get; set; } = RecurrenceType.Weekly;
        public int Periodicity { get; set; } = 1;
        public WeekDays WeekDays { get; set; } = WeekDays.Monday;
        public RecurrenceRange Range { get; set; } = RecurrenceRange.OccurrenceCount;
        public int OccurrenceCount { get; set; } = 10;
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        public RecurrenceInfo Clone() { return (RecurrenceInfo)MemberwiseClone(); }

        /// <summary>The text kept in the RecurrenceInfo column.</summary>
        public string ToXml()
        {
            return new XElement("RecurrenceInfo",
                new XAttribute("Type", Type), new XAttribute("Periodicity", Periodicity),
                new XAttribute("WeekDays", (int)WeekDays), new XAttribute("Range", Range),
                new XAttribute("OccurrenceCount", OccurrenceCount),
                new XAttribute("Start", Start.ToString("s", CultureInfo.InvariantCulture)),
                new XAttribute("End", End.ToString("s", CultureInfo.InvariantCulture))).ToString(SaveOptions.DisableFormatting);
        }

        public static RecurrenceInfo FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            try
            {
                XElement x = XElement.Parse(xml);
                RecurrenceInfo r = new RecurrenceInfo();
                r.Type = (RecurrenceType)Enum.Parse(typeof(RecurrenceType), (string)x.Attribute("Type") ?? "Weekly");
                r.Periodicity = Math.Max(1, (int?)x.Attribute("Periodicity") ?? 1);
                r.WeekDays = (WeekDays)((int?)x.Attribute("WeekDays") ?? 2);
                r.Range = (RecurrenceRange)Enum.Parse(typeof(RecurrenceRange), (string)x.Attribute("Range") ?? "OccurrenceCount");
                r.OccurrenceCount = (int?)x.Attribute("OccurrenceCount") ?? 10;
                r.Start = DateTime.Parse((string)x.Attribute("Start") ?? "2000-01-01", CultureInfo.InvariantCulture);
                r.End = DateTime.Parse((string)x.Attribute("End") ?? "2000-01-01", CultureInfo.InvariantCulture);
                return r;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>The start times of the occurrences, in order, up to the given limit.</summary>
        internal IEnumerable<DateTime> OccurrenceStarts(DateTime patternStart, DateTime until)
        {
            int count = 0;
            int maxCount = Range == RecurrenceRange.OccurrenceCount ? OccurrenceCount : int.MaxValue;
            DateTime last = Range == RecurrenceRange.EndByDate ? End : DateTime.MaxValue;
            if (last > until) last = until;
            int step = Math.Max(1, Periodicity);
            if (Type == RecurrenceType.Weekly)
            {
                WeekDays days = WeekDays == 0 ? WorkDaysCollection.ToWeekDays(patternStart.DayOfWeek) : WeekDays;
                DateTime weekStart = patternStart.Date.AddDays(-(int)patternStart.DayOfWeek);
                for (; count < maxCount && weekStart <= last; weekStart = weekStart.AddDays(7 * step))
                {
                    for (int d = 0; d < 7 && count < maxCount; d++)
                    {
                        DateTime s = weekStart.AddDays(d) + patternStart.TimeOfDay;
                        if (s < patternStart || s.Date > last.Date || s > until) continue;
                        if ((days & WorkDaysCollection.ToWeekDays(s.DayOfWeek)) == 0) continue;
                        count++;
                        yield return s;
                    }
                }
                yield break;
            }
            // Daily, monthly and yearly patterns here only add Periodicity days, months or years
            // to the pattern start and ignore WeekDays. DevExpress also lets a daily pattern run
            // on chosen weekdays, and a monthly or yearly one fall on a weekday of a given week;
            // neither can be expressed here.
            for (int i = 0; count < maxCount; i++)
            {
                DateTime s = Type == RecurrenceType.Daily ? patternStart.AddDays(i * step)
                    : Type == RecurrenceType.Monthly ? patternStart.AddMonths(i * step)
                    : patternStart.AddYears(i * step);
                if (s.Date > last.Date || s > until) yield break;
                count++;
                yield return s;
            }
        }
    }

    /// <summary>The values of the custom field mappings, by field name.</summary>
    public class CustomFieldCollection
    {
        readonly Appointment owner;
        internal CustomFieldCollection(Appointment owner) { this.owner = owner; }

        public object this[string name]
        {
            get { object v; return owner.Data.Custom.TryGetValue(name, out v) ? v : null; }
            set { owner.Change(() => owner.Data.Custom[name] = value); }
        }
    }

    public class Appointment
    {
        internal class Values
        {
            public string Subject = "", Description = "", Location = "", ReminderInfo = "";
            public DateTime Start, End;
            public bool AllDay;
            public object ResourceId;
            public int Label, Status;
            public AppointmentType Type;
            public RecurrenceInfo Recurrence;
            public Dictionary<string, object> Custom = new Dictionary<string, object>();

            public Values Clone()
            {
                Values v = (Values)MemberwiseClone();
                v.Custom = new Dictionary<string, object>(Custom);
                v.Recurrence = Recurrence == null ? null : Recurrence.Clone();
                return v;
            }
        }

        internal Values Data = new Values();
        internal AppointmentStorage Owner;
        internal object Row;
        int updateLevel;
        Values beforeUpdate;
        readonly CustomFieldCollection customFields;

        public Appointment() : this(AppointmentType.Normal) { }

        public Appointment(AppointmentType type)
        {
            customFields = new CustomFieldCollection(this);
            Data.Type = type;
            Data.Start = DateTime.Today;
            Data.End = DateTime.Today.AddMinutes(30);
            // An appointment without a resource has a null ResourceId in this stub. In DevExpress,
            // the empty resource's id is a dedicated object, not null.
            Data.ResourceId = EmptyResourceId;
        }

        public Appointment(DateTime start, DateTime end) : this(AppointmentType.Normal)
        {
            Data.Start = start;
            Data.End = end < start ? start : end;
        }

        /// <summary>The resource id of an appointment that belongs to no resource.</summary>
        public static readonly object EmptyResourceId = null;

        public string Subject { get { return Data.Subject; } set { Change(() => Data.Subject = value ?? ""); } }
        public string Description { get { return Data.Description; } set { Change(() => Data.Description = value ?? ""); } }
        public string Location { get { return Data.Location; } set { Change(() => Data.Location = value ?? ""); } }
        public bool AllDay { get { return Data.AllDay; } set { Change(() => Data.AllDay = value); } }
        public object ResourceId { get { return Data.ResourceId; } set { Change(() => Data.ResourceId = value); } }
        public int Label { get { return Data.Label; } set { Change(() => Data.Label = value); } }
        public int Status { get { return Data.Status; } set { Change(() => Data.Status = value); } }
        public string ReminderInfo { get { return Data.ReminderInfo; } set { Change(() => Data.ReminderInfo = value ?? ""); } }
        public AppointmentType Type { get { return Data.Type; } }
        public CustomFieldCollection CustomFields { get { return customFields; } }

        /// <summary>Moving the start keeps the duration, as dragging does.</summary>
        public DateTime Start
        {
            get { return Data.Start; }
            set { Change(() => { TimeSpan d = Data.End - Data.Start; Data.Start = value; Data.End = value + d; }); }
        }

        public DateTime End
        {
            get { return Data.End; }
            set { Change(() => Data.End = value < Data.Start ? Data.Start : value); }
        }

        public TimeSpan Duration
        {
            get { return Data.End - Data.Start; }
            set { Change(() => Data.End = Data.Start + value); }
        }

        public bool IsRecurring { get { return Data.Type != AppointmentType.Normal; } }

        /// <summary>For an occurrence shown in a view, the pattern it was made from.</summary>
        public Appointment RecurrencePattern { get; internal set; }

        /// <summary>The pattern's recurrence; asking for it on a normal appointment makes it a pattern.</summary>
        public RecurrenceInfo RecurrenceInfo
        {
            get
            {
                if (RecurrencePattern != null) return RecurrencePattern.RecurrenceInfo;
                // Reading this on a normal appointment creates and keeps a recurrence while Type
                // stays Normal. That recurrence starts at the appointment, ends a month later and
                // uses the appointment's weekday. DevExpress gives null for a non-recurring
                // appointment.
                if (Data.Recurrence == null)
                {
                    Data.Recurrence = new RecurrenceInfo { Start = Data.Start, End = Data.Start.AddMonths(1), WeekDays = WorkDaysCollection.ToWeekDays(Data.Start.DayOfWeek) };
                }
                return Data.Recurrence;
            }
        }

        /// <summary>Turns a normal appointment into a recurring pattern, or a pattern back into a normal one.</summary>
        public void SetRecurring(bool recurring)
        {
            Change(() =>
            {
                Data.Type = recurring ? AppointmentType.Pattern : AppointmentType.Normal;
                if (recurring && Data.Recurrence == null) { RecurrenceInfo r = RecurrenceInfo; }
                if (!recurring) Data.Recurrence = null;
            });
        }

        /// <summary>The data row (or list item) this appointment is stored in, or null when it is not stored.</summary>
        public object GetRow(SchedulerStorage storage)
        {
            if (RecurrencePattern != null) return RecurrencePattern.GetRow(storage);
            if (storage == null || Owner != storage.Appointments) return null;
            return Row;
        }

        public void BeginUpdate()
        {
            if (updateLevel++ == 0) beforeUpdate = Data.Clone();
        }

        public void EndUpdate()
        {
            if (updateLevel == 0) return;
            if (--updateLevel == 0)
            {
                Values before = beforeUpdate;
                beforeUpdate = null;
                if (Owner != null && !Owner.IsSame(before, Data)) Owner.CommitChange(this, before);
            }
        }

        public Appointment Copy()
        {
            Appointment a = new Appointment();
            a.Data = Data.Clone();
            return a;
        }

        /// <summary>Takes every value of another appointment (subject, times, fields, recurrence …).</summary>
        public void Assign(Appointment source)
        {
            Change(() => Data = source.Data.Clone());
        }

        /// <summary>Applies a change; a stored appointment outside BeginUpdate saves it through its storage.</summary>
        internal void Change(Action apply)
        {
            if (Owner == null || updateLevel > 0 || Owner.IsChanging(this))
            {
                apply();
                return;
            }
            Values before = Data.Clone();
            apply();
            if (!Owner.IsSame(before, Data)) Owner.CommitChange(this, before);
        }

        /// <summary>The occurrences of a pattern that fall in the interval (the appointment itself when it is not recurring).</summary>
        internal IEnumerable<Appointment> Expand(DateTime from, DateTime to)
        {
            if (Data.Type != AppointmentType.Pattern || Data.Recurrence == null)
            {
                if (new TimeInterval(from, to).IntersectsWith(Data.Start, Data.End)) yield return this;
                yield break;
            }
            TimeSpan duration = Data.End - Data.Start;
            foreach (DateTime s in Data.Recurrence.OccurrenceStarts(Data.Start, to))
            {
                if (s + duration <= from && !(duration == TimeSpan.Zero && s == from)) continue;
                Appointment o = Copy();
                o.Data.Type = AppointmentType.Occurrence;
                o.Data.Start = s;
                o.Data.End = s + duration;
                o.RecurrencePattern = this;
                yield return o;
            }
        }
    }

    public class AppointmentBaseCollection : List<Appointment>
    {
        public AppointmentBaseCollection() { }
        public AppointmentBaseCollection(IEnumerable<Appointment> items) : base(items) { }
    }

    public class AppointmentCollection : AppointmentBaseCollection { }
}
