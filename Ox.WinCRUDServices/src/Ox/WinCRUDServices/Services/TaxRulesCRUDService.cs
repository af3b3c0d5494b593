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
    public class TaxRulesCRUDService : WinCRUDService
    {
        #region NEW

        /// <summary>
        /// Instanciation d'un nouvel objet
        /// </summary>
        /// <returns>IDataTaxRules</returns>
        public IDataTaxRules NewDataTaxRules(IWSIdentity identity)
        {
            // The object is built with the caller's identity.
            return new DataTaxRules(identity);
        }

        #endregion NEW

        #region NEW CIL DELEGATES

        /// <summary>
        /// This row factory takes no identity. The typed list uses the identity-aware handler.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataTaxRules();
        }

        /// <summary>
        /// The sender is cast with "as", so a sender that is not IAgregatIdentity gives null, and
        /// reading Identity then throws NullReferenceException.
        /// </summary>
        private IDataTaxRules NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataTaxRules((sender as IAgregatIdentity).Identity);
        }

        #endregion NEW CIL DELEGATES

        #region ADD

        /// <summary>
        ///Ajout d'un <see cref="IDataTaxRules"/>
        ///<para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="int"/></para>
        /// </summary>
        /// <param name="user">Objet DataTaxRules a enregistrer</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Add(IDataTaxRules user)
        {
            // Id is read only after the insert runs.
            var entity =
                CastAndCheckInstance<DataTaxRules, IDataTaxRules>(user);

            var result = OMQueryInsert(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion ADD

        #region UPDATE

        /// <summary>
        ///Modification d'un <see cref="IDataTaxRules"/>
        /// </summary>
        /// <param name="taxRules">IDataTaxRules a modifier</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Update(IDataTaxRules taxRules)
        {
            var entity = CastAndCheckInstance<DataTaxRules, IDataTaxRules>(taxRules);

            var result = OMQueryUpdate(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion UPDATE

        #region DELETE

        /// <summary>
        ///Suppression d'un objet <see cref="IDataTaxRules"/>
        ///</summary>
        /// <param name="DataTaxRules">IDataTaxRules a supprimer</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Delete(IDataTaxRules DataTaxRules)
        {
            var entity = CastAndCheckInstance<DataTaxRules, IDataTaxRules>(DataTaxRules);

            var result = OMQueryDelete(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion DELETE

        #region SELECT

        /// <summary>
        ///Selectionne un objet <see cref="IDataTaxRules"/>
        ///<para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="IDataTaxRules"/></para>
        ///<para>Propriétés de l'objet T renseignées : <seealso cref="IDataTaxRules"/></para>
        /// </summary> 
        /// <param name="taxRules">sélection d'IDataTaxRules</param>
        ///<returns>IDataResult#IDataTaxRules</returns>
        public IDataResult<IDataTaxRules> SelectTaxRules(IDataTaxRules taxRules)
        {
            // The query is disposed in finally, even when the cast or the Select throws.
            var om = new ITCOMQuery<DataTaxRules>();
            try
            {
                var entity = CastAndCheckInstance<DataTaxRules, IDataTaxRules>(taxRules);
                // The passed entity is filled in place and returned.
                om.Select(entity);
                return new DataResultService<IDataTaxRules>(entity);
            }
            finally
            {
                om.Dispose();
            }
        }

        /// <summary>
        ///Selectionne un objet <see cref="IDataTaxRules"/> à l'aide d'un IITCCritere
        /// </summary> 
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        ///<returns>IList#IDataTaxRules</returns>
        public IList<IDataTaxRules> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (var res = new MiroVanList<DataTaxRules, IDataTaxRules>(identity))
            {
                res.NewInstanceCallBack = NewInstanceDataCILHandler;
                // Only a non-empty orderBy turns ordering on; null or "" keeps the default order.
                if (!STRUtils.IsNullOrEmpty(orderBy))
                {
                    res.OrderBy = orderBy;
                    res.IsOrderByActif = true;
                }
                // With topN = 10, at most 10 rows are returned, applied after the ordering.
                if (topN != null)
                {
                    res.IsTop = true;
                    res.TopN = (int)topN;
                }
                // Ordering and limit must be set before this call, which runs the query.
                res.SelectByCritere(predicate);

                // The list is copied out before the using block disposes its source.
                return res.FluxToList();
            }
        }

        /// <summary>
        /// Selectionne un objet <see cref="IDataTaxRules"/> à l'aide d'un IITCCritere
        /// </summary>
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        /// <returns>DataTable</returns>
        public DataTable Select(IITCCritere predicate)
        {

            // The returned DataTable is not disposed here, so the caller must dispose it.
            using (var res = new ITCDatasItems<DataTaxRules>())
            {
                return res.SelectByCritere(predicate);
            }
        }

        /// <summary>
        /// Obtenir le nombre de lignes d'un objet <see cref="IDataTaxRules"/> à l'aide d'un IITCCritere
        /// </summary>
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        /// <returns>Int</returns>
        public int Count(IITCCritere predicate)
        {
            // Counts all matching rows and ignores any orderBy or topN given to Select.
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataTaxRules>(predicate);
        }

        #endregion SELECT

        #region START SESSION

        /// <summary>
        /// Méthode de démarrage de la transaction.
        /// </summary>
        /// <param name="identity">l'identity représentant la session utillisée</param>
        public void StartSession(IWSIdentity identity)
        {
            // Starting, aborting and ending a session all use the same identity, so calls made
            // between start and end share one transaction.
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
            // Requests a rollback for this identity's session transaction.
            SessionHelper.AbortSession(identity);
        }

        #endregion

        #region END SESSION

        /// <summary>
        /// Méthode de fin de la transaction.
        /// </summary>
        public void EndSession(IWSIdentity identity)
        {
            // Ends this identity's session transaction; it follows StartSession.
            SessionHelper.EndSession(identity);
        }
        #endregion

    }
}
