// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Rows read by a SqlCeCommand. Identity columns (INTEGER in SQLite) and computed values
    /// (COUNT, @@IDENTITY) come back as int, as SQL Server Compact gives them for int columns,
    /// unless the value does not fit.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        /// <summary>
        /// True for a 64-bit column whose declared type is INTEGER (identity) or none (computed).
        /// </summary>
        private bool IsNarrowed(int ordinal)
        {
            if (inner.GetFieldType(ordinal) != typeof(long))
            {
                return false;
            }
            string declared = inner.GetDataTypeName(ordinal);
            return string.IsNullOrEmpty(declared) || string.Equals(declared, "INTEGER", StringComparison.OrdinalIgnoreCase);
        }

        internal static object Narrow(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
            {
                return (int)(long)value;
            }
            return value;
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override int Depth
        {
            get { return inner.Depth; }
        }

        public override int FieldCount
        {
            get { return inner.FieldCount; }
        }

        public override bool HasRows
        {
            get { return inner.HasRows; }
        }

        public override bool IsClosed
        {
            get { return inner.IsClosed; }
        }

        public override int RecordsAffected
        {
            get { return inner.RecordsAffected; }
        }

        public override void Close()
        {
            inner.Close();
        }

        public override bool GetBoolean(int ordinal) { return inner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return inner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return inner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        /// <summary>
        /// Gives SQLite's declared type text, such as INTEGER or an empty name for a computed
        /// value, not SQL Server Compact's type names such as int or nvarchar, even where
        /// GetFieldType reports int.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return inner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return inner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return inner.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override float GetFloat(int ordinal) { return inner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return inner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return inner.GetInt16(ordinal); }
        /// <summary>
        /// Converts whatever value is stored, such as a long, a double or a numeric string. SQL
        /// Server Compact's reader does no conversion here and throws InvalidCastException for a
        /// column that is not int.
        /// </summary>
        public override int GetInt32(int ordinal) { return Convert.ToInt32(inner.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return inner.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return inner.GetString(ordinal); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }

        public override Type GetFieldType(int ordinal)
        {
            return IsNarrowed(ordinal) ? typeof(int) : inner.GetFieldType(ordinal);
        }

        public override DataTable GetSchemaTable()
        {
            return inner.GetSchemaTable();
        }

        public override object GetValue(int ordinal)
        {
            object value = inner.GetValue(ordinal);
            return IsNarrowed(ordinal) ? Narrow(value) : value;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public override bool NextResult()
        {
            return Wrap(inner.NextResult);
        }

        public override bool Read()
        {
            return Wrap(inner.Read);
        }

        private static bool Wrap(Func<bool> step)
        {
            try
            {
                return step();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
