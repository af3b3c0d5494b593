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

using Ox.ProxyApplicationServices.Configuration;
namespace Ox.ProxyApplicationServices.Services
{
    using Ox.CommonApplicationServices;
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
    /// Registers this proxy as the implementation of IOrderV2ApplicationService. Each method
    /// forwards its arguments to the remote web method whose name is passed as a string, so that
    /// string must match the remote method name exactly.
    /// </summary>
    [OxRegistryApplicationService(typeof(IOrderV2ApplicationService))]
	internal sealed class ProxyOrderV2ApplicationService: ProxyApplicationServices.Configuration.BaseProxyApplicationService, IOrderV2ApplicationService
    {
		
		//------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_Get( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderIdEntity orderIdEntity)
		{
			// The remote result is read as the concrete DataResultService<OrderV2Entity> and then
			// copied and cast to the interface type the contract returns. The concrete type is
			// given because the call must know what type to build from the response.
			return DataResultService<OrderV2Entity>.CopyAndCast< OrderV2Entity, IOrderV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<OrderV2Entity> , IOrderIdEntity >(this, "Order_Get", identity, orderIdEntity));
		}
        //------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_GetDetails( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderIdEntity orderIdEntity)
		{
			// Same shape as Order_Get. Only the remote method name differs, so a typo in the
			// string reaches a different or missing remote method and no compiler error warns of
			// it.
			return DataResultService<OrderV2Entity>.CopyAndCast< OrderV2Entity, IOrderV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<OrderV2Entity> , IOrderIdEntity >(this, "Order_GetDetails", identity, orderIdEntity));
		}
        //------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_GetMoreDetails( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderIdEntity orderIdEntity)
		{
			// Same shape as Order_Get, sent to "Order_GetMoreDetails". The identity is passed with
			// each call so the remote side sees the caller.
			return DataResultService<OrderV2Entity>.CopyAndCast< OrderV2Entity, IOrderV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<OrderV2Entity> , IOrderIdEntity >(this, "Order_GetMoreDetails", identity, orderIdEntity));
		}
        //------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_GetBySourceID( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderSourceEntity orderSourceEntity)
		{
			// The lookup key is an IOrderSourceEntity, not an order id, and the second type
			// argument must change with it to match.
			return DataResultService<OrderV2Entity>.CopyAndCast< OrderV2Entity, IOrderV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<OrderV2Entity> , IOrderSourceEntity >(this, "Order_GetBySourceID", identity, orderSourceEntity));
		}
        //------------------------------------------------------------
		public  IDataResult<int> Order_Add( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderV2BO importOrder)
		{
			// ValnetiaIdResult is returned directly as IDataResult<int>, so no CopyAndCast step is
			// needed for the int id.
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult , IOrderV2BO >(this, "Order_Add", identity, importOrder);
		}
	
	   
    }
}
