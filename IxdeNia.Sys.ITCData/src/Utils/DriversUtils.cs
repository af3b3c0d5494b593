/*
 * Builds, configures and tests ITCManagerDriver instances, and caches command parameter sets.
 * Configured paths call ManagerConfigQuery.InfosDriverAttribute for a context and type, then
 * branch on which of two provider configuration interfaces the result implements: one supplies a
 * driver object, the other a driver name. The TestConnection overloads build a manager from that
 * data, open and close it, and report failure instead of throwing. Private placeholder types fill
 * each ADO.NET role so that NewManagerDriverEmptyDB can assemble a driver with no real database
 * behind it. _ITCParamsCache holds _ITCSqlCommandCache entries by id, and each entry keeps its own
 * cloned copies of the parameters.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Diagnostics;

using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Utils
{
    public static class DriversUtils
    {
        /// <summary>
        /// Message prefixes for configuration failures; GetConnectionString and NewITCManagerDriver
        /// append a type's full name to the first two before throwing.
        /// </summary>
        private const string STR_ErreurTypéeÀIntégrerServiceNonDéfini =                 "Erreur typée à intégrer : Service non défini : ";
        private const string STR_ErreurTypéeÀIntégrerTypeDeServiceNonGéréVérifier =     "Erreur typée à intégrer : Type de service non géré. Vérifier l'interface d'implémentée : ";
        private const string STR_NullManagerDriver =                                    "Null ManagerDriver";
        private const string STR_ErreurInconnueImpossibleDouvrireLaConnection =         "Erreur Inconnue : Impossible d'ouvrire la connection!";

        /// <summary>
        /// Dialect placeholder for the empty driver: it passes "@" to the base constructor, reports
        /// no support for top-N, multiple requests or no-lock hints, and throws on scope identity
        /// or last auto-increment lookups.
        /// </summary>
        [DebuggerDisplay("Don't use")]
        [Serializable]
        private sealed class InternalDBDialecte : ITCAbstractDBDialecte
        {
            public InternalDBDialecte() : base("@") { }

            public override bool SupportedTopN(ITCTypeRequete requeteType) { return false; }
            public override bool SupportedMultiReq { get { return false; } }
            public override IITCScopIdentityRequete SQLScopeidentity(IITCMapChamp mapchamp) { throw new InternalTypeDriverException("Don't use"); }
            public override int GetLastAutoInc(ITCManagerDriver managerDriver) { throw new InternalTypeDriverException("Don't use"); }
            public override bool IncludeWithNoLock(ITCTypeRequete requeteType) { return false; }
        }

        /// <summary>
        /// Adapter placeholder: every member throws InternalTypeDriverException, so the type only
        /// serves as the adapter type given to NewDriver by NewManagerDriverEmptyDB.
        /// </summary>
        [DebuggerDisplay("Don't use")]
        [Serializable]
        private sealed class InternalDbDataAdapter : ITCObject, IDbDataAdapter
        {
            public IDbCommand DeleteCommand { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public IDbCommand InsertCommand { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public IDbCommand SelectCommand { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public IDbCommand UpdateCommand { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public int Fill(DataSet dataSet) { throw new InternalTypeDriverException("Don't use"); }
            public DataTable[] FillSchema(DataSet dataSet, SchemaType schemaType) { throw new InternalTypeDriverException("Don't use"); }
            public IDataParameter[] GetFillParameters() { throw new InternalTypeDriverException("Don't use"); }
            public MissingMappingAction MissingMappingAction { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public MissingSchemaAction MissingSchemaAction { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public ITableMappingCollection TableMappings { get { throw new InternalTypeDriverException("Don't use"); } }
            public int Update(DataSet dataSet) { throw new InternalTypeDriverException("Don't use"); }
        }
        /// <summary>
        /// Command placeholder; every member throws InternalTypeDriverException.
        /// </summary>
        [DebuggerDisplay("Don't use")]
        [Serializable]
        private sealed class InternalDbCommand : ITCObject, IDbCommand
        {
            public void Cancel() { throw new InternalTypeDriverException("Don't use"); }
            public string CommandText { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public int CommandTimeout { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public CommandType CommandType { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public IDbConnection Connection { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public IDbDataParameter CreateParameter() { throw new InternalTypeDriverException("Don't use"); }
            public int ExecuteNonQuery() { throw new InternalTypeDriverException("Don't use"); }
            public IDataReader ExecuteReader(CommandBehavior behavior) { throw new InternalTypeDriverException("Don't use"); }
            public IDataReader ExecuteReader() { throw new InternalTypeDriverException("Don't use"); }
            public object ExecuteScalar() { throw new InternalTypeDriverException("Don't use"); }
            public IDataParameterCollection Parameters { get { throw new InternalTypeDriverException("Don't use"); } }
            public void Prepare() { throw new InternalTypeDriverException("Don't use"); }
            public IDbTransaction Transaction { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public UpdateRowSource UpdatedRowSource { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
        }
        /// <summary>
        /// Connection placeholder; every member, including Open and State, throws, so a connection
        /// of this type can never be opened.
        /// </summary>
        [DebuggerDisplay("Don't use")]
        [Serializable]
        private sealed class InternalDbConnection : ITCObject, IDbConnection
        {
            public IDbTransaction BeginTransaction(IsolationLevel il) { throw new InternalTypeDriverException("Don't use"); }
            public IDbTransaction BeginTransaction() { throw new InternalTypeDriverException("Don't use"); }
            public void ChangeDatabase(string databaseName) { throw new InternalTypeDriverException("Don't use"); }
            public void Close() { throw new InternalTypeDriverException("Don't use"); }
            public string ConnectionString { get { throw new InternalTypeDriverException("Don't use"); } set { throw new InternalTypeDriverException("Don't use"); } }
            public int ConnectionTimeout { get { throw new InternalTypeDriverException("Don't use"); } }
            public IDbCommand CreateCommand() { throw new InternalTypeDriverException("Don't use"); }
            public string Database { get { throw new InternalTypeDriverException("Don't use"); } }
            public void Open() { throw new InternalTypeDriverException("Don't use"); }
            public ConnectionState State { get { throw new InternalTypeDriverException("Don't use"); } }
        }
        /// <summary>
        /// Transaction placeholder; Commit, Rollback and both properties throw.
        /// </summary>
        [DebuggerDisplay("Don't use")]
        [Serializable]
        private sealed class InternalDbTransaction : ITCObject, IDbTransaction
        {
            public void Commit() { throw new InternalTypeDriverException("Don't use"); }
            public IDbConnection Connection { get { throw new InternalTypeDriverException("Don't use"); } }
            public IsolationLevel IsolationLevel { get { throw new InternalTypeDriverException("Don't use"); } }
            public void Rollback() { throw new InternalTypeDriverException("Don't use"); }
        }
        /// <summary>
        /// Data reader placeholder; every member, including the indexers, throws
        /// InternalTypeDriverException.
        /// </summary>
        [DebuggerDisplay("Don't use")]
        [Serializable]
        private sealed class InternalDataReader : ITCObject, IDataReader
        {
            public void Close() { throw new InternalTypeDriverException("Don't use"); }
            public int Depth { get { throw new InternalTypeDriverException("Don't use"); } }
            public DataTable GetSchemaTable() { throw new InternalTypeDriverException("Don't use"); }
            public bool IsClosed { get { throw new InternalTypeDriverException("Don't use"); } }
            public bool NextResult() { throw new InternalTypeDriverException("Don't use"); }
            public bool Read() { throw new InternalTypeDriverException("Don't use"); }
            public int RecordsAffected { get { throw new InternalTypeDriverException("Don't use"); } }
            public int FieldCount { get { throw new InternalTypeDriverException("Don't use"); } }
            public bool GetBoolean(int i) { throw new InternalTypeDriverException("Don't use"); }
            public byte GetByte(int i) { throw new InternalTypeDriverException("Don't use"); }
            public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { throw new InternalTypeDriverException("Don't use"); }
            public char GetChar(int i) { throw new InternalTypeDriverException("Don't use"); }
            public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { throw new InternalTypeDriverException("Don't use"); }
            public IDataReader GetData(int i) { throw new InternalTypeDriverException("Don't use"); }
            public string GetDataTypeName(int i) { throw new InternalTypeDriverException("Don't use"); }
            public DateTime GetDateTime(int i) { throw new InternalTypeDriverException("Don't use"); }
            public decimal GetDecimal(int i) { throw new InternalTypeDriverException("Don't use"); }
            public double GetDouble(int i) { throw new InternalTypeDriverException("Don't use"); }
            public Type GetFieldType(int i) { throw new InternalTypeDriverException("Don't use"); }
            public float GetFloat(int i) { throw new InternalTypeDriverException("Don't use"); }
            public Guid GetGuid(int i) { throw new InternalTypeDriverException("Don't use"); }
            public Int16 GetInt16(int i) { throw new InternalTypeDriverException("Don't use"); }
            public Int32 GetInt32(int i) { throw new InternalTypeDriverException("Don't use"); }
            public Int64 GetInt64(int i) { throw new InternalTypeDriverException("Don't use"); }
            public string GetName(int i) { throw new InternalTypeDriverException("Don't use"); }
            public int GetOrdinal(string name) { throw new InternalTypeDriverException("Don't use"); }
            public string GetString(int i) { throw new InternalTypeDriverException("Don't use"); }
            public object GetValue(int i) { throw new InternalTypeDriverException("Don't use"); }
            public int GetValues(object[] values) { throw new InternalTypeDriverException("Don't use"); }
            public bool IsDBNull(int i) { throw new InternalTypeDriverException("Don't use"); }
            public object this[string name]{ get { throw new InternalTypeDriverException("Don't use"); } }
            public object this[int i]{ get { throw new InternalTypeDriverException("Don't use"); } }
        }
        /// <summary>
        /// Unlike the other placeholders, these overrides are auto-properties that store what they
        /// are given; only ResetDbType throws. A parameter of this type can therefore hold a name
        /// and value without error.
        /// </summary>
        [DebuggerDisplay("Don't use")]
        [Serializable]
        private sealed class InternalDbParameter : DbParameter
        {
            public override DbType DbType { get; set; }
            public override ParameterDirection Direction { get; set; }
            public override bool IsNullable { get; set; }
            public override string ParameterName { get; set; }
            public override void ResetDbType() { throw new InternalTypeDriverException("Don't use"); }
            public override int Size { get; set; }
            public override string SourceColumn { get; set; }
            public override bool SourceColumnNullMapping { get; set; }
            public override DataRowVersion SourceVersion { get; set; }
            public override object Value { get; set; }
        }

        /// <summary>
        /// Assembles a manager over a driver built from the seven placeholder types through the
        /// Type-based NewDriver overload. Calling any member of the placeholder connection,
        /// command, reader, adapter or transaction throws InternalTypeDriverException.
        /// </summary>
        internal static ITCManagerDriver NewManagerDriverEmptyDB()
        {
            return new ITCManagerDriver(
                    NewDriver(
                                typeof(InternalDbDataAdapter),
                                typeof(InternalDbCommand),
                                typeof(InternalDbConnection),
                                typeof(InternalDbParameter),
                                typeof(InternalDbTransaction),
                                typeof(InternalDataReader),
                                typeof(InternalDBDialecte)
                            )
                );
        }

        /// <summary>
        /// Never throws; all failures end up in the returned result. The outer catch covers
        /// configuration lookup and manager construction, where ConnectionString stays unset. The
        /// inner catch covers Open and Close, after ConnectionString has been recorded. So a result
        /// with IsOK false and a ConnectionString set means the configuration resolved but the
        /// connection failed.
        /// </summary>
        public static TestConnectionResult TestConnection(object context, Type type)
        {
            var result = new TestConnectionResult();

            try
            {
                // Uses ti_None isolation. The using block disposes the manager whether or not the
                // inner test succeeds.
                using (ITCManagerDriver managerDriver = NewITCManagerDriver(context, type, TransactionIsolation.ti_None))
                {
                    result.ConnectionString = managerDriver.StrConnectionString;
                    try
                    {
                        // Success here means neither call threw; the bool values returned by Open
                        // and Close are not checked.
                        managerDriver.Open();
                        managerDriver.Close();

                        result.IsOK = true;
                    }
                    catch (Exception ex)
                    {
                        result.IsOK = false;
                        result.Error = ex;
                    }
                }
            }
            catch (Exception ex)
            {
                result.IsOK = false;
                result.Error = ex;
            }

            return result;
        }
        /// <summary>
        /// Returns Close's result when Open returns true. When Open returns false it sets a fixed
        /// message, and any exception becomes a string through ErreursUtils.ExceptionToString.
        /// erreur is left untouched on success and when Close returns false.
        /// </summary>
        private static bool TestConnection(ITCManagerDriver managerDriver, ref string erreur)
        {
            try
            {
                if (managerDriver.Open())
                    return managerDriver.Close();
                else
                {
                    erreur = STR_ErreurInconnueImpossibleDouvrireLaConnection;
                    return false;
                }
            }
            catch (Exception ex)
            {
                erreur = ErreursUtils.ExceptionToString(ex);
                return false;
            }

        }
        /// <summary>
        /// Construction failures are reported through erreur and return false before any Dispose,
        /// because no manager exists yet. Once construction succeeds, the finally block disposes
        /// the manager after the test whatever its outcome. Uses ti_Default isolation, unlike the
        /// context-based overload.
        /// </summary>
        public static bool TestConnection(IITCDriver driver, string ConnectionString, ref string erreur)
        {
            ITCManagerDriver managerDriver = null;

            try
            {
                managerDriver = new ITCManagerDriver(driver, ConnectionString, TransactionIsolation.ti_Default);
            }
            catch (Exception ex)
            {
                erreur = ErreursUtils.ExceptionToString(ex);
                return false;
            }

            try
            {
                return TestConnection(managerDriver, ref erreur);
            }
            finally
            {
                managerDriver.Dispose();
            }
        }
        /// <summary>
        /// Same flow as the driver-object overload, except the ITCManagerDriver constructor
        /// resolves the driver from its name.
        /// </summary>
        public static bool TestConnection(string NameDriver, string ConnectionString, ref string erreur)
        {
            ITCManagerDriver managerDriver = null;
            
            try
            {
                managerDriver = new ITCManagerDriver(NameDriver, ConnectionString, TransactionIsolation.ti_Default);
            }
            catch (Exception ex)
            {
                erreur = ErreursUtils.ExceptionToString(ex);
                return false;
            }

            try
            {
                return TestConnection(managerDriver, ref erreur);
            }
            finally
            {
                managerDriver.Dispose();
            }
        }

        /// <summary>
        /// Returns a new connection with the configured connection string set but not opened; the
        /// caller owns it and must open and dispose it. Configuration errors surface as
        /// ITCManagerDriverException thrown from NewITCManagerDriver.
        /// </summary>
        public static IDbConnection GetDBConnection(object context, Type type)
        {
            ITCManagerDriver managerDriver = NewITCManagerDriver(context, type, TransactionIsolation.ti_None);

            if (managerDriver != null)
            {
                IDbConnection conn = managerDriver.Driver.NewConnection();
                conn.ConnectionString = managerDriver.StrConnectionString;
                return conn;
            }
            else
                throw new ITCManagerDriverException(STR_NullManagerDriver);
        }
        /// <summary>
        /// Resolves only the connection string, using the same configuration dispatch as
        /// NewITCManagerDriver but building no manager. Exceptions thrown by either configuration's
        /// ConnectionString getter are rethrown as ITCManagerDriverException, keeping the message
        /// and the original as inner exception.
        /// </summary>
        public static string GetConnectionString(object context, Type type)
        {
            var infoConnexion = ManagerConfigQuery.InfosDriverAttribute(context, type);

            string connectionString;
            if (infoConnexion != null)
            {
                if (infoConnexion is IITCProviderConfConnexionStringAndDriver)
                {
                    var conf = (IITCProviderConfConnexionStringAndDriver)infoConnexion;
                    try
                    {
                        connectionString = conf.ConnectionString;
                    }
                    catch (Exception e)
                    {
                        throw new ITCManagerDriverException(e.Message, e);
                    }
                }
                else if (infoConnexion is IITCProviderConfConnexionStringAndRefDriver)
                {
                    var conf = (IITCProviderConfConnexionStringAndRefDriver)infoConnexion;
                    try
                    {
                        connectionString = conf.ConnectionString;
                    }
                    catch (Exception e)
                    {
                        throw new ITCManagerDriverException(e.Message, e);
                    }
                }
                else
                    throw new ITCManagerDriverException(STR_ErreurTypéeÀIntégrerTypeDeServiceNonGéréVérifier + infoConnexion.GetType().FullName);
            }
            else
                throw new ITCManagerDriverException(STR_ErreurTypéeÀIntégrerServiceNonDéfini + type.FullName);

            return connectionString;
        }

        /// <summary>
        /// Returns a new manager that the caller must dispose, as TestConnection does with using.
        /// The isolation argument is passed through unchanged. Any exception from the manager
        /// constructor is wrapped in ITCManagerDriverException with the original kept as inner
        /// exception. Unrecognised or missing configuration throws the same way as in
        /// GetConnectionString.
        /// </summary>
        public static ITCManagerDriver NewITCManagerDriver(object context, Type type, TransactionIsolation isolation)
        {
            var infoConnexion = ManagerConfigQuery.InfosDriverAttribute(context, type);

            ITCManagerDriver ret = null;
            if (infoConnexion != null)
            {
                if (infoConnexion is IITCProviderConfConnexionStringAndDriver)
                {
                    var conf = (IITCProviderConfConnexionStringAndDriver)infoConnexion;
                    try
                    {
                        // This configuration supplies a ready driver object.
                        ret = new ITCManagerDriver(conf.Driver, conf.ConnectionString, isolation);
                    }
                    catch (Exception e)
                    {
                        throw new ITCManagerDriverException(e.Message, e);
                    }
                }
                else if (infoConnexion is IITCProviderConfConnexionStringAndRefDriver)
                {
                    var conf = (IITCProviderConfConnexionStringAndRefDriver)infoConnexion;
                    try
                    {
                        // This configuration supplies only a driver name, which the manager
                        // constructor resolves.
                        ret = new ITCManagerDriver(conf.NameDriver, conf.ConnectionString, isolation);
                    }
                    catch (Exception e)
                    {
                        throw new ITCManagerDriverException(e.Message, e);
                    }
                }
                else
                    throw new ITCManagerDriverException(STR_ErreurTypéeÀIntégrerTypeDeServiceNonGéréVérifier + infoConnexion.GetType().FullName);
            }
            else
                throw new ITCManagerDriverException(STR_ErreurTypéeÀIntégrerServiceNonDéfini + type.FullName);

            return ret;
        }
        
        /// <summary>
        /// Forwards the seven types to the ITCDriver constructor in the same order;
        /// NewManagerDriverEmptyDB uses this overload with the placeholder types.
        /// </summary>
        public static ITCDriver NewDriver(
                Type typeAdapter,   // IDbDataAdapter ou DataAdapter
                Type typeCommand,   // IDbCommand ou Command
                Type typeConnection,    // IDbConnection ou DbConnection
                Type typeParameter,     // IDbDataParameter ou DbParameter
                Type typeTransaction,   // IDbTransaction ou DbTransaction
                Type typeDataReader,     // IDataReader
                Type typeDBDialecte
            )
        {
            return new ITCDriver(typeAdapter, typeCommand, typeConnection, typeParameter, typeTransaction, typeDataReader, typeDBDialecte);
        }
        /// <summary>
        /// Instance-based overload: forwards existing objects instead of types, in the same order,
        /// to the matching ITCDriver constructor.
        /// </summary>
        public static ITCDriver NewDriver(
                IDbDataAdapter Adapter,
                IDbCommand Command,
                IDbConnection Connection,
                IDbDataParameter Parameter,
                IDbTransaction Transaction,
                IDataReader DataReader,
                IITCDBDialecte DBDialecte
            )
        {
            return new ITCDriver(Adapter, Command, Connection, Parameter, Transaction, DataReader, DBDialecte);
        }
    }

    /// <summary>
    /// Thrown by every placeholder member that must not be used; the constructors pass their
    /// arguments to ITCException unchanged, including the deserialization one.
    /// </summary>
    [Serializable]
    public class InternalTypeDriverException : ITCException
    {
        public InternalTypeDriverException() : base() { }
        public InternalTypeDriverException(string message) : base(message) { }
        public InternalTypeDriverException(string message, Exception inner) : base(message, inner) { }
        protected InternalTypeDriverException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// Command cache for one connection: the connection string becomes this instance's identity
    /// through the base constructor, with enmInstanceAndId comparison. Entries live in a
    /// synchronized Hashtable keyed by command id. The two constants hold the names of the cache
    /// methods as strings.
    /// </summary>
    [Serializable]
    internal sealed class _ITCParamsCache : ITCStringIdInstanceComparer<_ITCParamsCache>, IITCSyncClasse
    {
        public const string cst_NameFct_SetCache = "CacheParameterSet";
        public const string cst_NameFct_GetCache = "GetCachedParameterSet";

        /// <summary>
        /// Hashtable.Synchronized makes each single read or write thread-safe, but a read followed
        /// by a write is not atomic. Callers needing that must lock on SyncRoot.
        /// </summary>
        private Hashtable paramCache = Hashtable.Synchronized(new Hashtable(StringComparerCached.InsensitiveStringComparerInvariantCulture));

        /// <summary>
        /// Rejects a null or whitespace id or command text with ITCArgumentException. Storing by
        /// indexer replaces any earlier entry with the same id, so the latest call wins. this.Id,
        /// inherited from the base class, is passed as the entry's first argument, which the entry
        /// exposes as ConnectionString.
        /// </summary>
        public IITCSqlCommandCache CacheParameterSet(string id, string commandText, params IDbDataParameter[] commandParameters)
        {
            if (STRUtils.IsNullOrWhiteSpace(id))
                throw new ITCArgumentException("id not defined");

            if (STRUtils.IsNullOrWhiteSpace(commandText))
                throw new ITCArgumentException("commandText not defined");

            // The entry constructor clones the parameters, so later changes to the caller's
            // objects do not reach the cache. Any parameter that does not implement ICloneable
            // causes an InvalidCastException here.
            IITCSqlCommandCache cache = new _ITCSqlCommandCache(this.Id, id, commandText, commandParameters);

            this.paramCache[id] = cache;

            return cache;
        }
        /// <summary>
        /// Returns null when no entry has this id, since the Hashtable indexer yields null for a
        /// missing key. The as cast also returns null when the stored value is not an
        /// _ITCSqlCommandCache. The returned entry is shared, but its DbParams getter hands out
        /// fresh clones.
        /// </summary>
        public _ITCSqlCommandCache GetCachedParameterSet(string id)
        {
            if (STRUtils.IsNullOrWhiteSpace(id))
                throw new ITCArgumentException("id not defined");

            var cache = this.paramCache[id] as _ITCSqlCommandCache;

            if (cache == null)
                return null;
            else
                return cache;
        }

        /// <summary>
        /// The base constructor runs before the check, so a null or whitespace connection string
        /// reaches the base before ITCArgumentException is thrown.
        /// </summary>
        public _ITCParamsCache(string connectionString) :
            base(connectionString, StringIdComparerType.enmInstanceAndId)
        {
            if (STRUtils.IsNullOrWhiteSpace(connectionString))
                throw new ITCArgumentException("connectionString not defined");
        }


        /// <summary>
        /// Exposes the Hashtable's own lock object so callers can make several operations on the
        /// cache atomic.
        /// </summary>
        public object SyncRoot
        {
            get { return paramCache.SyncRoot; }
        }

        public bool IsSynchronized
        {
            get { return paramCache.IsSynchronized; }
        }
    }

    /// <summary>
    /// Read-only snapshot of one cached command: its text, a connection string and private
    /// parameter clones, identified by the id given to the base constructor.
    /// </summary>
    [Serializable]
    internal sealed class _ITCSqlCommandCache : ITCStringIdInstanceComparer<_ITCSqlCommandCache>, IITCSqlCommandCache
    {
        private readonly string command;
        private readonly IDbDataParameter[] _DbParams;
        private readonly string connectionString;

        /// <summary>
        /// Returns null whenever CollectionUtils.IsElementArray rejects the array. Otherwise it
        /// builds a same-length array with each element cloned in place. For example, two
        /// parameters yield a new two-element array holding clones in the same order. How deep each
        /// copy goes depends on the provider's Clone.
        /// </summary>
        private static IDbDataParameter[] CloneParameters(IDbDataParameter[] originalParameters)
        {
            if (CollectionUtils.IsElementArray(originalParameters))
            {
                IDbDataParameter[] parameters =
                    new IDbDataParameter[originalParameters.Length];

                int j = 0, l = originalParameters.Length;

                for (; j < l; j++)
                    parameters[j] = (IDbDataParameter)((ICloneable)originalParameters[j]).Clone();

                return parameters;
            }
            else
                return null;
        }

        public string Command
        {
            get { return this.command; }
        }

        /// <summary>
        /// Clones again on every read, so two reads return distinct objects and callers may change
        /// them without altering the cached set.
        /// </summary>
        public IDbDataParameter[] DbParams
        {
            get { return CloneParameters(_DbParams); }
        }

        /// <summary>
        /// The arguments are redistributed: id goes to the base as the identity, and
        /// connectionString is kept in a field. Cloning here detaches the entry from the caller's
        /// array.
        /// </summary>
        public _ITCSqlCommandCache(string connectionString, string id, string command, IDbDataParameter[] _DbParams) :
            base(id, StringIdComparerType.enmInstanceAndId)
        {
            this.command = command;
            this._DbParams = CloneParameters(_DbParams);
            this.connectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return this.connectionString; }
        }
    }
}
