/*
 * Turns a connection's metadata into an in-memory schema: GetSchema reads the Tables and Columns
 * metadata collections, builds one OxDbSchema, adds a table for each table row and, through
 * GetColum, a column for each matching column row. Which DataTable columns hold the table names,
 * column names, types, lengths and titles is not fixed here. Each read goes through the ColumnMap_
 * properties of the connection's BuilderDbSchemaName builder, and a mapping that names an absent
 * column throws. The connection is opened and closed only when it was found closed.
 */
using System;
using System.Data;
using System.Data.Odbc;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCData.Utils;


namespace Ox.Sys.OxServices.Data
{
    public static class OxSchemaHelper
    {

        #region Constantes

        /// <summary>
        /// Constante STR_OxdbConnection
        /// </summary>
        private const string STR_OxdbConnection = "oxdbConnection";

        /// <summary>
        /// Row filter for DataTable.Select. With a ColumnMap_TableName of TABLE_NAME and a table
        /// Client, it becomes TABLE_NAME ='Client', which keeps only that table's column rows.
        /// </summary>
        private const string cst_BuilderFilterSchema_TableName = "{0} ='{1}'";

        #endregion

        #region GetTypeCol

        /// <summary>
        /// Gets the name of the col.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="builder">The builder.</param>
        /// <returns></returns>
        private static string getNameCol(DataRow row, IOxProviderBuilderDbSchema builder)
        {
            // Checked before reading, so a wrong mapping surfaces as
            // BuilderSchemaTechnicalException naming the missing column rather than as the
            // ArgumentException the DataRow indexer throws for an unknown column.
            if (!row.Table.Columns.Contains(builder.ColumnMap_ColumnName)) throw new BuilderSchemaTechnicalException("ColumnMap_ColumnName not Found : " + builder.ColumnMap_ColumnName);
            return row[builder.ColumnMap_ColumnName].Cast<string>();
        }

        #endregion

        #region NewOxDbColumn

        /// <summary>
        /// News the ox database column.
        /// </summary>
        /// <param name="dbTable">The database table.</param>
        /// <param name="row">The row.</param>
        /// <param name="builder">The builder.</param>
        /// <returns></returns>
        /// <exception cref="Ox.Sys.OxServices.Data.BuilderSchemaTechnicalException"></exception>
        internal static OxDbColumn NewOxDbColumn(IOxDbTable dbTable, DataRow row, IOxProviderBuilderDbSchema builder)
        {
            // The type-name and table-name mappings are both validated before any value is read;
            // the column-name mapping is checked later, inside getNameCol.
            if (!row.Table.Columns.Contains(builder.ColumnMap_Schema_TypeName)) throw new BuilderSchemaTechnicalException("ColumnMap_Schema_TypeName not Found : " + builder.ColumnMap_Schema_TypeName);
            if (!row.Table.Columns.Contains(builder.ColumnMap_TableName)) throw new BuilderSchemaTechnicalException("ColumnMap_TableName not Found : " + builder.ColumnMap_TableName);
            string t_TableName = row[builder.ColumnMap_TableName].Cast<string>();
            string t_TypeName = row[builder.ColumnMap_Schema_TypeName].Cast<string>();


            string t_ColumnName = getNameCol(row, builder);

            // Rejects a column row that belongs to another table, for instance when rows reach
            // here without the GetColum filter.
            if (!t_TableName.IdemTEXT(dbTable.TableName)) throw new BuilderSchemaTechnicalException(STRUtils.Format("Column ({0}.{1}) is not for the table ({2})", t_TableName, t_ColumnName, dbTable.TableName));
            int t_Length;
            // A builder implementing IInternaltProviderBuilderDbSchema may leave the length column
            // out entirely and gets -1. Any other builder must map it, or
            // ProviderBuilderDbSchemaException is thrown.
            if (builder is IInternaltProviderBuilderDbSchema)
            {
                t_Length = row.Table.Columns.Contains(builder.ColumnMap_Schema_Length) && !row.IsNull(builder.ColumnMap_Schema_Length) ? row[builder.ColumnMap_Schema_Length].Cast<int>() : (-1);
            }
            else
            {
                if (!row.Table.Columns.Contains(builder.ColumnMap_Schema_Length)) throw new ProviderBuilderDbSchemaException("ColumnMap_Schema_Length not Found : " + builder.ColumnMap_Schema_Length);
                // The mapping was already checked above: -1 is left for a NULL length (a column
                // that is not text).
                t_Length = row.Table.Columns.Contains(builder.ColumnMap_Schema_Length) && !row.IsNull(builder.ColumnMap_Schema_Length) ? row[builder.ColumnMap_Schema_Length].Cast<int>() : (-1);
            }

            OxDbColumn t_OxDbColumn = new OxDbColumn(dbTable, t_ColumnName, t_TypeName, t_Length, builder);
            // The title is optional. A blank mapping, or a mapping to a column absent from the
            // row, leaves Title unset without an exception.
            if (!builder.ColumnMap_ColumnTitle.IsNullOrEmptyOrWhiteSpace() && row.Table.Columns.Contains(builder.ColumnMap_ColumnTitle))
            {
                t_OxDbColumn.Title = row[builder.ColumnMap_ColumnTitle].Cast<string>();
            }
            return t_OxDbColumn;
        }


        #endregion

        #region NewOxDbTable

