/*
 * Turns order detail rows from the data layer into OrderDetailV2Entity objects and can also attach
 * each line's bundled items. DataOrderDetailAddRange drives the work. For each row it creates an
 * entity through OrderFactory and fills it with CopyDataOrderDetailToEntity. When asked, it calls
 * GetOrderBundleDetails, which queries OrderBundleDetailsCRUDService and passes the rows to
 * DataOrderBundleDetailAddRange. Each level stores its result as a new array on the parent entity.
 * If CollectionUtils.IsElementListe rejects the input list, the parent property keeps whatever it
 * held before.
 */
#region Using

using System.Collections.Generic;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;

#endregion

namespace Ox.WinApplicationServices.Helper
{
    internal class InnerOrderDetailHelper
    {
        /// <summary>
        /// Copie les valeurs d'un dataOrderDetail vers une entité orderDetail
        /// </summary>
        /// <param name="orderDetailEntity"></param>
        /// <param name="dataOrderDetail"></param>
        internal static void CopyDataOrderDetailToEntity(OrderDetailV2Entity orderDetailEntity, DataOrderDetail dataOrderDetail)
        {
            orderDetailEntity.ItemSKU = dataOrderDetail.ItemSKU;
            orderDetailEntity.ItemName = dataOrderDetail.ItemName;
            orderDetailEntity.Quantity = dataOrderDetail.Quantity;
            // Nullable price and tax fields are copied only when the source has a value, so a null
            // in the row keeps the entity's current value instead of clearing it. Plain fields
            // such as ItemName are always overwritten, nulls included.
            if (dataOrderDetail.GrossPrice.HasValue) orderDetailEntity.GrossPrice = dataOrderDetail.GrossPrice;
            if (dataOrderDetail.DiscountRate.HasValue) orderDetailEntity.DiscountRate = dataOrderDetail.DiscountRate;
            if (dataOrderDetail.EcotaxValueTaxIncl.HasValue) orderDetailEntity.EcoTaxValueTaxIncl = dataOrderDetail.EcotaxValueTaxIncl;
            if (dataOrderDetail.TaxRate.HasValue) orderDetailEntity.TaxRate = dataOrderDetail.TaxRate;
            orderDetailEntity.ItemOxID = dataOrderDetail.ItemOxID;
            orderDetailEntity.ItemSKUOriginal = dataOrderDetail.ItemSKUOriginal;
            orderDetailEntity.Attribute1Name = dataOrderDetail.Attribute1Name;
            orderDetailEntity.Attribute1Value = dataOrderDetail.Attribute1Value;
            orderDetailEntity.Attribute2Name = dataOrderDetail.Attribute2Name;
            orderDetailEntity.Attribute2Value = dataOrderDetail.Attribute2Value;
            orderDetailEntity.AttributeTextName = dataOrderDetail.AttributeTextName;
            orderDetailEntity.AttributeTextValue = dataOrderDetail.AttributeTextValue;
            if (dataOrderDetail.GrossAmount.HasValue) orderDetailEntity.GrossAmount = dataOrderDetail.GrossAmount;
            if (dataOrderDetail.NetPrice.HasValue) orderDetailEntity.NetPrice = dataOrderDetail.NetPrice;
            if (dataOrderDetail.NetAmount.HasValue) orderDetailEntity.NetAmount = dataOrderDetail.NetAmount;
            if (dataOrderDetail.VATAmount.HasValue) orderDetailEntity.VATAmount = dataOrderDetail.VATAmount;
            orderDetailEntity.DiscountCoupon = dataOrderDetail.DiscountCoupon;
            // The source flag Free is stored in the entity's Offered property.
            orderDetailEntity.Offered = dataOrderDetail.Free;
            orderDetailEntity.Option1Name = dataOrderDetail.OptionName1;
            orderDetailEntity.Option1Value = dataOrderDetail.OptionValue1;
            orderDetailEntity.Option2Name = dataOrderDetail.OptionName2;
            orderDetailEntity.Option2Value = dataOrderDetail.OptionValue2;
            orderDetailEntity.Option3Name = dataOrderDetail.OptionName3;
            orderDetailEntity.Option3Value = dataOrderDetail.OptionValue3;
            orderDetailEntity.PackagingName = dataOrderDetail.PackagingName;
            orderDetailEntity.PackagingQty = dataOrderDetail.PackagingQty;
            orderDetailEntity.LinkedTo = dataOrderDetail.LinkedTo;
            orderDetailEntity.TaxFormula = dataOrderDetail.TaxFormula;
            orderDetailEntity.ItemDeliveryDate = dataOrderDetail.ItemDeliveryDate;
            orderDetailEntity.AmountTaxList = dataOrderDetail.AmountTaxList;
            orderDetailEntity.Weight = dataOrderDetail.Weight;
            orderDetailEntity.DimensionHeight = dataOrderDetail.DimensionHeight;
            orderDetailEntity.DimensionWidth = dataOrderDetail.DimensionWidth;
            orderDetailEntity.DimensionLength = dataOrderDetail.DimensionLength;
        }

