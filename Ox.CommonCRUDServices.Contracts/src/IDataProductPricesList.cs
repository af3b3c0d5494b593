/*
 * Groups the prices of one product as a read-only array, with removal by price object or by int
 * and non-generic enumeration.
 */
#region Namespace Directives

using System.Collections;
using System.Collections.Generic;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataProductPricesList

    public interface IDataProductPricesList : IInfosData, IDataIdentifProduct, IEnumerable
    {
        #region Members
        /// <summary>
        /// There is no setter, so RemovePrice is the only way this interface offers to change the
        /// set of prices.
        /// </summary>
        IDataProductPrices[] Prices { get; }
        void RemovePrice(IDataProductPrices price);
        /// <summary>
        /// The interface does not say what the int identifies.
        /// </summary>
        void RemovePrice(int id);
        #endregion Members
    }
    #endregion
}
