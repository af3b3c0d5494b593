/*
 * Two query triggers keep sync entries in step with gallery images: the outer handler adds an
 * entry with table name "ImageGallery" in the After step, and the nested handler finds and deletes
 * such an entry. Each handler opens its own SyncTablesCRUDService for the call and disposes it
 * when its using block ends. On a service error both set Cancel and put a ResultService with the
 * status code and details into ErrorTag. Neither does anything in the Before step.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices.Services;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Triggers
{
    /// <summary>
    /// Records a sync entry for a newly stored gallery image so its file can be synchronised.
    /// </summary>
    public sealed class TriggerImageGallerySyncTables : IxdeNia.Sys.ITCData.Data.Query.Classes.ITCAbstractHandlerQuery
    {
        protected override void Handler(object sender, ITCHandlerQueryArgs args)
        {
            // The cast runs before the step check, so a non-null HandlerParam of another type
            // throws InvalidCastException even in the Before step.
            var dataProductImage = (Ox.CommonCRUDServices.Contracts.IDataImageGallery)args.HandlerParam;

            switch (args.StepMode)
            {
                case StepExecuteMode.Before:
                    break;
                case StepExecuteMode.After:
                    // Images without an original file name get no sync entry.
                    if (!STRUtils.IsNullOrEmpty(dataProductImage.OrgFileName))
                    {
                        using (SyncTablesCRUDService serv = new SyncTablesCRUDService())
                        {
                            // The entry is built from the image's Identity, and the same Identity
                            // is passed to Add. ValnetiaId carries the image Id, the value the
                            // delete trigger later matches on ValnetiaID.
                            IDataSyncTables dataSyncTables = serv.NewSyncTables(dataProductImage.Identity);
                            dataSyncTables.TableName = "ImageGallery";
                            dataSyncTables.OrgFileName = dataProductImage.OrgFileName;
                            dataSyncTables.ValnetiaId = dataProductImage.Id;
                            IDataResult<int> dataResult = serv.Add(dataProductImage.Identity, dataSyncTables);
                            // A failed add cancels the triggering query and returns the status and
                            // details through ErrorTag.
                            if (dataResult.IsError)
                            {
                                args.Cancel = true;
                                // This result holds only the status code and details, while
                                // TriggerDeleteProductExtSyncTables also passes
                                // args.Context.Error.
                                ResultService result = new ResultService();
                                result.StatusCode = dataResult.StatusCode;
                                result.ErrorDetails = dataResult.ErrorDetails;
                                args.ErrorTag = result;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes the gallery image's sync entry matched on table name "ImageGallery", image id
        /// and account id; only the first match is deleted.
        /// </summary>
        public sealed class TriggerDeleteImageGallerySyncTables : IxdeNia.Sys.ITCData.Data.Query.Classes.ITCAbstractHandlerQuery
        {
            protected override void Handler(object sender, ITCHandlerQueryArgs args)
            {
                // Here the parameter is cast to the concrete DataImageGallery rather than the
                // interface, so another IDataImageGallery implementation fails the cast.
                var dataProductImage = (DataImageGallery)args.HandlerParam;

                switch (args.StepMode)
                {
                    case StepExecuteMode.Before:
                        break;
                    case StepExecuteMode.After:
                        using (SyncTablesCRUDService serv = new SyncTablesCRUDService())
                        {
                            // The three equalities are joined with AND. For example, image Id 42
                            // of account 7 matches only entries with TableName "ImageGallery",
                            // ValnetiaID 42 and AccountsId 7.
                            IITCCritere oper1 = new ITCEqualExpression("TableName", "ImageGallery");
                            IITCCritere oper2 = new ITCEqualExpression("ValnetiaID", dataProductImage.Id);
                            IITCCritere oper3 = new ITCEqualExpression("AccountsId", dataProductImage.AccountsId);
                            ITCAndJunction predicate = new ITCAndJunction(new[] { oper2, oper1, oper3 });
                            IList<IDataSyncTables> lstSyncTables = serv.Select(predicate);
                            // When no entry matches, nothing is deleted and the triggering query
                            // is not cancelled.
                            if (CollectionUtils.IsElementListe(lstSyncTables))
                            {
                                var dataSyncTables = lstSyncTables[0];
                                IDataResult<int> dataResult = serv.Delete(dataSyncTables);
                                // A failed delete cancels the triggering query so the image row
                                // and its sync entry stay together.
                                if (dataResult.IsError)
                                {
                                    args.Cancel = true;
                                    ResultService result = new ResultService();
                                    result.StatusCode = dataResult.StatusCode;
                                    result.ErrorDetails = dataResult.ErrorDetails;
                                    args.ErrorTag = result;
                                }
                            }
                        }
                        break;
                }
            }
        }
    }
}
