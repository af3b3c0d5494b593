// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Parameter of a SqlCeCommand; named "@name" in the SQL text, as SQLite reads it too.
    /// </summary>
    public sealed class SqlCeParameter : DbParameter
    {
        private DbType dbType = DbType.String;
        private bool dbTypeSet;
        private object value;

        public override DbType DbType
        {
            get { return dbType; }
            set
            {
                dbType = value;
                dbTypeSet = true;
            }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; } = string.Empty;

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = string.Empty;

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override void ResetDbType()
        {
            dbType = DbType.String;
            dbTypeSet = false;
        }

        /// <summary>
        /// The SQLite parameter bound in its place; SQLite takes the type from the value unless one
        /// was set.
        /// </summary>
        internal SqliteParameter ToSqlite()
        {
            // A null Value is bound as DBNull, so the statement runs with NULL. SQL Server Compact
            // instead fails the command with an error that the parameter value was not supplied.
            SqliteParameter result = new SqliteParameter(SqlCeTranslator.ParameterName(ParameterName), value ?? DBNull.Value);
            if (dbTypeSet)
            {
                result.DbType = dbType;
            }
            return result;
        }
    }

    /// <summary>
    /// Parameters of a SqlCeCommand.
    /// </summary>
    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public override int Count
        {
            get { return items.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)items).SyncRoot; }
        }

        public override int Add(object value)
        {
            items.Add((SqlCeParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
            {
                Add(value);
            }
        }

        public override void Clear()
        {
            items.Clear();
        }

        public override bool Contains(object value)
        {
            return items.Contains(value as SqlCeParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) != -1;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)items).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return items.IndexOf(value as SqlCeParameter);
        }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            items.Insert(index, (SqlCeParameter)value);
        }

        public override void Remove(object value)
        {
            items.Remove(value as SqlCeParameter);
        }

        public override void RemoveAt(int index)
        {
            items.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            items.RemoveAt(IndexOf(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return items[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return items[IndexOf(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            items[index] = (SqlCeParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            items[IndexOf(parameterName)] = (SqlCeParameter)value;
        }
    }
}
