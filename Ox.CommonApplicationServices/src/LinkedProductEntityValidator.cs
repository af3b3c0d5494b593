/*
 * Validates a linked-product entity, which pairs a main Item with a LinkedItem, by running a fixed
 * list of static checks. Each check appends a message to the shared ResultService and sets
 * StatusCode to Failed, so several failures can pile up on one result. Most checks hand both items
 * to InnerProductValidator, while language, quantity and code presence are checked here. The list
 * is built once by init and returned from ValidateHandlers.
 */
namespace Ox.CommonApplicationServices
{
	#region Namespace
	#region Using

    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity.Helpers;
    using Ox.Sys.OxServices.Helpers;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonApplicationServices.Resources;
    using System;
    using IxdeNia.Sys.Utils;
    using System.IO;

    using Ox.CommonApplicationServices.ValidatorClasses;

	#endregion Using
	#endregion Namespace

	internal sealed class LinkedProductEntityValidator : AbstractServiceValidatorBase<ILinkedProductEntity>
	{
		#region Private Static Methods

		/// <summary>
		/// Handlers are registered in this order and return nothing, so every finding travels
		/// through the ResultService argument.
		/// </summary>
		static EntityValidateHandlers<ILinkedProductEntity> init()
		{
            EntityValidateHandlers<ILinkedProductEntity> handlers = new EntityValidateHandlers<ILinkedProductEntity>();

            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidateProductCode));
            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidateOptionsValues));
            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidateOptionsType));
            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidateLanguage));
            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidateProductType));
            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidateProductCodes));
            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidateQuantity));
            handlers.Add(new ValidateHandler<ILinkedProductEntity, ResultService>(ValidatePosition));

			return handlers;
        }

        private static void ValidateLanguage(ILinkedProductEntity product, ResultService result)
        {
            // Only the main item's language is looked up, and only when one is given.
            if (STRUtils.IsNullOrEmpty(product.Item.ProductLanguage) == false)
            {
                try
                {
                    CultureInfoHelper.GetValnetiaCultureInfo(product.Item.ProductLanguage);
                }
                catch (Exception e)
                {
                    // Any exception from the lookup counts as a bad language, and the inner
                    // exception's message is what gets reported.
                    result.AppendLine(e.InnerException.Message);
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        private static void ValidateQuantity(ILinkedProductEntity product, ResultService result)
        {
            // Accepts 1 through Int16.MaxValue (32767): 0 and 32768 fail, while 1 and 32767 pass.
            if ((product.Quantity < 1) || (product.Quantity > System.Int16.MaxValue))
            {
                result.AppendLine(STRUtils.Format(SR.LinkedItemQuantityInvalid, 0, System.Int16.MaxValue));
                result.StatusCode = StatusCode.Failed;
            }
        }

        private static void ValidatePosition(ILinkedProductEntity product, ResultService result)
        {
             // Position is checked against the linked item, not the main item.
             InnerProductValidator.ValidatePosition(product.LinkedItem, product.Position, result);
        }

        private static void ValidateProductCode(ILinkedProductEntity product, ResultService result)
        {
            // Both items are checked without an early return, so each can add its own message.
            InnerProductValidator.ValidateProductCode(product.Item, result);
            InnerProductValidator.ValidateProductCode(product.LinkedItem, result);
        }

        private static void ValidateProductCodes(ILinkedProductEntity product, ResultService result)
        {
            // An item is identified by a non-empty SKU or by an OxId that is set and non-zero: an
            // empty SKU with OxId 5 passes, but with OxId null or 0 it fails.
            if (STRUtils.IsNullOrEmpty(product.Item.ItemSKU) && !(product.Item.OxId.HasValue && product.Item.OxId != 0))
            {
                result.AppendLine(STRUtils.Format(SR.InvalidItemCode));
                result.StatusCode = StatusCode.Failed;
                // Returning here gives a single message and leaves the linked item unchecked.
                return;
            }

            if (STRUtils.IsNullOrEmpty(product.LinkedItem.ItemSKU) && !(product.LinkedItem.OxId.HasValue && product.LinkedItem.OxId != 0))
            {
                result.AppendLine(STRUtils.Format(SR.InvalidLinkedItemCode));
                result.StatusCode = StatusCode.Failed;
            }
        }

		static void ValidateOptionsValues(ILinkedProductEntity product, ResultService result)
		{
			InnerProductValidator.ValidateOptionsValues(product.Item, result);
			InnerProductValidator.ValidateOptionsValues(product.LinkedItem, result);
		}

        static void ValidateOptionsType(ILinkedProductEntity product, ResultService result)
        {
            InnerProductValidator.ValidateOptionsType(product.Item, result);
            InnerProductValidator.ValidateOptionsType(product.LinkedItem, result);
        }

		static void ValidateProductType(ILinkedProductEntity product, ResultService result)
		{
            InnerProductValidator.ValidateProductType(product.Item, result);
            InnerProductValidator.ValidateProductType(product.LinkedItem, result);
		}

        /// <summary>
        /// Tries the string as an absolute URI first; if that format is rejected, it treats the
        /// string as a file path resolved against the current working directory.
        /// </summary>
        internal static Uri CalculateUri(string path)
        {
            try
            {
                
                return new Uri(path);
            }
            catch (UriFormatException)
            {
                // GetFullPath turns a relative path into an absolute one, which the second Uri
                // constructor accepts as a file path.
                path = System.IO.Path.GetFullPath(path);
                return new Uri(path);
            }
        }

        #endregion Private Static Methods

		#region Protected Methods and Properties

        /// <summary>
        /// Built once on type initialisation and shared by every instance.
        /// </summary>
        static readonly EntityValidateHandlers<ILinkedProductEntity> handlers = init();

        protected override EntityValidateHandlers<ILinkedProductEntity> ValidateHandlers
		{
			get
			{
				return handlers;
			}
		}

		#endregion Protected Methods and Properties
	}
}
