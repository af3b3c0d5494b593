/*
 * Performs create, read, update, delete and count operations on mapping payment method records
 * through the WinCRUDService base. Each write casts the interface argument to the concrete
 * DataMappingPaymentMethod with CastAndCheckInstance, runs the matching base OMQuery call, and
 * wraps that outcome in a DataResultService keyed by the object's Id. List reads take one of two
 * routes. One is an identity-bound MiroVanList that builds each row through the sender-aware
 * callback. The other runs a criteria query into a DataTable and replays it through a data reader
 * with the argument-only callback. Counting goes straight to SQLMapBuilder.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using System;
using System.Collections.Generic;
using System.Data;

namespace Ox.WinCRUDServices.Services
{
    /// <summary>
    /// Two fill callbacks exist. The identity-aware one serves MiroVanList, and the argument-only
    /// one serves the untyped DataTable reader path.
    /// </summary>
    public class MappingPaymentMethodCRUDService : WinCRUDService
    {
        /// <summary>
        ///méthode permettant de créer une instance de type IDataMappingPaymentMethod
        ///</summary>
        public IDataMappingPaymentMethod NewDataMappingPaymentMethod(IWSIdentity identity)
        {
            return new DataMappingPaymentMethod(identity);
        }

        /// <summary>
        /// Factory for the reader path: its instances are built without an identity, so rows read
        /// through the DataTable route carry none. Its single-argument shape is what lets it be
        /// handed to ReadDataReader.
        /// </summary>
        private object NewInstanceDataCILHandler(IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            return new DataMappingPaymentMethod();
        }
        private IDataMappingPaymentMethod NewInstanceDataCILHandler(object sender, IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            // The sender must implement IAgregatIdentity, or the cast throws InvalidCastException.
            // Each new row takes the sender's identity.
            return new DataMappingPaymentMethod(((IAgregatIdentity)sender).Identity);
        }

        /// <summary>
        /// méthode d'ajout d'une MappingPaymentMethod
        /// </summary>
        public IDataResult<int> Add(IDataMappingPaymentMethod MappingPaymentMethod)
        {
            DataMappingPaymentMethod dataMappingPaymentMethod = OxAbstractService.CastAndCheckInstance<DataMappingPaymentMethod, IDataMappingPaymentMethod>(MappingPaymentMethod);
            IResult result = OMQueryInsert(dataMappingPaymentMethod);
            // The key placed in the result is read from Id after OMQueryInsert has run, so it is
            // whatever Id the object holds once the insert returns.
            var keyValueResult = new DataResultService<int>(dataMappingPaymentMethod.Id);
            keyValueResult.SetResult(result);
            return keyValueResult;
        }
        /// <summary>
        /// méthode de mise à jour d'une MappingPaymentMethod
        /// </summary>
        public IDataResult<int> Update(IDataMappingPaymentMethod MappingPaymentMethod)
        {
            DataMappingPaymentMethod dataMappingPaymentMethod = OxAbstractService.CastAndCheckInstance<DataMappingPaymentMethod, IDataMappingPaymentMethod>(MappingPaymentMethod);
            IResult result = OMQueryUpdate(dataMappingPaymentMethod);
            // Update and Delete follow the same shape as Add: the returned key is the object's own
            // Id, not a value produced by the query.
            var keyValueResult = new DataResultService<int>(dataMappingPaymentMethod.Id);
            keyValueResult.SetResult(result);
            return keyValueResult;
        }

        /// <summary>
        /// méthode de suppression d'un MappingPaymentMethod
        /// </summary>
        public IDataResult<int> Delete(IDataMappingPaymentMethod DataMappingPaymentMethod)
        {
            DataMappingPaymentMethod dataMappingPaymentMethod = OxAbstractService.CastAndCheckInstance<DataMappingPaymentMethod, IDataMappingPaymentMethod>(DataMappingPaymentMethod);
            IResult result = OMQueryDelete(dataMappingPaymentMethod);
            var keyValueResult = new DataResultService<int>(dataMappingPaymentMethod.Id);
            keyValueResult.SetResult(result);
            return keyValueResult;
        }

        /// <summary>
        /// méthode de select d'un MappingPaymentMethod
        /// </summary>
        public IDataResult<IDataMappingPaymentMethod> Select(IDataMappingPaymentMethod MappingPaymentMethod)
        {
            // The query object exists only for this lookup and is disposed when the using block
            // exits, after the result has been built.
            using (ITCOMQuery<DataMappingPaymentMethod> query = new ITCOMQuery<DataMappingPaymentMethod>())
            {
                // The instance passed in is the one handed to query.Select and then returned, so
                // the caller's object and the result's payload are the same reference.
                DataMappingPaymentMethod dataMappingPaymentMethod = OxAbstractService.CastAndCheckInstance<DataMappingPaymentMethod, IDataMappingPaymentMethod>(MappingPaymentMethod);
                query.Select(dataMappingPaymentMethod);
                return new DataResultService<IDataMappingPaymentMethod>(dataMappingPaymentMethod);
            }
        }

        /// <summary>
        /// méthode de select d'un MappingPaymentMethod
        /// </summary>
        public IList<IDataMappingPaymentMethod> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataMappingPaymentMethod, IDataMappingPaymentMethod> dataMappingPaymentMethodList = new MiroVanList<DataMappingPaymentMethod, IDataMappingPaymentMethod>(identity))
            {
                // Assigning the method group here selects the two-argument overload, the one
                // matching the callback's delegate type, so each row carries the given identity.
                dataMappingPaymentMethodList.NewInstanceCallBack = NewInstanceDataCILHandler;
                dataMappingPaymentMethodList.SelectByCritere(predicate);
                return dataMappingPaymentMethodList.FluxToList();
            }
        }

        public IList<IDataMappingPaymentMethod> Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataMappingPaymentMethod> datasItems = new ITCDatasItems<DataMappingPaymentMethod>())
            {
                DataTable dataTable = datasItems.SelectByCritere(predicate);
                try
                {
                    // Capacity is preset to the row count, since every row becomes one item.
                    List<IDataMappingPaymentMethod> items = new List<IDataMappingPaymentMethod>(dataTable.Rows.Count);
                    using (IDataReader reader = dataTable.CreateDataReader())
                    {
                        // Here the delegate type that ReadDataReader expects selects the
                        // single-argument overload, so these rows are created without an identity.
                        ITCPersistanceDataUtils.ReadDataReader<DataMappingPaymentMethod>(reader, items, NewInstanceDataCILHandler);
                    }
                    return items;
                }
                finally
                {
                    // The table is disposed in finally even when reading throws; the returned
                    // items are separate objects built from its rows.
                    dataTable.Dispose();
                }
            }
        }


        public int Count(IITCCritere predicate)
        {
            // Returns SQLMapBuilder's count for the predicate; no entity objects are built here.
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataMappingPaymentMethod>(predicate);
        }     

    }
}
