/*
 * Creates or updates a product across the Products, product extension and product price tables,
 * and manages per-price discount rules for a product. Update finds the product with the caller's
 * criteria, plus a language term when asked. It then rebuilds a snapshot of the stored rows,
 * compares it with the incoming entity, and writes only when something differs; a product that is
 * not found is created instead unless doNotCreate is set. When startSession is true, every write
 * path runs inside StartSession and ends with EndSession on success or AbortSession on a reported
 * failure. AddProductAnnex is the shared tail that writes prices and then the extension row.
 * DownloadProduct maps an IProductV2Entity onto the plug entity before calling Update.
 */
namespace Ox.WinApplicationServices.Services
{
  using System.Collections.Generic;
  using Ox.CommonApplicationServices;
  using Ox.CommonApplicationServices.Contracts;
  using Ox.CommonApplicationServices.Helper;
  using Ox.CommonCRUDServices.Contracts;
  using IxdeNia.Sys.ITCData.Data.Expression;
  using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
  using IxdeNia.Sys.ITCFactoryServices.Interfaces;
  using IxdeNia.Sys.Utils;
  using Ox.Sys.OxSecurity;
  using Ox.Sys.OxServices;
  using Ox.Sys.OxServices.Contracts;
  using Ox.Sys.OxServices.Helpers;
  using Ox.WinApplicationServices.Helpers;
  using Ox.WinApplicationServices.WinEntity;
  using Ox.WinCRUDServices;
  using Ox.WinCRUDServices.Services;
  
  using Ox.WinApplicationServices;

