// Stand-in for DevExpress.XtraPrinting.PaddingInfo: the inner padding of a report control, in report units
// (hundredths of an inch when dpi is 100).
namespace DevExpress.XtraPrinting
{
    public class PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            float k = dpi > 0 ? 100F / dpi : 1F;
            Left = (int)(left * k);
            Right = (int)(right * k);
            Top = (int)(top * k);
            Bottom = (int)(bottom * k);
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}
