/*
 * Handles create, update, delete, read and count for quotation headers, stored as DataOrder
 * objects. Each incoming IDataOrder is converted with CastAndCheckInstance before the base OMQuery
 * calls or ITCOMQuery. Reads and the count combine the caller's criteria with DocType = Quotation
 * through BuildPredicate. Update also forces that DocType on the object it writes.
 */
#region + Using +
using IxdeNia.Sys.ITCData.Data.CIL;
using System;
using System.Collections.Generic;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
#endregion

namespace Ox.WinCRUDServices.Services {
    public class QuotationCRUDService : WinCRUDService {
        /// <summary>
        /// A new order gets the caller's identity and DocType.Quotation from its constructor.
        /// </summary>
        public IDataOrder NewDataOrder(IWSIdentity identity) { return new DataOrder(identity, DocType.Quotation); }
        /// <summary>
        /// Used when rows come from a DataTable. It builds an order with no identity or DocType set
        /// at construction.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args) {
            return new DataOrder();
        }
        #region NewInstanceCallBackDelegate
        /// <summary>
        /// Used by MiroVanList. The sender must implement IAgregatIdentity, because its Identity
        /// goes into every new order.
        /// </summary>
        private IDataOrder NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args) {
            return new DataOrder((sender as IAgregatIdentity).Identity, DocType.Quotation);
        }
        #endregion
        #region Order Crud

        public IDataResult<Int32> Add(IDataOrder order) {
            DataOrder innerOrder = OxAbstractService.CastAndCheckInstance<DataOrder, IDataOrder>(order);
            // Id is read after the insert, and the insert's IResult travels with it in the
            // returned value.
            IResult result = this.OMQueryInsert<DataOrder>(innerOrder);
            DataResultService<Int32> value = new DataResultService<Int32>(innerOrder.Id);
            value.SetResult(result);
            return value;
        }
        public IDataResult<Int32> Update(IDataOrder order) {
            DataOrder innerOrder = OxAbstractService.CastAndCheckInstance<DataOrder, IDataOrder>(order);
            // Overwrites any other DocType before writing, so an updated order stays a quotation.
            innerOrder.DocType = (Int32)DocType.Quotation;
            IResult result = this.OMQueryUpdate<DataOrder>(innerOrder);
            DataResultService<Int32> value = new DataResultService<Int32>(innerOrder.Id);
            value.SetResult(result);
            return value;
        }
        /// <summary>
        /// Unlike the other methods here, the returned value is ValnetiaId rather than Id.
        /// </summary>
        public IDataResult<Int32> Delete(IDataOrder dataOrder) {
            DataOrder innerDataOrder = OxAbstractService.CastAndCheckInstance<DataOrder, IDataOrder>(dataOrder);
            IResult result = this.OMQueryDelete<DataOrder>(innerDataOrder);
            DataResultService<Int32> value = new DataResultService<Int32>(innerDataOrder.ValnetiaId);
            value.SetResult(result);
            return value;
        }
        /// <summary>
        /// The caller's object, passed through query.Select, is the one returned. This lookup
        /// applies no DocType filter.
        /// </summary>
        public IDataResult<IDataOrder> Select(IDataOrder order) {
            using (ITCOMQuery<DataOrder> query = new ITCOMQuery<DataOrder>()) {
                DataOrder innerOrder = OxAbstractService.CastAndCheckInstance<DataOrder, IDataOrder>(order);
                query.Select(innerOrder);
                return new DataResultService<IDataOrder>(innerOrder);
            }
        }
        /// <summary>
        /// With no predicate this returns every quotation visible through MiroVanList for this
        /// identity.
        /// </summary>
        public IList<IDataOrder> Select(IWSIdentity identity, IITCCritere predicate = null) {
            IITCCritere innerPredicate = BuildPredicate(predicate);
                using (MiroVanList<DataOrder, IDataOrder> inner = new MiroVanList<DataOrder, IDataOrder>(identity)) {
                    inner.NewInstanceCallBack = new NewDataObjectHandler<IDataOrder>(NewInstanceDataCILHandler);
                inner.SelectByCritere(innerPredicate);
                // FluxToList builds the list before the using block disposes inner.
                return inner.FluxToList();
            }
        }

       
        internal static IITCCritere BuildPredicate(IITCCritere predicate) {
            // For example, null gives "DocType = Quotation", and a predicate P gives "DocType =
            // Quotation AND P".
            ITCAndJunction predicates = new ITCAndJunction();
            predicates.Add(new ITCEqualExpression("DocType", DocType.Quotation));
            if (predicate != null)
                predicates.Add(predicate);
            return predicates;
        }
        public IList<IDataOrder> Select(IITCCritere predicate) {
            IITCCritere innerPredicate = BuildPredicate(predicate);
            using (ITCDatasItems<DataOrder> inner = new ITCDatasItems<DataOrder>()) {
                using (System.Data.DataTable res = inner.SelectByCritere(innerPredicate)) {
                    List<IDataOrder> list = new List<IDataOrder>(res.Rows.Count);
                    // The delegate type picks the one-argument factory, so these orders carry no
                    // identity.
                    ITCPersistanceDataUtils.ReadDataReader<DataOrder>(res.CreateDataReader(), list, new NewInstanceDataCILHandler(NewInstanceDataCILHandler));
                    return list;
                }
            }
        }
        public Int32 Count(IITCCritere predicate) {
            // Uses the same filter as the reads, so the count matches what Select(predicate)
            // returns.
            return SQLMapBuilder.GetCountListe<DataOrder>(QuotationCRUDService.BuildPredicate(predicate));
        }

        #endregion
    }
}