  /// <summary>
  /// Définit le service applicatif permettant de gérer les articles
  /// </summary>
  public partial class ProductApplicationService : WinApplicationServices
  {
    /// <summary>
    /// Méthode pour mettre à jour un article dans la table Products et ProductsHistory
    /// </summary>
    /// <param name="predicates">Définit les critères de recherche</param>
    /// <param name="productEntity">Désigne le nouvel article d'où récupérer les nouvelles valeurs</param>
    /// <param name="identity">Désigne l'identité de la personne connectée</param>
    /// <param name="productLanguageKeyIsUsed">True is used SelectionCriteria ProductID+Language</param>
    /// <param name="syncData">True if product comes Products table, in the otherwise, it comes from Procdutext table.</param>
    /// <param name="startSession">True if plug code must start a new session</param>
    /// <param name="doNotCreate">True if we just want to update the article and do not create it in the otherwise</param>
    /// <returns>Retourne le résultat de type entier</returns>
    public IDataResult<int> Update(IITCCritere predicates, DataPlugProductEntity productEntity, IWSIdentity identity, bool? productLanguageKeyIsUsed = null, bool syncData = true, bool startSession = true, bool doNotCreate = false, bool resetAdditionnalImage = false, bool resetTaxClass = false)
    {
      // The three CRUD services are disposed by the using blocks. productCRUDService is also
      // passed to FreeService in the outer finally, so it is released on every return, including
      // the early length warnings. productExtCRUDService gets the same treatment only once the
      // existing-product sync path is entered.
      using (ProductCRUDService productCRUDService = new ProductCRUDService())
      {
        using (ProductExtCRUDService productExtCRUDService = new ProductExtCRUDService())
        {
          using (ProductPricesCRUDService productPricesCRUDService = new ProductPricesCRUDService())
          {
            try
            {              
              // The result gets no Data and no error until a path sets one. Paths that neither
              // fail nor write return it as is: no change detected, syncData false on an existing
              // product, or nothing to create.
              DataResultService<int> result = new DataResultService<int>();

              // Check Length for description
              int lengthDescription = DataApplicationHelper.IsPowerBoutiqueEnabled()? 16000:4096;
              // The limit is 16000 characters when IsPowerBoutiqueEnabled is true and 4096
              // otherwise. For example, a 5000-character description passes only when it is
              // enabled. A null or empty description skips the check, and an overflow returns a
              // warning result before any database access.
              if (!STRUtils.IsNullOrEmpty(productEntity.Description) && productEntity.Description.Length > lengthDescription)
              {
                result.SetResult(ResultServiceHelper.NewDataResultEmptyWarning<int>(string.Format(Ox.WinApplicationServices.Resources.SR.DescriptionTooLong, productEntity.ItemSKU, lengthDescription)));
                return result;
              }

              // Check Length for longDescription
              int lengthLongDescription = DataApplicationHelper.IsPowerBoutiqueEnabled()?50000:16384;
              // Same rule for the long description, with limits of 50000 and 16384. It runs after
              // the short-description check, so only the first overflow is reported.
              if (!STRUtils.IsNullOrEmpty(productEntity.LongDescription) && productEntity.LongDescription.Length > lengthLongDescription)
              {
                result.SetResult(ResultServiceHelper.NewDataResultEmptyWarning<int>(string.Format(Ox.WinApplicationServices.Resources.SR.DescriptionLongTooLong, productEntity.ItemSKU, lengthLongDescription)));
                return result;
              }

              // Test de modification d'un article à partir du ItemSKU et du ProductLanguage
              //
              List<IITCCritere> crits = new List<IITCCritere>();
              // The caller's predicates are always the first term of the AND. The language term is
              // added only when productLanguageKeyIsUsed is explicitly true and the entity has a
              // language; null and false both leave it out.
              crits.Add(predicates);

              if (productLanguageKeyIsUsed == true
                && productEntity.ProductLanguage != null)
              {
                crits.Add(new ITCEqualExpression("Language", productEntity.ProductLanguage));
              }
              
              IITCCritere condPredicates = new ITCAndJunction(crits.ToArray());
              // Mise à jour de l'article existant
              IList<IDataProduct> productsTmp = productCRUDService.Select(identity, condPredicates, null, null);
              // A non-empty list takes the update path and an empty or missing list takes the
              // creation path. No other outcome of the select is distinguished.
              if (CollectionUtils.IsElementListe(productsTmp))
              {
                // With syncData false, an existing product is not touched at all: no session is
                // opened and the unset result is returned. DownloadProduct always calls with
                // syncData false.
                if (syncData)
                {
                  // Only the first matching product is used when the criteria match several rows.
                  DataProduct dataProduct = (DataProduct)productsTmp[0];
                  // The incoming entity takes the stored Id so that the later copies,
                  // UpdateProductPrices and AddProductAnnex all target the existing row.
                  productEntity.Id = dataProduct.Id;
                  DataPlugProductEntity productEntitySaved = new DataPlugProductEntity();

                  // productEntitySaved holds what is currently stored, rebuilt from the product,
                  // extension and price rows. Its only use is the change test against the incoming
                  // entity.
                  this.CopyDataProductToProductEntity(identity, dataProduct, productEntitySaved);
                  try
                  {
                    #region PriceValuesHaveBeenModifiedProperties & SkuHaveBeenModified

                    List<IITCCritere> productExtCrits = new List<IITCCritere>();
                    // The extension lookup mirrors the product lookup. It matches on ProductID and
                    // adds the Language term under the same explicit-true and non-null condition.
                    using (IITCCritere condProductId = new ITCEqualExpression("ProductID", dataProduct.Id))
                    {
                      productExtCrits.Add(condProductId);
                      if (productLanguageKeyIsUsed == true
                       && productEntity.ProductLanguage != null)
                      {
                        productExtCrits.Add(new ITCEqualExpression("Language",productEntity.ProductLanguage));
                      }
                      IITCCritere condExtPredicates = new ITCAndJunction(productExtCrits.ToArray());
                      IList<IDataProductExt> productExtsTmp = productExtCRUDService.Select(identity, condExtPredicates);
  
                      // Without an extension row, the else branch below keeps the existing product
                      // row and writes prices and a new extension row through AddProductAnnex.
                      if (CollectionUtils.IsElementListe(productExtsTmp))
                      {
                        // As with products, only the first extension row is used if several match.
                        DataProductExt dataProductExt = (DataProductExt)productExtsTmp[0];

                        using (IITCCritere condPrice = new ITCEqualExpression("ProductID", dataProduct.Id))
                        {
                          // The extension row and the product's price rows are copied together
                          // into the snapshot.
                          CopyDataProductExtToProductExtEntity(dataProductExt, productPricesCRUDService.Select(identity, condPrice), productEntitySaved);
                        }

                        using (IITCCritere criPrice = new ITCEqualExpression("ProductID", dataProduct.Id))
                        {
                          // The price rows are selected again here, and each one is copied into
                          // the snapshot through CopyDataProductPricesToProductEntity. An empty
                          // list adds nothing.
                          IList<IDataProductPrices> prices = productPricesCRUDService.Select(identity, criPrice);
                          if (CollectionUtils.IsElementListe(prices))
                          {
                            foreach (IDataProductPrices price in prices)
                            {
                              CopyDataProductPricesToProductEntity(price, productEntitySaved);
                            }
                          }
                        }

                        #endregion

                        // A write happens when IsDifferent reports a change, or when a SageNoGamme
                        // value differs and the incoming value is set. An incoming null never
                        // triggers a write on its own: stored 3 and incoming null is not a change
                        // from this term, while stored 3 and incoming 5 is. When nothing differs,
                        // no session is opened and the result stays unset.
                        bool productHasChanged = productEntitySaved.IsDifferent(productEntity);
                        if (productHasChanged 
                          || (productEntitySaved.SageNoGamme1 != productEntity.SageNoGamme1 && productEntity.SageNoGamme1.HasValue)
                          || (productEntitySaved.SageNoGamme2 != productEntity.SageNoGamme2 && productEntity.SageNoGamme2.HasValue))
                        {
                          // Mise à jour du libellé ou du prix si une modification a été demandée (cf. CAG : mise à jour par le site e-commerce)
                          // ou si lors d'un premier transfert d'un client depuis Gesvente, l'article existe déjà.
                          if (startSession)
                          {
                            // The session is opened only after a change is confirmed, so unchanged
                            // products cost no session.
                            StartSession(identity, true);
                          }
                          // The incoming values go into the stored product row; the false argument
                          // is passed through as given. On error the session is aborted and that
                          // error becomes the result.
                          IResult resultUpdateProduct = this.CopyProductEntityToDataProduct(identity, dataProduct, productEntity, false);
                          if (resultUpdateProduct.IsError)
                          {
                            result.SetResult(resultUpdateProduct);
                            if (startSession)
                            {
                              AbortSession(identity);
                            }
                            return result;
                          }

                          // The last argument is true only when the caller passed
                          // productLanguageKeyIsUsed as null. Explicit true or false, including
                          // DownloadProduct's false, both give false.
                          IResult resultUpdateProductExt = CopyProductExtEntityToDataProductExt(identity, dataProductExt, productEntity, !productLanguageKeyIsUsed.HasValue);
                          if (resultUpdateProductExt.IsError)
                          {
                            result.SetResult(resultUpdateProductExt);
                            if (startSession)
                            {
                              AbortSession(identity);
                            }
                            return result;
                          }

                          if (DataApplicationHelper.UseDPOnline()) 
                          {
                            // When DPOnline is in use, Uploaded is cleared on the product row
                            // before it is saved. The update path never clears it otherwise.
                            dataProduct.Uploaded = null;
                          }

                          // The product row is saved first; the extension row and prices follow
                          // only if this succeeds.
                          IDataResult<IDataProduct> resultUpdate = productCRUDService.Update(dataProduct);
                          if (!resultUpdate.IsError)
                          {
                            // After a successful save, the stored identifiers are copied back into
                            // the incoming entity before it is merged and serialized below.
                            this.CopyDataProductToProductIdEntity(identity, dataProduct, productEntity);

                            // With DPOnline, only the merge of pending offline data is skipped on
                            // this path. The extension row and prices are still saved.
                            {
                              using (SyncTablesCRUDService syncTablesCRUDService = new SyncTablesCRUDService())
                              {
                                // The offline merge needs IsDifferent to have reported a change
                                // and DPOnline to be off. A change in SageNoGamme alone skips it.
                                // The SyncTables selects below use the extension row's own
                                // Identity rather than the caller's identity.
                                if (productHasChanged && !DataApplicationHelper.UseDPOnline())
                                {
                                  using (IITCCritere critOxTableNames = new ITCEqualExpression("TableName", "Products"))
                                  using (IITCCritere critValnetiaID = new ITCEqualExpression("ValnetiaID", dataProductExt.ProductID))
                                  using (IITCCritere critAnd = new ITCAndExpression(critOxTableNames, critValnetiaID))
                                  {
                                    // Offline data is found by table name "Products" and the
                                    // extension's ProductID, matched against ValnetiaID. Only the
                                    // first SyncTables row is used.
                                    IList<IDataSyncTables> syncTables = syncTablesCRUDService.Select(dataProductExt.Identity, critAnd);
                                    // Only the first SyncTables row is read. With no row, the
                                    // extension is saved with whatever XmlProductEntity the
                                    // earlier copy left.
                                    if (CollectionUtils.IsElementListe(syncTables))
                                    {
                                      //On complète avec les Offline importés des stocks et prix
                                      IDataSyncTables syncTable = syncTables[0];
                                      // The main row's XML comes first, and annex rows for the
                                      // same table name and ValnetiaID are appended after it.
                                      string xmldataToSynchronize = syncTable.DataToSynchronize;

                                      // Récupération des infos supplémentaires stockées dans le label offline SyncTables_Annexe
                                      using (ITCEqualExpression critTableNames = new ITCEqualExpression("TableName", "Products"))
                                      using (ITCEqualExpression critValnetiaId = new ITCEqualExpression("ValnetiaID", dataProductExt.ProductID))
                                      using (ITCAndExpression critAndInfosSup = new ITCAndExpression(critTableNames, critValnetiaId))
                                      using (SyncTablesAnnexeCRUDService syncTablesAnnexeCrudService = new SyncTablesAnnexeCRUDService())
                                      {
                                        IList<IDataSyncTablesAnnexe> syncTablesAnnexe = syncTablesAnnexeCrudService.Select(dataProductExt.Identity, critAndInfosSup);
                                        if (CollectionUtils.IsElementListe(syncTablesAnnexe))
                                        {
                                          foreach (IDataSyncTablesAnnexe data in syncTablesAnnexe)
                                          {
                                            // Annex fragments are appended in the order the select
                                            // returns them. Concatenating with a null string
                                            // yields an empty string. So the value is null only
                                            // when the main row's data is null and no annex row
                                            // exists; for example, null plus one null fragment
                                            // gives "", which then reaches the deserializer.
                                            xmldataToSynchronize += data.DataToSynchronize;
                                          }
                                        }
                                      }

                                      if (xmldataToSynchronize != null)
                                      {
                                        // The combined XML is read as a ProductV2Entity and merged
                                        // into the incoming entity, with the two reset flags
                                        // passed through. The merged incoming entity is then
                                        // serialized, with null elements removed, into the
                                        // extension row's XmlProductEntity.
                                        ProductV2Entity productSyncTable = SerializationUtils.LoadStrObjectXML<ProductV2Entity>(xmldataToSynchronize);
                                        productEntity.Merge(productSyncTable, resetAdditionnalImage, resetTaxClass);
                                        dataProductExt.XmlProductEntity = SerializationUtils.SupNullElement(SerializationUtils.SaveXMLToStr(productEntity.GetType(), productEntity));
                                      }
                                    }
                                  }
                                }
                              }

                              // The extension row is saved before prices here, the reverse of
                              // AddProductAnnex. A failure in either step stores that error in the
                              // result and aborts the session when startSession is true.
                              IDataResult<IDataProductExt> resultUpdateDataProductExt = productExtCRUDService.Update(dataProductExt);
                              if (!resultUpdateDataProductExt.IsError)
                              {
                                // On récupère les prix en Ht pour mettre à jour ProductsPrices
                                IDataResult<int> resultUpdateProductPrices = this.UpdateProductPrices(identity, productEntity, dataProduct.Id);
                                if (!resultUpdateProductPrices.IsError)
                                {
                                  if (startSession)
                                  {
                                    EndSession(identity);
                                  }
                                  // A successful update reports int.MaxValue rather than the
                                  // product id. A successful creation reports the new id, so the
                                  // two outcomes differ in Data.
                                  result.Data = int.MaxValue;
                                }
                                else
                                {
                                  result.SetResult(resultUpdateProductPrices);
                                  if (startSession)
                                  {
                                    AbortSession(identity);
                                  }
                                }
                              }
                              else
                              {
                                result.SetResult(resultUpdateDataProductExt);
                                if (startSession)
                                {
                                  AbortSession(identity);
                                }
                              }
                            }
                          }
                          else
                          {
                            // A failed product row save skips the extension, the merge and the
                            // prices.
                            result.SetResult(resultUpdate);
                            if (startSession)
                            {
                              AbortSession(identity);
                            }
                          }
                        }
                      }
                      else
                      {
                        if (startSession)
                        {
                          // This branch opens a session even when no field changed, because prices
                          // and a new extension row must be written.
                          StartSession(identity, true);
                        }
                        // The result's Data is not set on this path; only an error from
                        // AddProductAnnex changes the result.
                        this.AddProductAnnex(identity, productEntity, result, dataProduct.Id, startSession, syncData);
                      }
                    }
                  }
                  finally
                  {
                    // productExtCRUDService is released when the sync branch exits, including
                    // through the early returns after a failed copy.
                    OxAbstractService.FreeService(productExtCRUDService);
                  }
                }
              }
              else
              {
                if (doNotCreate)
                {
                  // With doNotCreate, a missing product is reported as a RecordNotFound error and
                  // no session is opened.
                  result.SetResult(ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<int>());
                  return result;
                }

                // Création de l'article
                if (!STRUtils.IsNullOrEmpty(productEntity.ItemSKU) || (productEntity.ValnetiaID.HasValue && productEntity.ValnetiaID != 0))
                {
                  // Creation needs a non-empty ItemSKU or a non-zero ValnetiaID. For example, an
                  // empty SKU with ValnetiaID 0 or null creates nothing and returns the unset
                  // result without a session.
                  if (startSession)
                  {
                    StartSession(identity, true);
                  }

                  IDataResult<IDataProduct> resultAddProduct = this.AddProduct(identity, productEntity);
                  if (!resultAddProduct.IsError)
                  {
                    // The new id goes into both the result and the entity before AddProductAnnex
                    // runs, so prices and the extension row are written against it.
                    result.Data = resultAddProduct.Data.Id;
                    productEntity.Id = resultAddProduct.Data.Id;

                    this.AddProductAnnex(identity, productEntity, result, resultAddProduct.Data.Id, startSession,syncData);
                  }
                  else
                  {
                    // When AddProduct fails, no prices or extension row are attempted.
                    result.SetResult(resultAddProduct);
                    if (startSession)
                    {
                      AbortSession(identity);
                    }
                  }
                }
              }

              return result;
            }
            finally
            {
              OxAbstractService.FreeService(productCRUDService);
            }
          }
        }
      }
    }

