/*
 * Maps incoming product, price and quantity data onto entity objects, and passes session lifecycle
 * calls for an identity to the static session methods of WinApplicationServices. The private
 * static helpers share no state. Each one writes only to the entity it is given or the one it
 * returns. The price and quantity helpers decide between two alternative inputs. The tier helper
 * routes one price record to one of ten numbered price slots on a product. The extended-data
 * helper copies descriptive fields and rebuilds the product's list of additional images.
 */
using System.Collections.Generic;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinApplicationServices.WinEntity;


namespace Ox.WinApplicationServices.Services
{
    public partial class ProductApplicationService : WinApplicationServices
    {

        /// <summary>
        /// Passes the identity unchanged to the static AbortSession on WinApplicationServices; this
        /// class adds no checks of its own.
        /// </summary>
        public void SessionAbort(IWSIdentity identity)
        {
            WinApplicationServices.AbortSession(identity);
        }

        /// <summary>
        /// Passes the identity to the static StartSession on WinApplicationServices.
        /// </summary>
        public void SessionStart(IWSIdentity identity)
        {
            WinApplicationServices.StartSession(identity);
        }

        /// <summary>
        /// Passes the identity to the static EndSession on WinApplicationServices.
        /// </summary>
        public void SessionEnd(IWSIdentity identity)
        {
            WinApplicationServices.EndSession(identity);
        }
        /// <summary>
        /// Sets the price entity from whichever price was supplied, giving the VAT-excluded value
        /// priority. If both are null the entity is left untouched. VATIncluded is only ever set to
        /// true here and never reset, so a reused entity keeps an earlier true flag.
        /// </summary>
        private static void CopyDataPriceToPriceVATEntity(IPriceVATModeEntity priceEntity, double? priceVATExcluded, double? priceVATIncluded)
        {
            // When both prices are present, for example 10 excluded and 12 included, only 10 is
            // stored and VATIncluded is not touched.
            if (priceVATExcluded.HasValue)
                priceEntity.Value = priceVATExcluded;
            else if (priceVATIncluded.HasValue)
            {
                priceEntity.Value = priceVATIncluded;
                // Marks the stored value as VAT-inclusive, so whoever reads the entity can tell
                // which of the two inputs it holds.
                priceEntity.VATIncluded = true;
            }
        }

        /// <summary>
        /// Builds a new quantity entity that either sets an absolute quantity or appends to the
        /// existing one. Append stays at its default unless the append branch runs. When both
        /// inputs are null, the entity comes back without Value or Append being set.
        /// </summary>
        private static IQuantityV2Entity CopyDataQuantityToQuantityEntity(double? quantity, double? quantityToAppend)
        {
            QuantityV2Entity quantityEntity = new QuantityV2Entity();
            // An absolute quantity wins unless a nonzero append amount is also supplied. For
            // example, quantity 5 with append 0 sets Value to 5, while quantity 5 with append 3
            // takes the append branch and gives Value 3 with Append true.
            if (quantity.HasValue && (!quantityToAppend.HasValue || (quantityToAppend.HasValue && quantityToAppend.Value == 0)))
            {
                // A quantity equal to int.MinValue is stored as 0 instead of being copied through.
                if (quantity.Value == int.MinValue)
                    quantityEntity.Value = 0;
                else
                    quantityEntity.Value = quantity;
            }

            else if (quantityToAppend.HasValue)
            {
                // The same int.MinValue check as for an absolute quantity. With quantity null and
                // append 0, this branch still runs and gives Value 0 with Append true.
                if (quantityToAppend.Value == int.MinValue)
                    quantityEntity.Value = 0;
                else
                    quantityEntity.Value = quantityToAppend;

                // Append is set only on this path, so an absolute quantity never carries the
                // append flag.
                quantityEntity.Append = true;
            }

            return quantityEntity;
        }

