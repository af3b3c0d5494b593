/*
 * Validates a product web-block entity with two handlers: a length check on both description
 * blocks and the shared ValnetiaEntityValidator.ValidateValnetiaId. Failures go into the
 * ResultService passed in, and StatusCode is set to Failed.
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

	#endregion Using
	#endregion Namespace

	internal sealed class ProductWebBlockValidator : AbstractServiceValidatorBase<IProductWebBlockEntity>
	{
		#region Private Static Methods
		/// <summary>
		/// Applies to each block on its own: a 100-character block passes, and 101 fails. It is
		/// declared public, so code outside this class can read it.
		/// </summary>
		public const int cst_WebBlockLength = 100;

		static EntityValidateHandlers<IProductWebBlockEntity> init()
		{
			EntityValidateHandlers<IProductWebBlockEntity> handlers = new EntityValidateHandlers<IProductWebBlockEntity>();
			handlers.Add(new ValidateHandler<IProductWebBlockEntity, ResultService>(ProductWebBlockValidator.ValidateWebBlock));
			handlers.Add(new ValidateHandler<IProductWebBlockEntity, ResultService>(ValnetiaEntityValidator.ValidateValnetiaId));
			return handlers;
		}


		static void ValidateWebBlock(IProductWebBlockEntity product, ResultService result)
		{
            // Null or empty blocks pass, and the two blocks are checked independently, so both can
            // fail and add two messages to the result.
            if (STRUtils.IsNullOrEmpty(product.DescriptionWebBlock) == false)
                if (product.DescriptionWebBlock.Length > cst_WebBlockLength)
                {
                    // The message carries the full offending text together with the limit.
                    result.AppendLine(STRUtils.Format(SR.WebBlockTooLong, product.DescriptionWebBlock, cst_WebBlockLength));
                    result.StatusCode = StatusCode.Failed;
                }

            if (STRUtils.IsNullOrEmpty(product.LongDescriptionWebBlock) == false)
                if (product.LongDescriptionWebBlock.Length > cst_WebBlockLength)
                {
                    result.AppendLine(STRUtils.Format(SR.WebBlockTooLong, product.LongDescriptionWebBlock, cst_WebBlockLength));
                    result.StatusCode = StatusCode.Failed;
                }

		}

		#endregion Private Static Methods

		#region Protected Methods and Properties
	    /// <summary>
	    /// Built once by init and shared by all instances.
	    /// </summary>
	    static readonly EntityValidateHandlers<IProductWebBlockEntity> handlers = init();

		protected override EntityValidateHandlers<IProductWebBlockEntity> ValidateHandlers
		{
			get
			{
				return handlers;
			}
		}

		#endregion Protected Methods and Properties
	}
}
