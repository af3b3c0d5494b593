using This = Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order service
    /// </summary>

    #region OXWS infos
    [OxWSInfos(27, Name = "OrderServices")]
    [WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "OrderServices")]
    [WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "OrderServices")]
    #endregion
    public interface IOrderApplicationService : IApplicationService
    {
        /// <summary>
        /// Updates the order tracking.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="orderProgressStateLogEntity">The order progress state log entity.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60021, 1, Name = "OrderUpdateTracking")]
        IDataResult<int> OrderUpdateTracking(IWSIdentity identity, IOrderProgressStateLogEntity orderProgressStateLogEntity);

        /// <summary>
        /// Method that deletes an order
        /// </summary>
        /// <param name="identity">Security identity</param>
        /// <param name="OrderEntity">Entity containing id of order to delete</param>
        /// <returns>IDataResult</returns>        
        [OxWSMethodInfos(60002, 3, Name = "OrderDelete",
            Public = false)]
        IDataResult<int> OrderDelete(IWSIdentity identity, IOrderIdEntity OrderEntity);

        /// <summary>
        /// Method that get an order object with all informations about it.
        /// </summary>
        /// <param name="identity">the identity</param>
        /// <param name="OrderEntity">an Order Entity containing the entityid</param>
        /// <returns>an Order</returns>
        [OxWSMethodInfos(60010, 0, Name = "OrderGet")]
        IDataResult<IOrderEntity> OrderGet(IWSIdentity identity, IOrderIdEntity OrderEntity);

        /// <summary>
        /// Gets the order details.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="OrderEntity">The order entity.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60020, 0, Name = "OrderGetDetails")]
        IDataResult<IOrderEntity> OrderGetDetails(IWSIdentity identity, IOrderIdEntity OrderEntity);

        /// <summary>
        /// Method that gets order more details.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="OrderEntity">The order entity.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60160, 0, Name = "OrderGetMoreDetails")]
        IDataResult<IOrderEntity> OrderGetMoreDetails(IWSIdentity identity, IOrderIdEntity OrderEntity);

        /// <summary>
        /// Method that get an order object with all informations about it, by using the Source ID (for Warehouses).
        /// </summary>
        /// <param name="identity">the identity</param>
        /// <param name="orderSourceEntity">the Order Source ID.</param>
        /// <returns>an Order</returns>
        [OxWSMethodInfos(60180, 0, Name = "OrderGetBySourceID")]
        IDataResult<IOrderEntity> OrderGetBySourceID(IWSIdentity identity, IOrderSourceEntity orderSourceEntity);

        /// <summary>
        /// Method that gets order list filtered
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="orderListEntity">The order list entity.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60030, 0, Name = "OrderGetList")]
        IDataResult<IOrderListEntity> OrderGetList(IWSIdentity identity, IOrderListEntity orderListEntity);

        /// <summary>
        /// Method that get order summary list filtered
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="orderSummaryListEntity">The order summary list entity.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60070, 0, Name = "OrderGetSummaryList")]
        IDataResult<IOrderSummaryListEntity> OrderGetSummaryList(IWSIdentity identity, IOrderSummaryListEntity orderSummaryListEntity);

        /// <summary>
        /// Gets the manuallyConfirmedOrders.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="periodEntity">The period entity.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60170, 0, Name = "OrderGetManuallyConfirmed")]
        IDataResult<IOrderIdListEntity> OrderGetManuallyConfirmed(IWSIdentity identity, IOrderPeriodEntity periodEntity);

        /// <summary>
        /// Method that count order list filtered
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="orderListEntity">The order list entity</param>
        /// <returns></returns>
        [OxWSMethodInfos(60060, 0, Name = "OrderCount")]
        IDataResult<int> OrderCount(IWSIdentity identity, IOrderListEntity orderListEntity);

        /// <summary>
        /// Method that updates an Order's logistics service provider and logistics service provider instructions.
        /// </summary>
        /// <param name="identity">The security identity</param>
        /// <param name="orderLogisticsServiceProvider">The order containing the id of the order to be updated and the updated logistics service provider and logistics service provider instructions </param>
        /// <returns></returns>
        [OxWSMethodInfos(60031, 1, Name = "OrderUpdateLogisticsServiceProvider")]
        IDataResult<int> OrderUpdateLogisticsServiceProvider(IWSIdentity identity, IOrderLogisticsServiceProviderEntity orderLogisticsServiceProvider);

        /// <summary>
        /// Orders the add.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="order">The order BO.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60051, 2, Name = "OrderAdd")]
        IDataResult<int> OrderAdd(IWSIdentity identity, IOrderBO order);

        /// <summary>
        /// Orders the request payment.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="orderIdEntity">Order id object</param>
        /// <returns>IDataResult</returns>
        [OxWSMethodInfos(60061, 1, Name = "OrderRequestPayment")]
        IDataResult<int> OrderRequestPayment(IWSIdentity identity, IOrderIdEntity orderIdEntity);

        /// <summary>
        /// Updates the transport info of an order.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="orderEntity">The Order's character containing order number, transport name, and tracking URL.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60071, 1, Name = "OrderUpdateTransportInfo")]
        IDataResult<int> OrderUpdateTransportInfo(IWSIdentity identity, IOrderEntity orderEntity);

        /// <summary>
        /// Updates the validation status of an order.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="orderValidateEntity">The order validate entity.</param>
        /// <returns></returns>
        [OxWSMethodInfos(60081, 1, Name = "OrderUpdateValidation")]
        IDataResult<int> OrderUpdateValidation(IWSIdentity identity, IOrderValidateEntity orderValidateEntity);
    }
}
