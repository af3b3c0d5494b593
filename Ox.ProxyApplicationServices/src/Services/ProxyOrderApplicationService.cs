/*
 * Implements the order contract as a client-side proxy with no fields of its own. Every method
 * forwards the caller's identity and one request entity to the remote web method bearing the
 * method's own name, through InnerURLServices.CallWebMethodService. Entity and list lookups read
 * the reply as a DataResultService of a concrete class and pass it through CopyAndCast so callers
 * receive the interface type. Most id-returning updates read it as ValnetiaIdResult, while
 * OrderCount and OrderUpdateTracking read DataResultService<int>. The first generic argument of
 * each call decides how the reply is parsed, so it must match the shape of the remote reply.
 */
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.Services;
using Ox.ProxyApplicationServices.Configuration;

namespace Ox.ProxyApplicationServices.Services
{
    /// <summary>
    /// The attribute ties this proxy to IOrderApplicationService, the contract whose members the
    /// region below implements.
    /// </summary>
    [OxRegistryApplicationService(typeof(IOrderApplicationService))]
    sealed class ProxyOrderApplicationService : BaseProxyApplicationService, IOrderApplicationService
    {
        #region IOrderApplicationService Membres

        /// <summary>
        /// OrderGet, OrderGetDetails and OrderGetMoreDetails send the same id entity and parse the
        /// same reply type. Only the remote method name differs, so how much of the order is filled
        /// in is decided remotely.
        /// </summary>
        public IDataResult<IOrderEntity> OrderGet(IWSIdentity identity, IOrderIdEntity orderIdEntity)
        {
            return DataResultService<OrderEntity>.CopyAndCast<OrderEntity, IOrderEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<OrderEntity>, IOrderIdEntity>(
                    this, "OrderGet", identity, orderIdEntity)
                );
        }

        /// <summary>
        /// Delete, add, payment request and the other id-returning calls deserialize into
        /// ValnetiaIdResult rather than DataResultService&lt;int&gt;. They are still exposed as
        /// IDataResult&lt;int&gt;.
        /// </summary>
        public IDataResult<int> OrderDelete(IWSIdentity identity, IOrderIdEntity orderIdEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IOrderIdEntity>(this, "OrderDelete", identity, orderIdEntity);
        }

