/*
 * Validates a stock-update list through the base class's handler list. One static handler accepts
 * lists of 1 to 50 entries; for any other count it appends a localized message and marks the
 * result Failed.
 */
using System;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices.ValidatorClasses
{
    internal sealed class ProductQtyValidator : AbstractServiceValidatorBase<IUpdateItemStockListEntity>
    {
        private const Int32 MaxRecords = 50;
        /// <summary>
        /// Built once per type by init, so every instance returns the same handler list from
        /// ValidateHandlers.
        /// </summary>
        static EntityValidateHandlers<IUpdateItemStockListEntity> handlers = init();

        private static EntityValidateHandlers<IUpdateItemStockListEntity> init()
        {
            EntityValidateHandlers<IUpdateItemStockListEntity> returnVal = new EntityValidateHandlers<IUpdateItemStockListEntity>();
            returnVal.Add(new ValidateHandler<IUpdateItemStockListEntity, ResultService>(ValidateProductQtyInStock));
            return returnVal;
        }

        internal static void ValidateProductQtyInStock(IUpdateItemStockListEntity quantityProductList,
                                                       ResultService result)
        {
            // Example: 51 entries fail with the exceeded message naming 50, 0 entries fail with
            // the entity error, and 50 pass with the result untouched. Each branch returns, so one
            // message at most is appended.
            if (quantityProductList.Count > MaxRecords)
            {
                result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ItemQtyToUpdateExceeded, MaxRecords));
                result.StatusCode = StatusCode.Failed;
                return;
            }
            else if (quantityProductList.Count <= 0)
            {
                result.AppendLine(Ox.CommonApplicationServices.Resources.SR.UpdateItemsEntityError);
                result.StatusCode = StatusCode.Failed;
                return;
            }
        }

        protected override EntityValidateHandlers<IUpdateItemStockListEntity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
