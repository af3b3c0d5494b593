/*
 * Lists the keys for marketplace order links. MarketOrderID resolves to "AmazonOrderID", the same
 * key that AmazonOrdersFieldsName uses.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class MarketPlaceOrderFieldsName
    {
        public const String MerchantID = "MerchantID";
        public const String MarketPlaceID = "MarketPlaceID";
        public const String SiteID = "SiteID";
        public const String MarketOrderID = "AmazonOrderID";
        public const String OrderId = "OrderId";
    }
}
