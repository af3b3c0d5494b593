/*
 * Proxies order reads and order creation to web methods. Each member passes this proxy, a method
 * name string, the caller's identity and one request entity to
 * InnerURLServices.CallWebMethodService. Reads come back as DataResultService<OrderV2Entity> and
 * go through CopyAndCast to match the IDataResult<IOrderV2Entity> the contract returns. The add
 * returns its int id result directly. No state is held between calls.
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
    /// The attribute names IOrderV2ApplicationService, the same interface the class implements.
    /// </summary>
    [OxRegistryApplicationService(typeof(IOrderV2ApplicationService))]
	internal sealed class ProxyOrderV2ApplicationService: BaseProxyApplicationService, IOrderV2ApplicationService
    {
		
		//------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_Get( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderIdEntity orderIdEntity)
		{
			// The generic arguments give the concrete result type DataResultService<OrderV2Entity>
			// and the argument type IOrderIdEntity. CopyAndCast then exposes the result as
			// IDataResult<IOrderV2Entity>.
			return DataResultService<OrderV2Entity>.CopyAndCast< OrderV2Entity, IOrderV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<OrderV2Entity> , IOrderIdEntity >(this, "Order_Get", identity, orderIdEntity));
		}
        //------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_GetDetails( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderIdEntity orderIdEntity)
		{
			// This has the same arguments and result types as Order_Get. Only the method name
			// string passed on differs, so that string alone selects the remote method.
			return DataResultService<OrderV2Entity>.CopyAndCast< OrderV2Entity, IOrderV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<OrderV2Entity> , IOrderIdEntity >(this, "Order_GetDetails", identity, orderIdEntity));
		}
        //------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_GetMoreDetails( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderIdEntity orderIdEntity)
		{
			// This is identical to Order_Get apart from the name string. Each string must stay in
			// step with the remote method it targets.
			return DataResultService<OrderV2Entity>.CopyAndCast< OrderV2Entity, IOrderV2Entity>(
			InnerURLServices.CallWebMethodService<DataResultService<OrderV2Entity> , IOrderIdEntity >(this, "Order_GetMoreDetails", identity, orderIdEntity));
		}
        //------------------------------------------------------------
		public  IDataResult< IOrderV2Entity> Order_GetBySourceID( Ox.Sys.OxSecurity.IWSIdentity identity,  Ox.CommonApplicationServices.Contracts.IOrderSourceEntity orderSourceEntity)
		{
			// The order is looked up by an IOrderSourceEntity instead of an order id, so the
			// second generic argument changes to match. The result handling is the same as in the
			// id-based reads.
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
