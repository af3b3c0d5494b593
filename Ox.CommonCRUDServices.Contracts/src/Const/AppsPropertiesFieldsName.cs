/*
 * Lists the keys for app property records: SKU, query, property page, service ID, root tag, config
 * and context, each value equal to its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AppsPropertiesFieldsName
    {
        public const String AppSKU = "AppSKU";
        public const String Query = "Query";
        public const String PropertyPage = "PropertyPage";
        public const String ServiceID = "ServiceID";
        public const String AppRootTag = "AppRootTag";
        public const String AppConfig = "AppConfig";
        public const String AppContext = "AppContext";
    }
}
