/*
 * Serves IModuleInfoServices through one proxy call that sends the caller's identity to the remote
 * ModulesGet method and returns the account modules in the reply.
 */
using Ox.Sys.MiroVan;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity.Services;
using Ox.ProxyApplicationServices;
using Ox.ProxyApplicationServices.Configuration;


namespace Ox.ProxyApplicationServices.Services
{
	#region Class
	#region ProxyModuleInfoServices
	// <summary>
	// <para>Description :</para>
	// <para>ProxyModuleInfoServices</para>
	// </summary>
	[OxRegistryApplicationService(typeof(IModuleInfoServices))]
	internal sealed class ProxyModuleInfoServices : BaseProxyApplicationService, IModuleInfoServices
	{

		#region Abstraction
		public IDataResult<IOxAccountModules> ModulesGet(IWSIdentity identity)
		{
			// Only identity is sent, with IAccountIdentityProperties as the argument type; the
			// reply arrives over the concrete OxAccountModules, and CopyAndCast recasts it as a
			// result over IOxAccountModules.
			return DataResultService<OxAccountModules>.CopyAndCast<OxAccountModules, IOxAccountModules>(
				InnerURLServices.CallWebMethodService<DataResultService<OxAccountModules>, IAccountIdentityProperties>(this, "ModulesGet", identity));
		}
		#endregion
    }
	#endregion	
	#endregion	
}
