// Stand-in for the SQL Server Compact 3.5 provider: the factory that LINQ to SQL takes from
// <system.data><DbProviderFactories> under the invariant name System.Data.SqlServerCe.3.5, and
// the engine it calls to create a database file.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }
    }

    public sealed class SqlCeEngine
    {
        private readonly string m_ConnectionString;

        public SqlCeEngine(string connectionString)
        {
            m_ConnectionString = connectionString;
        }

        public void CreateDatabase()
        {
            SqliteConnection.CreateFile(SqlCeConnection.FileName(m_ConnectionString));
        }
    }
}
