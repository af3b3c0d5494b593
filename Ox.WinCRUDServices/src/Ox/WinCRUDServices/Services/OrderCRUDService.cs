/*
 * Persists DataOrder documents and restricts the list reads and the count to rows whose DocType
 * equals DocType.Order. BuildPredicate ANDs that DocType test with any criterion from the caller,
 * and both list Select overloads and Count go through it. Add, Update and Delete cast the
 * interface with CastAndCheckInstance, run the base OMQuery method and attach its IResult to a
 * DataResultService that holds a key. The identity-taking Select builds rows through a MiroVanList
 * factory that gives each DataOrder an identity. The criterion-only Select fills a list from a
 * DataTable. The session methods forward to SessionHelper.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class OrderCRUDService : WinCRUDService
    {
        /// <summary>
        /// Passes DocType.Order, the same value that BuildPredicate filters on.
        /// </summary>
        public IDataOrder NewDataOrder(IWSIdentity identity)
        {
            return new DataOrder(identity, DocType.Order);
        }

        /// <summary>
        /// Parameterless row factory used by ReadDataReader in Select(IITCCritere). Rows built here
        /// get no identity, unlike rows from the overload below.
        /// </summary>
        object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataOrder();
        }

        /// <summary>
        /// Row factory used by MiroVanList; the sender is taken to carry an identity, and a sender
        /// without IAgregatIdentity gives a null dereference here.
        /// </summary>
        IDataOrder NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataOrder((sender as IAgregatIdentity).Identity, DocType.Order);
        }

        /// <summary>
        /// Ajouter un nouveau DataOrder
        /// Id sera mis à jour
        /// </summary>
        /// <param name="order"></param>
        public IDataResult<int> Add(IDataOrder order)
        {
            DataOrder order2 = CastAndCheckInstance<DataOrder, IDataOrder>(order);
            // The insert status travels with the Id through SetResult, so a caller can check
            // IsError on the result, as SyncTablesCRUDService.Add does.
            IResult result = OMQueryInsert(order2);
            // Id is read after the insert, so it holds whatever value the insert set.
            DataResultService<int> result2 = new DataResultService<int>(order2.Id);
            result2.SetResult(result);
            return result2;
        }

        public IDataResult<int> Update(IDataOrder order)
        {
            DataOrder order2 = CastAndCheckInstance<DataOrder, IDataOrder>(order);
            IResult result = OMQueryUpdate(order2);
            DataResultService<int> result2 = new DataResultService<int>(order2.Id);
            result2.SetResult(result);
            return result2;
        }

        public IDataResult<int> Delete(IDataOrder DataOrder)
        {
            DataOrder order = CastAndCheckInstance<DataOrder, IDataOrder>(DataOrder);
            IResult result = OMQueryDelete(order);
            // This result carries ValnetiaId, while Add and Update return Id.
            DataResultService<int> result2 = new DataResultService<int>(order.ValnetiaId);
            result2.SetResult(result);
            return result2;
        }

        /// <summary>
        /// Fills the caller's own instance through iTCOMQuery.Select and returns that same object
        /// in the result. BuildPredicate is not used, so no DocType filter applies.
        /// </summary>
        public IDataResult<IDataOrder> Select(IDataOrder order)
        {
            ITCOMQuery<DataOrder> iTCOMQuery = new ITCOMQuery<DataOrder>();
            try
            {
                DataOrder dataOrder = CastAndCheckInstance<DataOrder, IDataOrder>(order);
                iTCOMQuery.Select(dataOrder);
                return new DataResultService<IDataOrder>(dataOrder);
            }
            finally
            {
                iTCOMQuery.Dispose();
            }
        }

        public IList<IDataOrder> Select(IWSIdentity identity, IITCCritere predicate = null)
        {
            // The caller's criterion is narrowed to DocType.Order; a null criterion selects every
            // order.
            IITCCritere critere = BuildPredicate(predicate);
            using (MiroVanList<DataOrder, IDataOrder> miroVanList = new MiroVanList<DataOrder, IDataOrder>(identity))
            {
                // Assigning to NewInstanceCallBack picks the (sender, args) overload of
                // NewInstanceDataCILHandler, which builds each DataOrder with an identity.
                miroVanList.NewInstanceCallBack = NewInstanceDataCILHandler;
                miroVanList.SelectByCritere(critere);
                // The list is taken from FluxToList inside the using block, before miroVanList is
                // disposed.
                return miroVanList.FluxToList();
            }
        }

        public IList<IDataOrder> Select(IITCCritere predicate)
        {
            IITCCritere critere = BuildPredicate(predicate);
            using (ITCDatasItems<DataOrder> iTCDatasItems = new ITCDatasItems<DataOrder>())
            {
                System.Data.DataTable dataTable = iTCDatasItems.SelectByCritere(critere);
                try
                {
                    List<IDataOrder> list = new List<IDataOrder>(dataTable.Rows.Count);
                    // Here the method group resolves to the one-argument factory, so these orders
                    // are built without an identity.
                    ITCPersistanceDataUtils.ReadDataReader<DataOrder>(dataTable.CreateDataReader(), list, NewInstanceDataCILHandler);
                    return list;
                }
                finally
                {
                    dataTable.Dispose();
                }
            }
        }

        /// <summary>
        /// Example: for a criterion p the result is DocType = Order AND p; for null it is just
        /// DocType = Order. A new junction is built on every call.
        /// </summary>
        internal static IITCCritere BuildPredicate(IITCCritere predicate)
        {
            ITCAndJunction iTCAndJunction = new ITCAndJunction();
            iTCAndJunction.Add(new ITCEqualExpression("DocType", DocType.Order));
            if (predicate != null)
            {
                iTCAndJunction.Add(predicate);
            }

            return iTCAndJunction;
        }

        public int Count(IITCCritere predicate)
        {
            // Uses the same filter as the list Select overloads, so the count covers the rows
            // those overloads return.
            return SQLMapBuilder.GetCountListe<DataOrder>(BuildPredicate(predicate));
        }

        public void StartSession(IWSIdentity identity)
        {
            // StartSession, AbortSession and EndSession pass the identity unchanged to
            // SessionHelper.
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
    }
}
