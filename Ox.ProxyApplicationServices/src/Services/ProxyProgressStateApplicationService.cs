/*
 * Serves IProgressStateApplicationService by forwarding a single-state lookup and a full list
 * request to remote methods through InnerURLServices.CallWebMethodService. Both replies come back
 * over concrete entity types and are recast to the contract's interface types with CopyAndCast.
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
	#region ProxyProgressStateApplicationService
	// <summary>
	// <para>Description :</para>
	// <para>ProxyProgressStateApplicationService</para>
	// </summary>
	[OxRegistryApplicationService(typeof(IProgressStateApplicationService))]
	internal sealed class ProxyProgressStateApplicationService : BaseProxyApplicationService, IProgressStateApplicationService
	{


		#region Abstraction
		public IDataResult<IProgressStateEntity> ProgressStateGet(IWSIdentity identity, IProgressStateIdEntity progressStateIdEntity)
		{
			// The id entity is sent as the argument; the reply over ProgressStateEntity is recast
			// to IProgressStateEntity.
			return DataResultService<ProgressStateEntity>.CopyAndCast<ProgressStateEntity, IProgressStateEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<ProgressStateEntity>, IProgressStateIdEntity>(this, "ProgressStateGet", identity, progressStateIdEntity));
		}
		public IDataResult<IProgressStateListEntity> ProgressStateGetList(IWSIdentity identity)
		{
			// The list call has no input of its own, so null is passed explicitly as the
			// IProgressStateListEntity argument after identity.
			return DataResultService<ProgressStateListEntity>.CopyAndCast<ProgressStateListEntity, IProgressStateListEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<ProgressStateListEntity>, IProgressStateListEntity>(this, "ProgressStateGetList", identity, null));
		}
		#endregion

	}
	#endregion	
	#endregion	
}
