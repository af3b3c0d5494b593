/*
 * Builds an array of order summaries from the orders that the order CRUD service's Select returns
 * for the identity with a null criterion. Each order's fields are copied one by one into a new
 * summary entity. The selected data records are then disposed, and the array is wrapped in a
 * DataResultService.
 */
using System.Collections.Generic;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Services;

namespace Ox.WinApplicationServices.Services
{
    public class ListOrderApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Get order summary list
        /// </summary>
        /// <param name="identity">IDStorage key</param>
        /// <returns>Result wich contain IOrderSummaryEntity list</returns>
        public IDataResult<IOrderSummaryEntity[]> GetOrderSummary(IWSIdentity identity)
        {
            // The using block disposes the CRUD service once the result is built, and also if the
            // selection or the copying throws.
            using (var service = new OrderCRUDService())
            {
                IList<IDataOrder> selectResult = service.Select(identity, null);

                // Capacity is preset to the row count, since exactly one summary is produced per
                // selected order.
                var list = new List<IOrderSummaryEntity>(selectResult.Count);
                foreach (var dataOrder in selectResult)
                {
                    var orderSummaryEntity = new OrderSummaryEntity();

                    CopyDataOrderToOrderSummaryEntity(dataOrder, orderSummaryEntity);

                    //Add to list for return
                    list.Add(orderSummaryEntity);
                }

                // The records are disposed only after every value has been copied into the
                // summaries, so the returned entities no longer depend on them.
                CollectionUtils.DisposeAll(selectResult);
                return new DataResultService<IOrderSummaryEntity[]>(list.ToArray());
            }
        }

        /// <summary>
        /// Several fields change name on the way: GrandTotalPrice becomes NetAmountDue, ValnetiaId
        /// becomes OxId, OrderDate becomes Date and SubTotalTax becomes SubTotalVAT.
        /// </summary>
        private static void CopyDataOrderToOrderSummaryEntity(IDataOrder dataOrder, IOrderSummaryEntity orderSummaryEntity)
        {
            orderSummaryEntity.BillingFirstName = dataOrder.BillingFirstName;
            orderSummaryEntity.BillingLastName = dataOrder.BillingLastName;
            orderSummaryEntity.Date = dataOrder.OrderDate;
            orderSummaryEntity.NetAmountDue = dataOrder.GrandTotalPrice;
            orderSummaryEntity.OxId = dataOrder.ValnetiaId;
            orderSummaryEntity.ShippingPriceTaxExcl = dataOrder.ShippingPrice;
            orderSummaryEntity.ShippingVATAmount = dataOrder.ShippingVATAmount;
            orderSummaryEntity.SubTotalVAT = dataOrder.SubTotalTax;
        }
    }
}
