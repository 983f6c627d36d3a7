// Stand-in for DevExpress.Data (DevExpress WinForms): the sort orders and summary kinds that the
// grid columns and summaries name.
namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
}
