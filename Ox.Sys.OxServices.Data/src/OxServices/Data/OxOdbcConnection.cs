/*
 * ODBC form of OxAbstractDbConnection. CreateDbConnection builds an OdbcConnection, and each
 * GetSchema overload casts DbConnection to OdbcConnection and forwards the call. The
 * OxDbSchemaName attribute tags the class as "OdbcConnection". Without an
 * OxProviderBuilderDbSchema attribute, the default schema builder is used unless one is passed in.
 */
namespace Ox.Sys.OxServices.Data
{
    using System.Data;
    using System.Data.Odbc;
    

    [OxDbSchemaName("OdbcConnection")]
    sealed class OxOdbcConnection : OxAbstractDbConnection
    {
        public OxOdbcConnection(string connectiopnString) : base(connectiopnString)
        {
        }
        public OxOdbcConnection(IDbConnection dbConnection, IOxProviderBuilderDbSchema builderDbSchemaName, IOxProviderBuilderSqlCommand providerBuilderSqlCommand) : base(dbConnection, builderDbSchemaName, providerBuilderSqlCommand)
        {
        }
        public OxOdbcConnection(string connectiopnString, IOxProviderBuilderDbSchema builderDbSchemaName, IOxProviderBuilderSqlCommand providerBuilderSqlCommand) : base(connectiopnString, builderDbSchemaName, providerBuilderSqlCommand)
        {
        }
        /// <summary>
        /// Passes null for the command builder, which the base constructor replaces with a default
        /// OxProviderBuilderSqlCommand.
        /// </summary>
        public OxOdbcConnection(IDbConnection dbConnection, IOxProviderBuilderDbSchema builderDbSchemaName) : base(dbConnection, builderDbSchemaName, null)
        {
        }
        public OxOdbcConnection(string connectiopnString, IOxProviderBuilderDbSchema builderDbSchemaName) : base(connectiopnString, builderDbSchemaName, null)
        {
        }
        protected override IDbConnection CreateDbConnection(string connectiopnString)
        {
            return new OdbcConnection(connectiopnString);
        }
        /// <summary>
        /// With a supplied connection that isn't an OdbcConnection, this cast throws
        /// InvalidCastException.
        /// </summary>
        public override System.Data.DataTable GetSchema()
        {
            return ((OdbcConnection)this.DbConnection).GetSchema();            
        }
        public override System.Data.DataTable GetSchema(string collectionName)
        {
            return ((OdbcConnection)this.DbConnection).GetSchema(collectionName);            
        }
        public override System.Data.DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return ((OdbcConnection)this.DbConnection).GetSchema(collectionName, restrictionValues);           
        }
    }
}
