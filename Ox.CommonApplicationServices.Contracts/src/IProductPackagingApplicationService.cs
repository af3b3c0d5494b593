/*
 * Declares the web service for product packaging. It updates packaging items and packaging
 * options, deletes packaging, and sets or deletes prices per packaging for users. The catalog
 * calls require ManageCatalogProducts, while the two user price calls require ManageUser. Updates
 * pass 1 and deletes 3 as the second attribute argument.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.InternalContracts.Resources.WSInformations;
using Ox.Sys.OxServices.Entity.Services;
using Ox.InternalConstants.Resources;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
	[OxWSInfos((int)OxApplicationID.ProductPackagingServices, Name = "ProductPackagingServices")]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductPackagingServices")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductPackagingServices")]
	public interface IProductPackagingApplicationService : IApplicationService, IOxService, IITCService
	{
		/// <summary>
		/// Takes an IProductPackagingEntity; packaging options are updated through the separate
		/// ProductUpdatePackagingOptions call with their own entity.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductPackagingServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductPackagingServices |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 1, Name = "ProductUpdatePackaging")]
		IDataResult<int> ProductUpdatePackaging(Ox.Sys.OxSecurity.IWSIdentity identity, IProductPackagingEntity ProductPackagingItems);

		/// <summary>
		/// Its access flag is ManageUser rather than ManageCatalogProducts, matching its delete
		/// counterpart ProductDeleteUserPackagingPrices.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductPackagingServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductPackagingServices |
							(int)OxAccessIdentityApplicationFlags.ManageUser, 1, Name = "ProductUpdateUserPricePerPackaging")]
		IDataResult<int> ProductUpdateUserPricePerPackaging(Ox.Sys.OxSecurity.IWSIdentity identity, IProductUserPricePerPackagingEntity productUserPackagingPriceEntity);

		/// <summary>
		/// Takes an IProductPackagingPerPriceEntity, a different type from the
		/// IProductPackagingEntity the update takes.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductPackagingServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductPackagingServices |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 3, Name = "ProductDeletePackaging")]
		IDataResult<int> ProductDeletePackaging(Ox.Sys.OxSecurity.IWSIdentity identity, IProductPackagingPerPriceEntity productPackagingPerPriceEntity);

		/// <summary>
		/// Deletes by an IProductUserIdEntity and, like the user price update, needs ManageUser.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductPackagingServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductPackagingServices |
							(int)OxAccessIdentityApplicationFlags.ManageUser, 3, Name = "ProductDeleteUserPackagingPrices")]
		IDataResult<int> ProductDeleteUserPackagingPrices(Ox.Sys.OxSecurity.IWSIdentity identity, IProductUserIdEntity productUserIdEntity);

		/// <summary>
		/// Options update, with second argument 1 and ManageCatalogProducts, as on
		/// ProductUpdatePackaging.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductPackagingServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductPackagingServices |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 1, Name = "ProductUpdatePackagingOptions")]
		IDataResult<int> ProductUpdatePackagingOptions(Ox.Sys.OxSecurity.IWSIdentity identity, IProductPackagingOptionsEntity productPackagingOptionsEntity);
	}
}
