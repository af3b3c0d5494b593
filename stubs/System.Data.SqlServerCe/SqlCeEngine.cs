// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// How Verify checks the database.
    /// </summary>
    public enum VerifyOption
    {
        Default = 0
    }

    /// <summary>
    /// What Repair does with damaged rows.
    /// </summary>
    public enum RepairOption
    {
        RecoverCorruptedRows = 1
    }

    /// <summary>
    /// Maintenance of the database file named by LocalConnectionString: create, compact, verify,
    /// repair.
    /// </summary>
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine()
        {
        }

        public string LocalConnectionString { get; set; }

        private string DataSource
        {
            get { return SqlCeConnection.DataSourceOf(LocalConnectionString); }
        }

        /// <summary>
        /// Makes an empty database file; fails when the file is already there.
        /// </summary>
        public void CreateDatabase()
        {
            string file = DataSource;
            if (File.Exists(file))
            {
                throw new SqlCeException("The database file already exists. [ Data Source = " + file + " ]");
            }
            SqliteConnection.CreateFile(file);
        }

        /// <summary>
        /// Compacts the file (VACUUM), giving free pages back.
        /// </summary>
        public void Shrink()
        {
            Run(DataSource, "VACUUM");
        }

        /// <summary>
        /// False when SQLite's integrity check reports damage or the file is not a readable
        /// database.
        /// </summary>
        public bool Verify(VerifyOption option)
        {
            try
            {
                using (SqliteConnection con = Open(DataSource))
                using (SqliteCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA integrity_check";
                    return string.Equals(Convert.ToString(cmd.ExecuteScalar()), "ok", StringComparison.OrdinalIgnoreCase);
                }
            }
            catch (SqliteException e)
            {
                if (e.ErrorCode == SQLiteErrorCode.Corrupt || e.ErrorCode == SQLiteErrorCode.NotADatabase)
                {
                    return false;
                }
                throw new SqlCeException(e.Message, e);
            }
        }

        /// <summary>
        /// Rebuilds the indexes and rewrites the file (REINDEX, VACUUM); the rows SQLite can read
        /// are kept. Source and target are the same file here.
        /// </summary>
        public void Repair(string connectionString, RepairOption options)
        {
            Run(SqlCeConnection.DataSourceOf(connectionString ?? LocalConnectionString), "REINDEX; VACUUM;");
        }

        private static SqliteConnection Open(string file)
        {
            if (!File.Exists(file))
            {
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + file + " ]");
            }
            SqliteConnection con = new SqliteConnection(SqlCeConnection.SqliteConnectionString(file));
            con.Open();
            return con;
        }

        private static void Run(string file, string sql)
        {
            try
            {
                using (SqliteConnection con = Open(file))
                using (SqliteCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        public void Dispose()
        {
        }
    }
}
