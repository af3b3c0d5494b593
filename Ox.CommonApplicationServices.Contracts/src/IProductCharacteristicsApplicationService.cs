/*
 * Declares the web service for product characteristics. It reads them for one product, updates
 * them for one product or a batch, and deletes all of them for a product. Unlike the other
 * services here, its OxWSInfos sets Public = true. The writes and the delete require
 * ManageCatalogProducts, while the read requires ViewCatalogProduct.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.InternalContracts.Resources.WSInformations;
using Ox.Sys.OxServices.Entity.Services;
using Ox.InternalConstants.Resources;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
	[OxWSInfos((int)OxApplicationID.ProductCharacteristicServices, Name = "ProductCharacteristicServices", Public = true)]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductCharacteristicServices")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductCharacteristicServices")]
	public interface IProductCharacteristicsApplicationService : IApplicationService, IOxService, IITCService
	{
		/// <summary>
		/// Single update; its second attribute argument is 2, as on the batch update, whereas the
		/// delete uses 3 and the read 0.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductCharacteristicServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductCharacteristicServices |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 2, Name = "ProductCharacteristicsUpdate")]
		IDataResult<int> ProductCharacteristicsUpdate(Ox.Sys.OxSecurity.IWSIdentity identity, ICharacteristicsEntity characteristics);

		/// <summary>
		/// Takes an IProductIdEntity and returns an ICharacteristicsIdEntity, a different type from
		/// the ICharacteristicsEntity the update takes.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductCharacteristicServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductCharacteristicServices |
							(int)OxAccessIdentityApplicationFlags.ViewCatalogProduct, 0, Name = "ProductCharacteristicsGet")]
		IDataResult<ICharacteristicsIdEntity> ProductCharacteristicsGet(Ox.Sys.OxSecurity.IWSIdentity identity, IProductIdEntity product);

		/// <summary>
		/// Returns an IProductIdListEntity rather than an int, so the caller gets product
		/// identifiers back; the implementation decides which products it lists.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductCharacteristicServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductCharacteristicServices |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 2, Name = "ProductCharacteristicsBatchUpdate")]
		IDataResult<IProductIdListEntity> ProductCharacteristicsBatchUpdate(Ox.Sys.OxSecurity.IWSIdentity identity, ICharacteristicsBatchEntity characteristicsBatch);

		/// <summary>
		/// Takes the same IProductIdEntity as the read call and returns an int result.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductCharacteristicServices |
							(int)OxRestrictionIsReadyApplicationFlags.ProductCharacteristicServices |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 3, Name = "ProductDeleteAllCharacteristics")]
		IDataResult<int> ProductDeleteAllCharacteristics(Ox.Sys.OxSecurity.IWSIdentity identity, IProductIdEntity productIdEntity);
	}
}
