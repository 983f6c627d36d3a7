// Stand-in for Advantage.Data.Provider.AdsTransaction (Advantage Database Server .NET provider);
// a transaction on the SQLite connection behind an AdsConnection.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Advantage.Data.Provider
{
    public sealed class AdsTransaction : DbTransaction
    {
        private readonly AdsConnection connection;
        internal SqliteTransaction Inner;

        internal AdsTransaction(AdsConnection connection, IsolationLevel level)
        {
            this.connection = connection;
            this.Inner = connection.Inner.BeginTransaction(level == IsolationLevel.Unspecified ? IsolationLevel.Serializable : level);
        }

        public new AdsConnection Connection
        {
            get { return this.connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return this.Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            this.Inner.Commit();
            this.connection.ActiveTransaction = null;
        }

        public override void Rollback()
        {
            this.Inner.Rollback();
            this.connection.ActiveTransaction = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.connection.ActiveTransaction == this)
            {
                this.Inner.Dispose();
                this.connection.ActiveTransaction = null;
            }
            base.Dispose(disposing);
        }
    }
}
