/*
 * Moves scheduled-task settings out of per-connector tables, and out of TasksSettings rows keyed
 * by ConnectorName, into TasksSettings rows keyed by AppId. Init must run before Execute on the
 * same instance. Init checks whether TasksSettings already has an AppId column. If it does not,
 * Init builds the in-memory tasks list, with duplicates filtered out, from existing TasksSettings
 * rows and from the taskNname columns of the old tables. Execute then, in one transaction, adds
 * and fills AppId, removes the stamped rows, inserts the collected tasks and drops the old tables.
 */
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// migration des tables specifiques dans une seule table.
    /// </summary>
    internal sealed class _8_10_TaskSettingsMigration : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Returns 1 when TasksSettings already has AppId; Init stores the outcome in _Exists.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'TasksSettings' and Column_Name='AppId'";

        /// <summary>
        /// Set only by Init. When true, Init collects nothing and Execute skips the schema steps,
        /// so only the old-table drop still does work.
        /// </summary>
        private bool _Exists;

        #region Connectors

        /// <summary>
        /// One entry per target application: the connector name used in TasksSettings rows, the
        /// AppId its copies receive, and the old table with the query that reads it. Several
        /// entries may share a connector name and a table.
        /// </summary>
        internal class ConnectorSettings
        {
            public string ConnectorName { get; set; }
            public string DllName { get; set; }
            public string AppId { get; set; }
            public string TableName { get; set; }
            public string SelectQuery { get; set; }
        }

        /// <summary>
        /// Matches column names such as Task3Name or task12name in any case, capturing the one- or
        /// two-digit number used to find the matching taskNpriority column; it is unanchored, so it
        /// also matches inside longer names.
        /// </summary>
        private Regex taskname = new Regex(@"task(?<num>[0-9]{1,2})name", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        /// <summary>
        /// A connector name listed N times gets its TasksSettings rows copied N times, once per
        /// AppId, and its old table read N times.
        /// </summary>
        private List<ConnectorSettings> connectorSettings = new List<ConnectorSettings>()
        {
            new ConnectorSettings() { ConnectorName = "EBPOpenLineConnector", DllName = "Ox.EBPConnector.dll", TableName = "EBPSettingScheduleTask", AppId = "112afa085eaa418eba431a789ac3262c", SelectQuery = "select * from EBPSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "17c1b282906125c0612a97456fc2686c", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "ad480a68cf8075f2dd3c9a4d571a7ccd", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "e214b3d2a4bfe52f0d512913ce84adaa", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "cf7aedc5d68ec4e06985cb9eab7e7748", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "7736672afbf6af1017d88556d083bf6c", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "02110cf75d4b1321e109e2404fed98f9", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "878ed3b43a1d4f75020da3f0ca972d47", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "OpenScriptConnector", DllName= "Ox.OpenScriptConnector.dll", TableName = "OpenScriptSettingScheduleTask", AppId = "197ccf54646d9490628d2a8f5118d90a", SelectQuery = "select * from OpenScriptSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "Sage 50 Accounts", DllName= "Ox.SageUKConnector2017.dll", TableName = "SageUKSettingScheduleTask", AppId = "8e68a9a2a9714d1c9b636503005c5cf2", SelectQuery = "select * from SageUKSettingScheduleTask" },
            new ConnectorSettings() { ConnectorName = "Sage 50 Accounts", DllName= "Ox.SageUKConnector2017.dll", TableName = "SageUKSettingScheduleTask", AppId = "0a4734c47d9341518b4adc07f3f78034", SelectQuery = "select * from SageUKSettingScheduleTask" },
        };

        #endregion Connectors

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                // The existence check goes through the driver passed in args, while the later work
                // opens its own connections through DataHelper.
                using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Unknown))
                {
                    // If the scalar is not an int, the cast gives null and _Exists stays false, so
                    // the full migration path runs.
                    var res = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
                    if (res != null)
                        if (res == 1)
                            _Exists = true;
                }

                // Collection uses its own connection and no transaction because Init only reads;
                // nothing is written until Execute.
                if (!_Exists)
                    using (var cn = DataHelper.NewDbConnection(null))
                    {
                        cn.Open();

                        // Grouping gives each distinct name once, so DuplicateTasksByConnector is
                        // called once for the seven OpenScriptConnector entries; it loops over
                        // those entries itself.
                        var connectorList = connectorSettings.GroupBy(x => x.ConnectorName);

                        foreach (var connName in connectorList)
                        {
                            DuplicateTasksByConnector(cn, connName.Key);
                        }
                        // Runs after the duplication, so a task already copied from TasksSettings
                        // wins over one read from an old table with the same account, AppId and
                        // name.
                        CollectOldTasksSettings(cn);
                    }
            }
            catch (Exception ex)
            {
                // Failures are returned as an error result rather than thrown; tasks may then hold
                // only part of the collected settings.
                return ResultServiceHelper.NewError(ex.Message);
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                using (var cn = DataHelper.NewDbConnection(null))
                {
                    cn.Open();

                    // All steps share one transaction, so a failure in any of them rolls back the
                    // schema and data changes together.
                    using (var trans = cn.BeginTransaction())
                    {
                        try
                        {
                            // Order matters. AppId must exist before it is filled. ConnectorName
                            // is still needed by the update's WHERE clause, so it is dropped only
                            // afterwards. The delete must run before the insert, because every
                            // inserted row carries an AppId and would otherwise be removed.
                            if (!_Exists)
                            {
                                CreateColumnAppId(cn, trans);
                                UpdateColumnAppId(cn, trans);
                                DropColumnConnectorName(cn, trans);
                                DeleteTasksSettings(cn, trans);
                            }

                            // When _Exists is true, tasks is empty because Init collected nothing,
                            // so no rows are inserted.
                            CreateNewTasks(cn, trans);

                            DropOldTables(cn, trans);

                            trans.Commit();
                        }
                        catch (Exception ex1)
                        {
                            // Undoes every step taken so far, the ALTER TABLE statements included,
                            // before the message is returned.
                            trans.Rollback();

                            return ResultServiceHelper.FormatNewError(ex1.Message);
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // Reached when opening the connection or starting the transaction fails, where
                // there is nothing to roll back.
                return ResultServiceHelper.FormatNewError(ex2.Message);
            }

            return ResultServiceHelper.NewResultOK();
        }

        private void CreateColumnAppId(IDbConnection cn, IDbTransaction trans)
        {
            using (var cmd = cn.CreateCommand())
            {
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.Text;
                // Sized for the 32-character AppId values in the connector list; existing rows
                // start with NULL.
                cmd.CommandText = "ALTER TABLE [TasksSettings] ADD [AppId] nchar(32) NULL";
                cmd.ExecuteNonQuery();
            }
        }

        private void DropColumnConnectorName(IDbConnection cn, IDbTransaction trans)
        {
            using (var cmd = cn.CreateCommand())
            {
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.Text;
                // After this, TasksSettings no longer has ConnectorName, so
                // DuplicateTasksByConnector cannot run against this schema again.
                cmd.CommandText = "ALTER TABLE [TasksSettings] DROP COLUMN [ConnectorName]";
                cmd.ExecuteNonQuery();
            }
        }

        private void DeleteTasksSettings(IDbConnection cn, IDbTransaction trans)
        {
            using (var cmd = cn.CreateCommand())
            {
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.Text;
                // Removes exactly the rows UpdateColumnAppId stamped, those whose connector name
                // is in the list, since their copies are in tasks; rows for other connectors keep
                // a NULL AppId and stay.
                cmd.CommandText = "DELETE FROM TasksSettings WHERE AppId IS NOT NULL";
                cmd.ExecuteNonQuery();
            }
        }

        private void UpdateColumnAppId(IDbConnection cn, IDbTransaction trans)
        {
            // One update per entry, so for a name listed several times each update overwrites the
            // previous one; the rows end with the AppId of the last entry for that name, and the
            // delete only needs the value to be non-null.
            foreach (var conFile in connectorSettings)
            {
                using (var cmd = cn.CreateCommand())
                {
                    string appid = conFile.AppId;
                    cmd.Transaction = trans;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "update  [TasksSettings] set [AppId] =  @AppId where ConnectorName =  @ConnectorName";
                    cmd.Parameters.Add(CreateParameter(cmd, "@AppId", appid));
                    cmd.Parameters.Add(CreateParameter(cmd, "@ConnectorName", conFile.ConnectorName));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads every TasksSettings row for one connector name. For each row it adds one copy per
        /// list entry with that name, carrying that entry's AppId and a TaskID built from the row's
        /// Priority.
        /// </summary>
        private void DuplicateTasksByConnector(IDbConnection cn, string connectorName)
        {
            using (var cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "SELECT * FROM TasksSettings WHERE ConnectorName = @ConnectorName";
                cmd.Parameters.Add(CreateParameter(cmd, "@ConnectorName", connectorName));
                using (var rd = cmd.ExecuteReader())
                {
                    // Example: EBPOpenLineConnector has one entry, so its copy keeps the row's
                    // Active value; OpenScriptConnector has seven and Sage 50 Accounts two, so all
                    // their copies are created inactive.
                    int numberInstances = connectorSettings.Where(x => x.ConnectorName == connectorName).Count();
                    while (rd.Read())
                    {
                        var settingsByConnector = connectorSettings.Where(x => x.ConnectorName == connectorName);
                        foreach (var setting in settingsByConnector)
                        {
                            // ConnectorName is set to the AppId, so the comparer treats copies
                            // made for different AppIds as distinct tasks.
                            var newsetting = new NewSettings()
                            {
                                AppId = setting.AppId,
                                ConnectorName = setting.AppId,
                                AccountsID = (int)rd["AccountsID"],
                                TaskID = CreateTaskId(setting, (int)rd["Priority"]),
                                TaskName = (string)rd["TaskName"],
                                Active = numberInstances == 1 || connectorName == "Sage100c GC"  ? (bool)rd["Active"] : false,
                                AdvancedMode = (bool)rd["AdvancedMode"],
                                Priority = (int)rd["Priority"],
                                Interval = (int)rd["Interval"],
                                IsEnabledFriday = (bool)rd["IsEnabledFriday"],
                                IsEnabledMonday = (bool)rd["IsEnabledMonday"],
                                IsEnabledSaturday = (bool)rd["IsEnabledSaturday"],
                                IsEnabledSunday = (bool)rd["IsEnabledSunday"],
                                IsEnabledThursday = (bool)rd["IsEnabledThursday"],
                                IsEnabledTuesday = (bool)rd["IsEnabledTuesday"],
                                IsEnabledWednesday = (bool)rd["IsEnabledWednesday"],
                                SchedulerNumber = (int)rd["SchedulerNumber"],
                                ScheduleTaskType = (int)rd["ScheduleTaskType"],
                                FromTime = (DateTime)rd["FromTime"],
                                ToTime = (DateTime)rd["ToTime"],
                            };
                            // Skips a copy whose account, AppId and name, ignoring case, match a
                            // task already collected.
                            if (!tasks.Contains(newsetting, new NewSettingsComparer()))
                            {
                                tasks.Add(newsetting);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filled by Init and read by CreateNewTasks, so both calls must use the same object.
        /// </summary>
        private List<NewSettings> tasks = new List<NewSettings>();

        /// <summary>
        /// Reads each old table once per list entry, turning every non-null taskNname column of
        /// every row into a task for that entry's AppId.
        /// </summary>
        private void CollectOldTasksSettings(IDbConnection cn)
        {
            using (var cmd = cn.CreateCommand())
            {
                foreach (var setting in connectorSettings)
                {
                    // Separates a query that fails to start, such as one on an absent table, which
                    // is skipped, from a failure while rows are read, which is rethrown.
                    bool readerOpened = false;
                    try
                    {
                        // The same command is reused for every entry; only its text changes.
                        cmd.CommandText = setting.SelectQuery;
                        using (var rd = cmd.ExecuteReader())
                        {
                            readerOpened = true;
                            while (rd.Read())
                            {
                                for (int i = 0; i < rd.FieldCount; i++)
                                {
                                    var curfield = rd.GetName(i);
                                    var match = taskname.Match(curfield);
                                    if (match.Success && rd[curfield] != DBNull.Value)
                                    {
                                        int priority = 0;
                                        // Example: column Task2Name gives num 2, so task2priority
                                        // is read; if that value is not an integer, no task is
                                        // made for that column.
                                        var priorityValue = rd["task" + match.Groups["num"].Value + "priority"].ToString();
                                        if (int.TryParse(priorityValue, out priority))
                                        {
                                            var interval = 0;

                                            // AdvancedMode, SchedulerNumber and ScheduleTaskType
                                            // are fixed here rather than read. An unparsable
                                            // Interval, or one above 86340, becomes 86340; smaller
                                            // values, negatives included, are kept.
                                            NewSettings t = new NewSettings()
                                            {
                                                AppId = setting.AppId,
                                                AccountsID = (int)rd["AccountsID"],
                                                TaskID = CreateTaskId(setting, priority),
                                                TaskName = (string)rd[curfield],
                                                Active = (bool)rd["Active"],
                                                AdvancedMode = false,
                                                ConnectorName = setting.AppId,
                                                Priority = priority,
                                                Interval = int.TryParse(rd["Interval"].ToString(), out interval) && interval <= 86340 ? interval : 86340,
                                                IsEnabledFriday = (bool)rd["IsEnabledFriday"],
                                                IsEnabledMonday = (bool)rd["IsEnabledMonday"],
                                                IsEnabledSaturday = (bool)rd["IsEnabledSaturday"],
                                                IsEnabledSunday = (bool)rd["IsEnabledSunday"],
                                                IsEnabledThursday = (bool)rd["IsEnabledThursday"],
                                                IsEnabledTuesday = (bool)rd["IsEnabledTuesday"],
                                                IsEnabledWednesday = (bool)rd["IsEnabledWednesday"],
                                                SchedulerNumber = 0,
                                                ScheduleTaskType = 1,
                                                FromTime = (DateTime)rd["FromTime"],
                                                ToTime = (DateTime)rd["ToTime"],
                                            };
                                            // Because TasksSettings copies were collected first,
                                            // an equal entry from an old table is dropped here.
                                            if (!tasks.Contains(t, new NewSettingsComparer()))
                                            {
                                                tasks.Add(t);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        // Errors raised before the reader opens are swallowed, and the loop moves
                        // on to the next entry.
                        if (readerOpened)
                            throw;
                    }
                }
            }
        }

        private static int CreateTaskId(ConnectorSettings setting, int priority)
        {
            // Example: priority 3 gives 3000000 plus the AppId hash modulo 10000. The remainder
            // keeps the hash's sign, so it lies between -9999 and 9999, and results stay within
            // int only for priorities up to 2147.
            return priority * 1000000 + (setting.AppId.GetHashCode() % 10000);
        }

        /// <summary>
        /// Inserts every collected task through one reusable command inside the caller's
        /// transaction.
        /// </summary>
        private void CreateNewTasks(IDbConnection cn, IDbTransaction trans)
        {
            string str_ins = "INSERT INTO [TasksSettings] (" +
                     " [AccountsID], [TaskID], [AppId], [TaskName], [Priority], [ScheduleTaskType], [SchedulerNumber], [Interval], " +
                     "[Active], [IsEnabledSunday], [IsEnabledMonday], [IsEnabledTuesday], [IsEnabledWednesday], [IsEnabledThursday], " +
                     "[IsEnabledFriday], [IsEnabledSaturday], [FromTime], [ToTime], [AdvancedMode] )" +
                     " VALUES (@AccountsID, @TaskID, @AppId, @TaskName, @Priority, @ScheduleTaskType, @SchedulerNumber, @Interval, @Active, @IsEnabledSunday, @IsEnabledMonday, " +
                     "@IsEnabledTuesday, @IsEnabledWednesday, @IsEnabledThursday, @IsEnabledFriday, @IsEnabledSaturday, @FromTime, @ToTime, @AdvancedMode)";
            try
            {
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Transaction = trans;

                    foreach (var t in tasks)
                    {
                        cmd.CommandText = str_ins;
                        cmd.Parameters.Add(CreateParameter(cmd, "@AccountsID", t.AccountsID));
                        cmd.Parameters.Add(CreateParameter(cmd, "@TaskID", t.TaskID));
                        cmd.Parameters.Add(CreateParameter(cmd, "@AppId", t.AppId));
                        cmd.Parameters.Add(CreateParameter(cmd, "@TaskName", t.TaskName));
                        cmd.Parameters.Add(CreateParameter(cmd, "@Priority", t.Priority));
                        cmd.Parameters.Add(CreateParameter(cmd, "@ScheduleTaskType", t.ScheduleTaskType));
                        cmd.Parameters.Add(CreateParameter(cmd, "@SchedulerNumber", t.SchedulerNumber));
                        cmd.Parameters.Add(CreateParameter(cmd, "@Interval", t.Interval));
                        cmd.Parameters.Add(CreateParameter(cmd, "@Active", t.Active));
                        cmd.Parameters.Add(CreateParameter(cmd, "@IsEnabledSunday", t.IsEnabledSunday));
                        cmd.Parameters.Add(CreateParameter(cmd, "@IsEnabledMonday", t.IsEnabledMonday));
                        cmd.Parameters.Add(CreateParameter(cmd, "@IsEnabledTuesday", t.IsEnabledTuesday));
                        cmd.Parameters.Add(CreateParameter(cmd, "@IsEnabledWednesday", t.IsEnabledWednesday));
                        cmd.Parameters.Add(CreateParameter(cmd, "@IsEnabledThursday", t.IsEnabledThursday));
                        cmd.Parameters.Add(CreateParameter(cmd, "@IsEnabledFriday", t.IsEnabledFriday));
                        cmd.Parameters.Add(CreateParameter(cmd, "@IsEnabledSaturday", t.IsEnabledSaturday));
                        cmd.Parameters.Add(CreateParameter(cmd, "@FromTime", t.FromTime));
                        cmd.Parameters.Add(CreateParameter(cmd, "@ToTime", t.ToTime));
                        cmd.Parameters.Add(CreateParameter(cmd, "@AdvancedMode", t.AdvancedMode));
                        cmd.ExecuteNonQuery();
                        // Clearing after each row keeps the next row from adding a second set of
                        // parameters with the same names.
                        cmd.Parameters.Clear();
                    }
                }
            }
            catch (Exception)
            {
                // remounte jusqu'a execute, pour appliquer le rollback
                throw;
            }
        }

        /// <summary>
        /// No DbType is set, so the parameter's type comes from how the provider reads the value.
        /// </summary>
        private static IDbDataParameter CreateParameter(IDbCommand cmd, string p, object value)
        {
            var param = cmd.CreateParameter();
            param.ParameterName = p;
            param.Value = value;
            return param;
        }

        /// <summary>
        /// Drops each listed table that still exists; a table listed several times is dropped on
        /// its first entry, and the later checks count 0 and skip.
        /// </summary>
        private void DropOldTables(IDbConnection cn, IDbTransaction trans)
        {
            foreach (var conFile in connectorSettings)
            {
                using (var cmd = cn.CreateCommand())
                {
                    cmd.Transaction = trans;
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TableName";
                    cmd.Parameters.Add(CreateParameter(cmd, "@TableName", conFile.TableName));
                    int count = 0;
                    if (int.TryParse(cmd.ExecuteScalar().ToString(), out count) && count > 0)
                    {
                        // The command is reused for the DROP, so @TableName is cleared first; the
                        // name goes into the text in brackets because SQL cannot take a table name
                        // as a parameter.
                        cmd.Parameters.Clear();
                        cmd.CommandText = "DROP TABLE [" + conFile.TableName + "]";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// In-memory TasksSettings row; ConnectorName holds an AppId and is used only by the
        /// comparer, not inserted.
        /// </summary>
        private class NewSettings
        {
            public string AppId { get; set; }
            public int AccountsID { get; set; }
            public bool Active { get; set; }
            public bool AdvancedMode { get; set; }
            public string ConnectorName { get; set; }
            public DateTime FromTime { get; set; }
            public int Interval { get; set; }
            public bool IsEnabledFriday { get; set; }
            public bool IsEnabledMonday { get; set; }
            public bool IsEnabledSaturday { get; set; }
            public bool IsEnabledSunday { get; set; }
            public bool IsEnabledThursday { get; set; }
            public bool IsEnabledTuesday { get; set; }
            public bool IsEnabledWednesday { get; set; }
            public int Priority { get; set; }
            public int SchedulerNumber { get; set; }
            public int ScheduleTaskType { get; set; }
            public int TaskID { get; set; }
            public string TaskName { get; set; }
            public DateTime ToTime { get; set; }
        }

        /// <summary>
        /// Tasks are equal when AccountsID matches and ConnectorName and TaskName match ignoring
        /// case; TaskID, Priority and the schedule fields are not compared.
        /// </summary>
        private class NewSettingsComparer : IEqualityComparer<NewSettings>
        {
            public bool Equals(NewSettings x, NewSettings y)
            {
                return (x.AccountsID == y.AccountsID && x.ConnectorName.ToLowerInvariant() == y.ConnectorName.ToLowerInvariant() && x.TaskName.ToLowerInvariant() == y.TaskName.ToLowerInvariant());
            }

            public int GetHashCode(NewSettings obj)
            {
                return (obj.AccountsID + obj.ConnectorName + obj.TaskName).GetHashCode();
            }
        }
    }
}
