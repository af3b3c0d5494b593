/*
 * Turns order-detail rows into QuotationDetailV2Entity objects for a quotation.
 * DataQuotationDetailAddRange creates one entity per row through QuotationFactory, fills it with
 * CopyDataQuotationDetailToEntity and stores the results, in input order, as the quotation's
 * QuotationDetails array. Unlike the order path, this code fetches no bundled items.
 */
#region Using

using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;
using Ox.CommonCRUDServices.Contracts;

#endregion

namespace Ox.WinApplicationServices.Helper
{
    internal class InnerQuotationDetailHelper
    {
        /// <summary>
        /// Quotation lines are read through the same IDataOrderDetail contract as order lines.
        /// Every element must be a DataOrderDetail, or the cast on the copy line throws
        /// InvalidCastException.
        /// </summary>
        internal static void DataQuotationDetailAddRange(QuotationV2Entity quotationEntity,
                                                IList<IDataOrderDetail> dataQuotationDetailList)
        {
            if (CollectionUtils.IsElementListe(dataQuotationDetailList))
            {
                var sDOrderDetail = new List<QuotationDetailV2Entity>();
                for (int count = 0; count < dataQuotationDetailList.Count; count++)
                {
                    // Despite its name, this variable holds a quotation detail entity, not an
                    // order.
                    var orderEntity = (QuotationDetailV2Entity) QuotationFactory.NewQuotationDetailV2Entity();
                    CopyDataQuotationDetailToEntity(quotationEntity, orderEntity, (DataOrderDetail) dataQuotationDetailList[count]);
                    sDOrderDetail.Add(orderEntity);
                }
                // Replaces the whole QuotationDetails array. If CollectionUtils.IsElementListe
                // rejects the input, the existing array is left untouched.
                quotationEntity.QuotationDetails = sDOrderDetail.ToArray();
                
            }
        }
        /// <summary>
        /// Copies the same fields as the order-detail mapping except TaxFormula, ItemDeliveryDate
        /// and AmountTaxList, which this method does not set. The quotationEntity parameter is not
        /// read here.
        /// </summary>
        internal static void CopyDataQuotationDetailToEntity(QuotationV2Entity quotationEntity, QuotationDetailV2Entity quotationDetailEntity, DataOrderDetail dataOrderDetail)
        {
            quotationDetailEntity.ItemSKU = dataOrderDetail.ItemSKU;
            quotationDetailEntity.ItemName = dataOrderDetail.ItemName;
            quotationDetailEntity.Quantity = dataOrderDetail.Quantity;
            // Nullable amounts are copied only when present, so a null source value keeps the
            // entity's current value. Unguarded fields are overwritten even with null.
            if (dataOrderDetail.GrossPrice.HasValue) quotationDetailEntity.GrossPrice = dataOrderDetail.GrossPrice;
            if (dataOrderDetail.DiscountRate.HasValue) quotationDetailEntity.DiscountRate = dataOrderDetail.DiscountRate;
            if (dataOrderDetail.EcotaxValueTaxIncl.HasValue) quotationDetailEntity.EcoTaxValueTaxIncl = dataOrderDetail.EcotaxValueTaxIncl;
            if (dataOrderDetail.TaxRate.HasValue) quotationDetailEntity.TaxRate = dataOrderDetail.TaxRate;
            quotationDetailEntity.ItemOxID = dataOrderDetail.ItemOxID;
            quotationDetailEntity.ItemSKUOriginal = dataOrderDetail.ItemSKUOriginal;
            quotationDetailEntity.Attribute1Name = dataOrderDetail.Attribute1Name;
            quotationDetailEntity.Attribute1Value = dataOrderDetail.Attribute1Value;
            quotationDetailEntity.Attribute2Name = dataOrderDetail.Attribute2Name;
            quotationDetailEntity.Attribute2Value = dataOrderDetail.Attribute2Value;
            quotationDetailEntity.AttributeTextName = dataOrderDetail.AttributeTextName;
            quotationDetailEntity.AttributeTextValue = dataOrderDetail.AttributeTextValue;
            if (dataOrderDetail.GrossAmount.HasValue) quotationDetailEntity.GrossAmount = dataOrderDetail.GrossAmount;
            if (dataOrderDetail.NetPrice.HasValue) quotationDetailEntity.NetPrice = dataOrderDetail.NetPrice;
            if (dataOrderDetail.NetAmount.HasValue) quotationDetailEntity.NetAmount = dataOrderDetail.NetAmount;
            if (dataOrderDetail.VATAmount.HasValue) quotationDetailEntity.VATAmount = dataOrderDetail.VATAmount;
            quotationDetailEntity.DiscountCoupon = dataOrderDetail.DiscountCoupon;
            // The row's Free flag is stored in the entity's Offered property.
            quotationDetailEntity.Offered = dataOrderDetail.Free;
            quotationDetailEntity.Option1Name = dataOrderDetail.OptionName1;
            quotationDetailEntity.Option1Value = dataOrderDetail.OptionValue1;
            quotationDetailEntity.Option2Name = dataOrderDetail.OptionName2;
            quotationDetailEntity.Option2Value = dataOrderDetail.OptionValue2;
            quotationDetailEntity.Option3Name = dataOrderDetail.OptionName3;
            quotationDetailEntity.Option3Value = dataOrderDetail.OptionValue3;
            quotationDetailEntity.PackagingName = dataOrderDetail.PackagingName;
            quotationDetailEntity.PackagingQty = dataOrderDetail.PackagingQty;
            quotationDetailEntity.LinkedTo = dataOrderDetail.LinkedTo;
            quotationDetailEntity.Weight = dataOrderDetail.Weight;
            quotationDetailEntity.DimensionHeight = dataOrderDetail.DimensionHeight;
            quotationDetailEntity.DimensionWidth = dataOrderDetail.DimensionWidth;
            quotationDetailEntity.DimensionLength = dataOrderDetail.DimensionLength;
        }
    }
}
