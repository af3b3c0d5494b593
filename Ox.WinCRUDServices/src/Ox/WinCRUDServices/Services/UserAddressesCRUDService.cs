/*
 * Handles database operations for user address rows, which callers see as IDataPlugUserAddresses
 * and which are stored through the concrete DataUserAddresses. Add stamps Created and Modified
 * before inserting. Add and Update both run the base-class OMQuery call and return -1 on error, or
 * otherwise the Id read back through the caller's object cast to IData. A key select, a criteria
 * select with optional ordering and top-N, delete, count and session forwarding to SessionHelper
 * complete the service.
 */
using System;
using System.Collections.Generic;
using System.Data;

using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.ITCData.Utils.Classes;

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
    /// Service CRUD de base de donnée UserAddresses
    /// </summary>
    public class UserAddressesCRUDService : WinCRUDService
    {
        #region Instance CIL

        /// <summary>
        /// Public factory returning a new address entity tied to the given identity.
        /// </summary>
        public IDataPlugUserAddresses NewDataUserAddresses(IWSIdentity identity)
        {
            return new DataUserAddresses(identity);
        }

        /// <summary>
        /// Identity-bound callback used by the list Select; the sender must implement
        /// IAgregatIdentity, or the as-cast yields null and reading Identity throws.
        /// </summary>
        private IDataPlugUserAddresses NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataUserAddresses((sender as IAgregatIdentity).Identity);
        }

        /// <summary>
        /// Identity-free instance callback returning a bare entity typed as object.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataUserAddresses();
        }

        #endregion

        #region Actions

        /// <summary>
        /// Add UserAddress
        /// </summary>
        /// <param name="userAddress"></param>
        public IDataResult<int> Add(IDataPlugUserAddresses userAddress)
        {
            // Both timestamps get the same local-time value (DateTime.Now, not UTC) and are
            // written through the interface before the cast.
            userAddress.Modified = userAddress.Created = DateTime.Now;

            DataUserAddresses toInsert = OxAbstractService.CastAndCheckInstance<DataUserAddresses, IDataPlugUserAddresses>(userAddress);

            var resultQuery = OMQueryInsert<DataUserAddresses>(toInsert);
            if (resultQuery.IsError)
                return ResultServiceHelper.NewDataResult<int>(-1, resultQuery);

            // On error the value is -1; otherwise the Id is read from the caller's object through
            // IData after the insert has run, so an insert leaving Id 15 returns 15.
            return ResultServiceHelper.NewDataResult<int>(((IData)userAddress).Id, resultQuery);
        }

        /// <summary>
        /// Update UserAddress
        /// </summary>
        /// <param name="userAddress">Objet métier UserAddress à mettre à jour</param>
        /// <returns>Résultat de l'opération</returns>
        public IDataResult<int> Update(IDataPlugUserAddresses userAddress)
        {
            // No Modified stamp is applied on update, so the row keeps the timestamp the caller
            // supplied.
            DataUserAddresses toUpdate = OxAbstractService.CastAndCheckInstance<DataUserAddresses, IDataPlugUserAddresses>(userAddress);

            var resultQuery = OMQueryUpdate<DataUserAddresses>(toUpdate);

            if (resultQuery.IsError)
                return ResultServiceHelper.NewDataResult<int>(-1, resultQuery);

            // Same convention as Add: -1 when resultQuery reports an error, otherwise the Id read
            // through IData.
            return ResultServiceHelper.NewDataResult<int>(((IData)userAddress).Id, resultQuery);
        }

        /// <summary>
        /// Select UserAddress avec la clé primaire
        /// </summary>
        /// <param name="userAddress"></param>
        public IDataResult<IDataPlugUserAddresses> Select(IDataPlugUserAddresses userAddress)
        {
            using (var odp = new ITCOMQuery<DataUserAddresses>())
            {
                // The same object passed to odp.Select is wrapped and returned, so the caller
                // receives whatever the select loaded onto it.
                var dataToSelect = OxAbstractService.CastAndCheckInstance<DataUserAddresses, IDataPlugUserAddresses>(userAddress);
                odp.Select(dataToSelect);

                return new DataResultService<IDataPlugUserAddresses>(dataToSelect);
            }
        }

        /// <summary>
        /// orderBy takes effect only when non-empty and topN only when it has a value; with topN 5
        /// the list asks for at most five rows matching predicate.
        /// </summary>
        public IList<IDataPlugUserAddresses> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (MiroVanList<DataUserAddresses, IDataPlugUserAddresses> odl = new MiroVanList<DataUserAddresses, IDataPlugUserAddresses>(identity))
            {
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


                odl.NewInstanceCallBack = NewInstanceDataCILHandler;
                odl.SelectByCritere(predicate);

                return odl.FluxToList();
            }
        }


        /// <summary>
        /// Delete UserAddress
        /// </summary>
        /// <param name="userAddress"></param>
        public IDataResult<int> Delete(IDataPlugUserAddresses userAddress)
        {
            // Delete never substitutes -1: the entity's Id is returned whether or not the delete
            // succeeded, so callers must check the result's error state.
            var userAddressToDelete = OxAbstractService.CastAndCheckInstance<DataUserAddresses, IDataPlugUserAddresses>(userAddress);
            IResult result = OMQueryDelete<DataUserAddresses>(userAddressToDelete);

            var dataResult = new DataResultService<int>(userAddressToDelete.Id);
            dataResult.SetResult(result);

            return dataResult;
        }

        #endregion

        #region Count

        /// <summary>
        /// Retourne le nombre d'objet DataUserAddresses
        /// </summary>
        public int Count(IITCCritere predicate)
        {
            // Counting is delegated to SQLMapBuilder for the DataUserAddresses mapping with the
            // caller's criteria.
            return SQLMapBuilder.GetCountListe<DataUserAddresses>(predicate);
        }
        #endregion

        #region Session

        /// <summary>
        /// Démarrer une nouvelle session
        /// </summary>
        public void StartSession(IWSIdentity identity)
        {
            // Session methods forward the caller's identity to SessionHelper unchanged.
            SessionHelper.StartSession(identity);
        }

        /// <summary>
        /// Annuler une session
        /// </summary>
        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }

        /// <summary>
        /// Termine la session
        /// </summary>
        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }

        #endregion
    }
}
