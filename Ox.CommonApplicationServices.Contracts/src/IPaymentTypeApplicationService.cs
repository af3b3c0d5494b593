/*
 * Web service contract for payment types, exposed under the name PaymentTypeServices through SOAP
 * and REST URL attributes. One method returns a single payment type for a given entity, the other
 * returns the list, both at LevelNothing. Unlike IOrderV2ApplicationService, it does not extend
 * IApplicationService.
 */
using Ox.InternalConstants.Resources;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxSecurity;

namespace Ox.CommonApplicationServices.Contracts
{
	[OxWSInfos(27, Name = "PaymentTypeServices")]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "PaymentTypeServices")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider), null, "PaymentTypeServices")]
	public interface IPaymentTypeApplicationService
	{
		[OxWSMethodInfos(56010
			, OxLevelsToObtainExports.LevelNothing, Name = "PaymentTypeGet")]
		IDataResult<IPaymentTypeEntity> PaymentTypeGet(IWSIdentity identity, IPaymentTypeEntity paymentTypeEntity);

		[OxWSMethodInfos(56020
			, OxLevelsToObtainExports.LevelNothing, Name = "PaymentTypeGetList")]
		IDataResult<IPaymentTypeListEntity> PaymentTypeGetList(IWSIdentity identity);
	}
}
