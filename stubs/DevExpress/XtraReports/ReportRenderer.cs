// Part of the DevExpress XtraReports stand-in: the band renderer. It lays a report's bands out on Letter
// pages inside the report's margins: the report header once, the page header and footer on every page,
// the detail band once a data row (in columns when MultiColumn is set), group headers and footers where
// the group fields change, and the report footer at the end. Bound texts are formatted with their
// FormatString, summaries are computed from the rows, and each control's BeforePrint/AfterPrint is raised
// as it is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports
{
    /// <summary>
    /// Turns an XtraReport and its data rows into DocumentPage objects of placed bricks, which the
    /// printing system then numbers, previews, prints or exports. Build reads the rows and sorts
    /// them when group fields set a sort order. It then walks the rows, printing a group header and
    /// footer wherever SameGroup finds a change, and keeps groupStart, groupEnd and pageRowStart
    /// current so SummaryValue sums the right range. Render draws a band's controls into bricks
    /// relative to the band, and Place shifts them to the page cursor y. PrintBand and PrintDetail
    /// advance that cursor and start a new page when a band would pass the page footer.
    /// FlushColumns must run before any full-width band so that an unfinished multi-column row ends
    /// above it.
    /// </summary>
    internal sealed class ReportRenderer
    {
        sealed class Rendered
        {
            public readonly List<Brick> Bricks = new List<Brick>();
            public float Height;
            public readonly List<XRControl> Printed = new List<XRControl>();
        }

        readonly XtraReport report;
        readonly List<DocumentPage> pages = new List<DocumentPage>();
        /// <summary>
        /// Every page is portrait Letter in hundredths of an inch. The report's own paper kind,
        /// page size and landscape setting are never read, unlike DevExpress, which lays pages out
        /// on them.
        /// </summary>
        readonly SizeF pageSize = new SizeF(850, 1100);
        RectangleF content;
        DocumentPage page;
        float y, bodyTop;
        List<object> rows;
        int groupStart, groupEnd, pageRowStart;

        PageHeaderBand pageHeader;
        PageFooterBand pageFooter;

        public ReportRenderer(XtraReport report)
        {
            this.report = report;
        }

        /// <summary>
        /// Only the first band of a type is returned. A report with several group header or footer
        /// bands therefore prints just one grouping level, whereas DevExpress nests a level for
        /// each group band.
        /// </summary>
        T Find<T>() where T : Band
        {
            foreach (Band b in report.Bands)
                if (b is T) return (T)b;
            return null;
        }

        public List<DocumentPage> Build()
        {
            report.RaiseBeforePrint();
            content = new RectangleF(report.Margins.Left, report.Margins.Top,
                pageSize.Width - report.Margins.Left - report.Margins.Right,
                pageSize.Height - report.Margins.Top - report.Margins.Bottom);
            pageHeader = Find<PageHeaderBand>();
            pageFooter = Find<PageFooterBand>();
            DetailBand detail = Find<DetailBand>();
            GroupHeaderBand groupHeader = Find<GroupHeaderBand>();
            GroupFooterBand groupFooter = Find<GroupFooterBand>();

            rows = ReadRows(report.DataSource, report.DataMember);
            List<GroupField> fields = new List<GroupField>();
            if (groupHeader != null)
                foreach (GroupField f in groupHeader.GroupFields)
                    if (!string.IsNullOrEmpty(f.FieldName)) fields.Add(f);
            if (rows != null && fields.Count > 0)
                rows = SortRows(rows, fields);

            int last = rows == null ? 0 : rows.Count - 1;
            groupStart = 0;
            groupEnd = last;
            // The report header opens the first page, above its page header.
            StartPage(0, Find<ReportHeaderBand>());

            if (rows == null)
                PrintDetail(detail, -1);
            else
                for (int i = 0; i < rows.Count; i++)
                {
                    bool grouped = fields.Count > 0 || groupHeader != null || groupFooter != null;
                    if (grouped && (i == 0 || !SameGroup(fields, rows[i - 1], rows[i])))
                    {
                        FlushColumns();
                        groupStart = i;
                        groupEnd = i;
                        while (groupEnd < last && SameGroup(fields, rows[groupEnd], rows[groupEnd + 1])) groupEnd++;
                        PrintBand(groupHeader, i);
                    }
                    PrintDetail(detail, i);
                    if (grouped && i == groupEnd)
                    {
                        FlushColumns();
                        PrintBand(groupFooter, i);
                        // Only AfterBand on the group footer breaks the page. PrintBand ignores
                        // PageBreak on every band, including BeforeBand, while DevExpress honours
                        // it.
                        if (groupFooter != null && groupFooter.PageBreak == PageBreak.AfterBand && i < last)
                        {
                            EndPage();
                            StartPage(i + 1);
                        }
                    }
                }
            FlushColumns();
            groupStart = 0;
            groupEnd = last;
            PrintBand(Find<ReportFooterBand>(), last);
            EndPage();
            return pages;
        }

        // ---- data ----

        static List<object> ReadRows(object source, string member)
        {
            if (source == null) return null;
            DataSet ds = source as DataSet;
            if (ds != null)
            {
                if (ds.Tables.Count == 0) return new List<object>();
                source = !string.IsNullOrEmpty(member) && ds.Tables.Contains(member) ? ds.Tables[member] : ds.Tables[0];
            }
            DataTable table = source as DataTable;
            if (table != null) source = table.DefaultView;
            IListSource listSource = source as IListSource;
            if (listSource != null) source = listSource.GetList();
            List<object> list = new List<object>();
            IEnumerable e = source as IEnumerable;
            if (e != null && !(source is string))
                foreach (object o in e) list.Add(o);
            else
                list.Add(source);
            return list;
        }

        static string FieldName(string member)
        {
            if (string.IsNullOrEmpty(member)) return member;
            int dot = member.LastIndexOf('.');
            return dot >= 0 ? member.Substring(dot + 1) : member;
        }

        static object FieldValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return null;
            DataRowView drv = row as DataRowView;
            if (drv != null)
            {
                DataColumnCollection cols = drv.Row.Table.Columns;
                if (cols.Contains(member)) return drv[member];
                string f = FieldName(member);
                return cols.Contains(f) ? drv[f] : null;
            }
            DataRow dr = row as DataRow;
            if (dr != null)
                return dr.Table.Columns.Contains(FieldName(member)) ? dr[FieldName(member)] : null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(FieldName(member), true);
            return p == null ? null : p.GetValue(row);
        }

        static bool HasField(object row, string member)
        {
            DataRowView drv = row as DataRowView;
            if (drv != null)
                return drv.Row.Table.Columns.Contains(member) || drv.Row.Table.Columns.Contains(FieldName(member));
            return row != null && TypeDescriptor.GetProperties(row).Find(FieldName(member), true) != null;
        }

        /// <summary>The value of a binding at a row of the report; a binding to another source reads its first row.</summary>
        object BindingValue(XRBinding b, int rowIndex)
        {
            if (rows != null && rowIndex >= 0 && rowIndex < rows.Count && HasField(rows[rowIndex], b.DataMember))
                return FieldValue(rows[rowIndex], b.DataMember);
            List<object> own = ReadRows(b.DataSource, null);
            return own != null && own.Count > 0 ? FieldValue(own[0], b.DataMember) : null;
        }

        static List<object> SortRows(List<object> list, List<GroupField> fields)
        {
            IOrderedEnumerable<object> sorted = null;
            foreach (GroupField f in fields)
            {
                if (f.SortOrder == XRColumnSortOrder.None) continue;
                string name = f.FieldName;
                Func<object, object> key = r => Comparable(FieldValue(r, name));
                bool desc = f.SortOrder == XRColumnSortOrder.Descending;
                if (sorted == null)
                    sorted = desc ? list.OrderByDescending(key, ValueComparer.Instance) : list.OrderBy(key, ValueComparer.Instance);
                else
                    sorted = desc ? sorted.ThenByDescending(key, ValueComparer.Instance) : sorted.ThenBy(key, ValueComparer.Instance);
            }
            return sorted == null ? list : sorted.ToList();
        }

        static object Comparable(object v)
        {
            return v == null || v is DBNull ? null : v;
        }

        sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object a, object b)
            {
                if (a == null) return b == null ? 0 : -1;
                if (b == null) return 1;
                if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
                return Comparer.Default.Compare(a, b);
            }
        }

        static bool SameGroup(List<GroupField> fields, object a, object b)
        {
            foreach (GroupField f in fields)
                if (!Equals(Comparable(FieldValue(a, f.FieldName)), Comparable(FieldValue(b, f.FieldName))))
                    return false;
            return true;
        }

        static string Format(string format, object value)
        {
            if (value == null || value is DBNull) return "";
            if (string.IsNullOrEmpty(format)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                return string.Format(format, value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        /// <summary>The result of a label's summary at a row, or null when the label shows its plain value.</summary>
        object SummaryValue(XRLabel label, XRBinding b, int rowIndex, bool header)
        {
            XRSummary s = label.Summary;
            if (s == null || s.Running == SummaryRunning.None || rows == null || rowIndex < 0) return null;
            int start = s.Running == SummaryRunning.Group ? groupStart : s.Running == SummaryRunning.Page ? pageRowStart : 0;
            int end = rowIndex;
            if (header) end = s.Running == SummaryRunning.Group ? groupEnd : s.Running == SummaryRunning.Report ? rows.Count - 1 : rowIndex;
            if (s.Func == SummaryFunc.RecordNumber)
                return Math.Max(0, end - start + 1);
            // Any summary function other than RecordNumber yields the sum of the values, so
            // averages, counts, minimums and maximums all show a sum here. DevExpress computes
            // each function.
            decimal sum = 0;
            for (int i = start; i <= end && i < rows.Count; i++)
            {
                object v = b == null ? null : FieldValue(rows[i], b.DataMember);
                if (v == null || v is DBNull) continue;
                try
                {
                    sum += Convert.ToDecimal(v, CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
                catch (InvalidCastException)
                {
                }
            }
            return sum;
        }

        // ---- layout ----

        float Limit
        {
            get { return content.Bottom - (pageFooter == null ? 0 : pageFooter.Height); }
        }

        void StartPage(int rowIndex, ReportHeaderBand reportHeader = null)
        {
            page = new DocumentPage(pageSize, false);
            pages.Add(page);
            y = content.Top;
            pageRowStart = Math.Max(0, rowIndex);
            if (reportHeader != null)
            {
                Rendered h = Render(reportHeader, rowIndex, content.Width, true);
                if (h != null)
                {
                    Place(h, content.Left, y);
                    y += h.Height;
                }
            }
            if (pageHeader != null)
            {
                Rendered r = Render(pageHeader, rowIndex, content.Width, true);
                if (r != null) Place(r, content.Left, y);
                if (r != null) y += r.Height;
            }
            bodyTop = y;
        }

        void EndPage()
        {
            if (page == null) return;
            if (pageFooter != null)
            {
                int last = rows == null ? 0 : Math.Max(0, rows.Count - 1);
                Rendered r = Render(pageFooter, Math.Min(lastRow, last), content.Width, false);
                if (r != null) Place(r, content.Left, content.Bottom - pageFooter.Height);
            }
            page = null;
        }

        int lastRow;

        /// <summary>Prints a band across the page at the current line, breaking the page when it doesn't fit.</summary>
        void PrintBand(Band band, int rowIndex)
        {
            if (band == null) return;
            lastRow = Math.Max(lastRow, rowIndex);
            bool header = band is GroupHeaderBand || band is ReportHeaderBand;
            Rendered r = Render(band, rowIndex, content.Width, header);
            if (r == null) return;
            if (y + r.Height > Limit && y > bodyTop)
            {
                EndPage();
                StartPage(rowIndex);
            }
            Place(r, content.Left, y);
            y += r.Height;
        }

        // multi-column state of the detail band
        int column;
        float rowTop, rowBottom, columnTop;

        void FlushColumns()
        {
            if (column > 0 || rowBottom > y) y = Math.Max(y, rowBottom);
            column = 0;
            rowBottom = 0;
            columnTop = -1;
        }

        void PrintDetail(DetailBand band, int rowIndex)
        {
            if (band == null) return;
            lastRow = Math.Max(lastRow, rowIndex);
            MultiColumn mc = band.MultiColumn;
            if (mc.Mode == MultiColumnMode.None)
            {
                PrintBand(band, rowIndex);
                return;
            }
            float spacing = mc.ColumnSpacing;
            int count;
            float width;
            if (mc.Mode == MultiColumnMode.UseColumnWidth && mc.ColumnWidth > 0)
            {
                width = mc.ColumnWidth;
                count = Math.Max(1, (int)((content.Width + spacing) / (width + spacing)));
            }
            else
            {
                count = Math.Max(1, mc.ColumnCount);
                width = (content.Width - spacing * (count - 1)) / count;
            }
            Rendered r = Render(band, rowIndex, width, false);
            if (r == null) return;
            if (mc.Direction == ColumnDirection.AcrossThenDown)
            {
                if (column == 0)
                {
                    if (y + r.Height > Limit && y > bodyTop)
                    {
                        EndPage();
                        StartPage(rowIndex);
                    }
                    rowTop = y;
                    rowBottom = y;
                }
                Place(r, content.Left + column * (width + spacing), rowTop);
                rowBottom = Math.Max(rowBottom, rowTop + r.Height);
                column++;
                if (column == count)
                {
                    y = rowBottom;
                    column = 0;
                }
            }
            else
            {
                if (columnTop < 0 || rowBottom == 0)
                {
                    columnTop = y;
                    rowTop = y;
                    column = 0;
                }
                if (rowTop + r.Height > Limit && rowTop > columnTop)
                {
                    column++;
                    rowTop = columnTop;
                    if (column == count)
                    {
                        EndPage();
                        StartPage(rowIndex);
                        column = 0;
                        columnTop = y;
                        rowTop = y;
                        rowBottom = 0;
                    }
                }
                Place(r, content.Left + column * (width + spacing), rowTop);
                rowTop += r.Height;
                rowBottom = Math.Max(rowBottom, rowTop);
            }
        }

        void Place(Rendered r, float x, float top)
        {
            foreach (Brick b in r.Bricks)
            {
                b.Bounds.Offset(x, top);
                page.Bricks.Add(b);
            }
            foreach (XRControl c in r.Printed) c.RaiseAfterPrint();
        }

        /// <summary>Fills and draws a band's controls at the top-left of a box of the given width.</summary>
        Rendered Render(Band band, int rowIndex, float width, bool header)
        {
            if (!band.RaiseBeforePrint()) return null;
            Rendered r = new Rendered { Height = band.Height };
            List<KeyValuePair<RectangleF, float>> grown = new List<KeyValuePair<RectangleF, float>>();
            // Controls are laid out from the top down, so a control that grows pushes down those below it.
            List<XRControl> controls = new List<XRControl>();
            foreach (XRControl c in band.Controls) controls.Add(c);
            controls = controls.OrderBy(c => c.Location.Y).ThenBy(c => c.Location.X).ToList();
            foreach (XRControl c in controls)
            {
                Fill(c, rowIndex, header);
                if (!c.RaiseBeforePrint()) continue;
                RectangleF box = new RectangleF(c.Location.X, c.Location.Y, c.Size.Width, c.Size.Height);
                float shift = 0;
                foreach (KeyValuePair<RectangleF, float> g in grown)
                    if (g.Key.Bottom <= box.Top + 0.5F) shift = Math.Max(shift, g.Value);
                box.Offset(0, shift);
                float grow = Draw(c, box, r.Bricks);
                if (grow > 0) grown.Add(new KeyValuePair<RectangleF, float>(box, grow + shift));
                r.Height = Math.Max(r.Height, box.Bottom + grow);
                r.Printed.Add(c);
            }
            band.RaiseAfterPrint();
            return r;
        }

        /// <summary>Puts the bound value or summary of a row into the control's text before BeforePrint.</summary>
        void Fill(XRControl c, int rowIndex, bool header)
        {
            XRBinding b = c.DataBindings["Text"];
            XRLabel label = c as XRLabel;
            object summary = label == null ? null : SummaryValue(label, b, rowIndex, header);
            if (summary != null)
            {
                string f = !string.IsNullOrEmpty(label.Summary.FormatString) ? label.Summary.FormatString : b == null ? null : b.FormatString;
                c.Text = Format(f, summary);
                return;
            }
            if (b != null && (rows != null || b.DataSource != null))
                c.Text = Format(b.FormatString, BindingValue(b, rowIndex));
        }

        /// <summary>Adds the control's bricks; returns how much taller than its box the control grew.</summary>
        float Draw(XRControl c, RectangleF box, List<Brick> bricks)
        {
            XRLine line = c as XRLine;
            if (line != null)
            {
                bricks.Add(new LineBrick { Bounds = box, Width = line.LineWidth, Color = c.ForeColor });
                return 0;
            }
            XRPictureBox picture = c as XRPictureBox;
            if (picture != null)
            {
                if (picture.Image != null)
                {
                    RectangleF r = box;
                    // Any sizing mode but StretchImage gets a box of the image's size at 96 pixels
                    // an inch, cut to the control's box at its top-left corner. DevExpress zooms,
                    // squeezes or centres the image for those modes.
                    if (picture.Sizing != ImageSizeMode.StretchImage)
                        r.Size = new SizeF(Math.Min(box.Width, picture.Image.Width * 100F / 96F), Math.Min(box.Height, picture.Image.Height * 100F / 96F));
                    bricks.Add(new ImageBrick { Bounds = r, Image = picture.Image });
                }
                return 0;
            }
            WinControlContainer container = c as WinControlContainer;
            if (container != null)
            {
                if (container.WinControl != null)
                {
                    System.Windows.Forms.Control wc = container.WinControl;
                    Size px = new Size(Math.Max(1, (int)(box.Width * 0.96F)), Math.Max(1, (int)(box.Height * 0.96F)));
                    wc.Size = px;
                    Bitmap bmp = new Bitmap(px.Width, px.Height);
                    wc.DrawToBitmap(bmp, new Rectangle(Point.Empty, px));
                    bricks.Add(new ImageBrick { Bounds = box, Image = bmp });
                }
                return 0;
            }
            XRBarCode barCode = c as XRBarCode;
            if (barCode != null)
            {
                DrawBarCode(barCode, box, bricks);
                return 0;
            }
            XRPageInfo info = c as XRPageInfo;
            TextBrick t = new TextBrick
            {
                Bounds = box, Font = c.Font, ForeColor = c.ForeColor, Alignment = c.TextAlignment,
                WordWrap = c.WordWrap, Padding = c.Padding, Text = c.Text ?? ""
            };
            if (info != null)
            {
                string format = info.Format;
                switch (info.PageInfo)
                {
                    case PageInfo.DateTime:
                        t.Text = Format(string.IsNullOrEmpty(format) ? "{0}" : format, DateTime.Now);
                        break;
                    case PageInfo.Number:
                        t.PageText = (n, total) => string.Format(string.IsNullOrEmpty(format) ? "{0}" : format, n);
                        break;
                    case PageInfo.NumberOfTotal:
                        t.PageText = (n, total) => string.Format(string.IsNullOrEmpty(format) ? "Page {0} of {1}" : format, n, total);
                        break;
                }
                bricks.Add(t);
                return 0;
            }
            bricks.Add(t);
            if (c.CanGrow && t.Text.Length > 0)
            {
                float need = PageDrawer.TextHeight(t);
                if (need > box.Height + 0.5F)
                {
                    t.Bounds.Height = need;
                    return need - box.Height;
                }
            }
            return 0;
        }

        static void DrawBarCode(XRBarCode c, RectangleF box, List<Brick> bricks)
        {
            RectangleF inner = box;
            PaddingInfo p = c.PaddingInfo ?? c.Padding;
            if (p != null)
                inner = new RectangleF(box.X + p.Left, box.Y + p.Top, Math.Max(0, box.Width - p.Left - p.Right), Math.Max(0, box.Height - p.Top - p.Bottom));
            Font font = c.Font;
            float textHeight = PageDrawer.LineHeight(font);
            RectangleF barsBox = new RectangleF(inner.X, inner.Y, inner.Width, Math.Max(1, inner.Height - textHeight));
            bool[] modules = c.Symbology == null ? null : c.Symbology.Encode(c.Text);
            if (modules != null && modules.Length > 0)
            {
                // Each module's width comes from the box and is capped at 2 units, rather than
                // coming from the control's Module and AutoModule settings as in DevExpress.
                float module = Math.Min(2F, barsBox.Width / modules.Length);
                float w = module * modules.Length;
                string a = c.Alignment.ToString();
                float x = a.EndsWith("Center") ? barsBox.X + (barsBox.Width - w) / 2F : a.EndsWith("Right") ? barsBox.Right - w : barsBox.X;
                for (int i = 0; i < modules.Length; i++)
                {
                    if (!modules[i]) continue;
                    int j = i;
                    while (j + 1 < modules.Length && modules[j + 1]) j++;
                    bricks.Add(new BoxBrick { Bounds = new RectangleF(x + i * module, barsBox.Y, (j - i + 1) * module, barsBox.Height), Color = c.ForeColor });
                    i = j;
                }
            }
            bricks.Add(new TextBrick
            {
                Bounds = new RectangleF(inner.X, barsBox.Bottom, inner.Width, textHeight), Font = font, ForeColor = c.ForeColor,
                Alignment = c.TextAlignment, WordWrap = false, Text = c.Text ?? ""
            });
        }
    }
}