        /// <summary>
        /// News the ox database table.
        /// </summary>
        /// <param name="dbSchema">The database schema.</param>
        /// <param name="row">The row.</param>
        /// <param name="builder">The builder.</param>
        /// <returns></returns>
        /// <exception cref="Ox.Sys.OxServices.Data.BuilderSchemaTechnicalException"></exception>
        internal static OxDbTable NewOxDbTable(IOxDbSchema dbSchema, DataRow row, IOxProviderBuilderDbSchema builder)
        {
            // Only the table name is taken from the row. The new table is tied to dbSchema, and
            // its columns are added afterwards by GetColum.
            if (!row.Table.Columns.Contains(builder.ColumnMap_TableName)) throw new BuilderSchemaTechnicalException("ColumnMap_TableName not Found : " + builder.ColumnMap_TableName);
            return new OxDbTable(row[builder.ColumnMap_TableName].Cast<string>(), dbSchema);
        }
        #endregion

        private static void GetColum(DataTable columns, OxDbTable dbTable, IOxProviderBuilderDbSchema builder)
        {
            // Select keeps only this table's rows, so one Columns collection holding every table's
            // columns can be passed to every call.
            foreach (DataRow rowK in columns.Select(cst_BuilderFilterSchema_TableName.Format(builder.ColumnMap_TableName, dbTable.TableName)))
            {

                string columnName = getNameCol(rowK, builder);
                // builder.ColumnNameValid decides which columns enter the schema, and rejected
                // names are skipped without an error. AddColum receives the raw row.
                if (builder.ColumnNameValid(columnName))
                {
                    dbTable.AddColum(dbTable, rowK, builder);
                }
            }
        }

        public static IOxDbSchema GetSchema(IOxDbConnection oxdbConnection, string tablesFilter)
        {
            if (oxdbConnection == null) throw new OxArgumentNullException(STR_OxdbConnection);
            

            // Remembered so that only a connection opened here is closed here; a connection the
            // caller left open stays open after the call.
            bool t_IsOpen = oxdbConnection.State == ConnectionState.Open;
            DataTable userTables = null;
            DataTable columns = null;
            try
            {
                try
                {
                    // Without a filter, both collections are read unrestricted in a single
                    // open-close cycle. The tables are built further down from these DataTables,
                    // after the connection is already closed.
                    if (tablesFilter == null)
                    {
                        if (!t_IsOpen) oxdbConnection.Open();
                        userTables = oxdbConnection.GetSchema(OdbcMetaDataCollectionNames.Tables);
                        columns = oxdbConnection.GetSchema(OdbcMetaDataCollectionNames.Columns);
                    }
                }
                finally
                {
                    if (!t_IsOpen) oxdbConnection.Close();
                }
              
                // The schema name comes from an OxDbSchemaNameAttribute on the connection's
                // concrete type; without one, the type's simple name is used.
                OxDbSchemaNameAttribute t_SchemaName = oxdbConnection.GetType().GetCustomAttributesNotAllowMultiple<OxDbSchemaNameAttribute, Type>();
                if (t_SchemaName == null) t_SchemaName = new OxDbSchemaNameAttribute(oxdbConnection.GetType().Name);   
                
                OxDbSchema oxDbSchema = new OxDbSchema(t_SchemaName.Name, oxdbConnection.ProviderBuilderSqlCommand.NewProviderBuilderSqlCommand());
                oxDbSchema.Description = t_SchemaName.Description;

                if (tablesFilter != null)
                {
                    try
                    {
                        if (!t_IsOpen) oxdbConnection.Open();
                        // tablesFilter is a semicolon-separated list of table names, so
                        // "Client;Order" gives two lookups. Each restriction array puts the name
                        // in the third slot, which is the table-name restriction in the ODBC
                        // layout of both collections.
                        foreach (string str in tablesFilter.StringToArrayString(";"))
                        {
                            userTables = oxdbConnection.GetSchema(OdbcMetaDataCollectionNames.Tables, new string[] { null, null, str.Cast<string>(), null });
                            columns = oxdbConnection.GetSchema(OdbcMetaDataCollectionNames.Columns, new string[] { null, null, str.Cast<string>(), null });
                            // A name that matches no table adds nothing. When several rows match,
                            // only the first becomes a table, while GetColum still selects columns
                            // by that table's name.
                            if (userTables.Rows.Count > 0)
                            {
                                GetColum(columns, oxDbSchema.AddTable(oxDbSchema, userTables.Rows[0], oxdbConnection.BuilderDbSchemaName), oxdbConnection.BuilderDbSchemaName);
                            }

                        }
                    }
                    finally
                    {
                        if (!t_IsOpen) oxdbConnection.Close();
                    }
                }
                else
                {
                    // Every row from the unfiltered read becomes a table. userTables is filled
                    // only in the null-filter branch above, which is the case this else handles.
                    foreach (DataRow rowT in userTables.Rows)
                    {
                      
                        GetColum(columns, oxDbSchema.AddTable(oxDbSchema, rowT, oxdbConnection.BuilderDbSchemaName), oxdbConnection.BuilderDbSchemaName);
                    }
                }

                return oxDbSchema;
            }
            finally
            {
                // The DataTables from the last read are passed to ClassUtils.FreeObject whether
                // building succeeded or threw.
                ClassUtils.FreeObject(userTables);
                ClassUtils.FreeObject(columns);
            }
        }

    }
}
