/*
 * Implements the shipping type service as a proxy, forwarding each call through
 * InnerURLServices.CallWebMethodService with itself, the remote operation name as a string, the
 * sender identity and the argument entity. Reads receive a concrete DataResultService of the
 * entity type and convert it to the interface-typed result with CopyAndCast. Writes return the
 * ValnetiaIdResult directly, since it already serves as IDataResult<int>.
 */
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxServices.Data;

namespace Ox.ProxyApplicationServices.Services
{
    /// <summary>
    /// The attribute ties this class to IShippingTypeApplicationService, so callers work only
    /// through that interface.
    /// </summary>
    [OxRegistryApplicationService(typeof(IShippingTypeApplicationService))]
    internal sealed class ProxyShippingTypeApplicationService : BaseProxyApplicationService, IShippingTypeApplicationService
    {
        /// <summary>
        /// Get a shippingType
        /// </summary>
        /// <param name="identity">Sender identity</param>
        /// <param name="shippingTypeIdEntity">Entity containing id to get</param>
        /// <returns>Result shipping type entity</returns>
        public IDataResult<IShippingTypeEntity> ShippingTypeGet(IWSIdentity identity, IShippingTypeIdEntity shippingTypeIdEntity)
        {
            // The response is typed as the concrete ShippingTypeEntity result; CopyAndCast then
            // turns it into a result typed by IShippingTypeEntity, which is what the interface
            // requires.
            return DataResultService<ShippingTypeEntity>.CopyAndCast<ShippingTypeEntity, IShippingTypeEntity>(InnerURLServices.CallWebMethodService<DataResultService<ShippingTypeEntity>, IShippingTypeIdEntity>(this, "ShippingTypeGet", identity, shippingTypeIdEntity));
        }

        /// <summary>
        /// Get all shippingTypes
        /// </summary>
        /// <param name="identity">Sender identity</param>
        /// <returns>Result shipping types union type entity</returns>
        public IDataResult<IShippingTypeListEntity> ShippingTypeGetList(IWSIdentity identity)
        {
            // Only the identity is sent, so null fills the argument slot; the second generic
            // argument still has to name a type.
            return DataResultService<ShippingTypeListEntity>.CopyAndCast<ShippingTypeListEntity, IShippingTypeListEntity>(InnerURLServices.CallWebMethodService<DataResultService<ShippingTypeListEntity>, IShippingTypeListEntity>(this, "ShippingTypeGetList", identity, null));
        }

        /// <summary>
        /// Add a shippingType
        /// </summary>
        public IDataResult<int> ShippingTypeAdd(IWSIdentity identity, IShippingTypeEntity shippingTypeEntity)
        {
            // The id comes back in a ValnetiaIdResult, which is returned as is.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IShippingTypeEntity>(this, "ShippingTypeAdd", identity, shippingTypeEntity);
        }

        /// <summary>
        /// Update a shippingType
        /// </summary>
        public IDataResult<int> ShippingTypeUpdate(IWSIdentity identity, IShippingTypeEntity shippingTypeEntity)
        {
            // The operation name is a literal string, so renaming this method does not change
            // which remote operation is called.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IShippingTypeEntity>(this, "ShippingTypeUpdate", identity, shippingTypeEntity);
        }

        /// <summary>
        /// Import a shippingType
        /// </summary>
        public IDataResult<int> ShippingTypeImport(IWSIdentity identity, IShippingTypeEntity shippingTypeEntity)
        {
            // Import has its own remote operation name, separate from Add and Update.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IShippingTypeEntity>(this, "ShippingTypeImport", identity, shippingTypeEntity);
        }

        /// <summary>
        /// Delete a shippingType
        /// </summary>
        public IDataResult<int> ShippingTypeDelete(IWSIdentity identity, IShippingTypeIdEntity shippingTypeIdEntity)
        {
            // Delete sends only the id entity, not a full shipping type.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IShippingTypeIdEntity>(this, "ShippingTypeDelete", identity, shippingTypeIdEntity);
        }
    }
}
