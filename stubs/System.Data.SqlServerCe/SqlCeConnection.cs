// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Connection to a database file. The SQL Server Compact connection string ("Data
    /// Source=file.sdf;Password=...") is read for its data source alone; the file is a SQLite
    /// database.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        /// <summary>
        /// INFORMATION_SCHEMA views of SQL Server Compact, made per connection as temp views over
        /// SQLite's catalogue; SqlCeTranslator points INFORMATION_SCHEMA.X at INFORMATION_SCHEMA_X.
        /// </summary>
        private const string cst_InformationSchema =
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_TABLES AS " +
            "SELECT m.name COLLATE NOCASE AS TABLE_NAME, 'TABLE' COLLATE NOCASE AS TABLE_TYPE " +
            "FROM main.sqlite_master m WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%';" +
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_COLUMNS AS " +
            "SELECT m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION, " +
            "replace(lower(trim(replace(replace(substr(c.type, 1, instr(c.type || '(', '(') - 1), '[', ''), ']', ''))), 'integer', 'int') COLLATE NOCASE AS DATA_TYPE, " +
            "CASE WHEN instr(c.type, '(') > 0 THEN CAST(substr(c.type, instr(c.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH, " +
            "CASE c.\"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END COLLATE NOCASE AS IS_NULLABLE, c.dflt_value AS COLUMN_DEFAULT " +
            "FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%';" +
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_INDEXES AS " +
            "SELECT m.name COLLATE NOCASE AS TABLE_NAME, substr(i.name, instr(i.name, '.') + 1) COLLATE NOCASE AS INDEX_NAME, k.name COLLATE NOCASE AS COLUMN_NAME, k.seqno + 1 AS ORDINAL_POSITION, " +
            "CASE i.origin WHEN 'pk' THEN 'TRUE' ELSE 'FALSE' END COLLATE NOCASE AS PRIMARY_KEY, " +
            "CASE i.\"unique\" WHEN 0 THEN 'FALSE' ELSE 'TRUE' END COLLATE NOCASE AS \"UNIQUE\", 'FALSE' COLLATE NOCASE AS AUTO_UPDATE " +
            "FROM main.sqlite_master m JOIN pragma_index_list(m.name) i JOIN pragma_index_info(i.name) k WHERE m.type = 'table' " +
            "UNION ALL SELECT m.name, 'PK_' || m.name, c.name, c.pk, 'TRUE', 'TRUE', 'FALSE' " +
            "FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%' AND c.pk > 0 " +
            "AND NOT EXISTS (SELECT 1 FROM pragma_index_list(m.name) x WHERE x.origin = 'pk');" +
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_KEY_COLUMN_USAGE AS " +
            "SELECT 'PK_' || m.name AS CONSTRAINT_NAME, m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME, c.pk AS ORDINAL_POSITION " +
            "FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%' AND c.pk > 0 " +
            "UNION ALL SELECT 'FK_' || m.name || '_' || f.id, m.name, f.\"from\", f.seq + 1 " +
            "FROM main.sqlite_master m JOIN pragma_foreign_key_list(m.name) f WHERE m.type = 'table';" +
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_PROVIDER_TYPES AS " +
            "SELECT column1 COLLATE NOCASE AS TYPE_NAME, column2 AS DATA_TYPE, column3 AS COLUMN_SIZE FROM (VALUES " +
            "('smallint', 2, 5), ('int', 3, 10), ('real', 4, 7), ('float', 5, 15), ('money', 6, 19), ('bit', 11, 1), " +
            "('tinyint', 17, 3), ('bigint', 20, 19), ('uniqueidentifier', 72, 16), ('varbinary', 128, 8000), ('binary', 128, 8000), " +
            "('image', 128, 1073741823), ('nvarchar', 130, 4000), ('nchar', 130, 4000), ('ntext', 130, 536870911), " +
            "('numeric', 131, 19), ('datetime', 135, 23), ('rowversion', 128, 8));";

        private readonly SqliteConnection inner = new SqliteConnection();
        private string connectionString = string.Empty;
        private string dataSource = string.Empty;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Inner
        {
            get { return inner; }
        }

        /// <summary>
        /// Path of the database file named by "Data Source" (or "DataSource") in a SQL Server
        /// Compact connection string.
        /// </summary>
        internal static string DataSourceOf(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? string.Empty };
            object value;
            if (builder.TryGetValue("data source", out value) || builder.TryGetValue("datasource", out value))
            {
                return Convert.ToString(value).Trim();
            }
            return string.Empty;
        }

        internal static string SqliteConnectionString(string file)
        {
            return "Data Source=" + file + ";Version=3";
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                dataSource = DataSourceOf(connectionString);
                // Only the file path reaches SQLite, so a Password or any other keyword has no
                // effect here. SQL Server Compact uses a password to open an encrypted database.
                inner.ConnectionString = SqliteConnectionString(dataSource);
            }
        }

        /// <summary>
        /// SQL Server Compact names the database by its file.
        /// </summary>
        public override string Database
        {
            get { return dataSource; }
        }

        public override string DataSource
        {
            get { return dataSource; }
        }

        public override string ServerVersion
        {
            // Gives the SQLite library version, not a SQL Server Compact version number.
            get { return SqliteConnection.SQLiteVersion; }
        }

        public override ConnectionState State
        {
            get { return inner.State; }
        }

        /// <summary>
        /// Unlike SQLite, the file must exist (SqlCeEngine.CreateDatabase makes it).
        /// </summary>
        public override void Open()
        {
            if (!File.Exists(dataSource))
            {
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + dataSource + " ]");
            }
            try
            {
                inner.Open();
                using (SqliteCommand cmd = inner.CreateCommand())
                {
                    // Only five INFORMATION_SCHEMA views are made here. SQL Server Compact also
                    // has TABLE_CONSTRAINTS and REFERENTIAL_CONSTRAINTS, which get no view.
                    cmd.CommandText = cst_InformationSchema;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqliteException e)
            {
                inner.Close();
                throw new SqlCeException(e.Message, e);
            }
        }

        public override void Close()
        {
            inner.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("ChangeDatabase");
        }

        /// <summary>
        /// SQLite knows two levels: Serializable stays, every other level runs as ReadCommitted.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            IsolationLevel level = isolationLevel == IsolationLevel.Serializable ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted;
            try
            {
                return new SqlCeTransaction(this, inner.BeginTransaction(level), isolationLevel);
            }
            catch (SqliteException e)
            {
                throw new SqlCeException(e.Message, e);
            }
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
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
