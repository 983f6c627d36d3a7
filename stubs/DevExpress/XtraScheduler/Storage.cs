// Stand-in for DevExpress.XtraScheduler.SchedulerStorage (DevExpress WinForms scheduler): the
// appointment and resource storages bound to a data source (DataTable, DataView or a list of
// objects) through field mappings. Appointments are read from the rows; adding, changing and
// removing an appointment writes the bound row and raises the storage's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    /// <summary>Maps one custom field of the appointments to a data member (column) of the source.</summary>
    public class AppointmentCustomFieldMapping
    {
        public AppointmentCustomFieldMapping() { }
        public AppointmentCustomFieldMapping(string name, string member) { Name = name; Member = member; }
        public string Name { get; set; }
        public string Member { get; set; }
    }

    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping> { }

    /// <summary>The columns the standard appointment properties are read from and written to.</summary>
    public class AppointmentMappingInfo
    {
        public string AllDay { get; set; } = "";
        public string Description { get; set; } = "";
        public string End { get; set; } = "";
        public string Label { get; set; } = "";
        public string Location { get; set; } = "";
        public string RecurrenceInfo { get; set; } = "";
        public string ReminderInfo { get; set; } = "";
        public string ResourceId { get; set; } = "";
        public string Start { get; set; } = "";
        public string Status { get; set; } = "";
        public string Subject { get; set; } = "";
        public string Type { get; set; } = "";
    }

    public class ResourceMappingInfo
    {
        public string Id { get; set; } = "";
        public string Caption { get; set; } = "";
        public string Image { get; set; } = "";
    }

    public class Resource
    {
        public Resource() { }
        public Resource(object id, string caption) { Id = id; Caption = caption; }
        public object Id { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public object Row { get; internal set; }
    }

    public class ResourceCollection : List<Resource> { }

    /// <summary>Reads and writes the fields of list items: DataRowView columns or object properties.</summary>
    internal static class ItemAccess
    {
        /// <summary>The list of a data source, watched for changes instead of the old one.</summary>
        public static IList Rebind(IList old, object dataSource, string dataMember, ListChangedEventHandler onChanged)
        {
            IBindingList oldBinding = old as IBindingList;
            if (oldBinding != null) oldBinding.ListChanged -= onChanged;
            IList list = dataSource == null ? null : ListBindingHelper.GetList(dataSource, dataMember) as IList;
            IBindingList binding = list as IBindingList;
            if (binding != null) binding.ListChanged += onChanged;
            return list;
        }

        public static PropertyDescriptorCollection Properties(IList list, object item)
        {
            if (list is ITypedList) return ((ITypedList)list).GetItemProperties(null);
            return TypeDescriptor.GetProperties(item);
        }

        public static object Get(PropertyDescriptorCollection props, object item, string member)
        {
            if (string.IsNullOrEmpty(member) || item == null) return null;
            PropertyDescriptor p = props.Find(member, true);
            return p == null ? null : p.GetValue(item);
        }

        public static bool Has(PropertyDescriptorCollection props, string member)
        {
            return !string.IsNullOrEmpty(member) && props.Find(member, true) != null;
        }

        public static void Set(PropertyDescriptorCollection props, object item, string member, object value)
        {
            if (string.IsNullOrEmpty(member)) return;
            PropertyDescriptor p = props.Find(member, true);
            if (p == null) return;
            DataRowView drv = item as DataRowView;
            if (drv != null)
            {
                DataColumn c = drv.Row.Table.Columns[p.Name];
                object v = value ?? DBNull.Value;
                if (c != null && v != DBNull.Value && !c.DataType.IsInstanceOfType(v))
                {
                    try { v = Convert.ChangeType(v, c.DataType); } catch (Exception) { }
                }
                if (c != null && c.ReadOnly)
                {
                    // A column the select computed (a display text) still shows the value just set.
                    c.ReadOnly = false;
                    try { drv[p.Name] = v; } finally { c.ReadOnly = true; }
                    return;
                }
                if (!Equals(drv[p.Name], v)) drv[p.Name] = v;
                return;
            }
            if (!p.IsReadOnly) p.SetValue(item, value);
        }
    }

    public class AppointmentStorage : IEnumerable<Appointment>
    {
        readonly SchedulerStorage storage;
        object dataSource;
        string dataMember = "";
        IList list;
        readonly List<Appointment> items = new List<Appointment>();
        readonly HashSet<Appointment> changing = new HashSet<Appointment>();
        int writing;

        internal AppointmentStorage(SchedulerStorage storage) { this.storage = storage; }

        public AppointmentMappingInfo Mappings { get; } = new AppointmentMappingInfo();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();

        public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }

        public int Count { get { return items.Count; } }
        public Appointment this[int index] { get { return items[index]; } }
        /// <summary>
        /// Returns a new copy of the list on each call, so adding to or removing from it leaves the
        /// storage unchanged; only Add and Remove on this storage take effect. In DevExpress, Items
        /// is the storage's own collection, and adding to it stores the appointment.
        /// </summary>
        public AppointmentCollection Items { get { AppointmentCollection c = new AppointmentCollection(); c.AddRange(items); return c; } }
        public IEnumerator<Appointment> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>True for an appointment that is not (yet) in this storage.</summary>
        public bool IsNewAppointment(Appointment apt)
        {
            if (apt == null) return false;
            if (apt.RecurrencePattern != null) apt = apt.RecurrencePattern;
            return apt.Owner != this;
        }

        /// <summary>Stores an appointment: a new row in the data source, then AppointmentsInserted.</summary>
        public int Add(Appointment apt)
        {
            if (apt.Owner == this) return items.IndexOf(apt);
            if (list != null && list is IBindingList && ((IBindingList)list).AllowNew)
            {
                writing++;
                try
                {
                    object row = ((IBindingList)list).AddNew();
                    WriteItem(row, apt);
                    IEditableObject eo = row as IEditableObject;
                    if (eo != null) eo.EndEdit();
                    apt.Row = row;
                }
                finally { writing--; }
            }
            apt.Owner = this;
            items.Add(apt);
            storage.RaiseInserted(apt);
            storage.RaiseChangedView();
            return items.Count - 1;
        }

        /// <summary>Removes an appointment and deletes its row, then AppointmentsDeleted.</summary>
        public void Remove(Appointment apt)
        {
            if (apt != null && apt.RecurrencePattern != null) apt = apt.RecurrencePattern;
            if (apt == null || apt.Owner != this) return;
            if (!storage.RaiseDeleting(apt)) return;
            writing++;
            try
            {
                DataRowView drv = apt.Row as DataRowView;
                if (drv != null) drv.Delete();
                else if (apt.Row != null && list != null && !list.IsReadOnly && !list.IsFixedSize) list.Remove(apt.Row);
            }
            finally { writing--; }
            items.Remove(apt);
            apt.Owner = null;
            apt.Row = null;
            storage.RaiseDeleted(apt);
            storage.RaiseChangedView();
        }

        internal bool IsChanging(Appointment apt) { return changing.Contains(apt); }

        internal bool IsSame(Appointment.Values a, Appointment.Values b)
        {
            if (a.Subject != b.Subject || a.Description != b.Description || a.Location != b.Location || a.ReminderInfo != b.ReminderInfo
                || a.Start != b.Start || a.End != b.End || a.AllDay != b.AllDay || !SameId(a.ResourceId, b.ResourceId)
                || a.Label != b.Label || a.Status != b.Status || a.Type != b.Type) return false;
            string ra = a.Recurrence == null ? null : a.Recurrence.ToXml(), rb = b.Recurrence == null ? null : b.Recurrence.ToXml();
            if (ra != rb || a.Custom.Count != b.Custom.Count) return false;
            foreach (KeyValuePair<string, object> kv in a.Custom)
            {
                object o;
                if (!b.Custom.TryGetValue(kv.Key, out o) || !Equals(Norm(o), Norm(kv.Value))) return false;
            }
            return true;
        }

        static object Norm(object o) { return o is DBNull ? null : o; }

        internal static bool SameId(object a, object b)
        {
            a = Norm(a); b = Norm(b);
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            return Convert.ToString(a) == Convert.ToString(b);
        }

        /// <summary>AppointmentChanging (which may cancel the change and may itself set values), then the row, then AppointmentsChanged.</summary>
        internal void CommitChange(Appointment apt, Appointment.Values before)
        {
            changing.Add(apt);
            bool cancel;
            try { cancel = !storage.RaiseChanging(apt); }
            finally { changing.Remove(apt); }
            if (cancel)
            {
                apt.Data = before;
                return;
            }
            if (apt.Row != null)
            {
                writing++;
                try
                {
                    WriteItem(apt.Row, apt);
                    IEditableObject eo = apt.Row as IEditableObject;
                    if (eo != null) eo.EndEdit();
                }
                finally { writing--; }
            }
            storage.RaiseChanged(apt);
            storage.RaiseChangedView();
        }

        void Bind()
        {
            list = ItemAccess.Rebind(list, dataSource, dataMember, OnListChanged);
            Reload();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (writing > 0) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && e.NewIndex < list.Count)
            {
                object row = list[e.NewIndex];
                foreach (Appointment a in items)
                {
                    if (SameRow(a.Row, row)) { a.Row = row; ReadItem(row, a); storage.RaiseChangedView(); return; }
                }
            }
            Reload();
        }

        static bool SameRow(object a, object b)
        {
            if (a == b) return true;
            DataRowView da = a as DataRowView, db = b as DataRowView;
            return da != null && db != null && da.Row == db.Row;
        }

        /// <summary>Reads the appointments again from the rows, keeping the objects of rows still there.</summary>
        void Reload()
        {
            List<Appointment> old = new List<Appointment>(items);
            items.Clear();
            if (list != null)
            {
                foreach (object row in list)
                {
                    Appointment a = old.Find(x => SameRow(x.Row, row));
                    if (a != null) old.Remove(a);
                    else a = new Appointment();
                    a.Row = row;
                    a.Owner = this;
                    ReadItem(row, a);
                    items.Add(a);
                }
            }
            foreach (Appointment a in old) { a.Owner = null; a.Row = null; }
            storage.RaiseChangedView();
        }

        void ReadItem(object row, Appointment a)
        {
            PropertyDescriptorCollection p = ItemAccess.Properties(list, row);
            Appointment.Values v = new Appointment.Values();
            v.Subject = Str(ItemAccess.Get(p, row, Mappings.Subject));
            v.Description = Str(ItemAccess.Get(p, row, Mappings.Description));
            v.Location = Str(ItemAccess.Get(p, row, Mappings.Location));
            v.ReminderInfo = Str(ItemAccess.Get(p, row, Mappings.ReminderInfo));
            v.Start = Date(ItemAccess.Get(p, row, Mappings.Start), DateTime.Today);
            v.End = Date(ItemAccess.Get(p, row, Mappings.End), v.Start);
            if (v.End < v.Start) v.End = v.Start;
            v.AllDay = Bool(ItemAccess.Get(p, row, Mappings.AllDay));
            v.ResourceId = Norm(ItemAccess.Get(p, row, Mappings.ResourceId));
            v.Label = Int(ItemAccess.Get(p, row, Mappings.Label));
            v.Status = Int(ItemAccess.Get(p, row, Mappings.Status));
            v.Recurrence = RecurrenceInfo.FromXml(Str(ItemAccess.Get(p, row, Mappings.RecurrenceInfo)));
            v.Type = v.Recurrence != null && (AppointmentType)Int(ItemAccess.Get(p, row, Mappings.Type)) == AppointmentType.Pattern
                ? AppointmentType.Pattern : AppointmentType.Normal;
            if (v.Recurrence != null && !ItemAccess.Has(p, Mappings.Type)) v.Type = AppointmentType.Pattern;
            foreach (AppointmentCustomFieldMapping m in CustomFieldMappings)
                v.Custom[m.Name] = ItemAccess.Get(p, row, m.Member);
            a.Data = v;
        }

        void WriteItem(object row, Appointment a)
        {
            PropertyDescriptorCollection p = ItemAccess.Properties(list, row);
            Appointment.Values v = a.Data;
            ItemAccess.Set(p, row, Mappings.Subject, v.Subject);
            ItemAccess.Set(p, row, Mappings.Description, v.Description);
            ItemAccess.Set(p, row, Mappings.Location, v.Location);
            ItemAccess.Set(p, row, Mappings.ReminderInfo, v.ReminderInfo);
            ItemAccess.Set(p, row, Mappings.Start, v.Start);
            ItemAccess.Set(p, row, Mappings.End, v.End);
            ItemAccess.Set(p, row, Mappings.AllDay, v.AllDay);
            ItemAccess.Set(p, row, Mappings.ResourceId, v.ResourceId);
            ItemAccess.Set(p, row, Mappings.Label, v.Label);
            ItemAccess.Set(p, row, Mappings.Status, v.Status);
            ItemAccess.Set(p, row, Mappings.Type, (int)(v.Type == AppointmentType.Pattern ? AppointmentType.Pattern : AppointmentType.Normal));
            ItemAccess.Set(p, row, Mappings.RecurrenceInfo, v.Type == AppointmentType.Pattern && v.Recurrence != null ? v.Recurrence.ToXml() : null);
            foreach (AppointmentCustomFieldMapping m in CustomFieldMappings)
            {
                object o;
                if (v.Custom.TryGetValue(m.Name, out o)) ItemAccess.Set(p, row, m.Member, o);
            }
        }

        static string Str(object o) { return o == null || o is DBNull ? "" : Convert.ToString(o); }
        static int Int(object o) { try { return o == null || o is DBNull ? 0 : Convert.ToInt32(o); } catch (Exception) { return 0; } }
        static bool Bool(object o) { try { return o != null && !(o is DBNull) && Convert.ToBoolean(o); } catch (Exception) { return false; } }
        static DateTime Date(object o, DateTime fallback) { try { return o == null || o is DBNull ? fallback : Convert.ToDateTime(o); } catch (Exception) { return fallback; } }
    }

    public class ResourceStorage : IEnumerable<Resource>
    {
        readonly SchedulerStorage storage;
        object dataSource;
        string dataMember = "";
        IList list;
        readonly ResourceCollection items = new ResourceCollection();

        internal ResourceStorage(SchedulerStorage storage) { this.storage = storage; }

        public ResourceMappingInfo Mappings { get; } = new ResourceMappingInfo();
        public object DataSource { get { return dataSource; } set { dataSource = value; Bind(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Bind(); } }
        public ResourceCollection Items { get { return items; } }
        public int Count { get { return items.Count; } }
        public Resource this[int index] { get { return items[index]; } }
        public IEnumerator<Resource> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        public Resource GetResourceById(object id)
        {
            // Gives null when no resource matches, because List.Find returns the default.
            // DevExpress returns its empty-resource object instead of null.
            return items.Find(r => AppointmentStorage.SameId(r.Id, id));
        }

        void Bind()
        {
            list = ItemAccess.Rebind(list, dataSource, dataMember, OnListChanged);
            Reload();
        }

        void OnListChanged(object sender, ListChangedEventArgs e) { Reload(); }

        void Reload()
        {
            Dictionary<string, bool> visible = new Dictionary<string, bool>();
            foreach (Resource r in items) visible[Convert.ToString(r.Id)] = r.Visible;
            items.Clear();
            if (list != null)
            {
                foreach (object row in list)
                {
                    PropertyDescriptorCollection p = ItemAccess.Properties(list, row);
                    Resource r = new Resource();
                    r.Row = row;
                    object id = ItemAccess.Get(p, row, Mappings.Id);
                    r.Id = id is DBNull ? null : id;
                    object caption = ItemAccess.Get(p, row, Mappings.Caption);
                    r.Caption = caption == null || caption is DBNull ? Convert.ToString(r.Id) : Convert.ToString(caption).Trim();
                    bool vis;
                    if (visible.TryGetValue(Convert.ToString(r.Id), out vis)) r.Visible = vis;
                    items.Add(r);
                }
            }
            storage.RaiseResourcesChanged();
        }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage()
        {
            Appointments = new AppointmentStorage(this);
            Resources = new ResourceStorage(this);
        }

        public SchedulerStorage(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public AppointmentStorage Appointments { get; }
        public ResourceStorage Resources { get; }

        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectsEventHandler AppointmentsDeleted;
        public event PersistentObjectCancelEventHandler AppointmentChanging;
        public event PersistentObjectCancelEventHandler AppointmentDeleting;

        /// <summary>Raised when the appointments or resources change, so the views repaint.</summary>
        internal event EventHandler StorageChanged;
        internal event EventHandler ResourcesChanged;

        /// <summary>
        /// Both methods do nothing in this stub, so setting DataSource or DataMember binds and
        /// reloads at once. DevExpress's storage uses this pair to hold back updates until
        /// initialization ends.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The appointments and occurrences that fall in the interval.</summary>
        public AppointmentBaseCollection GetAppointments(TimeInterval interval)
        {
            return GetAppointments(interval.Start, interval.End);
        }

        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end)
        {
            AppointmentBaseCollection result = new AppointmentBaseCollection();
            foreach (Appointment a in Appointments) result.AddRange(a.Expand(start, end));
            result.Sort((x, y) => x.Start.CompareTo(y.Start));
            return result;
        }

        internal void RaiseInserted(Appointment a) { if (AppointmentsInserted != null) AppointmentsInserted(this, new PersistentObjectsEventArgs(new object[] { a })); }
        internal void RaiseChanged(Appointment a) { if (AppointmentsChanged != null) AppointmentsChanged(this, new PersistentObjectsEventArgs(new object[] { a })); }
        internal void RaiseDeleted(Appointment a) { if (AppointmentsDeleted != null) AppointmentsDeleted(this, new PersistentObjectsEventArgs(new object[] { a })); }

        internal bool RaiseChanging(Appointment a)
        {
            PersistentObjectCancelEventArgs e = new PersistentObjectCancelEventArgs(a);
            if (AppointmentChanging != null) AppointmentChanging(this, e);
            return !e.Cancel;
        }

        internal bool RaiseDeleting(Appointment a)
        {
            PersistentObjectCancelEventArgs e = new PersistentObjectCancelEventArgs(a);
            if (AppointmentDeleting != null) AppointmentDeleting(this, e);
            return !e.Cancel;
        }

        internal void RaiseChangedView() { if (StorageChanged != null) StorageChanged(this, EventArgs.Empty); }
        internal void RaiseResourcesChanged()
        {
            if (ResourcesChanged != null) ResourcesChanged(this, EventArgs.Empty);
            RaiseChangedView();
        }
    }
}
