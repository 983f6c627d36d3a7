// Stand-in for the text editors of DevExpress.XtraEditors (DevExpress WinForms): TextEdit,
// ButtonEdit, MemoEdit, CalcEdit and PopupContainerEdit, on WinForms' TextBox. EditValue is the
// typed value (a number or date keeps its type as it is edited); Text shows it through
// DisplayFormat, or EditFormat while the editor has focus.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// DevExpress's TextEdit does not derive from WinForms' TextBox, so the TextBox members this
    /// stub inherits are not part of the real editor.
    /// </summary>
    public class TextEdit : TextBox
    {
        readonly RepositoryItemTextEdit properties;
        object editValue;
        bool updatingText;

        public TextEdit() : this(null) { }

        /// <summary>An editor on a repository item's settings (a grid's in-place editor shares its column's item).</summary>
        internal TextEdit(RepositoryItemTextEdit shared)
        {
            properties = shared ?? CreateProperties();
            properties.Changed += PropertiesChanged;
            EditorBindings.Follow(this);
            if (shared != null) OnPropertiesChanged();
        }

        void PropertiesChanged(object sender, EventArgs e) => OnPropertiesChanged();

        protected override void Dispose(bool disposing)
        {
            if (disposing) properties.Changed -= PropertiesChanged;
            base.Dispose(disposing);
        }

        protected virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties => properties;

        /// <summary>
        /// This ToolTip is only stored and never shown, unlike the DevExpress property, which shows
        /// its text when the pointer rests on the editor.
        /// </summary>
        public string ToolTip { get; set; } = "";

        [Bindable(true)]
        public virtual object EditValue
        {
            get => editValue;
            set => SetEditValue(value, true);
        }

        public event EventHandler EditValueChanged
        {
            add => properties.EditValueChanged += value;
            remove => properties.EditValueChanged -= value;
        }

        public event ChangingEventHandler EditValueChanging
        {
            add => properties.EditValueChanging += value;
            remove => properties.EditValueChanging -= value;
        }

        /// <summary>Sets the value; EditValueChanging may cancel it. Returns true when it changed.</summary>
        protected bool SetEditValue(object value, bool updateText)
        {
            if (IsNull(value) && IsNull(editValue) && value?.GetType() == editValue?.GetType()) value = editValue;
            return EditValueChange.Apply(this, properties, ref editValue, value, updateText, RefreshText);
        }

        internal static bool IsNull(object value) => value == null || value is DBNull;

        /// <summary>The text for the value: EditFormat while focused, else DisplayFormat (or the mask).</summary>
        protected virtual string FormatValue(object value, bool editing)
        {
            if (IsNull(value)) return "";
            if (value is string s) return s;
            var mask = properties.Mask;
            bool formatMask = mask.MaskType == Mask.MaskType.Numeric || mask.MaskType == Mask.MaskType.DateTime || mask.MaskType == Mask.MaskType.DateTimeAdvancingCaret;
            if (formatMask && mask.EditMask != "" && (editing || mask.UseMaskAsDisplayFormat) && value is IFormattable fm)
            {
                try { return fm.ToString(mask.EditMask, null); } catch (FormatException) { }
            }
            var f = editing ? properties.EditFormat : properties.DisplayFormat;
            if (f.FormatString == "" && !editing) f = properties.EditFormat;
            return f.FormatString != "" ? f.Format(value) : Convert.ToString(value);
        }

        /// <summary>The value for typed text: the type of the current value (number, date) where the text parses.</summary>
        protected virtual object ParseText(string text)
        {
            Type t = IsNull(editValue) ? null : editValue.GetType();
            if (t == null && (properties.Mask.MaskType == Mask.MaskType.Numeric || properties.DisplayFormat.FormatType == Utils.FormatType.Numeric))
                t = typeof(decimal);
            if (t == null && (properties.Mask.MaskType == Mask.MaskType.DateTime || properties.Mask.MaskType == Mask.MaskType.DateTimeAdvancingCaret))
                t = typeof(DateTime);
            if (t == null || t == typeof(string)) return text;
            if (text.Trim() == "") return null;
            if (t == typeof(DateTime))
                return DateTime.TryParse(text, out DateTime d) ? (object)d : text;
            if (t.IsPrimitive || t == typeof(decimal))
            {
                if (decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal n))
                {
                    try { return Convert.ChangeType(n, t); } catch (OverflowException) { return text; }
                }
                return text;
            }
            return text;
        }

        protected void RefreshText()
        {
            updatingText = true;
            try { base.Text = FormatValue(editValue, Focused); }
            finally { updatingText = false; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!updatingText) SetEditValue(ParseText(base.Text), false);
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            if (!(editValue is string)) RefreshText();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (!(editValue is string)) RefreshText();
            else if (properties.Mask.MaskType == Mask.MaskType.Simple)
            {
                string masked = Mask.SimpleMask.Format(properties.Mask.EditMask, base.Text);
                if (masked != base.Text) base.Text = masked;
            }
        }

        protected virtual void OnPropertiesChanged()
        {
            // A MaxLength of 0 is capped at 32767 here, the TextBox limit, whereas DevExpress
            // treats 0 as no limit on the length.
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            CharacterCasing = properties.CharacterCasing;
            PasswordChar = properties.PasswordChar;
            ReadOnly = properties.ReadOnly;
            if (properties.ContextMenu != null) ContextMenu = properties.ContextMenu;
            if (!(editValue is string)) RefreshText();
        }

        public void SelectAllText() => SelectAll();
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(null) { }

        internal MemoEdit(RepositoryItemMemoEdit shared) : base(shared)
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            AcceptsReturn = true;
        }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
    }

    /// <summary>A text box with buttons at its right; a click raises ButtonClick with the button. The
    /// buttons are placed beside the text box, over its right end (Mono draws no child of a TextBox).</summary>
    public class ButtonEdit : TextEdit
    {
        readonly System.Collections.Generic.List<Button> buttons = new System.Collections.Generic.List<Button>();

        public ButtonEdit() : this(null) { }
        internal ButtonEdit(RepositoryItemButtonEdit shared) : base(shared) { }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick
        {
            add => Properties.ButtonClick += value;
            remove => Properties.ButtonClick -= value;
        }

        public event ButtonPressedEventHandler ButtonPressed
        {
            add => Properties.ButtonPressed += value;
            remove => Properties.ButtonPressed -= value;
        }

        /// <summary>Clicks a button as the user would.</summary>
        public void PerformClick(EditorButton button) => OnClickButton(button);

        protected virtual void OnClickButton(EditorButton button)
        {
            Properties.RaiseButtonClick(this, new ButtonPressedEventArgs(button));
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties.TextEditStyle != TextEditStyles.Standard) ReadOnly = true;
            foreach (Button b in buttons) { b.Parent?.Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var btn = new GlyphButton { Text = b.Glyph, Enabled = b.Enabled, Width = b.Width > 0 ? b.Width : 18, TabStop = false, Tag = b };
                btn.Click += (s, e) => OnClickButton((EditorButton)((Button)s).Tag);
                buttons.Add(btn);
            }
            PlaceButtons();
        }

        void PlaceButtons()
        {
            int right = Right;
            foreach (Button b in buttons)
            {
                if (b.Parent != Parent) { b.Parent?.Controls.Remove(b); Parent?.Controls.Add(b); }
                b.Bounds = new Rectangle(right - b.Width, Top, b.Width, Height);
                b.Visible = Visible;
                b.Enabled = Enabled && ((EditorButton)b.Tag).Enabled;
                b.Anchor = Anchor;
                right -= b.Width;
                b.BringToFront();
            }
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceButtons(); }
        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); PlaceButtons(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceButtons(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PlaceButtons(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); PlaceButtons(); }
    }

    /// <summary>A small button that draws its own caption (Mono leaves the text of a short button out).</summary>
    internal class GlyphButton : Button
    {
        public GlyphButton()
        {
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            SetStyle(ControlStyles.Selectable, false);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            TextRenderer.DrawText(pevent.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>A numeric editor (the calculator drop-down is not drawn); Value is its decimal.</summary>
    public class CalcEdit : ButtonEdit
    {
        public CalcEdit() : this(null) { }
        internal CalcEdit(RepositoryItemCalcEdit shared) : base(shared) { if (shared == null) EditValue = 0m; }
        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemCalcEdit();
        public new RepositoryItemCalcEdit Properties => (RepositoryItemCalcEdit)base.Properties;

        public decimal Value
        {
            get { try { return IsNull(EditValue) ? 0m : Convert.ToDecimal(EditValue); } catch (FormatException) { return 0m; } }
            set => EditValue = value;
        }

        protected override object ParseText(string text)
        {
            if (text.Trim() == "") return Properties.NullAllowed ? null : (object)0m;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal n) ? (object)n : text;
        }

        /// <summary>Only what makes a number is typed in: digits, the sign and the decimal separator.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-'
                && CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.IndexOf(e.KeyChar) < 0)
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    /// <summary>An editor whose button drops down a PopupContainerControl; Closed is raised when it closes.</summary>
    public class PopupContainerEdit : ButtonEdit
    {
        ToolStripDropDown dropDown;

        public PopupContainerEdit() : this(null) { }
        internal PopupContainerEdit(RepositoryItemPopupContainerEdit shared) : base(shared) { }

        protected override RepositoryItemTextEdit CreateProperties() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        public event ClosedEventHandler Closed
        {
            add => Properties.Closed += value;
            remove => Properties.Closed -= value;
        }

        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (IsPopupOpen) ClosePopup(); else ShowPopup();
        }

        public void ShowPopup()
        {
            PopupContainerControl content = Properties.PopupControl;
            if (content == null) return;
            content.Visible = true;
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) =>
            {
                dropDown.Items.Clear();
                content.Visible = false;
                // Every close reports PopupCloseMode.Normal in this stub, whereas DevExpress
                // reports other modes, such as Cancel when the popup is dismissed with Escape.
                Properties.RaiseClosed(this, new ClosedEventArgs(PopupCloseMode.Normal));
            };
            dropDown.Show(this, new Point(0, Height));
        }

        public void ClosePopup() { dropDown?.Close(); }
    }

    /// <summary>The panel that a PopupContainerEdit drops down; hidden until then.</summary>
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl() { Visible = false; }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public PopupContainerEdit OwnerEdit { get; set; }
    }
}
