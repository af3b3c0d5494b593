// Stand-in for Microsoft SQL Server, speaking TDS over SQLite.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    internal sealed partial class TdsSession
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline;
        private static readonly Regex BeginTran = new Regex(@"^\s*BEGIN\s+TRAN(SACTION)?\b", Options);
        private static readonly Regex CommitTran = new Regex(@"^\s*COMMIT(\s+(TRAN|TRANSACTION|WORK)\b.*)?\s*$", Options);
        private static readonly Regex RollbackTran = new Regex(@"^\s*ROLLBACK(\s+(TRAN|TRANSACTION|WORK)\b.*)?\s*$", Options);
        private static readonly Regex NothingToDo = new Regex(@"^\s*(SET|USE|ALTER\s+DATABASE|DBCC\s+(?!CHECKDB|SHRINKFILE))\b", Options);
        private static readonly Regex CheckDb = new Regex(@"^\s*DBCC\s+CHECKDB\b", Options);
        private static readonly Regex ShrinkFile = new Regex(@"^\s*DBCC\s+SHRINKFILE\b", Options);
        private static readonly Regex BackupDatabase = new Regex(@"^\s*BACKUP\s+DATABASE\s+\S+\s+TO\s+DISK\s*=\s*(@[\w#]+|N?'(?:[^']|'')*')", Options);

        /// <summary>
        /// Runs the statements of a batch (or of sp_executesql, inProc) one by one, each ending in
        /// its DONE; the first error ends the batch.
        /// </summary>
        private void RunBatch(string sql, Dictionary<string, object> parameters, TdsWriter w, bool inProc)
        {
            Dictionary<string, object> named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, object> p in parameters)
            {
                named[SqlServerTranslator.ParameterName(p.Key.StartsWith("@") ? p.Key : "@" + p.Key)] = p.Value;
            }
            byte token = inProc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken;
            bool failed = false;
            foreach (string statement in SqlServerTranslator.Split(sql))
            {
                try
                {
                    long count;
                    bool select;
                    bool counts = RunStatement(statement, named, w, out count, out select);
                    w.Done(token, TdsWriter.DoneMore | (counts ? TdsWriter.DoneCount : 0), count, select);
                }
                catch (Exception e)
                {
                    w.Error(e);
                    w.Done(token, TdsWriter.DoneMore | TdsWriter.DoneError, 0);
                    failed = true;
                    // Every error stops the batch here, whereas SQL Server goes on after many
                    // statement-level errors, such as a constraint violation.
                    break;
                }
            }
            if (inProc)
            {
                w.ReturnStatus(failed ? 1 : 0);
                w.Done(TdsWriter.DoneProcToken, failed ? TdsWriter.DoneError : 0, 0);
            }
            else
            {
                w.Done(TdsWriter.DoneToken, failed ? TdsWriter.DoneError : 0, 0);
            }
        }

        /// <summary>One statement; true when it reports a row count (DML and SELECT).</summary>
        private bool RunStatement(string statement, Dictionary<string, object> parameters, TdsWriter w, out long count, out bool select)
        {
            count = 0;
            select = false;
            Match m;
            if (BeginTran.IsMatch(statement))
            {
                BeginTransaction(w);
                return false;
            }
            if (CommitTran.IsMatch(statement) || RollbackTran.IsMatch(statement))
            {
                EndTransaction(w, CommitTran.IsMatch(statement));
                return false;
            }
            // SET, USE, ALTER DATABASE and the other DBCC commands succeed without effect, unlike
            // SQL Server, where SET options change how the session behaves and USE switches the
            // current database.
            if (NothingToDo.IsMatch(statement))
            {
                return false;
            }
            if (CheckDb.IsMatch(statement))
            {
                using (SqliteCommand cmd = Db.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA integrity_check";
                    string result = Convert.ToString(cmd.ExecuteScalar());
                    if (result != "ok")
                    {
                        throw new TdsException(8928, "CHECKDB found errors in database '" + database + "': " + result);
                    }
                }
                return false;
            }
            if (ShrinkFile.IsMatch(statement))
            {
                if (!inTransaction)
                {
                    Execute("VACUUM");
                }
                return false;
            }
            if ((m = BackupDatabase.Match(statement)).Success)
            {
                string target = m.Groups[1].Value;
                string destination = target.StartsWith("@")
                    ? Convert.ToString(parameters[SqlServerTranslator.ParameterName(target)])
                    : target.TrimStart('N', 'n').Trim('\'').Replace("''", "'");
                // An existing file is replaced by a SQLite copy of the database, unlike SQL
                // Server, whose BACKUP writes its own backup format and by default appends to an
                // existing media set.
                File.Delete(destination);
                using (SqliteCommand cmd = Db.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO @destination";
                    cmd.Parameters.Add(new SqliteParameter("@destination", destination));
                    cmd.ExecuteNonQuery();
                }
                return false;
            }

            string[] translated = SqlServerTranslator.Translate(statement);
            bool counts = false;
            foreach (string sqlite in translated)
            {
                counts = Query(sqlite, parameters, w, out count, out select);
            }
            return counts;
        }

        /// <summary>Runs one SQLite statement, sending its rows when it has columns.</summary>
        private bool Query(string sqlite, Dictionary<string, object> parameters, TdsWriter w, out long count, out bool select)
        {
            select = false;
            using (SqliteCommand cmd = Db.CreateCommand())
            {
                cmd.CommandText = sqlite;
                HashSet<string> bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (Match p in Regex.Matches(sqlite, @"@\w+"))
                {
                    object value;
                    if (bound.Add(p.Value) && parameters.TryGetValue(p.Value, out value))
                    {
                        cmd.Parameters.Add(new SqliteParameter(p.Value, Bindable(value)));
                    }
                }
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount == 0)
                    {
                        reader.Close();
                        count = Math.Max(reader.RecordsAffected, 0);
                        return SqlCeTranslator.CountsRows(sqlite);
                    }
                    string[] declared = new string[reader.FieldCount];
                    for (int i = 0; i < declared.Length; i++)
                    {
                        declared[i] = reader.GetDataTypeName(i);
                    }
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            object v;
                            try
                            {
                                v = reader.GetValue(i);
                            }
                            catch (Exception)
                            {
                                v = null;
                            }
                            row[i] = v is DBNull ? null : v;
                        }
                        rows.Add(row);
                    }
                    List<TdsColumn> columns = new List<TdsColumn>();
                    for (int i = 0; i < declared.Length; i++)
                    {
                        TdsColumn c = TdsColumn.FromDeclared(reader.GetName(i), declared[i]) ?? TdsColumn.FromValues(reader.GetName(i), rows, i);
                        if (c.Type == TdsColumn.NVarChar)
                        {
                            // SQLite does not hold text to its declared length.
                            foreach (object[] row in rows)
                            {
                                if (row[i] != null && TdsWriter.ToText(row[i]).Length * 2 > c.Size)
                                {
                                    c.Size = 8000;
                                    if (TdsWriter.ToText(row[i]).Length > 4000) { c.Type = TdsColumn.NText; break; }
                                }
                            }
                        }
                        columns.Add(c);
                    }
                    w.ColMetadata(columns);
                    foreach (object[] row in rows)
                    {
                        w.Row(columns, row);
                    }
                    count = rows.Count;
                    select = true;
                    return true;
                }
            }
        }

        /// <summary>SQLite's form of a parameter value: dates as sortable text, bits as 0/1.</summary>
        private static object Bindable(object value)
        {
            if (value == null) return DBNull.Value;
            // Dates are kept only to the millisecond, so datetime2 values lose the 100-nanosecond
            // precision that SQL Server stores.
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (value is bool) return (bool)value ? 1L : 0L;
            // Decimals are bound as double, so digits beyond double precision are lost, unlike SQL
            // Server's exact decimal storage.
            if (value is decimal) return (double)(decimal)value;
            if (value is Guid) return value.ToString();
            return value;
        }
    }
}
