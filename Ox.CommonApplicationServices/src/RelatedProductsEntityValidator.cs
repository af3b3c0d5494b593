/*
 * Validates a related-product entity that pairs a main Item with a RelatedItem, following the same
 * pattern as the linked-product validator but without a quantity check. Each handler writes
 * failures into the shared ResultService and sets StatusCode to Failed, and most delegate to
 * InnerProductValidator for both items. The handler list is built once and exposed through
 * ValidateHandlers.
 */
namespace Ox.CommonApplicationServices
{
    #region Namespace
    #region Using

    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity.Helpers;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonApplicationServices.Resources;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Helpers;
    using Ox.CommonApplicationServices.ValidatorClasses;
    using System;
    #endregion Using
    #endregion Namespace

    internal sealed class RelatedProductsEntityValidator : AbstractServiceValidatorBase<IRelatedProductEntity>
    {
        #region Private Methods

        /// <summary>
        /// Seven checks are registered in this order, with the position check last.
        /// </summary>
        static EntityValidateHandlers<IRelatedProductEntity> init()
        {
            EntityValidateHandlers<IRelatedProductEntity> handlers = new EntityValidateHandlers<IRelatedProductEntity>();
            handlers.Add(new ValidateHandler<IRelatedProductEntity, ResultService>(ValidateProductCode));
            handlers.Add(new ValidateHandler<IRelatedProductEntity, ResultService>(ValidateOptionsValues));
            handlers.Add(new ValidateHandler<IRelatedProductEntity, ResultService>(ValidateOptionsType));
            handlers.Add(new ValidateHandler<IRelatedProductEntity, ResultService>(ValidateLanguage));
            handlers.Add(new ValidateHandler<IRelatedProductEntity, ResultService>(ValidateProductType));
            handlers.Add(new ValidateHandler<IRelatedProductEntity, ResultService>(ValidateProductCodes));
            handlers.Add(new ValidateHandler<IRelatedProductEntity, ResultService>(ValidatePosition));

            return handlers;
        }

        private static void ValidateLanguage(IRelatedProductEntity product, ResultService result)
        {
            // Only the main item's language is looked up, and only when it is present.
            if (STRUtils.IsNullOrEmpty(product.Item.ProductLanguage) == false)
            {
                try
                {
                    CultureInfoHelper.GetValnetiaCultureInfo(product.Item.ProductLanguage);
                }
                catch (Exception e)
                {
                    // Any failure of the culture lookup is reported using the message of its inner
                    // exception.
                    result.AppendLine(e.InnerException.Message);
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        private static void ValidateProductCode(IRelatedProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductCode(product.Item, result);
            // There is no early return, so bad codes on both items produce two messages.
            InnerProductValidator.ValidateProductCode(product.RelatedItem, result);
        }

        private static void ValidatePosition(IRelatedProductEntity product, ResultService result)
        {
            // Position is optional here: when it has no value the check is skipped entirely, and
            // when set it is checked against the related item.
            if (product.Position.HasValue)
            {
                InnerProductValidator.ValidatePosition(product.RelatedItem, product.Position.Value, result);
            }
        }

        private static void ValidateProductCodes(IRelatedProductEntity product, ResultService result)
        {
            // Each item needs a non-empty SKU or an OxId that is set and non-zero: an empty SKU
            // with OxId 0 fails, but with OxId 7 it passes.
            if (STRUtils.IsNullOrEmpty(product.Item.ItemSKU) && !(product.Item.OxId.HasValue && product.Item.OxId != 0))
            {
                result.AppendLine(STRUtils.Format(SR.InvalidItemCode));
                result.StatusCode = StatusCode.Failed;
                // Returning here means a failed main item hides any problem with the related
                // item's code.
                return;
            }

            if (STRUtils.IsNullOrEmpty(product.RelatedItem.ItemSKU) && !(product.RelatedItem.OxId.HasValue && product.RelatedItem.OxId != 0))
            {
                result.AppendLine(STRUtils.Format(SR.InvalidRelatedItemCode));
                result.StatusCode = StatusCode.Failed;
            }
        }

        static void ValidateOptionsValues(IRelatedProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsValues(product.Item, result);
            InnerProductValidator.ValidateOptionsValues(product.RelatedItem, result);
        }

        static void ValidateOptionsType(IRelatedProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsType(product.Item, result);
            InnerProductValidator.ValidateOptionsType(product.RelatedItem, result);
        }

        static void ValidateProductType(IRelatedProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateProductType(product.Item, result);
            InnerProductValidator.ValidateProductType(product.RelatedItem, result);
        }

        #endregion Private Methods

        #region Protected Methods and Properties

        /// <summary>
        /// Built once on type initialisation and shared by all instances.
        /// </summary>
        static readonly EntityValidateHandlers<IRelatedProductEntity> handlers = init();

        protected override EntityValidateHandlers<IRelatedProductEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        #endregion Protected Methods and Properties
    }
}
