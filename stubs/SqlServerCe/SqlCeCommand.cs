// Stand-in for the SQL Server Compact 3.5 provider: a command that runs on the Mono.Data.Sqlite
// connection behind its SqlCeConnection and returns its rows through a SqlCeDataReader.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand m_Inner = new SqliteCommand();
        private SqlCeConnection m_Connection;
        private SqlCeTransaction m_Transaction;

        public override string CommandText
        {
            get { return m_Inner.CommandText; }
            set { m_Inner.CommandText = value; }
        }

        public override int CommandTimeout
        {
            get { return m_Inner.CommandTimeout; }
            set { m_Inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return m_Inner.CommandType; }
            set { m_Inner.CommandType = value; }
        }

        public override bool DesignTimeVisible
        {
            get { return m_Inner.DesignTimeVisible; }
            set { m_Inner.DesignTimeVisible = value; }
        }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return m_Inner.UpdatedRowSource; }
            set { m_Inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return m_Connection; }
            set
            {
                m_Connection = (SqlCeConnection)value;
                m_Inner.Connection = m_Connection == null ? null : m_Connection.Inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return m_Transaction; }
            set
            {
                m_Transaction = (SqlCeTransaction)value;
                m_Inner.Transaction = m_Transaction == null ? null : m_Transaction.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return m_Inner.Parameters; }
        }

        protected override DbParameter CreateDbParameter()
        {
            // Gives a SqliteParameter, and Parameters holds only those, so casting either to
            // SqlCeParameter fails, unlike the real provider.
            return m_Inner.CreateParameter();
        }

        public override void Cancel()
        {
            m_Inner.Cancel();
        }

        public override void Prepare()
        {
            m_Inner.Prepare();
        }

        public override int ExecuteNonQuery()
        {
            return m_Inner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return m_Inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(m_Inner.ExecuteReader(behavior));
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
