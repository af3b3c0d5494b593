/*
 * Declares a validator for IProductUserPricePerPackagingV2Entity with two static handlers, run in
 * the order they are added. The first applies the user identification rule of
 * ProductUserIdValidator through the IProductUserIdEntity cast. The second walks the V2 packaging
 * items. For each item it checks the SKU, requires a quantity from 1 to _QtyMax, and flags a
 * negative price. An empty item array is reported as a failure. Unlike
 * ProductPackagingV2Validator, this class has no price index check.
 */
using System;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
namespace Ox.CommonApplicationServices
{
	[Serializable]
    internal sealed class ProductUserPricePerPackagingV2Validator : AbstractServiceValidatorBase<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity>
    {
        private const int cst_PackagingItemNameLength = 30;
        /// <summary>
        /// Inclusive upper bound for an item quantity. A quantity of 99999 is accepted.
        /// </summary>
        private const int _QtyMax = 99999;
        protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        private static readonly Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity> handlers = init();

        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity> init()
        {
            Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity> entityValidateHandlers = new Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity>();
            // The user check is added before the packaging check.
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity, Ox.Sys.OxServices.ResultService>(ValidateProductUserPricePerPackaging));
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity, Ox.Sys.OxServices.ResultService>(ValidateProductPackaging));
            return entityValidateHandlers;
        }

        private static void ValidateProductUserPricePerPackaging(Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity ProductUserPricePerPackagingV2Entity, ResultService result)
        {
            // The condition has no outer parentheses around the OxId/Email part, but && binds
            // tighter than ||, so it reads as UserId == null || ((OxId missing or 0) && Email
            // blank). That makes it the same rule as in ProductUserIdValidator.
            if (((Ox.CommonApplicationServices.Contracts.IProductUserIdEntity)ProductUserPricePerPackagingV2Entity).UserId == null || (((Ox.CommonApplicationServices.Contracts.IProductUserIdEntity)ProductUserPricePerPackagingV2Entity).UserId.OxId.HasValue == false || ((Ox.CommonApplicationServices.Contracts.IProductUserIdEntity)ProductUserPricePerPackagingV2Entity).UserId.OxId.Value == 0) && IxdeNia.Sys.Utils.STRUtils.IsNullOrEmptyOrWhiteSpace(((Ox.CommonApplicationServices.Contracts.IProductUserIdEntity)ProductUserPricePerPackagingV2Entity).UserId.Email))
            {
                result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.CommonApplicationServices.Resources.SR.InvalidUserIdentification));
                return;
            }
        }

        /// <summary>
        /// An empty ProductPackagingItems array appends PackagingItemCompulsory and sets Failed.
        /// Otherwise each item is checked in turn.
        /// </summary>
        private static void ValidateProductPackaging(Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingV2Entity productPackaging, ResultService result)
        {
            if (productPackaging.ProductPackagingItems.Length > 0)
            {
                foreach (Ox.CommonApplicationServices.Contracts.IProductPackagingItemV2Entity ppie in productPackaging.ProductPackagingItems)
                {
                    // InnerProductValidator writes into the shared result. The IsError test right
                    // after it stops the walk at the first rejected SKU.
                    ValidatorClasses.InnerProductValidator.ValidateProductItemSKU(((IProductPackagingItemBaseEntity)ppie).ItemSKU, result);
                    if (result.IsError == true)
                    {
                        return;
                    }
                    // With the bounds 1 and 99999, a quantity of 0 or 100000 sets an error naming
                    // the item's SKU and the maximum. The next test then returns.
                    if (ppie.Quantity <= 0 || ppie.Quantity > _QtyMax)
                    {
                        result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ProductPackagingItemQty, ((IProductPackagingItemBaseEntity)ppie).ItemSKU, _QtyMax)));
                    }
                    if (result.IsError == true)
                    {
                        return;
                    }
                    // A null price is allowed. A negative price appends a message and sets Failed
                    // without returning, so later items are still examined.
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
