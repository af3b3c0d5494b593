/*
 * Forwards the account identity properties request to a web method through
 * InnerURLServices.CallWebMethodService and returns the reply as the interface type the contract
 * declares. The class holds no state of its own.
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
    /// The attribute names IAccountIdentityServices, the same interface this class implements.
    /// </summary>
    [OxRegistryApplicationService(typeof(IAccountIdentityServices))]
	internal sealed class ProxyAccountIdentityServices: BaseProxyApplicationService, IAccountIdentityServices
    {
		//------------------------------------------------------------
		/// <summary>
		/// Get account properties
		/// </summary>
		/// <returns>success return account properties</returns>
		public  IDataResult< IAccountIdentityProperties> AccountPropertiesGet( Ox.Sys.OxSecurity.IWSIdentity identity)
		{
			// Only the identity is sent, with no request entity. The reply is read as
			// DataResultService<OxAccountIdentityProperties>, and CopyAndCast turns it into the
			// IDataResult<IAccountIdentityProperties> the method returns.
			return DataResultService<OxAccountIdentityProperties>.CopyAndCast< OxAccountIdentityProperties, IAccountIdentityProperties>(
			InnerURLServices.CallWebMethodService<DataResultService<OxAccountIdentityProperties> , IAccountIdentityProperties >(this, "AccountPropertiesGet", identity));
		}
	
    }
}
