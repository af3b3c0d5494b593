/*
 * Handles create, update, delete, read and count for quotation bundle details, held as
 * DataOrderBundleDetails. Each incoming interface object is converted with CastAndCheckInstance,
 * then handed to the base OMQuery methods or to ITCOMQuery. Every list read and the count pass
 * through BuildPredicate, so they only see rows whose DocType is Quotation. The two list reads
 * build objects differently: MiroVanList uses the identity-aware factory, while the DataTable path
 * uses the bare constructor.
 */
#region + Using +
using IxdeNia.Sys.ITCData.Data.CIL;
using System;
using System.Collections.Generic;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.CRUDServices;
using Ox.Sys.OxServices;
#endregion

namespace Ox.WinCRUDServices.Services {
    public class QuotationBundleDetailsCRUDService : WinCRUDService {
    /// <summary>
    /// DocType.Quotation is given to the constructor here. Add never sets DocType itself.
    /// </summary>
    public IDataOrderBundleDetails NewDataOrderBundleDetails(IWSIdentity identity) { return new DataOrderBundleDetails(identity, DocType.Quotation); }
        /// <summary>
        /// Row factory for Select(IITCCritere). It uses the parameterless constructor, so those
        /// objects get no identity or DocType at construction.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args) {
            return new DataOrderBundleDetails();
        }
        #region NewInstanceCallBackDelegate
        /// <summary>
        /// Row factory for the MiroVanList read. The sender must implement IAgregatIdentity, whose
        /// Identity is passed to each new object.
        /// </summary>
        private IDataOrderBundleDetails NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args) {
            return new DataOrderBundleDetails((sender as IAgregatIdentity).Identity, DocType.Quotation);
        }
        #endregion
        #region OrderBundleDetail Crud
        public IDataResult<Int32> Add(IDataOrderBundleDetails OrderBundleDetails) {
            DataOrderBundleDetails innerOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(OrderBundleDetails);
            // Id is read only after the insert has run, and the insert's IResult is attached to
            // the returned value.
            IResult result = this.OMQueryInsert<DataOrderBundleDetails>(innerOrderBundleDetails);
            DataResultService<Int32> value = new DataResultService<Int32>(innerOrderBundleDetails.Id);
            value.SetResult(result);
            return value;
        }
        public IDataResult<Int32> Update(IDataOrderBundleDetails OrderBundleDetails) {
            DataOrderBundleDetails innerOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(OrderBundleDetails);
            IResult result = this.OMQueryUpdate<DataOrderBundleDetails>(innerOrderBundleDetails);
            DataResultService<Int32> value = new DataResultService<Int32>(innerOrderBundleDetails.Id);
            value.SetResult(result);
            return value;
        }
        public IDataResult<Int32> Delete(IDataOrderBundleDetails dataOrderBundleDetails) {
            DataOrderBundleDetails innerDataOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(dataOrderBundleDetails);
            IResult result = this.OMQueryDelete<DataOrderBundleDetails>(innerDataOrderBundleDetails);
            DataResultService<Int32> value = new DataResultService<Int32>(innerDataOrderBundleDetails.Id);
            value.SetResult(result);
            return value;
        }
        /// <summary>
        /// Runs query.Select on the caller's object and wraps that same object in the result. No
        /// predicate is used, so DocType is not checked here.
        /// </summary>
        public IDataResult<IDataOrderBundleDetails> Select(IDataOrderBundleDetails OrderBundleDetails) {
            using (ITCOMQuery<DataOrderBundleDetails> query = new ITCOMQuery<DataOrderBundleDetails>()) {
                DataOrderBundleDetails innerOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(OrderBundleDetails);
                query.Select(innerOrderBundleDetails);
                return new DataResultService<IDataOrderBundleDetails>(innerOrderBundleDetails);
            }
        }
        public IList<IDataOrderBundleDetails> Select(IWSIdentity identity, IITCCritere predicate) {
            IITCCritere innerPredicate = BuildPredicate(predicate);
            using (MiroVanList<DataOrderBundleDetails, IDataOrderBundleDetails> inner = new MiroVanList<DataOrderBundleDetails, IDataOrderBundleDetails>(identity)) {
                // Set before SelectByCritere so that every row is created through the
                // identity-aware factory.
                inner.NewInstanceCallBack = new NewDataObjectHandler<IDataOrderBundleDetails>(NewInstanceDataCILHandler);
                inner.SelectByCritere(innerPredicate);
                return inner.FluxToList();
            }
        }
        public IList<IDataOrderBundleDetails> Select(IITCCritere predicate) {
            IITCCritere innerPredicate = BuildPredicate(predicate);
            using (ITCDatasItems<DataOrderBundleDetails> inner = new ITCDatasItems<DataOrderBundleDetails>()) {
                using (System.Data.DataTable res = inner.SelectByCritere(innerPredicate)) {
                    List<IDataOrderBundleDetails> list = new List<IDataOrderBundleDetails>(res.Rows.Count);
                    // This delegate type picks the one-argument overload. The reader is consumed
                    // before the DataTable is disposed.
                    ITCPersistanceDataUtils.ReadDataReader<DataOrderBundleDetails>(res.CreateDataReader(), list, new NewInstanceDataCILHandler(NewInstanceDataCILHandler));
                    return list;
                }
            }
        }
        /// <summary>
        /// ANDs DocType = Quotation with the caller's criteria. For example, null gives the DocType
        /// test alone, and a test X gives "DocType = Quotation AND X".
        /// </summary>
        internal static IITCCritere BuildPredicate(IITCCritere predicate) {
            ITCAndJunction predicates = new ITCAndJunction();
            predicates.Add(new ITCEqualExpression("DocType", DocType.Quotation));
            if (predicate != null)
                predicates.Add(predicate);
            return predicates;
        }
        public Int32 Count(IITCCritere predicate) {
            // Uses the same filter as the reads, so Count agrees with Select(predicate).
            return SQLMapBuilder.GetCountListe<DataOrderBundleDetails>(QuotationBundleDetailsCRUDService.BuildPredicate(predicate));
        }
        #endregion
    }
}
