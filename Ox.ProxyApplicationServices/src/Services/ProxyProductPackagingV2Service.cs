/*
 * Proxies the V2 packaging updates to web methods through InnerURLServices.CallWebMethodService,
 * passing this proxy, a method name, the identity and a V2 entity. The DataResultService<int>
 * reply is returned as IDataResult<int> with no conversion.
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
	/// The attribute names IProductPackagingV2ApplicationService, the interface this class
	/// implements.
	/// </summary>
	[OxRegistryApplicationService(typeof(IProductPackagingV2ApplicationService))]
	internal class ProxyProductPackagingV2Service : BaseProxyApplicationService, IProductPackagingV2ApplicationService
    {
        #region IProductPackagingV2ApplicationService Members

        public IDataResult<int> Product_UpdatePackaging(IWSIdentity identity, IProductPackagingV2Entity ProductPackagingItems)
        {
			// The name string carries an underscore, unlike the non-V2 ProductUpdatePackaging, and
			// must match the remote method exactly.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductPackagingV2Entity>(this, "Product_UpdatePackaging", identity, ProductPackagingItems);
        }

		public IDataResult<int> Product_UpdateUserPricePerPackaging(IWSIdentity identity, IProductUserPricePerPackagingV2Entity productUserPackagingPriceEntity)
        {
			// This forwards an IProductUserPricePerPackagingV2Entity, and the generic argument
			// names that V2 entity type.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductUserPricePerPackagingV2Entity>(this, "Product_UpdateUserPricePerPackaging", identity, productUserPackagingPriceEntity);
        }
        #endregion
    }
}
