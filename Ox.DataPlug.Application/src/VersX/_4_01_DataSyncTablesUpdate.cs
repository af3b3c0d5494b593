/*
 * Adds an AppId column to SyncTables and then stamps the current application id into it. Init runs
 * the ALTER TABLE as a non-query and reports an error when the driver returns zero. Execute, which
 * the callback contract runs after Init, relies on the new column existing and, when the table
 * holds rows, issues one mapped update that sets AppId on them. The nested mapped class supplies
 * both the column mapping and the named update command.
 */
using System;
using System.Data;

using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.Services;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    ///<summary>
    /// Ajout et renseignement de la colonne AppId de la table SyncTables
    ///</summary>
    sealed internal class _4_01_DataSyncTablesUpdate : AbstractDbVerXCallBack
    {
        /// <summary>
        /// The column is nullable so existing rows take NULL without needing a default value.
        /// </summary>
        private const string cst_AlterAddAppId = "ALTER TABLE SyncTables ADD AppId nvarchar(50) NULL";

        ///<summary>
        /// Constructeur.
        ///</summary>
        public _4_01_DataSyncTablesUpdate()
        {
        }

        /// <summary>
        /// Appelle avant l'execution du CallBack.
        /// Permet d'executer un ordre SQL au niveau du dataplug .
        /// Permet d'appeller une methode hors transaction par exemple la fonction Updates de la classe OxArticleServices
        /// *******************************************************************
        /// </summary>
        /// <returns>if false arreter l'execution du service</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande oCommand = new ITCSQLCommande(cst_AlterAddAppId, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                int intExec = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, oCommand);

                if (intExec != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                else
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
        }

        /// <summary>
        /// Renseigner l'AppId dans la table SyncTables
        /// *******************************************************************
        /// </summary>
        /// <param name="args">Paramètre avec qui le context d'execution du service (agent,identifiant caisse,...)</param>
        /// <returns>IResult avec le statut de l'operation</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {

            // When the count for the mapped table is zero there is nothing to stamp, and the step
            // falls through to OK.
            if (SQLMapBuilder.GetCountTable<UpDateDataSyncTables>() > 0)
            {
                using (UpDateDataSyncTables UpdateTablesToUpdate = new UpDateDataSyncTables())
                {
                    // A single object holds the value, and the update command uses only this
                    // field.
                    UpdateTablesToUpdate.AppId = OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID();

                    using (ITCListItemOM<UpDateDataSyncTables> internalOBM = new ITCListItemOM<UpDateDataSyncTables>(DefineConfigurationQuery.TypeClasseMappee))
                    {
                        try
                        {
                            // The name selects the update declared by the
                            // SQLUpdateCommandQueryListe attribute on UpDateDataSyncTables. That
                            // update sets only AppId and turns off the WHERE clause, so the value
                            // goes to every row.
                            internalOBM.ExcecuteUpdateList("UpDateDataSyncTables", UpdateTablesToUpdate);
                        }
                        catch (Exception e)
                        {
                            // Any exception is turned into an error result carrying its message,
                            // instead of escaping the callback.
                            return OxErrorHelper.GetResultError(e.Message, e, true);
                        }
                    }
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        #region Other classes
        /// <summary>
        /// Mapped to SyncTables through the dataplug connection provider with ReadUncommitted
        /// isolation; it exists only to carry AppId into the update above.
        /// </summary>
        [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
        [MapInfosOR("SyncTables", Isolation = TransactionIsolation.ti_ReadUncommitted)]
        [SQLUpdateCommandQueryListe("UpDateDataSyncTables", new[] { "AppId" }, new string[] { }, IncludeSK = false, DisableClauseWhere = true)]
        public class UpDateDataSyncTables : OxObject
        {
            [FieldMapping("AppId")]
            private string appId;

            public string AppId { get { return appId; } set { appId = value; } }
        }
        #endregion
    }
}
