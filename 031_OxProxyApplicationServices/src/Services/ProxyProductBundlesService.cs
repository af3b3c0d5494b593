using IxdeNia.Sys.ITCFactoryServices.Attributes;
using IxdeNia.Sys.ITCFactoryServices.Exceptions;
using IxdeNia.Sys.ITCFactoryServices.Imp;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Network;
using IxdeNia.Sys.SystemAccess;
using IxdeNia.Sys.XMLSerializer;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxAudit.ExternReference;
using Ox.Sys.OxAudit.ExternReference.Interface;
using Ox.Sys.OxCorlib;
using Ox.Sys.OxCorlib.Resources;
using Ox.Sys.OxEncryption;
using Ox.Sys.OxEncryption.Interface;
using Ox.Sys.OxEncryption.Processor.Exceptions;
using Ox.Sys.OxEncryption.Processor.Option;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Cache;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Descriptor;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Services.Contracts;
using Ox.Sys.OxSystem;
using Ox.Sys.OxSystem.Resources;
using Ox.Sys.TypeConverter;
using Ox.Sys.OxOption;
using Ox.Sys.OxOption.Interface;
using Ox.Sys.OxOption.Properties;
using Ox.Sys.OxPlatform;
using Ox.Sys.OxPlatform.Callers;
using Ox.Sys.OxPlatform.Callers.Exceptions;
using Ox.Sys.OxRequestConnexion.Clients;
using Ox.Sys.OxRequestConnexion.Clients.Interfaces;
using Ox.Sys.OxRequestConnexion.Clients.Option;
using Ox.Sys.OxServices;

namespace Ox.ProxyApplicationServices.Services 
{
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.ITCFactoryServices.Attributes;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Entity.ProcessingOption;
    using Ox.Sys.OxServices.Entity.Services;
    using Ox.Sys.OxServices.Contracts;
	using Ox.Sys.OxServices.Contracts.Descriptor;
    using IxdeNia.Sys.ITCFactoryServices.Exceptions;
    using IxdeNia.Sys.ITCFactoryServices.Imp;
    using IxdeNia.Sys.ITCFactoryServices.Interfaces;
    using IxdeNia.Sys.Network;
    using IxdeNia.Sys.SystemAccess;
    using IxdeNia.Sys.XMLSerializer;
    using Ox.Sys.OxAudit.ExternReference;
    using Ox.Sys.OxAudit.ExternReference.Interface;
    using Ox.Sys.OxCorlib;
    using Ox.Sys.OxCorlib.Resources;
    using Ox.Sys.OxEncryption;
    using Ox.Sys.OxEncryption.Interface;
    using Ox.Sys.OxEncryption.Processor.Exceptions;
    using Ox.Sys.OxEncryption.Processor.Option;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Cache;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxServices.Services;
    using Ox.Sys.OxServices.Services.Processing;
    using Ox.Sys.OxSystem;
    using Ox.Sys.OxSystem.Resources;
    using Ox.Sys.TypeConverter;
	using Ox.Sys.OxOption;
    using Ox.Sys.OxPlatform;
    using Ox.Sys.OxPlatform.Callers;
    using Ox.Sys.OxPlatform.Callers.Exceptions;
    using Ox.Sys.OxRequestConnexion.Clients;
    using Ox.Sys.OxRequestConnexion.Clients.Interfaces;
    using Ox.Sys.OxRequestConnexion.Clients.Option;
	using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// Registers this proxy for the older IProductBundleApplicationService. The V2 bundle proxy
	/// uses the underscore name "Product_UpdateBundledItems" instead.
	/// </summary>
	[OxRegistryApplicationService(typeof(IProductBundleApplicationService))]
	internal class ProxyProductBundlesService : ProxyApplicationServices.Configuration.BaseProxyApplicationService, IProductBundleApplicationService
    {
        #region IProductBundleApplicationService Members

        /// <summary>
        /// Takes IBundleEntity, not IBundleV2Entity, so the two bundle contracts cannot share an
        /// entity.
        /// </summary>
        public IDataResult<int> ProductUpdateBundledItems(IWSIdentity identity, IBundleEntity bundleItems)
        {
			// The remote name has no underscore and must match the remote method exactly. The int
			// result is returned as it is.
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IBundleEntity>(this, "ProductUpdateBundledItems", identity, bundleItems);
        }

        #endregion
    }
}
