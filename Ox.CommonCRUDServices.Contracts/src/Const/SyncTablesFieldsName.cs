
/*
 * Four string constants, each equal to its identifier, naming a table, an original file, the data
 * to synchronize and an application id.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SyncTablesFieldsName
    {
        // Fields
        public const string TableName = "TableName";
        public const string OrgFileName = "OrgFileName";
        public const string DataToSynchronize = "DataToSynchronize";
        public const string AppId = "AppId";
    }
}
