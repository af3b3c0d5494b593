/*
 * Provides insert, update, delete, select and count for order-detail records. Each operation takes
 * the IDataOrderDetail interface but works on the concrete DataOrderDetail. Writes cast the
 * argument, pass it to the inherited OMQueryInsert, OMQueryUpdate or OMQueryDelete, and wrap the
 * record's Id and the returned IResult in a DataResultService. Reads either go through an
 * identity-bound MiroVanList fed by a factory callback, or run criteria into a DataTable that is
 * read back into a list.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.InternalConstants.Enum;
using IxdeNia.Sys.ITCData.Data;

namespace Ox.WinCRUDServices.Services
{
    public class OrderDetailCRUDService : WinCRUDService
    {
        /// <summary>
        /// Gives a blank record tied to the caller's identity; DocType is passed as
        /// default(DocType), the zero value of that type.
        /// </summary>
        public IDataOrderDetail NewDataOrderDetail(IWSIdentity identity)
        {
            return new DataOrderDetail(identity, default(DocType));
        }

        /// <summary>
        /// Factory overload that ignores its argument and yields a record with no identity. The
        /// compiler picks between the two overloads by the delegate type each consumer expects.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataOrderDetail();
        }

        /// <summary>
        /// The sender must implement IAgregatIdentity; otherwise the as cast yields null and
        /// reading Identity throws NullReferenceException.
        /// </summary>
        private IDataOrderDetail NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataOrderDetail((sender as IAgregatIdentity).Identity, default(DocType));
        }

        #region IXDataService Members

        /// <summary>
        /// Id is read only after OMQueryInsert returns, so the result carries whatever Id the
        /// record holds once the insert is done.
        /// </summary>
        public IDataResult<int> Add(IDataOrderDetail OrderDetail)
        {
            var OrderDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(OrderDetail);
            IResult res = OMQueryInsert(OrderDetailCasted);
            var OrderDetailResult = new DataResultService<int>(OrderDetailCasted.Id);
            OrderDetailResult.SetResult(res);

            return OrderDetailResult;
        }

        public IDataResult<int> Update(IDataOrderDetail OrderDetail)
        {
            var OrderDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(OrderDetail);
            IResult res = OMQueryUpdate(OrderDetailCasted);
            var OrderDetailResult = new DataResultService<int>(OrderDetailCasted.Id);
            OrderDetailResult.SetResult(res);

            return OrderDetailResult;
        }
        #endregion

        #region IDataServices Members

        public IDataResult<int> Delete(IDataOrderDetail DataOrderDetail)
        {
            var DataOrderDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(DataOrderDetail);
            IResult res = OMQueryDelete(DataOrderDetailCasted);
            var DataOrderDetailResult = new DataResultService<int>(DataOrderDetailCasted.Id);
            DataOrderDetailResult.SetResult(res);

            return DataOrderDetailResult;
        }

        /// <summary>
        /// The result wraps the same reference handed to query.Select, so it holds whatever that
        /// call put into it; no new record is created here.
        /// </summary>
        public IDataResult<IDataOrderDetail> Select(IDataOrderDetail OrderDetail)
        {
            using (ITCOMQuery<DataOrderDetail> query = new ITCOMQuery<DataOrderDetail>())
            {
                var OrderDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderDetail, IDataOrderDetail>(OrderDetail);
                query.Select(OrderDetailCasted);

                return new DataResultService<IDataOrderDetail>(OrderDetailCasted);
            }
        }

        /// <summary>
        /// The callback is set before SelectByCritere runs, and FluxToList builds the list inside
        /// the using block, before ydata is disposed.
        /// </summary>
        public IList<IDataOrderDetail> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataOrderDetail, IDataOrderDetail> ydata = new MiroVanList<DataOrderDetail, IDataOrderDetail>(identity))
            {
                ydata.NewInstanceCallBack = NewInstanceDataCILHandler;
                ydata.SelectByCritere(predicate);
                return ydata.FluxToList();
            }
        }

        /// <summary>
        /// Without an identity, the matching rows go into a DataTable and are read back through a
        /// data reader; the list is presized to the row count.
        /// </summary>
        public IList<IDataOrderDetail> Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataOrderDetail> ydata = new ITCDatasItems<DataOrderDetail>())
            {
                using (DataTable dtread = ydata.SelectByCritere(predicate))
                {
                    List<IDataOrderDetail> result = new List<IDataOrderDetail>(dtread.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataOrderDetail>(dtread.CreateDataReader(), result, NewInstanceDataCILHandler);

                    return result;
                }

            }
        }
        #endregion

        public int Count(IITCCritere predicate)
        {
            return SQLMapBuilder.GetCountListe<DataOrderDetail>(predicate);
        }
    }
}
