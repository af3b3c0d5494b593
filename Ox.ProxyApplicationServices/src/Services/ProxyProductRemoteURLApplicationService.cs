/*
 * Proxies the product remote URL update to a web method through
 * InnerURLServices.CallWebMethodService, sending this proxy, the method name, the identity and an
 * IProductRemoteURLEntity. The class holds no state, and its single member returns the id result
 * with no conversion step.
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
using Ox.ProxyApplicationServices.Configuration;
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
    /// The class is sealed, and the attribute binds it to IProductRemoteURLApplicationService, the
    /// interface it implements.
    /// </summary>
    [OxRegistryApplicationService(typeof(IProductRemoteURLApplicationService))]
	internal sealed class ProxyProductRemoteURLApplicationService: BaseProxyApplicationService, IProductRemoteURLApplicationService
    {
		

		//------------------------------------------------------------
		public IDataResult<int> ProductRemoteURLUpdate(IWSIdentity identity, IProductRemoteURLEntity productRemoteURL)
		{
			// The id result is read as ValnetiaIdResult and returned directly as IDataResult<int>.
			// The string names the remote method and must match it exactly.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductRemoteURLEntity>(this, "ProductRemoteURLUpdate", identity, productRemoteURL);
		}		
    }    
}
