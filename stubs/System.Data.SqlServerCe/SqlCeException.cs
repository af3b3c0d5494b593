// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.Data.Common;
using System.Runtime.Serialization;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Error raised by the provider; the SQLite error, when there is one, is the inner exception.
    /// </summary>
    [Serializable]
    public sealed class SqlCeException : DbException
    {
        public SqlCeException(string message) : base(message) { }

        public SqlCeException(string message, Exception inner) : base(message, inner) { }

        private SqlCeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
