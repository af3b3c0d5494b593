// Stand-in for Microsoft SQL Server, speaking TDS over SQLite.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>
    /// Rewrites the T-SQL that the program sends into SQLite's; what both take alike goes through
    /// unchanged, and the forms SQL Server Compact shares go through SqlCeTranslator.
    /// </summary>
    internal static class SqlServerTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline;

        /// <summary>
        /// SQL Server's catalogue views that the program reads, as temp views over SQLite's
        /// ({0}: the database name). sys.X is read as sys_X.
        /// </summary>
        public const string CatalogViews =
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_TABLES AS " +
            "SELECT '{0}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE " +
            "FROM main.sqlite_master m WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%';" +
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_COLUMNS AS " +
            "SELECT '{0}' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION, " +
            "c.dflt_value AS COLUMN_DEFAULT, CASE c.\"notnull\" WHEN 0 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, " +
            "replace(lower(trim(replace(replace(substr(c.type, 1, instr(c.type || '(', '(') - 1), '[', ''), ']', ''))), 'integer', 'int') COLLATE NOCASE AS DATA_TYPE, " +
            "CASE WHEN instr(c.type, '(') > 0 THEN CAST(substr(c.type, instr(c.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH " +
            "FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%';" +
            "CREATE TEMP VIEW IF NOT EXISTS INFORMATION_SCHEMA_KEY_COLUMN_USAGE AS " +
            "SELECT 'PK_' || m.name AS CONSTRAINT_NAME, m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME, c.pk AS ORDINAL_POSITION " +
            "FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%' AND c.pk > 0 " +
            "UNION ALL SELECT 'FK_' || m.name || '_' || f.id, m.name, f.\"from\", f.seq + 1 " +
            "FROM main.sqlite_master m JOIN pragma_foreign_key_list(m.name) f WHERE m.type = 'table';" +
            "CREATE TEMP VIEW IF NOT EXISTS sys_tables AS " +
            "SELECT m.name COLLATE NOCASE AS name, m.rootpage AS object_id, 'U' AS type FROM main.sqlite_master m WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%';" +
            "CREATE TEMP VIEW IF NOT EXISTS sys_columns AS " +
            "SELECT c.name COLLATE NOCASE AS name, m.rootpage AS object_id, c.cid + 1 AS column_id " +
            "FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%';" +
            "CREATE TEMP VIEW IF NOT EXISTS sys_indexes AS " +
            "SELECT i.name COLLATE NOCASE AS name, m.rootpage AS object_id, CASE i.origin WHEN 'pk' THEN 'True' ELSE 'False' END COLLATE NOCASE AS is_primary_key, " +
            "CASE i.\"unique\" WHEN 0 THEN 'False' ELSE 'True' END COLLATE NOCASE AS is_unique " +
            "FROM main.sqlite_master m JOIN pragma_index_list(m.name) i WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite_%' AND i.name NOT LIKE 'sqlite_%';" +
            "CREATE TEMP VIEW IF NOT EXISTS sys_default_constraints AS " +
            "SELECT NULL AS name, NULL AS parent_object_id, NULL AS parent_column_id WHERE 0;" +
            "CREATE TEMP VIEW IF NOT EXISTS sys_databases AS " +
            "SELECT '{0}' COLLATE NOCASE AS name, 'MULTI_USER' AS user_access_desc, 'ONLINE' AS state_desc;";

        private static readonly Regex HashParameter = new Regex(@"@[\w#]*#[\w#]*", Options);
        private static readonly Regex NoLock = new Regex(@"\s*WITH\s*\(\s*NOLOCK\s*\)", Options);
        private static readonly Regex UnicodeLiteral = new Regex(@"(?<![\w'])N'", Options);
        private static readonly Regex Dbo = new Regex(@"\[?dbo\]?\.(?=\[?\w)", Options);
        private static readonly Regex SysView = new Regex(@"\bsys\s*\.\s*(\w+)", Options);
        private static readonly Regex UpdateTop = new Regex(@"^\s*UPDATE\s+TOP\s*\(\s*(\d+)\s*\)\s+(\S+)\s+SET\s+(.*?)(?:\s+WHERE\s+(.*))?$", Options);
        private static readonly Regex DeleteTop = new Regex(@"^\s*DELETE\s+TOP\s*\(\s*(\d+)\s*\)\s+(?:FROM\s+)?(\S+)(?:\s+WHERE\s+(.*))?$", Options);
        private static readonly Regex Rename = new Regex(@"^\s*(?:EXEC(?:UTE)?\s+)?sp_rename\s+N?'([^'.]+)(?:\.([^']+))?'\s*,\s*N?'([^']+)'(?:\s*,\s*N?'(\w+)')?\s*$", Options);
        private static readonly Regex ColumnsManaged = new Regex(@"^\s*EXEC(?:UTE)?\s+sys_sp_columns_managed\s+(@\w+)\s*,\s*(@\w+)\s*,\s*(@\w+)\s*,\s*(@\w+)\s*,\s*\d+\s*$", Options);
        private static readonly Regex ConvertGuid = new Regex(@"\bCONVERT\s*\(\s*uniqueidentifier\s*,\s*('[^']*')\s*\)", Options);
        private static readonly Regex AlterAdd = new Regex(@"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+(?!CONSTRAINT\b)(.*)$", Options);
        private static readonly Regex AddConstraint = new Regex(@"^\s*ALTER\s+TABLE\s+\S+\s+(ADD|DROP)\s+CONSTRAINT\b", Options);
        private static readonly Regex DropIndexOn = new Regex(@"^\s*DROP\s+INDEX\s+(\[?\w+\]?)\s+ON\s+\S+\s*$", Options);
        private static readonly Regex DropIndexOfTable = new Regex(@"^\s*DROP\s+INDEX\s*\[?\w+\]?\s*\.\s*(\[?\w+\]?)\s*$", Options);
        private static readonly Regex AutoIncrementColumn = new Regex(@"\[?(\w+)\]?\s+INTEGER PRIMARY KEY AUTOINCREMENT", Options);
        private static readonly Regex TextConcatenation = new Regex(@"(?<=(?:'|\bAS\s+n?(?:var)?char\s*(?:\(\s*\d+\s*\))?\s*\))\s*)\+|\+(?=\s*N?')", Options);
        private static readonly Regex Clustered = new Regex(@"\b(NON)?CLUSTERED\s+", Options);
        private static readonly Regex MaxLength = new Regex(@"\s*\(\s*max\s*\)", Options);
        private static readonly Regex Definition = new Regex(@"^\s*(CREATE|ALTER)\s+", Options);

        /// <summary>SQLite's name for a parameter: '#' (allowed by SQL Server) becomes '_'.</summary>
        public static string ParameterName(string name)
        {
            return name.Replace('#', '_');
        }

        /// <summary>The statements of a batch: split at ';' and at GO lines, outside quotes and comments.</summary>
        public static List<string> Split(string sql)
        {
            List<string> statements = new List<string>();
            StringBuilder current = new StringBuilder();
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    int end = sql.IndexOf(close, i + 1);
                    end = end < 0 ? sql.Length - 1 : end;
                    current.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    int end = sql.IndexOf('\n', i);
                    i = end < 0 ? sql.Length : end;
                    current.Append('\n');
                }
                else if (c == ';')
                {
                    Add(statements, current);
                }
                else
                {
                    current.Append(c);
                }
            }
            Add(statements, current);
            return statements;
        }

        private static void Add(List<string> statements, StringBuilder current)
        {
            // A line holding only GO ends a statement here, whereas SQL Server does not treat GO
            // as a separator; splitting batches at GO is a convention of its client tools.
            foreach (string part in Regex.Split(current.ToString(), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (part.Trim().Length > 0)
                {
                    statements.Add(part.Trim());
                }
            }
            current.Length = 0;
        }

        /// <summary>
        /// The SQLite statements for one T-SQL statement; none for what SQLite cannot or need not
        /// do (ALTER COLUMN, and adding or dropping a constraint of a table made already).
        /// </summary>
        public static string[] Translate(string sql)
        {
            // ADD or DROP CONSTRAINT gives no statement, so it succeeds without changing anything,
            // unlike SQL Server, which adds and enforces or removes the constraint.
            if (AddConstraint.IsMatch(sql))
            {
                return new string[0];
            }
            string s = HashParameter.Replace(sql, p => ParameterName(p.Value));
            s = NoLock.Replace(s, string.Empty);
            s = UnicodeLiteral.Replace(s, "'");
            s = Dbo.Replace(s, string.Empty);
            s = SysView.Replace(s, "sys_$1");
            // last_insert_rowid() gives the last rowid inserted on the connection, or 0 when there
            // was none, where SQL Server's SCOPE_IDENTITY gives NULL when no identity value was
            // inserted in the current scope.
            s = Regex.Replace(s, @"\bscope_identity\s*\(\s*\)", "last_insert_rowid()", Options);
            s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", Options);
            // SQLite's length counts trailing spaces and SQL Server's LEN leaves them out, so
            // LEN('ab ') gives 3 here and 2 on SQL Server.
            s = Regex.Replace(s, @"\blen\s*\(", "length(", Options);
            // The quoted text passes through unchecked, so an invalid GUID string raises no
            // conversion error here, unlike SQL Server.
            s = ConvertGuid.Replace(s, "$1");

            Match m;
            // SqlConnection.GetSchema("Columns") of a server of version 10 or more: the columns
            // of INFORMATION_SCHEMA.COLUMNS, picked by catalogue, schema, table and column (null: any).
            if ((m = ColumnsManaged.Match(s)).Success)
            {
                return new[] { SqlCeTranslator.Translate(string.Format(
                    "SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE ({0} IS NULL OR TABLE_CATALOG = {0}) AND ({1} IS NULL OR TABLE_SCHEMA = {1}) " +
                    "AND ({2} IS NULL OR TABLE_NAME = {2}) AND ({3} IS NULL OR COLUMN_NAME = {3}) ORDER BY TABLE_NAME, ORDINAL_POSITION",
                    m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Value)) };
            }
            if ((m = Rename.Match(s)).Success)
            {
                // The fourth argument, the object type, is matched but not used: 'a.b' always
                // renames column b of table a, and a bare name always renames a table, so renaming
                // an index does not work as it does in SQL Server.
                return new[] { m.Groups[2].Success
                    ? string.Format("ALTER TABLE [{0}] RENAME COLUMN [{1}] TO [{2}]", m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value)
                    : string.Format("ALTER TABLE [{0}] RENAME TO [{1}]", m.Groups[1].Value, m.Groups[3].Value) };
            }
            // SQLite limits UPDATE and DELETE only through the rows they pick.
            if ((m = UpdateTop.Match(s)).Success)
            {
                s = string.Format("UPDATE {0} SET {1} WHERE rowid IN (SELECT rowid FROM {0}{2} LIMIT {3})",
                    m.Groups[2].Value, m.Groups[3].Value, m.Groups[4].Success ? " WHERE " + m.Groups[4].Value : string.Empty, m.Groups[1].Value);
            }
            else if ((m = DeleteTop.Match(s)).Success)
            {
                s = string.Format("DELETE FROM {0} WHERE rowid IN (SELECT rowid FROM {0}{1} LIMIT {2})",
                    m.Groups[2].Value, m.Groups[3].Success ? " WHERE " + m.Groups[3].Value : string.Empty, m.Groups[1].Value);
            }
            else if ((m = DropIndexOn.Match(s)).Success || (m = DropIndexOfTable.Match(s)).Success)
            {
                s = "DROP INDEX " + m.Groups[1].Value;
            }
            // '+' next to a text literal or a cast to text joins text in T-SQL; in SQLite it adds numbers.
            s = TextConcatenation.Replace(s, "||");
            if (Definition.IsMatch(s))
            {
                s = MaxLength.Replace(Clustered.Replace(s, string.Empty), string.Empty);
            }

            // SQLite adds one column per ALTER TABLE.
            List<string> result = new List<string>();
            if ((m = AlterAdd.Match(s)).Success)
            {
                foreach (string column in SplitTopLevel(m.Groups[2].Value))
                {
                    result.Add(SqlCeTranslator.Translate("ALTER TABLE " + m.Groups[1].Value + " ADD " + column.Trim()));
                }
                return result.ToArray();
            }
            s = SqlCeTranslator.Translate(s);
            if (s != null && (m = AutoIncrementColumn.Match(s)).Success)
            {
                // The identity column is the key already; SQLite takes no second PRIMARY KEY.
                s = Regex.Replace(s, @",\s*(?:CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*(?:(?:NON)?CLUSTERED\s*)?\(\s*\[?" + m.Groups[1].Value + @"\]?(?:\s+ASC)?\s*\)", string.Empty, Options);
            }
            return s == null ? new string[0] : new[] { s };
        }

        /// <summary>Splits at commas outside parentheses.</summary>
        private static IEnumerable<string> SplitTopLevel(string text)
        {
            int depth = 0, start = 0;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '(') depth++;
                else if (text[i] == ')') depth--;
                else if (text[i] == ',' && depth == 0)
                {
                    yield return text.Substring(start, i - start);
                    start = i + 1;
                }
            }
            yield return text.Substring(start);
        }
    }
}
