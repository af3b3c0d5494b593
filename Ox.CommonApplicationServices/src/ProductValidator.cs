/*
 * Checks a product entity against a set of field rules and records each failure in a shared
 * ResultService. A static list of handler delegates is built once, when the type is initialized,
 * and returned through the ValidateHandlers override. Each handler receives the same product and
 * result object, appends a message line and marks the result Failed when its rule is broken.
 * Nearly every handler only forwards to InnerProductValidator, so most rules live there. Only the
 * sale-unit and reorder-quantity checks are written out in this class.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.ValidatorClasses;

using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices.Entity.Helpers;
using Ox.Sys.OxServices;

using Ox.CommonApplicationServices.Resources;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Validates the specified Product entity.
    /// </summary>
    public sealed class ProductValidator : AbstractServiceValidatorBase<IProductEntity>
    {
        /// <summary>
        /// Built once per type by the static field initializer and shared by every ProductValidator
        /// instance, so handlers must not keep state of their own; everything they need arrives
        /// through the product and result arguments.
        /// </summary>
        private static readonly EntityValidateHandlers<IProductEntity> handlers = init();
        /// <summary>
        /// Wraps each check as a ValidateHandler around a static method with the (product, result)
        /// shape. A wrapper method below has no effect until it is added to this list.
        /// </summary>
        private static EntityValidateHandlers<IProductEntity> init()
        {
            var res = new EntityValidateHandlers<IProductEntity>();

            #region General
            // Each entry is a method-group conversion to the delegate type, so a method whose
            // parameters do not fit (the product type or a base of it, then ResultService) fails
            // at compile time rather than at run time.
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateProductCode));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateProductName));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateProductQtyReorder));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateSmallImgFileName));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateBigImgFileName));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateDaysToShip));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateBrand));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateMetaTitle));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateMetaDescription));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateMetaKeywords));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateDimensionsWeigth));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidatePrices));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateDiscountGridCode));

            // ValidateDescriptions, and ValidateComment further down, take IProductBaseEntity.
            // They still convert to a handler for IProductEntity because delegate conversion
            // accepts a less derived parameter type when a reference conversion exists.
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateDescriptions));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateSaleIfOutOfStockScenario));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateImgagesListFileNameLength));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateImgHeight));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateImgWidth));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateThumbnailWidth));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateThumbnailChangeMode));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateZoomPos));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateZoomWidth));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateZoomHeight));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateOptionsValues));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateOptionsType));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateLanguage));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateProductType));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateEANCode));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidatePackagingStatus));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidatePackagingQty));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateCostPrice));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateCategoriesName));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateMPN));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateStrikethroughPrices));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateCanonicalURLCustomizedContent));
            
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateUrlExternalLink));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateComment));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateHighlightType));

            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateState));
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValidateDateOfAvailability));
            #endregion

            // Added last and outside the General region. The generic argument binds the shared id
            // check to IProductEntity, so it fits the same delegate type as the local handlers.
            res.Add(new ValidateHandler<IProductEntity, ResultService>(ValnetiaEntityValidator.ValidateValnetiaId<IProductEntity>));

            return res;
        }

        /// <summary>
        /// Like most handlers below, passes the product and result unchanged to the
        /// InnerProductValidator method of the same name; that method decides what is appended and
        /// whether the status changes.
        /// </summary>
        private static void ValidateUrlExternalLink(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateUrlExternalLink(product, result);
        }

        private static void ValidateCanonicalURLCustomizedContent(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateCanonicalURLCustomizedContent(product, result);
        }

        private static void ValidateHighlightType(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateHighlightType(product, result);
        }

        private static void ValidateState(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateState(product, result);
        }
        private static void ValidateDateOfAvailability(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDateOfAvailability(product, result);
        }
        private static void ValidateLanguage(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateLanguage(product, result);
        }
        private static void ValidateCostPrice(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateCostPrice(product, result);
        }
        private static void ValidatePrices(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidatePrices(product, result);
        }
        private static void TestStrikethroughPrice(IProductEntity product, int index, IPriceVATModeEntity strikethroughPrice, IPriceVATModeEntity price, ResultService result)
        {
            InnerProductValidator.TestStrikethroughPrice(product, index, strikethroughPrice, price, result);
        }
        private static void ValidateStrikethroughPrices(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateStrikethroughPrices(product, result);
        }
        private static void ValidateSaleIfOutOfStockScenario(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateSaleIfOutOfStockScenario(product, result);
        }

        private static void ValidateDimensionsWeigth(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDimensionsWeigth(product, result);
        }

        /// <summary>
        /// Forwards to ValidateProductItemCode, the only forwarder here whose target name differs
        /// from its own.
        /// </summary>
        private static void ValidateProductCode(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductItemCode(product, result);
        }

        private static void ValidateEANCode(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateEANCode(product, result);
        }

        private static void ValidateMPN(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMPN(product, result);
        }

        private static void ValidateProductName(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductName(product, result);
        }

        /// <summary>
        /// Runs the same range check on each of the ten sale-unit fields, UnitsForSale and
        /// UnitsForSale1 through UnitsForSale9. Every call is independent, so a product with
        /// several bad fields gets one message per bad field.
        /// </summary>
        private static void ValidatePackagingQty(IProductEntity product, ResultService result)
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
            TestUnitsForSale(product, product.UnitsForSale9, result);
        }

        /// <summary>
        /// Treats null and 0.0 as unset and otherwise requires a value above zero and no more than
        /// 9999. For example, 9999 and 0.5 pass, while 10000 and -2 each append a message quoting
        /// the bounds 0 and 9999 and set the status to Failed.
        /// </summary>
        private static void TestUnitsForSale(IProductEntity product, double? UnitsForSale, ResultService result)
        {
            if (UnitsForSale != null)
            {
                // Zero is excluded here, so the "<= 0.0" test below can only catch negative
                // values.
                if (UnitsForSale != (double?)0.0)
                {
                    // The non-short-circuit | evaluates both comparisons. The value is known to be
                    // non-null at this point, so both lifted comparisons yield plain true or
                    // false.
                    if (UnitsForSale > 9999 | UnitsForSale <= (double?)0.0)
                    {
                        // The message is the product identity prefix followed by the formatted
                        // resource text, which receives the SKU, the offending value and the
                        // allowed bounds in that order.
                        result.AppendLine(InnerProductValidator.ProductIdentity(product)
                            + STRUtils.Format(SR.UnitsForSaleInvalid,
                            product.ItemSKU,
                            UnitsForSale,
                            0,
                            9999));
                        result.StatusCode = StatusCode.Failed;
                        // Ends only this call; the caller still checks the remaining sale-unit
                        // fields.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Skips a missing reorder quantity. A present value outside the Int32 range is reported,
        /// with int.MinValue and int.MaxValue passed as the bounds in the message.
        /// </summary>
        private static void ValidateProductQtyReorder(IProductEntity product, ResultService result)
        {
            if (product.QuantityReorder != null)
            {
                if (product.QuantityReorder.Value > int.MaxValue | product.QuantityReorder.Value < int.MinValue)
                {
                    result.AppendLine(InnerProductValidator.ProductIdentity(product)
                        + STRUtils.Format(
                        SR.ProductQtyInStockInvalid,
                        product.QuantityReorder,
                        int.MinValue,
                        int.MaxValue));
                    // The checks written in this class only ever assign Failed and never set the
                    // status back. A later passing check therefore does not undo an earlier
                    // failure recorded on the same result.
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        private static void ValidateSmallImgFileName(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateSmallImgFileName(product, result);
        }

        private static void ValidateBigImgFileName(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateBigImgFileName(product, result);
        }

        private static void ValidateDaysToShip(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDaysToShip(product, result);
        }

        private static void ValidateDiscountGridCode(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDiscountGridCode(product, result);
        }

        private static void ValidateBrand(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateBrand(product, result);
        }

        private static void ValidateMetaTitle(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaTitle(product, result);
        }

        private static void ValidateMetaDescription(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaDescription(product, result);
        }

        private static void ValidateMetaKeywords(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateMetaKeywords(product, result);
        }

        private static void ValidateImgagesListFileNameLength(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateImgagesListFileNameLength(product, result);
        }

        private static void ValidateImgHeight(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateImgHeight(product, result);
        }

        private static void ValidateImgWidth(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateImgWidth(product, result);
        }

        private static void ValidateThumbnailWidth(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateThumbnailWidth(product, result);
        }

        private static void ValidateThumbnailChangeMode(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateThumbnailChangeMode(product, result);
        }

        private static void ValidateZoomPos(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomPos(product, result);
        }

        private static void ValidateZoomWidth(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomWidth(product, result);
        }

        private static void ValidateZoomHeight(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateZoomHeight(product, result);
        }

        private static void ValidateOptionsValues(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsValues(product, result);
        }

        private static void ValidateOptionsType(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsType(product, result);
        }

        private static void ValidateProductType(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductType(product, result);
        }

        private static void ValidatePackagingStatus(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidatePackagingStatus(product, result);
        }

        private static void ValidateCategoriesName(IProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateCategoriesName(product, result);
        }

        #region Test Comment
        /// <summary>
        /// Forwards the product unchanged. Through this parameter type, only members declared on
        /// IProductBaseEntity are reachable.
        /// </summary>
        private static void ValidateComment(IProductBaseEntity product, ResultService result)
        {
            InnerProductValidator.ValidateComment(product, result);
        }
        #endregion Test Comment

        #region Test Descriptions
        private static void ValidateDescriptions(IProductBaseEntity product, ResultService result)
        {
            InnerProductValidator.ValidateDescriptions(product, result);
        }
        #endregion Test Descriptions

        /// <summary>
        /// Returns the single static handler list instead of building one per call or per instance.
        /// Any change to that list would therefore affect every validator at once.
        /// </summary>
        override protected EntityValidateHandlers<IProductEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }
    }
}
