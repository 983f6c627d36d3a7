// Stand-in for DevExpress.Utils (DevExpress WinForms): the formatting, alignment and appearance
// settings that the forms' designer code sets. Formatting (FormatInfo) is used by the editors and
// the grid; alignment, style and appearance settings are kept and otherwise ignored.
using System;
using System.Collections;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far, DefaultAlign = Default }

    public enum VertAlignment { Default, Top, Center, Bottom, Far = Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    [Flags]
    public enum StyleOptions
    {
        None = 0, StyleEnabled = 1, UseBackColor = 2, UseForeColor = 4, UseFont = 8, UseBorderColor = 16,
        UseHorzAlignment = 32, UseVertAlignment = 64, UseImage = 128, UseWordWrap = 256, UseDrawEndEllipsis = 512,
        UseDrawFocusRect = 1024, UseDrawLines = 2048, UseDrawVertLines = 4096, UseTextOptions = 8192,
        WantFontSize = 16384, WantFontStyle = 32768, StyleName = 65536,
        UseColor = UseBackColor | UseForeColor | UseBorderColor,
        UseAllOptions = UseHorzAlignment | UseVertAlignment | UseImage | UseWordWrap | UseDrawEndEllipsis | UseDrawFocusRect | UseDrawLines | UseDrawVertLines,
        UseAll = UseColor | UseFont | UseAllOptions,
        StyleMask = StyleEnabled | UseAll
    }

    /// <summary>A display or edit format: a type and a .NET format string ("c2", "{0:C2}", "MM/dd/yyyy").</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>The bare .NET format ("C2") out of a composite one ("{0:C2}"), or "" for none.</summary>
        public string NetFormat
        {
            get
            {
                string f = FormatString ?? "";
                if (f.StartsWith("{0:") && f.EndsWith("}")) return f.Substring(3, f.Length - 4);
                if (f.Contains("{0")) return "";
                return f;
            }
        }

        public string Format(object value)
        {
            if (value == null || value is DBNull) return "";
            string f = FormatString ?? "";
            if (f == "" || FormatType == FormatType.None && !(value is IFormattable)) return Convert.ToString(value);
            if (f.Contains("{0")) return string.Format(f, value);
            if (value is IFormattable fm)
            {
                try { return fm.ToString(f, null); } catch (FormatException) { }
            }
            return Convert.ToString(value);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public StringTrimming Trimming { get; set; }
    }

    /// <summary>Colours and font of one visual element; the grid applies BackColor/ForeColor/Font where a handler sets them.</summary>
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    /// <summary>A named set of appearance objects (Row, EvenRow, HeaderPanel …), each made on first use.</summary>
    public class AppearanceCollection
    {
        readonly Hashtable items = new Hashtable();
        public AppearanceObject this[string name]
        {
            get { var a = (AppearanceObject)items[name]; if (a == null) items[name] = a = new AppearanceObject(); return a; }
        }
    }

    /// <summary>The early style object of the grid (name, colours, font, options); kept and ignored.</summary>
    public class ViewStyle
    {
        public ViewStyle(params object[] settings) { Settings = settings; }
        public object[] Settings { get; }
    }

    public class ViewStyleEx : ViewStyle
    {
        public ViewStyleEx(params object[] settings) : base(settings) { }
    }

    /// <summary>Named styles (Styles.AddReplace / PrintStyles.AddReplace); kept and ignored.</summary>
    public class StyleCollection
    {
        readonly Hashtable styles = new Hashtable();
        public void AddReplace(string name, ViewStyle style) { styles[name] = style; }
        public ViewStyle this[string name] => (ViewStyle)styles[name];
    }

    /// <summary>The serialized image list of old designer code; no image is read from it.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }
}
