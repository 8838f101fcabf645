// Stand-in for the SQL Server Compact 3.5 provider: the data reader type that LINQ to SQL looks
// up by name in the provider's assembly; it reads the rows of a Mono.Data.Sqlite reader.
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Lacks the GetSqlString, GetSqlGuid and other SqlTypes getters of the real SqlCeDataReader.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader m_Inner;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            m_Inner = inner;
        }

        public override int Depth { get { return m_Inner.Depth; } }
        public override int FieldCount { get { return m_Inner.FieldCount; } }
        public override bool HasRows { get { return m_Inner.HasRows; } }
        public override bool IsClosed { get { return m_Inner.IsClosed; } }
        public override int RecordsAffected { get { return m_Inner.RecordsAffected; } }
        public override object this[int ordinal] { get { return m_Inner[ordinal]; } }
        public override object this[string name] { get { return m_Inner[name]; } }

        public override bool GetBoolean(int ordinal) { return m_Inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return m_Inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return m_Inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return m_Inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return m_Inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return m_Inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return m_Inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return m_Inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return m_Inner.GetDouble(ordinal); }
        public override Type GetFieldType(int ordinal) { return m_Inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return m_Inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return m_Inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return m_Inner.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return m_Inner.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return m_Inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return m_Inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return m_Inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return m_Inner.GetString(ordinal); }
        public override object GetValue(int ordinal) { return m_Inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return m_Inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return m_Inner.IsDBNull(ordinal); }
        public override bool NextResult() { return m_Inner.NextResult(); }
        public override bool Read() { return m_Inner.Read(); }
        public override void Close() { m_Inner.Close(); }
        public override IEnumerator GetEnumerator() { return m_Inner.GetEnumerator(); }
    }
}
