/*
 * Declares a public validator for IProductPackagingV2Entity that runs one handler. The handler
 * first requires a PriceIndex from 1 to 10, then walks every packaging item. For each item it
 * checks the SKU through InnerProductValidator, requires a quantity from 1 to _QtyMax, and flags a
 * negative price. An empty item array is reported as a failure. SKU, quantity and price-index
 * failures stop the handler early, while a negative price is recorded and the walk goes on.
 */
using System;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
namespace Ox.CommonApplicationServices
{
	[Serializable]
    public sealed class ProductPackagingV2Validator : AbstractServiceValidatorBase<Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity>
    {
        private const int cst_PackagingItemNameLength = 30;
        /// <summary>
        /// Inclusive upper bound for an item quantity: 99999 passes and 100000 fails.
        /// </summary>
        public const int _QtyMax = 99999;

        protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        private static readonly Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity> handlers = init();

        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity> init()
        {
            Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity> entityValidateHandlers = new Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity>();
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity, Ox.Sys.OxServices.ResultService>(ValidateProductPackaging));
            return entityValidateHandlers;
        }

        /// <summary>
        /// The price index is checked first, and a bad index returns before any item is looked at.
        /// </summary>
        private static void ValidateProductPackaging(Ox.CommonApplicationServices.Contracts.IProductPackagingV2Entity productPackaging, ResultService result)
        {
            if (((IProductPackagingPerPriceEntity)productPackaging).PriceIndex < 1 || ((IProductPackagingPerPriceEntity)productPackaging).PriceIndex > 10)
            {
                result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.InvalidPriceIndex, ((IProductPackagingPerPriceEntity)productPackaging).PriceIndex, 1, 10)));
                return;
            }

            // A packaging with zero items skips the loop and takes the else branch, which appends
            // the PackagingItemCompulsory message and sets StatusCode to Failed.
            if (productPackaging.ProductPackagingItems.Length > 0)
            {
                foreach (Ox.CommonApplicationServices.Contracts.IProductPackagingItemV2Entity ppie in productPackaging.ProductPackagingItems)
                {
                    // The SKU check writes into the same result. IsError is then read to stop at
                    // the first item whose SKU it rejects.
                    ValidatorClasses.InnerProductValidator.ValidateProductItemSKU(((IProductPackagingItemBaseEntity)ppie).ItemSKU, result);
                    if (result.IsError == true)
                    {
                        return;
                    }
                    // A quantity of 0, a negative quantity, or one above 99999 sets an error
                    // naming the item's SKU and the maximum. The next test returns on it.
                    if (ppie.Quantity <= 0 || ppie.Quantity > _QtyMax)
                    {
                        result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ProductPackagingItemQty, ((IProductPackagingItemBaseEntity)ppie).ItemSKU, _QtyMax)));
                    }
                    if (result.IsError == true)
                    {
                        return;
                    }
                    // A missing price is allowed. A negative one appends a message and sets Failed
                    // but does not return, so the remaining items are still checked and can add
                    // further messages.
                    if (((IProductPackagingItemBaseEntity)ppie).Price.HasValue)
                    {
                        if (((IProductPackagingItemBaseEntity)ppie).Price.Value < 0)
                        {
                            result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.PriceInvalid, 1, ((IProductPackagingItemBaseEntity)ppie).Price.Value));
                            result.StatusCode = StatusCode.Failed;
                        }
                    }
                }
            }
            else
            {
                result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.PackagingItemCompulsory));
                result.StatusCode = StatusCode.Failed;
            }
        }
    }
}
