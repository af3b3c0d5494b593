// Stand-in for Microsoft SQL Server Compact's provider (System.Data.SqlServerCe), working over SQLite.
using System;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Rewrites the SQL Server Compact forms that the program sends into SQLite's: SELECT TOP n,
    /// IDENTITY(s,i) columns, @@IDENTITY, INFORMATION_SCHEMA views, bracketed type names, index
    /// names (within a table), sp_rename of a table, ALTER COLUMN, EXISTS((...)), table-qualified
    /// columns of INSERT and UPDATE, DELETE without FROM. Text columns compare without case, as in
    /// SQL Server Compact.
    /// </summary>
    internal static class SqlCeTranslator
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex HashParameter = new Regex(@"@[\w#]*#[\w#]*", Options);
        private static readonly Regex SelectTop = new Regex(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))\s+", Options);
        private static readonly Regex Identity = new Regex(@"(\[?\w+\]?)\s+\[?\w+\]?\s+IDENTITY\s*\(\s*-?\d+\s*,\s*-?\d+\s*\)([^,)]*)", Options);
        private static readonly Regex PrimaryKey = new Regex(@"\bPRIMARY\s+KEY(\s+(NON)?CLUSTERED)?", Options);
        private static readonly Regex LastIdentity = new Regex(@"@@IDENTITY\b", Options);
        private static readonly Regex InformationSchema = new Regex(@"\bINFORMATION_SCHEMA\s*\.\s*(\w+)", Options);
        private static readonly Regex BracketType = new Regex(@"\[(n?varchar|n?char|n?text|int|bigint|smallint|tinyint|bit|datetime|float|real|money|numeric|decimal|uniqueidentifier|image|varbinary|binary)\]", Options);
        private static readonly Regex TextColumn = new Regex(@"(?:^|[(,]|\bADD(?:\s+COLUMN)?)\s*(?:\[[^\]]+\]|\w+)\s+(?:n?varchar|n?char|n?text)\b(?>\s*\(\s*(?:\d+|max)\s*\))?", Options);
        private static readonly Regex DropIndex = new Regex(@"^(\s*DROP\s+INDEX\s*)\[?(\w+)\]?\s*\.\s*\[?(\w+)\]?", Options);
        private static readonly Regex RenameTable = new Regex(@"^\s*(?:EXEC(?:UTE)?\s+)?sp_rename\s+'(\w+)'\s*,\s*'(\w+)'\s*;?\s*$", Options);
        private static readonly Regex CreateIndex = new Regex(@"^(\s*CREATE\s+(?:UNIQUE\s+)?(?:NONCLUSTERED\s+)?INDEX\s+)\[?(\w+)\]?(\s+ON\s+)\[?(\w+)\]?", Options);
        private static readonly Regex TableDefinition = new Regex(@"^\s*(CREATE\s+TABLE|ALTER\s+TABLE)\b", Options);
        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s*\S+\s*(ALTER\s+COLUMN|DROP\s+CONSTRAINT)\b", Options);
        private static readonly Regex WriteTable = new Regex(@"^\s*(?:INSERT\s+INTO|UPDATE)\s+(\[?\w+\]?)", Options);
        private static readonly Regex ExistsDoubleParenthesis = new Regex(@"\bEXISTS\s*\(\s*\(", Options);
        private static readonly Regex DeleteWithoutFrom = new Regex(@"^(\s*DELETE)\s+(?!FROM\b|TOP\b)", Options);
        private static readonly Regex RowCountStatement = new Regex(@"^\s*(INSERT|UPDATE|DELETE)\b", Options);

        /// <summary>
        /// The SQLite text, or null for a statement that has nothing to do in SQLite (ALTER COLUMN:
        /// SQLite's column types are not enforced; DROP CONSTRAINT: nor are its foreign keys).
        /// </summary>
        /// <summary>SQLite's name for a parameter: '#' (allowed by SQL Server Compact) becomes '_'.</summary>
        public static string ParameterName(string name)
        {
            return name.Replace('#', '_');
        }

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            if (AlterColumn.IsMatch(sql))
            {
                return null;
            }

            string result = HashParameter.Replace(sql, p => ParameterName(p.Value));
            Match top = SelectTop.Match(result);
            if (top.Success)
            {
                string count = top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value;
                result = top.Groups[1].Value + result.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + count;
            }

            if (TableDefinition.IsMatch(result))
            {
                result = BracketType.Replace(result, "$1");
                // SQLite numbers a column itself only as INTEGER PRIMARY KEY.
                result = Identity.Replace(result, m => m.Groups[1].Value + " INTEGER PRIMARY KEY AUTOINCREMENT" + PrimaryKey.Replace(m.Groups[2].Value, string.Empty));
                // ... which is then its only primary key: a table constraint naming it goes.
                Match identity = Identity.Match(sql);
                if (identity.Success)
                {
                    result = Regex.Replace(result, @",\s*PRIMARY\s+KEY\s*\(\s*\[?" + identity.Groups[1].Value.Trim('[', ']') + @"\]?\s*\)", string.Empty, Options);
                }
                result = TextColumn.Replace(result, "$0 COLLATE NOCASE");
            }

            // SQLite takes no table name before the columns of INSERT (...) or UPDATE ... SET.
            Match write = WriteTable.Match(result);
            if (write.Success)
            {
                string table = Regex.Escape(write.Groups[1].Value.Trim('[', ']'));
                result = result.Substring(0, write.Length) + Regex.Replace(result.Substring(write.Length), @"(?<![\w\].])\[?" + table + @"\]?\.(?=\[?\w)", string.Empty, Options);
            }

            result = SingleExistsParenthesis(result);
            result = DeleteWithoutFrom.Replace(result, "$1 FROM ");
            result = RenameTable.Replace(result, "ALTER TABLE [$1] RENAME TO [$2]");
            // An index is named within its table, as in SQL Server Compact; SQLite names it in the
            // whole file, so it is stored as [table.index].
            result = DropIndex.Replace(result, "$1[$2.$3]");
            result = CreateIndex.Replace(result, "$1[$4.$2]$3$4");
            result = LastIdentity.Replace(result, "last_insert_rowid()");
            result = Regex.Replace(result, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", Options);
            result = InformationSchema.Replace(result, m => "INFORMATION_SCHEMA_" + m.Groups[1].Value.ToUpperInvariant());
            return result;
        }

        /// <summary>
        /// EXISTS((SELECT ...)) becomes EXISTS(SELECT ...): SQLite wants the subquery in one pair
        /// of parentheses.
        /// </summary>
        private static string SingleExistsParenthesis(string sql)
        {
            Match m = ExistsDoubleParenthesis.Match(sql);
            while (m.Success)
            {
                int open = m.Index + m.Length - 1;
                int depth = 0;
                int close = -1;
                for (int i = open; i < sql.Length && close < 0; i++)
                {
                    if (sql[i] == '(') depth++;
                    else if (sql[i] == ')' && --depth == 0) close = i;
                }
                if (close < 0 || sql.Substring(close + 1).TrimStart().StartsWith(")") == false)
                {
                    m = m.NextMatch();
                    continue;
                }
                sql = sql.Substring(0, open) + sql.Substring(open + 1, close - open - 1) + sql.Substring(close + 1);
                m = ExistsDoubleParenthesis.Match(sql, open);
            }
            return sql;
        }

        /// <summary>
        /// INSERT, UPDATE and DELETE report the rows they touched; other statements report -1.
        /// </summary>
        public static bool CountsRows(string sql)
        {
            return RowCountStatement.IsMatch(sql);
        }
    }
}
