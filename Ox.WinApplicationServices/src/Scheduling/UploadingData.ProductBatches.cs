/*
 * Uploads locally staged product data to a remote product service in batches, followed by product
 * characteristics, with separate methods for text attributes and for deleting local products.
 * UploadProductBatch checks that the upload service is active and reads the current account, then
 * uploads taxes. It then walks the "Products" sync rows, joins each row's payload with its annexe
 * rows, deserializes the result and queues product entities, and sends them through UploadBatch
 * whenever _MaxProducts is reached and once more at the end. It then calls UploadFacetsBatch,
 * which batches characteristics of flagged products at half that size. All methods share instance
 * state: the batch size, the run counters, progressCount, _uploadTime, _dataToDisplay,
 * _DicProductID and the _scheduler flag that controls whether summary results are added.
 */
using System;
using System.Collections.Generic;
using System.Text;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ComposantModel;

using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;

using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts;
using Ox.ProxyApplicationServices.Services;

using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using static Ox.CommonApplicationServices.EntityFactories;

namespace Ox.WinApplicationServices.Scheduling
{
    #region Upload data

    /// <summary>
    /// Classe de lancement d'upload des produits
    /// </summary>
    public sealed partial class UploadingData : OxObject
    {
        #region Lancement de l'upload de produits du module


