// Stand-in for DevExpress.XtraScheduler.UI (DevExpress WinForms scheduler): the controller behind
// an appointment edit form (it edits a copy and applies it to the stored appointment), and the
// checked list of resources that chooses which resources the scheduler shows.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler.UI
{
    /// <summary>
    /// The edit-form controller keeps a copy of the appointment, and its properties read and write
    /// that copy. IsAppointmentChanged compares the copy with the source. ApplyChanges writes the
    /// copy's values back between BeginUpdate and EndUpdate, keeping the source's custom fields,
    /// then adds the appointment to storage if it is new. The checked list box refills from the
    /// bound storage's resources and sets a resource's Visible when its box is toggled, ignoring
    /// checks raised while it is filling.
    /// </summary>
    public class AppointmentFormController
    {
        public AppointmentFormController(SchedulerControl control, Appointment apt)
        {
            Control = control;
            SourceAppointment = apt;
            EditedAppointmentCopy = apt.Copy();
        }

        public SchedulerControl Control { get; }
        public SchedulerStorage Storage { get { return Control.Storage; } }
        public Appointment SourceAppointment { get; }
        public Appointment EditedAppointmentCopy { get; }

        public string Subject { get { return EditedAppointmentCopy.Subject; } set { EditedAppointmentCopy.Subject = value; } }
        public string Description { get { return EditedAppointmentCopy.Description; } set { EditedAppointmentCopy.Description = value; } }
        public string Location { get { return EditedAppointmentCopy.Location; } set { EditedAppointmentCopy.Location = value; } }
        public DateTime Start { get { return EditedAppointmentCopy.Start; } set { EditedAppointmentCopy.Start = value; } }
        public DateTime End { get { return EditedAppointmentCopy.End; } set { EditedAppointmentCopy.End = value; } }
        public bool AllDay { get { return EditedAppointmentCopy.AllDay; } set { EditedAppointmentCopy.AllDay = value; } }
        public object ResourceId { get { return EditedAppointmentCopy.ResourceId; } set { EditedAppointmentCopy.ResourceId = value; } }
        public int Label { get { return EditedAppointmentCopy.Label; } set { EditedAppointmentCopy.Label = value; } }
        public int Status { get { return EditedAppointmentCopy.Status; } set { EditedAppointmentCopy.Status = value; } }

        /// <summary>True while the appointment is not yet in the storage.</summary>
        public bool IsNewAppointment { get { return Storage == null || Storage.Appointments.IsNewAppointment(SourceAppointment); } }

        public bool CanDeleteAppointment
        {
            get { return !IsNewAppointment && SchedulerOptionsCustomization.Allows(Control.OptionsCustomization.AllowAppointmentDelete, SourceAppointment); }
        }

        /// <summary>Compares the standard properties; custom fields are the subclass's to compare.</summary>
        public virtual bool IsAppointmentChanged()
        {
            Appointment.Values a = SourceAppointment.Data, b = EditedAppointmentCopy.Data;
            string ra = a.Recurrence == null || a.Type != AppointmentType.Pattern ? null : a.Recurrence.ToXml();
            string rb = b.Recurrence == null || b.Type != AppointmentType.Pattern ? null : b.Recurrence.ToXml();
            return IsNewAppointment || a.Subject != b.Subject || a.Description != b.Description || a.Location != b.Location
                || a.Start != b.Start || a.End != b.End || a.AllDay != b.AllDay || !AppointmentStorage.SameId(a.ResourceId, b.ResourceId)
                || a.Label != b.Label || a.Status != b.Status || a.Type != b.Type || ra != rb;
        }

        /// <summary>Copies the custom fields of the edited copy to the source; none by default.</summary>
        protected virtual void ApplyCustomFieldsValues() { }

        /// <summary>Writes the edited values to the appointment, and stores it when it is new.</summary>
        public virtual void ApplyChanges()
        {
            Appointment src = SourceAppointment;
            src.BeginUpdate();
            try
            {
                Appointment.Values v = EditedAppointmentCopy.Data.Clone();
                v.Custom = src.Data.Custom;
                src.Data = v;
                ApplyCustomFieldsValues();
            }
            finally
            {
                src.EndUpdate();
            }
            if (IsNewAppointment && Storage != null) Storage.Appointments.Add(src);
        }

        public void DeleteAppointment()
        {
            if (!IsNewAppointment) Storage.Appointments.Remove(SourceAppointment);
        }
    }

    /// <summary>Lists the scheduler's resources; unchecking one hides its appointments and column.</summary>
    public class ResourcesCheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        SchedulerControl scheduler;
        bool filling;

        class Item
        {
            public Resource Resource;
            public override string ToString() { return Resource.Caption; }
        }

        public SchedulerControl SchedulerControl
        {
            get { return scheduler; }
            set
            {
                if (scheduler != null) scheduler.StorageBound -= OnStorageBound;
                scheduler = value;
                if (scheduler != null) scheduler.StorageBound += OnStorageBound;
                OnStorageBound(this, EventArgs.Empty);
            }
        }

        SchedulerStorage bound;

        void OnStorageBound(object sender, EventArgs e)
        {
            if (bound != null) bound.ResourcesChanged -= OnResourcesChanged;
            bound = scheduler == null ? null : scheduler.Storage;
            if (bound != null) bound.ResourcesChanged += OnResourcesChanged;
            Fill();
        }

        void OnResourcesChanged(object sender, EventArgs e) { Fill(); }

        void Fill()
        {
            filling = true;
            try
            {
                Items.Clear();
                if (bound == null) return;
                foreach (Resource r in bound.Resources) Items.Add(new Item { Resource = r }, r.Visible);
            }
            finally { filling = false; }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (filling) return;
            Item item = Items[ice.Index] as Item;
            if (item == null) return;
            item.Resource.Visible = ice.NewValue == CheckState.Checked;
            if (scheduler != null) scheduler.Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
