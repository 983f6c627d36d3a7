// Part of the DevExpress XtraPrinting stand-in: the preview of a printed document, a PrintPreviewDialog
// over the document's pages (modal for ShowPreviewDialog, modeless for ShowPreview).
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control
{
    internal static class PreviewWindow
    {
        public static void Show(PrintDocument document, bool modal)
        {
            PrintPreviewDialog dlg = new PrintPreviewDialog();
            dlg.Document = document;
            dlg.WindowState = FormWindowState.Maximized;
            if (modal)
                using (dlg) dlg.ShowDialog();
            else
                dlg.Show();
        }
    }
}
