/*
 * Creates the SageSettingScheduleTask table as one database version step. The table holds a row
 * keyed by AccountsId, with eleven numbered slots, Task0 through Task10, and each slot pairs a
 * nullable integer priority with a nullable name of up to 255 characters. Only Execute is
 * overridden; the other callback steps come from AbstractDbVerXCallBack. Execute builds one
 * command from the CREATE TABLE text, runs it through the driver in args, and maps a zero result
 * to the shared database-update error.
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
    /// <summary>
    /// Callers must satisfy the class-level SecurityPermission demand. The class is public and
    /// sealed, so it cannot be extended.
    /// </summary>
    [SecurityPermission(SecurityAction.Demand)]
    public sealed class _1_50_DataSageSettingScheduleTask : AbstractDbVerXCallBack
    {
        #region Constantes privées

        /// <summary>
        /// AccountsId is the primary key, so the database rejects a second row for the same
        /// account. A task slot left out of an insert holds NULL in both its priority and name
        /// columns.
        /// </summary>
        private const string sql_CreateSageSettingScheduleTask =
            @"CREATE TABLE SageSettingScheduleTask(
	                                                                AccountsId int PRIMARY KEY NOT NULL,
	                                                                Task0Priority int NULL,
	                                                                Task0Name nvarchar(255) NULL,
	                                                                Task1Priority int NULL,
	                                                                Task1Name nvarchar(255) NULL,
	                                                                Task2Priority int NULL,
	                                                                Task2Name nvarchar(255) NULL,
	                                                                Task3Priority int NULL,
	                                                                Task3Name nvarchar(255) NULL,
	                                                                Task4Priority int NULL,
	                                                                Task4Name nvarchar(255) NULL,
	                                                                Task5Priority int NULL,
	                                                                Task5Name nvarchar(255) NULL,
	                                                                Task6Priority int NULL,
	                                                                Task6Name nvarchar(255) NULL,
	                                                                Task7Priority int NULL,
	                                                                Task7Name nvarchar(255) NULL,
	                                                                Task8Priority int NULL,
	                                                                Task8Name nvarchar(255) NULL,
	                                                                Task9Priority int NULL,
	                                                                Task9Name nvarchar(255) NULL,
	                                                                Task10Priority int NULL,
	                                                                Task10Name nvarchar(255) NULL)";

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
            // The whole CREATE TABLE is sent as a single text command run as a non-query.
            ITCSQLCommande _oSqlCommande = new ITCSQLCommande(sql_CreateSageSettingScheduleTask, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
            // A nonzero return is taken as success; zero leads to the error below.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
            {
                return ResultServiceHelper.NewResultOK();
            }
            // Same SR.ErrorUpdatingDatabase message that the other version steps use, so the
            // caller sees no table-specific detail.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        #endregion OverrideVersX
    }
}
