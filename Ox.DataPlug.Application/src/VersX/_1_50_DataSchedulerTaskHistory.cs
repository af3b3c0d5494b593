/*
 * Creates the SchedulerTaskHistory table in one database version step, with one row per recorded
 * task run. Each row holds a task name, a label, the owning AccountsId, start and end times, a
 * success flag, a status code and a file name of up to 1000 characters. Execute sends the CREATE
 * TABLE and turns a zero driver result into the database-update error.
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
    public sealed class _1_50_DataSchedulerTaskHistory : AbstractDbVerXCallBack
    {
        #region Constantes privées

        /// <summary>
        /// Id is IDENTITY(1,1), so the database numbers rows 1, 2, 3 and so on, and inserts must
        /// not supply it. AccountsId is the only other NOT NULL column, and no foreign key ties it
        /// to Accounts.
        /// </summary>
        private const string sql_CreateSchedulerTaskHistory =
            @"CREATE TABLE [SchedulerTaskHistory](
	                                                            [Id] [int] IDENTITY(1,1)  PRIMARY KEY NOT NULL,
	                                                            [TaskName] [nvarchar](255) NULL,
                                                                [Libelle] [nvarchar](255) NULL,
	                                                            [AccountsId] [int] NOT NULL,
	                                                            [StartDate] [datetime] NULL,
	                                                            [EndDate] [datetime] NULL,
	                                                            [Succeeded] [bit] NULL,
	                                                            [StatusCode] [int] NULL,
	                                                            [FileName] [nvarchar](1000) NULL)";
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
            // Runs as a single non-query. Only Execute is overridden; the other callback steps
            // come from AbstractDbVerXCallBack.
            ITCSQLCommande _oSqlCommande = new ITCSQLCommande(sql_CreateSchedulerTaskHistory, CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _oSqlCommande) != 0)
            {
                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        #endregion OverrideVersX
    }
}
