/*
 * Lists the keys for an order change log entry: the order ID, a processor code and a comment.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderChangeLogFieldsName
    {
        public const String OrderID = "OrderID";
        public const String PMProcessorCode = "PMProcessorCode";
        public const String Comment = "Comment";
    }
}
