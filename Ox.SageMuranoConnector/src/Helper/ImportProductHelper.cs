/*
 * Imports products for one language from a Sage Murano source into the product store, reporting
 * progress and a count-based summary. Import gets the connector, loads the language's import
 * schema and reads the schema's callback flags. It then converts source rows to product entities
 * in batches, validates each one, and either links it to the default-language product or saves it
 * through ProductApplicationService. For each saved product it can also rebuild the discount
 * rules. The private counters are shared state: Import resets them at the start and increments
 * them per product, and FormatResult turns them into the summary text.
 * DataProducts_CallEntityCallBack and UpdateImages are helpers that Import reaches through an
 * event subscription and a direct call.
 */
namespace Ox.SageMuranoConnector.Helper
{
  using System;
  using System.Collections.Generic;
  using System.Data;

  using Ox.CommonApplicationServices.Classes;
  using Ox.CommonApplicationServices.Helper;
  using Ox.CommonCRUDServices.Contracts;
  using IxdeNia.Sys.ITCData.Data.Expression;
  using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
  using IxdeNia.Sys.Utils;
  using Ox.Sys;
  using Ox.Sys.ModelException;
  using Ox.Sys.OxComponentModel;
  using Ox.Sys.OxServices;
  using Ox.Sys.OxServices.Contracts;
  using Ox.Sys.OxServices.Data;
  using Ox.Sys.OxServices.Helpers;
  using Ox.WinApplicationServices.Services;
  using Ox.WinApplicationServices.WinEntity;
  using Ox.WinCRUDServices;
  using Ox.WinCRUDServices.Helpers;
  using Ox.WinCRUDServices.Services;
  using OxConnectorEntity;
  using OxConnectorEntity.CallBack;

  /// <summary>
  ///   La Classe d'appel des services d'import de produits.
  /// </summary>
  internal sealed class ImportProductHelper : OxObject
  {
    /// <summary>
    /// Products whose Update call returned a non-zero value other than int.MaxValue; Import resets
    /// it and FormatResult reports it.
    /// </summary>
    private int _importedProductsCount;
    /// <summary>
    /// Products whose Update call returned int.MaxValue; FormatResult reports them on a separate
    /// line from new imports.
    /// </summary>
    private int _updatedProductsCount;
    /// <summary>
    /// Record count returned by connector.Count. It sets the batch sizes, serves as the total in
    /// the non-worker progress text, and is the denominator in the ProductsImported message.
    /// </summary>
    private int _dataCount;
    /// <summary>
    /// Non-default-language products that had no matching default-language product, so they were
    /// skipped. FormatResult reports them together with the default language code.
    /// </summary>
    private int _productToUpload;
    /// <summary>
    /// Discount-rule calls whose result Data was greater than zero, counted across all products and
    /// price slots.
    /// </summary>
    private int _updatedDiscountRulesCount;
    /// <summary>
    /// Sum of the values from GetDiscountRulePerPriceToDelete over every product whose discount
    /// rules were processed.
    /// </summary>
    private int _DiscountRulesToDelete;

    /// <summary>
    /// The setter lets a caller overwrite the count, but Import sets it back to zero at the start
    /// of every run.
    /// </summary>
    public int UpdatedDiscountRulesCount
    {
      get
      {
        return _updatedDiscountRulesCount;
      }

      set
      {
        _updatedDiscountRulesCount = value;
      }
    }

    /// <summary>
    /// Gets the imported products count.
    /// </summary>
    /// <value>
    /// The imported products count.
    /// </value>
    public int ImportedProductsCount
    {
      get
      {
        return _importedProductsCount;
      }
    }

    /// <summary>
    ///   Initialisation d'une nouvelle instance de la classe <see cref="ImportProductHelper" />.
    /// </summary>
    public ImportProductHelper()
      : base()
    {
    }

    /// <summary>
    ///   Libère de manière explicite les ressources non managés utilisés par l'instance.
    /// </summary>
    protected override void ExpliciteDispose()
    {
      // The empty try exists so that the finally block still calls the base dispose.
      try
      {
      }
      finally
      {
        base.ExpliciteDispose();
      }
    }

