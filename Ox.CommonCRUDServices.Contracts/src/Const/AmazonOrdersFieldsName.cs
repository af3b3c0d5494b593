/*
 * Lists the keys for a row that links an AmazonOrderID to a local OrderID, with fee, merchant,
 * marketplace and site. MarketPlaceOrderFieldsName reuses the "AmazonOrderID" value as its
 * MarketOrderID.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AmazonOrdersFieldsName
    {
        public const String AmazonPropID = "AmazonPropID";
        public const String AmazonOrderID = "AmazonOrderID";
        public const String OrderID = "OrderID";
        public const String Fee = "Fee";
        public const String MerchantID = "MerchantID";
        public const String MarketPlaceID = "MarketPlaceID";
        public const String SiteID = "SiteID";
    }
}
