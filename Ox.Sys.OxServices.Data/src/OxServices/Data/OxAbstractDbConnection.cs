/*
 * Base class that wraps an ADO.NET IDbConnection with lazily built schema information and a SQL
 * command builder. Subclasses supply the connection for a string through CreateDbConnection and
 * implement the three GetSchema overloads; constructors take a driver context, a ready connection
 * or a connection string. The schema builder comes from an OxProviderBuilderDbSchema attribute on
 * the concrete type unless one is passed in, and DbSchema is built through OxSchemaHelper on first
 * access. Disposal closes an open connection, then releases the held components.
 */
namespace Ox.Sys.OxServices.Data
{
    using System;
    using System.Data;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxServices.Contracts;

    [Serializable]
    public abstract class OxAbstractDbConnection : OxObject, IOxDbConnection
    {
        /// <summary>
        /// These two fields are not serialized, so a deserialized copy holds null for both.
        /// </summary>
        [NonSerialized]
        private IDbConnection dbConnection;
        [NonSerialized]
        private IOxDbSchema dbSchema;
        /// <summary>
        /// Null until BuilderDbSchemaName resolves it, unless a constructor was given one.
        /// </summary>
        private IOxProviderBuilderDbSchema _BuilderDbSchemaName;
        private IOxProviderBuilderSqlCommand providerBuilderSqlCommand;
        private string tablesFilter;

        protected abstract IDbConnection CreateDbConnection(string connectiopnString);
        public abstract DataTable GetSchema();
        public abstract DataTable GetSchema(string collectionName);
        public abstract DataTable GetSchema(string collectionName, string[] restrictionValues);

        public string TablesFilter
        {
            get
            {
                return tablesFilter;
            }
            set
            {
                tablesFilter = value;
            }
        }
        public IOxProviderBuilderSqlCommand ProviderBuilderSqlCommand
        {
            get
            {
                return providerBuilderSqlCommand;
            }
        }
        public IOxProviderBuilderDbSchema BuilderDbSchemaName
        {
            get
            {
                if (this._BuilderDbSchemaName == null)
                {
                    // Reads the attribute on the runtime type, so a subclass such as
                    // OxSqlConnection gets its own column mapping; without one the default
                    // provider is used. The result is cached while it stays non-null.
                    var result = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxProviderBuilderDbSchemaAttribute, Type>(GetType());
                    if (result == null)
                    {
                        this._BuilderDbSchemaName = OxProviderBuilderDbSchemaAttribute.Default();
                    }
                    else
                    {
                        this._BuilderDbSchemaName = result.GetProvider();
                    }


                }
                return this._BuilderDbSchemaName;
            }
        }
        protected override void ExpliciteDispose()
        {
            try
            {
                // The connection is closed if open before being freed, and the schema and builders
                // are freed after it.
                if (dbConnection.State == ConnectionState.Open)
                {
                    dbConnection.Close();
                }
                ClassUtils.FreeAndNull(ref dbConnection);
                ClassUtils.FreeAndNull(ref dbSchema);
                ClassUtils.FreeAndNull(ref _BuilderDbSchemaName);
                ClassUtils.FreeAndNull(ref providerBuilderSqlCommand);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        public IOxDbSchema DbSchema
        {
            get
            {
                if (dbSchema == null)
                {
                    // The schema is built from tablesFilter on the first read; changing
                    // TablesFilter afterwards doesn't rebuild it, so set the filter before the
                    // first access.
                    dbSchema = GetOxDbSchema(tablesFilter);
                }
                return dbSchema;
            }
        }

        public ConnectionState State
        {
            get
            {
                return dbConnection.State;
            }
        }
        public IDbConnection DbConnection
        {
            get
            {
                return dbConnection;
            }
        }
        internal OxAbstractDbConnection(ITCManagerDriver context)
        {
            if (context == null)
            {
                throw new OxArgumentNullException("context");
            }
            // The schema builder is left for lazy attribute lookup.
            dbConnection = context.Driver.NewConnection();
            dbConnection.ConnectionString = context.StrConnectionString;
            providerBuilderSqlCommand = new OxProviderBuilderSqlCommand();
        }
        protected OxAbstractDbConnection(IDbConnection dbConnection)
        {
            if (dbConnection == null)
            {
                throw new OxArgumentNullException("dbConnection");
            }
            this.dbConnection = dbConnection;
            providerBuilderSqlCommand = new OxProviderBuilderSqlCommand();

        }
        protected OxAbstractDbConnection(string connectiopnString)
        {
            if (connectiopnString.IsNullOrEmpty())
            {
                throw new OxArgumentNullException("connectiopnString");
            }
            // CreateDbConnection is abstract and is called from this base constructor, so the
            // subclass override runs before the subclass constructor body and can't rely on fields
            // that body sets.
            this.dbConnection = CreateDbConnection(connectiopnString);
            providerBuilderSqlCommand = new OxProviderBuilderSqlCommand();

        }
        protected OxAbstractDbConnection(IDbConnection dbConnection, IOxProviderBuilderDbSchema builderDbSchemaName, IOxProviderBuilderSqlCommand providerBuilderSqlCommand)
            : this(dbConnection)
        {
            // A null schema builder keeps the lazy attribute lookup, and a null command builder is
            // replaced by the default.
            this._BuilderDbSchemaName = builderDbSchemaName;
            this.providerBuilderSqlCommand = providerBuilderSqlCommand ?? new OxProviderBuilderSqlCommand();

        }
        protected OxAbstractDbConnection(string connectiopnString, IOxProviderBuilderDbSchema builderDbSchemaName, IOxProviderBuilderSqlCommand providerBuilderSqlCommand)
            : this(connectiopnString)
        {
            this._BuilderDbSchemaName = builderDbSchemaName;
            this.providerBuilderSqlCommand = providerBuilderSqlCommand ?? new OxProviderBuilderSqlCommand();

        }


        public IDbCommand CreateCommand()
        {
            return dbConnection.CreateCommand();
        }
        public void Open()
        {
            dbConnection.Open();
        }
        public void Close()
        {
            dbConnection.Close();
        }
        public IOxDbSchema GetOxDbSchema(string tablesFilter)
        {
            return OxSchemaHelper.GetSchema(this, tablesFilter);
        }
        /// <summary>
        /// Tests only a closed connection: it opens it, returns a default result and closes it in
        /// finally, leaving the state as found. Any other state gets code 300 with the state in the
        /// message, and an exception while opening gets code 500 with the exception attached.
        /// </summary>
        public IResult TestConnection()
        {
            ResultService result;
            bool closed = dbConnection.State == ConnectionState.Closed;
            try
            {
                if (closed)
                {
                    dbConnection.Open();
                    result = new ResultService();
                }
                else
                {
                    result = new ResultService(300, "Testing impossible, status connection: " + dbConnection.State);
                }
            }
            catch (Exception ex)
            {
                result = new ResultService(500, ex.Message, ex);
            }
            finally
            {
                if (closed)
                {
                    dbConnection.Close();
                }
            }
            return result;
        }
    }
}
