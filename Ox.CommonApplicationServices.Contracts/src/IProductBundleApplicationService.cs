/*
 * Declares the web service that reads and updates product bundles. The read call finds a product
 * by an SKU and language key and returns its bundled items; the update takes an IBundleEntity and
 * returns an IDataResult<int>.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.InternalContracts.Resources.WSInformations;
using Ox.Sys.OxServices.Entity.Services;
using Ox.InternalConstants.Resources;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
	[OxWSInfos((int)OxApplicationID.ProductBundleServices, Name = "ProductBundleServices")]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductBundleServices")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductBundleServices")]
	public interface IProductBundleApplicationService : IApplicationService, IOxService, IITCService
	{
		/// <summary>
		/// The read call needs ViewCatalogProduct rather than ManageCatalogProducts, and its second
		/// attribute argument is 0 where the update's is 1.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductBundleServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductBundleServices |
							(int)OxAccessIdentityApplicationFlags.ViewCatalogProduct, 0, Name = "ProductGetBundledItems")]
		IDataResult<IProductBundleEntity> ProductGetBundledItems(Ox.Sys.OxSecurity.IWSIdentity identity, IProductKeyEntity productKey);

		/// <summary>
		/// Takes an IBundleEntity, not the IProductBundleEntity that the read call returns.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductBundleServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductBundleServices |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 1, Name = "ProductUpdateBundledItems")]
		IDataResult<int> ProductUpdateBundledItems(Ox.Sys.OxSecurity.IWSIdentity identity, IBundleEntity bundleItems);
	}
}