        /// <summary>
        /// Import des produits par batch ==> On fait faire le gros du travail par le serveur au lieu de le faire sur le client.
        /// </summary>
        public bool UploadProductBatch(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService, bool updateOnlyStockItems = false, bool continueOnError = false)
        {
            // Starts as true. The final batch upload in the finally block and the facets upload
            // can overwrite it. Its value when the product loop ends decides whether facets are
            // uploaded.
            bool result = true;

            // Any exception that escapes the body is turned into an error result and gives false.
            // The outer finally still refreshes the view.
            try
            {
                #region Initialisations

                // The same value caps the characteristics batches at half its size. For example,
                // 100 sends products in groups of 100 and characteristics in groups of 50, and 101
                // gives 50 because the division is integer.
                _MaxProducts = DataApplicationHelper.ProductBatchUpload(); // Nombre maximum de produit envoyé par item

                // The counters are reset at the start of every run so the scheduler summaries
                // describe only this run. _DicProductID is not cleared here.
                _uploadedProductsCount = 0;
                _deletedProductsCount = 0;
                _uploadTime = 0;

                // A warning from this check is reported as an error, and the method stops before
                // any CRUD service is opened.
                IResult checkDataplugOnlineActive = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(OxSecurityPrincipal.Principal.Identity);
                if (checkDataplugOnlineActive.IsWarning)
                {
                    out_ResultService.Add(ResultServiceHelper.FormatNewError(checkDataplugOnlineActive.ErrorDetails));
                    return false;
                }

                // This product service is used for every product lookup in the loop and is passed
                // to UploadBatch for each flush.
                using (ProductCRUDService productService = new ProductCRUDService())
                {
                    // Récupération du compte courant
                    using (AccountCRUDService accountService = new AccountCRUDService())
                    using (ITCEqualExpression critAccount = new ITCEqualExpression("ID", OxSecurityPrincipal.Principal.Identity.AccountId))
                    {
                        // The account is selected by the ID of the current identity. If no account
                        // is found, the whole taxes and products block is skipped, result stays
                        // true, and facets are still uploaded.
                        IList<IDataAccount> accountList = accountService.Select(critAccount);

                        if (CollectionUtils.IsElementListe(accountList))
                        {
                            // Sets a shared flag that is copied onto every deserialized dataplug
                            // before it is queued.
                            General.IsDynamicImages = accountList[0].EnableDynamicImages;

                            #region Taxes
                            // Taxes are uploaded before any product. On failure the method returns
                            // false before the product loop, so facets are not uploaded either.
                            if (!UploadTaxes(accountList[0], backgroundWorker, out_ResultService))
                                return false;
                            #endregion
                            // Reads the account's remove-non-existent-products setting into a
                            // local variable.
                            bool suppressionDesProduitsNexistantPasDansLesFichiersPlug = accountList[0].RemoveNonExistentProducts;

                            // Construction du batch
                            IProductBatchEntity batchV2 = new ProductBatchEntity();
                            #endregion

                            // The finally block sends a partly filled batch whenever the loop is
                            // left: by normal completion, by an early return, or by an exception.
                            // After a return false, the returned value is already fixed, so a
                            // successful final upload does not turn it into true.
                            try
                            {
                                using (SyncTablesCRUDService SyncTablesService = new SyncTablesCRUDService())
                                using (ITCEqualExpression critSyncTables = new ITCEqualExpression("TableName", "Products"))
                                {
                                    // Selects every sync row whose TableName is "Products". Each
                                    // row drives one product lookup below.
                                    IList<IDataSyncTables> syncTablesList = SyncTablesService.SelectList(OxSecurityPrincipal.Principal.Identity, critSyncTables);

                                    if (CollectionUtils.IsElementListe(syncTablesList))
                                    {
                                        // Rows are processed one at a time. Cancellation is
                                        // checked after each row, including rows whose product is
                                        // not found.
                                        foreach (IDataSyncTables sync in syncTablesList)
                                        {
                                            #region Boucle sur SyncTables

                                            // Get product from product Service
                                            using (ITCEqualExpression critProduct = new ITCEqualExpression("ID", sync.ValnetiaId))
                                            {
                                                // Matches the product's ID column against the sync
                                                // row's ValnetiaId. If nothing matches, the row is
                                                // left untouched and not deleted.
                                                IList<IDataProduct> productList = productService.Select(OxSecurityPrincipal.Principal.Identity, critProduct, null, null);

                                                if (CollectionUtils.IsElementListe(productList))
                                                {
                                                    // Check if production is not null
                                                    // & check syncTables values
                                                    DataProduct dataproduct = productList[0] as DataProduct;
                                                    // The row's own payload comes first. Annexe rows are
                                                    // appended in the order they are returned, which
                                                    // rebuilds one XML text that was split across
                                                    // several rows.
                                                    StringBuilder sbDataToSynchronize = new StringBuilder(sync.DataToSynchronize);
                                                    // Annexe rows are found by TableName "Products"
                                                    // together with ValnetiaID equal to the local
                                                    // product's Id.
                                                    using (SyncTablesAnnexeCRUDService SyncTablesAnnexeService = new SyncTablesAnnexeCRUDService())
                                                    {
                                                        using (ITCEqualExpression critSyncTablesTableName = new ITCEqualExpression("TableName", "Products"))
                                                        using (ITCEqualExpression critSyncTablesAnnexeValnetiaID = new ITCEqualExpression("ValnetiaID", dataproduct.Id))
                                                        using (ITCAndExpression critSyncTablesAnnexeFinal = new ITCAndExpression(critSyncTablesTableName, critSyncTablesAnnexeValnetiaID))
                                                        {
                                                            // Get SyncTablesAnnexe
                                                            IList<IDataSyncTablesAnnexe> SyncTableAnnexeList = SyncTablesAnnexeService.Select(dataproduct.Identity, critSyncTablesAnnexeFinal);

                                                            // Concatenation des deux synctables
                                                            if (CollectionUtils.IsElementListe(SyncTableAnnexeList))
                                                            {
                                                                foreach (IDataSyncTablesAnnexe t in SyncTableAnnexeList)
                                                                {
                                                                    sbDataToSynchronize.Append(t.DataToSynchronize);
                                                                }
                                                            }
                                                            // The annexe entities are released once their text
                                                            // has been copied into the builder.
                                                            CollectionUtils.DisposeAll(SyncTableAnnexeList);
                                                        }
                                                    }

                                                    // Produit à envoyer
                                                    if (sbDataToSynchronize.Length > 0)
                                                    {

                                                        // Structure du fichier dataplug envoyé, variable pour les images, attributs, documents, caractéristiques...
                                                        DataPlugProductEntity newDataPlug = null;
                                                        // Entité produit ajoutée au batch
                                                        ProductV2Entity productOx = null;

                                                        // Any failure in the two deserializations, the field
                                                        // copies or the tax-list update stops the whole run
                                                        // with SerializeError. The pending batch is still
                                                        // sent by the finally block.
                                                        try
                                                        {
                                                            // Va transformer le champ DataToSynchronize en DataPlug et en ProductV2Entity
                                                            newDataPlug = SerializationUtils.LoadStrObjectXML<DataPlugProductEntity>(sbDataToSynchronize.ToString());
                                                            // Both entities are read from the same XML text.
                                                            // Only productOx is added to the batch, and it gets
                                                            // ExternalSourceID set to the local product's Id.
                                                            productOx = SerializationUtils.LoadStrObjectXML<ProductV2Entity>(sbDataToSynchronize.ToString());

                                                            // On ajoute le lien avec le produit local
                                                            productOx.ExternalSourceID = dataproduct.Id;

                                                            // Pour les partenaires tiers il faut envoyer l'id valnetia pour créer le lien entre le produit qui va être a ajoute et le produit la plateforme Valnetia
                                                            if (dataproduct.ValnetiaId != 0 && newDataPlug.ValnetiaID == null)
                                                                newDataPlug.ValnetiaID = dataproduct.ValnetiaId;

                                                            // Met a jour la liste des taxes utilisées par le produit
                                                            Services.ProductApplicationService.UpdateTaxAmountList(OxSecurityPrincipal.Principal.Identity, newDataPlug);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // The error message embeds the full joined payload,
                                                            // so it can be as long as the data itself.
                                                            out_ResultService.Add(OxErrorHelper.GetResultError(STRUtils.Format(SR.SerializeError, sbDataToSynchronize.ToString()), ex));
                                                            return false;
                                                        }

                                                        // On envoi le produit
                                                        try
                                                        {
                                                            #region Produit a envoyer par lots

                                                            // When the dataplug is null, the product is neither
                                                            // queued nor reported as progress.
                                                            if (newDataPlug != null)
                                                            {
                                                                // Construction de l'appel V2
                                                                _ProxyProductV2ApplicationService.AppId = ((Ox.WinCRUDServices.Interfaces.IMiroVanPlugIn)sync).AppID;
                                                                newDataPlug.DynamicImages = General.IsDynamicImages;
                                                                // The current product's SKU and name are kept for
                                                                // progress display.
                                                                _dataToDisplay = dataproduct.ItemSKU + " " + newDataPlug.Name;

                                                                // Add throws on a duplicate key, and that exception
                                                                // is caught below and stops the run, so each
                                                                // ValnetiaId may appear only once in a run.
                                                                if (dataproduct.ValnetiaId != 0)
                                                                    _DicProductID.Add(dataproduct.ValnetiaId, dataproduct.Id);

                                                                // Si batch Plein on envoi le batch
                                                                if (batchV2 != null && batchV2.ProductArray.Length == _MaxProducts)
                                                                {
                                                                    // The batch is flushed before the current product is
                                                                    // added, so a batch never holds more than
                                                                    // _MaxProducts. With a size of 50, the 51st product
                                                                    // triggers the upload of the first 50 and then
                                                                    // starts a new batch.
                                                                    result = UploadBatch(backgroundWorker, out_ResultService, batchV2, productService);
                                                                    // The batch reference is cleared after a flush, and
                                                                    // it is recreated lazily below. A failed flush
                                                                    // therefore leaves nothing for the finally block to
                                                                    // send again.
                                                                    ClassUtils.FreeAndNull(ref batchV2);
                                                                    if (!result)
                                                                        return result;
                                                                }

                                                                // progressCount is shared with the facets and
                                                                // attributes steps, so progress keeps counting up
                                                                // across all of them.
                                                                if (backgroundWorker != null)
                                                                    backgroundWorker.ReportProgress(progressCount++);

                                                                // The batch is null only right after a flush.
                                                                if (batchV2 == null)
                                                                    batchV2 = new ProductBatchEntity();

                                                                // Ajout de l'entité produit au bach
                                                                batchV2.AddProduct(productOx);
                                                            }

                                                            #endregion
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Reports the innermost exception of the internal
                                                            // type found by FindInnerException, for example the
                                                            // duplicate-key failure from the dictionary Add, and
                                                            // stops the run.
                                                            out_ResultService.Add(OxErrorHelper.GetResultError(SR.Error + ErreursUtils.FindInnerException(ex, OxErrorHelper.InternalTypeExection).Message, ex));
                                                            return false;
                                                        }
                                                    }

                                                    // Produit NON a envoyer : 
                                                    // Il n'y a pas de DataToSynchronize dans la SyncTable, on supprime la SyncTable
                                                    // lié au produit de traitement 
                                                    else
                                                    {
                                                        // An empty joined payload means the row has nothing
                                                        // to send, so the sync row itself is deleted.
                                                        IDataResult<int> deleteResult = SyncTablesService.Delete(sync);
                                                        if (deleteResult != null && deleteResult.IsError)
                                                        {
                                                            out_ResultService.Add(deleteResult);
                                                            // On a failed delete, the sync service session is
                                                            // aborted before returning.
                                                            SyncTablesService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                            result = false;
                                                            return result;
                                                        }
                                                    }

                                                    sbDataToSynchronize = null;
                                                }
                                            }


                                            // tâche cancelled
                                            if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                            {
                                                // Cancellation records a TaskCanceled result. The
                                                // finally block still uploads whatever is already
                                                // queued.
                                                ResultService resultService = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                                out_ResultService.Add(resultService);
                                                result = false;
                                                return result;
                                            }

                                            #endregion
                                        }
                                    }
                                }
                            }

                            finally
                            {
                                #region upload final batch

                                // Si il y a des produits a envoyer
                                if (batchV2 != null && batchV2.ProductArray.Length > 0)
                                {
                                    // The last partial batch is sent here. Its outcome becomes the
                                    // result that decides the facets step, but only when the loop
                                    // ended without an early return.
                                    result = UploadBatch(backgroundWorker, out_ResultService, batchV2, productService);

                                    // The product summary is added only for scheduled runs and
                                    // only when a final batch existed.
                                    if (_scheduler)
                                        out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultProducts()));

                                    ClassUtils.FreeAndNull(ref batchV2);
                                }

                                #endregion
                            }
                        }
                    }
                }

