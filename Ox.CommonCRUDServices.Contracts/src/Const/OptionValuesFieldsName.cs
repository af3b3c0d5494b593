/*
 * Lists the keys for option value records: the owning option type ID, a code, and localized names.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OptionValuesFieldsName
    {
        public const String OptionTypeID = "OptionTypeID";
        public const String Code = "Code";
        /// <summary>
        /// The name keys follow the same layout as OptionTypesFieldsName: eight numbered NameL
        /// keys, then eight language-suffixed Name_ keys, with identical values.
        /// </summary>
        public const String NameL0 = "NameL0";
        public const String NameL1 = "NameL1";
        public const String NameL2 = "NameL2";
        public const String NameL3 = "NameL3";
        public const String NameL4 = "NameL4";
        public const String NameL5 = "NameL5";
        public const String NameL6 = "NameL6";
        public const String NameL7 = "NameL7";
        public const String Name_FR = "Name_FR";
        public const String Name_EN = "Name_EN";
        public const String Name_ES = "Name_ES";
        public const String Name_DE = "Name_DE";
        public const String Name_IT = "Name_IT";
        public const String Name_NL = "Name_NL";
        public const String Name_CA = "Name_CA";
        public const String Name_PT = "Name_PT";
    }
}
