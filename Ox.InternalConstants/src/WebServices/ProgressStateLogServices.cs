/*
 * Holds two const keys whose values equal their names; neither one starts with the
 * ProgressStateLog prefix.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class ProgressStateLogServices
    {
        public const string GetOrderProgressStateLogs = "GetOrderProgressStateLogs";
        public const string GetUpdatedOrderList = "GetUpdatedOrderList";
    }
}
