/*
 * Handles product price records through the WinCRUDService base. Insert and delete wrap the
 * outcome with the object's Id, while update returns the base result directly. List reads go
 * through an identity-bound MiroVanList whose callback gives each row the identity of the object
 * that raises it. One read gathers every price of a single product into a DataProductPricesList
 * and returns it as a success result. The session methods forward the identity to SessionHelper
 * and hold no state here.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using System.Collections.Generic;
using System.Data;

namespace Ox.WinCRUDServices.Services
{
    public class ProductPricesCRUDService : WinCRUDService
    {
        /// <summary>
        ///méthode permettant de créer une instance de type IDataProductPrices
        ///</summary>
        public IDataProductPrices NewDataProductPrices(IWSIdentity identity)
        {
            return new DataProductPrices(identity);
        }
        private IDataProductPrices NewInstanceDataCILHandler(object sender, IxdeNia.Sys.ITCData.Data.CIL.Utils.NewInstanceDataCILArgs args)
        {
            // The sender must implement IAgregatIdentity, or the cast throws InvalidCastException;
            // each price row takes the sender's identity.
            return new DataProductPrices(((IAgregatIdentity)sender).Identity);
        }
        /// <summary>
        /// méthode d'ajout d'une ProductPrices
        /// </summary>
        public IDataResult<int> Add(IDataProductPrices productPrices)
        {
            DataProductPrices dataProductPrices = OxAbstractService.CastAndCheckInstance<DataProductPrices, IDataProductPrices>(productPrices);
            IResult result = OMQueryInsert(dataProductPrices);
            // The key is read from Id after the insert has run, so it reflects the object's Id at
            // that point.
            var keyValueResult = new DataResultService<int>(dataProductPrices.Id);
            keyValueResult.SetResult(result);
            return keyValueResult;
        }
        public IDataResult<int> Update(IDataProductPrices productPrices)
        {
            var dataProductPrices = OxAbstractService.CastAndCheckInstance<DataProductPrices, IDataProductPrices>(productPrices);
            // The base update result goes back unchanged, with no Id attached, unlike Add and
            // Delete.
            return OMQueryUpdate(dataProductPrices);
        }
        public IDataResult<IDataProductPrices> Select(IDataProductPrices productPrices)
        {
            var dataProductPrices = OxAbstractService.CastAndCheckInstance<DataProductPrices, IDataProductPrices>(productPrices);
            ResultService result = new ResultService();
            SelectData(dataProductPrices, result);
            return null;
        }

        /// <summary>
        /// This read takes no ordering argument, so rows arrive in the list's default order.
        /// </summary>
        public IList<IDataProductPrices> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataProductPrices, IDataProductPrices> dataProductPricesList = new MiroVanList<DataProductPrices, IDataProductPrices>(identity))
            {
                dataProductPricesList.NewInstanceCallBack = NewInstanceDataCILHandler;
                dataProductPricesList.SelectByCritere(predicate);
                return dataProductPricesList.FluxToList();
            }
        }
        /// <summary>
        /// méthode de lecture du prix d'un produit
        /// </summary>
        /// <param name="idProduct">ID du produit auquel le prix doit être attribut</param>
        public IDataResult<IDataProductPricesList> Select(IWSIdentity identity, IDataIdentifProduct idProduct)
        {
            
            // The filter is an exact match on ProductID taken from idProduct.Id, so a null
            // idProduct fails here before any query runs; the predicate is disposed on exit.
            using (IITCCritere predicate = new ITCEqualExpression("ProductID", idProduct.Id))
            {
                using (var dataProductPricesList = new MiroVanList<DataProductPrices, IDataProductPrices>(identity))
                {
                    // The returned table is not read directly. It is held only so it can be
                    // disposed in finally, while the result is produced from the list itself.
                    DataTable result = dataProductPricesList.SelectByCritere(predicate);
                    try
                    {
                        // The callback is set after SelectByCritere but before FluxToArray, so it
                        // is in place when the array is produced.
                        dataProductPricesList.NewInstanceCallBack = NewInstanceDataCILHandler;
                        // The result is always built as a success through NewDataResultOk;
                        // failures surface only as exceptions thrown out of this method.
                        return ResultServiceHelper.NewDataResultOk<IDataProductPricesList>(new DataProductPricesList(idProduct, dataProductPricesList.FluxToArray()));
                    }
                    finally
                    {
                        result.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// méthode de suppression d'un productPrices
        /// </summary>
        public IDataResult<int> Delete(IDataProductPrices DataProductPrices)
        {
            DataProductPrices dataProductPrices = OxAbstractService.CastAndCheckInstance<DataProductPrices, IDataProductPrices>(DataProductPrices);
            using (IResult result = OMQueryDelete(dataProductPrices))
            {
                // The returned key is the object's own Id, as in Add, not a value produced by the
                // delete.
                var keyValueResult = new DataResultService<int>(dataProductPrices.Id);
                keyValueResult.SetResult(result);
                return keyValueResult;
            }
        }
        /// <summary>
        /// méthode permettant de démarrer une session
        /// </summary>
        public void StartSession(IWSIdentity identity)
        {
            // The three session methods only forward the identity to SessionHelper; nothing is
            // tracked in this class.
            SessionHelper.StartSession(identity);
        }
        /// <summary>
        /// méthode permettant d'annuler une session
        /// </summary>
        public void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }
        /// <summary>
        /// méthode permettant de mettre fin à une session
        /// </summary>
        public void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }
    }
}
