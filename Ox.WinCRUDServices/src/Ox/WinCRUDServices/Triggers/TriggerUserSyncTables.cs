using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices.Services;

namespace Ox.WinCRUDServices.Triggers
{
    /// <summary>
    /// Trigger de sauvegarde de DataUser
    /// </summary>
    public sealed class TriggerUserSyncTables : ITCAbstractHandlerQuery
    {
        #region Methods Internal...

        internal static IDataResult<int> UpdateSyncData(DataUser dataUser, string xmlCut )
        {
            using ( var syncTablesCRUDService = new SyncTablesCRUDService() )
            {
                var compInnerExp = new ITCEqualExpression( "TableName", "Users"  );
                var compExp = new ITCEqualExpression( "ValnetiaID", dataUser.Id );
                // This lookup filters on table name and id only, with the account scope coming
                // from the identity passed to Select.
                var critExp = new ITCAndExpression( compInnerExp, compExp  );

                var listDataSyncTables = syncTablesCRUDService.Select( dataUser.Identity, critExp  );

                if (CollectionUtils.IsElementListe(listDataSyncTables))
                {
                    // Only the first matching row is updated, so each user keeps a single main
                    // copy.
                    IDataSyncTables dataSyncTables = listDataSyncTables[0];

                    // La chaine passée en paramètre n'est pas renseignée, on restaure les informations intégrer de la collection
                    if ( STRUtils.IsNullOrEmpty( xmlCut ) )
                        dataSyncTables.DataToSynchronize = dataUser.XmlUserEntity;
                    else
                    {
                        // Sinon on met à jour les nouvelles données
                        dataSyncTables.DataToSynchronize = xmlCut;
                    }

                    // The id is set again so the row keeps pointing at this user even if it was
                    // found through another path.
                    dataSyncTables.ValnetiaId = dataUser.Id;

                    // Met à jour, la sauvegarde pour la propagation
                    return syncTablesCRUDService.Update( dataSyncTables );
                }

                // Si c'est le cas, on crée une instance "SyncTables"
                IDataSyncTables syncTables = syncTablesCRUDService.NewSyncTables( dataUser.Identity );

                syncTables.ValnetiaId = dataUser.Id;
                syncTables.TableName = "Users";

                // La chaine passée en paramètre n'est pas renseignée, on restaure les informations intégrer de la collection
                if ( STRUtils.IsNullOrEmpty( xmlCut ) )
                    syncTables.DataToSynchronize = dataUser.XmlUserEntity;
                else
                {
                    // Sinon on ajoute les nouvelles données
                    syncTables.DataToSynchronize = xmlCut;
                }

                // Met à jour, la sauvegarde pour la propagation
                return syncTablesCRUDService.Add( dataUser.Identity, syncTables );
            }
        }

        /// <summary>
        /// Adds one overflow chunk for a user; every call inserts a new row and never updates one.
        /// </summary>
        internal static IDataResult<int> UpdateSyncDataAnnexe(DataUser dataUser, string xmlCut)
        {
            using (SyncTablesAnnexeCRUDService syncTablesCRUDService = new SyncTablesAnnexeCRUDService())
            {
                // Si c'est le cas, on crée une instance "SyncTables"
                var syncTables = syncTablesCRUDService.NewSyncTables( dataUser.Identity );
                
                syncTables.ValnetiaId = dataUser.Id;
                syncTables.TableName = "Users";
                // Chunks are stored as given, with no extra split or length check.
                syncTables.DataToSynchronize = xmlCut;

                // Met à jour, la sauvegarde pour la propagation
                return syncTablesCRUDService.Add( syncTables );
            }
        }
        #endregion
        #region Methods Protected...

        /// <summary>
        /// Méthode HandlerBefore
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="args">paramètres de l'event ITCHandlerQueryArgs</param>
        protected override void Handler(object sender, ITCHandlerQueryArgs args)
        {
            DataUser dataUser = (DataUser)args.HandlerParam;

            StepExecuteMode step = args.StepMode;

            switch (step)
            {
                case StepExecuteMode.Before:
                    break;
                case StepExecuteMode.After:

                    // Only objects flagged for synchronisation touch the copy tables.
                    if (dataUser.SyncData)
                    {
                        // Old chunks are deleted first so a shorter new XML leaves no stale chunks
                        // behind.
                        using (var syncTablesAnnexeCRUDService = new SyncTablesAnnexeCRUDService())
                        {
                            var critTableName = new ITCEqualExpression("TableName", "Users");
                            var critValnetiaId = new ITCEqualExpression("ValnetiaID", dataUser.Id);

                            ITCAndExpression andExpression = new ITCAndExpression(critTableName, critValnetiaId);

                            var listDataSyncTables = syncTablesAnnexeCRUDService.Select(dataUser.Identity, andExpression);

                            foreach (IDataSyncTablesAnnexe dataSyncTables in listDataSyncTables)
                            {
                                // Supprime la ligne de sauvegarde
                                IDataResult<int> result = syncTablesAnnexeCRUDService.Delete(dataSyncTables);

                                // On a failed delete the loop goes on; ErrorTag keeps only the
                                // last error.
                                if (result.IsError)
                                {
                                    args.Cancel = true;

                                    IResult errorResult = new ResultService();

                                    errorResult.SetResult( result );

                                    args.ErrorTag = errorResult;
                                }
                            }
                        }

                        // 4000 c'est la taille pour des données FIXE dans la DataBase;
                        if (!STRUtils.IsNullOrEmpty(dataUser.XmlUserEntity) && dataUser.XmlUserEntity.Length > 4000)
                        {
                            // Rechercher les xml de premier niveau renvoi 4000 - 15, taille maximum et ne coupe pas @#@ c'est fait !!!
                            var arrayStrig = STRUtils.StringToArrayString(dataUser.XmlUserEntity, 4000 );

                            // Le premier élément du tableau est la table 
                            if ( !STRUtils.IsNullOrEmpty( arrayStrig[0] ) )
                            {
                                IDataResult<int> resultTrigger = UpdateSyncData( dataUser, arrayStrig[0] );

                                // A failure on the main row does not stop the chunk inserts that
                                // follow.
                                if ( resultTrigger.IsError )
                                {
                                    args.Cancel = true;

                                    IResult errorResult = new ResultService();

                                    errorResult.SetResult( resultTrigger );

                                    args.ErrorTag = errorResult;
                                }

                                // Le reste sont des blocs pour la table syncTablesAnnexeCRUDService
                                for ( int i = 1; i < arrayStrig.Length; i++ )
                                {
                                    // Empty pieces are skipped, so no blank overflow rows are
                                    // stored.
                                    if ( !STRUtils.IsNullOrEmpty( arrayStrig[i] ) )
                                    {
                                        resultTrigger = UpdateSyncDataAnnexe( dataUser, arrayStrig[i] );

                                        if ( resultTrigger.IsError )
                                        {
                                            args.Cancel = true;

                                            IResult errorResult = new ResultService();

                                            errorResult.SetResult( resultTrigger );

                                            args.ErrorTag = errorResult;
                                        }
                                    }
                                }
                            }
                        }
                        else if ( !STRUtils.IsNullOrEmpty( dataUser.XmlUserEntity ) )
                        {
                            IDataResult<int> resultTrigger = UpdateSyncData( dataUser, null );

                            if ( resultTrigger.IsError )
                            {
                                args.Cancel = true;

                                IResult errorResult = new ResultService();

                                errorResult.SetResult(resultTrigger);

                                args.ErrorTag = errorResult;
                            }
                        }
                    }
                    break;
            }
        }
        #endregion
    }
}
