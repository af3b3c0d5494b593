/*
 * Keys a user can be matched on; the default 0 is UserEmail.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum UserMatchingIndexKeyValue : short
    {
        UserEmail = 0,
        UserName = 1,
        UserOxID = 2,
    }
}
