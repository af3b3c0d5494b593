/*
 * Web service contract for orders, exposed under the name OrderV2Services through SOAP and REST
 * URL attributes. Four read methods return an order entity inside a data result, from an order
 * identifier or from source data, and Order_Add takes an IOrderV2BO and returns an integer result.
 * Each method's attribute gives a numeric identifier and a required access level.
 */
using Ox.InternalConstants.Resources;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxSecurity;

namespace Ox.CommonApplicationServices.Contracts
{
	[OxWSInfos(27, Name = "OrderV2Services")]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "OrderV2Services")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider), null, "OrderV2Services")]
	public interface IOrderV2ApplicationService : IApplicationService
	{
		[OxWSMethodInfos(60200, OxLevelsToObtainExports.LevelNothing, Name = "Order_Get")]
		IDataResult<IOrderV2Entity> Order_Get(IWSIdentity identity, IOrderIdEntity OrderEntity);

		[OxWSMethodInfos(60210, OxLevelsToObtainExports.LevelNothing, Name = "Order_GetDetails")]
		IDataResult<IOrderV2Entity> Order_GetDetails(IWSIdentity identity, IOrderIdEntity OrderIdEntity);

		[OxWSMethodInfos(60220, OxLevelsToObtainExports.LevelNothing, Name = "Order_GetMoreDetails")]
		IDataResult<IOrderV2Entity> Order_GetMoreDetails(IWSIdentity identity, IOrderIdEntity OrderIdEntity);

		[OxWSMethodInfos(60230, OxLevelsToObtainExports.LevelNothing, Name = "Order_GetBySourceID")]
		IDataResult<IOrderV2Entity> Order_GetBySourceID(IWSIdentity identity, IOrderSourceEntity orderSourceEntity);

		/// <summary>
		/// Only method here whose attribute requires SessionCreateOrder rather than LevelNothing.
		/// </summary>
		[OxWSMethodInfos(60101, OxLevelsToObtainExports.SessionCreateOrder, Name = "Order_Add")]
		IDataResult<int> Order_Add(IWSIdentity identity, IOrderV2BO order);
	}
}
