/*
 * Gives DataProductTaxClasses records database operations. Add, update and delete return the
 * entity Id in a result, and a key select fills one entity in place. Criteria selects return
 * either identity-bound objects or a raw DataTable, and the service also offers a count and
 * session forwarders. Each write casts the interface argument to DataProductTaxClasses and runs
 * the base-class OMQuery method. It then wraps the entity's Id, with SetResult copying in the
 * query outcome. The Id is reported whether or not the query fails, and no timestamps are set by
 * this service.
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
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.Utils;

namespace Ox.WinCRUDServices.Services
{
    /// <summary>
    /// Service CRUD de base de donnée ProductTaxClasses
    /// </summary>
    public class ProductTaxClassesCRUDService : WinCRUDService
    {
        #region Instance CIL

        /// <summary>
        /// Public factory returning a new tax-class entity tied to the given identity.
        /// </summary>
        public IDataProductTaxClasses NewDataProductTaxClasses(IWSIdentity identity)
        {
            return new DataProductTaxClasses(identity);
        }

        /// <summary>
        /// Identity-free instance callback returning a bare entity typed as object.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataProductTaxClasses();
        }

        /// <summary>
        /// Identity-bound callback assigned in the list Select; the sender must implement
        /// IAgregatIdentity, or the as-cast yields null and reading Identity throws.
        /// </summary>
        private IDataProductTaxClasses NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataProductTaxClasses((sender as IAgregatIdentity).Identity);
        }

        #endregion

        #region Actions

        /// <summary>
        /// Add ProductTaxClasses
        /// </summary>
        /// <param name="user"></param>
        public IDataResult<int> Add(IDataProductTaxClasses user)
        {
            // The Id is read after OMQueryInsert has run, so it reflects what the insert left on
            // the entity, and it is returned even when result carries an error; callers must check
            // the result rather than the value.
            DataProductTaxClasses entity = OxAbstractService.CastAndCheckInstance<DataProductTaxClasses, IDataProductTaxClasses>(user);
            IResult result = OMQueryInsert<DataProductTaxClasses>(entity);
            var dataResult = new DataResultService<int>(entity.Id);
            dataResult.SetResult(result);

            return dataResult;
        }

        /// <summary>
        /// Update ProductTaxClasses
        /// </summary>
        /// <param name="productTaxClasses">Objet métier ProductTaxClasses à mettre à jour</param>
        /// <returns>Résultat de l'opération</returns>
        public IDataResult<int> Update(IDataProductTaxClasses productTaxClasses)
        {
            DataProductTaxClasses entity = OxAbstractService.CastAndCheckInstance<DataProductTaxClasses, IDataProductTaxClasses>(productTaxClasses);
            // Same pattern as Add: the Id comes back whether or not the update succeeded, with the
            // outcome carried by SetResult.
            IResult result = OMQueryUpdate<DataProductTaxClasses>(entity);
            var dataResult = new DataResultService<int>(entity.Id);
            dataResult.SetResult(result);

            return dataResult;
        }

        /// <summary>
        /// Delete ProductTaxClasses
        /// </summary>
        /// <param name="DataProductTaxClasses"></param>
        public IDataResult<int> Delete(IDataProductTaxClasses dataProductTaxClasses)
        {
            DataProductTaxClasses entity = OxAbstractService.CastAndCheckInstance<DataProductTaxClasses, IDataProductTaxClasses>(dataProductTaxClasses);
            // Same pattern for delete: the Id of the targeted entity is returned regardless of the
            // outcome, so a failed delete is visible only through the result's error state.
            IResult result = OMQueryDelete<DataProductTaxClasses>(entity);
            var dataResult = new DataResultService<int>(entity.Id);
            dataResult.SetResult(result);

            return dataResult;
        }
        #endregion

        #region Select

        /// <summary>
        /// Select ProductTaxClasses avec la clé primaire
        /// </summary>
        /// <param name="productTaxClasses"></param>
        public IDataResult<IDataProductTaxClasses> SelectUser(IDataProductTaxClasses productTaxClasses)
        {
            // Loads one record into the caller's entity by its key and wraps that same object; the
            // ITCOMQuery is disposed once Select has run.
            using (var odp = new ITCOMQuery<DataProductTaxClasses>())
            {
                var dataToSelect = OxAbstractService.CastAndCheckInstance<DataProductTaxClasses, IDataProductTaxClasses>(productTaxClasses);
                odp.Select(dataToSelect);

                return new DataResultService<IDataProductTaxClasses>(dataToSelect);
            }
        }

        /// <summary>
        /// Select IDataProductTaxClasses des objets avec le critère
        /// </summary>
        /// <param name="identity">Identité</param>
        /// <param name="predicate">Critère de recherch</param>
        /// <returns>Liste des objets résultat de la recherch</returns>
        public IList<IDataProductTaxClasses> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            // The callback is set before the select runs so rows become identity-bound entities;
            // ordering is switched on only for a non-empty orderBy, and top-N whenever topN has a
            // value, so topN 0 still enables IsTop with TopN 0.
            using (MiroVanList<DataProductTaxClasses, IDataProductTaxClasses> odl = new MiroVanList<DataProductTaxClasses, IDataProductTaxClasses>(identity))
            {
                odl.NewInstanceCallBack = NewInstanceDataCILHandler;
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    odl.OrderBy = orderBy;
                    odl.IsOrderByActif = true;
                }

                if (topN.HasValue)
                {
                    odl.IsTop = true;
                    odl.TopN = topN.Value;
                }
                
                odl.SelectByCritere(predicate);
                
                return odl.FluxToList();
            }
        }

        /// <returns>Liste des objets résultat de la recherch</returns>
        public DataTable Select(IITCCritere predicate)
        {
            // Returns the DataTable from SelectByCritere directly, without mapping its rows to
            // entities, unlike the identity-aware overload; the items object is disposed on
            // return.
            using (ITCDatasItems<DataProductTaxClasses> ditd = new ITCDatasItems<DataProductTaxClasses>())
            {
                return ditd.SelectByCritere(predicate);
            }
        }
        #endregion

        #region Count

        /// <summary>
        /// Retourne le nombre d'objet ProductTaxClasses
        /// </summary>
        public int Count(IITCCritere predicate)
        {
            // Counting is delegated to SQLMapBuilder for the DataProductTaxClasses mapping with
            // the caller's criteria.
            return SQLMapBuilder.GetCountListe<DataProductTaxClasses>(predicate);
        }
        #endregion

        #region Session

        /// <summary>
        /// Démarrer une nouvelle session
        /// </summary>
        /// <param name="identity"></param>
        public void StartSession(IWSIdentity identity)
        {
            // Each session method forwards the identity to SessionHelper unchanged.
            SessionHelper.StartSession(identity);
        }

        /// <summary>
        /// Annuler une session
        /// </summary>
        /// <param name="identity"></param>
        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }

        /// <summary>
        /// Termine la session
        /// </summary>
        /// <param name="identity"></param>
        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);        
        }

        #endregion
    }
}
