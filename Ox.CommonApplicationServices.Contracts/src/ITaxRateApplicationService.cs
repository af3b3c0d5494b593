/*
 * Web service contract with one operation, TaxRateGetList, which takes the caller's IWSIdentity
 * and returns a tax rate list wrapped in IDataResult. The service attribute and the operation
 * attribute both set AllAccess to true.
 */
using Ox.InternalConstants.Resources;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
	[WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "TaxRateServices")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider), null, "TaxRateServices")]
	[OxWSInfos(15, Name = "TaxRateServices", AllAccess = true)]
	public interface ITaxRateApplicationService : IApplicationService
	{
		[OxWSMethodInfos(53010, 0, Name = "TaxRateGetList", AllAccess = true)]
		IDataResult<ITaxRateListEntity> TaxRateGetList(IWSIdentity identity);
	}
}
