/*
 * String constants CustomFieldType1 to CustomFieldType10 are ten keys whose values equal their
 * names. The count of ten matches the CustomField1 to CustomField10 keys in UserFieldsName.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class UsersPropertiesFieldsName
    {
        public const string CustomFieldType1 = "CustomFieldType1";

        public const string CustomFieldType2 = "CustomFieldType2";

        public const string CustomFieldType3 = "CustomFieldType3";

        public const string CustomFieldType4 = "CustomFieldType4";

        public const string CustomFieldType5 = "CustomFieldType5";

        public const string CustomFieldType6 = "CustomFieldType6";

        public const string CustomFieldType7 = "CustomFieldType7";

        public const string CustomFieldType8 = "CustomFieldType8";

        public const string CustomFieldType9 = "CustomFieldType9";

        public const string CustomFieldType10 = "CustomFieldType10";
    }
}
