// Part of the DevExpress XtraPrinting stand-in: the printed document that reports and grid links build.
// A document is a list of pages; a page is a list of bricks (text, line, filled box, picture) placed in
// hundredths of an inch from the page's top-left corner. Preview, print, PDF and CSV all draw these pages.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    internal abstract class Brick
    {
        public RectangleF Bounds;
    }

    internal sealed class TextBrick : Brick
    {
        public string Text = "";
        public Font Font;
        public Color ForeColor = Color.Black;
        public TextAlignment Alignment = TextAlignment.TopLeft;
        public bool WordWrap = true;
        public PaddingInfo Padding;
        /// <summary>Filled in when the page count is known (page numbers); null for plain text.</summary>
        public System.Func<int, int, string> PageText;
    }

    internal sealed class LineBrick : Brick
    {
        public float Width = 1F;
        public Color Color = Color.Black;
    }

    internal sealed class BoxBrick : Brick
    {
        public Color Color = Color.Black;
    }

    internal sealed class ImageBrick : Brick
    {
        public Image Image;
    }

    internal sealed class DocumentPage
    {
        public DocumentPage(SizeF size, bool landscape)
        {
            Size = size;
            Landscape = landscape;
        }

        /// <summary>Page size in hundredths of an inch, already turned for landscape.</summary>
        public SizeF Size;
        public bool Landscape;
        public readonly List<Brick> Bricks = new List<Brick>();
    }

    internal static class PageText
    {
        /// <summary>Expands the page tokens of a header or footer text.</summary>
        public static string Expand(string s, int page, int pages)
        {
            if (string.IsNullOrEmpty(s)) return "";
            System.DateTime now = System.DateTime.Now;
            return s.Replace("[Page # of Pages #]", "Page " + page + " of " + pages)
                    .Replace("[Page #]", page.ToString())
                    .Replace("[Pages #]", pages.ToString())
                    .Replace("[Date Printed]", now.ToShortDateString())
                    .Replace("[Time Printed]", now.ToShortTimeString())
                    .Replace("[User Name]", System.Environment.UserName);
        }

        /// <summary>Resolves the page-numbered texts once every page is laid out.</summary>
        public static void Resolve(IList<DocumentPage> pages, int firstNumber, int total)
        {
            for (int i = 0; i < pages.Count; i++)
                foreach (Brick b in pages[i].Bricks)
                {
                    TextBrick t = b as TextBrick;
                    if (t != null && t.PageText != null)
                    {
                        t.Text = t.PageText(firstNumber + i, total);
                        t.PageText = null;
                    }
                }
        }
    }
}
