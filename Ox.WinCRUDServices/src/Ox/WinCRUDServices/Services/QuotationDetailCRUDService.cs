/*
 * Handles create, update, delete, read and count for quotation detail lines, held as
 * DataOrderDetail objects. Each incoming IDataOrderDetail is converted with CastAndCheckInstance,
 * then passed to the base OMQuery methods or to ITCOMQuery. BuildPredicate adds DocType =
 * Quotation to every list read and to the count. The two list reads differ in their row factory:
 * MiroVanList attaches the identity, and the DataTable path does not.
 */
#region + Using +
using IxdeNia.Sys.ITCData.Data.CIL;
using System;
using System.Collections.Generic;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices;
#endregion

namespace Ox.WinCRUDServices.Services {
    public class QuotationDetailCRUDService : WinCRUDService {
    /// <summary>
    /// Identity and DocType.Quotation are set through the constructor. Add and Update leave DocType
    /// untouched.
    /// </summary>
    public IDataOrderDetail NewDataOrderDetail(IWSIdentity identity) { return new DataOrderDetail(identity, DocType.Quotation); }
        /// <summary>
        /// Factory for the DataTable read. It calls the parameterless constructor, so no identity
        /// or DocType is supplied.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args) {
            return new DataOrderDetail();
        }
        #region NewInstanceCallBackDelegate
        /// <summary>
        /// Factory for MiroVanList. The sender must implement IAgregatIdentity to provide the
        /// Identity given to each line.
        /// </summary>
        private IDataOrderDetail NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args) {
            return new DataOrderDetail((sender as IAgregatIdentity).Identity, DocType.Quotation);
        }
        #endregion
        #region OrderDetail Crud
      
        public IDataResult<Int32> Add(IDataOrderDetail OrderDetail) {
             DataOrderDetail innerOrderDetail = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(OrderDetail);
            // Id is taken after the insert call, and the insert's IResult is attached with
            // SetResult.
            IResult result = this.OMQueryInsert<DataOrderDetail>(innerOrderDetail);
            DataResultService<Int32> value = new DataResultService<Int32>(innerOrderDetail.Id);
            value.SetResult(result);
            return value;
        }
        public IDataResult<Int32> Update(IDataOrderDetail OrderDetail) {
            DataOrderDetail innerOrderDetail = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(OrderDetail);
            IResult result = this.OMQueryUpdate<DataOrderDetail>(innerOrderDetail);
            DataResultService<Int32> value = new DataResultService<Int32>(innerOrderDetail.Id);
            value.SetResult(result);
            return value;
        }
        public IDataResult<Int32> Delete(IDataOrderDetail dataOrderDetail) {
            DataOrderDetail innerDataOrderDetail = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(dataOrderDetail);
            IResult result = this.OMQueryDelete<DataOrderDetail>(innerDataOrderDetail);
            // Returns the Id of the deleted line together with the delete's IResult.
            DataResultService<Int32> value = new DataResultService<Int32>(innerDataOrderDetail.Id);
            value.SetResult(result);
            return value;
        }
        public IDataResult<IDataOrderDetail> Select(IDataOrderDetail OrderDetail) {
            using (ITCOMQuery<DataOrderDetail> query = new ITCOMQuery<DataOrderDetail>()) {
                DataOrderDetail innerOrderDetail = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(OrderDetail);
                // The caller's object is filled by query.Select and returned as is. No DocType
                // check is made.
                query.Select(innerOrderDetail);
                return new DataResultService<IDataOrderDetail>(innerOrderDetail);
            }
        }
        internal static IITCCritere BuildPredicate(IITCCritere predicate) {
            // ANDs DocType = Quotation with the caller's criteria. A null predicate gives the
            // DocType test alone, and a predicate P gives "DocType = Quotation AND P".
            ITCAndJunction predicates = new ITCAndJunction();
            predicates.Add(new ITCEqualExpression("DocType", DocType.Quotation));
            if (predicate != null)
                predicates.Add(predicate);
            return predicates;
        }
        public IList<IDataOrderDetail> Select(IWSIdentity identity, IITCCritere predicate) {
            IITCCritere innerPredicate = BuildPredicate(predicate);
            using (MiroVanList<DataOrderDetail, IDataOrderDetail> inner = new MiroVanList<DataOrderDetail, IDataOrderDetail>(identity)) {
                // Set before SelectByCritere so that each row gets the caller's identity.
                inner.NewInstanceCallBack = new NewDataObjectHandler<IDataOrderDetail>(NewInstanceDataCILHandler);
                inner.SelectByCritere(innerPredicate);
                return inner.FluxToList();
            }
        }
        public IList<IDataOrderDetail> Select(IITCCritere predicate) {
            IITCCritere innerPredicate = BuildPredicate(predicate);
            using (ITCDatasItems<DataOrderDetail> inner = new ITCDatasItems<DataOrderDetail>()) {
                using (System.Data.DataTable res = inner.SelectByCritere(innerPredicate)) {
                    // The capacity comes from the row count, so the list needs no growth while
                    // reading.
                    List<IDataOrderDetail> list = new List<IDataOrderDetail>(res.Rows.Count);
                    // The one-argument overload matches this delegate type. The reader is read
                    // fully before the table is disposed.
                    ITCPersistanceDataUtils.ReadDataReader<DataOrderDetail>(res.CreateDataReader(), list, new NewInstanceDataCILHandler(NewInstanceDataCILHandler));
                    return list;
                }
            }
        }
        public Int32 Count(IITCCritere predicate) {
            // Counts with the filter the reads use, so it agrees with Select(predicate).
            return SQLMapBuilder.GetCountListe<DataOrderDetail>(QuotationDetailCRUDService.BuildPredicate(predicate));
        }
        #endregion
    }
}
