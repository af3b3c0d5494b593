/*
 * Lists the keys for a catalog access rule: an access type ID, a name, a FieldName and FieldValue
 * pair, and a Selected key.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class CatalogAccessRightsFieldsName
    {
        public const String AccessTypeID = "AccessTypeID";
        public const String Name = "Name";
        public const String FieldName = "FieldName";
        public const String FieldValue = "FieldValue";
        public const String Selected = "Selected";
    }
}
