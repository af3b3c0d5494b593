/*
 * Carries order tax-detail records between callers and storage, with callers working on
 * IDataOrderTaxDetail and storage on DataOrderTaxDetail. Add, Update and Delete each cast the
 * argument, run the inherited write call and return the record's Id together with the write's
 * IResult. Select has three forms: by record, by identity plus criteria through a MiroVanList, and
 * by criteria alone through a DataTable. Count forwards the criteria to SQLMapBuilder.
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
    public class OrderTaxDetailCRUDService : WinCRUDService
    {
        /// <summary>
        /// New records get the caller's identity and default(DocType), the zero value of the
        /// DocType type.
        /// </summary>
        public IDataOrderTaxDetail NewDataOrderTaxDetail(IWSIdentity identity)
        {
            return new DataOrderTaxDetail(identity, default(DocType));
        }

        /// <summary>
        /// Builds an identity-less instance for readers that only pass the args object.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataOrderTaxDetail();
        }

        /// <summary>
        /// Reads the identity from the sender, so the caller of this callback must pass a sender
        /// implementing IAgregatIdentity or Identity is read through a null reference.
        /// </summary>
        private IDataOrderTaxDetail NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataOrderTaxDetail((sender as IAgregatIdentity).Identity, default(DocType));
        }

        #region IXDataService Members

        /// <summary>
        /// The returned value is built from the record's Id after the insert, and SetResult copies
        /// the insert's outcome into it, so callers check both from one object.
        /// </summary>
        public IDataResult<int> Add(IDataOrderTaxDetail OrderTaxDetail)
        {
            var OrderTaxDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(OrderTaxDetail);
            IResult res = OMQueryInsert(OrderTaxDetailCasted);
            var OrderTaxDetailResult = new DataResultService<int>(OrderTaxDetailCasted.Id);
            OrderTaxDetailResult.SetResult(res);

            return OrderTaxDetailResult;
        }

        /// <summary>
        /// Same steps as Add, with OMQueryUpdate doing the write.
        /// </summary>
        public IDataResult<int> Update(IDataOrderTaxDetail OrderTaxDetail)
        {
            var OrderTaxDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(OrderTaxDetail);
            IResult res = OMQueryUpdate(OrderTaxDetailCasted);
            var OrderTaxDetailResult = new DataResultService<int>(OrderTaxDetailCasted.Id);
            OrderTaxDetailResult.SetResult(res);

            return OrderTaxDetailResult;
        }
        #endregion

        #region IDataServices Members

        /// <summary>
        /// Delete also reports the record's Id, read after OMQueryDelete returns.
        /// </summary>
        public IDataResult<int> Delete(IDataOrderTaxDetail DataOrderTaxDetail)
        {
            var DataOrderTaxDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(DataOrderTaxDetail);
            IResult res = OMQueryDelete(DataOrderTaxDetailCasted);
            var DataOrderTaxDetailResult = new DataResultService<int>(DataOrderTaxDetailCasted.Id);
            DataOrderTaxDetailResult.SetResult(res);

            return DataOrderTaxDetailResult;
        }

        /// <summary>
        /// The ITCOMQuery is scoped to this call; the record returned is the cast argument after
        /// query.Select has run on it.
        /// </summary>
        public IDataResult<IDataOrderTaxDetail> Select(IDataOrderTaxDetail OrderTaxDetail)
        {
            using (ITCOMQuery<DataOrderTaxDetail> query = new ITCOMQuery<DataOrderTaxDetail>())
            {
                var OrderTaxDetailCasted = OxAbstractService.CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(OrderTaxDetail);
                query.Select(OrderTaxDetailCasted);

                return new DataResultService<IDataOrderTaxDetail>(OrderTaxDetailCasted);
            }
        }

        /// <summary>
        /// Builds items through the callback assigned on ydata, and returns the FluxToList result
        /// produced before ydata is disposed.
        /// </summary>
        public IList<IDataOrderTaxDetail> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataOrderTaxDetail, IDataOrderTaxDetail> ydata = new MiroVanList<DataOrderTaxDetail, IDataOrderTaxDetail>(identity))
            {
                ydata.NewInstanceCallBack = NewInstanceDataCILHandler;
                ydata.SelectByCritere(predicate);
                return ydata.FluxToList();
            }
        }

        /// <summary>
        /// Both ydata and the DataTable are disposed on return; the list is sized up front from
        /// dtread.Rows.Count.
        /// </summary>
        public IList<IDataOrderTaxDetail> Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataOrderTaxDetail> ydata = new ITCDatasItems<DataOrderTaxDetail>())
            {
                using (DataTable dtread = ydata.SelectByCritere(predicate))
                {
                    List<IDataOrderTaxDetail> result = new List<IDataOrderTaxDetail>(dtread.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataOrderTaxDetail>(dtread.CreateDataReader(), result, NewInstanceDataCILHandler);

                    return result;
                }

            }
        }
        #endregion

        /// <summary>
        /// Counts matching DataOrderTaxDetail records through SQLMapBuilder rather than by loading
        /// a list here.
        /// </summary>
        public int Count(IITCCritere predicate)
        {
            return SQLMapBuilder.GetCountListe<DataOrderTaxDetail>(predicate);
        }
    }
}
