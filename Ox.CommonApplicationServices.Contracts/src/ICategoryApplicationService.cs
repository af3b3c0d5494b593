/*
 * Declares the product category web-service contract: one call reads a single category and another
 * reads a category tree from a given root. Both take the caller's IWSIdentity and return an
 * IDataResult.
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
    #region ICategoryApplicationService

    /// <summary>
    /// Registered with code 15 under ProductCategoryServices, and the same name is passed to the
    /// SOAP and REST URL attributes.
    /// </summary>
    [OxWSInfos(15, Name = "ProductCategoryServices")]
    [WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "ProductCategoryServices")]
    [WSRESTURL(typeof(_OxStaticProxySRProvider), null, "ProductCategoryServices")]
    public interface ICategoryApplicationService : IApplicationService, IITCService, IITCSyncClasse
    {
        #region Methods 

        #region ALL

        /// <summary>
        /// Takes an ICategoryEntity but returns a different type, IProductCategoryEntity.
        /// </summary>
        [OxWSMethodInfos(50010, PelraVosSRC.BLOCKED_ACCESS, Name = "ProductCategoryGet")]
        IDataResult<IProductCategoryEntity> ProductCategoryGet(IWSIdentity identity, ICategoryEntity categoryID);

        [OxWSMethodInfos(50020, PelraVosSRC.BLOCKED_ACCESS, Name = "ProductCategoryGetTreeCollection")]
        IDataResult<IProductCategoryTreeCollectionEntity> ProductCategoryGetTreeCollection(IWSIdentity identity, IRootCategoryEntity rootCategory);

        #endregion 

        #endregion 
    }

    #endregion
}