        /// <summary>
        /// Copies one price record into the product slot chosen by PriceIndex, which runs from 1 to
        /// 10. Any other index writes nothing. Each DiscountRuleId object for the chosen slot must
        /// already exist, because only its Name is assigned.
        /// </summary>
        private static void CopyDataProductPricesToProductEntity(IDataProductPrices dataProductPrices, IDataPlugProductEntity product)
        {
            // The price properties use the index itself as their suffix, while UnitsForSale and
            // DiscountRuleId use the index minus one, with no suffix for slot 1. For example,
            // index 3 writes Price3VATIncluded, UnitsForSale2 and DiscountRuleId2.
            switch (dataProductPrices.PriceIndex)
            {
                case 1:
                    // TaxRate is a single field on the product and is written in every slot, so
                    // when several records are copied the last one processed sets it.
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price1VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price1VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice1VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice1VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 2:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price2VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price2VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice2VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice2VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale1 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId1.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 3:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price3VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price3VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice3VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice3VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale2 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId2.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 4:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price4VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price4VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice4VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice4VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale3 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId3.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 5:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price5VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price5VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice5VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice5VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale4 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId4.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 6:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price6VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price6VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice6VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice6VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale5 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId5.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 7:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price7VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price7VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice7VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice7VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale6 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId6.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 8:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price8VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price8VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice8VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice8VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale7 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId7.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 9:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price9VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price9VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice9VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice9VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale8 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId8.Name = dataProductPrices.DiscountRuleName;
                    break;
                case 10:
                    product.TaxRate = dataProductPrices.TaxRateValue;
                    product.Price10VATIncluded = dataProductPrices.PriceVATIncluded;
                    product.Price10VATExcluded = dataProductPrices.PriceVATExcluded;
                    product.StrikethroughPrice10VATIncluded = dataProductPrices.StrikethroughPriceVATIncluded;
                    product.StrikethroughPrice10VATExcluded = dataProductPrices.StrikethroughPriceVATExcluded;
                    product.UnitsForSale9 = dataProductPrices.PackagingUnit;
                    product.DiscountRuleId9.Name = dataProductPrices.DiscountRuleName;
                    break;

            }
        }

