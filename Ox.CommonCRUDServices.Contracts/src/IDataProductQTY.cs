/*
 * Carries the stock and reorder quantities of a product, each with a matching to-append value, and
 * extends no other interface.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductQTY
    public interface IDataProductQTY
    {
        #region Members
        /// <summary>
        /// These are doubles, so quantities can be fractional, and null keeps an unset value apart
        /// from zero.
        /// </summary>
        Nullable<double> QuantityInStock { get ; set; }
        Nullable<double> QtyInStockToAppend { get; set; }
        Nullable<double> QuantityReorder { get; set; }
        Nullable<double> QtyReorderToAppend { get; set; }
        #endregion Members
    }
    #endregion
}
