/*
 * Maps marketplace event names onto the log column keys of AmazonLogsFieldsName, so identifiers
 * and values differ. EventType resolves to "Type", and MarketOrderId and SiteID both resolve to
 * "Info2".
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class DataMarketPlaceEventsFieldsName
    {
        public const String LoggedAt = "LoggedAt";
        public const String EventType = "Type";
        public const String OrderId = "OrderID";
        public const String MerchantId = "MerchantID";
        public const String MarketPlaceId = "MarketPlaceID";
        public const String MarketOrderId = "Info2";
        public const String SiteID = "Info2";
    }
}
