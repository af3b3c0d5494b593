/*
 * Declares the web service through which product attributes are updated. Its one call takes the
 * caller's identity and an IProductAttributesEntity and returns an IDataResult<int>, while the
 * attributes bind the service ID, name and SOAP and REST endpoints.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.InternalContracts.Resources.WSInformations;
using Ox.InternalConstants.Resources;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
	/// <summary>
	/// The SOAP and REST attributes below both point at the CommonApplicationServicesWS entry of
	/// the proxy provider, under the same service name.
	/// </summary>
	[OxWSInfos((int)OxApplicationID.ProductAttributesService, Name = "ProductAttributesService")]
	[WSSOAPURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductAttributesService")]
	[WSRESTURL(typeof(_OxStaticProxySRProvider),nameof(_OxStaticProxySRProvider.CommonApplicationServicesWS),"ProductAttributesService")]
	public interface IProductAttributesApplicationService : IApplicationService, IOxService, IITCService
	{
		/// <summary>
		/// The three enum values are cast to int and OR-ed into one flags argument; this write call
		/// asks for ManageCatalogProducts.
		/// </summary>
		[OxWSMethodInfos((int)OxRestrictionBusyApplicationFlags.ProductAttributesService |
							(int)OxRestrictionIsReadyApplicationFlags.ProductAttributesService |
							(int)OxAccessIdentityApplicationFlags.ManageCatalogProducts, 1, Name = "ProductAttributesUpdate")]
		IDataResult<int> ProductAttributesUpdate(Ox.Sys.OxSecurity.IWSIdentity identity, IProductAttributesEntity product);
	}
}
