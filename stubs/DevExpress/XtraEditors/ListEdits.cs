// Stand-in for the list editors of DevExpress.XtraEditors (DevExpress WinForms): ComboBoxEdit and
// LookUpEdit on WinForms' ComboBox, ListBoxControl on ListBox, CheckedListBoxControl on
// CheckedListBox and RadioGroup as a panel of radio buttons. A LookUpEdit's EditValue is the key
// (ValueMember) of the chosen row and it shows that row's DisplayMember; its list is copied from
// the data source (and refreshed when the source changes), so it never moves the position of
// other controls bound to the same table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ComboBox
    {
        readonly RepositoryItemComboBox properties;
        object editValue;
        bool syncing;

        public ComboBoxEdit() : this(null) { }

        internal ComboBoxEdit(RepositoryItemComboBox shared)
        {
            properties = shared ?? CreateProperties();
            properties.Changed += PropertiesChanged;
            EditorBindings.Follow(this);
            DropDownStyle = ComboBoxStyle.DropDown;
            if (shared != null) OnPropertiesChanged();
        }

        void PropertiesChanged(object sender, EventArgs e) => OnPropertiesChanged();

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Changed -= PropertiesChanged;
            base.Dispose(disposing);
        }

        protected virtual RepositoryItemComboBox CreateProperties() => new RepositoryItemComboBox();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemComboBox Properties => properties;

        public string ToolTip { get; set; } = "";

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        /// <summary>The chosen item, or the typed text; it need not be one of the items.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => Change(value, true);
        }

        public override string Text
        {
            get => base.Text;
            set
            {
                int i = FindItem(value);
                if (i >= 0) SelectedIndex = i;
                else Change(value, true);
            }
        }

        int FindItem(object value)
        {
            if (TextEdit.IsNull(value)) return -1;
            for (int i = 0; i < Items.Count; i++)
                if (Equals(Items[i], value) || Convert.ToString(Items[i]) == Convert.ToString(value)) return i;
            return -1;
        }

        protected void Change(object v, bool show) => EditValueChange.Apply(this, properties, ref editValue, v, show, Show);

        void Show()
        {
            syncing = true;
            try
            {
                int i = FindItem(editValue);
                if (SelectedIndex != i) SelectedIndex = i;
                if (i < 0) base.Text = TextEdit.IsNull(editValue) ? "" : Convert.ToString(editValue);
            }
            finally { syncing = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing && properties.ReadOnly) { Show(); return; }
            if (!syncing && SelectedIndex >= 0) Change(Items[SelectedIndex], false);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!syncing && SelectedIndex < 0 && properties.TextEditStyle == TextEditStyles.Standard) Change(base.Text, false);
            base.OnTextChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (properties.TextEditStyle != TextEditStyles.Standard || properties.ReadOnly) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected virtual void OnPropertiesChanged()
        {
            syncing = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                // Items keep the order of Properties.Items and Properties.Sorted is never read
                // here, unlike DevExpress, whose ComboBoxEdit sorts its list when Sorted is set.
                foreach (object o in properties.Items) Items.Add(o);
                EndUpdate();
                MaxDropDownItems = Math.Max(1, properties.DropDownRows);
            }
            finally { syncing = false; }
            Show();
        }
    }

    /// <summary>An entry of a LookUpEdit's list: the row, its key and its text.</summary>
    internal sealed class LookUpEntry
    {
        public object Row, Key; public string Text;
        public override string ToString() => Text;
    }

    public class LookUpEdit : ComboBox
    {
        readonly RepositoryItemLookUpEdit properties;
        object editValue;
        bool syncing;
        IBindingList watched;

        public LookUpEdit() : this(null) { }

        internal LookUpEdit(RepositoryItemLookUpEdit shared)
        {
            properties = shared ?? new RepositoryItemLookUpEdit();
            properties.Changed += PropertiesChanged;
            EditorBindings.Follow(this);
            DropDownStyle = ComboBoxStyle.DropDownList;
            if (shared != null) Rebuild();
        }

        void PropertiesChanged(object sender, EventArgs e) => Rebuild();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemLookUpEdit Properties => properties;

        public string ToolTip { get; set; } = "";

        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        /// <summary>The key (ValueMember) of the chosen row, or null.</summary>
        [Bindable(true)]
        public object EditValue
        {
            get => editValue;
            set => Change(value, true);
        }

        /// <summary>The DisplayMember of the chosen row (NullText when none).</summary>
        public override string Text
        {
            get => SelectedIndex >= 0 ? ((LookUpEntry)Items[SelectedIndex]).Text : (TextEdit.IsNull(editValue) ? properties.NullText : "");
            set { }
        }

        /// <summary>The data-source row of the chosen key, or null.</summary>
        public object GetSelectedDataRow() => properties.GetDataSourceRowByKeyValue(editValue);

        void Change(object v, bool show)
        {
            if (TextEdit.IsNull(v) && TextEdit.IsNull(editValue)) v = editValue;
            EditValueChange.Apply(this, properties, ref editValue, v, true, Show);
        }

        int FindKey(object key)
        {
            if (TextEdit.IsNull(key)) return -1;
            for (int i = 0; i < Items.Count; i++)
            {
                object k = ((LookUpEntry)Items[i]).Key;
                if (Equals(k, key) || !TextEdit.IsNull(k) && Convert.ToString(k) == Convert.ToString(key)) return i;
            }
            return -1;
        }

        void Show()
        {
            syncing = true;
            try
            {
                int i = FindKey(editValue);
                if (SelectedIndex != i) SelectedIndex = i;
            }
            finally { syncing = false; }
        }

        /// <summary>Copies the data source's rows into the list.</summary>
        void Rebuild()
        {
            IList list = properties.GetList();
            var bl = list as IBindingList;
            if (!ReferenceEquals(bl, watched))
            {
                if (watched != null) watched.ListChanged -= OnSourceChanged;
                watched = bl;
                if (watched != null) watched.ListChanged += OnSourceChanged;
            }
            syncing = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                if (list != null)
                {
                    // Each entry shows one text, the DisplayMember or else the ValueMember.
                    // Properties.Columns, ShowHeader and ShowFooter are not read, unlike
                    // DevExpress, whose LookUpEdit drop-down shows the rows as a table with those
                    // columns and a header.
                    string display = properties.DisplayMember != "" ? properties.DisplayMember : properties.ValueMember;
                    foreach (object row in list)
                    {
                        object text = properties.GetMemberValue(row, display);
                        Items.Add(new LookUpEntry { Row = row, Key = properties.GetMemberValue(row, properties.ValueMember), Text = properties.DisplayFormat.FormatString != "" ? properties.DisplayFormat.Format(text) : Convert.ToString(text) });
                    }
                }
                EndUpdate();
            }
            finally { syncing = false; }
            Show();
        }

        void OnSourceChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor == null) return;
            if (IsHandleCreated && InvokeRequired) BeginInvoke((Action)Rebuild); else Rebuild();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!syncing && properties.ReadOnly) { Show(); return; }
            if (!syncing && SelectedIndex >= 0) Change(((LookUpEntry)Items[SelectedIndex]).Key, false);
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && properties.NullAllowed && !properties.ReadOnly) { Change(null, true); e.Handled = true; }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Changed -= PropertiesChanged;
            if (disposing && watched != null) { watched.ListChanged -= OnSourceChanged; watched = null; }
            base.Dispose(disposing);
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        /// <summary>
        /// LookAndFeel, Appearance and BorderStyle are only stored in this stub and change nothing
        /// on screen, unlike DevExpress, where they set how the list is painted. The new
        /// BorderStyle hides ListBox.BorderStyle, so setting it leaves the WinForms border as it
        /// is.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A checked list; CheckedItems gives the checked values (ValueMember when bound, else the items' Value).</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        /// <summary>
        /// As in ListBoxControl, LookAndFeel, Appearance and BorderStyle are only stored in this
        /// stub and do not change how the list is drawn, unlike DevExpress.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public object GetItemValue(int index)
        {
            object item = base.Items[index];
            if (item is CheckedListBoxItem c) return c.Value;
            return DataSource != null ? FilterItemOnProperty(item, ValueMember) : item;
        }

        public new IList CheckedItems
        {
            get
            {
                var values = new ArrayList();
                foreach (int i in CheckedIndices) values.Add(GetItemValue(i));
                return values;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            for (int i = 0; i < base.Items.Count; i++)
                if (base.Items[i] is CheckedListBoxItem c && c.CheckState != CheckState.Unchecked) SetItemCheckState(i, c.CheckState);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ice.Index >= 0 && ice.Index < base.Items.Count && base.Items[ice.Index] is CheckedListBoxItem c) c.CheckState = ice.NewValue;
            base.OnItemCheck(ice);
        }
    }

    /// <summary>A group of radio buttons, one for each of Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : Panel
    {
        readonly RepositoryItemRadioGroup properties;
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;
        bool syncing;

        public RadioGroup()
        {
            properties = new RepositoryItemRadioGroup();
            properties.Changed += (s, e) => Rebuild();
            EditorBindings.Follow(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemRadioGroup Properties => properties;

        public string ToolTip { get; set; } = "";

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged { add => properties.EditValueChanged += value; remove => properties.EditValueChanged -= value; }
        public event ChangingEventHandler EditValueChanging { add => properties.EditValueChanging += value; remove => properties.EditValueChanging -= value; }

        [Bindable(true)]
        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                var e = new ChangingEventArgs(EditValue, value >= 0 ? properties.Items[value].Value : null);
                properties.RaiseEditValueChanging(this, e);
                if (e.Cancel) { ShowSelection(); return; }
                selectedIndex = value;
                ShowSelection();
                EditorBindings.WriteBack(this, "SelectedIndex");
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditorBindings.WriteBack(this, "EditValue");
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            }
        }

        [Bindable(true)]
        public object EditValue
        {
            get => selectedIndex >= 0 && selectedIndex < properties.Items.Count ? properties.Items[selectedIndex].Value : null;
            set => SelectedIndex = properties.Items.GetItemIndexByValue(value);
        }

        void ShowSelection()
        {
            syncing = true;
            try { for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex; }
            finally { syncing = false; }
        }

        void Rebuild()
        {
            SuspendLayout();
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            int n = properties.Items.Count;
            for (int i = 0; i < n; i++)
            {
                var rb = new RadioButton { Text = properties.Items[i].Description, AutoSize = false, Tag = i, Enabled = properties.Items[i].Enabled, TabStop = properties.AllowFocused };
                rb.CheckedChanged += (s, e) =>
                {
                    var r = (RadioButton)s;
                    if (!syncing && r.Checked) SelectedIndex = (int)r.Tag;
                };
                buttons.Add(rb);
                Controls.Add(rb);
            }
            if (selectedIndex >= n) selectedIndex = -1;
            // With no value chosen yet, the item whose Value is null (the designer's items all have one) is the chosen one.
            if (selectedIndex < 0) selectedIndex = properties.Items.GetItemIndexByValue(null);
            LayoutButtons();
            ShowSelection();
            ResumeLayout();
        }

        void LayoutButtons()
        {
            int n = buttons.Count;
            if (n == 0) return;
            int cols = properties.Columns > 0 ? properties.Columns : (Width >= Height * 2 ? n : 1);
            int rows = (n + cols - 1) / cols;
            int w = Math.Max(20, (ClientSize.Width - 4) / cols), h = Math.Max(16, (ClientSize.Height - 4) / rows);
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = new Rectangle(2 + (i % cols) * w, 2 + (i / cols) * h, w, h);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            LayoutButtons();
        }
    }
}