    /// <summary>
    /// Factorisation : appels des updates sur les autres tables.
    /// </summary>
    /// <param name="identity">L'identité</param>
    /// <param name="productEntity">l'article en cours de traitement</param>
    /// <param name="out_Result">le résultat de la méthode</param>
    /// <param name="productId">l'identifiant de l'article en cours de traitement</param>
    /// <param name="startSession">Flag sur la prise en charge de la session au niveau de la méthode ou non</param>
    private void AddProductAnnex(IWSIdentity identity, DataPlugProductEntity productEntity, DataResultService<int> out_Result, int productId, bool startSession, bool syncData)
    {
      // Prices are written first, and the extension row only if they succeed; the update path
      // saves them in the opposite order. out_Result changes only on failure, and its Data stays
      // as the caller left it. EndSession or AbortSession runs only when startSession is true,
      // closing the session the caller opened.
      IDataResult<int> resultAddProductPrices = this.UpdateProductPrices(identity, productEntity, productId);
      if (!resultAddProductPrices.IsError)
      {
        // syncData is passed straight to AddProductExt, so the extension row is created under the
        // same flag the caller received.
        IDataResult<IDataProductExt> resultAddDataProductExt = this.AddProductExt(identity, productEntity, productId, syncData);
        if (!resultAddDataProductExt.IsError)
        {
          if (startSession)
          {
            EndSession(identity);
          }
        }
        else
        {
          out_Result.SetResult(resultAddDataProductExt);
          if (startSession)
          {
            AbortSession(identity);
          }
        }
      }
      else
      {
        out_Result.SetResult(resultAddProductPrices);
        if (startSession)
        {
          AbortSession(identity);
        }
      }
    }