        public IDataResult<IOrderEntity> OrderGetDetails(IWSIdentity identity, IOrderIdEntity orderIdEntity)
        {
            return DataResultService<OrderEntity>.CopyAndCast<OrderEntity, IOrderEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<OrderEntity>, IOrderIdEntity>(
                    this, "OrderGetDetails", identity, orderIdEntity)
                );
        }

        public IDataResult<IOrderEntity> OrderGetMoreDetails(IWSIdentity identity, IOrderIdEntity orderIdEntity)
        {
            return DataResultService<OrderEntity>.CopyAndCast<OrderEntity, IOrderEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<OrderEntity>, IOrderIdEntity>(
                    this, "OrderGetMoreDetails", identity, orderIdEntity)
                );
        }

        /// <summary>
        /// Same reply handling as OrderGet, but the order is located through a source entity
        /// instead of its id.
        /// </summary>
        public IDataResult<IOrderEntity> OrderGetBySourceID(IWSIdentity identity, IOrderSourceEntity orderSourceEntity)
        {
            return DataResultService<OrderEntity>.CopyAndCast<OrderEntity, IOrderEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<OrderEntity>, IOrderSourceEntity>(
                    this, "OrderGetBySourceID", identity, orderSourceEntity)
                );
        }

        /// <summary>
        /// The request and the reply share the list entity type, so the same shape is sent and read
        /// back.
        /// </summary>
        public IDataResult<IOrderListEntity> OrderGetList(IWSIdentity identity, IOrderListEntity OrderListEntity)
        {
            return DataResultService<OrderListEntity>.CopyAndCast<OrderListEntity, IOrderListEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<OrderListEntity>, IOrderListEntity>(
                    this, "OrderGetList", identity, OrderListEntity)
                );
        }

        /// <summary>
        /// Same pattern as OrderGetList, applied to the summary list type.
        /// </summary>
        public IDataResult<IOrderSummaryListEntity> OrderGetSummaryList(IWSIdentity identity, IOrderSummaryListEntity OrderSummaryListEntity)
        {
            return DataResultService<OrderSummaryListEntity>.CopyAndCast<OrderSummaryListEntity, IOrderSummaryListEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<OrderSummaryListEntity>, IOrderSummaryListEntity>(
                    this, "OrderGetSummaryList", identity, OrderSummaryListEntity)
                );
        }

        /// <summary>
        /// Takes the same list entity type as OrderGetList, so one filter object can be passed to
        /// both. The reply is read as DataResultService&lt;int&gt; rather than ValnetiaIdResult.
        /// </summary>
        public IDataResult<int> OrderCount(IWSIdentity identity, IOrderListEntity OrderListEntity)
        {
            return InnerURLServices.CallWebMethodService<DataResultService<int>, IOrderListEntity>(this, "OrderCount", identity, OrderListEntity);
        }

        /// <summary>
        /// Unlike the neighbouring update calls, this reply is read as
        /// DataResultService&lt;int&gt;, not ValnetiaIdResult.
        /// </summary>
        public IDataResult<int> OrderUpdateTracking(IWSIdentity identity, IOrderProgressStateLogEntity orderProgressStateLogEntity)
        {
            return InnerURLServices.CallWebMethodService<DataResultService<int>, IOrderProgressStateLogEntity>(this, "OrderUpdateTracking", identity, orderProgressStateLogEntity);
        }

        public IDataResult<int> OrderUpdateLogisticsServiceProvider(IWSIdentity identity, IOrderLogisticsServiceProviderEntity orderLogisticsServiceProviderEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IOrderLogisticsServiceProviderEntity>(this, "OrderUpdateLogisticsServiceProvider", identity, orderLogisticsServiceProviderEntity);
        }

        /// <summary>
        /// OrderAdd is the only call here whose request is an IOrderBO rather than an entity
        /// interface. Its reply is still read as an id result.
        /// </summary>
        public IDataResult<int> OrderAdd(IWSIdentity identity, IOrderBO importOrder)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IOrderBO>(this, "OrderAdd", identity, importOrder);
        }

        public IDataResult<int> OrderRequestPayment(IWSIdentity identity, IOrderIdEntity orderIdEntity)
        {
            // The payment request needs only the order id entity, like OrderGet and OrderDelete.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IOrderIdEntity>(this, "OrderRequestPayment", identity, orderIdEntity);
        }

        public IDataResult<IOrderIdListEntity> OrderGetManuallyConfirmed(IWSIdentity identity, IOrderPeriodEntity orderPeriodEntity)
        {
            // The period entity is the filter. The reply is read as the concrete OrderIdListEntity
            // and cast to IOrderIdListEntity.
            return DataResultService<OrderIdListEntity>.CopyAndCast<OrderIdListEntity, IOrderIdListEntity>(
                    InnerURLServices.CallWebMethodService<DataResultService<OrderIdListEntity>, IOrderPeriodEntity>(
                        this, "OrderGetManuallyConfirmed", identity, orderPeriodEntity)
                    );
        }

        public IDataResult<int> OrderUpdateTransportInfo(IWSIdentity identity, IOrderEntity orderEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IOrderIdEntity>(this, "OrderUpdateTransportInfo", identity, orderEntity);
        }

        public IDataResult<int> OrderUpdateValidation(IWSIdentity identity, IOrderValidateEntity orderValidateEntity)
        {
            // The validation entity is the whole request, and its outcome comes back as an id
            // result like the other updates.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IOrderValidateEntity>(this, "OrderUpdateValidation", identity, orderValidateEntity);
        }
        #endregion
    }
}
