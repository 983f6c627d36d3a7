// Stand-in for DevExpress.XtraPrinting.PrintingSystem: holds the pages that a report or its links build,
// and shows them in a PrintPreviewDialog, prints them through System.Drawing.Printing on the printer
// named, and exports them to PDF (PDFsharp) and CSV.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Text;

namespace DevExpress.XtraPrinting
{
    public delegate void PrintDocumentEventHandler(object sender, PrintDocumentEventArgs e);

    /// <summary>Raised when a print job starts (not for a preview).</summary>
    public class PrintDocumentEventArgs : EventArgs
    {
        internal PrintDocumentEventArgs() { }
    }

    public class PdfExportOptions
    {
        public bool Compressed { get; set; }
    }

    public class ExportOptions
    {
        readonly PdfExportOptions pdf = new PdfExportOptions();
        public PdfExportOptions Pdf { get { return pdf; } }
    }

    /// <summary>The links whose pages make up a printing system's document.</summary>
    public class LinkCollection : CollectionBase
    {
        public void AddRange(object[] links)
        {
            foreach (object l in links) List.Add(l);
        }
    }

    public class PrintingSystemBase : Component
    {
        internal readonly List<DocumentPage> Pages = new List<DocumentPage>();
        readonly LinkCollection links = new LinkCollection();
        readonly ExportOptions exportOptions = new ExportOptions();

        public PrintingSystemBase() { }

        public PrintingSystemBase(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public LinkCollection Links { get { return links; } }
        public bool ContinuousPageNumbering { get; set; }
        public ExportOptions ExportOptions { get { return exportOptions; } }

        public event PrintDocumentEventHandler StartPrint;

        /// <summary>Lays out the document of a report when it is asked for before CreateDocument.</summary>
        internal Func<List<DocumentPage>> Builder;

        /// <summary>Builds the pages from the links when nothing built them yet.</summary>
        internal void EnsureDocument()
        {
            if (Pages.Count > 0) return;
            if (Builder != null)
            {
                SetPages(Builder());
                return;
            }
            List<DocumentPage> all = new List<DocumentPage>();
            foreach (object o in links)
            {
                LinkBase link = o as LinkBase;
                if (link != null) all.AddRange(link.CreatePages());
            }
            SetPages(all);
        }

        /// <summary>Replaces the pages with a new document and numbers them.</summary>
        internal void SetPages(List<DocumentPage> pages)
        {
            Pages.Clear();
            Pages.AddRange(pages);
            PageText.Resolve(Pages, 1, Pages.Count);
        }

        public void ExportToPdf(Stream stream)
        {
            EnsureDocument();
            PdfExport.Write(Pages, stream, ExportOptions.Pdf.Compressed);
        }

        public void ExportToPdf(string filePath)
        {
            using (FileStream fs = File.Create(filePath))
                ExportToPdf(fs);
        }

        /// <summary>Writes the document's texts as CSV: one line a printed row, cells left to right.</summary>
        public void ExportToCsv(Stream stream)
        {
            EnsureDocument();
            StreamWriter w = new StreamWriter(stream, new UTF8Encoding(false), 1024, true);
            foreach (DocumentPage page in Pages)
            {
                // Texts whose tops lie within a few hundredths of an inch of each other share a row.
                List<TextBrick> texts = new List<TextBrick>();
                foreach (Brick b in page.Bricks)
                {
                    TextBrick t = b as TextBrick;
                    if (t != null && !string.IsNullOrEmpty(t.Text)) texts.Add(t);
                }
                texts.Sort((a, c) => a.Bounds.Top.CompareTo(c.Bounds.Top));
                List<List<TextBrick>> rows = new List<List<TextBrick>>();
                float rowTop = float.MinValue;
                foreach (TextBrick t in texts)
                {
                    if (t.Bounds.Top > rowTop + 4F)
                    {
                        rows.Add(new List<TextBrick>());
                        rowTop = t.Bounds.Top;
                    }
                    rows[rows.Count - 1].Add(t);
                }
                foreach (List<TextBrick> row in rows)
                {
                    row.Sort((a, c) => a.Bounds.Left.CompareTo(c.Bounds.Left));
                    List<string> cells = new List<string>();
                    foreach (TextBrick t in row) cells.Add(Quote(t.Text));
                    w.WriteLine(string.Join(",", cells.ToArray()));
                }
            }
            w.Flush();
        }

        public void ExportToCsv(string filePath)
        {
            using (FileStream fs = File.Create(filePath))
                ExportToCsv(fs);
        }

        static string Quote(string s)
        {
            if (s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0) return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        PrintDocument CreatePrintDocument(string printerName)
        {
            PrintDocument doc = new PrintDocument();
            if (!string.IsNullOrEmpty(printerName))
                doc.PrinterSettings.PrinterName = printerName;
            if (Pages.Count > 0)
            {
                DocumentPage first = Pages[0];
                int w = (int)(first.Landscape ? first.Size.Height : first.Size.Width);
                int h = (int)(first.Landscape ? first.Size.Width : first.Size.Height);
                doc.DefaultPageSettings.PaperSize = new PaperSize("Custom", w, h);
                doc.DefaultPageSettings.Landscape = first.Landscape;
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            }
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                if (next < Pages.Count)
                    Drawing.PageDrawer.Draw(e.Graphics, Pages[next]);
                next++;
                e.HasMorePages = next < Pages.Count;
            };
            return doc;
        }

        /// <summary>Shows the pages; the preview's Print button sends them to the printer named.</summary>
        internal void ShowPreview(bool modal, string printerName)
        {
            EnsureDocument();
            Control.PreviewWindow.Show(this, printerName, modal);
        }

        /// <summary>Sends the pages to the printer named (the default printer when empty).</summary>
        internal void Print(string printerName)
        {
            EnsureDocument();
            using (PrintDocument doc = CreatePrintDocument(printerName))
            {
                doc.BeginPrint += (s, e) =>
                {
                    PrintDocumentEventHandler h = StartPrint;
                    if (h != null) h(this, new PrintDocumentEventArgs());
                };
                doc.Print();
            }
        }
    }

    public class PrintingSystem : PrintingSystemBase, ISupportInitialize
    {
        public PrintingSystem() { }
        public PrintingSystem(IContainer container) : base(container) { }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
