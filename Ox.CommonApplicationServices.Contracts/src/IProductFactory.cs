/*
 * Declares one creator method per product-related entity that the catalog service contracts take
 * or return, from single products and ids to stock-update lists, bundles and SKU languages.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.InternalConstants.Resources;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Creates the product-related entities used by the service contracts.
    /// </summary>
    public interface IProductFactory : IOxEntityFactory
	{
        #region Product
		IProductEntity NewProductEntity();
        IProductV2Entity NewProductV2Entity();
		IProductIdEntity NewProductIdEntity();

        #endregion

		#region ProductList

		IProductListEntity NewProductListEntity();

		#endregion

		#region Quantity

		IQuantityEntity NewQuantityEntity();

		IQuantityV2Entity NewQuantityV2Entity();

		#endregion

		#region Brand

		IBrandEntity NewBrandEntity();

		#endregion

		#region PriceVATMode

		IPriceVATModeEntity NewPriceVATModeEntity();

		#endregion

		#region UpdateItemStock

		IUpdateItemStockEntity NewUpdateItemStockEntity();

		/// <summary>
		/// A call with no arguments binds to this parameterless overload, because C# prefers it to
		/// the params overload below, which would otherwise receive an empty array.
		/// </summary>
		IUpdateItemStockListEntity NewUpdateItemStockListEntity();
		/// <summary>
		/// The params overload lets callers pass items directly or pass none.
		/// </summary>
		IUpdateItemStockListEntity NewUpdateItemStockListEntity(params IUpdateItemStockEntity[] itemQtyEntityArray);
		/// <summary>
		/// The V2 list has only a params form, so calling it with no arguments passes an empty
		/// array.
		/// </summary>
		IUpdateItemStockListV2Entity NewUpdateItemStockListV2Entity(params IUpdateItemStockV2Entity[] itemQtyEntityArray);
		#endregion

		#region ProductBundle

		IProductBundleEntity NewProductBundleEntity();

		/// <summary>
		/// Builds the key that both bundle services take to look up a product's bundled items.
		/// </summary>
		IProductKeyEntity NewProductKeyEntity();

		#endregion

		#region ProductItemSKULanguage
		IProductItemSKULanguageEntity NewProductItemSKULanguageEntity();
		#endregion
	}
}
