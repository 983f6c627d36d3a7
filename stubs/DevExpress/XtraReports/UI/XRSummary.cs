// Stand-in for DevExpress XtraReports' summaries: a label's bound field summed (or its rows counted) over
// the report, the group or the page up to the row printed. Running None leaves the label showing its
// bound value. The XRSummaryEvents scripts are kept and not run (they serve custom functions only).
namespace DevExpress.XtraReports.UI
{
    public enum SummaryRunning { None, Group, Page, Report }
    public enum SummaryFunc { Sum, RecordNumber }

    public class XRSummary
    {
        public SummaryFunc Func { get; set; }
        public SummaryRunning Running { get; set; }
        public string FormatString { get; set; }
        public bool IgnoreNullValues { get; set; }
    }

    public class XRSummaryEvents
    {
        public string OnGetResult { get; set; }
        public string OnReset { get; set; }
        public string OnRowChanged { get; set; }
    }
}
