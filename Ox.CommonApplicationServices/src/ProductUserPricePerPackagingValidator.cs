/*
 * Declares a validator for IProductUserPricePerPackagingEntity. Its items are
 * IProductPackagingItemEntity rather than the V2 item type. Two static handlers run in the order
 * they are added. The first requires a user identification: a non-null UserId with either a
 * non-zero OxId or a non-blank Email. The second requires at least one packaging item, and for
 * each item checks the SKU, a quantity from 1 to _QtyMax, and a non-negative price. SKU and
 * quantity failures end the handler, while a negative price is recorded and the loop continues.
 */
using System;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
namespace Ox.CommonApplicationServices
{
	[Serializable]
    internal sealed class ProductUserPricePerPackagingValidator : AbstractServiceValidatorBase<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity>
    {
        private const int cst_PackagingItemNameLength = 30;
        /// <summary>
        /// Inclusive upper bound on item quantity. A value of 100000 is rejected.
        /// </summary>
        private const int _QtyMax = 99999;
        protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        private static readonly Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity> handlers = init();

        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity> init()
        {
            Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity> entityValidateHandlers = new Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity>();
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity, Ox.Sys.OxServices.ResultService>(ValidateProductUserPricePerPackaging));
            // The packaging handler is added after the user identification handler.
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity, Ox.Sys.OxServices.ResultService>(ValidateProductPackaging));
            return entityValidateHandlers;
        }

        private static void ValidateProductUserPricePerPackaging(Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity ProductUserPricePerPackagingEntity, ResultService result)
        {
            // Fully parenthesized form of the user rule. For example, UserId with OxId 0 and Email
            // null fails, and OxId 7 with Email null passes.
            if (((IProductUserIdEntity)ProductUserPricePerPackagingEntity).UserId == null || ((((IProductUserIdEntity)ProductUserPricePerPackagingEntity).UserId.OxId.HasValue == false || ((IProductUserIdEntity)ProductUserPricePerPackagingEntity).UserId.OxId.Value == 0) && IxdeNia.Sys.Utils.STRUtils.IsNullOrEmptyOrWhiteSpace(((IProductUserIdEntity)ProductUserPricePerPackagingEntity).UserId.Email)))
            {
                result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.CommonApplicationServices.Resources.SR.InvalidUserIdentification));
                return;
            }
        }

        /// <summary>
        /// A zero-length item array goes straight to the else branch, which appends
        /// PackagingItemCompulsory and sets StatusCode to Failed.
        /// </summary>
        private static void ValidateProductPackaging(Ox.CommonApplicationServices.Contracts.IProductUserPricePerPackagingEntity productPackaging, ResultService result)
        {
            if (productPackaging.ProductPackagingItems.Length > 0)
            {
                foreach (Ox.CommonApplicationServices.Contracts.IProductPackagingItemEntity ppie in productPackaging.ProductPackagingItems)
                {
                    // The SKU check shares this result object. Reading IsError afterwards stops
                    // the walk at the first SKU it rejects.
                    ValidatorClasses.InnerProductValidator.ValidateProductItemSKU(((IProductPackagingItemBaseEntity)ppie).ItemSKU, result);
                    if (result.IsError == true)
                    {
                        return;
                    }
                    // Quantities outside 1..99999 set an error carrying the item's SKU and the
                    // maximum, and the following IsError test returns on it.
                    if (ppie.Quantity <= 0 || ppie.Quantity > _QtyMax)
                    {
                        result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ProductPackagingItemQty, ((IProductPackagingItemBaseEntity)ppie).ItemSKU, _QtyMax)));
                    }
                    if (result.IsError == true)
                    {
                        return;
                    }
                    // A null price is allowed. On a nullable value, the lifted < comparison is
                    // true only for a negative value, so a price of -1 appends a message and sets
                    // Failed. The loop then continues with the next item.
                    if (((IProductPackagingItemBaseEntity)ppie).Price.HasValue)
                    {
                        if (((IProductPackagingItemBaseEntity)ppie).Price < 0)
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
