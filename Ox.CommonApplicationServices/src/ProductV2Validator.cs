/*
 * Validates an IProductV2Entity by running a fixed list of static check methods, each taking the
 * entity and a shared ResultService. The list is built once by init into a static field and handed
 * to AbstractServiceValidatorBase through the ValidateHandlers override. Most checks forward
 * unchanged to InnerProductValidator, which holds the actual rules. Packaging quantities and the
 * reorder quantity are checked in this class. Those local checks report a failure by appending a
 * line, prefixed with the product's identity, to the ResultService and setting its StatusCode to
 * Failed, so every problem found adds its own line to one shared result.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.CommonApplicationServices.ValidatorClasses;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;
using System;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Holds no instance state: all checks are static, and an instance only exposes the shared
    /// handler list to the base validator.
    /// </summary>
    public sealed class ProductV2Validator : AbstractServiceValidatorBase<IProductV2Entity>
    {
        /// <summary>
        /// Public constant of 4096 that other code can reference.
        /// </summary>
        public const int cst_DescriptionsLength = 4096;

        /// <summary>
        /// Initialized once, when the type is first used, and shared by every ProductV2Validator
        /// instance, so the list is built a single time no matter how many validators are created.
        /// </summary>
        private static readonly EntityValidateHandlers<IProductV2Entity> handlers = init();

        /// <summary>
        /// Builds the handler list in the order the Add calls appear. A new check only runs through
        /// this validator if its method is added here. It must take the entity, or an interface the
        /// entity converts to, plus a ResultService.
        /// </summary>
        private static EntityValidateHandlers<IProductV2Entity> init()
        {
            EntityValidateHandlers<IProductV2Entity> entityValidateHandlers = new EntityValidateHandlers<IProductV2Entity>();
            entityValidateHandlers.Add(ValidateProductCode);
            entityValidateHandlers.Add(ValidateProductName);
            entityValidateHandlers.Add(ValidateProductQtyReorder);
            entityValidateHandlers.Add(ValidateSmallImgFileName);
            entityValidateHandlers.Add(ValidateBigImgFileName);
            entityValidateHandlers.Add(ValidateDaysToShip);
            entityValidateHandlers.Add(ValidateBrand);
            entityValidateHandlers.Add(ValidateMetaTitle);
            entityValidateHandlers.Add(ValidateMetaDescription);
            entityValidateHandlers.Add(ValidateMetaKeywords);
            entityValidateHandlers.Add(ValidateDimensionsWeigth);
            entityValidateHandlers.Add(ValidatePrices);
            entityValidateHandlers.Add(ValidateDiscountGridCode);
            // ValidateDescriptions and ValidateComment take IProductBaseEntity rather than
            // IProductV2Entity. The method-group conversion still compiles because delegate
            // parameters allow contravariance and IProductV2Entity converts to that base
            // interface.
            entityValidateHandlers.Add(ValidateDescriptions);
            entityValidateHandlers.Add(ValidateSaleIfOutOfStockScenario);
            entityValidateHandlers.Add(ValidateImgagesListFileNameLength);
            entityValidateHandlers.Add(ValidateImgHeight);
            entityValidateHandlers.Add(ValidateImgWidth);
            entityValidateHandlers.Add(ValidateThumbnailWidth);
            entityValidateHandlers.Add(ValidateThumbnailChangeMode);
            entityValidateHandlers.Add(ValidateZoomPos);
            entityValidateHandlers.Add(ValidateZoomWidth);
            entityValidateHandlers.Add(ValidateZoomHeight);
            entityValidateHandlers.Add(ValidateOptionsValues);
            entityValidateHandlers.Add(ValidateOptionsType);
            entityValidateHandlers.Add(ValidateLanguage);
            entityValidateHandlers.Add(ValidateProductType);
            entityValidateHandlers.Add(ValidateEANCode);
            entityValidateHandlers.Add(ValidatePackagingStatus);
            entityValidateHandlers.Add(ValidatePackagingQty);
            entityValidateHandlers.Add(ValidateCostPrice);
            entityValidateHandlers.Add(ValidateCategoriesName);
            entityValidateHandlers.Add(ValidateMPN);
            entityValidateHandlers.Add(ValidateStrikethroughPrices);
            entityValidateHandlers.Add(ValidateCanonicalURLCustomizedContent);
            entityValidateHandlers.Add(ValidateUrlExternalLink);
            entityValidateHandlers.Add(ValidateHighlightType);
            entityValidateHandlers.Add(ValidateState);
            entityValidateHandlers.Add(ValidateDateOfAvailability);
            entityValidateHandlers.Add(ValidateComment);
            // Registered directly as a method group from ValnetiaEntityValidator instead of
            // through a local wrapper like the other entries.
            entityValidateHandlers.Add(ValnetiaEntityValidator.ValidateValnetiaId);
            return entityValidateHandlers;
        }

        /// <summary>
        /// This and most of the following private methods forward their arguments unchanged to the
        /// same-named method on InnerProductValidator. The rule and its error text live there, and
        /// each wrapper only gives the handler list a local method group to register.
        /// </summary>
        private static void ValidateUrlExternalLink(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateUrlExternalLink(product, result);
        }

        private static void ValidateCanonicalURLCustomizedContent(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateCanonicalURLCustomizedContent(product, result);
        }

        private static void ValidateHighlightType(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateHighlightType(product, result);
        }

        private static void ValidateState(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateState(product, result);
        }

        private static void ValidateDateOfAvailability(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateDateOfAvailability(product, result);
        }

        private static void ValidateLanguage(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateLanguage(product, result);
        }

        private static void ValidateCostPrice(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateCostPrice(product, result);
        }

        private static void ValidatePrices(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidatePrices(product, result);
        }

        /// <summary>
        /// Forwards one strikethrough price, its index and the matching regular price to
        /// InnerProductValidator for comparison. Unlike the other wrappers it takes more than the
        /// entity and result, so it cannot be added to the handler list as is.
        /// </summary>
        private static void TestStrikethroughPrice(IProductV2Entity product, int index, IPriceVATModeEntity strikethroughPrice, IPriceVATModeEntity price, ResultService result)
        {
            InnerProductValidator.TestStrikethroughPrice(product, index, strikethroughPrice, price, result);
        }

        private static void ValidateStrikethroughPrices(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateStrikethroughPrices(product, result);
        }

        private static void ValidateSaleIfOutOfStockScenario(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateSaleIfOutOfStockScenario(product, result);
        }

        private static void ValidateDimensionsWeigth(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateDimensionsWeigth(product, result);
        }

        /// <summary>
        /// The local name is ValidateProductCode, but it forwards to
        /// InnerProductValidator.ValidateProductItemCode, so a search for the inner rule must use
        /// that name.
        /// </summary>
        private static void ValidateProductCode(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateProductItemCode(product, result);
        }

        private static void ValidateEANCode(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateEANCode(product, result);
        }

        private static void ValidateMPN(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateMPN(product, result);
        }

        private static void ValidateProductName(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateProductName(product, result);
        }

        /// <summary>
        /// Runs the same range check on all ten packaging-quantity fields, UnitsForSale and
        /// UnitsForSale1 through UnitsForSale9. Each call is independent, so if three fields are
        /// out of range the result gets three separate lines.
        /// </summary>
        private static void ValidatePackagingQty(IProductV2Entity product, ResultService result)
        {
            TestUnitsForSale(product, product.UnitsForSale, result);
            TestUnitsForSale(product, product.UnitsForSale1, result);
            TestUnitsForSale(product, product.UnitsForSale2, result);
            TestUnitsForSale(product, product.UnitsForSale3, result);
            TestUnitsForSale(product, product.UnitsForSale4, result);
            TestUnitsForSale(product, product.UnitsForSale5, result);
            TestUnitsForSale(product, product.UnitsForSale6, result);
            TestUnitsForSale(product, product.UnitsForSale7, result);
            TestUnitsForSale(product, product.UnitsForSale8, result);
            TestUnitsForSale(product, product.UnitsForSale9,result);
        }

        /// <summary>
        /// Accepts null, exactly 0, or any value above 0 up to 9999 inclusive. For example, 0, 0.5
        /// and 9999 pass, while 10000 and -2 fail.
        /// </summary>
        private static void TestUnitsForSale(IProductV2Entity product, double? UnitsForSale, ResultService result)
        {
            // A missing value counts as not set and is never reported.
            if (UnitsForSale.HasValue)
            {
                // Zero is excluded up front, so the "<= 0" part only catches negative values. The
                // message gets the SKU, the offending value and the bounds 0 and 9999.
                if (UnitsForSale.Value != 0 && (UnitsForSale.Value > 9999 || (UnitsForSale.Value <= 0)))
                {
                    result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.UnitsForSaleInvalid, product.ItemSKU, UnitsForSale, 0, 9999));
                    result.StatusCode = StatusCode.Failed;
                    // Leaves at the first failure for this field. Later fields are still checked
                    // by the caller, because each field has its own call.
                    return;
                }
                if (UnitsForSale.Value == 0)
                {
                    UnitsForSale = null;
                }
            }
        }

        /// <summary>
        /// Passes when QuantityReorder is null. Otherwise it fails only when the value lies outside
        /// the Int32 range, and the message reports that value together with Int32.MinValue and
        /// Int32.MaxValue as bounds. The message text comes from the SR.ProductQtyInStockInvalid
        /// resource.
        /// </summary>
        private static void ValidateProductQtyReorder(IProductV2Entity product, ResultService result)
        {
            if (product.QuantityReorder != null && ((product.QuantityReorder.Value > Int32.MaxValue) || (product.QuantityReorder.Value < Int32.MinValue)))
            {
                // The product identity prefix comes first so the failing product can be found
                // among lines from many checks.
                result.AppendLine(InnerProductValidator.ProductIdentity(product) + STRUtils.Format(SR.ProductQtyInStockInvalid, product.QuantityReorder, Int32.MinValue, Int32.MaxValue));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// The small and big image file name checks, and the later image, thumbnail and zoom
        /// checks, are separate entries so each can report on its own.
        /// </summary>
        private static void ValidateSmallImgFileName(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateSmallImgFileName(product, result);
        }

        private static void ValidateBigImgFileName(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateBigImgFileName(product, result);
        }

        private static void ValidateDaysToShip(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateDaysToShip(product, result);
        }

        private static void ValidateDiscountGridCode(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateDiscountGridCode(product, result);
        }

        private static void ValidateBrand(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateBrand(product, result);
        }

        private static void ValidateMetaTitle(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaTitle(product, result);
        }

        private static void ValidateMetaDescription(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaDescription(product, result);
        }

        private static void ValidateMetaKeywords(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaKeywords(product, result);
        }

        private static void ValidateImgagesListFileNameLength(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateImgagesListFileNameLength(product, result);
        }

        private static void ValidateImgHeight(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateImgHeight(product, result);
        }

        private static void ValidateImgWidth(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateImgWidth(product, result);
        }

        private static void ValidateThumbnailWidth(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateThumbnailWidth(product, result);
        }

        private static void ValidateThumbnailChangeMode(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateThumbnailChangeMode(product, result);
        }

        private static void ValidateZoomPos(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomPos(product, result);
        }

        private static void ValidateZoomWidth(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomWidth(product, result);
        }

        private static void ValidateZoomHeight(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomHeight(product, result);
        }

        /// <summary>
        /// Option values and option type are validated by two separate inner rules registered one
        /// after the other.
        /// </summary>
        private static void ValidateOptionsValues(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsValues(product, result);
        }

        private static void ValidateOptionsType(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsType(product, result);
        }

        private static void ValidateProductType(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateProductType(product, result);
        }

        private static void ValidatePackagingStatus(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidatePackagingStatus(product, result);
        }

        private static void ValidateCategoriesName(IProductV2Entity product, ResultService result)
        {
            InnerProductValidator.ValidateCategoriesName(product, result);
        }

        /// <summary>
        /// Accepts the base product interface, so the inner description rule only relies on members
        /// that IProductBaseEntity declares.
        /// </summary>
        private static void ValidateDescriptions(IProductBaseEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDescriptions(product, result);
        }

        /// <summary>
        /// Like ValidateDescriptions, it works on the base interface and forwards to the inner
        /// comment rule.
        /// </summary>
        private static void ValidateComment(IProductBaseEntity product, ResultService result)
        {
            InnerProductValidator.ValidateComment(product, result);
        }

        /// <summary>
        /// Returns the same static list to every instance, so the base validator always sees the
        /// handlers built by init.
        /// </summary>
        protected override EntityValidateHandlers<IProductV2Entity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
