using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Mobile properties services
    /// </summary>
    [OxWSInfos(0, Name = "MobilePropertiesServices", AllAccess = true, Public = true)]
    [WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "MobilePropertiesServices")]
	[WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "MobilePropertiesServices")]
    public interface IMobilePropertiesApplicationService : IApplicationService
    {
        /// <summary>
        /// Return the mobile logo url
        /// </summary>
        [OxWSMethodInfos(200110, 0, Name = "MobilePropertiesGetLogoUrl", AllAccess = true)]
        IDataResult<IMobilePropertiesEntity> MobilePropertiesGetLogoUrl(IWSIdentity identity);
    }
}
