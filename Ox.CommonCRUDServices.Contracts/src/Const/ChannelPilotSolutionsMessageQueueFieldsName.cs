/*
 * Lists the keys for queued message rows: status, CPS properties ID, the CPS order ID and the
 * local order ID, receive time and the XML message text.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class ChannelPilotSolutionsMessageQueueFieldsName
    {
        public const String Status = "Status";
        public const String CPSPropertiesID = "CPSPropertiesID";
        public const String CPSOrderId = "CPSOrderId";
        public const String OrderID = "OrderID";
        public const String ReceivedAt = "ReceivedAt";
        public const String XMLMsg = "XMLMsg";
    }
}
