/*
 * Provides insert, update, delete, key-based select, criteria-based select and count operations
 * for DataProductExt records on top of the WinCRUDService base. Each write method converts the
 * incoming interface to the concrete DataProductExt through CastAndCheckInstance and runs the
 * matching base-class OMQuery call. It then wraps the outcome in a DataResultService that carries
 * the caller's own object. The list-returning Select overloads build their entities through the
 * private NewInstanceDataCILHandler overloads: one ties each entity to the sender's identity, the
 * other creates it without one. The class declares no fields of its own.
 */
using System.Collections.Generic;
using System.Data;

using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Utils.Classes;

using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;

using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.Sys.OxServices.Helpers;

namespace Ox.WinCRUDServices.Services
{
    public class ProductExtCRUDService : WinCRUDService
    {
        #region Instance CIL

        /// <summary>
        /// Public factory that gives callers an entity already tied to their identity, ready to
        /// pass to Add, Update, Delete or Select.
        /// </summary>
        public IDataProductExt NewDataProductExt(IWSIdentity identity)
        {
            return new DataProductExt(identity);
        }

        /// <summary>
        /// Instance callback handed to MiroVanList in the identity-aware Select; the sender has to
        /// implement IAgregatIdentity, because otherwise the as-cast yields null and reading
        /// Identity from it throws.
        /// </summary>
        private IDataProductExt NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataProductExt((sender as IAgregatIdentity).Identity);
        }

        /// <summary>
        /// Identity-free callback passed to ReadDataReader in Select(IITCCritere), so entities
        /// built there carry no identity.
        /// </summary>
        private IDataProductExt NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataProductExt();
        }

        #endregion

        #region Actions

        /// <summary>
        /// Add ProductExt
        /// </summary>
        /// <param name="productExt"></param>
        public IDataResult<IDataProductExt> Add(IDataProductExt productExt)
        {
            // The OMQuery methods are generic over the concrete DataProductExt, so the interface
            // argument is converted before anything else runs.
            var entity = OxAbstractService.CastAndCheckInstance<DataProductExt, IDataProductExt>(productExt);
            
            // The result wraps the caller's original reference, and SetResult copies the insert
            // outcome onto it, so callers read success or error from the returned result.
            var result = new DataResultService<IDataProductExt>(productExt);
            result.SetResult(OMQueryInsert<DataProductExt>(entity));

            return result;
        }

        /// <summary>
        /// Update ProductExt
        /// </summary>
        /// <param name="productExt"></param>
        public IDataResult<IDataProductExt> Update(IDataProductExt productExt)
        {
            // Same cast, query and wrap sequence as Add, with OMQueryUpdate in place of the
            // insert.
            var entity = OxAbstractService.CastAndCheckInstance<DataProductExt, IDataProductExt>(productExt);
            var result = new DataResultService<IDataProductExt>(productExt);
            result.SetResult(OMQueryUpdate<DataProductExt>(entity));

            return result;
        }

        /// <summary>
        /// Delete ProductExt
        /// </summary>
        /// <param name="dataProductExt"></param>
        public IDataResult<IDataProductExt> Delete(IDataProductExt dataProductExt)
        {
            // Same sequence again with OMQueryDelete; the deleted entity itself is what comes back
            // inside the result.
            var entity = OxAbstractService.CastAndCheckInstance<DataProductExt, IDataProductExt>(dataProductExt);
            var result = new DataResultService<IDataProductExt>(dataProductExt);
            result.SetResult(OMQueryDelete<DataProductExt>(entity));

            return result;
        }

        #endregion

        #region Select

        /// <summary>
        /// Select ProductExt avec la clé primaire
        /// </summary>
        /// <param name="product"></param>
        public IDataResult<IDataProductExt> Select(IDataProductExt product)
        {
            // The result wraps the same entity object that was handed to odp.Select, so whatever
            // Select loads onto it is what the caller receives; the query object is disposed when
            // the block exits.
            using (var odp = new ITCOMQuery<DataProductExt>())
            {
                var entity = OxAbstractService.CastAndCheckInstance<DataProductExt, IDataProductExt>(product);
                odp.Select(entity);

                return new DataResultService<IDataProductExt>(entity);
            }
        }

        public IList<IDataProductExt> Select(IWSIdentity identity, IITCCritere predicate)
        {
            // The list is built with the caller's identity and given the callback before
            // SelectByCritere runs, and FluxToList is called inside the using block because odl is
            // disposed on return.
            using (MiroVanList<DataProductExt, IDataProductExt> odl = new MiroVanList<DataProductExt, IDataProductExt>(identity))
            {
                odl.NewInstanceCallBack = NewInstanceDataCILHandler;
                odl.SelectByCritere(predicate);

                return odl.FluxToList();
            }
        }

        /// <summary>
        /// Select ProductExt des objets avec le critère
        /// </summary>
        /// <param name="predicate">Critère de recherch</param>
        /// <returns>Liste des objets résultat de la recherch</returns>
        public IList<IDataProductExt> Select(IITCCritere predicate)
        {
            // SelectByCritere yields a DataTable that is read through a DataReader, and
            // ReadDataReader fills the list using the parameterless handler; both the reader and
            // the items object are disposed once the list is returned.
            using (ITCDatasItems<DataProductExt> ditd = new ITCDatasItems<DataProductExt>())
            {
                using (IDataReader ilr = ditd.SelectByCritere(predicate).CreateDataReader())
                {
                    List<IDataProductExt> dataListToReturn = new List<IDataProductExt>();
                    ITCPersistanceDataUtils.ReadDataReader<DataProductExt>(ilr, dataListToReturn, NewInstanceDataCILHandler);

                    return dataListToReturn;
                }
            }
        }
        #endregion

        #region Count

        /// <summary>
        /// Retourne le nombre d'objet DataProductExt
        /// </summary>
        public int Count(IITCCritere predicate)
        {
            // Counting is delegated to SQLMapBuilder for the DataProductExt mapping, taking the
            // same criteria type the Select overloads accept.
            return SQLMapBuilder.GetCountListe<DataProductExt>(predicate);
        }
        #endregion
    }
}
