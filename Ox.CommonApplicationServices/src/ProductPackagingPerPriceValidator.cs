/*
 * Declares a validator for IProductPackagingPerPriceEntity. It holds a single static handler that
 * requires PriceIndex to lie between 1 and 10 inclusive, and reports any other value as an error
 * on the result.
 */
using System;
using Ox.Sys.OxServices;
namespace Ox.CommonApplicationServices
{
    [Serializable]
    internal sealed class ProductPackagingPerPriceValidator : AbstractServiceValidatorBase<Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity>
    {
        protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// Readonly and built once by init(). Every instance returns this same list.
        /// </summary>
        private static readonly Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity> handlers = init();

        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity> init()
        {
            Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity> entityValidateHandlers = new Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity>();
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity, Ox.Sys.OxServices.ResultService>(ValidateProductPackagingPerPrice));
            return entityValidateHandlers;
        }

        /// <summary>
        /// An index of 0 or 11 fails, while 1 and 10 pass. On failure, the result is set from an
        /// error that ResultServiceHelper.NewError builds from a message carrying the index and
        /// both bounds.
        /// </summary>
        private static void ValidateProductPackagingPerPrice(Ox.CommonApplicationServices.Contracts.IProductPackagingPerPriceEntity productPackagingPerPriceEntity, ResultService result)
        {
            if (productPackagingPerPriceEntity.PriceIndex < 1 || productPackagingPerPriceEntity.PriceIndex > 10)
            {
                result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.InvalidPriceIndex, productPackagingPerPriceEntity.PriceIndex, 1, 10)));
                return;
            }
        }
    }
}
