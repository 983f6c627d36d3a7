// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms): the settings objects of
// the editors. The same class is an editor's Properties and, as a grid column's ColumnEdit, the
// in-grid editor. An editor listens to Changed and applies what it can show.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        bool readOnly, allowFocused = true;
        internal event EventHandler Changed;

        /// <summary>Tells the owning editor that a setting changed (deferred until EndInit).</summary>
        protected internal void OnChanged()
        {
            if (initCount == 0) Changed?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnChanged(); }

        public string Name { get; set; } = "";
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnChanged(); } }
        public bool AllowFocused { get => allowFocused; set { allowFocused = value; OnChanged(); } }
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ContextMenu ContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public object Tag { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        internal void RaiseEditValueChanged(object editor, EventArgs e) => EditValueChanged?.Invoke(editor, e);
        internal void RaiseEditValueChanging(object editor, ChangingEventArgs e) => EditValueChanging?.Invoke(editor, e);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; CharacterCasing casing; char passwordChar;
        public int MaxLength { get => maxLength; set { maxLength = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get => casing; set { casing = value; OnChanged(); } }
        public char PasswordChar { get => passwordChar; set { passwordChar = value; OnChanged(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public string NullText { get; set; } = "";
        public DefaultBoolean AllowNullInput { get; set; }
        internal bool NullAllowed => AllowNullInput != DefaultBoolean.False;
        public bool ValidateOnEnterKey { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnChanged(); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        /// <summary>
        /// This stub raises ButtonPressed and then ButtonClick at the same moment, unlike
        /// DevExpress, where ButtonPressed comes when the button is pushed down and ButtonClick
        /// when it is released.
        /// </summary>
        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(editor, e); ButtonClick?.Invoke(editor, e); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public int PopupWidth { get; set; }
        public ShowDropDown ShowDropDown { get; set; } = ShowDropDown.SingleClick;
        public bool ShowPopupShadow { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public event ClosedEventHandler Closed;
        internal void RaiseClosed(object editor, ClosedEventArgs e) => Closed?.Invoke(editor, e);
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
        /// <summary>
        /// Sorted is only stored in this stub, and the combo box lists the items in the order they
        /// were added, unlike DevExpress, which sorts them.
        /// </summary>
        public bool Sorted { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource; string displayMember = "", valueMember = "";
        public object DataSource { get => dataSource; set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowLines { get; set; } = true;
        public int DropDownRows { get; set; } = 7;

        /// <summary>The list items of the data source, in order.</summary>
        internal System.Collections.IList GetList()
        {
            object ds = dataSource;
            if (ds is IListSource ls) ds = ls.GetList();
            return ds as System.Collections.IList;
        }

        internal object GetMemberValue(object row, string member)
        {
            if (row == null) return null;
            if (string.IsNullOrEmpty(member)) return row;
            var pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd?.GetValue(row);
        }

        /// <summary>The row of the data source whose ValueMember equals the key, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            var list = GetList();
            if (list == null || keyValue == null || keyValue is DBNull) return null;
            foreach (object row in list)
            {
                object v = GetMemberValue(row, valueMember);
                if (Equals(v, keyValue) || v != null && !(v is DBNull) && Convert.ToString(v) == Convert.ToString(keyValue)) return row;
            }
            return null;
        }

        /// <summary>The text shown for a key: the DisplayMember of its row, or NullText.</summary>
        public string GetDisplayText(object keyValue)
        {
            object row = GetDataSourceRowByKeyValue(keyValue);
            if (row == null) return keyValue == null || keyValue is DBNull ? NullText : "";
            object text = GetMemberValue(row, displayMember);
            return DisplayFormat.FormatString != "" ? DisplayFormat.Format(text) : Convert.ToString(text);
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        /// <summary>A date that shows as empty (a DateTime; "" or null for none).</summary>
        public object NullDate { get; set; } = DateTime.MinValue;
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DateEditCalendarViewType VistaCalendarViewStyle { get; set; }
        public bool ShowClear { get; set; } = true;
        public bool ShowToday { get; set; } = true;
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        bool isFloatValue = true; decimal minValue, maxValue, increment = 1;
        public bool IsFloatValue { get => isFloatValue; set { isFloatValue = value; OnChanged(); } }
        public decimal MinValue { get => minValue; set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get => maxValue; set { maxValue = value; OnChanged(); } }
        public decimal Increment { get => increment; set { increment = value; OnChanged(); } }
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public int Precision { get; set; } = 6;
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public ColorText ColorText { get; set; }
        public bool StoreColorAsInteger { get; set; }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set { sizeMode = value; OnChanged(); } }
        public PictureStoreMode PictureStoreMode { get; set; }
        public bool ShowMenu { get; set; } = true;
        public string NullText { get; set; } = "";
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;
        public int Minimum { get => minimum; set { minimum = value; OnChanged(); } }
        public int Maximum { get => maximum; set { maximum = value; OnChanged(); } }
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool ShowTitle { get; set; }
    }
}
