/*
 * Creates the SageBESettingScheduleTask table during a database upgrade and skips creation when a
 * table of that name is already there. Init runs an existence query and records the answer in the
 * _Exists field. Execute then reads that field to choose between running the CREATE and returning
 * success straight away. Both calls must therefore be made on the same instance, with Init first.
 * If Execute runs alone, _Exists is still false, and the CREATE is attempted even on a database
 * that already has the table. The table holds one row per account, keyed by AccountsId.
 */
using System.Linq;
using Ox.Sys;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Création de la table SageBESettingScheduleTask
    /// </summary>
    internal sealed class _4_86_DataSageBESettingScheduleTaskCreate : AbstractDbVerXCallBack
    {
        #region Fields
        /// <summary>
        /// Champ privé booléen qui permet de savoir si la table existe
        /// </summary>
        private bool _Exists = false;

        /// <summary>
        /// Requête  SQL qui permet de savoir si la table existe
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'SageBESettingScheduleTask')) then 1 else 0 end";

        /// <summary>
        /// Requête permettant de créer la table SageBESettingsScheduleTask pour la connexion SageBE
        /// </summary>
        private const string cst_Create_SageBESettingsScheduleTask = @"CREATE TABLE SageBESettingScheduleTask(
	                                                                            [AccountsId] int NOT NULL PRIMARY KEY,
	                                                                            [Task0Priority] [int] NULL,
	                                                                            [Task0Name] [nvarchar](255) NULL,
	                                                                            [Task1Priority] [int] NULL,
	                                                                            [Task1Name] [nvarchar](255) NULL,
	                                                                            [Task2Priority] [int] NULL,
	                                                                            [Task2Name] [nvarchar](255) NULL,
	                                                                            [Task3Priority] [int] NULL,
	                                                                            [Task3Name] [nvarchar](255) NULL,
	                                                                            [Task4Priority] [int] NULL,
	                                                                            [Task4Name] [nvarchar](255) NULL,
	                                                                            [Task5Priority] [int] NULL,
	                                                                            [Task5Name] [nvarchar](255) NULL,
	                                                                            [Task6Priority] [int] NULL,
	                                                                            [Task6Name] [nvarchar](255) NULL,
	                                                                            [Task7Priority] [int] NULL,
	                                                                            [Task7Name] [nvarchar](255) NULL,
	                                                                            [Task8Priority] [int] NULL,
	                                                                            [Task8Name] [nvarchar](255) NULL,
	                                                                            [Task9Priority] [int] NULL,
	                                                                            [Task9Name] [nvarchar](255) NULL,
	                                                                            [Task10Priority] [int] NULL,
	                                                                            [Task10Name] [nvarchar](255) NULL,
	                                                                            [Priority] [int] NULL,
	                                                                            [ScheduleTaskType] [int] NULL,
	                                                                            [Interval] [int] NULL,
	                                                                            [Active] [bit] NULL,
	                                                                            [IsEnabledSunday] [bit] NULL,
	                                                                            [IsEnabledMonday] [bit] NULL,
	                                                                            [IsEnabledTuesday] [bit] NULL,
	                                                                            [IsEnabledWednesday] [bit] NULL,
	                                                                            [IsEnabledThursday] [bit] NULL,
	                                                                            [IsEnabledFriday] [bit] NULL,
	                                                                            [IsEnabledSaturday] [bit] NULL,
	                                                                            [FromTime] [datetime] NULL,
	                                                                            [ToTime] [datetime] NULL) ";
        #endregion

        #region Methods
        /// <summary>
        /// Runs the existence query and sets _Exists to true only when the query returns exactly 1.
        /// The query does not filter by schema, so a table of this name in any schema counts. Init
        /// reports success whatever the query returns.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(_4_86_DataSageBESettingScheduleTaskCreate.cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Normal))
            {
                // The as cast yields null when the scalar is not a boxed int, for instance a null
                // result, and _Exists then stays false. Example: if the table is present, the CASE
                // gives 1 and _Exists becomes true. If the table is absent, the CASE gives 0 and
                // the flag keeps its initial false.
                int? aExist = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, aITCSQLCommande) as int?;
                if (aExist != null)
                {
                    if (aExist == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Picks its work from the flag set in Init. With _Exists false it creates the table. With
        /// _Exists true it returns success without touching the database, so rerunning the upgrade
        /// does not fail on an existing table.
        /// </summary>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // The CREATE defines eleven numbered task slots, Task0 to Task10, each a nullable
                // priority and name pair. It adds scheduling columns for an interval, an active
                // flag, one enabled flag per weekday and a From/To time window. Only AccountsId is
                // required.
                using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_Create_SageBESettingsScheduleTask, System.Data.CommandType.Text, ITCTypeRequete.Normal))
                {
                    // A nonzero driver return is taken as success, and zero yields the generic
                    // database update error. The using block disposes the command in either case.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, aITCSQLCommande) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            else
            {
                // Reached when Init found the table, so creation is skipped and the step still
                // counts as done.
                return ResultServiceHelper.NewResultOK();
            }

        }
        #endregion

    }
}
