/*
 * Turns an order's tax-detail rows into OrderTaxDetailEntity objects and stores them as an array
 * on the order entity. While doing so it recomputes the order's SubTotalNetVATExcluded as the sum
 * of the rows' net amounts before VAT.
 */
#region Using

using System.Collections.Generic;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.WinEntity;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;

#endregion

namespace Ox.WinApplicationServices.Helper
{
    internal class InnerOrderDetailTaxHelper
    {
        internal static void DataOrderTaxDetailsAddRange(DataPlugOrderEntity orderEntity, IList<IDataOrderTaxDetail> dataOrderTaxDetailList)
        {
            if (CollectionUtils.IsElementListe(dataOrderTaxDetailList))
            {
                var orderTaxDetail = new List<OrderTaxDetailEntity>();
                // The subtotal is reset before summing so an earlier value is not added to. This
                // happens only when the list is accepted; otherwise both the subtotal and
                // OrderTaxDetails stay unchanged.
                orderEntity.SubTotalNetVATExcluded = 0;
                for (int count = 0; count < dataOrderTaxDetailList.Count; count++)
                {
                    IOrderTaxDetailEntity orderTaxDetailEntity = OrderFactory.NewOrderTaxDetailEntity();
                    orderTaxDetailEntity.TaxRate = dataOrderTaxDetailList[count].TaxRate;
                    orderTaxDetailEntity.TotalNetTaxExcl = dataOrderTaxDetailList[count].TotalNetVATExcl;
                    // Example: rows with TotalNetVATExcl of 100 and 50.5 leave
                    // SubTotalNetVATExcluded at 150.5.
                    orderEntity.SubTotalNetVATExcluded += dataOrderTaxDetailList[count].TotalNetVATExcl;
                    orderTaxDetailEntity.TotalNetVATAmount = dataOrderTaxDetailList[count].VATAmount;
                    // Optional fields are set only when the source supplies them. A null ID or
                    // type, or a blank name, leaves the factory's value in place.
                    if (dataOrderTaxDetailList[count].TaxRateID.HasValue) orderTaxDetailEntity.TaxRateID = dataOrderTaxDetailList[count].TaxRateID;
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrderTaxDetailList[count].TaxRateName)) orderTaxDetailEntity.TaxRateName = dataOrderTaxDetailList[count].TaxRateName;
                    if (dataOrderTaxDetailList[count].TaxType.HasValue) orderTaxDetailEntity.TaxType = dataOrderTaxDetailList[count].TaxType;
                    // The cast assumes the factory returns an OrderTaxDetailEntity, since the list
                    // and the final array are typed that way.
                    orderTaxDetail.Add((OrderTaxDetailEntity)orderTaxDetailEntity);
                }
                orderEntity.OrderTaxDetails = orderTaxDetail.ToArray();
            }
        }
    }
}
