/*
 * Wraps a member's image; Photo is null when the stored photo is a database null.
 */
using System.Drawing;
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class MemberPhoto
    {
        public Image Photo { get; set; }
    }
}
