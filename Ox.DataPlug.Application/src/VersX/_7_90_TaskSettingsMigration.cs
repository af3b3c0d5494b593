/*
 * Moves scheduled-task settings into TasksSettings rows keyed by AppId instead of connector name,
 * taking them from existing TasksSettings rows and from the per-connector tables listed in
 * connectorSettings. Init reads everything while the old schema still exists. It copies each
 * TasksSettings row once per matching connectorSettings entry, then turns each filled task{N}name
 * column of the per-connector tables into a row, and gathers all of them in the shared tasks list
 * without duplicates. Execute then, inside one transaction, empties TasksSettings, swaps
 * ConnectorName for AppId, inserts the gathered rows and drops the per-connector tables. Init must
 * run first on the same instance, otherwise tasks is empty and Execute deletes every row without
 * re-inserting any.
 */
namespace Ox.DataPlug.Application.VersX {
    using Sys.OxServices.Contracts;
    using Sys.OxServices.Data;
    using Sys.OxServices.Data.VerX;
    using Sys.OxServices.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;

    internal sealed class _7_90_TaskSettingsMigration : AbstractDbVerXCallBack {
        /// <summary>
        /// Describes one known connector: the name its rows carry in TasksSettings.ConnectorName,
        /// the AppId that replaces that name, and the per-connector table read through SelectQuery
        /// and later dropped.
        /// </summary>
        internal class ConnectorSettings {
            public string AppId { get; set; }
            public string ConnectorName { get; set; }
            public string DllName { get; set; }
            public string SelectQuery { get; set; }
            public string TableName { get; set; }
        }

        /// <summary>
        /// Holds one row to insert in the new TasksSettings layout. ConnectorName holds the AppId
        /// in every instance built here, so the comparer effectively matches on AppId.
        /// </summary>
        private class NewSettings {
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

        private class NewSettingsComparer : IEqualityComparer<NewSettings> {
            /// <summary>
            /// Two settings match when AccountsID is equal and ConnectorName and TaskName are equal
            /// ignoring case. For example, two rows for account 5 with the same AppId named Export
            /// and EXPORT count as one task.
            /// </summary>
            public bool Equals(NewSettings x,NewSettings y) => x.AccountsID == y.AccountsID && x.ConnectorName.ToLowerInvariant() == y.ConnectorName.ToLowerInvariant() && x.TaskName.ToLowerInvariant() == y.TaskName.ToLowerInvariant();

            public int GetHashCode(NewSettings obj) => $"{obj.AccountsID}{obj.ConnectorName}{obj.TaskName}".GetHashCode();
        }

        /// <summary>
        /// Both Sage entries share SageUKSettingScheduleTask. As a result, Init reads that table
        /// once per AppId, and DropOldTables finds it already dropped when it reaches the second
        /// entry.
        /// </summary>
        private List<ConnectorSettings> connectorSettings = new List<ConnectorSettings>
        {
                new ConnectorSettings
                {
                    AppId = "112afa085eaa418eba431a789ac3262c",
                    ConnectorName = "EBPOpenLineConnector",
                    DllName = "Ox.EBPConnector.dll",
                    SelectQuery = "select * from EBPSettingScheduleTask",
                    TableName = "EBPSettingScheduleTask"
                },
                new ConnectorSettings
                {
                    AppId = "197ccf54646d9490628d2a8f5118d90a",
                    ConnectorName = "OpenScriptConnector",
                    DllName = "Ox.OpenScriptConnector.dll",
                    SelectQuery = "select * from OpenScriptSettingScheduleTask",
                    TableName = "OpenScriptSettingScheduleTask"
                },
                new ConnectorSettings
                {
                    AppId = "cb66b5b2a05c3b8eb9cb48f485731fbe",
                    ConnectorName = "Sage 200c",
                    DllName = "Ox.SageUKConnector200.dll",
                    SelectQuery = "select * from SageUKSettingScheduleTask",
                    TableName = "SageUKSettingScheduleTask"
                },
                new ConnectorSettings
                {
                    AppId = "8e68a9a2a9714d1c9b636503005c5cf2",
                    ConnectorName = "Sage 50 Accounts",
                    DllName = "Ox.SageUKConnector2017.dll",
                    SelectQuery = "select * from SageUKSettingScheduleTask",
                    TableName = "SageUKSettingScheduleTask"
                }
            };

