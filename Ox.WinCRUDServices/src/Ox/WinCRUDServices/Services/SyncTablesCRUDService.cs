/*
 * Persists DataSyncTables records through the base OMQuery methods, and SetResult carries the
 * query status on each result. Reads take two forms. Overloads that take an identity use a
 * MiroVanList whose factory builds each row with an identity from the sender. The criterion-only
 * Select fills a list from a DataTable using a parameterless factory. No fixed filter is added, so
 * criteria, including null, go straight to the query layer. The identity-taking Add first runs an
 * ImageGallery/OrgFileName lookup through a second service instance and inserts only when
 * CollectionUtils.IsElementListe reports false for that lookup.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.Utils;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using System;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class SyncTablesCRUDService : WinCRUDService
    {
        public IDataSyncTables NewSyncTables(IWSIdentity identity)
        {
            return new DataSyncTables(identity);
        }

        /// <summary>
        /// Row factory for MiroVanList reads. It takes the identity from the sender cast to
        /// IAgregatIdentity, so a sender without that interface causes a null dereference.
        /// </summary>
        IDataSyncTables NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataSyncTables((sender as IAgregatIdentity).Identity);
        }

        object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataSyncTables();
        }

        /// <summary>
        /// Ajouter un nouveau DataSyncTables
        /// Id sera mis à jour
        /// </summary>
        /// <param name="DataSyncTables"></param>
        public IDataResult<IDataSyncTables> Add(IDataSyncTables DataSyncTables)
        {
            DataSyncTables dataSyncTables = CastAndCheckInstance<DataSyncTables, IDataSyncTables>(DataSyncTables);
            // The result holds the whole instance rather than its Id. It is created before the
            // insert but refers to the same object, so an Id set by the insert is visible through
            // Data.
            DataResultService<IDataSyncTables> result = new DataResultService<IDataSyncTables>(dataSyncTables);
            result.SetResult(OMQueryInsert(dataSyncTables));
            return result;
        }

        public IDataResult<int> Update(IDataSyncTables DataSyncTables)
        {
            DataSyncTables dataSyncTables = CastAndCheckInstance<DataSyncTables, IDataSyncTables>(DataSyncTables);
            DataResultService<int> result = new DataResultService<int>(dataSyncTables.Id);
            result.SetResult(OMQueryUpdate(dataSyncTables));
            return result;
        }

        public IList<IDataSyncTables> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataSyncTables, IDataSyncTables> miroVanList = new MiroVanList<DataSyncTables, IDataSyncTables>(identity))
            {
                // The method group resolves to the (sender, args) factory, so each row is built
                // with the identity taken from the sender.
                miroVanList.NewInstanceCallBack = NewInstanceDataCILHandler;
                miroVanList.SelectByCritere(predicate);
                return miroVanList.FluxToList();
            }
        }

        public IList<IDataSyncTables> Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataSyncTables> iTCDatasItems = new ITCDatasItems<DataSyncTables>())
            {
                System.Data.DataTable dataTable = iTCDatasItems.SelectByCritere(predicate);
                try
                {
                    List<IDataSyncTables> list = new List<IDataSyncTables>(dataTable.Rows.Count);
                    // Resolves to the parameterless factory; rows from this overload carry no
                    // identity.
                    ITCPersistanceDataUtils.ReadDataReader<DataSyncTables>(dataTable.CreateDataReader(), list, NewInstanceDataCILHandler);
                    return list;
                }
                finally
                {
                    dataTable.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs exactly the same steps as Select(IWSIdentity, IITCCritere).
        /// </summary>
        public IList<IDataSyncTables> SelectList(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataSyncTables, IDataSyncTables> miroVanList = new MiroVanList<DataSyncTables, IDataSyncTables>(identity))
            {
                miroVanList.NewInstanceCallBack = NewInstanceDataCILHandler;
                miroVanList.SelectByCritere(predicate);
                return miroVanList.FluxToList();
            }
        }

        public void StartSession(IWSIdentity identity)
        {
            SessionHelper.StartSession(identity);
        }

        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }

        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }

        public IDataResult<int> Delete(IDataSyncTables dataSyncTables)
        {
            DataSyncTables dataSyncTables2 = CastAndCheckInstance<DataSyncTables, IDataSyncTables>(dataSyncTables);
            IResult result = OMQueryDelete(dataSyncTables2);
            // The returned key is Id, the same key that Update returns.
            DataResultService<int> result2 = new DataResultService<int>(dataSyncTables2.Id);
            result2.SetResult(result);
            return result2;
        }

        public int Count(IITCCritere predicate)
        {
            // The criterion is passed through unchanged, with no filter added.
            return SQLMapBuilder.GetCountListe<DataSyncTables>(predicate);
        }

        /// <summary>
        /// Example: if the lookup is reported non-empty, nothing is inserted and Data is left
        /// unset. If the insert succeeds, Data becomes the new Id. If the insert reports an error,
        /// that error is copied and returned at once. The TableName of syncTables itself is never
        /// checked.
        /// </summary>
        public IDataResult<int> Add(IWSIdentity identity, IDataSyncTables syncTables)
        {
            ValnetiaIdResult valnetiaIdResult = new ValnetiaIdResult();
            // A separate service instance runs the lookup and the insert. The outer finally
            // releases it through FreeService on every path, including the early error return.
            SyncTablesCRUDService syncTablesCRUDService = new SyncTablesCRUDService();
            try
            {
                ITCEqualExpression lhs = new ITCEqualExpression("TableName", "ImageGallery");
                // A null syncTables throws here, before any lookup runs.
                ITCEqualExpression rhs = new ITCEqualExpression("OrgFileName", syncTables.OrgFileName);
                ITCAndExpression predicate = new ITCAndExpression(lhs, rhs);
                try
                {
                    // The insert runs only when IsElementListe returns false for the result of the
                    // identity-based Select.
                    if (!CollectionUtils.IsElementListe(syncTablesCRUDService.Select(identity, predicate)))
                    {
                        IDataResult<IDataSyncTables> dataResult = syncTablesCRUDService.Add(syncTables);
                        if (dataResult.IsError)
                        {
                            valnetiaIdResult.SetResult(dataResult);
                            return valnetiaIdResult;
                        }

                        // Data is the same instance that was passed in, so this reads the Id that
                        // the insert set on it.
                        valnetiaIdResult.Data = dataResult.Data.Id;
                    }
                }
                finally
                {
                    // The expressions are disposed even when the lookup or the insert throws, and
                    // the early return inside the try also passes through here.
                    rhs.Dispose();
                    lhs.Dispose();
                    predicate.Dispose();
                }

                return valnetiaIdResult;
            }
            finally
            {
                OxAbstractService.FreeService(syncTablesCRUDService);
            }
        }
    }
}
