/*
 * Proxies packaging changes to web methods. Each member hands this proxy, a method name string,
 * the identity and one packaging entity to InnerURLServices.CallWebMethodService, then returns its
 * DataResultService<int> reply as IDataResult<int>. There is no conversion step and no state
 * shared between members, so each call stands alone.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Network;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSystem;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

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
    /// The attribute names IProductPackagingApplicationService, the interface implemented here.
    /// </summary>
    [OxRegistryApplicationService(typeof(IProductPackagingApplicationService))]
	internal class ProxyProductPackagingService : BaseProxyApplicationService, IProductPackagingApplicationService
    {
        #region IProductPackagingApplicationService Members 

        public IDataResult<int> ProductDeletePackaging(IWSIdentity identity, IProductPackagingPerPriceEntity productPackagingPerPriceEntity)
        {
			// Deletion takes an IProductPackagingPerPriceEntity, and the second generic argument
			// must name that same entity type.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductPackagingPerPriceEntity>(this, "ProductDeletePackaging", identity, productPackagingPerPriceEntity);
        }

        public IDataResult<int> ProductDeleteUserPackagingPrices(IWSIdentity identity, IProductUserIdEntity productUserIdEntity)
        {
			// The call is sent with an IProductUserIdEntity, and the reply is the same int result
			// the other members return.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductUserIdEntity>(this, "ProductDeleteUserPackagingPrices", identity, productUserIdEntity);
        }

        public IDataResult<int> ProductUpdatePackaging(IWSIdentity identity, IProductPackagingEntity ProductPackagingItems)
        {
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductPackagingEntity>(this, "ProductUpdatePackaging", identity, ProductPackagingItems);
        }

		public IDataResult<int> ProductUpdateUserPricePerPackaging(IWSIdentity identity, IProductUserPricePerPackagingEntity productUserPackagingPriceEntity)
        {
			// This takes IProductUserPricePerPackagingEntity, the non-V2 type. The V2 packaging
			// proxy has its own entity type for a method of the same kind.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductUserPricePerPackagingEntity>(this, "ProductUpdateUserPricePerPackaging", identity, productUserPackagingPriceEntity);
        }

        public IDataResult<int> ProductUpdatePackagingOptions(IWSIdentity identity, IProductPackagingOptionsEntity productPackagingOptionsEntity)
        {
			// Packaging options travel as IProductPackagingOptionsEntity, and the int result is
			// again returned without conversion.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductPackagingOptionsEntity>(this, "ProductUpdatePackagingOptions", identity, productPackagingOptionsEntity);
        }
        #endregion
    }
}
