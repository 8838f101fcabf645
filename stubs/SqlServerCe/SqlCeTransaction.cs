// Stand-in for the SQL Server Compact 3.5 provider: a transaction on the Mono.Data.Sqlite
// connection behind a SqlCeConnection.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection m_Connection;
        private readonly SqliteTransaction m_Inner;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            m_Connection = connection;
            m_Inner = inner;
        }

        internal SqliteTransaction Inner
        {
            get { return m_Inner; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_Connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return m_Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            m_Inner.Commit();
        }

        public override void Rollback()
        {
            m_Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
