// Stand-in for DevExpress XtraPrinting's links (LinkBase, PrintableComponentLink): print a grid as a table
// of its visible columns and rows, with the page header and footer texts, on pages of the paper kind and
// margins set. The grid is a control that holds a DataGridView (the GridControl stand-in); any other
// control is printed as its picture.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
    public class LinkBase : Component
    {
        PrintingSystemBase printingSystem;

        public LinkBase() { }

        public LinkBase(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public LinkBase(PrintingSystem printingSystem)
        {
            PrintingSystem = printingSystem;
        }

        public PrintingSystemBase PrintingSystem
        {
            get
            {
                if (printingSystem == null) printingSystem = new PrintingSystem();
                return printingSystem;
            }
            set { printingSystem = value; }
        }

        /// <summary>Images for the link's bricks; kept, not drawn.</summary>
        public object ImageStream { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public PageHeaderFooter PageHeaderFooter { get; set; }

        /// <summary>Builds the link's pages into its printing system, replacing what was there.</summary>
        public void CreateDocument()
        {
            PrintingSystem.SetPages(CreatePages());
        }

        /// <summary>Shows the link's document, made first when it has none (a link outside its printing system's Links).</summary>
        public void ShowPreview()
        {
            if (PrintingSystem.Pages.Count == 0) CreateDocument();
            PrintingSystem.ShowPreview(false, null);
        }

        public void ShowPreviewDialog()
        {
            if (PrintingSystem.Pages.Count == 0) CreateDocument();
            PrintingSystem.ShowPreview(true, null);
        }

        internal virtual List<DocumentPage> CreatePages()
        {
            return new List<DocumentPage>();
        }

        internal SizeF PageSize()
        {
            SizeF size;
            // Only Legal and A4 get their own sizes here. Every other paper kind falls back to
            // Letter, 850 by 1100 hundredths of an inch, unlike DevExpress, which sizes each paper
            // kind. Landscape then swaps width and height.
            switch (PaperKind)
            {
                case PaperKind.Legal: size = new SizeF(850, 1400); break;
                case PaperKind.A4: size = new SizeF(827, 1169); break;
                default: size = new SizeF(850, 1100); break;
            }
            return Landscape ? new SizeF(size.Height, size.Width) : size;
        }

        /// <summary>Adds the left, centre and right texts of a header or footer area in the given box.</summary>
        internal static void AddArea(DocumentPage page, PageArea area, RectangleF box)
        {
            if (area == null) return;
            TextAlignment[] slots = { TextAlignment.MiddleLeft, TextAlignment.MiddleCenter, TextAlignment.MiddleRight };
            for (int i = 0; i < area.Content.Count && i < slots.Length; i++)
            {
                string text = area.Content[i];
                if (string.IsNullOrEmpty(text)) continue;
                TextBrick t = new TextBrick { Bounds = box, Font = area.Font, Alignment = slots[i], WordWrap = false, Text = text };
                if (text.IndexOf('[') >= 0)
                    t.PageText = (n, total) => PageText.Expand(text, n, total);
                page.Bricks.Add(t);
            }
        }

        internal static float AreaHeight(PageArea area)
        {
            return area == null || area.Content.Count == 0 ? 0 : Drawing.PageDrawer.LineHeight(area.Font) + 10;
        }
    }

    public class PrintableComponentLink : LinkBase
    {
        public PrintableComponentLink() { }
        public PrintableComponentLink(IContainer container) : base(container) { }
        public PrintableComponentLink(PrintingSystem printingSystem) : base(printingSystem) { }

        /// <summary>The control printed: a grid, or any control.</summary>
        public IComponent Component { get; set; }

        static DataGridView FindGrid(System.Windows.Forms.Control c)
        {
            if (c == null) return null;
            DataGridView g = c as DataGridView;
            if (g != null) return g;
            foreach (System.Windows.Forms.Control child in c.Controls)
            {
                g = FindGrid(child);
                if (g != null) return g;
            }
            return null;
        }

        internal override List<DocumentPage> CreatePages()
        {
            List<DocumentPage> pages = new List<DocumentPage>();
            SizeF size = PageSize();
            RectangleF content = new RectangleF(Margins.Left, Margins.Top,
                size.Width - Margins.Left - Margins.Right, size.Height - Margins.Top - Margins.Bottom);
            PageArea header = PageHeaderFooter == null ? null : PageHeaderFooter.Header;
            PageArea footer = PageHeaderFooter == null ? null : PageHeaderFooter.Footer;
            float headerHeight = AreaHeight(header), footerHeight = AreaHeight(footer);
            float top = content.Top + headerHeight, bottom = content.Bottom - footerHeight;

            Func<DocumentPage> newPage = () =>
            {
                DocumentPage p = new DocumentPage(size, Landscape);
                AddArea(p, header, new RectangleF(content.Left, content.Top, content.Width, headerHeight));
                AddArea(p, footer, new RectangleF(content.Left, bottom, content.Width, footerHeight));
                pages.Add(p);
                return p;
            };

            System.Windows.Forms.Control control = Component as System.Windows.Forms.Control;
            DataGridView grid = FindGrid(control);
            if (grid == null)
            {
                // A scheduler prints its appointments in its chosen print style, one picture a page.
                DevExpress.XtraScheduler.SchedulerControl scheduler = Component as DevExpress.XtraScheduler.SchedulerControl;
                if (scheduler != null)
                {
                    foreach (Image image in scheduler.PrintPageImages(new SizeF(content.Width, bottom - top)))
                        newPage().Bricks.Add(new ImageBrick { Image = image, Bounds = new RectangleF(content.Left, top, content.Width, bottom - top) });
                    return pages;
                }
                DocumentPage p = newPage();
                if (control != null && control.Width > 0 && control.Height > 0)
                {
                    Bitmap bmp = new Bitmap(control.Width, control.Height);
                    control.DrawToBitmap(bmp, new Rectangle(0, 0, control.Width, control.Height));
                    float k = Math.Min(1F, Math.Min(content.Width / bmp.Width, (bottom - top) / bmp.Height));
                    p.Bricks.Add(new ImageBrick { Image = bmp, Bounds = new RectangleF(content.Left, top, bmp.Width * k, bmp.Height * k) });
                }
                return pages;
            }

            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Visible) columns.Add(c);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            float total = 0;
            foreach (DataGridViewColumn c in columns) total += c.Width;
            // As the grid prints by default, the columns share the page width in the proportions of the screen.
            float scale = total > 0 ? content.Width / total : 1F;
            float[] widths = columns.ConvertAll(c => c.Width * scale).ToArray();
            DevExpress.XtraGrid.Views.Grid.GridView view = (Component as DevExpress.XtraGrid.GridControl)?.MainView as DevExpress.XtraGrid.Views.Grid.GridView;

            Font font = grid.DefaultCellStyle.Font ?? grid.Font;
            Font bold = new Font(font, FontStyle.Bold);
            PaddingInfo pad = new PaddingInfo(3, 3, 2, 2, 100F);
            DocumentPage page = null;
            float y = 0;

            Func<Font, string[], TextAlignment[], bool, float, float[], float> addRow = null;
            addRow = (f, texts, aligns, isHeader, left, cellWidths) =>
            {
                List<TextBrick> cells = new List<TextBrick>();
                float x = left, height = Drawing.PageDrawer.LineHeight(f) + pad.Top + pad.Bottom;
                for (int i = 0; i < cellWidths.Length; i++)
                {
                    float w = cellWidths[i];
                    TextBrick t = new TextBrick { Font = f, Text = texts[i], Alignment = aligns[i], Padding = pad, Bounds = new RectangleF(x, 0, w, 0) };
                    height = Math.Max(height, Drawing.PageDrawer.TextHeight(t));
                    cells.Add(t);
                    x += w;
                }
                if (page == null || (y + height > bottom && y > top + 0.5F))
                {
                    page = newPage();
                    y = top;
                    if (!isHeader) addRow(bold, HeaderTexts(columns), Aligns(columns.Count, TextAlignment.MiddleCenter), true, content.Left, widths);
                }
                foreach (TextBrick t in cells)
                {
                    t.Bounds = new RectangleF(t.Bounds.X, y, t.Bounds.Width, height);
                    page.Bricks.Add(t);
                }
                y += height;
                page.Bricks.Add(new LineBrick { Bounds = new RectangleF(left, y - 0.5F, x - left, 1F), Width = isHeader ? 2F : 0.5F, Color = isHeader ? Color.Black : Color.Gray });
                return height;
            };

            addRow(bold, HeaderTexts(columns), Aligns(columns.Count, TextAlignment.MiddleCenter), true, content.Left, widths);
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow || !row.Visible) continue;
                string[] texts = new string[columns.Count];
                TextAlignment[] aligns = new TextAlignment[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    DataGridViewCell cell = row.Cells[columns[i].Index];
                    object v = cell.FormattedValue;
                    texts[i] = v == null || v is DBNull ? "" : v.ToString();
                    aligns[i] = Align(cell.InheritedStyle.Alignment);
                }
                addRow(font, texts, aligns, false, content.Left, widths);
                if (view == null) continue;
                // A row's detail rows (the view's OptionsPrint.PrintDetails) print under it, indented, under their captions.
                foreach (Tuple<DevExpress.XtraGrid.Columns.GridColumn[], List<string[]>> detail in view.PrintedDetails(row.Index))
                {
                    float[] detailWidths = Array.ConvertAll(detail.Item1, c => (float)c.Width);
                    addRow(bold, Array.ConvertAll(detail.Item1, c => c.GetTextCaption()), Aligns(detailWidths.Length, TextAlignment.MiddleCenter), false, content.Left + 20, detailWidths);
                    foreach (string[] detailTexts in detail.Item2)
                        addRow(font, detailTexts, Aligns(detailWidths.Length, TextAlignment.MiddleLeft), false, content.Left + 20, detailWidths);
                }
            }
            return pages;
        }

        static string[] HeaderTexts(List<DataGridViewColumn> columns)
        {
            string[] texts = new string[columns.Count];
            for (int i = 0; i < columns.Count; i++) texts[i] = columns[i].HeaderText ?? "";
            return texts;
        }

        static TextAlignment[] Aligns(int count, TextAlignment alignment)
        {
            TextAlignment[] aligns = new TextAlignment[count];
            for (int i = 0; i < count; i++) aligns[i] = alignment;
            return aligns;
        }

        static TextAlignment Align(DataGridViewContentAlignment a)
        {
            switch (a)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter: return TextAlignment.MiddleCenter;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight: return TextAlignment.MiddleRight;
                default: return TextAlignment.MiddleLeft;
            }
        }
    }
}
