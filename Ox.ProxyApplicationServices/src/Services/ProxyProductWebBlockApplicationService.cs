using System;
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
	#region ProxyProductWebBlockApplicationService
	// <summary>
	// <para>Description :</para>
	// <para>ProxyProductWebBlockApplicationService</para>
	// </summary>
	[OxRegistryApplicationService(typeof(IProductWebBlockApplicationService))]
	internal sealed class ProxyProductWebBlockApplicationService : BaseProxyApplicationService, IProductWebBlockApplicationService
	{


		#region Abstraction
		/// <summary>
		/// Sends the block entity to the remote "ProductWebBlockUpdate" method and returns its
		/// Int32 result.
		/// </summary>
		public IDataResult<Int32> ProductWebBlockUpdate(IWSIdentity identity, IProductWebBlockEntity ProductWebBlock)
		{
			// ValnetiaIdResult is the reply type read back here; it is returned directly, with no
			// CopyAndCast, because it already serves as the IDataResult<Int32> the contract
			// expects.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductWebBlockEntity>(this, "ProductWebBlockUpdate", identity, ProductWebBlock);
		}
		#endregion

	}
	#endregion	
	#endregion	
}
