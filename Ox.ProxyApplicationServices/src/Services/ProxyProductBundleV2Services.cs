/*
 * Proxies the V2 bundle update and lookup to web methods via
 * InnerURLServices.CallWebMethodService, passing this proxy, the method name, the identity and one
 * entity. The update returns its int result as DataResultService<int> without conversion. The
 * lookup reads a DataResultService<ProductBundleV2Entity> and uses CopyAndCast to return it as
 * IDataResult<IProductBundleV2Entity>.
 */
using Ox.CommonApplicationServices;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Network;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSystem;
using Ox.Sys.OxServices;

namespace Ox.ProxyApplicationServices.Services 
{
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Entity.Services;
    using Ox.Sys.OxServices.Contracts;
    using IxdeNia.Sys.ITCFactoryServices.Interfaces;
    using IxdeNia.Sys.Network;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxSystem;
	using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// The class is not sealed, so it can be derived from. The attribute names
	/// IProductBundleV2ApplicationService, the interface implemented below.
	/// </summary>
	[OxRegistryApplicationService(typeof(IProductBundleV2ApplicationService))]
	internal class ProxyProductBundleV2Services : BaseProxyApplicationService, IProductBundleV2ApplicationService
    {
        #region IProductBundleV2ApplicationService Members

        public IDataResult<int> Product_UpdateBundledItems(IWSIdentity identity, IBundleV2Entity bundleItems)
        {
			// The result is read as DataResultService<int> rather than ValnetiaIdResult; both
			// serve as IDataResult<int> here. The method name string must match the remote side
			// exactly.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IBundleV2Entity>(this, "Product_UpdateBundledItems", identity, bundleItems);
        }


        /// <summary>
        /// Get the items bundled in a product
        /// </summary>
        public IDataResult<IProductBundleV2Entity> Product_GetBundledItems(IWSIdentity identity, IProductKeyEntity productKey)
        {
            // The product is chosen by an IProductKeyEntity. CopyAndCast turns the concrete
            // ProductBundleV2Entity result into the interface-typed result this method declares.
            return DataResultService<ProductBundleV2Entity>.CopyAndCast<ProductBundleV2Entity, IProductBundleV2Entity>(InnerURLServices.CallWebMethodService<DataResultService<ProductBundleV2Entity>, IProductKeyEntity>(this, "Product_GetBundledItems", identity, productKey));
        }

        #endregion
    }
}
