// Stand-in for DevExpress XtraPrinting's enums (text alignment, brick alignment, page info, image sizing),
// with the values the project's reports and grid printing use.
namespace DevExpress.XtraPrinting
{
    /// <summary>Where a report control's text sits in its box.</summary>
    public enum TextAlignment
    {
        TopLeft, TopCenter, TopRight,
        MiddleLeft, MiddleCenter, MiddleRight,
        BottomLeft, BottomCenter, BottomRight
    }

    /// <summary>Alignment of a page header or footer area.</summary>
    public enum BrickAlignment { None, Near, Center, Far }

    /// <summary>What an XRPageInfo shows.</summary>
    public enum PageInfo { None, Number, NumberOfTotal, DateTime }

    /// <summary>How a picture fills its box.</summary>
    public enum ImageSizeMode { Normal, StretchImage }
}
