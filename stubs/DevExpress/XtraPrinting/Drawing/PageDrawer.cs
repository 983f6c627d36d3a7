// Part of the DevExpress XtraPrinting stand-in: draws the pages of a printed document on a System.Drawing
// Graphics (print, preview) and lays out text in lines the same way for every output.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting.Drawing
{
    /// <summary>Draws document pages with GDI+; coordinates are hundredths of an inch.</summary>
    public static class PageDrawer
    {
        static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        static readonly Graphics measureGraphics = CreateMeasureGraphics();

        static Graphics CreateMeasureGraphics()
        {
            Graphics g = Graphics.FromImage(measureBitmap);
            g.PageUnit = GraphicsUnit.Inch;
            g.PageScale = 0.01F;
            return g;
        }

        internal static StringFormat Format
        {
            get
            {
                StringFormat f = (StringFormat)StringFormat.GenericTypographic.Clone();
                f.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
                return f;
            }
        }

        /// <summary>Width of a text in hundredths of an inch.</summary>
        internal static float MeasureWidth(string text, Font font)
        {
            lock (measureGraphics)
            using (StringFormat f = Format)
                return measureGraphics.MeasureString(text, font, new PointF(0, 0), f).Width;
        }

        /// <summary>Height of one line of the font, in hundredths of an inch.</summary>
        internal static float LineHeight(Font font)
        {
            return font.SizeInPoints * 100F / 72F * 1.15F;
        }

        /// <summary>Breaks a text into the lines it takes in the given width.</summary>
        internal static List<string> BreakLines(string text, float width, bool wrap, Func<string, float> measure)
        {
            List<string> lines = new List<string>();
            foreach (string para in (text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                if (!wrap || measure(para) <= width)
                {
                    lines.Add(para);
                    continue;
                }
                string line = "";
                foreach (string word in para.Split(' '))
                {
                    string candidate = line.Length == 0 ? word : line + " " + word;
                    if (line.Length > 0 && measure(candidate) > width)
                    {
                        lines.Add(line);
                        line = word;
                    }
                    else
                        line = candidate;
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>The box inside a text brick's padding.</summary>
        internal static RectangleF Inner(TextBrick t)
        {
            RectangleF r = t.Bounds;
            if (t.Padding != null)
                r = new RectangleF(r.X + t.Padding.Left, r.Y + t.Padding.Top,
                    Math.Max(0, r.Width - t.Padding.Left - t.Padding.Right), Math.Max(0, r.Height - t.Padding.Top - t.Padding.Bottom));
            return r;
        }

        /// <summary>Height the text needs in the brick's width, padding included.</summary>
        internal static float TextHeight(TextBrick t)
        {
            RectangleF inner = Inner(t);
            int n = BreakLines(t.Text, inner.Width, t.WordWrap, s => MeasureWidth(s, t.Font)).Count;
            float pad = t.Padding == null ? 0 : t.Padding.Top + t.Padding.Bottom;
            return n * LineHeight(t.Font) + pad;
        }

        /// <summary>Places each line of a text brick: calls draw(line, x, y) with the line's top-left corner.</summary>
        internal static void LayOut(TextBrick t, Func<string, float> measure, Action<string, float, float> draw)
        {
            RectangleF r = Inner(t);
            List<string> lines = BreakLines(t.Text, r.Width, t.WordWrap, measure);
            float lh = LineHeight(t.Font);
            float total = lines.Count * lh;
            string a = t.Alignment.ToString();
            float y = r.Top;
            if (a.StartsWith("Middle")) y = r.Top + (r.Height - total) / 2F;
            else if (a.StartsWith("Bottom")) y = r.Bottom - total;
            foreach (string line in lines)
            {
                float w = measure(line);
                float x = r.Left;
                if (a.EndsWith("Center")) x = r.Left + (r.Width - w) / 2F;
                else if (a.EndsWith("Right")) x = r.Right - w;
                draw(line, x, y);
                y += lh;
            }
        }

        /// <summary>Draws one page; the graphics is set to hundredths of an inch.</summary>
        internal static void Draw(Graphics g, DocumentPage page)
        {
            g.PageUnit = GraphicsUnit.Inch;
            g.PageScale = 0.01F;
            DrawBricks(g, page);
        }

        /// <summary>Draws a page's bricks in the graphics' current units and transform.</summary>
        internal static void DrawBricks(Graphics g, DocumentPage page)
        {
            g.SmoothingMode = SmoothingMode.None;
            using (StringFormat f = Format)
                foreach (Brick b in page.Bricks)
                {
                    TextBrick t = b as TextBrick;
                    if (t != null)
                    {
                        using (Brush brush = new SolidBrush(t.ForeColor))
                            LayOut(t, s => g.MeasureString(s, t.Font, new PointF(0, 0), f).Width,
                                (s, x, y) => g.DrawString(s, t.Font, brush, x, y, f));
                        continue;
                    }
                    LineBrick l = b as LineBrick;
                    if (l != null)
                    {
                        using (Pen pen = new Pen(l.Color, l.Width))
                            DrawLine(l, (x1, y1, x2, y2) => g.DrawLine(pen, x1, y1, x2, y2));
                        continue;
                    }
                    BoxBrick box = b as BoxBrick;
                    if (box != null)
                    {
                        using (Brush brush = new SolidBrush(box.Color))
                            InPixels(g, box.Bounds, r => g.FillRectangle(brush, r));
                        continue;
                    }
                    ImageBrick img = b as ImageBrick;
                    if (img != null && img.Image != null)
                        InPixels(g, img.Bounds, r => g.DrawImage(img.Image, r));
                }
        }

        /// <summary>
        /// libgdiplus draws no picture and fills no rectangle in inch units, so pictures and bar
        /// code bars go in device pixels.
        /// </summary>
        static void InPixels(Graphics g, RectangleF bounds, Action<RectangleF> draw)
        {
            GraphicsUnit unit = g.PageUnit;
            float scale = g.PageScale, kx = unit == GraphicsUnit.Inch ? scale * g.DpiX : 1F, ky = unit == GraphicsUnit.Inch ? scale * g.DpiY : 1F;
            g.PageUnit = GraphicsUnit.Pixel;
            g.PageScale = 1F;
            draw(new RectangleF(bounds.X * kx, bounds.Y * ky, bounds.Width * kx, bounds.Height * ky));
            g.PageUnit = unit;
            g.PageScale = scale;
        }

        /// <summary>A line brick is drawn through the middle of its box, along its longer side.</summary>
        internal static void DrawLine(LineBrick l, Action<float, float, float, float> draw)
        {
            RectangleF r = l.Bounds;
            if (r.Width >= r.Height)
                draw(r.Left, r.Top + r.Height / 2F, r.Right, r.Top + r.Height / 2F);
            else
                draw(r.Left + r.Width / 2F, r.Top, r.Left + r.Width / 2F, r.Bottom);
        }
    }
}
