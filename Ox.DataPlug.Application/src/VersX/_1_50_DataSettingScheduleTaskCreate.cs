/*
 * Creates the SettingScheduleTask table in one database version step. For each account it stores a
 * task name, priority, schedule type, interval, an active flag, an enabled flag for each day from
 * Sunday to Saturday, and a FromTime to ToTime window. Execute sends the CREATE TABLE and returns
 * the database-update error when the driver result is zero.
 */
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

using System.Data;
using System.Security.Permissions;

namespace Ox.DataPlug.Application.VersX
{
    [SecurityPermission(SecurityAction.Demand)]
    public sealed class _1_50_DataSettingScheduleTaskCreate : AbstractDbVerXCallBack
    {
        #region Constantes privées

        /// <summary>
        /// AccountsId alone is the primary key, so the table can hold only one task row per
        /// account. TaskName is required, while every other column may stay NULL.
        /// </summary>
        private const string sql_CreateSettingScheduleTask =
            @"CREATE TABLE SettingScheduleTask(
	                            AccountsId int PRIMARY KEY NOT NULL,
	                            TaskName nvarchar(255) NOT NULL,
	                            Priority int NULL,
	                            ScheduleTaskType int NULL,
	                            Interval int NULL,
	                            Active bit NULL,
	                            IsEnabledSunday bit NULL,
	                            IsEnabledMonday bit NULL,
	                            IsEnabledTuesday bit NULL,
	                            IsEnabledWednesday bit NULL,
	                            IsEnabledThursday bit NULL,
	                            IsEnabledFriday bit NULL,
	                            IsEnabledSaturday bit NULL,
	                            FromTime datetime NULL,
	                            ToTime datetime NULL)";

        #endregion Constantes privées

        #region OverrideVersX

        /// <summary>
        /// Exécute la mise à jour associé à cette vers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Only Execute is overridden; the other callback steps are inherited from
            // AbstractDbVerXCallBack.
            ITCSQLCommande _oSqlCommande = new ITCSQLCommande(sql_CreateSettingScheduleTask, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
            {
                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        #endregion OverrideVersX
    }
}
