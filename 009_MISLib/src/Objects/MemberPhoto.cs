/*
 * Wraps one System.Drawing Image for a member. It adds no loading, resizing or disposal of its
 * own.
 */
using System.Drawing;


namespace MISLib.Objects
{
    public class MemberPhoto
    {
        private Image _photo;

        #region Properties
        public Image Photo
        {
            get { return _photo; }
            set { _photo = value; }
        }
        #endregion
    }
}
