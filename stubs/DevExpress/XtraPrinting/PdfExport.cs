// Part of the DevExpress XtraPrinting stand-in: writes the pages of a printed document as a PDF with
// PDFsharp (NuGet), drawing the same bricks as the print renderer. Fonts come from the system's TrueType
// files (Debian's fonts-dejavu or fonts-liberation), matched by family kind and style.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting
{
    internal static class PdfExport
    {
        const double PointsPerUnit = 0.72; // a hundredth of an inch in points

        public static void Write(IList<DocumentPage> pages, Stream stream, bool compressed)
        {
            SystemFontResolver.Install();
            PdfDocument doc = new PdfDocument();
            doc.Options.CompressContentStreams = compressed;
            Dictionary<Font, XFont> fonts = new Dictionary<Font, XFont>();
            foreach (DocumentPage page in pages)
            {
                PdfPage p = doc.AddPage();
                p.Width = XUnit.FromPoint(page.Size.Width * PointsPerUnit);
                p.Height = XUnit.FromPoint(page.Size.Height * PointsPerUnit);
                using (XGraphics g = XGraphics.FromPdfPage(p))
                {
                    g.ScaleTransform(PointsPerUnit);
                    foreach (Brick b in page.Bricks)
                        DrawBrick(g, b, fonts);
                }
            }
            if (doc.PageCount == 0)
            {
                PdfPage empty = doc.AddPage();
                empty.Width = XUnit.FromPoint(850 * PointsPerUnit);
                empty.Height = XUnit.FromPoint(1100 * PointsPerUnit);
            }
            doc.Save(stream, false);
        }

        static void DrawBrick(XGraphics g, Brick b, Dictionary<Font, XFont> fonts)
        {
            TextBrick t = b as TextBrick;
            if (t != null)
            {
                XFont f;
                if (!fonts.TryGetValue(t.Font, out f))
                {
                    XFontStyleEx style = XFontStyleEx.Regular;
                    if (t.Font.Bold) style |= XFontStyleEx.Bold;
                    if (t.Font.Italic) style |= XFontStyleEx.Italic;
                    // The page is scaled to hundredths of an inch, so the size is given in those units.
                    f = new XFont(t.Font.FontFamily.Name, t.Font.SizeInPoints / PointsPerUnit, style);
                    fonts[t.Font] = f;
                }
                XBrush brush = new XSolidBrush(XColor.FromArgb(t.ForeColor.ToArgb()));
                Drawing.PageDrawer.LayOut(t, s => (float)g.MeasureString(s, f).Width,
                    (s, x, y) => { if (s.Length > 0) g.DrawString(s, f, brush, x, y, XStringFormats.TopLeft); });
                return;
            }
            LineBrick l = b as LineBrick;
            if (l != null)
            {
                XPen pen = new XPen(XColor.FromArgb(l.Color.ToArgb()), l.Width);
                Drawing.PageDrawer.DrawLine(l, (x1, y1, x2, y2) => g.DrawLine(pen, x1, y1, x2, y2));
                return;
            }
            BoxBrick box = b as BoxBrick;
            if (box != null)
            {
                g.DrawRectangle(new XSolidBrush(XColor.FromArgb(box.Color.ToArgb())), box.Bounds.X, box.Bounds.Y, box.Bounds.Width, box.Bounds.Height);
                return;
            }
            ImageBrick img = b as ImageBrick;
            if (img != null && img.Image != null)
            {
                try
                {
                    MemoryStream png = new MemoryStream();
                    img.Image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    png.Position = 0;
                    g.DrawImage(XImage.FromStream(png), img.Bounds.X, img.Bounds.Y, img.Bounds.Width, img.Bounds.Height);
                }
                catch (Exception)
                {
                    // A picture PDFsharp cannot read is left out of the PDF; the text still prints.
                }
            }
        }
    }

    /// <summary>Finds TrueType files on this system for the font families the reports name.</summary>
    internal sealed class SystemFontResolver : IFontResolver
    {
        static readonly object gate = new object();
        static bool installed;
        readonly List<string> files = new List<string>();

        public static void Install()
        {
            lock (gate)
            {
                if (installed) return;
                installed = true;
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
            }
        }

        SystemFontResolver()
        {
            foreach (string dir in new[] { "/usr/share/fonts", "/usr/local/share/fonts",
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts) })
            {
                if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) continue;
                foreach (string f in Directory.GetFiles(dir, "*.*", SearchOption.AllDirectories))
                    if (f.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase))
                        files.Add(f);
            }
            files.Sort(StringComparer.Ordinal);
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string family = (familyName ?? "").ToLowerInvariant();
            string kind = family.Contains("mono") || family.Contains("courier") || family.Contains("console") ? "mono"
                : family.Contains("times") || family.Contains("serif") && !family.Contains("sans") || family.Contains("georgia") ? "serif"
                : "sans";
            string best = null;
            int bestScore = int.MinValue;
            foreach (string f in files)
            {
                string name = Path.GetFileNameWithoutExtension(f).ToLowerInvariant();
                int score = 0;
                if (name.Replace("-", "").Replace(" ", "").StartsWith(family.Replace(" ", ""))) score += 40;
                bool isMono = name.Contains("mono"), isSerif = name.Contains("serif") && !name.Contains("sans");
                if (kind == "mono" ? isMono : kind == "serif" ? isSerif && !isMono : !isMono && !isSerif) score += 20;
                if (name.Contains("dejavu") || name.Contains("liberation")) score += 5;
                bool fb = name.Contains("bold"), fi = name.Contains("italic") || name.Contains("oblique");
                score += fb == bold ? 10 : -10;
                score += fi == italic ? 10 : -10;
                if (name.Contains("condensed") || name.Contains("light") || name.Contains("extra")) score -= 8;
                if (score > bestScore) { bestScore = score; best = f; }
            }
            if (best == null) return null;
            return new FontResolverInfo(best);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
