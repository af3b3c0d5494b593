/*
 * Updates a product row and its extension row from a plug entity, and lists a product's
 * price-range rows. UpdateFast first checks the description lengths. It then folds the price rows
 * into the entity and writes the entity onto the product row. After that it copies the stored row
 * back into the entity, fills the extension from the entity, and, when a sync-table row matches
 * the product, re-serializes the entity into the extension's XML before saving the extension. When
 * startSession is true, a session opens just before the writes and is ended on success or aborted
 * at each failure point. GetPackagingUnit selects price rows by product id.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.WinApplicationServices.WinEntity;

namespace Ox.WinApplicationServices.Services
{
    public partial class ProductApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Returns a result whose Data is int.MaxValue only when both the product and extension
        /// updates succeed. A length check that fails returns a warning naming the SKU. A failing
        /// copy or update returns that step's result. When either data object is null, or syncData
        /// is false, nothing is written and the result is returned as built.
        /// </summary>
        public IDataResult<int> UpdateFast(int productId, DataProduct l_DataProduct, DataProductExt l_DataProductExt,
            IList<IDataProductPrices> dataProductPricesList,
            DataPlugProductEntity productEntity, IWSIdentity identity, bool? productLanguageIsKey, bool syncData,
            bool startSession)
        {
            var result = new DataResultService<int>();
            // Descriptions are capped at 4096 characters, so a 4097-character description returns
            // the warning here, before any service is created or session started.
            if (!STRUtils.IsNullOrEmpty(productEntity.Description) && productEntity.Description.Length > 4096)
            {
                result.SetResult(ResultServiceHelper.NewDataResultEmptyWarning<int>(
                    string.Format(SR.DescriptionTooLong, productEntity.ItemSKU)));
                return result;
            }

            // The long-description cap depends on the PowerBoutique flag: 50000 when enabled,
            // otherwise 16384. A 20000-character text therefore passes only when the flag is on.
            var longDescriptionMaxLength = DataApplicationHelper.IsPowerBoutiqueEnabled() ? 50000 : 16384;
            if (!STRUtils.IsNullOrEmpty(productEntity.LongDescription) && productEntity.LongDescription.Length > longDescriptionMaxLength)
            {
                result.SetResult(ResultServiceHelper.NewDataResultEmptyWarning<int>(
                    string.Format(SR.DescriptionLongTooLong, productEntity.ItemSKU)));
                return result;
            }

        
            // Both CRUD services are disposed when their using blocks end, after the result has
            // been prepared on every path below.
            using (var productCrudSer = new ProductCRUDService())
            {
                using (var productExtCrudSer = new ProductExtCRUDService())
                {
                    // Both data objects are required; if either is null the method skips straight
                    // to the final return with no writes.
                    if (l_DataProduct != null && l_DataProductExt != null)
                    {
                        if (syncData)
                        {
                            // A fresh entity is filled from the current product row, so the
                            // caller's productEntity is not changed by this copy.
                            var productEntity2 = new DataPlugProductEntity();
                            // On refait les deux opérations dans l'autre sens afin de transformer productextxml en propriétaire dans l'entité
                            CopyDataProductToProductEntity(identity, l_DataProduct, productEntity2);

                            try
                            {
                                // ======== prix gamme
                                if (CollectionUtils.IsElementListe(dataProductPricesList))
                                {
                                    // Each price row is copied into productEntity, so the entity
                                    // already carries the price data when it is written onto the
                                    // product row below.
                                    foreach (var product in dataProductPricesList)
                                    {
                                        CopyDataProductPricesToProductEntity(product, productEntity);
                                    }
                                }

                                var resultPrices = true;
                                if (resultPrices)
                                {

                                    // The session starts only after validation and the price
                                    // merge, so the early returns above have nothing to abort.
                                    if (startSession) StartSession(identity,true);
                                    // ============================== Update le produit
                                    var resultPNE = CopyProductEntityToDataProduct(identity, l_DataProduct,
                                        productEntity, false);
                                    // A failed entity-to-row copy aborts the session and returns
                                    // before the product row is updated.
                                    if(resultPNE.IsError)
                                    {
                                        result.SetResult(resultPNE);
                                        if (startSession) AbortSession(identity);
                                       return result;
                                    }
                                    // The product row is saved before the extension; if this
                                    // update fails, the extension is never touched and the error
                                    // is returned.
                                    var dataProductResult = productCrudSer.Update(l_DataProduct);
                                    if (!dataProductResult.IsError)
                                    {
                                        // Copying the saved row back refreshes productEntity, so
                                        // the XML serialized later reflects what the product row
                                        // holds.
                                        CopyDataProductToProductEntity(identity, l_DataProduct, productEntity);

                                        using (var syncTablesSer = new SyncTablesCRUDService())
                                        {

                                            if (resultPrices)
                                            {
                                            // ============================== Update table syncTables
                                            using (
                                                var crit =
                                                    new ITCEqualExpression("TableName", "Products"))
                                            {
                                                using (
                                                    var crit2 = new ITCEqualExpression("ValnetiaID",
                                                        productId))
                                                {
                                                    using (
                                                        var critFinal = new ITCAndExpression(crit, crit2))
                                                    {
                                                        // Sync rows are matched on TableName "Products" and
                                                        // ValnetiaID equal to the productId argument. The
                                                        // annex query below instead uses the extension's
                                                        // ProductID.
                                                        var dataSyncResults = syncTablesSer.Select(identity, critFinal);
                                                        // The last argument is true only when
                                                        // productLanguageIsKey is null; an explicit true or
                                                        // false both pass false.
                                                        var resultProductExt = CopyProductExtEntityToDataProductExt(
                                                            identity,
                                                            l_DataProductExt, productEntity,
                                                            !productLanguageIsKey.HasValue);
                                                        // A failed extension copy aborts the session and
                                                        // returns before the extension is saved, even though
                                                        // the product row update has already run.
                                                        if (resultProductExt.IsError)
                                                        {
                                                            result.SetResult(resultProductExt);
                                                            if (startSession) AbortSession(identity);
                                                            return result;
                                                        }
                                                        // The XML rewrite happens only when at least one
                                                        // sync row matched; with none, the extension is
                                                        // saved with just the fields set by the copy above.
                                                        if (CollectionUtils.IsElementListe(dataSyncResults))
                                                        {
                                                            // Only the first matching sync row seeds the
                                                            // accumulated DataToSynchronize text.
                                                            var dataSyncTablesTmp = dataSyncResults[0];
                                                            string toSynchronize = dataSyncTablesTmp.DataToSynchronize;

                                                            using (
                                                                var syncTablesAnnexeSer =
                                                                    new SyncTablesAnnexeCRUDService())
                                                            {
                                                                using (
                                                                    var cr1 =
                                                                        new ITCEqualExpression(
                                                                            "TableName",
                                                                            "Products"))
                                                                {
                                                                    using (
                                                                        var cr2 =
                                                                            new ITCEqualExpression(
                                                                                "ValnetiaID",
                                                                                l_DataProductExt.ProductID))
                                                                    {
                                                                        using (
                                                                            var critFinal2 =
                                                                                new ITCAndExpression(cr1, cr2))
                                                                        {
                                                                            // Annex rows are selected with the extension's own
                                                                            // Identity rather than the identity parameter used
                                                                            // elsewhere.
                                                                            var dsra = syncTablesAnnexeSer.Select(
                                                                                l_DataProductExt.Identity,
                                                                                critFinal2);
                                                                            if (
                                                                                CollectionUtils.IsElementListe(
                                                                                    dsra))
                                                                            {
                                                                                // Each annex row's DataToSynchronize is appended in
                                                                                // the order Select returned the rows.
                                                                                foreach (var t in dsra)
                                                                                {
                                                                                    toSynchronize +=
                                                                                        t.DataToSynchronize;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // The entity is serialized to an XML string using
                                                            // its runtime type, passed through SupNullElement,
                                                            // and stored on the extension before the extension
                                                            // is saved.
                                                            l_DataProductExt.XmlProductEntity =
                                                                SerializationUtils.SupNullElement(
                                                                    SerializationUtils
                                                                        .SaveXMLToStr(
                                                                            productEntity.GetType(),
                                                                            productEntity));
                                                        }
                                                    }
                                                }
                                            }
                                            }

                                            // The extension update runs whether or not a sync row
                                            // was found, as long as the product update and
                                            // extension copy succeeded.
                                            var dataProductExRp = productExtCrudSer.Update(l_DataProductExt);


                                            if (!dataProductExRp.IsError)
                                            {
                                                if (startSession) EndSession(identity);
                                                // int.MaxValue serves as a success marker rather
                                                // than an id.
                                                result.Data = int.MaxValue;
                                            }
                                            else
                                            {
                                                result.SetResult(dataProductExRp);
                                                if (startSession) AbortSession(identity);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The product update's error result is handed back, and
                                        // the session is aborted before the extension is touched.
                                        result.SetResult(dataProductResult);
                                        if (startSession) AbortSession(identity);
                                    }
                                }

                            }
                            finally
                            {
                                // FreeService runs in the finally block, so the extension service
                                // is passed to it on every exit from the try, including the early
                                // returns and exceptions.
                                FreeService(productExtCrudSer);
                            }
                        }
                    }
                    // Reached on every path that did not return early, including when syncData is
                    // false or a data object is null.
                    return result;
                }
            }
        }


        /// <summary>
        /// Returns the price-range rows whose ProductID equals productId. The list comes straight
        /// from Select, and the criterion and service are disposed once it has been obtained.
        /// </summary>
        public IList<IDataProductPrices> GetPackagingUnit(IWSIdentity identity, int productId)
        
        {
            using (
                var productPricesSer = new ProductPricesCRUDService()
                )
            {
                // ============================== Gamme de prix
                using (
                    var critere = new ITCEqualExpression("ProductID", productId))
                {
                    return productPricesSer.Select(identity, critere);
                }
            }
        }
    }
}