    /// <summary>
    /// Datas the products_ call entity call back.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="args">The <see cref="OxConnectorEntity.CallEntityCallBackArgs"/> instance containing the event data.</param>
    private void DataProducts_CallEntityCallBack(object sender, CallEntityCallBackArgs args)
    {
      // Only the End step is forwarded. The sender is cast to DataTableEntity, so any other sender
      // type throws. The Tag holds the worker only when Import set it for an interactive run.
      if (args.MethodStep == EntityCallBackMethodStep.End)
      {
        var backgroundWorker = ((DataTableEntity)sender).SchemaEntity.Tag as IOxBackgroundWorker;

        if (backgroundWorker != null)
        {
          // Passes -1 instead of the running record position that Import's per-product calls use,
          // so the caption is sent without a position.
          backgroundWorker.ReportProgress(-1, args.Caption);
        }
      }
    }

    /// <summary>
    /// Checks if the product exists.
    /// </summary>
    /// <param name="predicates">The predicates.</param>
    /// <returns>True if the production exists else false.</returns>
    public bool ProducExists(IITCCritere predicates)
    {
      // Selects the products that match the predicates and returns true when the resulting list
      // has any element. The using block disposes the CRUD service after the single query.
      using (var productService = new ProductCRUDService())
      {
        return CollectionUtils.IsElementListe(productService.Select(InnerServicesHelper.Identity, predicates));
      }
    }

    /// <summary>
    /// Gets the tax country iso code.
    /// </summary>
    /// <param name="language">The language.</param>
    /// <returns>the tax country iso code.</returns>
    private string GetTaxCountryISOCode(string language)
    {
      // Maps a language code to the tax country code held in the settings by exact string
      // comparison with the enum names. A null or unlisted code falls through to null, and Import
      // writes that null into TaxCountryISOCode.
      if (language == LanguageEnum.de.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxDECountryISOCode;
      }

      if (language == LanguageEnum.en.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxENCountryISOCode;
      }

      if (language == LanguageEnum.es.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxESCountryISOCode;
      }

      if (language == LanguageEnum.fr.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxFRCountryISOCode;
      }

      if (language == LanguageEnum.it.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxITCountryISOCode;
      }

      if (language == LanguageEnum.nl.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxNLCountryISOCode;
      }

      if (language == LanguageEnum.ca.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxCACountryISOCode;
      }

      if (language == LanguageEnum.pt.ToString())
      {
        return InnerServicesHelper.DataSageMuranoSettings.TaxPTCountryISOCode;
      }

      return null;
    }

