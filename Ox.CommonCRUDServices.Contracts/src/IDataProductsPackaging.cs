/*
 * Describes a packaging variant of a product: SKU, name, quantity per pack, an optional price and
 * the price index that price applies to.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductsPackaging
    public interface IDataProductsPackaging : IValnetiaData
    {
        #region Members
        string ItemSKU { get; set; }
        String Name { get; set; }
        int PackagingQty { get; set; }
        Nullable<double> Price { get; set; }
        /// <summary>
        /// This is a byte, so only 0 to 255 fit. Copying an int such as
        /// IDataProductPrices.PriceIndex into it needs a narrowing cast.
        /// </summary>
        byte PriceIdx { get; set; }
        int ProductID { get; set; }

        #endregion Members
    }
    #endregion
}
