/*
 * SQL Server Compact form of OxAbstractDbConnection. It creates its connection through an
 * ITCManagerDriver for "SQLServerCeDriver" and answers schema requests by querying the
 * INFORMATION_SCHEMA views directly. Each query runs on this connection, opening it only if it was
 * closed, and the rows are loaded into a DataTable named after the requested collection. Only
 * Tables, Columns, Indexes and the parameterless overload are answered; any other request throws
 * OxNotImplementedException.
 */
namespace Ox.Sys.OxServices.Data
{
    using System;
    using System.Data;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;

    [Serializable]
    [OxDbSchemaName("SqlCe")]
    [OxProviderBuilderDbSchema(ColumnMap_Schema_Length = "COLUMN_SIZE")]
    public sealed class OxSqlceConnection : OxAbstractDbConnection
    {
        /// <summary>
        /// Joins each column to its provider type and, by a left join, to any index on it.
        /// Unindexed columns therefore still appear, with null index fields, and a column in
        /// several indexes appears once per index.
        /// </summary>
        const string get_SchemaColumn =
     @"SELECT  
COL.TABLE_NAME,  
COL.COLUMN_NAME,
PT.TYPE_NAME,
PT.COLUMN_SIZE,
PT.DATA_TYPE
,IDX.INDEX_NAME
,IDX.PRIMARY_KEY
,IDX.AUTO_UPDATE
FROM INFORMATION_SCHEMA.COLUMNS COL
INNER JOIN INFORMATION_SCHEMA.PROVIDER_TYPES                AS PT   ON COL.DATA_TYPE = PT.TYPE_NAME
LEFT OUTER JOIN  INFORMATION_SCHEMA.INDEXES                     AS IDX ON (COL.TABLE_NAME = IDX.TABLE_NAME AND COL.COLUMN_NAME = IDX.COLUMN_NAME)
";
        const string get_SchemaTables = @"SELECT  
TAB.TABLE_NAME
,TAB.TABLE_TYPE
FROM
INFORMATION_SCHEMA.TABLES TAB";

        private static DataTable SetSchema(string tableName, IDataReader reader)
        {
            // Constraints are off so that duplicate or null key values in the rows don't fail the
            // load; the one table loaded is returned.
            using (var d = new DataSet { EnforceConstraints = false })
            {
                d.Load(reader, LoadOption.OverwriteChanges, tableName);
                return d.Tables[0];
            }


        }
        public OxSqlceConnection(string connectiopnString) : base(connectiopnString)
        {

        }
        protected override IDbConnection CreateDbConnection(string connectiopnString)
        {
            // The driver context is disposed once it has produced the connection, which is kept.
            using (var context = new ITCManagerDriver("SQLServerCeDriver", connectiopnString))
            {
                IDbConnection result = context.Driver.NewConnection();
                result.ConnectionString = connectiopnString;
                return result;
            }
        }
        public override System.Data.DataTable GetSchema()
        {
            return InternalGetSchema(get_SchemaColumn, "All");
        }
        DataTable InternalGetSchema(string req, string collectionName)
        {
            // The connection is closed again in finally only if this method opened it, so a
            // connection the caller already opened stays open.
            bool closed = this.DbConnection.State == ConnectionState.Closed;
            if (closed)
            {
                this.DbConnection.Open();
            }
            try
            {


                using (var cmd = this.DbConnection.CreateCommand())
                {
                    cmd.CommandText = req;
                    cmd.CommandType = CommandType.Text;

                    using (var reader = cmd.ExecuteReader())
                    {
                        try
                        {
                            return SetSchema(collectionName, reader);
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }

                }
            }
            finally
            {
                if (closed)
                {
                    this.DbConnection.Close();
                }
            }
        }

        public override System.Data.DataTable GetSchema(string collectionName)
        {
            if (collectionName.IsNullOrEmpty())
            {
                throw new OxArgumentException("collectionName not defined");
            }
            // The upper-cased name is compared with IdemTEXT against the ODBC collection names.
            // Columns and Indexes both use the column query, and a name that matches none of them
            // throws.
            string up = collectionName.ToUpperInvariant();
            string req = null;
            if (STRUtils.IdemTEXT(up, System.Data.Odbc.OdbcMetaDataCollectionNames.Tables))
            {
                req = get_SchemaTables;
            }
            if (STRUtils.IdemTEXT(up, System.Data.Odbc.OdbcMetaDataCollectionNames.Columns))
            {
                req = get_SchemaColumn;
            }
            if (STRUtils.IdemTEXT(up, System.Data.Odbc.OdbcMetaDataCollectionNames.Indexes))
            {
                req = get_SchemaColumn;
            }
            if (req == null)
            {
                throw new OxNotImplementedException("GetSchema : " + collectionName);
            }
            return InternalGetSchema(req, collectionName);

        }
        public override System.Data.DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            throw new OxNotImplementedException();

        }
    }
}
