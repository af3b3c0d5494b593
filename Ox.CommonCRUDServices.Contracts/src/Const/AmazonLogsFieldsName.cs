/*
 * Lists the column keys for a log row: time, type, three info slots, property, order, user,
 * merchant and marketplace IDs, the log text and a retry value.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AmazonLogsFieldsName
    {
        public const String LoggedAt = "LoggedAt";
        public const String Type = "Type";
        /// <summary>
        /// Info1, Info2 and Info3 are generic slots; DataMarketPlaceEventsFieldsName reads the
        /// Info2 key under other names.
        /// </summary>
        public const String Info1 = "Info1";
        public const String Info2 = "Info2";
        public const String AmazonPropID = "AmazonPropID";
        public const String OrderID = "OrderID";
        public const String UserID = "UserID";
        public const String Log = "Log";
        public const String Info3 = "Info3";
        public const String MerchantID = "MerchantID";
        public const String MarketPlaceID = "MarketPlaceID";
        public const String Retry = "Retry";
    }
}
