// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms): editor buttons, lookup
// columns, radio and checked-list items, and the event types of the editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ok, Plus, Minus, Undo, Redo, Delete, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinLeft, SpinRight, Search, Clear }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum ColorText { Native, Integer, None }
    public enum DateEditCalendarViewType { MonthInfo, YearInfo, YearsGroupInfo, CenturyInfo }

    /// <summary>A button of a ButtonEdit (or of a drop-down editor).</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public int Width { get; set; } = -1;
        public string ToolTip { get; set; } = "";
        public int Index { get; internal set; }

        /// <summary>The text shown on the button.</summary>
        internal string Glyph
        {
            // Plain text takes the place of the drawn icons of DevExpress buttons: a Caption wins,
            // a few kinds get a character, and every other kind, Glyph included, shows "...".
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "v";
                    case ButtonPredefines.Ok: return "OK";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) { int i = List.Add(button); return i; }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) { Renumber(); }
        protected override void OnRemoveComplete(int index, object value) { Renumber(); }
        protected override void OnClearComplete() { Renumber(); }
        void Renumber() { for (int i = 0; i < Count; i++) this[i].Index = i; Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A column shown in a lookup's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width)
        {
            FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] => (LookUpColumnInfo)List[index];
        public LookUpColumnInfo this[string fieldName]
        {
            get { foreach (LookUpColumnInfo c in List) if (c.FieldName == fieldName) return c; return null; }
        }
        public int Add(LookUpColumnInfo column) => List.Add(column);
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) List.Add(c); }
    }

    /// <summary>One choice of a RadioGroup: its value and its text.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        object value; string description = "";
        internal event EventHandler Changed;
        public object Value { get => value; set { this.value = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public string Description { get => description; set { description = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description;
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public RadioGroupItem this[int index] => (RadioGroupItem)List[index];
        public int Add(RadioGroupItem item) => List.Add(item);
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) List.Add(i); }
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < Count; i++) if (Equals(this[i].Value, value)) return i;
            return -1;
        }
        protected override void OnInsertComplete(int index, object value) { ((RadioGroupItem)value).Changed += OnItemChanged; OnItemChanged(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { ((RadioGroupItem)value).Changed -= OnItemChanged; OnItemChanged(this, EventArgs.Empty); }
        protected override void OnClearComplete() { OnItemChanged(this, EventArgs.Empty); }
        void OnItemChanged(object sender, EventArgs e) { Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An item of a CheckedListBoxControl: its value and whether it is checked.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, bool isChecked) { Value = value; CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    /// <summary>Items of a combo box: a list that tells its editor when it changes.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { foreach (var i in items) List.Add(i); }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public bool Contains(object item) => List.Contains(item);
        /// <summary>
        /// These are empty here, so each Add or Remove between the two calls still raises Changed
        /// at once; in DevExpress, BeginUpdate holds back change notices until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { Changed?.Invoke(this, EventArgs.Empty); }
        protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public enum PopupCloseMode { Normal, Immediate, Cancel, CloseUpKey, ButtonClick }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    /// <summary>An error raised while editing; the handler chooses what happens next (ExceptionMode).</summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(string errorText, Exception exception)
        {
            ErrorText = errorText; Exception = exception;
        }
        public string ErrorText { get; set; }
        public Exception Exception { get; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        public string WindowCaption { get; set; } = "Error";
    }
}
