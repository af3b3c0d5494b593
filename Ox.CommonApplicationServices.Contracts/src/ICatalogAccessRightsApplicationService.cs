/*
 * Declares the catalog access type web-service contract with a single-type read and a list read.
 * Each takes the caller's IWSIdentity, returns an IDataResult and is tagged BLOCKED_ACCESS.
 */
using Ox.InternalConstants.Resources;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
    #region ICatalogAccessRightsApplicationService

    /// <summary>
    /// Registered with code 15 under the name CatalogAccessTypeServices, which is also passed to
    /// the SOAP and REST URL attributes.
    /// </summary>
    [OxWSInfos(15, Name = "CatalogAccessTypeServices")]
    [WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "CatalogAccessTypeServices")]
    [WSRESTURL(typeof(_OxStaticProxySRProvider), null, "CatalogAccessTypeServices")]
    public interface ICatalogAccessRightsApplicationService : IApplicationService, IITCService, IITCSyncClasse
    {
        #region Methods 

        #region ALL

        /// <summary>
        /// Although the parameter is named AccessTypeIdEntity, it is typed as a full
        /// ICatalogAccessTypeEntity.
        /// </summary>
        [OxWSMethodInfos(32220, PelraVosSRC.BLOCKED_ACCESS, Name = "CatalogAccessTypeGet")]
        IDataResult<ICatalogAccessTypeEntity> CatalogAccessTypeGet(IWSIdentity identity, ICatalogAccessTypeEntity AccessTypeIdEntity);

        [OxWSMethodInfos(32230, PelraVosSRC.BLOCKED_ACCESS, Name = "CatalogAccessTypeGetList")]
        IDataResult<ICatalogAccessTypeListEntity> CatalogAccessTypeGetList(IWSIdentity identity);

        #endregion 

        #endregion 
    }

    #endregion
}
