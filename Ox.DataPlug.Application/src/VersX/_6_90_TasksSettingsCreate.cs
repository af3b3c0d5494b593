/*
 * Creates the TasksSettings table when it is absent, as one step of a schema update. Init detects
 * the table indirectly by counting its AccountsID column in information_schema.columns and records
 * the answer in _Exists. Execute depends on Init having run first on the same instance. It either
 * returns OK at once or runs the CREATE TABLE and turns its row count into an OK or error result.
 */
using System;
using System.Linq;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Update from 6.90 For creation Table TasksSettings
    /// </summary>
    internal sealed class _6_90_TasksSettingsCreate : AbstractDbVerXCallBack
    {

        /// <summary>
        /// Finding this one key column is taken to mean the whole table exists.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'TasksSettings' and Column_Name='AccountsID'";
        private bool _Exists = false;





        /// <summary>
        /// Rows are keyed by the pair AccountsID, TaskID, so each account/task pair appears at most
        /// once. Active and the seven IsEnabled day flags are NOT NULL with no default, so inserts
        /// must supply them.
        /// </summary>
        private const string cst_CreateTasksSettings = "CREATE TABLE TasksSettings(\r\n\tAccountsID int NOT NULL,\r\n\tTaskID int NOT NULL,\r\n\tConnectorName nvarchar(100) NOT NULL,\r\n\tTaskName nvarchar(100) NOT NULL,\r\n\tPriority int NULL,\r\n\tScheduleTaskType int NULL,\r\n\tSchedulerNumber int NULL,\r\n\tInterval int NULL,\r\n\tActive bit NOT NULL,\r\n\tIsEnabledSunday bit NOT NULL,\r\n\tIsEnabledMonday bit NOT NULL,\r\n\tIsEnabledTuesday bit NOT NULL,\r\n\tIsEnabledWednesday bit NOT NULL,\r\n\tIsEnabledThursday bit NOT NULL,\r\n\tIsEnabledFriday bit NOT NULL,\r\n\tIsEnabledSaturday bit NOT NULL,\r\n\tFromTime datetime NULL,\r\n\tToTime datetime NULL,\r\n\tAdvancedMode bit NULL,\r\n    PRIMARY KEY (AccountsID,TaskID))";



        /// <summary>
        /// Init
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.SQL))
            {
                // Only a count of exactly 1 sets the flag; zero, any other count or a non-Int32
                // result leaves it false.
                if ((ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as Int32?) == 1)
                {
                    _Exists = true;
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                using (ITCSQLCommande command = new ITCSQLCommande(cst_CreateTasksSettings, System.Data.CommandType.Text, ITCTypeRequete.SQL))
                {
                    // Zero is the only count that leads to the error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    return ResultServiceHelper.NewError(new String[] { SR.ErrorUpdatingDatabase });
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
