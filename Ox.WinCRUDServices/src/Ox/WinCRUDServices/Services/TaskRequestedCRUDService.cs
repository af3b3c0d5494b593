using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;
using System.Data;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.Utils;

namespace Ox.WinCRUDServices.Services
{
    /// <summary>
    /// Service de gestion des files d'attente métiers
    /// </summary>
    public class TaskRequestedCRUDService : WinCRUDService
    {
        #region NEW

        /// <summary>
        /// Instanciation d'un nouvel objet
        /// </summary>
        /// <returns>IDataTaskRequested</returns>
        public IDataTaskRequested NewDataTaskRequested(IWSIdentity identity)
        {
            // The object is built with the caller's identity, so work saved from it is tied to
            // that session.
            return new DataTaskRequested(identity);
        }

        #endregion NEW

        #region NEW CIL DELEGATES

        /// <summary>
        /// This row factory takes no identity. The only Select that returns typed objects here uses
        /// the identity-aware handler instead.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataTaskRequested();
        }

        /// <summary>
        /// The sender is cast with "as", so a sender that is not IAgregatIdentity gives null, and
        /// reading Identity then throws NullReferenceException.
        /// </summary>
        private IDataTaskRequested NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataTaskRequested((sender as IAgregatIdentity).Identity);
        }

        #endregion NEW CIL DELEGATES

        #region ADD

        /// <summary>
        ///Ajout d'un <see cref="IDataTaskRequested"/>
        ///<para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="int"/></para>
        /// </summary>
        /// <param name="user">Objet DataTaskRequested a enregistrer</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Add(IDataTaskRequested user)
        {
            // Id is read after OMQueryInsert, so it holds whatever value the insert leaves on the
            // entity.
            var entity = CastAndCheckInstance<DataTaskRequested, IDataTaskRequested>(user);

            var result = OMQueryInsert(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion ADD

        #region UPDATE

        /// <summary>
        ///Modification d'un <see cref="IDataTaskRequested"/>
        /// </summary>
        /// <param name="TaskRequested">IDataTaskRequested a modifier</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Update(IDataTaskRequested TaskRequested)
        {
            var entity = CastAndCheckInstance<DataTaskRequested, IDataTaskRequested>(TaskRequested);

            var result = OMQueryUpdate(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion UPDATE

        #region DELETE

        /// <summary>
        ///Suppression d'un objet <see cref="IDataTaskRequested"/>
        ///</summary>
        /// <param name="DataTaskRequested">IDataTaskRequested a supprimer</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Delete(IDataTaskRequested DataTaskRequested)
        {
            var entity = CastAndCheckInstance<DataTaskRequested, IDataTaskRequested>(DataTaskRequested);

            var result = OMQueryDelete(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion DELETE

        #region SELECT

        /// <summary>
        ///Selectionne un objet <see cref="IDataTaskRequested"/>
        ///<para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="IDataTaskRequested"/></para>
        ///<para>Propriétés de l'objet T renseignées : <seealso cref="IDataTaskRequested"/></para>
        /// </summary> 
        /// <param name="TaskRequested">sélection d'IDataTaskRequested</param>
        ///<returns>IDataResult#IDataTaskRequested</returns>
        public IDataResult<IDataTaskRequested> SelectTaskRequested(IDataTaskRequested TaskRequested)
        {
            // The query is disposed in finally, so it is released even when the cast or the Select
            // throws.
            var om = new ITCOMQuery<DataTaskRequested>();
            try
            {
                var entity = CastAndCheckInstance<DataTaskRequested, IDataTaskRequested>(TaskRequested);
                // The passed entity is filled in place and the same instance is returned.
                om.Select(entity);
                return new DataResultService<IDataTaskRequested>(entity);
            }
            finally
            {
                om.Dispose();
            }
        }

        /// <summary>
        /// Selectionne un objet <see cref="IDataTaskRequested"/> à l'aide d'un IITCCritere
        /// </summary> 
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        ///<returns>IList#IDataTaskRequested</returns>
        public IList<IDataTaskRequested> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (var res = new MiroVanList<DataTaskRequested, IDataTaskRequested>(identity))
            {
                res.NewInstanceCallBack = NewInstanceDataCILHandler;
                // Ordering is switched on only for a non-empty string, so null or "" leaves the
                // default order. The text is handed to the list as is.
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    res.OrderBy = orderBy;
                    res.IsOrderByActif = true;
                }
                // The row limit applies only when topN is supplied. With topN = 5, at most 5 rows
                // come back, after the ordering above.
                if (topN != null)
                {
                    res.IsTop = true;
                    res.TopN = (int)topN;
                }
                // Ordering and limit must be set before this call, because the query is built
                // here.
                res.SelectByCritere(predicate);

                // The list is copied out before the using block disposes its source.
                return res.FluxToList();
            }
        }

        /// <summary>
        /// Selectionne un objet <see cref="IDataTaskRequested"/> à l'aide d'un IITCCritere
        /// </summary>
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        /// <returns>DataTable</returns>
        public DataTable Select(IITCCritere predicate)
        {

            // The DataTable is returned to the caller and is not disposed here, so the caller owns
            // it and must dispose it.
            using (var res = new ITCDatasItems<DataTaskRequested>())
            {
                return res.SelectByCritere(predicate);
            }
        }

        /// <summary>
        /// Obtenir le nombre de lignes d'un objet <see cref="IDataTaskRequested"/> à l'aide d'un IITCCritere
        /// </summary>
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        /// <returns>Int</returns>
        public int Count(IITCCritere predicate)
        {
            // The count ignores orderBy and topN, so with a limit set it can exceed the number of
            // rows Select returns.
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataTaskRequested>(predicate);
        }

        #endregion SELECT

        #region START SESSION

        /// <summary>
        /// Méthode de démarrage de la transaction.
        /// </summary>
        /// <param name="identity">l'identity représentant la session utillisée</param>
        public void StartSession(IWSIdentity identity)
        {
            // Starting, aborting and ending a session all pass the same identity to SessionHelper.
            // Calls made between start and end are meant to form one transaction.
            SessionHelper.StartSession(identity);
        }

        #endregion

        #region ABORT SESSION

        /// <summary>
        /// Méthode de demande d'annulation de la transaction.
        /// </summary>
        /// <param name="identity">l'identity représentant la session utillisée</param>
        public void AbortSession(IWSIdentity identity)
        {
            // Requests a rollback of the session's transaction for this identity.
            SessionHelper.AbortSession(identity);
        }

        #endregion

        #region END SESSION

        /// <summary>
        /// Méthode de fin de la transaction.
        /// </summary>
        public void EndSession(IWSIdentity identity)
        {
            // Ends the session's transaction for this identity; it follows StartSession.
            SessionHelper.EndSession(identity);
        }
        #endregion

    }
}
