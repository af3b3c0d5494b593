/*
 * Lists the keys for an order event log entry: order and event IDs, date, comment, published key,
 * file attachment, title, SentEmail and SentSMS keys, and the SMS message. OrderEventID points at
 * rows named by OrderEventFieldsName.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderEventLogFieldsName
    {
        public const String OrdersID = "OrdersID";
        public const String OrderEventID = "OrderEventID";
        public const String Date = "Date";
        public const String Comment = "Comment";
        public const String Published = "Published";
        public const String FileAttachment = "FileAttachment";
        public const String Title = "Title";
        public const String SentEmail = "SentEmail";
        public const String SentSMS = "SentSMS";
        public const String SMSMessage = "SMSMessage";
    }
}
