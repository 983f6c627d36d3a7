// Stand-in for DevExpress XtraReports' bands: the report, page and group headers and footers and the detail
// band (printed once a data row, in columns when MultiColumn is set). Group headers sort and split the rows
// by their GroupFields.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public enum XRColumnSortOrder { None, Ascending, Descending }
    /// <summary>
    /// Only three break modes exist here; DevExpress also has BeforeBandExceptFirstEntry and
    /// AfterBandExceptLastEntry.
    /// </summary>
    public enum PageBreak { None, BeforeBand, AfterBand }
    public enum MultiColumnMode { None, UseColumnCount, UseColumnWidth }
    public enum ColumnDirection { DownThenAcross, AcrossThenDown }

    /// <summary>
    /// Bands derive from Component in this stub, not from XRControl as in DevExpress, so a band
    /// cannot be passed where an XRControl is expected.
    /// </summary>
    public class Band : Component
    {
        public Band()
        {
            Controls = new XRControlCollection(this);
        }

        public string Name { get; set; }
        public int Height { get; set; } = 100;
        public XRControlCollection Controls { get; private set; }
        public PaddingInfo Padding { get; set; }
        public string StyleName { get; set; }
        public bool SnapToBorderGrid { get; set; }
        public PageBreak PageBreak { get; set; }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;

        internal XtraReport Report;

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

    public class MultiColumn
    {
        public MultiColumnMode Mode { get; set; }
        public int ColumnCount { get; set; } = 1;
        public float ColumnWidth { get; set; }
        public float ColumnSpacing { get; set; }
        public ColumnDirection Direction { get; set; }
    }

    public class DetailBand : Band
    {
        readonly MultiColumn multiColumn = new MultiColumn();
        public MultiColumn MultiColumn { get { return multiColumn; } }
    }

    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class GroupFooterBand : Band { }

    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public XRColumnSortOrder SortOrder { get; set; }
    }

    public class GroupFieldCollection : CollectionBase
    {
        public void AddRange(GroupField[] fields)
        {
            foreach (GroupField f in fields) List.Add(f);
        }

        public GroupField this[int index] { get { return (GroupField)List[index]; } }
    }

    public class GroupHeaderBand : Band
    {
        readonly GroupFieldCollection groupFields = new GroupFieldCollection();
        public GroupFieldCollection GroupFields { get { return groupFields; } }
    }

    public class BandCollection : CollectionBase
    {
        readonly XtraReport owner;

        internal BandCollection(XtraReport owner)
        {
            this.owner = owner;
        }

        public void Add(Band band)
        {
            band.Report = owner;
            List.Add(band);
        }

        public void AddRange(Band[] bands)
        {
            foreach (Band b in bands) Add(b);
        }

        public Band this[int index] { get { return (Band)List[index]; } }
    }
}
