/*
 * Holds a string ID and Description pair. Inside Post the name TransactionType refers to Post's
 * nested enum instead of this class.
 */
using System;
using MISLib.Utilities;

namespace MISLib.Billing.ACHDirect
{
    public class TransactionType
    {
        private String _id;
        private String _description;

        public String ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public String Description
        {
            set { _description = value; }
            get { return _description; }
        }
    }
}
