/*
 * Lists the keys that link an external order, by OrderIdExternal and Source, to a local OrderID
 * under a CPSPropertiesID.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class ChannelPilotSolutionsOrdersFieldsName
    {
        public const String CPSPropertiesID = "CPSPropertiesID";
        public const String OrderIdExternal = "OrderIdExternal";
        public const String Source = "Source";
        public const String OrderID = "OrderID";
    }
}
