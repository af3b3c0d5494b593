/*
 * Defines the product factory of EntityFactories, the constructor hub for product entities in V1
 * and V2 forms, ids, lists, quantities, bundles, keys, VAT price modes, stock updates and
 * per-language SKUs. Each method returns a new object. InnerBundleItemsFactory calls
 * NewProductIdEntity for every bundled item it parses. The brand, web-block and remote-URL methods
 * repeat those of the dedicated factories and build the same concrete types.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        private sealed class InnerProductFactory : AbstractEntityFactory<ProductEntity>, IProductFactory
        {
            public IProductEntity NewProductEntity()
            {
                return new ProductEntity();
            }
            public IProductV2Entity NewProductV2Entity()
            {
                return new ProductV2Entity();
            }
            /// <summary>
            /// Each parsed bundle item gets its own id object from here, so filling one item's
            /// option slots never touches another item's.
            /// </summary>
            public IProductIdEntity NewProductIdEntity()
            {
                return new ProductIdEntity();
            }
            public IProductListEntity NewProductListEntity()
            {
                return new ProductListEntity();
            }
            public IQuantityEntity NewQuantityEntity()
            {
                return new QuantityEntity();
            }
            public IQuantityV2Entity NewQuantityV2Entity()
            {
                return new QuantityV2Entity();
            }
            public IProductBundleEntity NewProductBundleEntity()
            {
                return new ProductBundleEntity();
            }
            public IProductKeyEntity NewProductKeyEntity()
            {
                return new ProductKeyEntity();
            }
            public IBrandEntity NewBrandEntity()
            {
                return new BrandEntity();
            }
            public IProductWebBlockEntity NewProductWebBlockEntity()
            {
                return new ProductWebBlockEntity();
            }
            public IProductRemoteURLEntity NewProductRemoteURLEntity()
            {
                return new ProductRemoteURLEntity();
            }

            public IPriceVATModeEntity NewPriceVATModeEntity()
            {
                return new PriceVATModeEntity();
            }

            public IUpdateItemStockEntity NewUpdateItemStockEntity()
            {
                return new UpdateItemStockEntity();
            }

            public IUpdateItemStockListEntity NewUpdateItemStockListEntity()
            {
                return new UpdateItemStockListEntity();
            }

            /// <summary>
            /// Converts the interface-typed array to the concrete UpdateItemStockEntity element
            /// type with CollectionUtils.ArrayCastSet, then builds the list. A call with no
            /// arguments binds to the parameterless overload above, because C# prefers the overload
            /// that applies without expanding params.
            /// </summary>
            public IUpdateItemStockListEntity NewUpdateItemStockListEntity(params IUpdateItemStockEntity[] quantityProductEntityArray)
            {
                return new UpdateItemStockListEntity(CollectionUtils.ArrayCastSet<IUpdateItemStockEntity, UpdateItemStockEntity>(quantityProductEntityArray));
            }

            /// <summary>
            /// V2 counterpart of the array overload, converting elements to
            /// UpdateItemStockV2Entity. No parameterless V2 overload exists, so a call with no
            /// arguments passes an empty array to ArrayCastSet.
            /// </summary>
            public IUpdateItemStockListV2Entity NewUpdateItemStockListV2Entity(params IUpdateItemStockV2Entity[] quantityProductEntityArray)
            {
                return new UpdateItemStockListV2Entity(CollectionUtils.ArrayCastSet<IUpdateItemStockV2Entity, UpdateItemStockV2Entity>(quantityProductEntityArray));
            }

            public IProductItemSKULanguageEntity NewProductItemSKULanguageEntity()
            {
                return new ProductItemSKULanguageEntity();
            }
        }
    }
}
