/*
 * Holds four integer page margins, left, right, top and bottom, as plain settable values with no
 * checks on their range or units.
 */
namespace MISLib.Objects
{
    public class PrintingMargins
    {
        #region Fields

        private int _left;
        private int _right;
        private int _bottom;
        private int _top;

        #endregion

        #region Properties

        public int Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public int Right
        {
            get { return _right; }
            set { _right = value; }
        }

        public int Bottom
        {
            get { return _bottom; }
            set { _bottom = value; }
        }

        public int Top
        {
            get { return _top; }
            set { _top = value; }
        }

        #endregion
    }
}