    /// <summary>
    /// Méthode pour télécharger un article dans les tables Products et ProductsHistory
    /// </summary>
    /// <param name="identity">Désigne l'identité de la personne connectée</param>
    /// <param name="predicates">Définit les critères de recherche</param>
    /// <param name="productEntity">Désigne le nouvel article d'où récupérer les nouvelles valeurs</param>
    /// <returns>Retourne le résultat de type entier</returns>
    public IDataResult<int> DownloadProduct(IWSIdentity identity, IITCCritere predicates, IProductV2Entity productEntity)
    {
      using (DataPlugProductEntity productEntityCopy = new DataPlugProductEntity())
      {
        // The copy is disposed at the end of the using block, after Update has finished with it.
        CopyProductEntityToDataPlugProductEntity(productEntity, productEntityCopy);

        // Each price shifts one slot up into the VAT-excluded fields. For example, Price = 10 sets
        // Price1VATExcluded = 10, and Price1 = 12 sets Price2VATExcluded = 12. Null prices leave
        // their target unchanged.
        if (productEntityCopy.Price != null)
          productEntityCopy.Price1VATExcluded = productEntityCopy.Price.Value;
        if (productEntityCopy.Price1 != null)
          productEntityCopy.Price2VATExcluded = productEntityCopy.Price1.Value;
        if (productEntityCopy.Price2 != null)
          productEntityCopy.Price3VATExcluded = productEntityCopy.Price2.Value;
        if (productEntityCopy.Price3 != null)
          productEntityCopy.Price4VATExcluded = productEntityCopy.Price3.Value;
        if (productEntityCopy.Price4 != null)
          productEntityCopy.Price5VATExcluded = productEntityCopy.Price4.Value;
        if (productEntityCopy.Price5 != null)
          productEntityCopy.Price6VATExcluded = productEntityCopy.Price5.Value;
        if (productEntityCopy.Price6 != null)
          productEntityCopy.Price7VATExcluded = productEntityCopy.Price6.Value;
        if (productEntityCopy.Price7 != null)
          productEntityCopy.Price8VATExcluded = productEntityCopy.Price7.Value;
        if (productEntityCopy.Price8 != null)
          productEntityCopy.Price9VATExcluded = productEntityCopy.Price8.Value;
        if (productEntityCopy.Price9 != null)
          productEntityCopy.Price10VATExcluded = productEntityCopy.Price9.Value;

        // The nullable quantities are copied into the plain QtyInStock and QtyReorder fields only
        // when they have a value.
        if (productEntityCopy.QuantityInStock != null)
          productEntityCopy.QtyInStock = productEntityCopy.QuantityInStock.Value;
        if (productEntityCopy.QuantityReorder != null)
          productEntityCopy.QtyReorder = productEntityCopy.QuantityReorder.Value;
        // Strikethrough prices are read from the source entity instead of the copy, with the same
        // one-slot shift: StrikethroughPrice fills StrikethroughPrice1VATExcluded.
        if (productEntity.StrikethroughPrice != null)
          productEntityCopy.StrikethroughPrice1VATExcluded = productEntity.StrikethroughPrice.Value;
        if (productEntity.StrikethroughPrice1 != null)
          productEntityCopy.StrikethroughPrice2VATExcluded = productEntity.StrikethroughPrice1.Value;
        if (productEntity.StrikethroughPrice2 != null)
          productEntityCopy.StrikethroughPrice3VATExcluded = productEntity.StrikethroughPrice2.Value;
        if (productEntity.StrikethroughPrice3 != null)
          productEntityCopy.StrikethroughPrice4VATExcluded = productEntity.StrikethroughPrice3.Value;
        if (productEntity.StrikethroughPrice4 != null)
          productEntityCopy.StrikethroughPrice5VATExcluded = productEntity.StrikethroughPrice4.Value;
        if (productEntity.StrikethroughPrice5 != null)
          productEntityCopy.StrikethroughPrice6VATExcluded = productEntity.StrikethroughPrice5.Value;
        if (productEntity.StrikethroughPrice6 != null)
          productEntityCopy.StrikethroughPrice7VATExcluded = productEntity.StrikethroughPrice6.Value;
        if (productEntity.StrikethroughPrice7 != null)
          productEntityCopy.StrikethroughPrice8VATExcluded = productEntity.StrikethroughPrice7.Value;
        if (productEntity.StrikethroughPrice8 != null)
          productEntityCopy.StrikethroughPrice9VATExcluded = productEntity.StrikethroughPrice8.Value;
        if (productEntity.StrikethroughPrice9 != null)
          productEntityCopy.StrikethroughPrice10VATExcluded = productEntity.StrikethroughPrice9.Value;

        // The arguments are language key false, syncData false and startSession true, with
        // doNotCreate left false. With syncData false, an existing product is left unchanged, so
        // this call only has an effect when no product matches and creation runs.
        return this.Update(predicates, productEntityCopy, identity, false, false, true);
      }
    }

