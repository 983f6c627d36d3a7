// Stand-in for DevExpress.XtraReports.UI.XtraReport: a banded report over a data source. CreateDocument lays
// the bands out on pages (DevExpress.XtraReports.ReportRenderer); ShowPreviewDialog shows them in a
// PrintPreviewDialog, Print sends them to PrinterName, and PrintingSystem exports them (PDF, CSV).
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A named style of report controls; cosmetic, kept only.</summary>
    public class XRControlStyle
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
    }

    public class XRControlStyleSheet : CollectionBase
    {
        public void Add(XRControlStyle style)
        {
            List.Add(style);
        }

        public void AddRange(XRControlStyle[] styles)
        {
            foreach (XRControlStyle s in styles) List.Add(s);
        }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        internal static readonly Font DefaultFont = new Font("Times New Roman", 9.75F);

        readonly BandCollection bands;
        readonly XRControlStyleSheet styleSheet = new XRControlStyleSheet();
        PrintingSystem printingSystem;
        bool documentCreated;

        public XtraReport()
        {
            bands = new BandCollection(this);
        }

        public BandCollection Bands { get { return bands; } }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string PrinterName { get; set; } = "";
        public Font Font { get; set; } = DefaultFont;
        public PaddingInfo Padding { get; set; }
        public bool ShowPreviewMarginLines { get; set; }
        public XRControlStyleSheet StyleSheet { get { return styleSheet; } }

        /// <summary>Raised each time the document is laid out, before its first band.</summary>
        public event PrintEventHandler BeforePrint;

        internal void RaiseBeforePrint()
        {
            PrintEventHandler h = BeforePrint;
            if (h != null) h(this, new PrintEventArgs());
        }

        /// <summary>The printing system that holds this report's pages.</summary>
        public PrintingSystem PrintingSystem
        {
            get
            {
                if (printingSystem == null)
                {
                    printingSystem = new PrintingSystem();
                    printingSystem.Builder = () => { documentCreated = true; return new ReportRenderer(this).Build(); };
                }
                return printingSystem;
            }
        }

        /// <summary>Lays the report out on pages from its data source.</summary>
        public void CreateDocument()
        {
            PrintingSystem.SetPages(new ReportRenderer(this).Build());
            documentCreated = true;
        }

        void EnsureDocument()
        {
            if (!documentCreated) CreateDocument();
        }

        public void ShowPreviewDialog()
        {
            EnsureDocument();
            PrintingSystem.ShowPreview(true, PrinterName);
        }

        public void ShowPreview()
        {
            EnsureDocument();
            PrintingSystem.ShowPreview(false, PrinterName);
        }

        /// <summary>Prints the pages on PrinterName (the default printer when empty); StartPrint fires as the job starts.</summary>
        public void Print()
        {
            EnsureDocument();
            PrintingSystem.Print(PrinterName);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
