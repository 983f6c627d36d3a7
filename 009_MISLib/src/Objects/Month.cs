/*
 * Holds an Id and Description pair, both strings. The empty public constructor leaves both null.
 */
using MISLib.Utilities;

namespace MISLib.Objects
{
    public class Month
    {
        private string _id;
        private string _description;
        
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        
        public string Description
        {
            set { _description = value; }
            get { return _description; }
        }

        public Month()
        { 
        
        }
    }
}
