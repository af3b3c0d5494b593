/*
 * Declares a one-operation web service contract, ProductRemoteURLUpdate, published under a single
 * name for SOAP and REST through the shared resource provider type. The caller's identity travels
 * with the entity, and the result comes back as an int wrapped in IDataResult.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    [OxWSInfos(15, Name = "ProductRemoteURLServices"),
       WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductRemoteURLServices"),
       WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductRemoteURLServices")]
    public interface IProductRemoteURLApplicationService : IApplicationService
    {

        [OxWSMethodInfos(35011, WSMethodsSectionVersion.AssureComptability, Name = "ProductRemoteURLUpdate")]
        IDataResult<int> ProductRemoteURLUpdate(IWSIdentity identity, IProductRemoteURLEntity productUrl);
    }
}
