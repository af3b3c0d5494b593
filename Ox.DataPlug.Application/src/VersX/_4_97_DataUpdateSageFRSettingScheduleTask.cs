/*
 * Clears the stored task names by setting Task0Name through Task10Name to NULL on every row of
 * SageFRSettingScheduleTask during the Execute step of a versioned update. Init does nothing, and
 * the remaining callbacks come from AbstractDbVerXCallBack. CommandList supplies the single
 * UPDATE, and Execute runs the listed commands in order, stopping at the first failure.
 */
using System.Collections.Generic;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour 4.97
    /// </summary>
    sealed class _4_97_DataUpdateSageFRSettingScheduleTask : AbstractDbVerXCallBack
    {
        /// <summary>
        /// With no WHERE clause, the statement resets all rows; eleven columns, numbered 0 to 10,
        /// are set to NULL.
        /// </summary>
        const string cst_UpdateTasksName = @"UPDATE SageFRSettingScheduleTask      SET [Task0Name] = NULL
                                                                                                  ,[Task1Name] = NULL
                                                                                                  ,[Task2Name] = NULL
                                                                                                  ,[Task3Name] = NULL
                                                                                                  ,[Task4Name] = NULL
                                                                                                  ,[Task5Name] = NULL
                                                                                                  ,[Task6Name] = NULL
                                                                                                  ,[Task7Name] = NULL
                                                                                                  ,[Task8Name] = NULL
                                                                                                  ,[Task9Name] = NULL
                                                                                                  ,[Task10Name] = NULL";
        #region IOxDbVersXCallBack Membres

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande cmd in CommandList())
            {
                // Only -1 counts as failure here, so a zero result passes, unlike the ALTER-based
                // updates where zero stops the run.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == -1)
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Execute runs the entries in list order; the list holds the one UPDATE.
        /// </summary>
        List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_UpdateTasksName, CommandType.Text, ITCTypeRequete.AddNeWiewColums)
            };
        }

        #endregion
    }
}