                // Upload facets when import products was successful or continue on error activated
                if (result || continueOnError)
                {
                    // Facets are uploaded after a successful product upload, or after a failed one
                    // when continueOnError is set. Early returns inside the block skip this step
                    // in both cases.
                    result = UploadFacetsBatch(backgroundWorker, out_ResultService);
                }
            }
            catch (Exception exception)
            {
                // The message uses the innermost internal-type exception, while the full exception
                // is attached to the result.
                out_ResultService.Add(OxErrorHelper.GetResultError(SR.Error + ErreursUtils.FindInnerException(exception, OxErrorHelper.InternalTypeExection).Message, exception));
                result = false;
            }
            finally
            {
                // The views are refreshed only when there is no background worker, which is a
                // synchronous call. Background runs get no refresh here.
                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null)
                    InnerServicesHelper.ViewEventsService.RefreshAll(null);
            }

            // Returns the last value of result, which after a normal loop end is the outcome of
            // the facets step.
            return result;
        }

        #endregion

        #region Upload Characteristics

        /// <summary>
        /// On envoi les caractéristiques des produits au module par lots
        /// </summary>
        /// <param name="backgroundWorker"></param>
        /// <returns>TRUE UNIQUEMENT si l'envoi c'est bien passé sinon c'est égale à FALSE</returns>
        public bool UploadFacetsBatch(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService)
        {
            // Resets only the uploaded facets counter. The total shown as the denominator in
            // progress messages is not set here.
            _uploadedFacetsCount = 0;

            bool result = true;

            try
            {
                #region Initialisations

                // The first batch is created up front. Later batches are created lazily after each
                // flush.
                ICharacteristicsBatchEntity batchCharacteristics = new CharacteristicsBatchEntity();

                #endregion

                #region Characteristics
                using (ProxyProductCharacteristicsServices productCharacteristicsServices = new ProxyProductCharacteristicsServices())
                {
                    using (ProductCRUDService productService = new ProductCRUDService())
                    {
                        using (ITCEqualExpression critCharacteristics = new ITCEqualExpression("FacetsNeedToUpdate", true))
                        {
                            // Only products flagged FacetsNeedToUpdate are sent. This method does
                            // not clear that flag itself.
                            IList<IDataProduct> productList = productService.Select(OxSecurityPrincipal.Principal.Identity, critCharacteristics, null, null);
                            if (CollectionUtils.IsElementListe(productList))
                            {
                                try
                                {
                                    foreach (DataProduct dp in productList)
                                    {
                                        // The AppId is set for every flagged product, including
                                        // those skipped below because they have empty facets.
                                        productCharacteristicsServices.AppId = GetProductAppId(dp);

                                        // Products with empty Facets are skipped silently and are
                                        // not counted.
                                        if (!STRUtils.IsNullOrEmpty(dp.Facets))
                                        {
                                            // Facets text is parsed with three separators. A null
                                            // result means the separators did not match, and the
                                            // run aborts at the else branch below.
                                            ICharacteristicsEntity characteristics = CharacteristicFactory.CharacteristicsEntityFormat(dp.Facets, characteristicsAssignmentSeparator, characteristicsValuesSeparator, characteristicSeparator);

                                            if (characteristics != null)
                                            {
                                                // Links the characteristics to the remote product
                                                // through the product's ValnetiaId.
                                                characteristics.OxId = dp.ValnetiaId;
                                                _dataToDisplay = SR.UploadingFacets + " " + dp.ItemSKU + " " + dp.Facets;

                                                //Si batch Plein on l'envoi avant de réinitialiser
                                                if (batchCharacteristics != null && batchCharacteristics.CharacteristicsArray.Length == _MaxProducts/2)
                                                {
                                                    // The batch is flushed before adding when it holds
                                                    // _MaxProducts/2 items. For example, with 40 the
                                                    // 21st item triggers the upload of the first 20.
                                                    result = UploadCharacteristicsBatch(backgroundWorker, out_ResultService, batchCharacteristics, productService);
                                                    // Clearing the reference after a flush keeps the
                                                    // finally block from resending a failed batch.
                                                    ClassUtils.FreeAndNull(ref batchCharacteristics);
                                                    if (!result) return result;
                                                }

                                                if (backgroundWorker != null)
                                                    backgroundWorker.ReportProgress(progressCount++);

                                                // Counts queued characteristics, not confirmed
                                                // uploads.
                                                _uploadedFacetsCount++;

                                                if (batchCharacteristics == null)
                                                    batchCharacteristics = new CharacteristicsBatchEntity();

                                                batchCharacteristics.AddCharacteristics(characteristics);

                                                // Progress text such as "12/30" is shown only for
                                                // synchronous runs with _DisplayRunningTasks set.
                                                if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null &&_DisplayRunningTasks)
                                                    InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductCharacteristics + " " + STRUtils.Format("{0}/{1}", _uploadedFacetsCount, _uploadFacetsItemsToUpdateCount));
                                            }
                                            else
                                            {
                                                // Reports the SKU and the raw facets text whose
                                                // separators could not be parsed, and stops without
                                                // uploading the rest.
                                                out_ResultService.Add(ResultServiceHelper.NewDataResultEmptyError_InvalidData<int>(STRUtils.Format(
                                                    SR.InconsistentCharacteristicsSeparators, dp.ItemSKU, dp.Facets)));
                                                return false;
                                            }
                                        }
                                    }
                                    // tâche cancelled
                                    if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                    {
                                        // Cancellation is checked only after the whole list is
                                        // queued, not per product. The finally block then still
                                        // sends the queued batch.
                                        ResultService resultService = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                        out_ResultService.Add(resultService);
                                        return false;
                                    }
                                }
                                finally
                                {
                                    // Envoi final
                                    if (batchCharacteristics != null && batchCharacteristics.CharacteristicsArray.Length > 0)
                                    {
                                        // The final batch outcome overwrites result. Returns
                                        // already taken inside the try keep their own false value.
                                        result = UploadCharacteristicsBatch(backgroundWorker, out_ResultService, batchCharacteristics, productService);

                                        // Adds the product summary here as well when a final batch
                                        // was sent.
                                        if (_scheduler)
                                            out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultProducts()));

                                        ClassUtils.FreeAndNull(ref batchCharacteristics);
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception exception)
            {
                // Any exception, including one from the final upload in the inner finally, is
                // recorded and gives false.
                out_ResultService.Add(OxErrorHelper.GetResultError(SR.Error + ErreursUtils.FindInnerException(exception, OxErrorHelper.InternalTypeExection).Message, exception));
                result = false;
            }
            finally
            {
                // Scheduled runs always get the facets and deleted-facets summaries, including
                // after a failure.
                if (_scheduler)
                {
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultFacets()));
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultDeletedFacets()));
                }
            }
            return result;
        }

        /// <summary>
        /// Picks the AppID to send for a product: UpdatedByAppID when it has any non-whitespace
        /// text, otherwise AppID. For example, "  " falls back to AppID.
        /// </summary>
        private string GetProductAppId(DataProduct dataProduct)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataProduct.UpdatedByAppID))
                return dataProduct.UpdatedByAppID;
            else
                return dataProduct.AppID;
        }

        #endregion

        #region Upload Texte Attributes V2

        /// <summary>
        /// On envoi les textes attributes au module - version 2
        /// </summary>
        /// <param name="backgroundWorker"></param>
        /// <returns>TRUE UNIQUEMENT si l'envoi c'est bien passé sinon c'est égale à FALSE</returns>
        private bool UploadProductAttributes(IOxBackgroundWorker backgroundWorker, IList<IResult> out_ResultService,  bool continueOnError)
        {
            // Resets the uploaded attributes counter. The total shown in progress messages comes
            // from _ProductTextAttributesToUpdateCount.
            _uploadedProductTextAttributesCount = 0;

            // There is no catch here, so exceptions reach the caller. The finally block still adds
            // the scheduler summary.
            try
            {
                #region Product Texte Attributes

                #region Initialisations

                using (ProductCRUDService productService = new ProductCRUDService())
                {
                    using (ITCEqualExpression critTextAttribute = new ITCEqualExpression("TextAttributeNeedToUpdate", true))
                    using (ProxyProductAttributesApplicationService productAttributesService = new ProxyProductAttributesApplicationService())
                    {
                        // Selects products flagged TextAttributeNeedToUpdate. Each one is sent on
                        // its own call, not in a batch.
                        IList<IDataProduct> productList = productService.Select(OxSecurityPrincipal.Principal.Identity, critTextAttribute, null, null);
                        if (CollectionUtils.IsElementListe(productList))
                        {
                            #region foreach

                            foreach (DataProduct dp in productList)
                            {
                                // The attributes proxy uses the same AppID rule as facets.
                                productAttributesService.AppId = GetProductAppId(dp);

                                // Progress is reported for every flagged product, including those
                                // with empty text.
                                _dataToDisplay = STRUtils.Format(SR.UploadingProductAttributes, dp.ItemSKU, dp.TextAttribute);
                                if (backgroundWorker != null)
                                    backgroundWorker.ReportProgress(progressCount++);

                                // A product with empty TextAttribute is skipped, and its flag is
                                // not cleared, so it is selected again on the next run.
                                if (!STRUtils.IsNullOrEmpty(dp.TextAttribute))
                                {
                                    // The entity is disposed in the finally block whatever the
                                    // call outcome.
                                    IProductAttributesEntity productAttributesEntity = ProductAttributesFactory.NewProductAttributesEntity();
                                    try
                                    {
                                        productAttributesEntity.OxId = dp.ValnetiaId;
                                        productAttributesEntity.TextAttribute.Text = dp.TextAttribute;
                                        productAttributesEntity.TextAttribute.Type = AttributeTextType.Attribute;

                                        // The start and end times are fields. The elapsed seconds
                                        // of every call are added to _uploadTime, so 10 calls of
                                        // 0.4 seconds add 4.
                                        startDateTime = DateTime.Now;

                                        // Envoi du produit
                                        IDataResult<int> result = productAttributesService.ProductAttributesUpdate(OxSecurityPrincipal.Principal.Identity, productAttributesEntity);

                                        endDateTime = DateTime.Now;
                                        _uploadTime+= (endDateTime - startDateTime).TotalSeconds;

                                        // A maintenance or error result stops the run immediately
                                        // and is recorded.
                                        if (ResultServiceHelper.IsMaintenanceOrErrorMode(result))
                                        {
                                            out_ResultService.Add(result);
                                            return false;
                                        }

                                        // Counted once the call passes the maintenance and error
                                        // check.
                                        _uploadedProductTextAttributesCount++;

                                        if (backgroundWorker == null && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                            InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(SR.ProductTextAttributes + " " + STRUtils.Format("{0}/{1}", _uploadedProductTextAttributesCount, _ProductTextAttributesToUpdateCount));

                                        // On a successful call, the local product is stamped and
                                        // its flag is cleared in its own session. Otherwise the
                                        // result is recorded, and the flag stays set for a later
                                        // retry.
                                        if (!result.IsError)
                                        {
                                            // Each product gets its own session. A failed update
                                            // aborts that session and stops the run, while earlier
                                            // products stay committed.
                                            productService.StartSession(OxSecurityPrincipal.Principal.Identity);
                                            dp.Uploaded = DateTime.Now;
                                            dp.TextAttributeNeedToUpdate = false;
                                            IDataResult<IDataProduct> updateResult = productService.Update(dp);
                                            if (updateResult != null && updateResult.IsError)
                                            {
                                                out_ResultService.Add(updateResult);
                                                productService.AbortSession(OxSecurityPrincipal.Principal.Identity);
                                                return false;
                                            }
                                            productService.EndSession(OxSecurityPrincipal.Principal.Identity);
                                        }
                                        else
                                            out_ResultService.Add(result);
                                    }
                                    finally
                                    {
                                        ((IDisposable)productAttributesEntity).Dispose();
                                    }
                                }

                                // tâche cancelled
                                if (backgroundWorker != null && backgroundWorker.CancellationPending)
                                {
                                    // Cancellation is checked after every product, so products
                                    // already sent stay marked as uploaded.
                                    ResultService resultService = new ResultService(cst_RemoteURLength, SR.TaskCanceled);
                                    out_ResultService.Add(resultService);
                                    return false;
                                }
                            }

                            #endregion
                        }
                    }
                }

                #endregion

                #endregion

                // Reached only when every flagged product was processed without an abort.
                return true;
            }
            finally
            {
                // The attributes summary is added on success, on an early return and on an
                // exception alike.
                if (_scheduler)
                    out_ResultService.Add(ResultServiceHelper.NewResultOK(FormatResultProductAttributes()));
            }
        }

        #endregion Upload Texte Attributes

        #region Delete product

        /// <summary>
        /// Suppression d'un produit local
        /// </summary>
        /// <returns></returns>
        public IDataResult<int> DeleteProduct(ProductCRUDService productService, int? valnetiaID)
        {
            // A null valnetiaID is passed as is into the criterion.
            IITCCritere criteria = new ITCEqualExpression("ValnetiaID", valnetiaID);
            // Finds local products by ValnetiaID. Only the first match is deleted.
            IList<IDataProduct> productList = productService.Select(OxSecurityPrincipal.Principal.Identity, criteria, null, null);

            // No match returns an empty OK result, so deleting a product that is already absent is
            // not an error.
            if (CollectionUtils.IsElementListe(productList))
            {
                // Deletion is delegated to InnerProductHelper with the caller's product service.
                // The run counter rises only when the delete succeeds.
                IDataResult<int> deleteResult = InnerProductHelper.DeleteProduct(OxSecurityPrincipal.Principal.Identity, productList[0], productService, false);
                if (!deleteResult.IsError)
                    _deletedProductsCount++;

                return deleteResult;
            }
            else
                return ResultServiceHelper.NewDataResultEmptyOk<int>();
        }


        /// <summary>
        /// Suppression d'un produit sur la base du dataplug id
        /// </summary>
        /// <returns></returns>
        public IDataResult<int> DeleteProductWithId(ProductCRUDService productService, int? dataplugID)
        {
            // Same as DeleteProduct, but matches the local ID column. Again only the first match
            // is deleted, and no match returns an empty OK result.
            IITCCritere criteria = new ITCEqualExpression("ID", dataplugID);
            IList<IDataProduct> productList = productService.Select(OxSecurityPrincipal.Principal.Identity, criteria, null, null);

            if (CollectionUtils.IsElementListe(productList))
            {
                IDataResult<int> deleteResult = InnerProductHelper.DeleteProduct(OxSecurityPrincipal.Principal.Identity, productList[0], productService, false);
                if (!deleteResult.IsError)
                    _deletedProductsCount++;

                return deleteResult;
            }
            else
                return ResultServiceHelper.NewDataResultEmptyOk<int>();
        }

        #endregion
    }

    #endregion
}
