/*
 * Handles insert, update, delete, single-object select, criteria search and count for order tax
 * detail objects of the quotation document type. Both factories and the parameterless constructor
 * helper create objects tagged with DocType.Quotation. Both criteria Selects and Count send the
 * caller's criterion through BuildPredicate, which adds a DocType equal to Quotation condition.
 * Add, Update and Delete cast the interface to DataOrderTaxDetail, run the inherited persistence
 * call and return the entity Id together with that call's outcome.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    public class QuotationTaxDetailCRUDService : WinCRUDService
    {
        #region NEW

        /// <summary>
        /// Instanciation d'un nouvel objet
        /// </summary>
        /// <returns>IDataOrderTaxDetail</returns>
        public IDataOrderTaxDetail NewDataOrderTaxDetail(IWSIdentity identity)
        {
            // New objects are tagged as quotations, so they match the DocType condition that
            // BuildPredicate adds to later searches.
            return new DataOrderTaxDetail(identity, DocType.Quotation);
        }

        #endregion NEW

        #region NEW CIL DELEGATES

        /// <summary>
        /// Overload passed to ReadDataReader in Select(IITCCritere); it takes no identity and
        /// passes no DocType to the constructor.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataOrderTaxDetail();
        }

        /// <summary>
        /// Callback for MiroVanList that takes the identity from the sender; a sender that is not
        /// an IAgregatIdentity makes the as-cast return null, and reading Identity then throws
        /// NullReferenceException.
        /// </summary>
        private IDataOrderTaxDetail NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataOrderTaxDetail((sender as IAgregatIdentity).Identity, DocType.Quotation);
        }

        #endregion NEW CIL DELEGATES

        #region ADD

        /// <summary>
        /// Ajout d'un <see cref="IDataOrderTaxDetail"/>
        /// <para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="int"/></para>
        /// </summary>
        /// <param name="OrderTaxDetail">Objet DataOrderTaxDetail a enregistrer</param>
        /// <returns>IDataResult#int</returns>
        public IDataResult<int> Add(IDataOrderTaxDetail OrderTaxDetail)
        {
            // Converts the interface to the concrete DataOrderTaxDetail that the inherited
            // persistence helpers work on.
            var entity = CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(OrderTaxDetail);

            var result = OMQueryInsert(entity);

            // entity.Id is read only after the insert has run, and SetResult attaches the insert
            // outcome to the same result object.
            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion ADD

        #region UPDATE

        /// <summary>
        /// Modification d'un <see cref="IDataOrderTaxDetail"/>
        /// </summary>
        /// <param name="OrderTaxDetail">IDataOrderTaxDetail a modifier</param>
        /// <returns>IDataResult#int</returns>
        public IDataResult<int> Update(IDataOrderTaxDetail OrderTaxDetail)
        {
            var entity = CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(OrderTaxDetail);

            var result = OMQueryUpdate(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion UPDATE

        #region DELETE

        /// <summary>
        /// Suppression d'un objet <see cref="IDataOrderTaxDetail"/>
        /// </summary>
        /// <param name="DataOrderTaxDetail">IDataOrderTaxDetail a supprimer</param>
        /// <returns>IDataResult#int</returns>
        public IDataResult<int> Delete(IDataOrderTaxDetail DataOrderTaxDetail)
        {
            var entity = CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(DataOrderTaxDetail);

            var result = OMQueryDelete(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion DELETE

        #region SELECT

        /// <summary>
        /// Wraps the caller's criterion in an AND with DocType equal to Quotation. For example, a
        /// criterion X becomes (DocType = Quotation AND X), and a null criterion leaves the DocType
        /// condition on its own, so every quotation row matches.
        /// </summary>
        internal static IITCCritere BuildPredicate(IITCCritere predicate)
        {
            var combine = new ITCAndJunction();
            combine.Add( new ITCEqualExpression("DocType", DocType.Quotation));
            if (predicate != null)
                combine.Add(predicate);
            return combine;
        }

        /// <summary>
        /// Selectionne un objet <see cref="IDataOrderTaxDetail"/>
        /// <para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="IDataOrderTaxDetail"/></para>
        /// <para>Propriétés de l'objet T renseignées : <seealso cref="IDataOrderTaxDetail"/></para>
        /// </summary> 
        /// <param name="OrderTaxDetail">sélection d'IDataOrderTaxDetail</param>
        /// <returns>IDataResult#IDataOrderTaxDetail</returns>
        public IDataResult<IDataOrderTaxDetail> Select(IDataOrderTaxDetail OrderTaxDetail)
        {
            // Created before the try so the finally block can dispose it even when the cast or the
            // select throws.
            var om = new ITCOMQuery<DataOrderTaxDetail>();
            try
            {
                var entity = CastAndCheckInstance<DataOrderTaxDetail, IDataOrderTaxDetail>(OrderTaxDetail);
                // Fills the passed entity in place and returns that same object. This path does
                // not go through BuildPredicate, so no DocType condition is added here.
                om.Select(entity);
                return new DataResultService<IDataOrderTaxDetail>(entity);
            }
            finally
            {
                om.Dispose();
            }
        }

        /// <summary>
        /// Selectionne un objet <see cref="IDataOrderTaxDetail"/> à l'aide d'un IITCCritere
        /// </summary>
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        /// <returns>IList#IDataOrderTaxDetail</returns>
        public IList<IDataOrderTaxDetail> Select(IWSIdentity identity, IITCCritere predicate)
        {
            var newPredicate = BuildPredicate(predicate);
            // The using block disposes the list holder once FluxToList has built the returned
            // list.
            using (var res = new MiroVanList<DataOrderTaxDetail, IDataOrderTaxDetail>(identity))
            {
                // Set before the query runs, so objects are built with the caller's identity and
                // the Quotation document type.
                res.NewInstanceCallBack = NewInstanceDataCILHandler;
                res.SelectByCritere(newPredicate);
                return res.FluxToList();
            }
        }

        /// <summary>
        /// Selectionne un objet <see cref="IDataOrderTaxDetail"/> à l'aide d'un IITCCritere
        /// </summary>
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        /// <returns>IList#IDataOrderTaxDetail</returns>
        public IList<IDataOrderTaxDetail> Select(IITCCritere predicate)
        {
            var newPredicate = BuildPredicate(predicate);
            using (var res = new ITCDatasItems<DataOrderTaxDetail>())
            {
                var dt = res.SelectByCritere(newPredicate);
                try
                {
                    // Capacity is set to the row count of the table, so the list does not grow
                    // while rows are read.
                    var list = new List<IDataOrderTaxDetail>(dt.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataOrderTaxDetail>(
                        dt.CreateDataReader(),
                        list,
                        NewInstanceDataCILHandler);
                    return list;
                }
                finally
                {
                    // The table is disposed in the finally block after reading, even when
                    // ReadDataReader throws.
                    dt.Dispose();
                }
            }
        }

        public int Count(IITCCritere predicate)
        {
            var newPredicate = BuildPredicate(predicate);
            // Uses the same DocType-restricted criterion as the list Selects, so the count covers
            // the same rows they return.
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataOrderTaxDetail>(newPredicate);
        }

        #endregion SELECT
    }
}
