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
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    /// <summary>
    /// Service for payment types. Predicates are passed through unchanged, so a caller's criteria
    /// alone decide which rows are read or counted.
    /// </summary>
    public class PaymentTypeCRUDService : WinCRUDService
    {
        #region NEW

        /// <summary>
        /// Instanciation d'un nouvel objet
        /// </summary>
        /// <returns>IDataPaymentType</returns>
        public IDataPaymentType NewDataPaymentType(IWSIdentity identity)
        {
            return new DataPaymentType(identity);
        }

        #endregion NEW

        #region NEW CIL DELEGATES

        /// <summary>
        /// This row factory takes no identity, so rows read through Select(IITCCritere) carry none
        /// from the constructor.
        /// </summary>
        private object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataPaymentType();
        }

        /// <summary>
        /// The sender is cast with "as", so a sender that is not IAgregatIdentity gives null, and
        /// reading Identity then throws NullReferenceException.
        /// </summary>
        private IDataPaymentType NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataPaymentType((sender as IAgregatIdentity).Identity);
        }

        #endregion NEW CIL DELEGATES

        #region ADD

        /// <summary>
        ///Ajout d'un <see cref="IDataPaymentType"/>
        ///<para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="int"/></para>
        /// </summary>
        /// <param name="PaymentType">Objet DataPaymentType a enregistrer</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Add(IDataPaymentType PaymentType)
        {
            // The cast assumes CastAndCheckInstance returns a DataPaymentType. Id is read only
            // after the insert has run.
            var entity =
                CastAndCheckInstance<DataPaymentType, IDataPaymentType>(PaymentType);

            var result = OMQueryInsert(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion ADD

        #region UPDATE

        /// <summary>
        ///Modification d'un <see cref="IDataPaymentType"/>
        /// </summary>
        /// <param name="PaymentType">IDataPaymentType a modifier</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Update(IDataPaymentType PaymentType)
        {
            var entity =
                CastAndCheckInstance<DataPaymentType, IDataPaymentType>(PaymentType);

            var result = OMQueryUpdate(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion UPDATE

        #region DELETE

        /// <summary>
        ///Suppression d'un objet <see cref="IDataPaymentType"/>
        ///</summary>
        /// <param name="DataPaymentType">IDataPaymentType a supprimer</param>
        ///<returns>IDataResult#int</returns>
        public IDataResult<int> Delete(IDataPaymentType DataPaymentType)
        {
            var entity =
                CastAndCheckInstance<DataPaymentType, IDataPaymentType>(DataPaymentType);

            var result = OMQueryDelete(entity);

            var dr = new DataResultService<int>(entity.Id);
            dr.SetResult(result);
            return dr;
        }

        #endregion DELETE

        #region SELECT

        /// <summary>
        ///Selectionne un objet <see cref="IDataPaymentType"/>
        ///<para>Type de retour de la méthode <see cref="IDataResult{T}"/> avec T=<see cref="IDataPaymentType"/></para>
        ///<para>Propriétés de l'objet T renseignées : <seealso cref="IDataPaymentType"/></para>
        /// </summary> 
        /// <param name="PaymentType">sélection d'IDataPaymentType</param>
        ///<returns>IDataResult#IDataPaymentType</returns>
        public IDataResult<IDataPaymentType> Select(IDataPaymentType PaymentType)
        {
            // Disposed in finally, so the query is released even when the cast or the Select
            // throws.
            var om = new ITCOMQuery<DataPaymentType>();
            try
            {
                var entity = CastAndCheckInstance<DataPaymentType, IDataPaymentType>(PaymentType);
                // The passed entity is filled in place and returned as the result value.
                om.Select(entity);
                return new DataResultService<IDataPaymentType>(entity);
            }
            finally
            {
                om.Dispose();
            }
        }

        /// <summary>
        ///Selectionne un objet <see cref="IDataPaymentType"/> à l'aide d'un IITCCritere
        /// </summary> 
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        ///<returns>IList#IDataPaymentType</returns>
        public IList<IDataPaymentType> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (var res = new MiroVanList<DataPaymentType, IDataPaymentType>(identity))
            {
                // The identity-aware factory gives each row the identity passed to this method.
                res.NewInstanceCallBack = NewInstanceDataCILHandler;
                res.SelectByCritere(predicate);
                // The list is copied out before the using block disposes its source.
                return res.FluxToList();
            }
        }

        /// <summary>
        /// Selectionne un objet <see cref="IDataPaymentType"/> à l'aide d'un IITCCritere
        /// </summary>
        /// <param name="predicate">IITCCritere représentant les conditions de la recherche</param>
        /// <returns>IList#IDataPaymentType</returns>
        public IList<IDataPaymentType> Select(IITCCritere predicate)
        {
            using (var res = new ITCDatasItems<DataPaymentType>())
            {
                var dt = res.SelectByCritere(predicate);
                try
                {
                    // Rows.Count only presets the list capacity.
                    var list = new List<IDataPaymentType>(dt.Rows.Count);
                    ITCPersistanceDataUtils.ReadDataReader<DataPaymentType>(
                        dt.CreateDataReader(),
                        list,
                        NewInstanceDataCILHandler);

                    return list;
                }
                finally
                {
                    // The table is disposed whether or not reading succeeds.
                    dt.Dispose();
                }
            }
        }

        public int Count(IITCCritere predicate)
        {
            // This counts with the same predicate the list methods use, without extra filtering.
            return IxdeNia.Sys.ITCData.Data.SQLMapBuilder.GetCountListe<DataPaymentType>(predicate);
        }

        #endregion SELECT

    }
}
