/*
 * Walks the sync-table rows recorded for the ImageGallery table and, for each one, looks up the
 * gallery record with the same OrgFileName to check whether its stored file is still on disk. When
 * the file is missing, the gallery record is deleted first and then the sync row, inside a session
 * opened for that row. If either delete fails, that session is aborted and the error is returned
 * at once. Otherwise the session is ended. The return value is null when nothing was deleted, and
 * otherwise the outcome of the last deletion.
 */
namespace Ox.WinApplicationServices.Services
{
    using Ox.CommonCRUDServices.Contracts;
    using Ox.Sys.OxSecurity;
    using IxdeNia.Sys.ITCData.Data;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using Ox.Sys.OxServices.Contracts;
    using Ox.WinCRUDServices.Services;
    using IxdeNia.Sys.Utils;
    using Ox.WinCRUDServices.Helpers;
    using Ox.WinCRUDServices;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Data;
    using Ox.CommonApplicationServices;

    /// <summary>
    /// Removes image gallery entries whose files no longer exist.
    /// </summary>
    public class DataSyncTablesService : WinApplicationServices
    {
        /// <summary>
        /// Constructor Empty
        /// </summary>
        public DataSyncTablesService() 
            : base()
        {
        }

        #region CheckFiles
        /// <summary>
        /// check files 
        /// </summary>
        /// <param name="identity">Security</param>
        public IDataResult<int> CheckFiles(IWSIdentity identity)
        {
            // Stays null until a gallery record is deleted, and keeps the last deletion's outcome
            // across later rows that delete nothing.
            IDataResult<int> result = null;
            using (SyncTablesCRUDService syncTablesCRUDService = new SyncTablesCRUDService())
            {
                ITCEqualExpression expression = new ITCEqualExpression("TableName", "ImageGallery");

                System.Collections.Generic.IList<IDataSyncTables> listSyncTables = syncTablesCRUDService.SelectList(identity, expression);
                if (CollectionUtils.IsElementListe(listSyncTables))
                {
                    // Each row gets its own session: it is started before the lookup, then either
                    // aborted on a failed delete or ended at the bottom of the loop.
                    foreach (IDataSyncTables syncTables in listSyncTables)
                    {
                        //IMAGEGALLERY
                        //Start Session
                        WinApplicationServices.StartSession(identity, true);

                        using (ImageGalleryCRUDServices crudService = new ImageGalleryCRUDServices())
                        {
                            ITCEqualExpression expImage = new ITCEqualExpression("OrgFileName", syncTables.OrgFileName);
                            System.Collections.Generic.IList<Ox.CommonCRUDServices.Contracts.IDataImageGallery> listImageGallery = crudService.Select(identity, expImage);

                            if (CollectionUtils.IsElementListe(listImageGallery))
                            {
                                // Only the first match is examined; other records sharing the same
                                // OrgFileName are left alone.
                                IDataImageGallery dataImageGallery = listImageGallery[0];

                                //name file 
                                if (!FilesUtils.Exists(ImageGalleryHelper.ImageCRUDFileName(identity, dataImageGallery)))
                                {
                                    // The gallery record goes first, and the sync row is deleted
                                    // only if that succeeded, so this method never removes a sync
                                    // row while its gallery record remains.
                                    result = crudService.Delete(dataImageGallery);
                                    if (!result.IsError)
                                    {
                                        IDataResult<int> rtnTables = syncTablesCRUDService.Delete(syncTables);
                                        if (rtnTables.IsError)
                                        {
                                            // The sync-table delete outcome is copied into result
                                            // so that the error check below returns it.
                                            result.SetResult(rtnTables);
                                            // Cancel Session
                                            WinApplicationServices.AbortSession(identity);
                                        }
                                    }
                                    else
                                        // Cancel Session
                                        WinApplicationServices.AbortSession(identity);
                                }

                                // Returning on error skips EndSession because the session was
                                // already aborted above; the using blocks still dispose both CRUD
                                // services.
                                expImage.Dispose();
                                // Verify Error
                                if (result != null
                                    && result.IsError)
                                    return result;
                            }
                        }

                        // End Session
                        WinApplicationServices.EndSession(identity);
                    }
                }
            }

            return result;
        }

        #endregion
    }
}
