// Stand-in for Advantage.Data.Provider.AdsException (Advantage Database Server .NET provider);
// raised by this SQLite-backed stand-in for every database error.
using System;
using System.Data.Common;

namespace Advantage.Data.Provider
{
    public class AdsException : DbException
    {
        private readonly int number;

        public AdsException(string message) : this(message, 0, null)
        {
        }

        public AdsException(string message, int number, Exception inner) : base(message, inner)
        {
            this.number = number;
        }

        /// <summary>The error number: the SQLite result code for errors the database reports.</summary>
        public int Number
        {
            get { return this.number; }
        }
    }
}
