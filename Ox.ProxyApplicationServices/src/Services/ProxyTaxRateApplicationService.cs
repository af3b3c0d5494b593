using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
#if DOTNET
#endif

namespace Ox.ProxyApplicationServices.Services
{
    #region Namespaces

    using Ox.Sys.OxSecurity;


    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Entity.Services;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
#if DOTNET
#endif
    #endregion

    #region TaxRate

    [OxRegistryApplicationService(typeof(ITaxRateApplicationService))]
    internal sealed class ProxyTaxRateApplicationService : BaseProxyApplicationService, ITaxRateApplicationService
    {

        /// <summary>
        /// Get a list of TaxRate
        /// </summary>
        /// <param name="identity">Security access key</param>
        /// <returns>Return a list of TaxRate</returns>
        public IDataResult<ITaxRateListEntity> TaxRateGetList(IWSIdentity identity)
        {

            return DataResultService<TaxRateListEntity>.CopyAndCast<TaxRateListEntity, ITaxRateListEntity>(InnerURLServices.CallWebMethodService<DataResultService<TaxRateListEntity>, ITaxRateListEntity>(this, "TaxRateGetList", identity));
        }
    }

    #endregion
}
