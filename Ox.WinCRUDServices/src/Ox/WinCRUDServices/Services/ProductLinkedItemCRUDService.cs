/*
 * Provides database operations for DataProductLinkedItems rows: insert, update and delete that
 * report the row Id, key and criteria selects, a plain count, a count of distinct products for one
 * account, and session control. Add and Update turn the base-class OMQuery outcome into an
 * IDataResult<int> whose value is the entity Id, or -1 when the query reports an error. Delete
 * reports the Id in every case and leaves the error state to the result. List selects go through
 * MiroVanList with optional ordering and top-N limits, building each row through the
 * identity-aware NewInstanceDataCILHandler. StartSession, AbortSession and EndSession forward the
 * caller's identity to SessionHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;

using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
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
    /// Service CRUD de base de donnée ProductLinkedItem
    /// </summary>
    public class ProductLinkedItemCRUDService : WinCRUDService
    {
        #region Instance CIL

        /// <summary>
        /// Public factory returning a new entity tied to the given identity, for use with the write
        /// and select methods.
        /// </summary>
        public IDataProductLinkedItems NewDataProductLinkedItem(IWSIdentity identity)
        {
            return new DataProductLinkedItems(identity);
        }

        /// <summary>
        /// Instance callback used by the list Select; the sender must implement IAgregatIdentity,
        /// or the as-cast gives null and reading Identity throws.
        /// </summary>
        private IDataProductLinkedItems NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataProductLinkedItems((sender as IAgregatIdentity).Identity);
        }

        /// <summary>
        /// Identity-free variant of the instance callback, returning a bare entity typed as object.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataProductLinkedItems();
        }

        #endregion

        #region Actions

        /// <summary>
        /// Add ProductLinkedItem
        /// </summary>
        /// <param name="productLinkedItem"></param>
        public IDataResult<int> Add(IDataProductLinkedItems productLinkedItem)
        {
            // Created and Modified get the same local-time value (DateTime.Now, not UTC), written
            // through the interface onto the caller's object before the cast.
            productLinkedItem.Modified = productLinkedItem.Created = DateTime.Now;

            DataProductLinkedItems toInsert = OxAbstractService.CastAndCheckInstance<DataProductLinkedItems, IDataProductLinkedItems>(productLinkedItem);

            // On error the value becomes -1 so callers can tell a failed insert from a real key;
            // on success the Id is read from toInsert after the insert has run, so an insert that
            // leaves Id 42 on the entity returns 42.
            var resultQuery = OMQueryInsert<DataProductLinkedItems>(toInsert);
            if (resultQuery.IsError)
                return ResultServiceHelper.NewDataResult<int>(-1, resultQuery);

            return ResultServiceHelper.NewDataResult<int>(toInsert.Id, resultQuery);
        }

        /// <summary>
        /// Update ProductLinkedItem
        /// </summary>
        /// <param name="productLinkedItem">Objet métier ProductLinkedItem à mettre à jour</param>
        /// <returns>Résultat de l'opération</returns>
        public IDataResult<int> Update(IDataProductLinkedItems productLinkedItem)
        {
            DataProductLinkedItems toUpdate = OxAbstractService.CastAndCheckInstance<DataProductLinkedItems, IDataProductLinkedItems>(productLinkedItem);

            // Unlike Add, no Modified stamp is set here, so the row keeps whatever timestamp the
            // caller left on the object; the -1 or Id convention matches Add.
            var resultQuery = OMQueryUpdate<DataProductLinkedItems>(toUpdate);

            if (resultQuery.IsError)
                return ResultServiceHelper.NewDataResult<int>(-1, resultQuery);

            return ResultServiceHelper.NewDataResult<int>(toUpdate.Id, resultQuery);
        }

        /// <summary>
        /// Select ProductLinkedItem avec la clé primaire
        /// </summary>
        /// <param name="productLinkedItem"></param>
        public IDataResult<IDataProductLinkedItems> Select(IDataProductLinkedItems productLinkedItem)
        {
            // The same entity passed to odp.Select is wrapped and returned, so the caller sees
            // whatever the select loaded onto it.
            using (var odp = new ITCOMQuery<DataProductLinkedItems>())
            {
                var dataToSelect = OxAbstractService.CastAndCheckInstance<DataProductLinkedItems, IDataProductLinkedItems>(productLinkedItem);
                odp.Select(dataToSelect);

                return new DataResultService<IDataProductLinkedItems>(dataToSelect);
            }
        }

        /// <summary>
        /// orderBy is applied only when non-empty and topN only when it has a value, so passing
        /// neither leaves ordering and limits switched off; orderBy with topN 10 turns on both
        /// flags and sets TopN to 10.
        /// </summary>
        public IList<IDataProductLinkedItems> Select(IWSIdentity identity, IITCCritere predicate, string orderBy = null, int? topN = null)
        {
            using (MiroVanList<DataProductLinkedItems, IDataProductLinkedItems> odl = new MiroVanList<DataProductLinkedItems, IDataProductLinkedItems>(identity))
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
        /// Counts distinct non-null ProductID values for the caller's account by running raw SQL
        /// and counting the returned rows, rather than using a SQL COUNT.
        /// </summary>
        public int CountDistinctProduct(IWSIdentity identity)
        {
            try
            {
                // This query object only supplies the driver name and connection string for the
                // DataTable query below.
                ITCOMQuery<DataProductLinkedItems> query = new ITCOMQuery<DataProductLinkedItems>();
                ITCSQLCommande sqlQuery = new ITCSQLCommande("SELECT DISTINCT ProductID FROM ProductLinkedItems", CommandType.Text, ITCTypeRequete.tr_Select);
                // The account filter is appended as text: for AccountId 7 the clause reads
                // ProductID IS NOT NULL AND AccountsId = 7, set through Where rather than inside
                // the SELECT text.
                string isProductFilledClause = "ProductID IS NOT NULL AND AccountsId = " + identity.AccountId;
                sqlQuery.Where = isProductFilledClause;

                // Read-uncommitted isolation means rows from transactions that have not yet
                // committed can be included in the count.
                DataTable retour = new ITCDataTableQuery(query.NameDriver, query.ConnectionString, TransactionIsolation.ti_ReadUncommitted).Select(sqlQuery);

                // Each returned row is one distinct ProductID, so the row count is the answer:
                // linked rows with products 3, 3 and 5 give two rows and a result of 2.
                if (retour != null && retour.Rows != null)
                    return retour.Rows.Count;
                else
                    return 0;
            }
            catch
            {
                // Any exception reports 0, the same value as an account with no linked products,
                // so callers cannot tell a failed query from an empty one.
                return 0;
            }
        }

        /// <summary>
        /// Delete ProductLinkedItem
        /// </summary>
        /// <param name="productLinkedItem"></param>
        public IDataResult<int> Delete(IDataProductLinkedItems productLinkedItem)
        {
            // Unlike Add and Update, Delete never substitutes -1: the value is the entity's Id
            // whether or not the delete succeeded, so callers must check the error state that
            // SetResult copies in.
            var productLinkedItemToDelete = OxAbstractService.CastAndCheckInstance<DataProductLinkedItems, IDataProductLinkedItems>(productLinkedItem);
            IResult result = OMQueryDelete<DataProductLinkedItems>(productLinkedItemToDelete);

            var dataResult = new DataResultService<int>(productLinkedItemToDelete.Id);
            dataResult.SetResult(result);

            return dataResult;
        }

        #endregion

        #region Count

        /// <summary>
        /// Retourne le nombre d'objet DataProductLinkedItem
        /// </summary>
        public int Count(IITCCritere predicate)
        {
            // Counting is delegated to SQLMapBuilder for the DataProductLinkedItems mapping with
            // the caller's criteria.
            return SQLMapBuilder.GetCountListe<DataProductLinkedItems>(predicate);
        }
        #endregion

        #region Session

        /// <summary>
        /// Démarrer une nouvelle session
        /// </summary>
        public void StartSession(IWSIdentity identity)
        {
            // The three session methods pass the identity to SessionHelper unchanged and return
            // nothing, so any session failure surfaces only through SessionHelper itself.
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
