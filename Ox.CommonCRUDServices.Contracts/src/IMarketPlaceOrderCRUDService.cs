using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts
{
    /// <summary>
    /// IMarketPlaceOrderCRUDService interface
    /// </summary>
    public interface IMarketPlaceOrderCRUDService
    {
        #region IMarketPlaceIdentity

        /// <summary>
        /// Gets a list of IMarketPlaceIdentities
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <returns>A list of IMarketPlaceIdentities</returns>
        IDataMarketPlaceIdentity[] GetIMarketPlaceIdentity(IWSIdentity identity);

        /// <summary>
        /// Gets a list of IMarketPlaceIdentities
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="id">Id of the IMarketPlaceIdentities</param>
        /// <returns>A list of IMarketPlaceIdentities</returns>
        IDataResult<IDataMarketPlaceIdentity> GetIMarketPlaceIdentityById(IWSIdentity identity, int id);

        #endregion

        #region MarketPlaceOrderHeader

        /// <summary>
        /// Creates a new IDataMarketplace, with "temporary" properties. These properties must be updated when the product is saved.
        /// </summary>
        /// <param name="identity">Current user identity</param>
        IDataMarketPlaceOrderHeader NewMarketPlaceOrderHeader(IWSIdentity identity);

        /// <summary>
        /// Gets the marketplace order header of an order
        /// </summary>
        /// <param name="dataOrder">The order</param>
        IDataResult<IDataMarketPlaceOrderHeader> GetDataMarketPlaceOrderHeaderByOrder(IDataOrder dataOrder);

        /// <summary>
        /// Saves the IDataMarketPlaceOrderHeader
        /// </summary>
        /// <param name="dataMarketPlaceOrderHeader">The IDataMarketPlaceOrderHeader</param>
        /// <returns>The integer result</returns>
        IDataResult<int> GetMarketPlaceOrderHeader(IDataMarketPlaceOrderHeader dataMarketPlaceOrderHeader);

        /// <summary>
        /// Checks whether the marketPlace is supported
        /// </summary>
        /// <param name="dataMarketPlaceOrderHeader">The order</param>
        /// <returns>True if supported, false otherwise</returns>
        bool IsSupported(IDataMarketPlaceOrderHeader dataMarketPlaceOrderHeader);

        #endregion
    }
}