    /// <summary>
    /// Méthode pour mettre à jour un article dans la table Products et ProductsHistory
    /// </summary>
    /// <param name="dataProduct">l'article en cours de traitement</param>
    /// <returns>Retourne le résultat de type entier</returns>
    public IDataResult<IDataProduct> Update(IDataProduct dataProduct)
    {
      // The service comes from InnerServicesHelper instead of being constructed here. It is
      // released in the finally block whether or not Update throws, and no session is opened
      // around the save.
      ProductCRUDService productCRUDService = InnerServicesHelper.ProductCRUDService();
      try
      {
        IDataResult<IDataProduct> resultUpdate = productCRUDService.Update(dataProduct);
        return resultUpdate;
      }
      finally
      {
        OxAbstractService.FreeService(productCRUDService);
      }
    }

    /// <summary>
    /// SetAllDiscountRulePerPriceToInactive
    /// </summary>
    /// <param name="identity"></param>
    /// <param name="productID"></param>
    /// <returns></returns>
    public IDataResult<int> SetAllDiscountRulePerPriceToInactive(IWSIdentity identity, int productID)
    {
			// Only product-level rules are selected: the rule's ProductID matches and its UserID
			// is null.
			using (ITCEqualExpression condProductID = new ITCEqualExpression("ProductID", productID))
			using (ITCNullExpression condUserID = new ITCNullExpression("UserID"))
			using (ITCAndExpression condProductIDAndUserID = new ITCAndExpression(condProductID, condUserID))
			using (DiscountRulesCRUDService discountRulesCRUDService = new DiscountRulesCRUDService())
			{
				IList<IDataDiscountRules> dataDiscountRulesList = discountRulesCRUDService.Select(identity, condProductIDAndUserID);

				foreach (DataDiscountRules dataDiscountRules in dataDiscountRulesList)
				{
					// Rules never uploaded (Uploaded null) are deleted outright. Uploaded rules
					// that are active are kept but set inactive, and uploaded rules that are
					// already inactive are left alone.
					if (dataDiscountRules.Uploaded == null)
					{
						IDataResult<int> resultDelete = discountRulesCRUDService.Delete(dataDiscountRules);
						// The first failed delete or update returns that result at once; rules
						// already handled earlier in the loop keep their changes.
						if (resultDelete.IsError)
							return resultDelete;
					}
					else if (dataDiscountRules.Active == true)
					{
						dataDiscountRules.Active = false;
						IDataResult<int> resultUpdate = discountRulesCRUDService.Update(dataDiscountRules);
						if (resultUpdate.IsError)
							return resultUpdate;
					}
				}
			}

			// On success Data is always 0, whatever number of rules was deleted or deactivated.
			return ResultServiceHelper.NewDataResultOk(0);
    }

    /// <summary>
    /// Counts product-level rules (UserID null) that are inactive, which is the state
    /// SetAllDiscountRulePerPriceToInactive leaves uploaded rules in. The method only returns the
    /// count and changes nothing.
    /// </summary>
    public int GetDiscountRulePerPriceToDelete(IWSIdentity identity, int productID)
    {
      using (ITCEqualExpression condProductID = new ITCEqualExpression("ProductID", productID))
      using (ITCNullExpression condUserID = new ITCNullExpression("UserID"))
      using (ITCEqualExpression condActive = new ITCEqualExpression("Active", false))
      using (ITCAndJunction crits = new ITCAndJunction())
      {
        // All three conditions go into one AND junction, so a rule is counted only when it matches
        // the product, has no user and is inactive.
        crits.Add(condProductID);
        crits.Add(condUserID);
        crits.Add(condActive);

        using (DiscountRulesCRUDService discountRulesCRUDService = new DiscountRulesCRUDService())
        {
          IList<IDataDiscountRules> dataDiscountRulesList = discountRulesCRUDService.Select(identity, crits);

          return dataDiscountRulesList.Count;
        }
      }
    }
  }
}
