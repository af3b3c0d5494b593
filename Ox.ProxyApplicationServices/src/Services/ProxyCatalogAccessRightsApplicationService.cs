/*
 * Serves ICatalogAccessRightsApplicationService by handing each call to
 * InnerURLServices.CallWebMethodService with the caller's identity, any argument and a remote
 * method name, then returning the reply. The class holds no state of its own.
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
	#region ProxyCatalogAccessRightsApplicationService
	// <summary>
	// <para>Description :</para>
	// <para>ProxyCatalogAccessRightsApplicationService</para>
	// </summary>
	[OxRegistryApplicationService(typeof(ICatalogAccessRightsApplicationService))]
	internal sealed class ProxyCatalogAccessRightsApplicationService : BaseProxyApplicationService, ICatalogAccessRightsApplicationService
	{


		#region Abstraction
		public IDataResult<ICatalogAccessTypeEntity> CatalogAccessTypeGet(IWSIdentity identity, ICatalogAccessTypeEntity accessTypeEntity)
		{
			// The reply type is already typed on ICatalogAccessTypeEntity, so it is returned as
			// is, with no CopyAndCast step.
			return InnerURLServices.CallWebMethodService<DataResultService<ICatalogAccessTypeEntity>, ICatalogAccessTypeEntity>(this, "CatalogAccessTypeGet", identity, accessTypeEntity);
		}
		public IDataResult<ICatalogAccessTypeListEntity> CatalogAccessTypeGetList(IWSIdentity identity)
		{
			// Only identity is sent; the reply is read over the concrete
			// CatalogAccessTypeListEntity, so CopyAndCast turns it into the interface-typed
			// result.
			return DataResultService<CatalogAccessTypeListEntity>.CopyAndCast<CatalogAccessTypeListEntity, ICatalogAccessTypeListEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<CatalogAccessTypeListEntity>, ICatalogAccessTypeListEntity>(this, "CatalogAccessTypeGetList", identity));
		}
		#endregion

	}
	#endregion	
	#endregion	
}
