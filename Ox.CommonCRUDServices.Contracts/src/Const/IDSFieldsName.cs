/*
 * Lists the keys for string resource rows, addressed by component code, language ID, type and IDS,
 * with the text itself under the key named String.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class IDSFieldsName
    {
        public const String ComponentCode = "ComponentCode";
        public const String LangID = "LangID";
        public const String Type = "Type";
        public const String IDS = "IDS";
        public const String String = "String";
    }
}
