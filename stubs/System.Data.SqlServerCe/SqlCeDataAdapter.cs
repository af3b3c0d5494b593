// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Fills DataSets through SqlCeCommands; DbDataAdapter does the work.
    /// </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
    }
}
