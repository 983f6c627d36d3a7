// Stand-in for DevExpress XtraPrinting's page header and footer areas of grid printing: up to three texts
// (left, centre, right) that may hold the tokens [Page #], [Pages #], [Page # of Pages #], [Date Printed],
// [Time Printed] and [User Name], expanded on each page.
using System.Collections.Specialized;
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public class PageArea
    {
        public PageArea()
        {
            Content = new StringCollection();
            Font = new Font("Tahoma", 10F);
            LineAlignment = BrickAlignment.Near;
        }

        public PageArea(string[] content, Font font, BrickAlignment lineAlignment) : this()
        {
            if (content != null) Content.AddRange(content);
            if (font != null) Font = font;
            LineAlignment = lineAlignment;
        }

        public StringCollection Content { get; private set; }
        public Font Font { get; set; }
        public BrickAlignment LineAlignment { get; set; }
    }

    public class PageHeaderArea : PageArea
    {
        public PageHeaderArea() { }
        public PageHeaderArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment) { }
    }

    public class PageFooterArea : PageArea
    {
        public PageFooterArea() { }
        public PageFooterArea(string[] content, Font font, BrickAlignment lineAlignment) : base(content, font, lineAlignment) { }
    }

    public class PageHeaderFooter
    {
        public PageHeaderFooter(PageHeaderArea header, PageFooterArea footer)
        {
            Header = header ?? new PageHeaderArea();
            Footer = footer ?? new PageFooterArea();
        }

        public PageHeaderArea Header { get; private set; }
        public PageFooterArea Footer { get; private set; }
    }
}
