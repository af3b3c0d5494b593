/*
 * Holds two const keys, Get and GetList, each valued as its own name.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class ProgressStateServices
    {
        public const string ProgressStateGet = "ProgressStateGet";
        public const string ProgressStateGetList = "ProgressStateGetList";
    }
}
