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
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxCorlib;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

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
    /// Registers this proxy for the older IProductPackagingApplicationService. Its remote method
    /// names have no underscore, unlike the V2 set.
    /// </summary>
    [OxRegistryApplicationService(typeof(IProductPackagingApplicationService))]
	internal class ProxyProductPackagingService : ProxyApplicationServices.Configuration.BaseProxyApplicationService, IProductPackagingApplicationService
    {
        #region IProductPackagingApplicationService Members 

        /// <summary>
        /// Removes packaging through the remote method of the same name. The int result is returned
        /// as it is.
        /// </summary>
        public IDataResult<int> ProductDeletePackaging(IWSIdentity identity, IProductPackagingPerPriceEntity productPackagingPerPriceEntity)
        {
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductPackagingPerPriceEntity>(this, "ProductDeletePackaging", identity, productPackagingPerPriceEntity);
        }

        /// <summary>
        /// Takes a product and user id entity, so the removal is scoped to that pair.
        /// </summary>
        public IDataResult<int> ProductDeleteUserPackagingPrices(IWSIdentity identity, IProductUserIdEntity productUserIdEntity)
        {
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductUserIdEntity>(this, "ProductDeleteUserPackagingPrices", identity, productUserIdEntity);
        }

        /// <summary>
        /// Older counterpart of Product_UpdatePackaging. It takes IProductPackagingEntity, not the
        /// V2 entity.
        /// </summary>
        public IDataResult<int> ProductUpdatePackaging(IWSIdentity identity, IProductPackagingEntity ProductPackagingItems)
        {
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductPackagingEntity>(this, "ProductUpdatePackaging", identity, ProductPackagingItems);
        }

		/// <summary>
		/// Older counterpart of the V2 per-user price update, with its own entity type.
		/// </summary>
		public IDataResult<int> ProductUpdateUserPricePerPackaging(IWSIdentity identity, IProductUserPricePerPackagingEntity productUserPackagingPriceEntity)
        {
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductUserPricePerPackagingEntity>(this, "ProductUpdateUserPricePerPackaging", identity, productUserPackagingPriceEntity);
        }

        /// <summary>
        /// Sends the packaging options entity to the remote method of the same name.
        /// </summary>
        public IDataResult<int> ProductUpdatePackagingOptions(IWSIdentity identity, IProductPackagingOptionsEntity productPackagingOptionsEntity)
        {
			return InnerURLServices.CallWebMethodService<DataResultService<int>, IProductPackagingOptionsEntity>(this, "ProductUpdatePackagingOptions", identity, productPackagingOptionsEntity);
        }
        #endregion
    }
}
