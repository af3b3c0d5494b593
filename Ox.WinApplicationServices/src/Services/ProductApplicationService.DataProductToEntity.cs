/*
 * Copies a DataProduct's values onto an IDataPlugProductEntity, then rebuilds the entity's tax
 * amount list from the serialized AmountTaxList string it has just copied.
 * CopyDataProductToProductEntity does field-by-field assignments, with null checks for
 * measurements, stock-dependent quantity handling and a State-dependent visibility copy, and calls
 * UpdateTaxAmountList as its last step. UpdateTaxAmountList splits the string into rows and each
 * row into an external tax identifier and an amount. It finds the tax rate whose ExternalID2
 * matches through TaxRatesCRUDService and adds the negated rate Id with the amount.
 * CopyDataProductToDataPlugProductEntity runs the whole copy and then also sets ValnetiaID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.Utils;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.Contracts;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.WinApplicationServices.Services
{
    public partial class ProductApplicationService : WinApplicationServices
    {
        #region Methode(s)

        /// <summary>
        /// Méthode qui copie les valeurs compatibles de l'objet DataProduct dans le ProductEntity
        /// </summary>
        /// <param name="dataProduct">DataProduct dont on doit récupérer les valeurs</param>
        /// <param name="product">ProductEntity dans lequel on doit copier les valeurs compatibles</param>
        public void CopyDataProductToProductEntity(IWSIdentity identity, DataProduct dataProduct, IDataPlugProductEntity product)
        {
            // Dimensions and weight are written only when the source has a value, so a null source
            // keeps the entity's current value; the explicit Int32 cast drops any fractional part,
            // for example 12.7 becomes 12.
            if (dataProduct.DimensionHeight.HasValue) product.DimensionHeight = (Int32)dataProduct.DimensionHeight.Value;
            if (dataProduct.DimensionLength.HasValue) product.DimensionLength = (Int32)dataProduct.DimensionLength.Value;
            if (dataProduct.DimensionWidth.HasValue) product.DimensionWidth = (Int32)dataProduct.DimensionWidth.Value;
            if (dataProduct.Weight.HasValue) product.Weight = (Int32)dataProduct.Weight.Value;
            product.Id = dataProduct.Id;
            product.OxId = dataProduct.ValnetiaId;
            product.ItemSKU = dataProduct.ItemSKU;
            // The stock quantity is copied when UnmanagedStock is null or QtyInStock is already
            // set; an entity whose UnmanagedStock is set while QtyInStock is null keeps all its
            // stock fields untouched.
            if (product.UnmanagedStock == null || product.QtyInStock != null)
            {
                // The converted quantity is stored on the entity first, and its Append flag then
                // decides the target: true puts the value in QtyInStockToAppend, and anything else
                // overwrites the absolute QtyInStock.
                product.QuantityInStock = CopyDataQuantityToQuantityEntity(dataProduct.QuantityInStock, dataProduct.QtyInStockToAppend);
                if (product.QuantityInStock.Append == true)
                    product.QtyInStockToAppend = product.QuantityInStock.Value;
                else
                    product.QtyInStock = product.QuantityInStock.Value;            
            }
            // Same rule as the stock block, applied to the reorder quantity: it is skipped only
            // when UnmanagedStock is set and QtyReorder is null, and Append picks
            // QtyReorderToAppend over QtyReorder.
            if (product.UnmanagedStock == null || product.QtyReorder != null)
            {
                product.QuantityReorder = CopyDataQuantityToQuantityEntity(dataProduct.QuantityReorder, dataProduct.QtyReorderToAppend);
                if (product.QuantityReorder.Append == true)
                    product.QtyReorderToAppend = product.QuantityReorder.Value;
                else
                    product.QtyReorder = product.QuantityReorder.Value;      
            }
            product.SaleIfOutOfStock = dataProduct.SaleIfOutOfStock;
            product.SaleIfOutOfStockScenario = dataProduct.SaleIfOutOfStockScenario;
            product.ShowIfOutOfStock = dataProduct.Show4OutOfStockonly;
            product.ShowDaysToship = dataProduct.ShowDaysToship;
            product.ShowInStockNote = dataProduct.ShowInStockNote;
            product.ShowStockLevel = dataProduct.ShowStockLevel;
            // Only Category1 joins a name with its extension. The source indexes are shifted by
            // one: Category1 reads the unsuffixed CategoryID and CategoryParentID, and Category2
            // to Category10 read the suffixes 1 to 9. Every category gets the product's Language.
            // Category1 to Category10, Brand, the option objects, TaxClass and TextAttribute are
            // dereferenced, so they must already be non-null or a NullReferenceException is
            // thrown.
            product.Category1.Name = dataProduct.Category1Name + dataProduct.Category1NameExt;
            product.Category1.OxId = dataProduct.CategoryID;
            product.Category1.ParentOxId = dataProduct.CategoryParentID;
            product.Category1.Language = dataProduct.Language;
            product.Category2.Name = dataProduct.Category2Name;
            product.Category2.OxId = dataProduct.CategoryID1;
            product.Category2.ParentOxId = dataProduct.CategoryParentID1;
            product.Category2.Language = dataProduct.Language;
            product.Category3.Name = dataProduct.Category3Name;
            product.Category3.OxId = dataProduct.CategoryID2;
            product.Category3.ParentOxId = dataProduct.CategoryParentID2;
            product.Category3.Language = dataProduct.Language;
            product.Category4.Name = dataProduct.Category4Name;
            product.Category4.OxId = dataProduct.CategoryID3;
            product.Category4.ParentOxId = dataProduct.CategoryParentID3;
            product.Category4.Language = dataProduct.Language;
            product.Category5.Name = dataProduct.Category5Name;
            product.Category5.OxId = dataProduct.CategoryID4;
            product.Category5.ParentOxId = dataProduct.CategoryParentID4;
            product.Category5.Language = dataProduct.Language;
            product.Category6.Name = dataProduct.Category6Name;
            product.Category6.OxId = dataProduct.CategoryID5;
            product.Category6.ParentOxId = dataProduct.CategoryParentID5;
            product.Category6.Language = dataProduct.Language;
            product.Category7.Name = dataProduct.Category7Name;
            product.Category7.OxId = dataProduct.CategoryID6;
            product.Category7.ParentOxId = dataProduct.CategoryParentID6;
            product.Category7.Language = dataProduct.Language;
            product.Category8.Name = dataProduct.Category8Name;
            product.Category8.OxId = dataProduct.CategoryID7;
            product.Category8.ParentOxId = dataProduct.CategoryParentID7;
            product.Category8.Language = dataProduct.Language;
            product.Category9.Name = dataProduct.Category9Name;
            product.Category9.OxId = dataProduct.CategoryID8;
            product.Category9.ParentOxId = dataProduct.CategoryParentID8;
            product.Category9.Language = dataProduct.Language;
            product.Category10.Name = dataProduct.Category10Name;
            product.Category10.OxId = dataProduct.CategoryID9;
            product.Category10.ParentOxId = dataProduct.CategoryParentID9;
            product.Category10.Language = dataProduct.Language;
            product.FamilyName = dataProduct.FamilyName;
            product.Brand.Name = dataProduct.BrandName;
            // The ten external category identifiers map one-to-one by identical names, with no
            // shift of the suffix, unlike the CategoryID fields above.
            product.ExternalCategoryID = dataProduct.ExternalCategoryID;
            product.ExternalCategoryID1 = dataProduct.ExternalCategoryID1;
            product.ExternalCategoryID2 = dataProduct.ExternalCategoryID2;
            product.ExternalCategoryID3 = dataProduct.ExternalCategoryID3;
            product.ExternalCategoryID4 = dataProduct.ExternalCategoryID4;
            product.ExternalCategoryID5 = dataProduct.ExternalCategoryID5;
            product.ExternalCategoryID6 = dataProduct.ExternalCategoryID6;
            product.ExternalCategoryID7 = dataProduct.ExternalCategoryID7;
            product.ExternalCategoryID8 = dataProduct.ExternalCategoryID8;
            product.ExternalCategoryID9 = dataProduct.ExternalCategoryID9;
            product.ExternalItemID = dataProduct.ExternalItemID;
            product.SageMuranoOption1Code = dataProduct.SageMuranoOption1Code;
            product.SageMuranoOption2Code = dataProduct.SageMuranoOption2Code;
            product.AppID = dataProduct.AppID;
            product.UpdatedByAppID = dataProduct.UpdatedByAppID;
            product.OxId = dataProduct.ValnetiaId;
            // Only the identifier, and for option values the code, are set on the existing option
            // sub-objects; their other members keep whatever the entity already held.
            product.OptionTypes1.OxId = dataProduct.OptionTypeID1;
            product.OptionTypes2.OxId = dataProduct.OptionTypeID2;
            product.OptionTypes3.OxId = dataProduct.OptionTypeID3;
            product.OptionIsDefault = dataProduct.OptionIsDefault;
            product.OptionValues1.OxId = dataProduct.OptionValueID1;
            product.OptionValues2.OxId = dataProduct.OptionValueID2;
            product.OptionValues3.OxId = dataProduct.OptionValueID3;
            product.OptionValues1.Code = dataProduct.OptionValueCode1;
            product.OptionValues2.Code = dataProduct.OptionValueCode2;
            product.OptionValues3.Code = dataProduct.OptionValueCode3;
            product.ParentItemID = dataProduct.ParentID;
            product.ParentItemSKU = dataProduct.ParentItemSKU;
            product.AdditionalImagesZoomWidth = dataProduct.ZoomWidth;
            product.AdditionalImagesZoomHeight = dataProduct.ZoomHeight;
            product.AdditionalImagesThumbnailWidth = dataProduct.ThumbnailImgWidth;
            product.AdditionalImagesThumbnailChangeMode = dataProduct.ThumbnailChangeMode;
            product.AdditionalImagesWidth = dataProduct.ImgWidth;
            product.AdditionalImagesHeight = dataProduct.ImgHeight;
            // The nullable Byte cast keeps a null ZoomPos as null instead of turning it into zero.
            product.AdditionalImagesZoomPosition = (Byte?)dataProduct.ZoomPos;
            product.SageNoGamme1 = dataProduct.SageNoGamme1;
            product.SageNoGamme2 = dataProduct.SageNoGamme2;
            product.EANCode = dataProduct.EANCode;
            product.ItemCondition = dataProduct.Condition;
            product.Guarantee = dataProduct.Warranty;
            product.Cost = dataProduct.CostPrice;
            product.RelatedItems = dataProduct.RelatedItems;
            product.RelatedItemOf = dataProduct.RelatedItemOf;
            product.LowerEndItems = dataProduct.LowerEndItems;
            product.HigherEndItems = dataProduct.HigherEndItems;
            product.Facets = dataProduct.Facets;
            product.RemoteURL = dataProduct.RemoteURL;
            product.Position = dataProduct.Position;
            product.MPN = dataProduct.MPN;
            product.AccountNumber = dataProduct.AccountNumber;
            product.ProductLanguage = dataProduct.Language;
            product.LinkedItemID = dataProduct.LinkedItemID;
            product.LinkedItemLanguage = dataProduct.LinkedItemLanguage;
            product.LinkedItemSKU = dataProduct.LinkedItemSKU;
            product.CanonicalURLCustomizedContent = dataProduct.CanonicalURL;
            product.UrlExternalLink = dataProduct.UrlExternalLink;
            product.TaxCountryISOCode = dataProduct.TaxCountryISOCode;
            product.Bundle = dataProduct.Bundles;
            product.LastUpdateDate = dataProduct.Modified;
            product.TaxClass.Name = dataProduct.TaxClassName;
            product.TaxClass.OxId = dataProduct.TaxClassID;
            product.TextAttribute.Text = dataProduct.TextAttribute;
            // The raw serialized tax string is copied here, and UpdateTaxAmountList parses it at
            // the end of this method, so this assignment must come before that call.
            product.AmountTaxList = dataProduct.AmountTaxList;
            product.DateOfAvailability = dataProduct.DateOfAvailability;
            product.HighlightType = dataProduct.HighlightType;
            // Visible is copied only when the newly copied State is null; a non-null State leaves
            // the entity's current Visible value unchanged.
            product.State = dataProduct.State;
            if (product.State == null)
                product.Visible = dataProduct.Visible;
            product.Comment = dataProduct.Comment;
            // Runs last so the parsed tax list comes from the AmountTaxList value assigned above.
            UpdateTaxAmountList(identity, product);
        }

        /// <summary>
        /// Rebuilds the entity's tax amount list from AmountTaxList. For example "A[/]1.5[|]B[/]2"
        /// splits on "[|]" into "A[/]1.5" and "B[/]2", and each row splits on "[/]" into an
        /// identifier and an amount; if the rate with ExternalID2 "A" has Id 7, the pair (-7, 1.5)
        /// is added.
        /// </summary>
        internal static void UpdateTaxAmountList(IWSIdentity identity, IDataPlugProductEntity product)
        {
            // A blank string, or one with no "[/]" separator, skips the whole rebuild, and the
            // entity's current tax amount list is then kept rather than cleared.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(product.AmountTaxList) && STRUtils.Contains(product.AmountTaxList, "[/]") == true)
            {
                //On supprime l'ancienne liste
                product.RemoveAllFromTaxAmountList();

                // One CRUD service instance serves every row lookup and is disposed when the loop
                // ends, including when a row throws.
                using (TaxRatesCRUDService taxRatesCRUDService = new TaxRatesCRUDService())
                {
                    string[] splitedAmountTaxList = STRUtils.StringToArrayString(product.AmountTaxList, "[|]");
                    if (splitedAmountTaxList.Length > 0)
                    {
                        //On parcour tous les taxAmounts
                        foreach (string taxAmountRow in splitedAmountTaxList)
                        {
                            // Rows with fewer than two parts, such as an empty trailing row, are
                            // skipped; parts after the second are ignored.
                            string[] taxAmountRowInfos = STRUtils.StringToArrayString(taxAmountRow, "[/]");
                            if (taxAmountRowInfos.Length > 1)
                            {
                                //On cherche le taxRates correspondant
                                IList<IDataTaxRatesV2> taxRateList = null;

                                // The equality expression matches column ExternalID2 against the
                                // row's first part and is disposed after each row's lookup.
                                using (IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression externalIdExpression = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("ExternalID2", taxAmountRowInfos[0]))
                                {
                                    taxRateList = taxRatesCRUDService.Select(identity, externalIdExpression, null, null);
                                    if (CollectionUtils.IsElementListe(taxRateList))
                                        product.AddToTaxAmountList(taxRateList[0].Id * -1, Convert.ToDouble(taxAmountRowInfos[1]));
                                }
                            }
                        } //Fin de foreach
                    }

                }
            }
        }
        #endregion Methode(s)

        /// <summary>
        /// Performs the same copy and additionally sets ValnetiaID, which the shared copy does not
        /// assign.
        /// </summary>
        private void CopyDataProductToDataPlugProductEntity(IWSIdentity identity, DataProduct dataProduct, IDataPlugProductEntity product)
        {
            // The full copy runs first, including the tax list rebuild, so ValnetiaID is the last
            // value set.
            CopyDataProductToProductEntity(identity, dataProduct, product);
            product.ValnetiaID = dataProduct.ValnetiaId;
        }
    }
}
