// Stand-in for DateEdit, TimeEdit, SpinEdit and CheckEdit of DevExpress.XtraEditors (DevExpress
// WinForms), on WinForms' DateTimePicker, NumericUpDown and CheckBox. Each has EditValue with
// EditValueChanging/EditValueChanged, so "EditValue" can be data-bound; null and DBNull leave a
// date empty, a number 0 and a check box unchecked.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : DateTimePicker
    {
        readonly RepositoryItemDateEdit properties;
        object editValue;
        bool syncing;
        string typed;

        public DateEdit() : this(null) { }

        internal DateEdit(RepositoryItemDateEdit shared)
        {
            properties = shared ?? CreateProperties();
            properties.Changed += PropertiesChanged;
            EditorBindings.Follow(this);
            ShowEmpty();
        }

        void PropertiesChanged(object sender, EventArgs e) => OnPropertiesChanged();

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Changed -= PropertiesChanged;
            base.Dispose(disposing);
        }

        protected virtual RepositoryItemDateEdit CreateProperties() => new RepositoryItemDateEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemDateEdit Properties => properties;

        public string ToolTip { get; set; } = "";

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        /// <summary>The date, or null; a date equal to Properties.NullDate counts as empty.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                object v = value;
                if (v is DateTime d && properties.NullDate is DateTime nd && nd != DateTime.MinValue && d == nd) v = null;
                else if (v is string s) v = DateTime.TryParse(s, out DateTime p) ? (object)p : null;
                Change(v);
            }
        }

        /// <summary>The date shown; DateTime.MinValue when the editor is empty.</summary>
        public DateTime DateTime
        {
            get => editValue is DateTime d ? d : DateTime.MinValue;
            set => EditValue = value;
        }

        /// <summary>The date as shown (or the text being typed); Mono's picker has no text without its window, so
        /// after its form has closed the date is formatted here.</summary>
        public override string Text
        {
            get => TextEdit.IsNull(editValue) ? "" : IsHandleCreated ? base.Text : Value.ToString(CustomFormat);
            set => base.Text = value;
        }

        void Change(object v)
        {
            if (TextEdit.IsNull(v)) v = TextEdit.IsNull(editValue) ? editValue : null;
            EditValueChange.Apply(this, properties, ref editValue, v, true, Show);
        }

        void Show()
        {
            typed = null;
            syncing = true;
            try
            {
                if (editValue is DateTime d)
                {
                    if (d < MinDate) d = MinDate;
                    if (d > MaxDate) d = MaxDate;
                    ApplyFormat();
                    Value = d;
                }
                else ShowEmpty();
            }
            finally { syncing = false; }
            Invalidate();
        }

        void ShowEmpty()
        {
            CustomFormat = " ";
            Format = DateTimePickerFormat.Custom;
        }

        protected virtual void ApplyFormat()
        {
            string f = properties.DisplayFormat.NetFormat;
            var mask = properties.Mask;
            if (mask.UseMaskAsDisplayFormat && (mask.MaskType == Mask.MaskType.DateTime || mask.MaskType == Mask.MaskType.DateTimeAdvancingCaret)) f = mask.EditMask;
            ShowFormat(f, DateTimePickerFormat.Short);
        }

        /// <summary>Shows a .NET date format: a standard one ("d", "g", "t") by its culture pattern, a custom one as written.
        /// The picker's format stays Custom: a new Format makes Mono's picker a new window, which loses the focus.</summary>
        protected void ShowFormat(string f, DateTimePickerFormat fallback)
        {
            var dtf = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            switch (f)
            {
                case "d": f = dtf.ShortDatePattern; break;
                case "D": f = dtf.LongDatePattern; break;
                case "t": f = dtf.ShortTimePattern; break;
                case "T": f = dtf.LongTimePattern; break;
                case "g": f = dtf.ShortDatePattern + " " + dtf.ShortTimePattern; break;
                case "G": f = dtf.ShortDatePattern + " " + dtf.LongTimePattern; break;
                case "f": f = dtf.LongDatePattern + " " + dtf.ShortTimePattern; break;
                case "F": f = dtf.FullDateTimePattern; break;
            }
            bool custom = f != null && f.Length > 1 && f.IndexOfAny(new[] { 'd', 'M', 'y', 'h', 'H', 'm', 's' }) >= 0;
            CustomFormat = custom ? f : fallback == DateTimePickerFormat.Time ? dtf.LongTimePattern : dtf.ShortDatePattern;
            Invalidate();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (!syncing && properties.ReadOnly) { Show(); return; }
            if (!syncing)
            {
                DateTime v = Value;
                if (TextEdit.IsNull(editValue)) ApplyFormat();
                if (editValue is DateTime old && CustomFormat.IndexOfAny(new[] { 'h', 'H', 'm', 's' }) < 0) v = v.Date + old.TimeOfDay;
                Change(v);
            }
            base.OnValueChanged(eventargs);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back && typed == null) && properties.NullAllowed && !properties.ReadOnly) { Change(null); e.Handled = true; }
            base.OnKeyDown(e);
        }

        /// <summary>Typed characters make a text shown in place of the date, as in a text editor; EditValue follows
        /// it whenever it reads as a date, and the editor shows its value again when it is left.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool erase = e.KeyChar == '\b' && typed != null;
            if (properties.ReadOnly || !erase && (char.IsControl(e.KeyChar) || e.KeyChar == '\'')) { base.OnKeyPress(e); return; }
            typed = erase ? typed.Substring(0, Math.Max(0, typed.Length - 1)) : typed + e.KeyChar;
            CustomFormat = typed.Length > 0 ? "'" + typed + "'" : " ";
            Invalidate();
            if (DateTime.TryParse(typed, out DateTime d)) EditValueChange.Apply(this, properties, ref editValue, d, false, Show);
            e.Handled = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            if (typed != null) Show();
            base.OnLeave(e);
        }

        protected virtual void OnPropertiesChanged()
        {
            if (editValue is DateTime) { syncing = true; ApplyFormat(); syncing = false; }
        }
    }

    /// <summary>A time editor: EditValue and Time are a DateTime whose time of day is edited.</summary>
    public class TimeEdit : DateEdit
    {
        public TimeEdit()
        {
            ShowUpDown = true;
        }

        protected override RepositoryItemDateEdit CreateProperties() => new RepositoryItemDateEdit();

        public DateTime Time
        {
            get => DateTime;
            set => EditValue = value;
        }

        protected override void ApplyFormat()
        {
            string f = Properties.DisplayFormat.NetFormat;
            if (Properties.Mask.EditMask != "") f = Properties.Mask.EditMask;
            ShowFormat(f, DateTimePickerFormat.Time);
        }
    }

    public class SpinEdit : NumericUpDown
    {
        readonly RepositoryItemSpinEdit properties;
        object editValue = 0m;
        bool syncing;

        public SpinEdit() : this(null) { }

        internal SpinEdit(RepositoryItemSpinEdit shared)
        {
            properties = shared ?? new RepositoryItemSpinEdit();
            properties.Changed += PropertiesChanged;
            EditorBindings.Follow(this);
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            DecimalPlaces = 2;
            if (shared != null) OnPropertiesChanged();
        }

        void PropertiesChanged(object sender, EventArgs e) => OnPropertiesChanged();

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Changed -= PropertiesChanged;
            base.Dispose(disposing);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemSpinEdit Properties => properties;

        BindingContext ownContext;

        /// <summary>The form's BindingContext (an up-down control would otherwise make its own when bound
        /// before it is placed on the form, and its bindings would not follow the form's rows).</summary>
        public override BindingContext BindingContext
        {
            get => ownContext ?? Parent?.BindingContext;
            set { ownContext = value; base.BindingContext = value; }
        }

        public string ToolTip { get; set; } = "";

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        /// <summary>The number (decimal); null and DBNull show as 0.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set
            {
                object v = value;
                if (v is string s) v = decimal.TryParse(s, out decimal d) ? (object)d : 0m;
                else if (!TextEdit.IsNull(v)) v = Convert.ToDecimal(v);
                Change(v);
            }
        }

        public new decimal Value
        {
            get => TextEdit.IsNull(editValue) ? 0m : (decimal)editValue;
            set => EditValue = value;
        }

        void Change(object v) => EditValueChange.Apply(this, properties, ref editValue, v, true, Show);

        void Show()
        {
            syncing = true;
            try
            {
                decimal d = TextEdit.IsNull(editValue) ? 0m : Convert.ToDecimal(editValue);
                base.Value = Math.Max(Minimum, Math.Min(Maximum, d));
            }
            finally { syncing = false; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!syncing && properties.ReadOnly) { Show(); return; }
            if (!syncing) Change(base.Value);
            base.OnValueChanged(e);
        }

        /// <summary>A typed number is the value at once (the up-down control takes it only when it is left).</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing && UserEdit && decimal.TryParse(Text, out decimal n)) EditValueChange.Apply(this, properties, ref editValue, n, false, Show);
            base.OnTextChanged(e);
        }

        /// <summary>Mono's up-down control takes the next text change for the text it writes here; writing the text that
        /// already stands makes no change, and the next typed one would not count as typing.</summary>
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }

        protected virtual void OnPropertiesChanged()
        {
            syncing = true;
            try
            {
                bool bounded = properties.MinValue != 0 || properties.MaxValue != 0;
                Minimum = bounded ? properties.MinValue : decimal.MinValue;
                Maximum = bounded ? properties.MaxValue : decimal.MaxValue;
                Increment = properties.Increment;
                string f = properties.DisplayFormat.NetFormat;
                if (!properties.IsFloatValue) DecimalPlaces = 0;
                else if (f.Length > 1 && (f[0] == 'n' || f[0] == 'N' || f[0] == 'c' || f[0] == 'C' || f[0] == 'f' || f[0] == 'F') && int.TryParse(f.Substring(1), out int places)) DecimalPlaces = places;
                ReadOnly = properties.ReadOnly;
            }
            finally { syncing = false; }
            Show();
        }
    }

    public class CheckEdit : CheckBox
    {
        readonly RepositoryItemCheckEdit properties;
        bool syncing;
        object editValue = false;

        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit();
            properties.Changed += (s, e) => { if (properties.Caption != "") base.Text = properties.Caption; AutoCheck = !properties.ReadOnly; };
            EditorBindings.Follow(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties => properties;

        public string ToolTip { get; set; } = "";

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; }
        }

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        /// <summary>ValueChecked (true) or ValueUnchecked (false); null and DBNull show unchecked.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set => Change(value, true);
        }

        bool IsCheckedValue(object v)
        {
            if (TextEdit.IsNull(v)) return false;
            if (Equals(v, properties.ValueChecked)) return true;
            if (v is bool b) return b;
            try { return Convert.ToBoolean(v); } catch (Exception) { return false; }
        }

        void Change(object v, bool show) => EditValueChange.Apply(this, properties, ref editValue, v, show, Show);

        void Show()
        {
            syncing = true;
            try { Checked = IsCheckedValue(editValue); }
            finally { syncing = false; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (!syncing) Change(Checked ? properties.ValueChecked : properties.ValueUnchecked, false);
            if (!syncing) EditorBindings.WriteBack(this, "Checked");
            base.OnCheckedChanged(e);
        }
    }
}
