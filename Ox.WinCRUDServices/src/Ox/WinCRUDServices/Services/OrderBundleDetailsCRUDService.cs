/*
 * Persists order bundle detail lines through ITCData. Each new record or row object is created
 * with DocType.Order. Add, Update and Delete cast to DataOrderBundleDetails, run the inherited
 * OMQuery call, and always return the object's Id, with the query outcome attached through
 * SetResult. Add sets no timestamps. Reads take three paths: one record into a caller's object, a
 * criteria list through MiroVanList with identity-bound rows, or a criteria list read from a
 * DataTable without identity.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Ox.WinCRUDServices.Services
{
    public class OrderBundleDetailsCRUDService : WinCRUDService
    {
        #region Méthodes d'instanciation d'objets 

        public IDataOrderBundleDetails NewDataOrderBundleDetails(IWSIdentity identity)
        {
            // New lines are always tagged DocType.Order, as are the rows built by the
            // identity-aware factory.
            return new DataOrderBundleDetails(identity, Ox.InternalConstants.Enum.DocType.Order);
        }

        /// <summary>
        /// Row factory without identity or document type; both factory overloads share one name,
        /// and the delegate type at each use decides which is bound.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataOrderBundleDetails();
        }

        private IDataOrderBundleDetails NewInstanceDataCILHandler(
            object sender,
            NewInstanceDataCILArgs args)
        {
            // Builds each row with the sender's Identity, read through IAgregatIdentity, and the
            // Order document type.
            return new DataOrderBundleDetails((sender as IAgregatIdentity).Identity, Ox.InternalConstants.Enum.DocType.Order);
        }
        #endregion

        #region Méthodes d'ajout

        public IDataResult<int> Add(IDataOrderBundleDetails OrderBundleDetails)
        {
            // No Created or Modified stamping happens here, unlike the discount and catalog
            // services.
            var dataOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(OrderBundleDetails);
            var result = OMQueryInsert(dataOrderBundleDetails);

            // The Id is returned whether or not the insert succeeded; only SetResult shows a
            // failure.
            var dataResult = new DataResultService<int>(dataOrderBundleDetails.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        #region Méthodes d'update

        public IDataResult<int> Update(IDataOrderBundleDetails OrderBundleDetails)
        {
            var dataOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(OrderBundleDetails);
            var result = OMQueryUpdate(dataOrderBundleDetails);

            // As in Add, a failed update still reports the object's Id.
            var dataResult = new DataResultService<int>(dataOrderBundleDetails.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        #region Méthodes de delete

        public IDataResult<int> Delete(IDataOrderBundleDetails DataOrderBundleDetails)
        {
            var dataOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(DataOrderBundleDetails);
            var result = OMQueryDelete(dataOrderBundleDetails);
            var dataResult = new DataResultService<int>(dataOrderBundleDetails.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        #region Méthodes select
        public IDataResult<IDataOrderBundleDetails> Select(IDataOrderBundleDetails OrderBundleDetails)
        {
            // Created ahead of the try so it is disposed even if the cast throws.
            var itcData = new ITCOMQuery<DataOrderBundleDetails>();
            try
            {
                var dataOrderBundleDetails = OxAbstractService.CastAndCheckInstance<DataOrderBundleDetails, IDataOrderBundleDetails>(OrderBundleDetails);
                itcData.Select(dataOrderBundleDetails);

                // The caller's record, loaded by the query, is what gets wrapped.
                return new DataResultService<IDataOrderBundleDetails>(dataOrderBundleDetails);
            }
            finally { itcData.Dispose(); }
        }
        public IList<IDataOrderBundleDetails> Select(IWSIdentity identity,
            IITCCritere predicate)
        {
            using (var itcData = new MiroVanList<DataOrderBundleDetails, IDataOrderBundleDetails>(identity))
            {
                // The (sender, args) overload is bound, so list rows carry identity and
                // DocType.Order.
                itcData.NewInstanceCallBack = this.NewInstanceDataCILHandler;
                itcData.SelectByCritere(predicate);
                return itcData.FluxToList();
            }

        }
        public IList<IDataOrderBundleDetails> Select(IITCCritere predicate)
        {
            // Identity-free path: the criteria query yields a DataTable whose rows are read into
            // new objects.
            using (var itcData = new ITCDatasItems<DataOrderBundleDetails>())
            {
                var dataTable = itcData.SelectByCritere(predicate);
                try
                {
                    // Capacity is preset to the row count; 0 rows give an empty list.
                    var result = new List<IDataOrderBundleDetails>(dataTable.Rows.Count);
                    // The reader is created from the DataTable and consumed here, before the
                    // finally disposes the table.
                    ITCPersistanceDataUtils.ReadDataReader<DataOrderBundleDetails>(
                        dataTable.CreateDataReader(),
                        result,
                        NewInstanceDataCILHandler);
                    return result;
                }
                finally { dataTable.Dispose(); }
            }
        }

        public int Count(IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate)
        {
            // Counts through the fully qualified SQLMapBuilder call.
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataOrderBundleDetails>(predicate);
        }

        #endregion
    }
}