        /// <summary>
        /// Matches task, then one or two digits, then name, anywhere in a column name and ignoring
        /// case. For Task3Name the num group is 3, which is then used to look up the task3priority
        /// column.
        /// </summary>
        private Regex taskname = new Regex("task(?<num>[0-9]{1,2})name", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Filled by Init and consumed by Execute. Init adds the TasksSettings copies before the
        /// per-connector table rows, so on a duplicate the TasksSettings version is the one kept.
        /// </summary>
        private List<NewSettings> tasks = new List<NewSettings>();

        public override IResult Execute(object sender,IOxDbVersXCallBackArgs args) {
            try {
                using(IDbConnection v_Cn = DataHelper.NewDbConnection(null)) {
                    v_Cn.Open();
                    using(IDbTransaction v_Trans = v_Cn.BeginTransaction()) {
                        try {
                            // The order matters. Deleting first leaves no existing row whose new
                            // AppId would be null, and the AppId column must exist before the
                            // inserts name it. The tables are dropped last in the same
                            // transaction, so a failure in any step undoes the whole sequence
                            // together.
                            DeleteTasksSettings(v_Cn,v_Trans);
                            ChangeColumnConnectorName(v_Cn,v_Trans);
                            CreateNewTasks(v_Cn,v_Trans);
                            DropOldTables(v_Cn,v_Trans);
                            v_Trans.Commit();
                        } catch(Exception ex) {
                            // A failing step rolls the migration back and its message is returned
                            // as an error result instead of being thrown.
                            v_Trans.Rollback();
                            return ResultServiceHelper.FormatNewError(ex.Message);
                        }
                    }
                }
            } catch(Exception ex) {
                return ResultServiceHelper.FormatNewError(ex.Message);
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Only reads, on its own connection and without a transaction. A missing column, or a
        /// DBNull in one of the cast columns below, throws and is returned as an error, which
        /// leaves tasks partly filled.
        /// </summary>
        public override IResult Init(object sender,IOxDbVersXCallBackArgs args) {
            try {
                using(IDbConnection v_Cn = DataHelper.NewDbConnection(null)) {
                    v_Cn.Open();
                    // Queries each distinct connector name once. With the four distinct names
                    // listed, each group holds exactly one entry.
                    foreach(var connectorName in connectorSettings.GroupBy(x => x.ConnectorName)) {
                        DuplicateTasksByConnector(v_Cn,connectorName.Key);
                    }
                    CollectOldTasksSettings(v_Cn);
                }
            } catch(Exception ex) {
                return ResultServiceHelper.NewError(ex.Message);
            }
            return ResultServiceHelper.NewResultOK();
        }

        private void ChangeColumnConnectorName(IDbConnection cn,IDbTransaction trans) {
            using(IDbCommand cmd = cn.CreateCommand()) {
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.Text;
                // The AppId values in connectorSettings are 32 characters long, matching
                // nchar(32). AppId is added before ConnectorName is dropped, both on the same
                // command and transaction.
                cmd.CommandText = $"ALTER TABLE [TasksSettings] ADD [AppId] nchar(32) NULL";
                cmd.ExecuteNonQuery();
                cmd.CommandText = $"ALTER TABLE [TasksSettings] DROP COLUMN [ConnectorName]";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Removes every row. Init has already read these rows into tasks before this runs.
        /// </summary>
        private void DeleteTasksSettings(IDbConnection cn,IDbTransaction trans) {
            using(IDbCommand cmd = cn.CreateCommand()) {
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = $"DELETE FROM TasksSettings";
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Turns each TasksSettings row with the given connector name into one NewSettings per
        /// matching connectorSettings entry, keeping the row's schedule values. The direct casts
        /// throw on DBNull or on a different column type.
        /// </summary>
        private void DuplicateTasksByConnector(IDbConnection cn,string connectorName) {
            using(IDbCommand cmd = cn.CreateCommand()) {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "SELECT * FROM TasksSettings WHERE ConnectorName = @ConnectorName";
                cmd.Parameters.Add(CreateParameter(cmd,"@ConnectorName",connectorName));
                using(IDataReader dr = cmd.ExecuteReader()) {
                    while(dr.Read()) {
                        foreach(ConnectorSettings setting in connectorSettings.Where(x => x.ConnectorName == connectorName)) {
                            // TaskID is rebuilt from the row's Priority and the AppId rather than
                            // copied, and ConnectorName receives the AppId instead of the old
                            // name.
                            NewSettings newSetting = new NewSettings
                            {
                                AppId = setting.AppId,
                                ConnectorName = setting.AppId,
                                AccountsID = (int) dr["AccountsID"],
                                TaskID = CreateTaskId(setting,(int) dr["Priority"]),
                                TaskName = (string) dr["TaskName"],
                                Active = (bool) dr["Active"],
                                AdvancedMode = (bool) dr["AdvancedMode"],
                                Priority = (int) dr["Priority"],
                                Interval = (int) dr["Interval"],
                                IsEnabledFriday = (bool) dr["IsEnabledFriday"],
                                IsEnabledMonday = (bool) dr["IsEnabledMonday"],
                                IsEnabledSaturday = (bool) dr["IsEnabledSaturday"],
                                IsEnabledSunday = (bool) dr["IsEnabledSunday"],
                                IsEnabledThursday = (bool) dr["IsEnabledThursday"],
                                IsEnabledTuesday = (bool) dr["IsEnabledTuesday"],
                                IsEnabledWednesday = (bool) dr["IsEnabledWednesday"],
                                SchedulerNumber = (int) dr["SchedulerNumber"],
                                ScheduleTaskType = (int) dr["ScheduleTaskType"],
                                FromTime = (DateTime) dr["FromTime"],
                                ToTime = (DateTime) dr["ToTime"]
                            };
                            // Contains with the comparer scans the whole list each time, and skips
                            // a row whose AccountsID, AppId and TaskName are already present.
                            if(!tasks.Contains(newSetting,new NewSettingsComparer())) {
                                tasks.Add(newSetting);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads each per-connector table that exists and turns every non-null task{N}name column
        /// of each row into one task with that slot's priority.
        /// </summary>
        private void CollectOldTasksSettings(IDbConnection cn) {
            using(IDbCommand cmd = cn.CreateCommand()) {
                foreach(ConnectorSettings setting in connectorSettings) {
                    cmd.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TableName";
                    cmd.Parameters.Add(CreateParameter(cmd,"@TableName",setting.TableName));
                    // A count that does not parse, or is zero, means the table is absent and the
                    // entry is skipped.
                    bool v_TableExists = Int32.TryParse(cmd.ExecuteScalar().ToString(),out Int32 number) && number > 0;
                    // Clearing stops @TableName from being added twice for the next entry and from
                    // being sent along with SelectQuery.
                    cmd.Parameters.Clear();
                    if(!v_TableExists) {
                        continue;
                    }
                    cmd.CommandText = setting.SelectQuery;
                    // The reader is disposed here before the loop reuses cmd for the next count
                    // query on the same connection.
                    using(IDataReader dr = cmd.ExecuteReader()) {
                        while(dr.Read()) {
                            for(int i = 0;i < dr.FieldCount;i++) {
                                string columnName = dr.GetName(i);
                                Match m = taskname.Match(columnName);
                                if(m.Success) {
                                    if(dr[columnName] != DBNull.Value) {
                                        // The priority comes from the matching task{N}priority
                                        // column. A DBNull priority turns into an empty string,
                                        // fails TryParse, and the task is skipped.
                                        if(Int32.TryParse(dr["task" + m.Groups["num"].Value + "priority"].ToString(),out Int32 priority)) {
                                            // AdvancedMode, SchedulerNumber and ScheduleTaskType
                                            // are fixed values rather than read from the row.
                                            // Interval is capped: an unparsable value or one above
                                            // 86340 becomes 86340, and any smaller value,
                                            // negatives included, is kept.
                                            NewSettings newSetting = new NewSettings
                                            {
                                                AppId = setting.AppId,
                                                AccountsID = (int) dr["AccountsID"],
                                                TaskID = CreateTaskId(setting,priority),
                                                TaskName = (string) dr[columnName],
                                                Active = (bool) dr["Active"],
                                                AdvancedMode = false,
                                                ConnectorName = setting.AppId,
                                                Priority = priority,
                                                Interval = Int32.TryParse(dr["Interval"].ToString(),out Int32 interval) && interval <= 86340 ? interval : 86340, // 23 hours 59 minutes
                                                IsEnabledFriday = (bool) dr["IsEnabledFriday"],
                                                IsEnabledMonday = (bool) dr["IsEnabledMonday"],
                                                IsEnabledSaturday = (bool) dr["IsEnabledSaturday"],
                                                IsEnabledSunday = (bool) dr["IsEnabledSunday"],
                                                IsEnabledThursday = (bool) dr["IsEnabledThursday"],
                                                IsEnabledTuesday = (bool) dr["IsEnabledTuesday"],
                                                IsEnabledWednesday = (bool) dr["IsEnabledWednesday"],
                                                SchedulerNumber = 0,
                                                ScheduleTaskType = 1,
                                                FromTime = (DateTime) dr["FromTime"],
                                                ToTime = (DateTime) dr["ToTime"]
                                            };
                                            if(!tasks.Contains(newSetting,new NewSettingsComparer())) {
                                                tasks.Add(newSetting);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Worked example: priority 3 gives 3000000 plus the AppId hash modulo 10000. The remainder
        /// keeps the sign of the hash, so it lies between -9999 and 9999, which puts the id between
        /// 2990001 and 3009999.
        /// </summary>
        private static Int32 CreateTaskId(ConnectorSettings setting,Int32 priority) => priority * 1000000 + (setting.AppId.GetHashCode() % 10000);

        /// <summary>
        /// Inserts every collected task on the Execute transaction, reusing one command. Any
        /// failing insert propagates to Execute, which rolls back.
        /// </summary>
        private void CreateNewTasks(IDbConnection cn,IDbTransaction trans) {
            string query = @"INSERT INTO [TasksSettings] ( [AccountsID], [TaskID], [AppId], [TaskName], [Priority], [ScheduleTaskType], [SchedulerNumber], [Interval], [Active], [IsEnabledSunday], [IsEnabledMonday], [IsEnabledTuesday], [IsEnabledWednesday], [IsEnabledThursday], [IsEnabledFriday], [IsEnabledSaturday], [FromTime], [ToTime], [AdvancedMode] ) VALUES (@AccountsID, @TaskID, @AppId, @TaskName, @Priority, @ScheduleTaskType, @SchedulerNumber, @Interval, @Active, @IsEnabledSunday, @IsEnabledMonday, @IsEnabledTuesday, @IsEnabledWednesday, @IsEnabledThursday, @IsEnabledFriday, @IsEnabledSaturday, @FromTime, @ToTime, @AdvancedMode)";
            try {
                using(IDbCommand cmd = cn.CreateCommand()) {
                    cmd.CommandType = CommandType.Text;
                    cmd.Transaction = trans;
                    foreach(NewSettings task in tasks) {
                        cmd.CommandText = query;
                        cmd.Parameters.Add(CreateParameter(cmd,"@AccountsID",task.AccountsID));
                        cmd.Parameters.Add(CreateParameter(cmd,"@TaskID",task.TaskID));
                        cmd.Parameters.Add(CreateParameter(cmd,"@AppId",task.AppId));
                        cmd.Parameters.Add(CreateParameter(cmd,"@TaskName",task.TaskName));
                        cmd.Parameters.Add(CreateParameter(cmd,"@Priority",task.Priority));
                        cmd.Parameters.Add(CreateParameter(cmd,"@ScheduleTaskType",task.ScheduleTaskType));
                        cmd.Parameters.Add(CreateParameter(cmd,"@SchedulerNumber",task.SchedulerNumber));
                        cmd.Parameters.Add(CreateParameter(cmd,"@Interval",task.Interval));
                        cmd.Parameters.Add(CreateParameter(cmd,"@Active",task.Active));
                        cmd.Parameters.Add(CreateParameter(cmd,"@IsEnabledSunday",task.IsEnabledSunday));
                        cmd.Parameters.Add(CreateParameter(cmd,"@IsEnabledMonday",task.IsEnabledMonday));
                        cmd.Parameters.Add(CreateParameter(cmd,"@IsEnabledTuesday",task.IsEnabledTuesday));
                        cmd.Parameters.Add(CreateParameter(cmd,"@IsEnabledWednesday",task.IsEnabledWednesday));
                        cmd.Parameters.Add(CreateParameter(cmd,"@IsEnabledThursday",task.IsEnabledThursday));
                        cmd.Parameters.Add(CreateParameter(cmd,"@IsEnabledFriday",task.IsEnabledFriday));
                        cmd.Parameters.Add(CreateParameter(cmd,"@IsEnabledSaturday",task.IsEnabledSaturday));
                        cmd.Parameters.Add(CreateParameter(cmd,"@FromTime",task.FromTime));
                        cmd.Parameters.Add(CreateParameter(cmd,"@ToTime",task.ToTime));
                        cmd.Parameters.Add(CreateParameter(cmd,"@AdvancedMode",task.AdvancedMode));
                        cmd.ExecuteNonQuery();
                        // Clearing is needed because the same parameter names are added again for
                        // the next task.
                        cmd.Parameters.Clear();
                    }
                }
            } catch(Exception) {
                throw;
            }
        }

        /// <summary>
        /// Builds a parameter with only its name and value set. It is not attached to the command
        /// here, so callers add it themselves.
        /// </summary>
        private static IDbDataParameter CreateParameter(IDbCommand cmd,string p,object value) {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = p;
            param.Value = value;
            return param;
        }

        /// <summary>
        /// Drops each listed table that still exists, checking existence inside the transaction so
        /// a table dropped for an earlier entry is seen as gone.
        /// </summary>
        private void DropOldTables(IDbConnection cn,IDbTransaction trans) {
            using(IDbCommand cmd = cn.CreateCommand()) {
                cmd.Transaction = trans;
                cmd.CommandType = CommandType.Text;
                foreach(ConnectorSettings setting in connectorSettings) {
                    cmd.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @TableName";
                    cmd.Parameters.Add(CreateParameter(cmd,"@TableName",setting.TableName));
                    bool v_TableExists = Int32.TryParse(cmd.ExecuteScalar().ToString(),out Int32 number) && number > 0;
                    cmd.Parameters.Clear();
                    if(v_TableExists) {
                        // The table name comes from connectorSettings and is placed in brackets in
                        // the statement.
                        cmd.CommandText = $"DROP TABLE [{setting.TableName}]";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
