using System;
using Ox.Sys.OxServices.Contracts;
namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order factory
    /// </summary>
    public interface IOrderFactory : IOxEntityFactory
    {
        /// <summary>
        /// News the order entity.
        /// </summary>
        /// <returns></returns>
        IOrderEntity NewOrderEntity();

        /// <summary>
        /// News the Version 2 order entity.
        /// </summary>
        IOrderV2Entity NewOrderV2Entity();

        /// <summary>
        /// News the order id entity.
        /// </summary>
        /// <returns></returns>
        IOrderIdEntity NewOrderIdEntity();

        /// <summary>
        /// News the order detail entity.
        /// </summary>
        /// <returns></returns>
        IOrderDetailEntity NewOrderDetailEntity();

        /// <summary>
        /// News the order detail V2 entity.
        /// </summary>
        IOrderDetailV2Entity NewOrderDetailV2Entity();

        /// <summary>
        /// News the order detail bundled item entity.
        /// </summary>
        /// <returns></returns>
        IOrderDetailBundledItemEntity NewOrderDetailBundledItemEntity();

        /// <summary>
        /// News the order detail bundled item V2 entity.
        /// </summary>
        IOrderDetailBundledItemV2Entity NewOrderDetailBundledItemV2Entity();

        /// <summary>
        /// News the order list entity.
        /// </summary>
        /// <returns></returns>
        IOrderListEntity NewOrderListEntity();

        /// <summary>
        /// News the order id list entity.
        /// </summary>
        /// <returns></returns>
        IOrderIdListEntity NewOrderIdListEntity();

        /// <summary>
        /// News the order summary entity.
        /// </summary>
        /// <returns></returns>
        IOrderSummaryEntity NewOrderSummaryEntity();

        /// <summary>
        /// News the order summary list entity.
        /// </summary>
        /// <returns></returns>
        IOrderSummaryListEntity NewOrderSummaryListEntity();

        /// <summary>
        /// News the order tax detail entity.
        /// </summary>
        /// <returns></returns>
        IOrderTaxDetailEntity NewOrderTaxDetailEntity();

        /// <summary>
        /// News the order progress state log entity.
        /// </summary>
        /// <returns></returns>
        IOrderProgressStateLogEntity NewOrderProgressStateLogEntity();

        /// <summary>
        /// News the order period entity.
        /// </summary>
        /// <returns></returns>
        IOrderPeriodEntity NewOrderPeriodEntity();

        /// <summary>
        /// News the order source entity.
        /// </summary>
        /// <returns></returns>
        IOrderSourceEntity NewOrderSourceEntity();

        /// <summary>
        /// News the order validate entity.
        /// </summary>
        /// <returns></returns>
        IOrderValidateEntity NewOrderValidateEntity();
    }
}
