/*
 * Declares the web service that updates a product's option layout. Its one write call takes the
 * caller's identity and an IProductOptionLayoutEntity and returns an IDataResult<int>.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.InternalContracts.Resources.WSInformations;
using Ox.Sys.OxServices.Entity.Services;
using Ox.InternalConstants.Resources;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
	[OxWSInfos((int)OxApplicationID.ProductOptionLayoutService, Name = "ProductOptionLayoutService")]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductOptionLayoutService")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductOptionLayoutService")]
	public interface IProductOptionLayoutApplicationService : IApplicationService, IOxService, IITCService
	{
		/// <summary>
		/// Like ProductAttributesUpdate, it requires ManageCatalogProducts and passes 1 as the
		/// second attribute argument.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductOptionLayoutService |
							(int)OxRestrictionIsReadyApplicationFlags.ProductOptionLayoutService |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 1, Name = "ProductOptionLayoutUpdate")]
		IDataResult<int> ProductOptionLayoutUpdate(Ox.Sys.OxSecurity.IWSIdentity identity, IProductOptionLayoutEntity productOptionLayout);
	}
}
