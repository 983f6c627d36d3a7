// Stand-in for DevExpress XtraReports' report controls (XRControl, XRLabel, XRPageInfo, XRLine, XRPictureBox,
// XRBarCode, WinControlContainer) and their data bindings. A control sits in a band at a location in
// hundredths of an inch; the report renderer fills bound texts and summaries, raises BeforePrint (where a
// handler may change the text or cancel) and AfterPrint, and draws what the control shows.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Which of the parent's style settings a control takes; cosmetic, kept only.</summary>
    public class StyleUsing
    {
        public bool UseFont { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
    }

    /// <summary>A control property bound to a field of a data source.</summary>
    public class XRBinding
    {
        internal XRBinding(string propertyName, object dataSource, string dataMember)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
        }

        public string PropertyName { get; private set; }
        public object DataSource { get; private set; }
        public string DataMember { get; private set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : CollectionBase
    {
        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            XRBinding b = new XRBinding(propertyName, dataSource, dataMember);
            List.Add(b);
            return b;
        }

        public XRBinding this[int index] { get { return (XRBinding)List[index]; } }

        public XRBinding this[string propertyName]
        {
            get
            {
                foreach (XRBinding b in List)
                    if (string.Equals(b.PropertyName, propertyName, StringComparison.OrdinalIgnoreCase)) return b;
                return null;
            }
        }
    }

    public class XRControl : Component
    {
        Font font;
        readonly StyleUsing parentStyleUsing = new StyleUsing();
        readonly XRBindingCollection dataBindings = new XRBindingCollection();

        public string Name { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; } = new Size(100, 25);
        public virtual string Text { get; set; } = "";
        public Color ForeColor { get; set; } = Color.Black;
        public Color BorderColor { get; set; } = Color.Black;
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public bool WordWrap { get; set; } = true;
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public StyleUsing ParentStyleUsing { get { return parentStyleUsing; } }
        public XRBindingCollection DataBindings { get { return dataBindings; } }

        /// <summary>The control's own font, or its report's when it has none.</summary>
        public Font Font
        {
            get
            {
                if (font != null) return font;
                if (Band != null && Band.Report != null) return Band.Report.Font;
                return XtraReport.DefaultFont;
            }
            set { font = value; }
        }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        internal Band Band;

        /// <summary>Raises BeforePrint; false when a handler cancelled the control.</summary>
        internal bool RaiseBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            PrintEventHandler h = BeforePrint;
            if (h != null) h(this, e);
            return !e.Cancel;
        }

        internal void RaiseAfterPrint()
        {
            EventHandler h = AfterPrint;
            if (h != null) h(this, EventArgs.Empty);
        }
    }

    public class XRLabel : XRControl
    {
        public XRSummary Summary { get; set; } = new XRSummary();
    }

    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
    }

    public class XRLine : XRControl
    {
        public int LineWidth { get; set; } = 1;
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }

    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; } = new Code39Generator();
        /// <summary>Where the bars sit across the control.</summary>
        public TextAlignment Alignment { get; set; } = TextAlignment.TopLeft;
        public PaddingInfo PaddingInfo { get; set; }
    }

    /// <summary>Prints a Windows Forms control (a chart) as its picture.</summary>
    public class WinControlContainer : XRControl
    {
        public System.Windows.Forms.Control WinControl { get; set; }
    }

    public class XRControlCollection : CollectionBase
    {
        readonly Band owner;

        internal XRControlCollection(Band owner)
        {
            this.owner = owner;
        }

        public void Add(XRControl control)
        {
            control.Band = owner;
            List.Add(control);
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl c in controls) Add(c);
        }

        public XRControl this[int index] { get { return (XRControl)List[index]; } }
    }
}
