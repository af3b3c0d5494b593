/*
 * SQL Server form of OxAbstractDbConnection: it creates a SqlConnection from the connection string
 * and forwards the GetSchema overloads to it. Its attribute maps the schema's type-name and length
 * columns to DATA_TYPE and CHARACTER_MAXIMUM_LENGTH.
 */
namespace Ox.Sys.OxServices.Data
{
    using System.Data;
    using System.Data.SqlClient;
    
    [OxDbSchemaName("SqlServer")]
    [OxProviderBuilderDbSchema(ColumnMap_Schema_TypeName = "DATA_TYPE", ColumnMap_Schema_Length = "CHARACTER_MAXIMUM_LENGTH")]
    sealed class OxSqlConnection : OxAbstractDbConnection
    {
        public OxSqlConnection(string connectiopnString) : base(connectiopnString)
        {
        }
        protected override IDbConnection CreateDbConnection(string connectiopnString)
        {
            return new SqlConnection(connectiopnString);
        }

       
        public override System.Data.DataTable GetSchema()
        {
            return ((SqlConnection)this.DbConnection).GetSchema();
        }
        public override System.Data.DataTable GetSchema(string collectionName)
        {
            return ((SqlConnection)this.DbConnection).GetSchema(collectionName);
        }
        public override System.Data.DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return ((SqlConnection)this.DbConnection).GetSchema(collectionName, restrictionValues);
        }
    }
}
