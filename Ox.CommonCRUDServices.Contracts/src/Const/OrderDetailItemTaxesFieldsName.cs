/*
 * Lists the keys for one tax on an order line. The row links item, order and order line through
 * ItemOxID, OrdersID and OrderDetailID. It also carries a tax rate ID, name and value, and a
 * related operation.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderDetailItemTaxesFieldsName
    {
        public const String ItemOxID = "ItemOxID";
        public const String OrdersID = "OrdersID";
        public const String OrderDetailID = "OrderDetailID";
        public const String TaxRateOxID = "TaxRateOxID";
        public const String TaxRateName = "TaxRateName";
        public const String TaxRate = "TaxRate";
        public const String RelatedOperation = "RelatedOperation";
    }
}
