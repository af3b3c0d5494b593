/*
 * Provides add, update, delete, single-record and criteria-based list reads, and a row count for
 * account records, on top of WinCRUDService. Each write casts the interface argument to the
 * concrete DataAccount through CastAndCheckInstance and hands it to a short-lived ITCOMQuery,
 * which the using block disposes when the method returns. Each write then reports the entity's Id.
 * Failures in the single-record read become status-500 results, while the other methods catch
 * nothing and let exceptions reach the caller.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class AccountCRUDService : WinCRUDService
    {
        /// <summary>
        /// Row factory given to ReadDataReader, so each DataTable row is read into a fresh
        /// DataAccount. Its args are not consulted.
        /// </summary>
        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            return new DataAccount();
        }

        /// <summary>
        /// Inserts the account and returns its Id. The Id is read from the entity after Insert has
        /// run.
        /// </summary>
        public IDataResult<int> Add(IDataAccount dataAccount)
        {
            using (var entitie = new ITCOMQuery<DataAccount>())
            {
                // The cast runs inside the using block, so the query object is still disposed if
                // the cast check throws.
                DataAccount account = CastAndCheckInstance<DataAccount, IDataAccount>(dataAccount);
                entitie.Insert(account);
                return new DataResultService<int>(account.Id);
            }
        }

        /// <summary>
        /// Updates the account and returns the Id of the object passed in.
        /// </summary>
        public IDataResult<int> Update(IDataAccount dataAccount)
        {
            using (var entitie = new ITCOMQuery<DataAccount>())
            {
                DataAccount account = CastAndCheckInstance<DataAccount, IDataAccount>(dataAccount);
                entitie.Update(account);
                return new DataResultService<int>(account.Id);
            }
        }

        /// <summary>
        /// Deletes the account and returns the Id of the object passed in.
        /// </summary>
        public IDataResult<int> Delete(IDataAccount dataAccount)
        {
            using (var entitie = new ITCOMQuery<DataAccount>())
            {
                DataAccount account = CastAndCheckInstance<DataAccount, IDataAccount>(dataAccount);
                entitie.Delete(account);
                return new DataResultService<int>(account.Id);
            }
        }

        /// <summary>
        /// With an argument, that instance is filled in place and returned when query.Select
        /// reports a positive count. With null, a collection is selected without criteria, and its
        /// first row is returned instead.
        /// </summary>
        public IDataResult<IDataAccount> Select(IDataAccount dataAccount)
        {
            IDataResult<IDataAccount> resultData = new DataResultService<IDataAccount>();
            if (dataAccount != null)
            {
                using (var query = new ITCOMQuery<DataAccount>())
                {
                    var tmpDataAccount = CastAndCheckInstance<DataAccount, IDataAccount>(dataAccount);
                    try
                    {
                        int intProd = query.Select(tmpDataAccount);
                        if (intProd > 0)
                        {
                            resultData = new DataResultService<IDataAccount>(tmpDataAccount);
                        }
                        else
                        {
                            // No row matched, so the result carries null with status 500 but no
                            // message or exception, unlike the catch branch below.
                            resultData = new DataResultService<IDataAccount>(null, 500);
                        }
                    }
                    catch (Exception ex)
                    {
                        resultData = new DataResultService<IDataAccount>(null, 500, ex.Message, ex);
                    }
                }
            }
            else
            {
                using (var dataCollectionSelect = new ITCDatasItems<DataAccount>(IxdeNia.Sys.ITCData.Data.Query.Configuration.DefineConfigurationQuery.TypeClasseMappee))
                {
                    try
                    {
                        dataCollectionSelect.Select();
                        if (dataCollectionSelect.Count > 0)
                        {
                            // Only the first row is returned, even when several were selected.
                            resultData = new DataResultService<IDataAccount>(dataCollectionSelect[0, new DataAccount()]);
                        }
                        else
                        {
                            resultData = new DataResultService<IDataAccount>(null, 500);
                        }
                    }
                    catch (Exception ex)
                    {
                        resultData = new DataResultService<IDataAccount>(null, 500, ex.Message, ex);
                    }
                }
            }
            return resultData;
        }

        /// <summary>
        /// Runs the criteria as a DataTable query, then maps every row into a new DataAccount
        /// through the factory handler. The list is presized to the row count. The finally disposes
        /// the table even if mapping throws, and this happens before the collection's using block
        /// ends.
        /// </summary>
        public IList<IDataAccount> Select(IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate)
        {
            using (var list = new ITCDatasItems<DataAccount>())
            {
                System.Data.DataTable dt = list.SelectByCritere(predicate);
                try
                {
                    var listDt = new List<IDataAccount>(dt.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataAccount>(dt.CreateDataReader(), listDt, new NewInstanceDataCILHandler(this.NewInstanceDataCILHandler));
                    return listDt;
                }
                finally
                {
                    dt.Dispose();
                }
            }
        }

        /// <summary>
        /// Delegates the count for the same kind of criteria to SQLMapBuilder.
        /// </summary>
        public int Count(IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate)
        {
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataAccount>(predicate);
        }
    }
}