        /// <summary>
        /// Maps one bundled-item row onto a bundled-item entity. GrossPrice is the only field
        /// guarded by HasValue; the quantity, identifiers and option pairs are always overwritten.
        /// </summary>
        internal static void CopyDataOrderBundleDetailToEntity(OrderDetailBundledItemV2Entity orderDetailBundledItem, DataOrderBundleDetails dataOrderBundleDetail)
        {
            orderDetailBundledItem.ItemOxID = dataOrderBundleDetail.BundledItemOxID;
            orderDetailBundledItem.ItemSKU = dataOrderBundleDetail.BundledItemSKU;
            orderDetailBundledItem.ItemName = dataOrderBundleDetail.BundledItemName;
            orderDetailBundledItem.Quantity = dataOrderBundleDetail.Quantity;
            if (dataOrderBundleDetail.GrossPrice.HasValue) orderDetailBundledItem.GrossPrice = dataOrderBundleDetail.GrossPrice;
            orderDetailBundledItem.Option1Name = dataOrderBundleDetail.BundledItemOptionName1;
            orderDetailBundledItem.Option1Value = dataOrderBundleDetail.BundledItemOptionValue1;
            orderDetailBundledItem.Option2Name = dataOrderBundleDetail.BundledItemOptionName2;
            orderDetailBundledItem.Option2Value = dataOrderBundleDetail.BundledItemOptionValue2;
            orderDetailBundledItem.Option3Name = dataOrderBundleDetail.BundledItemOptionName3;
            orderDetailBundledItem.Option3Value = dataOrderBundleDetail.BundledItemOptionValue3;
        }

        /// <summary>
        /// Récupère les bundle detail de la commande/devis et les ajoute
        /// </summary>
        /// <param name="identity"></param>
        /// <param name="dataOrderDetail"></param>
        /// <param name="orderDetailEntity"></param>
        internal static void GetOrderBundleDetails(IWSIdentity identity, IDataOrderDetail dataOrderDetail, OrderDetailV2Entity orderDetailEntity)
        {
            //On récupère les détails des bundles s'il y en a
            using (var orderBundleDetailsCRUDService = new OrderBundleDetailsCRUDService())
            {
                // Filters bundle rows on both the ValnetiaID and the line's own Id, so only
                // bundles of this exact detail line are returned.
                using (ITCEqualExpression expressionValnetiaId = new ITCEqualExpression("ValnetiaID", dataOrderDetail.ValnetiaId))
                using (ITCEqualExpression expressionOrderDetailId = new ITCEqualExpression("OrderDetailID", dataOrderDetail.Id))
                using (var aExpression = new ITCAndJunction())
                {
                    aExpression.Add(expressionValnetiaId);
                    aExpression.Add(expressionOrderDetailId);
                    // Both conditions of the AND junction must match, so rows with the right
                    // ValnetiaID but another OrderDetailID are excluded.
                    var dataOrderBundleDetails = orderBundleDetailsCRUDService.Select(identity, aExpression);
                    try
                    {
                        DataOrderBundleDetailAddRange(orderDetailEntity, dataOrderBundleDetails);
                    }
                    finally
                    {
                        // The selected rows are disposed in the finally block, so they are
                        // released even if mapping a bundle row throws.
                        CollectionUtils.DisposeAll(dataOrderBundleDetails);
                    }
                }
            }
        }

        /// <summary>
        /// Fills orderEntity.OrderDetails from the rows in their input order. identity is used only
        /// to query bundles when addBundleDetail is true. Every element must be a DataOrderDetail,
        /// or the cast on the copy line throws InvalidCastException.
        /// </summary>
        internal static void DataOrderDetailAddRange(IWSIdentity identity, OrderV2Entity orderEntity, IList<IDataOrderDetail> dataOrderDetailList, bool addBundleDetail)
        {
            if (CollectionUtils.IsElementListe(dataOrderDetailList))
            {
                var sDOrderDetail = new List<OrderDetailV2Entity>();
                for (int count = 0; count < dataOrderDetailList.Count; count++)
                {
                    var orderDetailEntity = (OrderDetailV2Entity) OrderFactory.NewOrderDetailV2Entity();
                    CopyDataOrderDetailToEntity(orderDetailEntity, (DataOrderDetail) dataOrderDetailList[count]);
                    // With bundles enabled this runs one CRUD select per detail line, so an order
                    // with 3 lines issues 3 bundle queries.
                    if (addBundleDetail) GetOrderBundleDetails(identity, dataOrderDetailList[count], orderDetailEntity);
                    sDOrderDetail.Add(orderDetailEntity);
                }
                // Replaces the whole OrderDetails array rather than appending to it.
                orderEntity.OrderDetails = sDOrderDetail.ToArray();
            }
        }

        /// <summary>
        /// Builds OrderDetailBundledItems for one detail line. If the list is rejected, for example
        /// when the query returned no rows, the line's existing bundled-item array is left as it
        /// was.
        /// </summary>
        internal static void DataOrderBundleDetailAddRange(OrderDetailV2Entity orderDetailEntity, IList<IDataOrderBundleDetails> dataOrderBundleDetails)
        {
            if (CollectionUtils.IsElementListe(dataOrderBundleDetails))
            {
                var sDOrderBundleDetail = new List<OrderDetailBundledItemV2Entity>();
                for (int count = 0; count < dataOrderBundleDetails.Count; count++)
                {
                    var orderDetailBundledItem = (OrderDetailBundledItemV2Entity) OrderFactory.NewOrderDetailBundledItemV2Entity();
                    // The cast requires each row to be a DataOrderBundleDetails instance; any
                    // other IDataOrderBundleDetails implementation throws InvalidCastException.
                    CopyDataOrderBundleDetailToEntity(orderDetailBundledItem, (DataOrderBundleDetails) dataOrderBundleDetails[count]);
                    sDOrderBundleDetail.Add(orderDetailBundledItem);
                }
                orderDetailEntity.OrderDetailBundledItems = sDOrderBundleDetail.ToArray();
            }
        }
    }
}
