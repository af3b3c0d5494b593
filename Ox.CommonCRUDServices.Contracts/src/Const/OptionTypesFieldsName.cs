/*
 * Lists the keys for option type records: localized names, a system name and a type.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OptionTypesFieldsName
    {
        /// <summary>
        /// NameL0 to NameL7 are eight numbered name keys, declared beside eight language-suffixed
        /// Name_ keys; this class does not map one numbering onto the other.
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
        public const String SysName = "SysName";
        public const String Type = "Type";
    }
}
