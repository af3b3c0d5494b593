/*
 * Creates the SageMuranoSettingScheduleTask table as a database upgrade step, guarded by an
 * existence check so that a rerun does not try to create it twice. Init asks information_schema
 * whether the table is present and keeps the answer in the _Exists field. Execute relies on that
 * field, so it must be called after Init on the same object. Called alone, it sees the initial
 * false and always runs the CREATE. The table keeps one scheduling row per account, keyed by
 * AccountsId.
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
    /// Création de la table SageMuranoSettingScheduleTask
    /// </summary>
    internal sealed class _6_60_DataSageMuranoSettingScheduleTaskCreate : AbstractDbVerXCallBack
    {
        #region Fields
        /// <summary>
        /// Champ privé booléen qui permet de savoir si la table existe
        /// </summary>
        private bool _Exists = false;

        /// <summary>
        /// Requête permettant de créer la table SageMuranoSettingScheduleTask
        /// </summary>
        private const string cst_Create_SageMuranoSettingsScheduleTask = @"CREATE TABLE SageMuranoSettingScheduleTask(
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

        /// <summary>
        /// Requête  SQL qui permet de savoir si la table existe
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'SageMuranoSettingScheduleTask')) then 1 else 0 end";

        #endregion

        #region Methods
        /// <summary>
        /// Fills _Exists from the existence query and returns success in every case that reaches
        /// the end. A failed or unexpected query result therefore does not stop the upgrade here;
        /// it only leaves the flag false so that Execute tries the CREATE.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(_6_60_DataSageMuranoSettingScheduleTaskCreate.cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.Normal))
            {
                // The CASE returns 1 or 0, and the as cast turns anything that is not a boxed int
                // into null. Example: the table exists, the scalar is 1, and _Exists becomes true.
                // The table is missing, the scalar is 0, and _Exists stays false. Because
                // table_name is matched without a schema, a same-named table in any schema sets
                // the flag.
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
        /// Branches on the flag from Init. If the table was not found, it runs the CREATE and
        /// reports its outcome. If the table was found, it returns success at once, leaving the
        /// existing table and its data untouched.
        /// </summary>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                // The table has eleven task slots, Task0 to Task10, each a nullable priority and a
                // name of up to 255 characters. It also has a general priority, a task type, an
                // interval, an active flag, seven weekday flags and a From/To time window, all
                // nullable except AccountsId.
                using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_Create_SageMuranoSettingsScheduleTask, System.Data.CommandType.Text, ITCTypeRequete.Normal))
                {
                    // The driver result must be nonzero for success; zero returns the generic
                    // update error after the using block disposes the command.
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
                // The table already exists, so nothing is created and the step reports success.
                return ResultServiceHelper.NewResultOK();
            }

        }
        #endregion

    }
}
