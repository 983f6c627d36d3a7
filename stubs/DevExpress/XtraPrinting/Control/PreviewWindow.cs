// Part of the DevExpress XtraPrinting stand-in: the preview window of a printed document. It draws the
// document's pages itself (one under the other, zoomable), so a preview needs no printer: Mono's
// PrintPreviewDialog asks the print system for a valid printer first and fails on a machine without
// one. Its tool bar prints the pages (on the printer named, or the default one) and saves them as PDF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting.Control
{
    internal sealed class PreviewWindow : Form
    {
        const float Gap = 20F; // between pages, in hundredths of an inch

        readonly PrintingSystemBase printingSystem;
        readonly string printerName;
        readonly PagesView view;
        float zoom = 1F;

        PreviewWindow(PrintingSystemBase printingSystem, string printerName)
        {
            this.printingSystem = printingSystem;
            this.printerName = printerName;
            Text = "Print Preview";
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;
            Size = new Size(Math.Min(screen.Width, 1000), screen.Height);
            WindowState = FormWindowState.Maximized;
            StartPosition = FormStartPosition.CenterParent;

            Panel scroller = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.Gray };
            view = new PagesView(printingSystem.Pages);
            scroller.Controls.Add(view);

            ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
            bar.Items.Add(new ToolStripButton("Print", null, (s, e) => Print()));
            bar.Items.Add(new ToolStripButton("Export to PDF", null, (s, e) => ExportPdf()));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("Zoom In", null, (s, e) => Zoom(zoom * 1.25F)));
            bar.Items.Add(new ToolStripButton("Zoom Out", null, (s, e) => Zoom(zoom / 1.25F)));
            bar.Items.Add(new ToolStripLabel(printingSystem.Pages.Count + (printingSystem.Pages.Count == 1 ? " page" : " pages")));
            bar.Items.Add(new ToolStripSeparator());
            bar.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()));

            Controls.Add(scroller);
            Controls.Add(bar);
            Zoom(1F);
        }

        void Zoom(float z)
        {
            zoom = Math.Max(0.25F, Math.Min(4F, z));
            view.Zoom = zoom;
        }

        void Print()
        {
            try
            {
                printingSystem.Print(printerName);
            }
            catch (System.Drawing.Printing.InvalidPrinterException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void ExportPdf()
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "PDF files (*.pdf)|*.pdf", DefaultExt = "pdf" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    printingSystem.ExportToPdf(dlg.FileName);
        }

        public static void Show(PrintingSystemBase printingSystem, string printerName, bool modal)
        {
            PreviewWindow window = new PreviewWindow(printingSystem, printerName);
            Form owner = Form.ActiveForm;
            // Opened from a modal form, the preview is modal too: Mono gives the focus back to the modal form
            // when another of its windows is activated, and the window manager then stacks the preview below it.
            if (modal || (owner != null && owner.Modal))
                using (window) window.ShowDialog(owner);
            else
                window.Show();
        }

        /// <summary>The pages one under the other; draws only those in view.</summary>
        sealed class PagesView : System.Windows.Forms.Control
        {
            readonly List<DocumentPage> pages;
            float zoom = 1F;

            public PagesView(List<DocumentPage> pages)
            {
                this.pages = pages;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
                BackColor = Color.Gray;
            }

            public float Zoom
            {
                set
                {
                    zoom = value;
                    foreach (Bitmap old in rendered.Values) old.Dispose();
                    rendered.Clear();
                    float w = 0, h = Gap;
                    foreach (DocumentPage p in pages)
                    {
                        w = Math.Max(w, p.Size.Width);
                        h += p.Size.Height + Gap;
                    }
                    float k = zoom * DeviceDpi() / 100F;
                    Size = new Size((int)((w + 2 * Gap) * k), (int)(h * k));
                    Invalidate();
                }
            }

            float DeviceDpi()
            {
                using (Graphics g = CreateGraphics())
                    return g.DpiX;
            }

            readonly Dictionary<int, Bitmap> rendered = new Dictionary<int, Bitmap>();

            /// <summary>A page drawn on a bitmap at the zoom's resolution; a few are kept for scrolling.</summary>
            Bitmap Render(int index, float dpi)
            {
                Bitmap bmp;
                if (rendered.TryGetValue(index, out bmp)) return bmp;
                if (rendered.Count >= 6)
                {
                    foreach (Bitmap old in rendered.Values) old.Dispose();
                    rendered.Clear();
                }
                DocumentPage p = pages[index];
                bmp = new Bitmap(Math.Max(1, (int)(p.Size.Width * dpi / 100F)), Math.Max(1, (int)(p.Size.Height * dpi / 100F)));
                bmp.SetResolution(dpi, dpi);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    Drawing.PageDrawer.Draw(g, p);
                }
                rendered[index] = bmp;
                return bmp;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                float dpi = zoom * g.DpiY;
                float k = dpi / 100F; // device pixels of a hundredth of an inch
                float top = Gap;
                for (int i = 0; i < pages.Count; i++)
                {
                    DocumentPage p = pages[i];
                    RectangleF page = new RectangleF(Gap * k, top * k, p.Size.Width * k, p.Size.Height * k);
                    top += p.Size.Height + Gap;
                    if (page.Bottom < e.ClipRectangle.Top || page.Top > e.ClipRectangle.Bottom) continue;
                    g.DrawImage(Render(i, dpi), page.Left, page.Top, page.Width, page.Height);
                }
            }
        }
    }
}
