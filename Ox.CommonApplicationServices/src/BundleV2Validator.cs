/*
 * Validates a version-2 bundle through a static handler list that is built once, when the class
 * initializes. Its one handler walks every bundled item and runs the product checks, then an
 * identifier check, a quantity range check and a self-reference check. It stops at the first
 * error, so result carries a single message. A bundle that NoItemsFound reports as a lone empty
 * placeholder skips all checks.
 */
using System;

using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.ValidatorClasses;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    internal sealed class BundleV2Validator : AbstractServiceValidatorBase<IBundleV2Entity>
    {
        /// <summary>
        /// Upper bound for an item quantity: the allowed range is above zero, up to and including
        /// this value.
        /// </summary>
        private const double _QtyMax = 999999;

        private static readonly EntityValidateHandlers<IBundleV2Entity> handlers = init();

        static EntityValidateHandlers<IBundleV2Entity> init()
        {
            EntityValidateHandlers<IBundleV2Entity> handlers
                = new EntityValidateHandlers<IBundleV2Entity>();

            handlers.Add(new ValidateHandler<IBundleV2Entity, ResultService>(ValidateProductCode));

            return handlers;
        }

        private static void ValidateProductCode(IBundleV2Entity bundle, ResultService result)
        {
            if (!bundle.NoItemsFound())
            {
                foreach (var item in bundle.BundledItems)
                {
                    InnerProductValidator.ValidateProductCode(item.ProductId, result);
                    if (result.IsError)
                    {
                        return;
                    }
                    InnerProductValidator.ValidateOptionsType(item.ProductId, result);
                    if (result.IsError)
                    {
                        return;
                    }
                    InnerProductValidator.ValidateOptionsValues(item.ProductId, result);
                    if (result.IsError)
                    {
                        return;
                    }
                    InnerProductValidator.ValidateProductType(item.ProductId, result);
                    if (result.IsError)
                    {
                        return;
                    }
                    // An item needs an identifier: an OxId that is set and nonzero, or a SKU that
                    // is non-empty after trimming. An OxId of 0 counts as missing.
                    if ((!item.ProductId.OxId.HasValue || item.ProductId.OxId == 0) && STRUtils.Trim(item.ProductId.ItemSKU).IsNullOrEmpty())
                    {
                        result.SetResult(ResultServiceHelper.NewError(SR.BundledItemIdentifier));
                    }
                    if (result.IsError)
                    {
                        return;
                    }
                    // Example: a quantity of 0 or 1000000 fails, while 0.5 and 999999 pass. The
                    // message names the nonzero OxId when there is one, else the SKU, plus the
                    // limit.
                    if (item.Quantity <= 0 || item.Quantity > _QtyMax)
                    {
                        result.SetResult(ResultServiceHelper.NewError(SR.BundledItemQty.Format(item.ProductId.OxId.HasValue && item.ProductId.OxId != 0 ? item.ProductId.OxId.ToString() : item.ProductId.ItemSKU, _QtyMax)));
                    }
                    if (result.IsError)
                    {
                        return;
                    }
                    //Reférence produit identique à sa bundle
                    if (bundle.OxId == item.ProductId.OxId)
                    {
                        result.SetResult(ResultServiceHelper.NewError(SR.BundledItemSameID.Format(item.ProductId.OxId.ToString(), bundle.OxId)));
                    }
                    if (result.IsError)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The base class reads this to get the handlers, and every instance returns the same
        /// static list.
        /// </summary>
        protected override EntityValidateHandlers<IBundleV2Entity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
