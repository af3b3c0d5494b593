// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// One SQL statement run on a SqlCeConnection: its text goes through SqlCeTranslator and runs
    /// as a SQLite command; SQLite errors come out as SqlCeException.
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public override string CommandText { get; set; } = string.Empty;

        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (SqlCeTransaction)value; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        /// <summary>
        /// The SQLite command for the translated text, or null when the statement has nothing to
        /// do in SQLite.
        /// </summary>
        private SqliteCommand NewInnerCommand()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                throw new SqlCeException("SQL Server Compact does not support stored procedures.");
            }
            string sql = CommandType == CommandType.TableDirect ? "SELECT * FROM " + CommandText : SqlCeTranslator.Translate(CommandText);
            if (sql == null)
            {
                return null;
            }
            if (connection == null || connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            }
            // Without a transaction of its own, a command on one connection runs inside a
            // transaction that another connection to the same file has open on this thread; SQL
            // Server Compact keeps the two connections' transactions apart.
            SqlCeTransaction runIn = transaction ?? SqlCeTransaction.OpenOnOtherConnection(connection);
            SqliteCommand inner = (runIn != null ? runIn.Connection : connection).Inner.CreateCommand();
            inner.CommandText = sql;
            if (runIn != null)
            {
                inner.Transaction = runIn.Inner;
            }
            foreach (SqlCeParameter parameter in parameters)
            {
                inner.Parameters.Add(parameter.ToSqlite());
            }
            return inner;
        }

        public override int ExecuteNonQuery()
        {
            try
            {
                using (SqliteCommand inner = NewInnerCommand())
                {
                    // ALTER COLUMN and DROP CONSTRAINT, which SqlCeTranslator turns into null,
                    // change nothing in this stub and give -1, whereas SQL Server Compact carries
                    // them out on the table.
                    if (inner == null)
                    {
                        return -1;
                    }
                    int count = inner.ExecuteNonQuery();
                    return SqlCeTranslator.CountsRows(inner.CommandText) ? count : -1;
                }
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public override object ExecuteScalar()
        {
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            try
            {
                SqliteCommand inner = NewInnerCommand() ?? connection.Inner.CreateCommand();
                return new SqlCeDataReader(inner.ExecuteReader(behavior));
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }
    }
}
