/*
 * Stores and reads payment model records through ITCData. Add, Update and Delete cast the
 * interface to DataPaymentModel, call the inherited OMQuery method, and return the object's Id
 * with the query result attached through SetResult. No -1 is substituted on error. Reads fill a
 * caller's object through ITCOMQuery or return lists for a criterion. One list path builds
 * identity-bound rows through MiroVanList, the other reads a DataTable.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using System.Collections;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class PaymentModelCRUDService : WinCRUDService
    {
        #region Méthodes d'instanciation d'objets 

        public IDataPaymentModel NewDataPaymentModel(IWSIdentity identity)
        {
            // Creates an empty model already bound to the given identity.
            return new DataPaymentModel(identity);
        }

        /// <summary>
        /// Same-named factory without identity; binding the method group picks this or the (sender,
        /// args) form according to the delegate type expected.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataPaymentModel();
        }

        private IDataPaymentModel NewInstanceDataCILHandler(
            object sender,
            NewInstanceDataCILArgs args)
        {
            // Rows built this way take the sender's Identity, read through IAgregatIdentity.
            return new DataPaymentModel((sender as IAgregatIdentity).Identity);
        }
        #endregion

        #region Méthodes d'ajout

        public IDataResult<int> Add(IDataPaymentModel PaymentModel)
        {
            // No Created or Modified values are set before the insert.
            var dataPaymentModel = OxAbstractService.CastAndCheckInstance<DataPaymentModel, IDataPaymentModel>(PaymentModel);
            var result = OMQueryInsert(dataPaymentModel);

            // The Id is reported even if the insert failed; callers must check the result status.
            var dataResult = new DataResultService<int>(dataPaymentModel.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        #region Méthodes d'update

        public IDataResult<int> Update(IDataPaymentModel PaymentModel)
        {
            var dataPaymentModel = OxAbstractService.CastAndCheckInstance<DataPaymentModel, IDataPaymentModel>(PaymentModel);
            var result = OMQueryUpdate(dataPaymentModel);

            // Same pattern as Add: Id always returned, outcome only through SetResult.
            var dataResult = new DataResultService<int>(dataPaymentModel.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        #region Méthodes de delete

        public IDataResult<int> Delete(IDataPaymentModel DataPaymentModel)
        {
            var dataPaymentModel = OxAbstractService.CastAndCheckInstance<DataPaymentModel, IDataPaymentModel>(DataPaymentModel);
            var result = OMQueryDelete(dataPaymentModel);
            var dataResult = new DataResultService<int>(dataPaymentModel.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        #region Méthodes select
        public IDataResult<IDataPaymentModel> Select(IDataPaymentModel PaymentModel)
        {
            // Kept outside the try so the finally can always dispose it.
            var itcData = new ITCOMQuery<DataPaymentModel>();
            try
            {
                var dataPaymentModel = OxAbstractService.CastAndCheckInstance<DataPaymentModel, IDataPaymentModel>(PaymentModel);
                itcData.Select(dataPaymentModel);

                // The wrapped object is the caller's own instance after the query loaded it.
                return new DataResultService<IDataPaymentModel>(dataPaymentModel);
            }
            finally { itcData.Dispose(); }
        }
        public IList<IDataPaymentModel> Select(IWSIdentity identity,
            IITCCritere predicate)
        {
            using (var itcData = new MiroVanList<DataPaymentModel, IDataPaymentModel>(identity))
            {
                // Binds the (sender, args) overload, so each row carries the sender's identity; no
                // ordering or top-N here.
                itcData.NewInstanceCallBack = this.NewInstanceDataCILHandler;
                itcData.SelectByCritere(predicate);
                return itcData.FluxToList();
            }

        }
        public IList<IDataPaymentModel> Select(IITCCritere predicate)
        {
            // Identity-free path reading the matching rows into a DataTable first.
            using (var itcData = new ITCDatasItems<DataPaymentModel>())
            {
                var dataTable = itcData.SelectByCritere(predicate);
                try
                {
                    // Sized to the row count, so no rows give an empty list.
                    var result = new List<IDataPaymentModel>(dataTable.Rows.Count);
                    // Rows are read from a reader over the table, and the table is disposed in the
                    // finally only after this returns.
                    ITCPersistanceDataUtils.ReadDataReader<DataPaymentModel>(dataTable.CreateDataReader(), result, NewInstanceDataCILHandler);

                    return result;
                }
                finally { dataTable.Dispose(); }
            }
        }

        public int Count(IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate)
        {
            // Delegates the count to SQLMapBuilder using the criterion alone.
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataPaymentModel>(predicate);
        }

        #endregion
    }
}
