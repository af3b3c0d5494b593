/*
 * Proxies product create, change and lookup calls to web methods via
 * InnerURLServices.CallWebMethodService, each passing this proxy, a method name string, the
 * identity and one request entity. Members that return an entity read a concrete DataResultService
 * reply and convert it with CopyAndCast to the interface type the contract declares. Members that
 * return an int read ValnetiaIdResult and return it as it is. Nothing is stored between calls.
 */
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Network;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSystem;
using Ox.Sys.OxServices;

using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
namespace Ox.ProxyApplicationServices.Services
{
    using Ox.CommonApplicationServices;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices.Entity;
    using Ox.Sys.OxServices.Entity.Services;
    using Ox.Sys.OxServices.Contracts;
    using IxdeNia.Sys.ITCFactoryServices.Interfaces;
    using IxdeNia.Sys.Network;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxSystem;
	using Ox.CommonApplicationServices.Contracts;

    /// <summary>
    /// The class is sealed, and the attribute names IProductV2ApplicationService, the interface
    /// implemented below.
    /// </summary>
    [OxRegistryApplicationService(typeof(IProductV2ApplicationService))]
	internal sealed class ProxyProductV2ApplicationService: BaseProxyApplicationService, IProductV2ApplicationService
    {
				 
        	    /// <summary>
        	    /// This is an explicit interface implementation. Product_Add is reachable only
        	    /// through an IProductV2ApplicationService reference, not through a variable typed
        	    /// as ProxyProductV2ApplicationService.
        	    /// </summary>
        	    IDataResult <IProductIdEntity> IProductV2ApplicationService.Product_Add(IWSIdentity identity,  IProductV2Entity product)
        {
             // The id result comes back as DataResultService<ProductIdEntity>, and CopyAndCast
             // turns it into IDataResult<IProductIdEntity>.
             return DataResultService<ProductIdEntity>.CopyAndCast<ProductIdEntity, IProductIdEntity>(
			InnerURLServices.CallWebMethodService<DataResultService<ProductIdEntity> , IProductV2Entity>(this, "Product_Add", identity, product));
        }
		   
        //------------------------------------------------------------
		public IDataResult<int> Product_Duplicate(IWSIdentity identity, IProductV2Entity product)
        {
			// The int id comes back as ValnetiaIdResult and is returned as it is.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductV2Entity>(this, "Product_Duplicate", identity, product); 
        }
		
		
        //------------------------------------------------------------
		public IDataResult<IProductIdEntity> Product_Import(IWSIdentity identity, IProductV2Entity product)
        {
			// Argument and result handling match Product_Add, but this method is public and is
			// sent under the Product_Import name.
			return DataResultService<ProductIdEntity>.CopyAndCast<ProductIdEntity, IProductIdEntity>(
			InnerURLServices.CallWebMethodService<DataResultService<ProductIdEntity> , IProductV2Entity>(this, "Product_Import", identity, product));
		
        }

        //------------------------------------------------------------
		public IDataResult<int> Product_Update(IWSIdentity identity, IProductV2Entity product)
        {
			// The int result is read as ValnetiaIdResult and returned the same way as in
			// Product_Duplicate.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductV2Entity>(this, "Product_Update", identity, product); 
        }        

		
        //------------------------------------------------------------
        public IDataResult<IProductV2Entity> Product_Get(IWSIdentity identity, IProductIdEntity product)
        {
            // The lookup is keyed by an IProductIdEntity. CopyAndCast exposes the concrete
            // ProductV2Entity reply as IProductV2Entity.
            return DataResultService<ProductV2Entity>.CopyAndCast<ProductV2Entity, IProductV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<ProductV2Entity>, IProductIdEntity>(this, "Product_Get", identity, product));
        }

		/// <summary>
		/// Forwards the linked item entity and returns the int id result as ValnetiaIdResult.
		/// </summary>
		public IDataResult<int> Product_AddLinkedItem(IWSIdentity identity, ILinkedProductV2Entity linkedProductEntity)
        {
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult , ILinkedProductV2Entity>(this, "Product_AddLinkedItem", identity, linkedProductEntity);
        }

		public IDataResult<int> Product_AddWithSharedStock(IWSIdentity identity, IProductV2Entity productEntity)
        { 
			// This takes the same IProductV2Entity as Product_Add but returns an int result
			// instead of an id entity, so it needs no CopyAndCast.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult , IProductV2Entity>(this, "Product_AddWithSharedStock", identity, productEntity);
        }

		public IDataResult<IProductIdListEntity> Product_BatchImport(IWSIdentity identity, IProductBatchEntity productBatch)
        {
			// The batch comes in as an IProductBatchEntity. The reply is a list result,
			// DataResultService<ProductIdListEntity>, which is converted to
			// IDataResult<IProductIdListEntity>.
			return DataResultService<ProductIdListEntity>.CopyAndCast<ProductIdListEntity, IProductIdListEntity>(
			InnerURLServices.CallWebMethodService<DataResultService<ProductIdListEntity>, IProductBatchEntity>(this, "Product_BatchImport", identity, productBatch));
        }
    }
}
