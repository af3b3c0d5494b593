/*
 * Holds the string keys for three user fields, each equal to its constant's name.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class ADUsersFieldsName
    {
        public const string Email = "Email";
        public const string WSToken = "WSToken";
        public const string AccessRights = "AccessRights";
    }
}
