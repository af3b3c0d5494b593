/*
 * Declares a one-operation web service contract, ProductWebBlockUpdate, exposed under the same
 * name for SOAP and REST through the shared resource provider type. It takes the caller's identity
 * and an IProductWebBlockEntity and returns an int in IDataResult.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    [OxWSInfos(15, Name = "ProductWebBlockServices"),
    WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductWebBlockServices"),
    WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductWebBlockServices")]
    public interface IProductWebBlockApplicationService : IApplicationService
    {

        [OxWSMethodInfos(33021, WSMethodsSectionVersion.AssureComptability, Name = "ProductWebBlockUpdate")]
        IDataResult<int> ProductWebBlockUpdate(IWSIdentity identity, IProductWebBlockEntity productWebBlock);
    }
}
