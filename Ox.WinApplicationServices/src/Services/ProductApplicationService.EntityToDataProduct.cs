/*
 * Checks that a product entity's packaging and stock quantities are allowed to carry decimals,
 * then merges the entity's values onto a DataProduct. The first failing check returns its error
 * result, and nothing is copied in that case. The copy is a merge: a null, empty or otherwise
 * rejected source value leaves the matching DataProduct field as it was. Category names and facets
 * containing the literal "#null#" pass through only when
 * DataApplicationHelper.CanResetBackOfficeData() returns true. List-like fields are copied, and
 * their NeedToUpdate flags raised, only for a new product or when the entity flags them. The
 * method also writes back to the entity, turning int.MinValue quantities into 0, and it calls
 * UpdateTaxAmountList.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;

namespace Ox.WinApplicationServices.Services {
    public partial class ProductApplicationService : WinApplicationServices {
        /**INTERNAL METHODS**/
        /// <summary>
        /// Copy the product entity values to the data product.
        /// </summary>
        /// <param name="identity">The current user identity.</param>
        /// <param name="dataProduct">The DataPlug Product to complete.</param>
        /// <param name="product">The product.</param>
        /// <returns>IResult</returns>
        private IResult CopyProductEntityToDataProduct(Ox.Sys.OxSecurity.IWSIdentity identity,Ox.WinCRUDServices.DataProduct dataProduct,IDataPlugProductEntity product,bool createNew=false)
        {
            #region Check Product Qty & Pack Decimals
            // Each CheckQtyDecimals call gets the identity, the SKU, one quantity and the message
            // to report. Any IsError result is returned at once, so later checks and the whole
            // copy are skipped. For example, if UnitsForSale2 fails, UnitsForSale3 through
            // QtyReorderToAppend are never checked and dataProduct is left unchanged.
            IResult res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale1, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale2, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale3, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale4, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale5, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale6, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale7, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale8, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.UnitsForSale9, SR.DecimalPackagingUnauthorized);
            if (res.IsError)
            {
                return res;
            }

            // The ten packaging unit checks share one message, while each stock quantity below has
            // its own resource message. This lets the returned error show which of the four stock
            // values was rejected.
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.QtyInStock, SR.DecimalQtyUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.QtyReorder, SR.DecimalQtyReorderUnauthorized);
            if (res.IsError)
            {
                return res;
            }

            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.QtyInStockToAppend, SR.DecimalQtyInStockToAppendUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            res = InnerServicesHelper.CheckQtyDecimals(identity, product.ItemSKU, product.QtyReorderToAppend, SR.DecimalQtyReorderToAppendUnauthorized);
            if (res.IsError)
            {
                return res;
            }
            #endregion
            #region ProductEntity=>DataProduct
            // From here on, the usual rule is that a null or empty source value means "keep the
            // current value", so an existing ItemSKU is never blanked by an empty one.
            if (!product.ItemSKU.IsNullOrEmpty()) dataProduct.ItemSKU=product.ItemSKU;
            if (product.DimensionHeight != null) dataProduct.DimensionHeight = product.DimensionHeight;
            if (product.DimensionLength != null) dataProduct.DimensionLength = product.DimensionLength;
            if (product.DimensionWidth != null) dataProduct.DimensionWidth= product.DimensionWidth;
            // An absolute stock quantity takes precedence over an amount to append, and whichever
            // is used zeroes the other on the target. For example, QtyInStock = 5 with
            // QtyInStockToAppend = 3 gives QuantityInStock = 5 and QtyInStockToAppend = 0, and the
            // 3 is ignored. If both are null, neither target field changes.
            if (product.QtyInStock != null)
            {
                // int.MinValue is treated as 0, and the 0 is written back onto the entity itself,
                // so the caller's product also holds 0 after this call.
                if (product.QtyInStock == int.MinValue) product.QtyInStock = 0;
                dataProduct.QuantityInStock = product.QtyInStock;
                dataProduct.QtyInStockToAppend = 0;
            }
            else if (product.QtyInStockToAppend != null)
            {
                if (product.QtyInStockToAppend == int.MinValue) product.QtyInStockToAppend = 0;
                dataProduct.QtyInStockToAppend = product.QtyInStockToAppend;
                dataProduct.QuantityInStock = 0;
            }
            // The reorder quantity follows the same precedence, zeroing and int.MinValue handling
            // as the stock quantity above.
            if (product.QtyReorder != null)
            {
                if (product.QtyReorder == int.MinValue) product.QtyReorder = 0;
                dataProduct.QuantityReorder = product.QtyReorder;
                dataProduct.QtyReorderToAppend = 0;
            }
            else if (product.QtyReorderToAppend != null)
            {
                if (product.QtyReorderToAppend == int.MinValue) product.QtyReorderToAppend = 0;
                dataProduct.QtyReorderToAppend = product.QtyReorderToAppend;
                dataProduct.QuantityReorder = 0;
            }

            // Category1 maps to the unsuffixed CategoryID/CategoryParentID, and CategoryN maps to
            // CategoryID(N-1), so the suffixes are offset by one. A null category or a blank or
            // whitespace name skips the slot. The inner test reduces to "name is not #null#, or
            // resetting is allowed". So a "#null#" name without permission leaves the name, ID and
            // parent ID all untouched.
            if (product.Category1 != null && !String.IsNullOrWhiteSpace(product.Category1.Name))
            {
                if (product.Category1.Name != "#null#" || (product.Category1.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category1Name = product.Category1.Name;
                    dataProduct.CategoryID = product.Category1.OxId;
                    dataProduct.CategoryParentID = product.Category1.ParentOxId;
                }
            }
            // Same rule as Category1. Note the offset: Category2 fills Category2Name but
            // CategoryID1 and CategoryParentID1.
            if (product.Category2 != null && !String.IsNullOrWhiteSpace(product.Category2.Name))
            {
                if (product.Category2.Name != "#null#" || (product.Category2.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category2Name = product.Category2.Name;
                    dataProduct.CategoryID1 = product.Category2.OxId;
                    dataProduct.CategoryParentID1 = product.Category2.ParentOxId;
                }
            }
            if (product.Category3 != null && !String.IsNullOrWhiteSpace(product.Category3.Name))
            {
                if (product.Category3.Name != "#null#" || (product.Category3.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category3Name = product.Category3.Name;
                    dataProduct.CategoryID2 = product.Category3.OxId;
                    dataProduct.CategoryParentID2 = product.Category3.ParentOxId;
                }
            }
            if (product.Category4 != null && !String.IsNullOrWhiteSpace(product.Category4.Name))
            {
                if (product.Category4.Name != "#null#" || (product.Category4.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category4Name= product.Category4.Name;
                    dataProduct.CategoryID3 = product.Category4.OxId;
                    dataProduct.CategoryParentID3 = product.Category4.ParentOxId;
                }
            }
            if (product.Category5 != null && !String.IsNullOrWhiteSpace(product.Category5.Name))
            {
                if (product.Category5.Name != "#null#" || (product.Category5.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category5Name = product.Category5.Name;
                    dataProduct.CategoryID4 = product.Category5.OxId;
                    dataProduct.CategoryParentID4 = product.Category5.ParentOxId;
                }
            }
            if (product.Category6 != null && !String.IsNullOrWhiteSpace(product.Category6.Name))
            {
                if (product.Category6.Name != "#null#" || (product.Category6.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category6Name = product.Category6.Name;
                    dataProduct.CategoryID5 = product.Category6.OxId;
                    dataProduct.CategoryParentID5 = product.Category6.ParentOxId;
                }
            }
            if (product.Category7 != null && !String.IsNullOrWhiteSpace(product.Category7.Name))
            {
                if (product.Category7.Name != "#null#" || (product.Category7.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category7Name = product.Category7.Name;
                    dataProduct.CategoryID6 = product.Category7.OxId;
                    dataProduct.CategoryParentID6 = product.Category7.ParentOxId;
                }
            }
            if (product.Category8 != null && !String.IsNullOrWhiteSpace(product.Category8.Name))
            {
                if (product.Category8.Name != "#null#" || (product.Category8.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category8Name = product.Category8.Name;
                    dataProduct.CategoryID7 = product.Category8.OxId;
                    dataProduct.CategoryParentID7 = product.Category8.ParentOxId;
                }
            }
            if (product.Category9 != null && !String.IsNullOrWhiteSpace(product.Category9.Name))
            {
                if (product.Category9.Name != "#null#" || (product.Category9.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category9Name = product.Category9.Name;
                    dataProduct.CategoryID8 = product.Category9.OxId;
                    dataProduct.CategoryParentID8 = product.Category9.ParentOxId;
                }
            }
            // Category10 fills CategoryID9 and CategoryParentID9, the last of the offset slots.
            if (product.Category10 != null && !String.IsNullOrWhiteSpace(product.Category10.Name))
            {
                if (product.Category10.Name != "#null#" || (product.Category10.Name == "#null#" && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData()))
                {
                    dataProduct.Category10Name = product.Category10.Name;
                    dataProduct.CategoryID9 = product.Category10.OxId;
                    dataProduct.CategoryParentID9 = product.Category10.ParentOxId;
                }
            }
            // A family name longer than 50 characters is skipped without any error result, so the
            // old value stays.
            if (!product.FamilyName.IsNullOrEmpty() && product.FamilyName.Length <= 50)
            {
                dataProduct.FamilyName = product.FamilyName;
            }
            // The brand name is copied only when Brand exists and its name is non-empty.
            if (product.Brand != null && !product.Brand.Name.IsNullOrEmpty()) dataProduct.BrandName=product.Brand.Name;
            // These nullable flags are cast to bool only after the null check, so a null flag
            // leaves the target as it was. ShowIfOutOfStock is stored in Show4OutOfStockonly.
            if (product.SaleIfOutOfStock != null) dataProduct.SaleIfOutOfStock = (bool)product.SaleIfOutOfStock;
            if (product.SaleIfOutOfStockScenario != null) dataProduct.SaleIfOutOfStockScenario = product.SaleIfOutOfStockScenario;
            if (product.ShowInStockNote != null) dataProduct.ShowInStockNote = (bool)product.ShowInStockNote;
            if (product.ShowStockLevel != null) dataProduct.ShowStockLevel = (bool)product.ShowStockLevel;
            if (product.ShowIfOutOfStock != null) dataProduct.Show4OutOfStockonly = (bool)product.ShowIfOutOfStock;
            if (product.ShowDaysToship != null) dataProduct.ShowDaysToship = (bool)product.ShowDaysToship;
            if (product.Weight != null) dataProduct.Weight = product.Weight;
            // Unlike the Category1..10 mapping, external category IDs keep the same suffix on both
            // sides, with ExternalCategoryID copied to ExternalCategoryID.
            if (product.ExternalCategoryID != null) dataProduct.ExternalCategoryID = product.ExternalCategoryID;
            if (product.ExternalCategoryID1 != null) dataProduct.ExternalCategoryID1 = product.ExternalCategoryID1;
            if (product.ExternalCategoryID2 != null) dataProduct.ExternalCategoryID2 = product.ExternalCategoryID2;
            if (product.ExternalCategoryID3 != null) dataProduct.ExternalCategoryID3 = product.ExternalCategoryID3;
            if (product.ExternalCategoryID4 != null) dataProduct.ExternalCategoryID4 = product.ExternalCategoryID4;
            if (product.ExternalCategoryID5 != null) dataProduct.ExternalCategoryID5 = product.ExternalCategoryID5;
            if (product.ExternalCategoryID6 != null) dataProduct.ExternalCategoryID6 = product.ExternalCategoryID6;
            if (product.ExternalCategoryID7 != null) dataProduct.ExternalCategoryID7 = product.ExternalCategoryID7;
            if (product.ExternalCategoryID8 != null) dataProduct.ExternalCategoryID8 = product.ExternalCategoryID8;
            if (product.ExternalCategoryID9 != null) dataProduct.ExternalCategoryID9 = product.ExternalCategoryID9;
            if (product.ExternalItemID != null) dataProduct.ExternalItemID = product.ExternalItemID;
            // The cast assumes OxId fits in an int; the id is stored as ValnetiaId.
            if (product.OxId != null) dataProduct.ValnetiaId = (int)product.OxId;
            // Both null and 0 option IDs are skipped, so a zero here cannot clear an existing
            // option type or value ID on the target.
            if ((product.OptionTypes1.OxId != null)&&(product.OptionTypes1.OxId!=0))
                dataProduct.OptionTypeID1 = product.OptionTypes1.OxId;
            if ((product.OptionTypes2.OxId!=null) && (product.OptionTypes2.OxId != 0))
                dataProduct.OptionTypeID2 = product.OptionTypes2.OxId;
            if ((product.OptionTypes3.OxId != null) && (product.OptionTypes3.OxId != 0))
                dataProduct.OptionTypeID3 = product.OptionTypes3.OxId;
            if ((product.OptionValues1.OxId != null) && (product.OptionValues1.OxId != 0))
                dataProduct.OptionValueID1 = product.OptionValues1.OxId;
            if ((product.OptionValues2.OxId != null) && (product.OptionValues2.OxId != 0))
                dataProduct.OptionValueID2 = product.OptionValues2.OxId;
            if ((product.OptionValues3.OxId != null) && (product.OptionValues3.OxId != 0))
                dataProduct.OptionValueID3 = product.OptionValues3.OxId;
            // Option value codes are copied on their own, whether or not the matching option value
            // ID was copied above.
            if (!product.OptionValues1.Code.IsNullOrEmpty()) dataProduct.OptionValueCode1=product.OptionValues1.Code;
            if (!product.OptionValues2.Code.IsNullOrEmpty()) dataProduct.OptionValueCode2 = product.OptionValues2.Code;
            if (!product.OptionValues3.Code.IsNullOrEmpty()) dataProduct.OptionValueCode3 = product.OptionValues3.Code;
            if (product.OptionIsDefault != null) dataProduct.OptionIsDefault=product.OptionIsDefault;
            if (product.ParentItemID!=null) dataProduct.ParentID = product.ParentItemID;
            if (!product.ParentItemSKU.IsNullOrEmpty()) dataProduct.ParentItemSKU = product.ParentItemSKU;
            // The additional-image settings are stored under shorter target names. The zoom
            // position is narrowed to short when assigned.
            if (product.AdditionalImagesZoomWidth != null) dataProduct.ZoomWidth = product.AdditionalImagesZoomWidth;
            if (product.AdditionalImagesZoomHeight != null) dataProduct.ZoomHeight = product.AdditionalImagesZoomHeight;
            if (product.AdditionalImagesThumbnailWidth != null) dataProduct.ThumbnailImgWidth = product.AdditionalImagesThumbnailWidth;
            if (product.AdditionalImagesThumbnailChangeMode != null) dataProduct.ThumbnailChangeMode = product.AdditionalImagesThumbnailChangeMode;
            if (product.AdditionalImagesWidth != null) dataProduct.ImgWidth = product.AdditionalImagesWidth;
            if (product.AdditionalImagesHeight != null) dataProduct.ImgHeight = product.AdditionalImagesHeight;
            if (product.AdditionalImagesZoomPosition != null) dataProduct.ZoomPos = (short)product.AdditionalImagesZoomPosition;
            if (product.SageNoGamme1 != null) dataProduct.SageNoGamme1 = product.SageNoGamme1;
            if (product.SageNoGamme2 != null) dataProduct.SageNoGamme2 = product.SageNoGamme2;
            if (product.EANCode != null) dataProduct.EANCode = product.EANCode;
            if (product.ItemCondition != null) dataProduct.Condition = product.ItemCondition;
            if (product.Guarantee != null) dataProduct.Warranty = product.Guarantee;
            // Only a non-negative cost is copied, so a cost of 0 is written but a negative cost
            // leaves CostPrice as it was.
            if (product.Cost >= 0) dataProduct.CostPrice = product.Cost;
            if (product.Position != null) dataProduct.Position = product.Position;
            // Each of the following relation lists is copied only for a new product or when the
            // entity's own NeedToUpdate flag is set, and only when the list is non-empty. The
            // target flag is then forced to true. For example, with createNew false,
            // RelatedItemsNeedToUpdate true and an empty RelatedItems, nothing is changed, so an
            // empty list cannot clear the target through this path.
            if ((createNew || product.RelatedItemsNeedToUpdate) && !product.RelatedItems.IsNullOrEmpty())
            {
                dataProduct.RelatedItemsNeedToUpdate = true;
                dataProduct.RelatedItems = product.RelatedItems;
            }

            if ((createNew || product.RelatedItemOfNeedToUpdate) && !product.RelatedItemOf.IsNullOrEmpty())
            {
                dataProduct.RelatedItemOfNeedToUpdate = true;
                dataProduct.RelatedItemOf = product.RelatedItemOf;
            }

            if ((createNew || product.LowerEndItemsNeedToUpdate) && !product.LowerEndItems.IsNullOrEmpty())
            {
                dataProduct.LowerEndItemsNeedToUpdate = true;
                dataProduct.LowerEndItems = product.LowerEndItems;
            }

            if ((createNew || product.HigherEndItemsNeedToUpdate) && !product.HigherEndItems.IsNullOrEmpty())
            {
                dataProduct.HigherEndItemsNeedToUpdate = true;
                dataProduct.HigherEndItems = product.HigherEndItems;
            }

            // The entity's Bundle value is stored in the target's Bundles field, with
            // BundlesNeedToUpdate raised.
            if ((createNew || product.BundlesNeedToUpdate) && !product.Bundle.IsNullOrEmpty())
            {
                dataProduct.BundlesNeedToUpdate = true;
                dataProduct.Bundles = product.Bundle;
            }

            // The text attribute follows the same gate, and it is also skipped without error when
            // its text is longer than 50 characters.
            if ((createNew || product.TextAttributeNeedToUpdate) && !product.TextAttribute.Text.IsNullOrEmpty() && !(product.TextAttribute.Text.Length > 50))
            {
                dataProduct.TextAttributeNeedToUpdate = true;
                dataProduct.TextAttribute = product.TextAttribute.Text;
            }

            // The outer test only needs a non-empty value, and the inner one also rejects
            // whitespace-only facets. If "#null#" appears anywhere in the facets string, the whole
            // value is copied only when resetting is allowed. For example, facets containing
            // "#null#" without that permission leave Facets and FacetsNeedToUpdate unchanged.
            if ((createNew || product.FacetsNeedToUpdate) && !product.Facets.IsNullOrEmpty())
            {
                if (!product.Facets.IsNullOrEmptyOrWhiteSpace() && (!STRUtils.Contains(product.Facets, "#null#") || (STRUtils.Contains(product.Facets, "#null#") && Ox.CommonApplicationServices.Helper.DataApplicationHelper.CanResetBackOfficeData())))
                {
                    dataProduct.FacetsNeedToUpdate = true;
                    dataProduct.Facets = product.Facets;
                }
            }

            // The remote URL uses the same createNew-or-flag and non-empty gate as the relation
            // lists.
            if ((createNew || product.RemoteURLNeedToUpdate) && !product.RemoteURL.IsNullOrEmpty())
            {
                dataProduct.RemoteURLNeedToUpdate = true;
                dataProduct.RemoteURL = product.RemoteURL;
            }

            // These plain string fields are copied only when non-empty.
            // CanonicalURLCustomizedContent is stored as CanonicalURL.
            if (!product.MPN.IsNullOrEmpty()) dataProduct.MPN = product.MPN;
            if (!product.ProductLanguage.IsNullOrEmpty()) dataProduct.Language = product.ProductLanguage;
            if(product.LinkedItemID!=null) dataProduct.LinkedItemID=product.LinkedItemID;
            if (!product.LinkedItemLanguage.IsNullOrEmpty()) dataProduct.LinkedItemLanguage = product.LinkedItemLanguage;
            if (!product.LinkedItemSKU.IsNullOrEmpty()) dataProduct.LinkedItemSKU = product.LinkedItemSKU;
            if (!product.CanonicalURLCustomizedContent.IsNullOrEmpty()) dataProduct.CanonicalURL = product.CanonicalURLCustomizedContent;
            if (!product.UrlExternalLink.IsNullOrEmpty()) dataProduct.UrlExternalLink = product.UrlExternalLink;
            if (!product.TaxCountryISOCode.IsNullOrEmpty()) dataProduct.TaxCountryISOCode = product.TaxCountryISOCode;
            if (product.SageMuranoOption1Code != null) dataProduct.SageMuranoOption1Code = product.SageMuranoOption1Code;
            if(product.SageMuranoOption2Code != null)dataProduct.SageMuranoOption2Code = product.SageMuranoOption2Code;
            // Unlike the categories, a present tax class copies both its name and its ID without
            // checking whether the name is empty.
            if (product.TaxClass != null)
            {
                dataProduct.TaxClassName = product.TaxClass.Name;
                dataProduct.TaxClassID = product.TaxClass.OxId;
            }
            // UpdateTaxAmountList receives the identity and the product, and it runs only when the
            // product has a non-empty tax amount list.
            if (!product.AmountTaxList.IsNullOrEmpty())
            {
                dataProduct.AmountTaxList = product.AmountTaxList;
                UpdateTaxAmountList(identity, product);
            }
            // This is set unconditionally, so every copy that gets past the checks stamps the
            // current application's ID from the app domain context.
            dataProduct.UpdatedByAppID = Ox.Sys.OxComponentModel.OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID();
            if (product.DateOfAvailability != null) dataProduct.DateOfAvailability = product.DateOfAvailability;
            if (product.HighlightType != null) dataProduct.HighlightType = product.HighlightType;
            // Setting a State clears Visible to null. The Visible assignment just below must stay
            // after this block. If both are given, the entity's Visible wins; if only State is
            // given, Visible ends up null.
            if (product.State != null)
            {
                dataProduct.State = product.State;
                dataProduct.Visible = null;
            }
            if (product.Visible!=null)dataProduct.Visible = product.Visible;
            if (!product.Comment.IsNullOrEmpty()) dataProduct.Comment = product.Comment;
            #endregion
            // At this point the copy cannot fail, so the only error results this method returns
            // come from the decimal checks at the start.
            return ResultServiceHelper.NewResultOK();
        }
    }
}
