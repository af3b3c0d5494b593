/*
 * Validates a product packaging entity through one handler, held in a static handler set that the
 * base validator reads from ValidateHandlers. The handler checks the price index first, then each
 * packaging item's SKU, quantity and price, and it fails when there are no items at all.
 */
namespace Ox.CommonApplicationServices
{
	#region Usingg directives

	using System;
	using Ox.Sys.OxServices.Helpers;
	using IxdeNia.Sys.Utils;
	using Ox.Sys.OxServices;
	using Ox.CommonApplicationServices.Contracts;
	using Ox.CommonApplicationServices.ValidatorClasses;
    using Ox.CommonApplicationServices.Resources;
    #endregion

    /// <include path='Docs/Services/ProductPackaging/ProductPackagingValidator.xml' file='ProductPackagingValidator/ClassDesc/*'/>
	[Serializable]
	public sealed class ProductPackagingValidator
		: AbstractServiceValidatorBase<IProductPackagingEntity>
	{

		/// <include path='Docs/Services/ProductPackaging/ProductPackagingValidator.xml' file='ProductPackagingValidator/_QtyMax/*'/>
		public const double _QtyMax = 99999;

		private const int cst_PackagingItemNameLength = 30;

		/// <summary>
		/// Built once when the type initializes, then shared by every validator instance through
		/// ValidateHandlers.
		/// </summary>
		private static readonly EntityValidateHandlers<IProductPackagingEntity> handlers = init();

		private static EntityValidateHandlers<IProductPackagingEntity> init()
		{
			EntityValidateHandlers<IProductPackagingEntity> aEntityValidateHandlersHandlers
					= new EntityValidateHandlers<IProductPackagingEntity>();

			aEntityValidateHandlersHandlers.Add(new ValidateHandler<IProductPackagingEntity, ResultService>(ValidateProductPackaging));
			return aEntityValidateHandlersHandlers;
		}

		private static void ValidateProductPackaging(IProductPackagingEntity productPackaging, ResultService result)
		{
			// PriceIndex must lie in 1 to 10 inclusive. A value of 0 or 11 sets an error that
			// quotes the value and both bounds, then returns before any item is checked.
			if (productPackaging.PriceIndex < 1 || productPackaging.PriceIndex > 10)
			{
				result.SetResult(
					ResultServiceHelper.NewError(
						STRUtils.Format(Resources.SR.InvalidPriceIndex, productPackaging.PriceIndex, 1, 10)
					)
				);
				return;
			}
			if (productPackaging.ProductPackagingItems.Length > 0)
			{
				foreach (IProductPackagingItemEntity item in productPackaging.ProductPackagingItems)
				{
					// The SKU check writes into the same result, so the IsError test right after
					// it stops the loop at the first bad SKU.
					InnerProductValidator.ValidateProductItemSKU(item.ItemSKU, result);
					if (result.IsError) return;

					// With _QtyMax at 99999, quantities from 1 to 99999 pass. A quantity of 0, a
					// negative value or 100000 sets the error for that item.
					if (item.Quantity <= 0 || item.Quantity > _QtyMax)
					{
						result.SetResult(
							ResultServiceHelper.NewError(
								STRUtils.Format(Resources.SR.ProductPackagingItemQty, item.ItemSKU, _QtyMax)
							)
						);
					}
					if (result.IsError) return;

					if (item.Price.HasValue)
					{
						if (item.Price.Value < 0)
						{

							// A negative price appends a message and sets Failed instead of
							// replacing the result, and the code does not return at this point.
							result.AppendLine(STRUtils.Format(Resources.SR.PriceInvalid, 1, item.Price.Value));
							result.StatusCode = StatusCode.Failed;
						}
					}
				}
			}
			else
			{
				// An empty item array is rejected, because at least one packaging item is
				// required.
				result.AppendLine(STRUtils.Format(Resources.SR.PackagingItemCompulsory));
				result.StatusCode = StatusCode.Failed;
				return;
			}
		}

		/// <summary>
		/// Gets the validate handlers.
		/// </summary>
		/// <value>The validate handlers.</value>
		protected override EntityValidateHandlers<IProductPackagingEntity> ValidateHandlers
		{
			get { return handlers; }
		}
	}
}
