/*
 * Checks that a stock-quantity update list holds between 1 and 50 items. A single handler is
 * placed in a static list that every instance shares and returns through ValidateHandlers.
 */
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.ValidatorClasses
{
    /// <summary>
    /// The service validator for the stock quantity update list
    /// </summary>
    internal sealed class ProductQtyV2Validator : AbstractServiceValidatorBase<IUpdateItemStockListV2Entity>
    {
        /// <summary>
        /// The max number of records per package
        /// </summary>
        private const int MaxRecords = 50;

        /// <summary>
        /// Filled once per type by the static field initializer, so init has run before any
        /// instance can read ValidateHandlers.
        /// </summary>
        private static EntityValidateHandlers<IUpdateItemStockListV2Entity> handlers = init();

        #region Private Members

        private static EntityValidateHandlers<IUpdateItemStockListV2Entity> init()
        {
            EntityValidateHandlers<IUpdateItemStockListV2Entity> handlers =
                new EntityValidateHandlers<IUpdateItemStockListV2Entity>();
            handlers.Add(new ValidateHandler<IUpdateItemStockListV2Entity, ResultService>(ValidateProductQtyInStock));
            return handlers;
        }

#endregion

        #region Internal Static Members

        /// <summary>
        /// The upper bound is tested first, and each check returns after failing, so at most one
        /// message is added. For example, 51 items give ItemQtyToUpdateExceeded with 50 as its
        /// argument, 0 items give UpdateItemsEntityError, and 1 to 50 items add nothing.
        /// </summary>
        internal static void ValidateProductQtyInStock(IUpdateItemStockListV2Entity quantityProductList, ResultService result)
        {
            if (quantityProductList.Count > MaxRecords)
            {
                result.AppendLine(
                    STRUtils.Format(
                        Resources.SR.ItemQtyToUpdateExceeded, MaxRecords));
                result.StatusCode = StatusCode.Failed;
                return;
            }
            // We won't call this service if the input list is empty
            if (quantityProductList.Count <= 0)
            {
                result.AppendLine(Resources.SR.UpdateItemsEntityError);
                result.StatusCode = StatusCode.Failed;
                return;
            }
        }

        #endregion

        #region Base override members

        protected override EntityValidateHandlers<IUpdateItemStockListV2Entity> ValidateHandlers
        {
            get { return handlers; }
        }

        #endregion

 }
}
