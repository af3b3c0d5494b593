/*
 * Validates product option layout entities by supplying the base validator with a handler set that
 * checks the layout type range and the Valnetia id, registered in that order. The set is built
 * once in a static initializer and shared by every instance.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Attention new rule :<br/>
	/// Don't return false but set IsError to true
	/// </summary>
    internal sealed class ProductOptionLayoutEntityValidator : AbstractServiceValidatorBase<IProductOptionLayoutEntity>
    {
		private static readonly EntityValidateHandlers<IProductOptionLayoutEntity> handlers = init();

		private const int cst_ImageWidthValue = 999;
		private const int cst_NumberOfColumnsValue = 99;

        private static EntityValidateHandlers<IProductOptionLayoutEntity> init()
        {
			var local = new EntityValidateHandlers<IProductOptionLayoutEntity>();

			local.Add(ValidateLayoutType);
			local.Add(ValnetiaEntityValidator.ValidateValnetiaId<IProductOptionLayoutEntity>);

            return local;
        }

		/// <summary>
		/// Appends a message carrying the allowed bounds and sets the status to Failed when the
		/// layout type is absent or outside 0 to 2 inclusive. For example, null or 3 fails, while
		/// 0, 1 and 2 pass.
		/// </summary>
		private static void ValidateLayoutType(IProductOptionLayoutEntity productOptionLayoutEntity, ResultService result)
		{
			if (!productOptionLayoutEntity.LayoutType.HasValue || productOptionLayoutEntity.LayoutType.Value < 0 || productOptionLayoutEntity.LayoutType.Value > 2)
			{
				result.AppendLine(STRUtils.Format(SR.ProductOptionLayoutTypeNotValid, 0, 2));
				result.StatusCode = StatusCode.Failed;
			}
		}
		
        /// <summary>
        /// The base class reads the shared handler set through this override.
        /// </summary>
        protected override EntityValidateHandlers<IProductOptionLayoutEntity> ValidateHandlers
        {
			get { return handlers; }
        }
    }
}
