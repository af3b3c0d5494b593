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
	#region ProxyProductAttributesApplicationService
	// <summary>
	// <para>Description :</para>
	// <para>ProxyProductAttributesApplicationService</para>
	// </summary>
	[OxRegistryApplicationService(typeof(IProductAttributesApplicationService))]
	internal sealed class ProxyProductAttributesApplicationService : BaseProxyApplicationService, IProductAttributesApplicationService
	{


		#region Abstraction
		/// <summary>
		/// Sends the attributes entity to the remote "ProductAttributesUpdate" method and returns
		/// its Int32 result.
		/// </summary>
		public IDataResult<Int32> ProductAttributesUpdate(IWSIdentity identity, IProductAttributesEntity productAttributes)
		{
			// As with the other update calls, the reply is read as ValnetiaIdResult and returned
			// without CopyAndCast because it already fits IDataResult<Int32>.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductAttributesEntity>(this, "ProductAttributesUpdate", identity, productAttributes);
		}
		#endregion

	}
	#endregion	
	#endregion	
}
