/*
 * Declares the product service contract for adding, duplicating, importing, updating and reading
 * products, plus linked items, shared stock additions and batch imports. Product_Add and
 * Product_Import hand back an IProductIdEntity, the same type Product_Get accepts, so a caller can
 * read back a product it just created. Every method takes the caller's IWSIdentity first and wraps
 * its payload in IDataResult.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    [OxWSInfos(15, Name = "ProductV2Services"),
     WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductV2Services"),
     WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProductV2Services")]
    public interface IProductV2ApplicationService : IApplicationService
    {
        [OxWSMethodInfos(30441, WSMethodsSectionVersion.ParameterModifiedAfterComptabilityReleased, Name = "Product_Add")]
        IDataResult<IProductIdEntity> Product_Add(IWSIdentity identity, IProductV2Entity product);

        [OxWSMethodInfos(30461, WSMethodsSectionVersion.ParameterModifiedAfterComptabilityReleased, Name = "Product_Duplicate")]
        IDataResult<int> Product_Duplicate(IWSIdentity identity, IProductV2Entity product);

        /// <summary>
        /// Product_Import is the only method here carrying both OxIdWSMethodInfos and MultiOxId =
        /// true.
        /// </summary>
        [OxIdWSMethodInfos(1)]
        [OxWSMethodInfos(30451, WSMethodsSectionVersion.ParameterModifiedAfterComptabilityReleased, Name = "Product_Import", MultiOxId = true)]
        IDataResult<IProductIdEntity> Product_Import(IWSIdentity identity, IProductV2Entity product);

        [OxWSMethodInfos(30471, WSMethodsSectionVersion.AssureComptability, Name = "Product_Update")]
        IDataResult<int> Product_Update(IWSIdentity identity, IProductV2Entity product);

        /// <summary>
        /// Product_Get passes the literal 0 as its version argument, which C# converts implicitly
        /// to the enum's zero value; every other method here uses a named member.
        /// </summary>
        [OxWSMethodInfos(30390, 0, Name = "Product_Get")]
        IDataResult<IProductV2Entity> Product_Get(IWSIdentity identity, IProductIdEntity product);

        /****Linked Items ****/
        [OxWSMethodInfos(30481, WSMethodsSectionVersion.ParameterModifiedAfterComptabilityReleased, Name = "Product_AddLinkedItem")]
        IDataResult<int> Product_AddLinkedItem(IWSIdentity identity, ILinkedProductV2Entity linkedProductEntity);

        [OxWSMethodInfos(30491, WSMethodsSectionVersion.ParameterModifiedAfterComptabilityReleased, Name = "Product_AddWithSharedStock")]
        IDataResult<int> Product_AddWithSharedStock(IWSIdentity identity, IProductV2Entity product);

        /// <summary>
        /// Takes one IProductBatchEntity and returns an IProductIdListEntity, the list counterpart
        /// of the single IProductIdEntity that Product_Import returns.
        /// </summary>
        [OxWSMethodInfos(30501, WSMethodsSectionVersion.ParameterModifiedAfterComptabilityReleased, Name = "Product_BatchImport")]
        IDataResult<IProductIdListEntity> Product_BatchImport(IWSIdentity identity, IProductBatchEntity product);
    }
}