    /// <summary>
    /// Updates the images.
    /// </summary>
    /// <param name="productApplicationService">The product application service.</param>
    /// <param name="product">The product.</param>
    /// <param name="dataProduct">The data product.</param>
    /// <returns>The result of this operation.</returns>
    public IResult UpdateImages(ProductApplicationService productApplicationService, DataPlugProductEntity product, IDataProduct dataProduct)
    {
      // Reads the extension record of an existing product by its Id. Import passes the
      // default-language product here, so its image file names are copied onto the entity being
      // imported. On error nothing is changed and the error result is returned.
      IDataResult<DataProductExt> result = productApplicationService.ReadProductExt(InnerServicesHelper.Identity, dataProduct.Id);

      if (!result.IsError)
      {
        product.BigImgFileName = result.Data.BigImgFileName;
        product.SmallImgFileName = result.Data.SmallImgFileName;

        // Existing image entries are removed first. When the list is empty after that, Nb10 blank
        // entries are added so the fixed slots used below exist.
        if (product.ImageListIdCount() != 0)
        {
          product.RemoveAllFromImageListId();
        }

        if (product.ImageListIdCount() == 0)
        {
          for (int i = 0; i < NumericUtils.Nb10; i++)
          {
            product.AddToImagesListId(null, null, null);
          }
        }

        // Additional image 1 fills slot 0 and also supplies the product-level zoom and thumbnail
        // names. Images 2 to 10 fill slots Nb1 to Nb9 in order. Null source values overwrite
        // whatever was there before.
        product.ZoomImgFileName = product.ImagesList[0].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName1;
        product.ThumbnailImgFileName = product.ImagesList[0].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName1;
        product.ImagesList[0].ImgFileName = result.Data.AdditionalImageImgFileName1;
        product.ImagesList[NumericUtils.Nb1].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName2;
        product.ImagesList[NumericUtils.Nb1].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName2;
        product.ImagesList[NumericUtils.Nb1].ImgFileName = result.Data.AdditionalImageImgFileName2;
        product.ImagesList[NumericUtils.Nb2].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName3;
        product.ImagesList[NumericUtils.Nb2].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName3;
        product.ImagesList[NumericUtils.Nb2].ImgFileName = result.Data.AdditionalImageImgFileName3;
        product.ImagesList[NumericUtils.Nb3].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName4;
        product.ImagesList[NumericUtils.Nb3].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName4;
        product.ImagesList[NumericUtils.Nb3].ImgFileName = result.Data.AdditionalImageImgFileName4;
        product.ImagesList[NumericUtils.Nb4].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName5;
        product.ImagesList[NumericUtils.Nb4].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName5;
        product.ImagesList[NumericUtils.Nb4].ImgFileName = result.Data.AdditionalImageImgFileName5;
        product.ImagesList[NumericUtils.Nb5].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName6;
        product.ImagesList[NumericUtils.Nb5].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName6;
        product.ImagesList[NumericUtils.Nb5].ImgFileName = result.Data.AdditionalImageImgFileName6;
        product.ImagesList[NumericUtils.Nb6].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName7;
        product.ImagesList[NumericUtils.Nb6].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName7;
        product.ImagesList[NumericUtils.Nb6].ImgFileName = result.Data.AdditionalImageImgFileName7;
        product.ImagesList[NumericUtils.Nb7].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName8;
        product.ImagesList[NumericUtils.Nb7].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName8;
        product.ImagesList[NumericUtils.Nb7].ImgFileName = result.Data.AdditionalImageImgFileName8;
        product.ImagesList[NumericUtils.Nb8].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName9;
        product.ImagesList[NumericUtils.Nb8].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName9;
        product.ImagesList[NumericUtils.Nb8].ImgFileName = result.Data.AdditionalImageImgFileName9;
        product.ImagesList[NumericUtils.Nb9].ZoomImgFileName = result.Data.AdditionalImageZoomImgFileName10;
        product.ImagesList[NumericUtils.Nb9].ThumbnailImgFileName = result.Data.AdditionalImageThumbnailImgFileName10;
        product.ImagesList[NumericUtils.Nb9].ImgFileName = result.Data.AdditionalImageImgFileName10;
      }

      // The read result is returned whether or not it failed, so a caller can check IsError.
      return result;
    }