        /// <summary>
        /// Overwrites the product's descriptive, image, shipping, meta and option fields from the
        /// extended data. It returns without any changes when either the extended data or the price
        /// list is null.
        /// </summary>
        private static void CopyDataProductExtToProductExtEntity(DataProductExt dataProductExt, IList<IDataProductPrices> dataProductPricesList, IDataPlugProductEntity dataPlugProduct)
        {
            if (dataProductExt == null || dataProductPricesList == null)
                return;

            // The cast to the concrete DataPlugProductEntity throws an InvalidCastException if the
            // argument is another IDataPlugProductEntity implementation. The setters below are
            // called on the concrete type.
            DataPlugProductEntity dataProductExtSrc = (DataPlugProductEntity)dataPlugProduct;
            dataProductExtSrc.BigImgFileName = dataProductExt.BigImgFileName;

            dataProductExtSrc.SmallImgFileName = dataProductExt.SmallImgFileName;

            dataProductExtSrc.ZoomImgFileName = dataProductExt.ZoomImgFileName;

            // Each scalar assignment copies the source as it is, so a null or empty source value
            // replaces whatever the product held before.
            dataProductExtSrc.DaysToShip = dataProductExt.DaysToShip;

            dataProductExtSrc.Description = dataProductExt.Description;

            dataProductExtSrc.EcotaxTI = dataProductExt.EcoTaxTI;

            dataProductExtSrc.HandlingSurcharge1ST = dataProductExt.HandlingSurcharge1ST;

            dataProductExtSrc.HandlingSurchargeOthers = dataProductExt.HandlingSurchargeOthers;

            dataProductExtSrc.LongDescription = dataProductExt.LongDescription;

            dataProductExtSrc.MetaDescription = dataProductExt.MetaDescription;

            dataProductExtSrc.MetaKeywords = dataProductExt.MetaKeywords;

            dataProductExtSrc.MetaTitle = dataProductExt.MetaTitle;

            dataProductExtSrc.Name = dataProductExt.Name;

            dataProductExtSrc.ShipPrice = dataProductExt.ShipPrice;

            dataProductExtSrc.DiscountGridCode = dataProductExt.DiscountGridCode;

            // The source's Language is stored under the different target name ProductLanguage.
            dataProductExtSrc.ProductLanguage = dataProductExt.Language;


            // Only Name and SystemName are assigned on existing option objects, so OptionTypes1 to
            // 3 and OptionValues1 to 3 must already be instantiated. Option values receive a Name
            // but no SystemName.
            dataProductExtSrc.OptionTypes1.Name = dataProductExt.OptionTypeName1;
            dataProductExtSrc.OptionTypes2.Name = dataProductExt.OptionTypeName2;
            dataProductExtSrc.OptionTypes3.Name = dataProductExt.OptionTypeName3;

            dataProductExtSrc.OptionTypes1.SystemName = dataProductExt.OptionTypeSystemName1;
            dataProductExtSrc.OptionTypes2.SystemName = dataProductExt.OptionTypeSystemName2;
            dataProductExtSrc.OptionTypes3.SystemName = dataProductExt.OptionTypeSystemName3;

            dataProductExtSrc.OptionValues1.Name = dataProductExt.OptionValueName1;
            dataProductExtSrc.OptionValues2.Name = dataProductExt.OptionValueName2;
            dataProductExtSrc.OptionValues3.Name = dataProductExt.OptionValueName3;

            // The image list is rebuilt only when it exists. A null list is left null, and the ten
            // additional image slots are then not copied at all.
            if (dataProductExtSrc.ImagesList != null)
            {
                // The list is cleared first, so repeated calls replace the images instead of
                // accumulating duplicates.
                dataProductExtSrc.RemoveAllFromImageListId();
                // The ten slots are added in numbered order, each as a triple of the main,
                // thumbnail and zoom file names taken from the same slot number.
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName1, dataProductExt.AdditionalImageThumbnailImgFileName1, dataProductExt.AdditionalImageZoomImgFileName1);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName2, dataProductExt.AdditionalImageThumbnailImgFileName2, dataProductExt.AdditionalImageZoomImgFileName2);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName3, dataProductExt.AdditionalImageThumbnailImgFileName3, dataProductExt.AdditionalImageZoomImgFileName3);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName4, dataProductExt.AdditionalImageThumbnailImgFileName4, dataProductExt.AdditionalImageZoomImgFileName4);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName5, dataProductExt.AdditionalImageThumbnailImgFileName5, dataProductExt.AdditionalImageZoomImgFileName5);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName6, dataProductExt.AdditionalImageThumbnailImgFileName6, dataProductExt.AdditionalImageZoomImgFileName6);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName7, dataProductExt.AdditionalImageThumbnailImgFileName7, dataProductExt.AdditionalImageZoomImgFileName7);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName8, dataProductExt.AdditionalImageThumbnailImgFileName8, dataProductExt.AdditionalImageZoomImgFileName8);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName9, dataProductExt.AdditionalImageThumbnailImgFileName9, dataProductExt.AdditionalImageZoomImgFileName9);
                dataProductExtSrc.AddToImagesListId(dataProductExt.AdditionalImageImgFileName10, dataProductExt.AdditionalImageThumbnailImgFileName10, dataProductExt.AdditionalImageZoomImgFileName10);
            }

            // The web block fields are copied after the image list and do not depend on whether
            // that list existed.
            dataProductExtSrc.DescriptionWebBlock = dataProductExt.DescriptionWebBlock;
            dataProductExtSrc.LongDescriptionWebBlock = dataProductExt.LongDescriptionWebBlock;
        }
    }


}
