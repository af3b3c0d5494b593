/*
 * Declares the product packaging web service contract, published under one name for both SOAP and
 * REST through the same resource provider type. Each of its two calls takes the caller's
 * IWSIdentity plus one entity and returns an int wrapped in IDataResult.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    [OxWSInfos(15, Name = "ProductPackagingV2Services"),
       WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductPackagingV2Services"),
       WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductPackagingV2Services")]
    public interface IProductPackagingV2ApplicationService : IApplicationService
    {
        [OxWSMethodInfos(35341, WSMethodsSectionVersion.AssureComptability, Name = "Product_UpdatePackaging")]
        IDataResult<int> Product_UpdatePackaging(IWSIdentity identity, IProductPackagingV2Entity ProductPackagingItems);

        /// <summary>
        /// Takes its own entity type, IProductUserPricePerPackagingV2Entity, not the packaging
        /// entity that Product_UpdatePackaging accepts.
        /// </summary>
        [OxWSMethodInfos(35351, WSMethodsSectionVersion.AssureComptability, Name = "Product_UpdateUserPricePerPackaging")]
        IDataResult<int> Product_UpdateUserPricePerPackaging(IWSIdentity identity, IProductUserPricePerPackagingV2Entity productUserPackagingPriceEntity);
    }
}
