/*
 * Second version of the bundle service, with its own application ID and endpoint name. It returns
 * IProductBundleV2Entity, whose bundled items carry a double quantity instead of an int.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.InternalContracts.Resources.WSInformations;
using Ox.Sys.OxServices.Entity.Services;
using Ox.InternalConstants.Resources;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
	[OxWSInfos((int)OxApplicationID.ProductBundleV2Services, Name = "ProductBundleV2Services")]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider), nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS), "ProductBundleV2Services")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider), nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS), "ProductBundleV2Services")]
	public interface IProductBundleV2ApplicationService : IApplicationService, IOxService, IITCService
	{
		/// <summary>
		/// The C# method is Product_GetBundledItems, but the attribute's Name stays
		/// ProductGetBundledItems, the same name the first bundle service uses.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductBundleV2Services |
							(int)OxRestrictionIsReadyApplicationFlags.ProductBundleV2Services |
							(int)OxAccessIdentityApplicationFlags.ViewCatalogProduct, 0, Name = "ProductGetBundledItems")]
		IDataResult<IProductBundleV2Entity> Product_GetBundledItems(Ox.Sys.OxSecurity.IWSIdentity identity, IProductKeyEntity productKey);

		/// <summary>
		/// Same pattern, with an underscore in the method and none in Name; it takes
		/// IBundleV2Entity and needs ManageCatalogProducts.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductBundleV2Services |
							(int)OxRestrictionIsReadyApplicationFlags.ProductBundleV2Services |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 1, Name = "ProductUpdateBundledItems")]
		IDataResult<int> Product_UpdateBundledItems(Ox.Sys.OxSecurity.IWSIdentity identity, IBundleV2Entity bundleItems);

	}
}
