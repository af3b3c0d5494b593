/*
 * Query trigger that removes the matching sync-tables entry for a product once the product
 * operation has completed. The handler builds an AND of three equality tests: table name Products,
 * the product's ProductID, and its AccountsId. It reads the matches through SyncTablesCRUDService
 * and deletes only the first one. A failed delete cancels the operation and stores an IResult in
 * ErrorTag.
 */
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.WinCRUDServices.Services;
using System.Collections.Generic;
namespace Ox.WinCRUDServices.Triggers
{
    public sealed class TriggerDeleteProductExtSyncTables : IxdeNia.Sys.ITCData.Data.Query.Classes.ITCAbstractHandlerQuery
    {
        protected override void Handler(object sender, ITCHandlerQueryArgs args)
        {
            // The cast runs before the step check, so HandlerParam must be a DataProductExt even
            // in the Before step.
            var dataProduct = (Ox.WinCRUDServices.DataProductExt)args.HandlerParam;

            switch (args.StepMode)
            {
                case StepExecuteMode.Before:
                    break;
                case StepExecuteMode.After:
                    using (SyncTablesCRUDService serv = new SyncTablesCRUDService())
                    {
                        using (var oper1 = new ITCEqualExpression("TableName", "Products"))
                        {
                            using (var oper2 = new ITCEqualExpression("ValnetiaID", dataProduct.ProductID))
                            {
                                using (var oper3 = new ITCEqualExpression("AccountsId", dataProduct.AccountsId))
                                {
                                    using (var predicate = new ITCAndJunction(new[] { oper2, oper1, oper3 }))
                                    {
                                        IList<IDataSyncTables> lstSyncTables = serv.Select(predicate);
                                        // Only element 0 is deleted; any further matches stay.
                                        if (CollectionUtils.IsElementListe(lstSyncTables))
                                        {
                                            var dataSyncTables = lstSyncTables[0];
                                            IDataResult<int> dataResult = serv.Delete(dataSyncTables);
                                            if (dataResult.IsError)
                                            {
                                                // Cancel plus ErrorTag carry the sync-table delete
                                                // failure back to the query pipeline, using the
                                                // status code and error details from the delete
                                                // result.
                                                args.Cancel = true;
                                                IResult result = new ResultService(dataResult.StatusCode, dataResult.ErrorDetails, args.Context.Error);
                                                args.ErrorTag = result;
                                            }
                                        }
                                        return;
                                    }
                                }
                            }
                        }

                    }
            }
        }
    }
}
