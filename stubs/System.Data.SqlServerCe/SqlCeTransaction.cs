// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Transaction of a SqlCeConnection, carried by a SQLite transaction.
    /// </summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        /// <summary>
        /// The transaction open on this thread. SQLite locks the whole file where SQL Server Compact
        /// locks rows: a statement that another connection to the same file runs on this thread
        /// while it is open runs in it (SqlCeCommand), instead of waiting for good on this thread's lock.
        /// </summary>
        [ThreadStatic]
        private static SqlCeTransaction open;

        private readonly SqlCeConnection connection;
        private readonly SqliteTransaction inner;
        private readonly IsolationLevel isolationLevel;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner, IsolationLevel isolationLevel)
        {
            this.connection = connection;
            this.inner = inner;
            this.isolationLevel = isolationLevel;
            open = this;
        }

        /// <summary>
        /// The transaction open on this thread on another connection to the file of the given one, or null.
        /// </summary>
        internal static SqlCeTransaction OpenOnOtherConnection(SqlCeConnection connection)
        {
            return open != null && open.connection != connection && open.connection.State == ConnectionState.Open
                && string.Equals(open.connection.DataSource, connection.DataSource, StringComparison.OrdinalIgnoreCase) ? open : null;
        }

        internal SqlCeConnection Connection
        {
            get { return connection; }
        }

        internal SqliteTransaction Inner
        {
            get { return inner; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return isolationLevel; }
        }

        public override void Commit()
        {
            try
            {
                inner.Commit();
                Close();
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public override void Rollback()
        {
            try
            {
                inner.Rollback();
                Close();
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
                Close();
            }
            base.Dispose(disposing);
        }

        private void Close()
        {
            if (open == this)
            {
                open = null;
            }
        }
    }
}
