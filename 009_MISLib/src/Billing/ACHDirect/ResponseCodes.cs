/*
 * A list of response codes whose Find looks one up by its code text.
 */
using System.Collections.Generic;

namespace MISLib.Billing.ACHDirect
{
    public class ResponseCodes : List<ResponseCode>
    {
        /// <summary>
        /// Returns a new copy of the first entry whose Code matches exactly (case-sensitive), so
        /// edits to the result do not change the list; returns null if none matches.
        /// </summary>
        public ResponseCode Find(string code)
        {
            ResponseCode rc = null;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Code == code)
                {
                    rc = new ResponseCode();
                    rc.Code = this[i].Code;
                    rc.Name = this[i].Name;
                    rc.Description = this[i].Description;
                    break;
                }
            }
            return rc; 
        }
    }
}
