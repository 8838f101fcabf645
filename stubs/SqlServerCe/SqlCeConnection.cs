// Stand-in for the SQL Server Compact 3.5 provider (System.Data.SqlServerCe), which does not exist
// on Mono: a connection to an .sdf file that hands every call on to a Mono.Data.Sqlite connection
// to the same file. Only what LINQ to SQL calls is here.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private readonly SqliteConnection m_Inner = new SqliteConnection();
        private string m_ConnectionString;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return m_Inner; }
        }

        /// <summary>
        /// The file named by Data Source, with |DataDirectory| taken from the application domain
        /// (App_Data in ASP.NET) or else the application's folder.
        /// </summary>
        internal static string FileName(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
            return ((string)builder["Data Source"]).Replace("|DataDirectory|", dataDirectory + Path.DirectorySeparatorChar);
        }

        public override string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                m_ConnectionString = value;
                // GUIDs are kept as text, as SQL scripts write them; no automatic enlistment
                // (see EnlistTransaction).
                m_Inner.ConnectionString = "Data Source=" + FileName(value) + ";BinaryGUID=False;Enlist=False";
            }
        }

        public override string Database
        {
            get { return m_Inner.Database; }
        }

        public override string DataSource
        {
            get { return FileName(m_ConnectionString); }
        }

        public override string ServerVersion
        {
            get { return m_Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return m_Inner.State; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            m_Inner.ChangeDatabase(databaseName);
        }

        /// <summary>
        /// Not handed on: under Mono, the WCF host's pool threads can carry an ambient
        /// System.Transactions transaction that never completes, and work enlisted in it would
        /// never be committed. Each command then commits on its own, or in SubmitChanges' own
        /// transaction.
        /// </summary>
        public override void EnlistTransaction(System.Transactions.Transaction transaction)
        {
        }

        public override void Open()
        {
            m_Inner.Open();
        }

        public override void Close()
        {
            m_Inner.Close();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, m_Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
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
