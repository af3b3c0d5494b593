/*
 * Two string constants, each equal to its own member name.
 */
namespace Ox.CommonApplicationServices
{
    public static class DPOnlineResourceStrings
    {
        public const string LastDateOfUse = "LastDateOfUse";
        public const string Active = "Active";
    }
}
