/*
 * Carries one walk-in id string, the key that the WalkInIds methods take.
 */
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class WalkIn
    {
        public string WalkInId { get; set; }
    }
}
