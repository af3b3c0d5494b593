namespace Ox.DataPlug.Application.VersX
{
    #region " Using Directives "

    using System.Collections.Generic;
    using System.Data;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;
    #endregion

    /// <summary>
    /// Change SyncTables and UpdateHistoryLog AppID for SAGE and PIE Plugins
    /// </summary>
    /// <since>2013.05.10</since>
    internal sealed class _4_96_DataUpdateAppIdSyncTable : AbstractDbVerXCallBack
    {
        #region " Constants "

        /// <summary>
        /// Command string that updates appId for SageFr71 appId
        /// </summary>
        private const string cst_UpdateAppIdSageFr71 = "UPDATE SyncTables SET AppId='YOUR_SAGE_FR71_APP_ID' WHERE AppId='YOUR_SAGE_FR71_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for SageFr2010 appId
        /// </summary>
        private const string cst_UpdateAppIdSageFr77 = "UPDATE SyncTables SET AppId='YOUR_SAGE_FR77_APP_ID' WHERE AppId='YOUR_SAGE_FR77_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for PIE appId
        /// </summary>
        private const string cst_UpdateAppIdPIE = "UPDATE SyncTables SET AppId='YOUR_PIE_APP_ID' WHERE AppId='YOUR_PIE_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for Sage UK appId
        /// </summary>
        private const string cst_UpdateAppIdSageUk2013 = "UPDATE SyncTables SET AppId='YOUR_SAGE_UK_APP_ID' WHERE AppId='YOUR_SAGE_UK2013_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for Sage UK 2014 appId
        /// </summary>
        private const string cst_UpdateAppIdSageUk2014 = "UPDATE SyncTables SET AppId='YOUR_SAGE_UK_APP_ID' WHERE AppId='YOUR_SAGE_UK2014_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for Sage UK 2015 appId
        /// </summary>
        private const string cst_UpdateAppIdSageUk2015 = "UPDATE SyncTables SET AppId='YOUR_SAGE_UK_APP_ID' WHERE AppId='YOUR_SAGE_UK2015_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for Sage Email notification appId
        /// </summary>
        private const string cst_UpdateAppIdSageEmailNotif = "UPDATE SyncTables SET AppId='YOUR_SAGE_EMAIL_NOTIF_APP_ID' WHERE AppId='YOUR_SAGE_EMAIL_NOTIF_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for Ciel appId
        /// </summary>
        private const string cst_UpdateAppIdCiel = "UPDATE SyncTables SET AppId='YOUR_CIEL_APP_ID' WHERE AppId='YOUR_CIEL_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for Sage ES appId
        /// </summary>
        private const string cst_UpdateAppIdSageES = "UPDATE SyncTables SET AppId='YOUR_SAGE_ES_APP_ID' WHERE AppId='YOUR_SAGE_ES_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for Sage BE appId
        /// </summary>
        private const string cst_UpdateAppIdSageBE = "UPDATE SyncTables SET AppId='YOUR_SAGE_BE_APP_ID' WHERE AppId='YOUR_SAGE_BE_LEGACY_APP_ID'";

        /// <summary>
        /// Command string that updates appId for DataPlug appId
        /// </summary>
        private const string cst_UpdateAppIdDataPlug = "UPDATE SyncTables SET AppId='YOUR_DATAPLUG_APP_ID' WHERE AppId='YOUR_DATAPLUG_LEGACY_APP_ID'";
        #endregion

        #region " Verx "

        /// <summary>
        /// Init table variables
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // No probe is needed, because each update matches only rows still holding a legacy
            // value. A second run then changes zero rows and is harmless.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Execute verx
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // update appId
            foreach (var _Command in CommandList())
            {
                // Only -1 counts as failure, so an update matching zero rows is still a success.
                // This keeps the step repeatable on a database that was already migrated. The
                // first failure stops the loop, and updates already run are not reverted.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) == -1)
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            // set default state
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Construct command list
        /// </summary>
        /// <returns>List of commands</returns>
        private List<ITCSQLCommande> CommandList()
        {
            // return the list of commands
            return new List<ITCSQLCommande>()
                {
                    new ITCSQLCommande(cst_UpdateAppIdSageFr71, CommandType.Text, ITCTypeRequete.Schema), 
                    new ITCSQLCommande(cst_UpdateAppIdSageFr77, CommandType.Text, ITCTypeRequete.Schema), 
                    new ITCSQLCommande(cst_UpdateAppIdPIE, CommandType.Text, ITCTypeRequete.Schema), 
                    new ITCSQLCommande(cst_UpdateAppIdSageUk2013, CommandType.Text, ITCTypeRequete.Schema), 
                    new ITCSQLCommande(cst_UpdateAppIdSageUk2014, CommandType.Text, ITCTypeRequete.Schema), 
                    new ITCSQLCommande(cst_UpdateAppIdSageUk2015, CommandType.Text, ITCTypeRequete.Schema), 
                    new ITCSQLCommande(cst_UpdateAppIdSageEmailNotif, CommandType.Text, ITCTypeRequete.Schema), 
                    new ITCSQLCommande(cst_UpdateAppIdCiel, CommandType.Text, ITCTypeRequete.Schema),
                    new ITCSQLCommande(cst_UpdateAppIdSageES, CommandType.Text, ITCTypeRequete.Schema),
                    new ITCSQLCommande(cst_UpdateAppIdSageBE, CommandType.Text, ITCTypeRequete.Schema),
                    new ITCSQLCommande(cst_UpdateAppIdDataPlug, CommandType.Text, ITCTypeRequete.Schema) 
                };
        }
        #endregion
    }
}
