// Stand-in for DevExpress.XtraPrintingLinks.DataGridLink: a link kept by FrmEmployeeClockIns' designer
// beside its grid link; no grid is ever given to it, so it adds no pages.
using System.ComponentModel;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrintingLinks
{
    public class DataGridLink : LinkBase
    {
        public DataGridLink() { }
        public DataGridLink(IContainer container) : base(container) { }

        public bool UseDataGridView { get; set; }
    }
}
