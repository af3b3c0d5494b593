/*
 * Proxies the first bundle contract to web methods. It mirrors the V2 bundle proxy but uses
 * IBundleEntity, ProductBundleEntity and method names without underscores. Each member forwards
 * this proxy, a name string, the identity and one entity through
 * InnerURLServices.CallWebMethodService.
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
	/// The attribute names IProductBundleApplicationService, the interface this class implements.
	/// </summary>
	[OxRegistryApplicationService(typeof(IProductBundleApplicationService))]
	internal class ProxyProductBundlesService : BaseProxyApplicationService, IProductBundleApplicationService
    {
        #region IProductBundleApplicationService Members

        public IDataResult<int> ProductUpdateBundledItems(IWSIdentity identity, IBundleEntity bundleItems)
        {
			// The int result is read as DataResultService<int> and returned as it is. The string
			// must name the remote method, here without the underscore the V2 proxy uses.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IBundleEntity>(this, "ProductUpdateBundledItems", identity, bundleItems);
        }


        /// <summary>
        /// Get the items bundled in a product
        /// </summary>
        public IDataResult<IProductBundleEntity> ProductGetBundledItems(IWSIdentity identity, IProductKeyEntity productKey)
        {
            // CopyAndCast turns the DataResultService<ProductBundleEntity> reply into
            // IDataResult<IProductBundleEntity>.
            return DataResultService<ProductBundleEntity>.CopyAndCast<ProductBundleEntity, IProductBundleEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductBundleEntity>, IProductKeyEntity>(this, "ProductGetBundledItems", identity, productKey));
        }

        #endregion
    }
}
