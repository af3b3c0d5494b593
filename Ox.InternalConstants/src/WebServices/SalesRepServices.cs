/*
 * Holds sales rep keys as consts equal to their names, covering add, update, import, get, delete
 * and list, with no per-field entries.
 */
namespace Ox.InternalConstants.WebServices
{
    public static class SalesRepServices
    {
        public const string SalesRepAdd = "SalesRepAdd";
        public const string SalesRepUpdate = "SalesRepUpdate";
        public const string SalesRepImport = "SalesRepImport";
        public const string SalesRepGet = "SalesRepGet";
        public const string SalesRepDelete = "SalesRepDelete";
        public const string SalesRepGetList = "SalesRepGetList";
    }
}
