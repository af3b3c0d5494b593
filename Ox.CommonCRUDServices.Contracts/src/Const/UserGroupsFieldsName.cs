/*
 * String constants naming user group fields. GroupIsDefault and Default are two separate keys,
 * each with its own value.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class UserGroupsFieldsName
    {
        public const string Name = "Name";

        public const string TaxClassID = "TaxClassID";

        public const string GroupIsDefault = "GroupIsDefault";

        public const string Default = "Default";
    }
}
