/*
 * Validates a bundle entity by checking each of its bundled items in turn. The static handler list
 * is built once by init with a single handler, ValidateProductCode, and the ValidateHandlers
 * override hands that list to the base validator. For each item, the handler runs the shared
 * product checks first. It then requires either a nonzero OxId or a non-blank SKU, a quantity from
 * 1 to 999999, and a product id different from the bundle's own. All checks write into the one
 * ResultService, and the handler returns as soon as it reports an error, so later checks and later
 * items are skipped.
 */
using System;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.ValidatorClasses;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;

namespace Ox.CommonApplicationServices
{
	[System.Serializable]
	internal sealed class BundleValidator : AbstractServiceValidatorBase<IBundleEntity>
	{
		#region Members
		/// <summary>
		/// Inclusive upper bound for an item quantity, also inserted into the error message; 0 and
		/// 1000000 are both rejected, 999999 passes.
		/// </summary>
		private const int _QtyMax = 999999;
		/// <summary>
		/// Built once when the type is initialised and shared by every validator instance.
		/// </summary>
		private static readonly EntityValidateHandlers<IBundleEntity> handlers = init();
		#endregion

		#region init
		private static EntityValidateHandlers<IBundleEntity> init()
		{
			EntityValidateHandlers<IBundleEntity> handlers = new EntityValidateHandlers<IBundleEntity>();
			handlers.Add(ValidateProductCode);
			return handlers;
		}
		#endregion

		#region ValidateHandlers
		protected override EntityValidateHandlers<IBundleEntity> ValidateHandlers
		{
			get
			{
				return handlers;
			}
		}
		#endregion

		private static void ValidateProductCode(IBundleEntity bundle, ResultService result)
		{
			// Items are only walked when NoItemsFound reports false; otherwise the handler adds
			// nothing to the result.
			if (!bundle.NoItemsFound())
			{
				foreach (IBundledItemEntity bundleditem in bundle.BundledItems)
				{					
					InnerProductValidator.ValidateProductCode(bundleditem.ProductId, result);
					// Each step stops on the first recorded error, so only one failure per
					// validation is reported and the remaining checks and items are not examined.
					if (result.IsError)
						return;
					InnerProductValidator.ValidateOptionsType(bundleditem.ProductId, result);
					if (result.IsError)
						return;
					InnerProductValidator.ValidateOptionsValues(bundleditem.ProductId, result);
					if (result.IsError)
						return;
					InnerProductValidator.ValidateProductType(bundleditem.ProductId, result);
					if (result.IsError)
						return;
					// An item with a null or zero OxId must carry a SKU that is non-empty after
					// trimming; a SKU of "  " fails.
					if (bundleditem.ProductId.OxId == 0 || bundleditem.ProductId.OxId == null)
					{
						if (STRUtils.IsNullOrEmpty(STRUtils.Trim(bundleditem.ProductId.ItemSKU)))
						{
							result.SetResult(ResultServiceHelper.NewError(new string[] { SR.BundledItemIdentifier }));
						}
					}
					if (result.IsError)
						return;
					// The message names the item by SKU when OxId is null or 0, otherwise by OxId;
					// quantity 1000000 on OxId 42 formats with "42" and 999999.
					if (bundleditem.Quantity <= 0 || bundleditem.Quantity > _QtyMax)
						result.SetResult(ResultServiceHelper.NewError(new string[] { STRUtils.Format(SR.BundledItemQty, bundleditem.ProductId.OxId == null || bundleditem.ProductId.OxId == 0 ? bundleditem.ProductId.ItemSKU : bundleditem.ProductId.OxId.ToString(), _QtyMax) }));
					if (result.IsError)
						return;
					// A bundle may not list its own id as one of its items.
					if (bundle.OxId == bundleditem.ProductId.OxId)
						result.SetResult(ResultServiceHelper.NewError(new string[] { STRUtils.Format(SR.BundledItemSameID, bundleditem.ProductId.OxId.ToString(), bundle.OxId) }));
					if (result.IsError)
						return;
				}
			}
		}
	}
}
