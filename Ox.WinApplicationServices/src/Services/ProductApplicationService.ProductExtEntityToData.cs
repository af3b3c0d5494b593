/*
 * Copies a product entity's fields into a DataProductExt record, cutting long text to fixed limits
 * and leaving a record field unchanged when the entity has no usable value for it. The method also
 * writes back into the entity. It fills quantity wrappers, restores image names from the record,
 * backfills option names and sets ProductType. It then copies prices, serializes the changed
 * entity to XML stored on the record, and parses that XML back once as a check. A parse failure
 * returns an error result, and anything else returns OK. The entity changes happen before
 * serialization, so the stored XML reflects them.
 */
using System;
using Ox;
using IxdeNia;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxSecurity;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.WinCRUDServices;
using Ox.WinApplicationServices.WinEntity;

namespace Ox.WinApplicationServices.Services
{
    public partial class ProductApplicationService : WinApplicationServices
    {

        /// <summary>
        /// Copies the product ext entity to data product ext.
        /// </summary>
        /// <param name="dataProductExt">The data product ext.</param>
        /// <param name="product">The product.</param>
        /// <param name="forceImage">if set to <c>true</c> [force image].</param>
        /// <returns></returns>
        private static IResult CopyProductExtEntityToDataProductExt(IWSIdentity identity, DataProductExt dataProductExt, DataPlugProductEntity product, bool forceImage)
        {
            // The big and zoom image names are copied only when non-null and strictly under 100
            // characters. A 100-character name is skipped with no error, so the record keeps its
            // previous value. The web block fields below accept exactly 100.
            if (product.BigImgFileName != null && product.BigImgFileName.Length < 100)
                dataProductExt.BigImgFileName = product.BigImgFileName;
            if (product.ZoomImgFileName != null && product.ZoomImgFileName.Length < 100)
                dataProductExt.ZoomImgFileName = product.ZoomImgFileName;

            // One variable serves both description limits and is reassigned inside each branch
            // before use, so neither branch depends on the other having run.
            int maxSizeField;

            if (product.Description != null)
            {
                // The limit depends on IsPowerBoutiqueEnabled: 16000 characters when it returns
                // true, 4096 otherwise. For example, a 5000-character description with the flag
                // off is stored as its first 4096 characters.
                maxSizeField = (CommonApplicationServices.Helper.DataApplicationHelper.IsPowerBoutiqueEnabled()? 16000 : 4096);

                // The cleaned text is written back to the entity, not just to a local. The length
                // test then measures the cleaned string, and the XML serialized at the end carries
                // the cleaned, untruncated text. Only the record copy is cut.
                product.Description = CommonApplicationServices.Helper.MiscHelper.RemoveInvalidXmlChars(product.Description);

                // Substring(0, maxSizeField) keeps the leading characters and drops the tail. Text
                // at or under the limit is copied whole.
                if (product.Description.Length > maxSizeField)
                    dataProductExt.Description = product.Description.Substring(0, maxSizeField);
                else
                    dataProductExt.Description = product.Description;
            }
            if (product.LongDescription != null)
            {
                // The long description follows the same clean-then-truncate steps with larger
                // limits: 50000 characters when IsPowerBoutiqueEnabled returns true, 16384
                // otherwise.
                maxSizeField = (CommonApplicationServices.Helper.DataApplicationHelper.IsPowerBoutiqueEnabled() ? 50000 : 16384);

                product.LongDescription = CommonApplicationServices.Helper.MiscHelper.RemoveInvalidXmlChars(product.LongDescription);

                if (product.LongDescription.Length > maxSizeField)
                    dataProductExt.LongDescription = product.LongDescription.Substring(0, maxSizeField);
                else
                    dataProductExt.LongDescription = product.LongDescription;
            }
            // The meta fields, small image name and Name are checked only for null, with no length
            // cap. An empty string is therefore copied and overwrites the record, while null
            // leaves the stored value.
            if (product.MetaDescription != null)
                dataProductExt.MetaDescription = product.MetaDescription;
            if (product.MetaKeywords != null)
                dataProductExt.MetaKeywords = product.MetaKeywords;
            if (product.MetaTitle != null)
                dataProductExt.MetaTitle = product.MetaTitle;
            if (product.SmallImgFileName != null)
                dataProductExt.SmallImgFileName = product.SmallImgFileName;
            if (product.Name != null)
                dataProductExt.Name = product.Name;
            // Nullable numeric fields are copied only when they hold a value, so an unset field
            // never resets the record to zero.
            if (product.DaysToShip.HasValue)
                dataProductExt.DaysToShip = product.DaysToShip.Value;
            if (product.EcotaxTI.HasValue)
                dataProductExt.EcoTaxTI = product.EcotaxTI.Value;
            if (product.HandlingSurcharge1ST.HasValue)
                dataProductExt.HandlingSurcharge1ST = product.HandlingSurcharge1ST.Value;
            if (product.HandlingSurchargeOthers.HasValue)
                dataProductExt.HandlingSurchargeOthers = product.HandlingSurchargeOthers.Value;
            // A negative ShipPrice is ignored along with null. For example, -1 leaves the record's
            // existing ShipPrice in place, while 0 is copied.
            if (product.ShipPrice.HasValue && product.ShipPrice >= 0)
                dataProductExt.ShipPrice = product.ShipPrice.Value;

            // An absolute stock quantity takes precedence over an append quantity. When both are
            // set, only QtyInStock is used. On this branch Append is not touched, so an existing
            // wrapper keeps whatever Append value it already had.
            if (product.QtyInStock.HasValue)
            {
                // The quantity wrapper is created on demand, so an existing wrapper and its other
                // members are reused rather than replaced.
                if (product.QuantityInStock == null)
                    product.QuantityInStock = new QuantityV2Entity();
                product.QuantityInStock.Value = product.QtyInStock;
            }
            else if (product.QtyInStockToAppend.HasValue)
            {
                if (product.QuantityInStock == null)
                    product.QuantityInStock = new QuantityV2Entity();
                product.QuantityInStock.Value = product.QtyInStockToAppend;
                // Append is set only on this branch, which distinguishes an appended quantity from
                // the absolute one above.
                product.QuantityInStock.Append = true;
            }

            // Reorder quantity uses the same precedence as stock: QtyReorder wins over
            // QtyReorderToAppend, and the wrapper is created only if absent.
            if (product.QtyReorder.HasValue)
            {
                if (product.QuantityReorder == null)
                    product.QuantityReorder = new QuantityV2Entity();
                product.QuantityReorder.Value = product.QtyReorder;
            }
            else if (product.QtyReorderToAppend.HasValue)
            {
                if (product.QuantityReorder == null)
                    product.QuantityReorder = new QuantityV2Entity();
                product.QuantityReorder.Value = product.QtyReorderToAppend;
                // As with stock, Append is set to true only when the reorder value came from the
                // append field.
                product.QuantityReorder.Append = true;
            }

            // A null or empty discount grid code leaves the record's code unchanged, so it cannot
            // be cleared through this path.
            if (!STRUtils.IsNullOrEmpty(product.DiscountGridCode))
                dataProductExt.DiscountGridCode = product.DiscountGridCode;

            // The language is copied only when the entity carries one.
            if (product.ProductLanguage != null)
                dataProductExt.Language = product.ProductLanguage;

            // Additional images are reconciled only when the entity's image list is not marked up
            // to date. Otherwise the method only calls RemoveAllFromImageListId on the entity.
            if (!product.ImageListIsUpToDate)
            {
                // A non-empty list is mapped by position: entry 0 to slot 1 through entry 9 to
                // slot 10, and entries from index 10 on are ignored. A null or empty list is
                // handed to CreateAdditionalImageImgFile instead.
                if (product.ImagesList != null && product.ImagesList.Length > 0)
                {
                    for (int i = 0; i < product.ImagesList.Length; i++)
                    {
                        // Each of the three names follows one rule. A non-empty entity value, or
                        // forceImage, overwrites the record slot, and with forceImage even a null
                        // or empty name clears the slot. Otherwise the entity gets the record's
                        // stored name. For example, an empty ImgFileName with forceImage false and
                        // slot 1 holding a stored name makes entry 0 take that name, so the entity
                        // and record agree.
                        if (i == 0)
                        {
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName1 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName1;
                            // The thumbnail name is decided independently of the main image name,
                            // so one entry can overwrite one slot and restore another.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName1 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName1;
                            // The zoom name is also decided independently, and with forceImage
                            // true it is copied even when empty.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName1 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName1;
                        }
                        else if (i == 1)
                        {
                            // Index 1 applies the same per-name rule to the slot-2 record fields.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName2 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName2;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName2 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName2;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName2 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName2;
                        }
                        else if (i == 2)
                        {
                            // Index 2 maps to slot 3 under the same rule.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName3 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName3;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName3 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName3;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName3 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName3;
                        }
                        else if (i == 3)
                        {
                            // Index 3 maps to slot 4.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName4 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName4;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName4 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName4;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName4 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName4;
                        }
                        else if (i == 4)
                        {
                            // Index 4 maps to slot 5.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName5 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName5;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName5 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName5;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName5 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName5;
                        }
                        else if (i == 5)
                        {
                            // Index 5 maps to slot 6.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName6 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName6;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName6 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName6;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName6 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName6;
                        }
                        else if (i == 6)
                        {
                            // Index 6 maps to slot 7.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName7 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName7;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName7 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName7;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName7 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName7;
                        }
                        else if (i == 7)
                        {
                            // Index 7 maps to slot 8.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName8 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName8;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName8 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName8;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName8 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName8;
                        }
                        else if (i == 8)
                        {
                            // Index 8 maps to slot 9.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName9 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName9;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName9 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName9;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName9 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName9;
                        }
                        else if (i == 9)
                        {
                            // Index 9 maps to slot 10, the last slot handled. A longer list leaves
                            // its remaining entries out of the record.
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ImgFileName) || forceImage)
                                dataProductExt.AdditionalImageImgFileName10 = product.ImagesList[i].ImgFileName;
                            else
                                product.ImagesList[i].ImgFileName = dataProductExt.AdditionalImageImgFileName10;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ThumbnailImgFileName) || forceImage)
                                dataProductExt.AdditionalImageThumbnailImgFileName10 = product.ImagesList[i].ThumbnailImgFileName;
                            else
                                product.ImagesList[i].ThumbnailImgFileName = dataProductExt.AdditionalImageThumbnailImgFileName10;
                            if (!STRUtils.IsNullOrEmpty(product.ImagesList[i].ZoomImgFileName) || forceImage)
                                dataProductExt.AdditionalImageZoomImgFileName10 = product.ImagesList[i].ZoomImgFileName;
                            else
                                product.ImagesList[i].ZoomImgFileName = dataProductExt.AdditionalImageZoomImgFileName10;
                        }
                    }
                }
                else
                    CreateAdditionalImageImgFile(dataProductExt, product);
            }
            else
            {
                // When the list is flagged up to date, no slot is read or written here, and the
                // record's additional image fields keep their values.
                product.RemoveAllFromImageListId();
            }
            //Option management
            if (!STRUtils.IsNullOrEmpty(product.OptionValues1.Code) && !STRUtils.IsNullOrEmpty(product.OptionValues1.Name))
            {
                // Option level 1 is used only when value 1 has both a Code and a Name. Within it,
                // type names are copied only when non-empty, while the value name is always
                // copied.
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes1.Name))
                    dataProductExt.OptionTypeName1 = product.OptionTypes1.Name;
                if (!STRUtils.IsNullOrEmpty(product.OptionTypes1.SystemName))
                    dataProductExt.OptionTypeSystemName1 = product.OptionTypes1.SystemName;
                dataProductExt.OptionValueName1 = product.OptionValues1.Name;

                // Levels are nested: level 2 is considered only when level 1 passed, and level 3
                // only when level 2 passed. For example, a complete level 2 with a level 1 missing
                // its Code writes nothing for either level.
                if (!STRUtils.IsNullOrEmpty(product.OptionValues2.Code) && !STRUtils.IsNullOrEmpty(product.OptionValues2.Name))
                {
                    if (!STRUtils.IsNullOrEmpty(product.OptionTypes2.Name))
                        dataProductExt.OptionTypeName2 = product.OptionTypes2.Name;
                    if (!STRUtils.IsNullOrEmpty(product.OptionTypes2.SystemName))
                        dataProductExt.OptionTypeSystemName2 = product.OptionTypes2.SystemName;
                    // The level-2 value name is copied unconditionally once the level-2 code and
                    // name checks pass.
                    dataProductExt.OptionValueName2 = product.OptionValues2.Name;
                    if (!STRUtils.IsNullOrEmpty(product.OptionValues3.Code) && !STRUtils.IsNullOrEmpty(product.OptionValues3.Name))
                    {
                        // Level 3 copies the system name before the display name. The two are
                        // independent, so the order has no effect.
                        if (!STRUtils.IsNullOrEmpty(product.OptionTypes3.SystemName))
                            dataProductExt.OptionTypeSystemName3 = product.OptionTypes3.SystemName;
                        if (!STRUtils.IsNullOrEmpty(product.OptionTypes3.Name))
                            dataProductExt.OptionTypeName3 = product.OptionTypes3.Name;
                        dataProductExt.OptionValueName3 = product.OptionValues3.Name;
                    }
                }
            }
            // A product counts as a child item when it has a non-empty ParentItemSKU or a non-zero
            // ParentItemID, with a null ID treated as 0.
            if (!STRUtils.IsNullOrEmpty(product.ParentItemSKU) || (product.ParentItemID ?? 0) != 0)
            {
                // Option backfill and the type change also need option value 1 to be identified by
                // a non-empty Code or a non-zero OxId. A null OxId counts as 0.
                if (product.OptionValues1 != null && (!STRUtils.IsNullOrEmpty(product.OptionValues1.Code) || ((product.OptionValues1.OxId) ?? 0) != 0))
                {
                    // When the entity lacks a level-1 type name but the record has one, all three
                    // levels' type names and system names are taken from the record together. Any
                    // level-2 or level-3 names already on the entity are overwritten, possibly
                    // with null.
                    if (STRUtils.IsNullOrEmpty(product.OptionTypes1.Name) && !STRUtils.IsNullOrEmpty(dataProductExt.OptionTypeName1))
                    {
                        product.OptionTypes1.Name = dataProductExt.OptionTypeName1;
                        product.OptionTypes1.SystemName = dataProductExt.OptionTypeSystemName1;
                        product.OptionTypes2.Name = dataProductExt.OptionTypeName2;
                        product.OptionTypes2.SystemName = dataProductExt.OptionTypeSystemName2;
                        product.OptionTypes3.Name = dataProductExt.OptionTypeName3;
                        product.OptionTypes3.SystemName = dataProductExt.OptionTypeSystemName3;
                    }
                    // Value names are backfilled the same way, keyed only on level 1: an empty
                    // entity value name 1 with a stored record name replaces all three value
                    // names.
                    if (STRUtils.IsNullOrEmpty(product.OptionValues1.Name) && !STRUtils.IsNullOrEmpty(dataProductExt.OptionValueName1))
                    {
                        product.OptionValues1.Name = dataProductExt.OptionValueName1;
                        product.OptionValues2.Name = dataProductExt.OptionValueName2;
                        product.OptionValues3.Name = dataProductExt.OptionValueName3;
                    }
                    // ProductType becomes 110 only inside this branch. A child item whose option
                    // value 1 has neither Code nor OxId keeps its current ProductType.
                    product.ProductType = 110;
                }
            }
            else
            {
                // Any product with no parent SKU and no parent ID is reset to 0, whatever type it
                // carried before.
                product.ProductType = 0;
            }

            //Extentendble box management
            if (!STRUtils.IsNullOrEmpty(product.DescriptionWebBlock) && product.DescriptionWebBlock.Length <= 100)
            {
                    // The web block name is copied only when non-empty and at most 100 characters
                    // long. A longer value leaves the record unchanged.
                    dataProductExt.DescriptionWebBlock = product.DescriptionWebBlock;
            }

            if (!STRUtils.IsNullOrEmpty(product.LongDescriptionWebBlock) && product.LongDescriptionWebBlock.Length <= 100)
            {
                    // The long web block name follows the same rule: non-empty and at most 100
                    // characters.
                    dataProductExt.LongDescriptionWebBlock = product.LongDescriptionWebBlock;
            }

            // Prices are copied using the record's ProductID and the entity. This runs before
            // serialization, so any change it makes to the entity is included in the stored XML.
            CopyProductPrices(identity, dataProductExt.ProductID, product);

            // Serialization happens after every entity change above, so the XML holds the cleaned
            // descriptions, restored image names, backfilled option names and ProductType. The
            // result of SaveXMLToStr is passed through SupNullElement before being stored on the
            // record.
            dataProductExt.XmlProductEntity = SerializationUtils.SupNullElement(SerializationUtils.SaveXMLToStr(product.GetType(), product));
            // The record already holds the new XML and all copied fields before the check, and
            // nothing is rolled back if it fails.
            try
            {
                // The parsed object is discarded. This call exists only to make unreadable XML
                // throw here rather than later when the stored text is loaded.
                SerializationUtils.LoadStrObjectXML<DataPlugProductEntity>(dataProductExt.XmlProductEntity);
            }
            catch (Exception e)
            {
                // Any exception from the round trip becomes an error result whose message includes
                // the item SKU and the full XML text, with the exception attached.
                return OxErrorHelper.GetResultError(STRUtils.Format(Resources.SR.UserDataError, new object[] { product.ItemSKU, dataProductExt.XmlProductEntity }), e);
            }

            // Reaching this point means the XML parsed back successfully.
            return ResultServiceHelper.NewResultOK();
        }

    }
}
