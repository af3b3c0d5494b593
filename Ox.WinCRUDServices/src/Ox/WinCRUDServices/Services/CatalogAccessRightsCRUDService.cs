/*
 * Connects CatalogAccessRights records to the ITCData persistence layer. Each entry point first
 * converts the incoming interface to the concrete DataCatalogAccessRights through
 * CastAndCheckInstance. That object then goes to one of the inherited OMQuery insert, update or
 * delete calls, to a one-shot ITCOMQuery select, or to a MiroVanList criteria query. Writes come
 * back as IDataResult<int> holding an Id, and add and update replace it with -1 on error. Session
 * calls pass the identity straight through to SessionHelper.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static IxdeNia.Sys.ITCData.Data.SQLMapBuilder;

namespace Ox.WinCRUDServices.Services
{
    public class CatalogAccessRightsCRUDService : WinCRUDService
    {
        #region Méthodes d'instanciation d'objets 

        /// <summary>
        /// Gives callers an empty record already bound to their identity, without exposing the
        /// concrete class.
        /// </summary>
        public IDataCatalogAccessRights NewDataCatalogAccessRights(IWSIdentity identity)
        {
            return new DataCatalogAccessRights(identity);
        }

        /// <summary>
        /// Row factory for the identity-aware list Select: each row object is built with the
        /// Identity of the sender, read through IAgregatIdentity.
        /// </summary>
        private IDataCatalogAccessRights NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataCatalogAccessRights((sender as IAgregatIdentity).Identity);
        }

        /// <summary>
        /// Same-named overload without identity; at each use site the delegate type decides which
        /// of the two is bound, so changing either signature changes what gets wired.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataCatalogAccessRights();
        }

        #endregion

        #region Méthodes d'ajout

        public IDataResult<int> Add(IDataCatalogAccessRights CatalogAccessRights)
        {
            // Both stamps receive one DateTime.Now value in local time, set on the caller's object
            // before the cast and insert.
            CatalogAccessRights.Modified = CatalogAccessRights.Created = DateTime.Now;
            var dataCatalogAccessRights = OxAbstractService.CastAndCheckInstance<DataCatalogAccessRights, IDataCatalogAccessRights>(CatalogAccessRights);
            var result = OMQueryInsert(dataCatalogAccessRights);
            // On failure the caller gets -1 instead of an Id, with the error kept in the result.
            if (result.IsError)
                return ResultServiceHelper.NewDataResult(-1, result);

            // The Id is read from the passed object after the insert, so a key written back by the
            // insert would appear here.
            return ResultServiceHelper.NewDataResult(CatalogAccessRights.Id, result);
        }
        #endregion

        #region Méthodes d'update

        public IDataResult<int> Update(IDataCatalogAccessRights CatalogAccessRights)
        {
            var dataCatalogAccessRights = OxAbstractService.CastAndCheckInstance<DataCatalogAccessRights, IDataCatalogAccessRights>(CatalogAccessRights);
            // Update leaves Modified untouched; a caller wanting a fresh stamp must set it
            // beforehand.
            var result = OMQueryUpdate(dataCatalogAccessRights);

            if (result.IsError)
                return ResultServiceHelper.NewDataResult(-1, result);

            return ResultServiceHelper.NewDataResult(dataCatalogAccessRights.Id, result);
        }
        #endregion

        #region Méthodes select
        public IDataResult<IDataCatalogAccessRights> Select(IDataCatalogAccessRights CatalogAccessRights)
        {
            // Created outside the try so the finally disposes it even when the cast throws.
            var itcData = new ITCOMQuery<DataCatalogAccessRights>();
            try
            {
                var dataCatalogAccessRights = OxAbstractService.CastAndCheckInstance<DataCatalogAccessRights, IDataCatalogAccessRights>(CatalogAccessRights);
                itcData.Select(dataCatalogAccessRights);

                // The result wraps the same object handed to the query's Select; no new instance
                // is built.
                return new DataResultService<IDataCatalogAccessRights>(dataCatalogAccessRights);
            }
            finally { itcData.Dispose(); }
        }

        public IList<IDataCatalogAccessRights> Select(IWSIdentity identity,
            IITCCritere predicate, string orderBy = null, int? topN = default)
        {
            using (var itcData = new MiroVanList<DataCatalogAccessRights, IDataCatalogAccessRights>(identity))
            {
                // Ordering is applied only for a non-empty string; null or "" keep the query's
                // default order.
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    itcData.OrderBy = orderBy;
                    itcData.IsOrderByActif = true;
                }
                // Example: topN 5 sets IsTop true and TopN 5; null leaves both unset, while 0
                // still switches IsTop on.
                if(topN != null)
                {
                    itcData.IsTop = true;
                    itcData.TopN = topN.Value;
                }

                // Assigning the method group here binds the (sender, args) overload, so rows carry
                // the sender's identity.
                itcData.NewInstanceCallBack = this.NewInstanceDataCILHandler;
                itcData.SelectByCritere(predicate);
                // The list is fully built before the using block disposes the collection.
                return itcData.FluxToList();
            }
        }
        #endregion

        #region Méthodes de delete

        public IDataResult<int> Delete(IDataCatalogAccessRights CatalogAccessRights)
        {
            var dataCatalogAccessRights = OxAbstractService.CastAndCheckInstance<DataCatalogAccessRights, IDataCatalogAccessRights>(CatalogAccessRights);
            var result = OMQueryDelete(dataCatalogAccessRights);
            // Unlike Add and Update, the object's Id is reported even when the delete failed; the
            // outcome shows only through SetResult.
            var dataResult = new DataResultService<int>(dataCatalogAccessRights.Id);
            dataResult.SetResult(result);
            return dataResult;
        }
        #endregion

        public int Count(IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate)
        {
            // Resolved through the static import of SQLMapBuilder; no identity is involved in the
            // count.
            return GetCountListe<DataCatalogAccessRights>(predicate);
        }
        public void StartSession(IWSIdentity identity)
        {
            // The service keeps no session state of its own; all three calls only forward to
            // SessionHelper.
            SessionHelper.StartSession(identity);
        }
        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }
        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }
    }
}