    /// <summary>
    ///   Appel des services d'import de produits et retourne une liste de résultat.
    /// </summary>
    /// <param name="backgroundWorker">a background worker instance.</param>
    /// <param name="Scheduler">True: is schedule task; else false.</param>
    /// <param name="language">Language Code</param>
    /// <returns> Retourne une liste de résultat.</returns>
    public IList<IResult> Import(IOxBackgroundWorker backgroundWorker, bool Scheduler, string language)
    {
      // Read once per run. It decides whether ViewEventsService gets progress text when no
      // background worker is supplied.
      var isDisplayRunningTasks = DataApplicationHelper.IsDisplayRunningTasks();
      IList<IResult> results = new List<IResult>();
      // Resetting every counter makes FormatResult describe only this run. The i variable is the
      // one-based progress position and keeps counting across batches.
      _importedProductsCount = _updatedProductsCount = _dataCount = _productToUpload = _updatedDiscountRulesCount = _DiscountRulesToDelete = 0;
      int i = 1;

      // A connector error is returned as the only result. This happens before the try block, so no
      // summary is added and no product refresh is triggered.
      IDataResult<ISageMuranoConnector> dataResult = SageMuranoConnectorHelper.GetConnector(InnerServicesHelper.DataSageMuranoSettings);
      if (dataResult.IsError)
      {
        results.Add(dataResult);
        return results;
      }

      SageMuranoConnector connector = (SageMuranoConnector)dataResult.Data;

      // A missing connector is treated as success with nothing to import, giving a single OK
      // result.
      if (connector == null)
      {
        results.Add(ResultServiceHelper.NewResultOK());
        return results;
      }

      // Clears the size-group data and loads the facet field mapping for this language before any
      // row is mapped. This is outside the try block, so exceptions here reach the caller.
      InnerServicesHelper.DisposeSizeGroup();
      InnerServicesHelper.GetFacetMappedFieldList(language);

      try
      {
        // The schema file is chosen by account Id and language. A schema error returns from inside
        // the try block, so the outer finally still adds a scheduled summary and refreshes
        // products.
        using (ISchemaEntity schema = connector.LoadSchema(Misc.SageMuranoProductImportSchemaFileName(InnerServicesHelper.DataAccount.Id, language)))
        {
          if (schema.IsError)
          {
            results.Add(ResultServiceHelper.NewError(schema.Result.ErrorDetails));
            return results;
          }

          // The connector takes the schema's settings before it counts records or builds the
          // table.
          connector.Setting = schema.Setting;
          _dataCount = connector.Count(schema);

          DataTableEntity entityTable = connector.GetDataTableEntity(schema);
          entityTable.CleanString = false;

          // Only interactive runs hook the caption callback and store the worker in the Tag, where
          // DataProducts_CallEntityCallBack looks for it. Scheduled runs get no caption progress.
          if (!Scheduler)
          {
            entityTable.CallEntityCallBack += DataProducts_CallEntityCallBack;
            entityTable.SchemaEntity.Tag = backgroundWorker;
          }

          bool importDiscountRules = false;
          bool showStrikethrouhgPrices = false;
          bool? UpdateImages = false;

          // Reads the import flags from the schema callbacks. The image callback supplies
          // UpdateImagesFromMainLanguage. For a non-default language its ImportImage is switched
          // off, so images come from the default-language product instead. The loop stops at the
          // first discount-rules callback, so an image callback listed after it is never read.
          foreach (IMapEntityCallBack mapEntityCallBack in schema.MapEntityCallBacks)
          {
            if (mapEntityCallBack is Ox.SageMuranoConnector.CallBackClass.ItemImageCallBack)
            {
              UpdateImages = ((Ox.SageMuranoConnector.CallBackClass.ItemImageCallBack)mapEntityCallBack).UpdateImagesFromMainLanguage;

              if (!STRUtils.IsNullOrEmpty(InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode) && !STRUtils.IsNullOrEmpty(language) && language != InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode)
              {
                if (((Ox.SageMuranoConnector.CallBackClass.ItemImageCallBack)mapEntityCallBack).ImportImage)
                {
                  ((Ox.SageMuranoConnector.CallBackClass.ItemImageCallBack)mapEntityCallBack).ImportImage = false;
                }
              }
            }
            else if (mapEntityCallBack is Ox.SageMuranoConnector.CallBackClass.ItemDiscountRulesCallBack)
            {
              importDiscountRules = ((Ox.SageMuranoConnector.CallBackClass.ItemDiscountRulesCallBack)mapEntityCallBack).ImportDiscountRules;
              showStrikethrouhgPrices = ((Ox.SageMuranoConnector.CallBackClass.ItemDiscountRulesCallBack)mapEntityCallBack).ShowStrikethrouhgPrices;
              break;
            }
          }

          // One entry per price slot; a null entry skips that slot. Position k is sent on as price
          // number k + 1.
          int?[] itemPriceIndex = CallBackHelper.GetItemPriceIndex(schema);

          // Batching defaults are a threshold of 100000 records and batches of 1000; tech mode
          // replaces both values. For example, 2500 records is below the threshold, so splitfor
          // becomes 2500 and one batch runs. With 250500 records and splitfor 1000, ceiling(250.5)
          // gives 251 batches.
          int splitForMain = 1;
          int recordsToProcess = 100000;
          int splitfor = 1000;

          if (DataApplicationHelper.IsTechMode())
          {
            recordsToProcess = DataApplicationHelper.GetRecordsToProcess();
            splitfor = DataApplicationHelper.GetSplitForEach();
          }

          if (_dataCount < recordsToProcess)
          {
            splitfor = _dataCount;
          }
          else if (splitfor != NumericUtils.Nb0)
          {
            splitForMain = Convert.ToInt32(Math.Ceiling((double)_dataCount / splitfor));
          }

          try
          {
            for (int j = 0; j < splitForMain; j++)
            {
              // Converts batch j, starting at offset j * splitfor with at most splitfor rows, and
              // passes the worker along for progress.
              IDataResult<SageMuranoProductEntity>[] dataProducts = entityTable.RowsToEntities<SageMuranoProductEntity>(true, j * splitfor, splitfor, backgroundWorker);

              try
              {
                foreach (IDataResult<SageMuranoProductEntity> dataResultProduct in dataProducts)
                {
                  if (!dataResultProduct.IsError)
                  {
                    // A converted entity with a non-200 status is recorded but still goes on to
                    // validation and import.
                    if (dataResultProduct.StatusCode != 200)
                    {
                      results.Add(dataResultProduct);
                    }

                    // Validation du produit
                    IResult productEntityValidation = ServiceValidatorHelper.ValidateEntity(dataResultProduct.Data);

                    // A product that fails validation is recorded and skipped. Progress is still
                    // reported for it further down.
                    if (productEntityValidation.IsError || productEntityValidation.StatusCode != 200)
                    {
                      results.Add(productEntityValidation);
                    }
                    else
                    {
                      using (ProductApplicationService productApplicationService = new ProductApplicationService())
                      {
                        List<IITCCritere> predicates = new List<IITCCritere>();
                        // Variants take the parent SKU as their external id, so they share it with
                        // the parent; standalone items use their own SKU.
                        dataResultProduct.Data.ExternalItemID = !STRUtils.IsNullOrEmpty(dataResultProduct.Data.ParentItemSKU) ? dataResultProduct.Data.ParentItemSKU : dataResultProduct.Data.ItemSKU;

                        // An existing product is matched by ItemSKU. Products of type 110 also
                        // need their option values to match.
                        predicates.Add(new ITCEqualExpression("ItemSKU", dataResultProduct.Data.ItemSKU));

                        // Si c'est un produit avec Option
                        if (dataResultProduct.Data.ProductType == 110)
                        {
                          if (dataResultProduct.Data.OptionValues1 != null && !STRUtils.IsNullOrEmpty(dataResultProduct.Data.OptionValues1.Code))
                          {
                            // Each option value matches when the stored OptionValueCode equals
                            // either the Sage Murano option code or the option value's own code.
                            predicates.Add(new ITCOrJunction(
                              new ITCEqualExpression("OptionValueCode1", dataResultProduct.Data.SageMuranoOption1Code, 1),
                              new ITCEqualExpression("OptionValueCode1", dataResultProduct.Data.OptionValues1.Code, 2)));
                          }

                          if (dataResultProduct.Data.OptionValues2 != null && !STRUtils.IsNullOrEmpty(dataResultProduct.Data.OptionValues2.Code))
                          {
                            predicates.Add(new ITCOrJunction(
                              new ITCEqualExpression("OptionValueCode2", dataResultProduct.Data.SageMuranoOption2Code, 3),
                              new ITCEqualExpression("OptionValueCode2", dataResultProduct.Data.OptionValues2.Code, 4)));
                          }
                        }

                        // Gestion des produits multi langues
                        dataResultProduct.Data.AppID = OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID();

                        // Items with a parent SKU, meaning variants, have their reorder quantity
                        // cleared.
                        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataResultProduct.Data.ParentItemSKU))
                        {
                          dataResultProduct.Data.QtyReorder = default(double?);
                        }

                        dataResultProduct.Data.ProductLanguage = language;

                        // Gestion du code pays de la TVA en fonction de l'import de la langue
                        dataResultProduct.Data.TaxCountryISOCode = this.GetTaxCountryISOCode(language);

                        // Each category takes the import language only when it has a name; unnamed
                        // categories are left as they are.
                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category1.Name))
                        {
                          dataResultProduct.Data.Category1.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category2.Name))
                        {
                          dataResultProduct.Data.Category2.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category3.Name))
                        {
                          dataResultProduct.Data.Category3.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category4.Name))
                        {
                          dataResultProduct.Data.Category4.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category5.Name))
                        {
                          dataResultProduct.Data.Category5.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category6.Name))
                        {
                          dataResultProduct.Data.Category6.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category7.Name))
                        {
                          dataResultProduct.Data.Category7.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category8.Name))
                        {
                          dataResultProduct.Data.Category8.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category9.Name))
                        {
                          dataResultProduct.Data.Category9.Language = language;
                        }

                        if (!STRUtils.IsNullOrEmpty(dataResultProduct.Data.Category10.Name))
                        {
                          dataResultProduct.Data.Category10.Language = language;
                        }

                        // Once this is false, the product is neither saved nor given discount
                        // rules. Progress is still reported for it.
                        bool canMoveNext = true;

                        using (ITCAndJunction predicate = new ITCAndJunction(predicates.ToArray()))
                        {
                          // In a non-default language the product is read in both this language
                          // and the default one. On sub code 1001 for this language, it is linked
                          // to the default-language product's ValnetiaId when that exists.
                          // Otherwise it is counted as pending, but only if the default read did
                          // not fail, and it is skipped.
                          if (!STRUtils.IsNullOrEmpty(InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode) && !STRUtils.IsNullOrEmpty(language) && language != InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode)
                          {
                            IDataResult<IDataProduct> productResult = productApplicationService.ReadProductWithLanguage(InnerServicesHelper.Identity, predicate, language);
                            IDataResult<IDataProduct> productResultDefaultLanguage = productApplicationService.ReadProductWithLanguage(InnerServicesHelper.Identity, predicate, InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode);

                            if (productResult.IsError && productResult.StatusSubCode == 1001)
                            {
                              if (!productResultDefaultLanguage.IsError && productResultDefaultLanguage.Data != null && productResultDefaultLanguage.Data.ValnetiaId != 0)
                              {
                                dataResultProduct.Data.LinkedItemID = productResultDefaultLanguage.Data.ValnetiaId;
                              }
                              else
                              {
                                if (!productResultDefaultLanguage.IsError)
                                {
                                  if (productResultDefaultLanguage.Data == null || productResultDefaultLanguage.Data.ValnetiaId == 0)
                                  {
                                    _productToUpload++;
                                  }
                                }

                                canMoveNext = false;
                              }
                            }

                            // Images are copied from the default-language product only when the
                            // callback flag is true and that product was found. The returned
                            // result is not checked.
                            if (canMoveNext && UpdateImages != null)
                            {
                              if (UpdateImages == true)
                              {
                                if (productResultDefaultLanguage.Data != null)
                                {
                                  this.UpdateImages(productApplicationService, dataResultProduct.Data, productResultDefaultLanguage.Data);
                                }
                              }
                            }
                          }

                          if (canMoveNext)
                          {
                            // Chargement de la fiche produit
                            if (STRUtils.IsNullOrEmpty(dataResultProduct.Data.Name))
                            {
                              IDataResult<IDataProduct> productResult = productApplicationService.ReadProductWithLanguage(InnerServicesHelper.Identity, predicate, dataResultProduct.Data.ProductLanguage);
                              if (productResult.IsError && productResult.StatusSubCode == 1001)
                              {
                                dataResultProduct.Data.Name = dataResultProduct.Data.ItemSKU;
                              }
                            }

                            // A result Data of 0 increments no counter, int.MaxValue counts as an
                            // update, and any other value counts as an import. For example, a Data
                            // of 17 raises _importedProductsCount.
                            IDataResult<int> resultImportProduct = productApplicationService.Update(predicate, dataResultProduct.Data, InnerServicesHelper.Identity, true, true, true);

                            if (resultImportProduct.IsError || resultImportProduct.StatusCode != 200)
                            {
                              results.Add(resultImportProduct);
                            }
                            else
                            {
                              if (resultImportProduct.Data != NumericUtils.Nb0)
                              {
                                if (resultImportProduct.Data != int.MaxValue)
                                {
                                  _importedProductsCount++;
                                }
                                else
                                {
                                  _updatedProductsCount++;
                                }
                              }

                              // The single & evaluates both operands. Discount rules are processed
                              // only for products with a non-zero Id when the schema enables them.
                              // All existing per-price rules are set inactive first, and a failure
                              // there skips the slot loop and the delete count.
                              if (dataResultProduct.Data.Id != NumericUtils.Nb0 & importDiscountRules)
                              {
                                IDataResult<int> resultDiscountRules = PriceHelper.ProductApplicationService.SetAllDiscountRulePerPriceToInactive(InnerServicesHelper.Identity, dataResultProduct.Data.Id);
                                if (resultDiscountRules.IsError)
                                {
                                  results.Add(resultDiscountRules);
                                }
                                else
                                {
                                  // For example, with slot indexes {3, null, 5}, slots 0 and 2 are
                                  // processed as price numbers 1 and 3.
                                  for (int k = 0; k < itemPriceIndex.Length; k++)
                                  {
                                    if (itemPriceIndex[k] != null)
                                    {
                                      // When a price row exists for the parent SKU, size group and
                                      // option codes, the size/colour rule is written; otherwise
                                      // the general per-price rule is used.
                                      if (PriceHelper.GetPriceByItemSizeColorDataRow(dataResultProduct.Data.ParentItemSKU, dataResultProduct.Data.SageMuranoProductSizeGroup.ToString(), dataResultProduct.Data.OptionValues1 != null ? dataResultProduct.Data.OptionValues1.Code : null, dataResultProduct.Data.OptionValues2 != null ? dataResultProduct.Data.OptionValues2.Code : null, k + 1) != null)
                                      {
                                        resultDiscountRules = PriceHelper.SetDiscountRulePerPriceSizeColor(dataResultProduct.Data, itemPriceIndex[k].Value, k + 1, showStrikethrouhgPrices);
                                      }
                                      else
                                      {
                                        resultDiscountRules = PriceHelper.GetDiscountRulePerPrice(dataResultProduct.Data, itemPriceIndex[k].Value, k + 1, showStrikethrouhgPrices);
                                      }

                                      if (resultDiscountRules.IsError)
                                      {
                                        results.Add(resultDiscountRules);
                                      }
                                      else if (resultDiscountRules.Data > 0)
                                      {
                                        _updatedDiscountRulesCount++;
                                      }
                                    }
                                  }
                                }

                                // Added after the slot loop even if some slots failed, so
                                // FormatResult can report rules left to delete.
                                _DiscountRulesToDelete += PriceHelper.ProductApplicationService.GetDiscountRulePerPriceToDelete(InnerServicesHelper.Identity, dataResultProduct.Data.Id);
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                  else
                  {
                    results.Add(dataResultProduct);
                  }

                  // With a worker, each product reports i and its SKU, then cancellation is
                  // checked. Cancelling returns at once with a status-200 TaskCanceled result, and
                  // the batch and outer finally blocks still run.
                  if (backgroundWorker != null)
                  {
                    backgroundWorker.ReportProgress(i++, dataResultProduct.Data.ItemSKU);

                    if (backgroundWorker.CancellationPending)
                    {
                      ResultService taskCanceled = new ResultService(200, Ox.SageMuranoConnector.Resources.SR.TaskCanceled);

                      results.Add(taskCanceled);
                      return results;
                    }
                  }
                  else
                  {
                    if (isDisplayRunningTasks && InnerServicesHelper.ViewEventsService != null)
                    {
                      // Without a worker, the text is position over total, for example "37/250".
                      // Here i advances only while this display is enabled.
                      InnerServicesHelper.ViewEventsService.ImportProductProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorSageMurano, STRUtils.Format("{0}/{1}", i++, this._dataCount));
                    }
                  }
                }
              }
              finally
              {
                // Scheduled runs add a cumulative summary after every batch, and the outer finally
                // adds one more. A three-batch scheduled run therefore ends with four summary
                // results.
                if (Scheduler)
                {
                  results.Add(ResultServiceHelper.NewResultOK(this.FormatResult()));
                }

                // The batch array is released before the next batch is converted.
                ClassUtils.FreeAndNull(ref dataProducts);
              }
            }
          }
          finally
          {
            // The entity table is disposed on normal completion, early return, cancellation or
            // exception.
            entityTable.Dispose();
            entityTable = null;
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception becomes an error result. The counters keep their values, so a scheduled
        // summary still shows the work done before the failure.
        results.Add(ResultServiceHelper.NewError(OxErrorHelper.GetMessageException(ex, true)));
      }
      finally
      {
        if (Scheduler)
        {
          results.Add(ResultServiceHelper.NewResultOK(this.FormatResult()));
        }

        // Runs after the summary on every path that reached the try block, including errors and
        // cancellation.
        ViewEventsServiceHelper.RefreshProduct(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
      }

      return results;
    }

    /// <summary>
    /// Builds a multi-line summary from the counters. When all five counters are zero, only
    /// NoProductsImported is returned. Otherwise each non-zero counter appends its own message,
    /// starting from null, which C# concatenation treats as empty.
    /// </summary>
    public string FormatResult()
    {
      if (_importedProductsCount == 0 && _updatedProductsCount == 0 && _productToUpload == 0 && _updatedDiscountRulesCount == 0 && _DiscountRulesToDelete == 0)
      {
        return STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.NoProductsImported);
      }

      string projectOperationResult = null;

      // For example, 5 imported out of 20 records and 3 updated gives the ProductsImported line, a
      // newline, then the ProductsUpdated line.
      if (_importedProductsCount != 0)
      {
        projectOperationResult = STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.ProductsImported, _importedProductsCount, _dataCount);
      }

      if (_updatedProductsCount != 0)
      {
        if (_importedProductsCount != 0)
        {
          projectOperationResult += "\n";
        }

        projectOperationResult += STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.ProductsUpdated, _updatedProductsCount);
      }

      if (_productToUpload != 0)
      {
        if (!STRUtils.IsNullOrEmpty(projectOperationResult))
        {
          projectOperationResult += "\n";
        }

        projectOperationResult += STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.ProductToUpload, _productToUpload, InnerServicesHelper.DataSageMuranoSettings.DefaultLanguageISOCode);
      }

      // The separator before this line depends only on the imported and updated counts; the
      // pending-upload count is not checked.
      if (_updatedDiscountRulesCount != 0)
      {
        if (_importedProductsCount != 0 || _updatedProductsCount != 0)
        {
          projectOperationResult += "\n";
        }

        projectOperationResult += STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.DiscountRulesUpdated, _updatedDiscountRulesCount);
      }

      if (_DiscountRulesToDelete != 0)
      {
        // A newline is added before this line only when the imported, updated or discount-rule
        // count is non-zero.
        if (_importedProductsCount != 0 || _updatedProductsCount != 0 || _updatedDiscountRulesCount != 0)
        {
          projectOperationResult += "\n";
        }

        projectOperationResult += STRUtils.Format(Ox.SageMuranoConnector.Resources.SR.DiscountRulesToDelete, _DiscountRulesToDelete);
      }

      return projectOperationResult;
    }
  }
}
