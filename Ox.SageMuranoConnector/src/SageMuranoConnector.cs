/*
 * Reads and writes a SQL Server database for the Ox connector framework. Each constructor, and
 * each change of Setting, runs DoInitConnector: it builds the provider connection with its read
 * and write sides, tests it, and records any failure in _Result instead of throwing. A schema
 * entity resolves through GetDbEntityMapping to a list of per-table SQL commands.
 * InnerGetDataTableEntity runs each command, applying the setting's per-table predicate or else
 * limiting the query to one row, and merges the results into one DataTableEntity; Count sums
 * scalar count commands the same way. BeginTransaction/EndTransaction and
 * BeginManageTransaction/EndManageTransaction bracket the write work done by ExecuteSQLCommand and
 * ExecuteNonQuery.
 */
namespace Ox.SageMuranoConnector
{
    #region ... using ...
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using IxdeNia.Sys.Drivers.SQLServer;
    using IxdeNia.Sys.ITCData;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.ITCData.Data.Query.SQL;
    using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.ITCData.Utils;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxServices.Helpers;
    using OxConnectorEntity;
    using OxConnectorEntity.CallBack;
    using OxConnectorEntity.Helpers;
    using Ox.SageConnector.CallBackClass;
	using Ox.SageMuranoConnector.Resources;
    #endregion	
	
    /// <summary>
    /// The attribute names SageMuranoSettingConnector, the same concrete settings class that the
    /// constructors create or cast to.
    /// </summary>
    [SettingConnectorInfos(typeof(SageMuranoSettingConnector))]
    internal sealed class SageMuranoConnector : AbstractValnetiaConector, ISageMuranoConnector
    {
        #region ... Variables ...
        /// <summary>
        /// Holds the last error from initialization or a data call, and is null after ClearError or
        /// a clean initialization. GetDbEntityMapping reads its ErrorDetails when the connector is
        /// in error, and Count and InnerGetDataTableEntity replace it on failure.
        /// </summary>
        private IResult _Result;
        /// <summary>
        /// Holds the read and write connections used by the data and schema members; it is replaced
        /// on each DoInitConnector run and freed in ExpliciteDispose.
        /// </summary>
        [NonSerialized]
        private IOxdbProviderConnection providerConnection;
        /// <summary>
        /// Passed to every ITCManagerDriver that NewITCManagerDriver builds, together with the
        /// setting's connection string; freed in ExpliciteDispose.
        /// </summary>
        [NonSerialized]
        private ITCSQLServerDriver _Driver = new ITCSQLServerDriver();
        /// <summary>
        /// Source of the connection string, the number format and the per-table predicates. It is
        /// null only inside the IOxDbConnection constructor, until DoInitConnector builds it from
        /// the read connection.
        /// </summary>
        private ISageMuranoSettingConnector setting;
        #endregion
        #region ... Constructeur ...
        #region ... SageMuranoConnector(IOxDbConnection dbConnection) ...
        /// <summary>
        /// SageMuranoConnector
        /// </summary>
        /// <param name="dbConnection">IOxDbConnection</param>
        /// <exception cref="OxTechnicalException"></exception>
        public SageMuranoConnector(IOxDbConnection dbConnection)
        {            
            // A null connection is rejected here because DoInitConnector treats null as a request
            // to open one from setting, and setting is still null in this constructor.
            if (dbConnection == null)
                throw new OxArgumentNullException("dbConnection");           
            // setting is null at this point, so DoInitConnector derives it from the provider's
            // read connection.
            this.DoInitConnector(dbConnection);         
        }
        #endregion
        #region ... SageMuranoConnector(string connectionString) ...

        /// <summary>
        /// SageMuranoConnector
        /// </summary>
        /// <param name="connectionString">string</param>
        /// <exception cref="OxTechnicalException"></exception>
        public SageMuranoConnector(string connectionString):this(connectionString,null)
        {
        }
        #endregion
        #region ... SageMuranoConnector(string connectionString,ISageMuranoSettingConnector setting) ...
        /// <summary>
        /// SageMuranoConnector
        /// </summary>
        /// <param name="connectionString">string</param>
        /// <param name="setting">ISageMuranoSettingConnector</param>
        /// <exception cref="OxTechnicalException"></exception>
        public SageMuranoConnector(string connectionString,ISageMuranoSettingConnector setting)
        {                       
            // A supplied setting must be a SageMuranoSettingConnector, because the cast writes the
            // connection string into it; any other ISageMuranoSettingConnector fails with
            // InvalidCastException. The caller's own setting object is changed and kept.
            if (setting != null)
            {
                ((SageMuranoSettingConnector)setting).ConnectionString = connectionString;
                this.setting = setting;
            }
            else
                 this.setting = new SageMuranoSettingConnector(connectionString);
            // Passing null makes DoInitConnector open a new connection from the setting's
            // connection string.
            this.DoInitConnector(null);
        }
        #endregion
        #endregion
        #region ... Methodes ...
        #region ... methodes Privé ...
        #region ... DoInitConnector(IOxDbConnection dbConnection) ...
        /// <summary>
        /// DoInitConnector
        /// </summary>
        private void DoInitConnector(IOxDbConnection dbConnection)
        {
            // Freeing the old connection and the old result first lets the Setting setter run this
            // method again without keeping the previous connection or a stale error.
            ClassUtils.FreeAndNull(ref providerConnection);
            ClassUtils.FreeAndNull(ref this._Result);
            if (dbConnection == null)
            {
                // The connection is created without a test (false); the TestConnection call below
                // checks it once the provider wraps it.
                using (IDataResult<IOxDbConnection> dataResult = NewConnection(this.setting.ConnectionString, false))
                {
                    if (dataResult.IsError)
                    {
                        // Returning here leaves providerConnection null, so any member that
                        // dereferences it will throw; callers check Result before using the
                        // connector.
                        this._Result = ResultServiceHelper.NewResult(dataResult);
                        return;
                    }
                    dbConnection = dataResult.ExtractData();                
                }
            }
            // The read side's table filter is set from SR.SageMuranoTables before the connection
            // is tested or its schema is read.
            providerConnection = DataHelper.NewProviderConnection(dbConnection);
            providerConnection.ReadConnection.TablesFilter = SR.SageMuranoTables;
            // A failed test is stored in _Result instead of thrown, so construction still
            // succeeds; GetDbEntityMapping checks IsError afterwards and then refuses to return
            // mappings.
            using (IResult result = providerConnection.ReadConnection.TestConnection())
                if (result.IsError)
                    this._Result = ResultServiceHelper.NewResult(result);
            // Only the IOxDbConnection constructor reaches this point with setting null; the
            // setting is then built from the read connection.
            if (this.setting == null)
                this.setting = new SageMuranoSettingConnector(providerConnection.ReadConnection);
        }
        #endregion
        #region ... InnerColumns ...

        /// <summary>
        /// InnerColumns
        /// </summary>
        private List<IOxDbColumn> innerColumns(ISchemaEntity schemaEntity)
        {
            // Throws through GetDbEntityMapping for a null entity, an unmapped type or a connector
            // in error.
            IDbEntityMapping mapping = this.GetDbEntityMapping(schemaEntity);
            List<IOxDbColumn> collec = new List<IOxDbColumn>();
            // Columns of every mapped table are appended in command order, with no de-duplication.
            // Tables with 3 and 4 columns give 7 entries, even when a column name appears in both.
            foreach (IITCSQLCommande sqlCommand in mapping.SQLCommand)
            {
                // Every mapping command must name its table, because the name is the key for the
                // schema lookup.
                if (STRUtils.IsNullOrEmpty(sqlCommand.TableName))
                    throw new OxArgumentNullException("(IITCSQLCommande)TableName");

                IOxDbTable dbTable = this.providerConnection.ReadConnection.DbSchema.GetTable(sqlCommand.TableName);
				collec.AddRange(dbTable.Columns);
            }
            return collec;
        }
        #endregion
        #region ... GetDbEntityMapping(ISchemaEntity schemaEntity) ...

        /// <summary>
        /// GetDbEntityMapping
        /// </summary>
        private IDbEntityMapping GetDbEntityMapping(ISchemaEntity schemaEntity)
        {
            if (schemaEntity == null)
                throw new OxArgumentNullException("schemaEntity");

            // The mapping is looked up by the entity's described CLR type, under the
            // ISageMuranoConnector connector interface.
            IDbEntityMapping mapping = DbEntityMappingController.GetConnectorEntityMapping<ISageMuranoConnector>(schemaEntity.DescriptionEntity.TypeOf);
            if (mapping == null)
                throw new OxTechnicalException("IDbEntityMapping not défined for : " + schemaEntity.DescriptionEntity.TypeOf);

            // The error check runs after the lookup, so a missing mapping is reported before a
            // connection failure; the message carries _Result's ErrorDetails.
            if (this.IsError)
                throw new OxTechnicalException(STRUtils.Format("Connection is Failed: {0}", this._Result.ErrorDetails));
            return mapping;
        }
        #endregion
        #region ... InnerGetDataTableEntity(ISchemaEntity schemaEntity,BuildDataTableHandler handler,int startRow,int nbRows) ...
        /// <summary>
        /// InnerGetDataTableEntity 
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <param name="handler">BuildDataTableHandler</param>
        /// <param name="startRow">int</param>
        /// <param name="nbRows">int</param>
        /// <returns>DataTableEntity</returns>
        /// <exception cref="System.ApplicationException"></exception>	
        /// <exception cref="System.Data.DataException"></exception>
        /// <exception cref="System.NullReferenceException"></exception>	
        /// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception> 
    	/// <exception cref="Ox.Sys.ModelException.OxTechnicalException"></exception>
    	/// <exception cref="System.NotSupportedException"></exception> 
        private DataTableEntity InnerGetDataTableEntity(ISchemaEntity schemaEntity, BuildDataTableHandler handler, int startRow, int nbRows)
        {
            // Stays null unless every command runs; on a failure inside the inner try, the
            // exception goes into _Result and null is returned. The handler does the paging,
            // reading with the startRow and nbRows given by the public callers.
            DataTableEntity dataTableEntity = null;
            // Called outside both try blocks, so its exceptions reach the caller directly and no
            // connection is opened.
            IDbEntityMapping mapping = this.GetDbEntityMapping(schemaEntity);
            IDbCommand dbCommand = null;
            DataTable resultTable = null;
            try
            {
                // Gives each ISageCallBack on the entity the provider connection before rows are
                // read. An exception here skips the catch below, but the outer finally still
                // closes the connection.
                InitContextCallBack(providerConnection, schemaEntity);
                try
                {
                    // The merged table is named after the entity's CLR type name.
                    resultTable = new DataTable(schemaEntity.DescriptionEntity.TypeOf.Name);
                    dbCommand = providerConnection.ReadConnection.CreateCommand();
                    dbCommand.Connection = providerConnection.ReadConnection.DbConnection;                
                    // The read connection stays open for all of the mapping's commands and is
                    // closed once, in the outer finally.
                    this.providerConnection.ReadConnection.Open();
                    foreach (IITCSQLCommande currenTSqlCommand in mapping.SQLCommand)
                    {
                        // Each command gets its own table, disposed in the finally below after its
                        // rows have been merged.
                        DataTable dt = new DataTable();
                        try
                        {                        
                            // Commands whose text contains UNDEFINED are skipped and add no rows
                            // or columns.
                            if (!STRUtils.Contains(currenTSqlCommand.CommandText,"UNDEFINED"))
                            {
                                // schemaEntity.Setting must be an ISageMuranoSettingConnector;
                                // GetSchemaEntity sets it to this connector's setting.
                                ISageMuranoSettingConnector sageMuranoSettingConnector = (ISageMuranoSettingConnector)schemaEntity.Setting;
                                // With a predicate configured for the table, the full command
                                // runs, and the predicate is set on it before its CommandText is
                                // read. Without one, the query is cut to one row: "SELECT a FROM
                                // T" becomes "SELECT TOP (1) a FROM T", unless the text already
                                // contains "TOP(1)".
                                if(sageMuranoSettingConnector.ContainsPredicate(currenTSqlCommand.TableName))
                                {                                
                                    IPredicateSQLCommand pred = sageMuranoSettingConnector.GetPredicate(currenTSqlCommand.TableName);  
                                    // A predicate entry with a null Predicate leaves the command's
                                    // current predicate in place and still runs the full command.
                                    if (pred.Predicate != null)
                                      ((IITCPredicateSQLCommande)currenTSqlCommand).Predicate = pred.Predicate;
                                    dbCommand.CommandText = currenTSqlCommand.CommandText;
                                }														
                                else 
                                    if(! STRUtils.Contains(currenTSqlCommand.CommandText,"TOP(1)"))
                                        dbCommand.CommandText = STRUtils.StringReplace(currenTSqlCommand.CommandText,"SELECT ","SELECT TOP (1) ",true);
                                    else
                                        dbCommand.CommandText = currenTSqlCommand.CommandText;
												
							    // For Articulos an AND clause is appended, so that table's command
							    // text must already contain a WHERE. The clause keeps rows whose
							    // AcumuladoStock.Ejercicio is null or equals the latest
							    // periodos.ejercicio of the same company whose fechainicio is not
							    // after GETDATE().
							    if(currenTSqlCommand.TableName == "Articulos")
								    dbCommand.CommandText += "  AND (AcumuladoStock.Ejercicio IS NULL OR (AcumuladoStock.Ejercicio in (SELECT max(periodos.ejercicio) FROM periodos WHERE periodos.codigoempresa=Articulos.CodigoEmpresa and periodos.fechainicio <= GETDATE())))";												
                                // The handler reads one result set from the reader, skipping
                                // startRow records and keeping at most nbRows.
                                dt = handler(dbCommand.ExecuteReader(), startRow, nbRows);
                                // MissingSchemaAction.Add adds any columns the result lacks, so
                                // the merged table holds the union of every command's columns;
                                // preserveChanges is true.
                                resultTable.Merge(dt, true, MissingSchemaAction.Add);
                            }
                        }
                        finally
                        {
						    // The predicate is cleared even on failure, so the mapping's command
						    // does not carry this setting's predicate into a later call.
						    dt.Dispose();
                            ((IITCPredicateSQLCommande)currenTSqlCommand).Predicate = null;
                        }
                    }
                    // Built only when every command ran without throwing.
                    dataTableEntity = DataTableEntity.NewDataTableEntity<SageMuranoConnector>(schemaEntity, resultTable);               
                }
                catch (Exception ex)
                {
                    // The previous result is freed before the new error replaces it.
                    ClassUtils.FreeAndNull(ref this._Result);
                    this._Result = ResultServiceHelper.GetDataResultError<string>(ex);
                }
            }
            finally
            {
                // Runs on success, on a caught failure and on an exception from
                // InitContextCallBack alike. resultTable is disposed here after the entity has
                // been built from it.
                providerConnection.ReadConnection.Close();               
                if (dbCommand != null)
                {
                    dbCommand.Dispose();
                }
                if (resultTable != null)
                {
                    resultTable.Dispose();
                }
            }
            return dataTableEntity;
        }
        #endregion
        #region ... protected override void ExpliciteDispose() ...
        /// <summary>
        /// ExpliciteDispose
        /// </summary>
        protected override void ExpliciteDispose()
        {            
            // Both fields are freed before the base dispose, which runs in the finally even if
            // freeing throws.
            try
            {
				ClassUtils.FreeAndNull(ref providerConnection);
				ClassUtils.FreeAndNull(ref _Driver);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion
        #region ... static InitContextCallBack ...

        /// <summary>
        /// InitContextCallBack
        /// </summary>
        /// <param name="providerConnection"></param>
        /// <param name="schemaEntity"></param>
        private static void InitContextCallBack(IOxdbProviderConnection providerConnection, ISchemaEntity schemaEntity)
        {

            // Entity-level callbacks that implement ISageCallBack receive the connection; passing
            // null, as Count does, clears it again.
            foreach (IMapEntityCallBack callBackEntity in schemaEntity.MapEntityCallBacks)
            {
                if ((callBackEntity as ISageCallBack) != null)
                    ((ISageCallBack)callBackEntity).Connection = providerConnection;
            }
            // Member mappings that implement ISageCallBack get the same connection as the
            // entity-level callbacks.
            foreach (IMapMemberEntity memberEntity in schemaEntity.GetMapMemberDescritonEntity(false))
                if ((memberEntity as ISageCallBack) != null)
                    ((ISageCallBack)memberEntity).Connection = providerConnection;
        }
        #endregion
        #region ... static NewConnection(string connectionString, bool testConnection) ...

        /// <summary>
        /// NewConnection
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="testConnection"></param>
        public static IDataResult<IOxDbConnection> NewConnection(string connectionString, bool testConnection)
        {
            // Exceptions while creating the connection come back as an error result; with
            // testConnection false, the connection is returned untested.
            try
            {
                IDataResult<IOxDbConnection> dataResult = ResultServiceHelper.NewDataResultOk<IOxDbConnection>(DataHelper.NewOxSqlConnection(connectionString));

                if (testConnection)
                    using (IResult result = dataResult.Data.TestConnection())
                        if (result.IsError)
                            try
                            {
                                // On a failed test, the connection result is freed and an empty
                                // result holding the test's error is returned, so the caller gets
                                // no connection to dispose.
                                return ResultServiceHelper.NewDataResultEmpty<IOxDbConnection>(result);
                            }
                            finally
                            {
                                ClassUtils.FreeObject(dataResult);
                            }
                return dataResult;
            }
            catch (Exception ex)
            {
                return ResultServiceHelper.GetDataResultError<IOxDbConnection>(ex);
            }
        }
        #endregion
        #region ... static GetDataTable(IDataReader reader) ...

        /// <summary>
        /// GetDataTable
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static DataTable GetDataTable(IDataReader reader, int startRow, int nbRows)
        {
            // The table starts empty and MissingSchemaAction is Add, so Fill creates the columns
            // from the reader's schema; no key is added.
            DataTable dataResult = new DataTable();
            OxLoadAdapter adapter = new OxLoadAdapter();
            adapter.FillLoadOption = LoadOption.PreserveChanges;
            adapter.MissingSchemaAction = MissingSchemaAction.Add;
            adapter.FillFromReader(new DataTable[] { dataResult }, reader, startRow, nbRows);
            // After the fill, the reader moves to its next result set and is closed when there is
            // none, so a reader with a single result is closed on return.
            if (!reader.IsClosed)
            {
                if (!reader.NextResult())
                    reader.Close();
            }
            return dataResult;
        }
        #endregion
        #region ... static GetPartialDataTable(IDataReader reader) ...

        /// <summary>
        /// GetPartialDataTable
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        private static DataTable GetPartialDataTable(IDataReader reader, int startRow, int nbRows)
        {
            // Builds the table the same way as GetDataTable; the public callers pick this handler
            // with an explicit range such as 0 and 10.
            DataTable dataResult = new DataTable();
            OxLoadAdapter adapter = new OxLoadAdapter();
            adapter.FillLoadOption = LoadOption.PreserveChanges;
            adapter.MissingSchemaAction = MissingSchemaAction.Add;
            adapter.FillFromReader(new DataTable[] { dataResult }, reader, startRow, nbRows);
            if (!reader.IsClosed)
            {
                if (!reader.NextResult())
                    reader.Close();
            }
            return dataResult;
        }
        #endregion
        #endregion
        #region ... IWinAppEntity Implementation ...
        #region ... Result ...
        /// <summary>
        /// Result
        /// </summary>
        public override IResult Result
        {
            get
            {
                return this._Result;
            }
        }
        #endregion
        #region ... Setting ...

        /// <summary>
        /// Setting
        /// </summary>
        public override ISettingConnector Setting
        {
            get
            {
                return this.setting;
            }
            set
            {
                // Uses a reference comparison, so assigning the current object again does nothing.
                // Any other value is cast to ISageMuranoSettingConnector, and DoInitConnector
                // rebuilds the connection from its connection string.
                if (this.setting != value)
                {
                    this.setting = (ISageMuranoSettingConnector)value;
                    DoInitConnector(null);
                }
            }
        }
        #endregion
        #region ... override ISchemaEntity GetSchemaEntity() ...
        /// <summary>
        /// Retourne le schemaEntity correspondant à la sourceType.<br /><br/>
        /// </summary>
        /// <remarks> GetSchemaEntity(Type sourceType) </remarks>
        /// <typeparam name="T">Type de l'entité cible.</typeparam >
        /// <returns>ISchemaEntity</returns>
        public override ISchemaEntity GetSchemaEntity<T>()
        {
          	// Built from T and this setting's NumberFormat. The connector's setting is attached
          	// only when building succeeded; InnerGetDataTableEntity and Count later cast it back
          	// to ISageMuranoSettingConnector.
          	ISchemaEntity schemaEntity = ConnectorHelper.GetSchemaEntity<SageMuranoConnector>(typeof(T),null,this.setting.NumberFormat);
            if (!schemaEntity.IsError)
                schemaEntity.Setting = this.setting;
            return schemaEntity;
        }
        #endregion
        #region ... override ISchemaEntity LoadSchema(...) ...
        #region ... override ISchemaEntity LoadSchema(string fileName) ...
        /// <summary>
        /// LoadSchema
        /// </summary>
        /// <param name="fileName">string</param>       			
        /// <returns>ISchemaEntity</returns>
		/// <exception cref="OxArgumentNullException"></exception>        
		/// <exception cref="OxTechnicalException"></exception>			
		/// <exception cref="System.TypeLoadException"></exception>
		/// <exception cref="System.Security.SecurityException"></exception>
		/// <exception cref="System.IO.FileNotFoundException"></exception>
		/// <exception cref="System.CannotUnloadAppDomainException"></exception>		
		/// <exception cref="IxdeNia.Sys.Serialization.Exceptions.ITCSerializerException"></exception>				
		/// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="OxSerializationException"></exception>				   
        /// <exception cref="System.Runtime.Serialization.SerializationException"></exception>		
        public override ISchemaEntity LoadSchema(string fileName)
        {
            // Deserialization is delegated to ConnectorHelper, with this connector type as the
            // type argument; the byte and stream overloads do the same.
            return ConnectorHelper.LoadSchema<SageMuranoConnector>(fileName);
        }
        #endregion
        #region ... override ISchemaEntity LoadSchema(byte[] bytes) ...
        /// <summary>
        /// LoadSchema
        /// </summary>
        /// <param name="bytes">byte[]</param>      		
        /// <returns>ISchemaEntity</returns>
		/// <exception cref="OxArgumentNullException"></exception>	
		/// <exception cref="OxTechnicalException"></exception>		
		/// <exception cref="System.TypeLoadException"></exception>
		/// <exception cref="System.Security.SecurityException"></exception>
		/// <exception cref="System.IO.FileNotFoundException"></exception>	
		/// <exception cref="System.CannotUnloadAppDomainException"></exception>		
		/// <exception cref="IxdeNia.Sys.Serialization.Exceptions.ITCSerializerException"></exception>				
		/// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="OxSerializationException"></exception>				   
        /// <exception cref="System.Runtime.Serialization.SerializationException"></exception>		
        public override ISchemaEntity LoadSchema(byte[] bytes)
        {
            return ConnectorHelper.LoadSchema<SageMuranoConnector>(bytes);
        }
        #endregion
        #region ... override ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen)	...
        /// <summary>
        /// LoadSchema
        /// </summary>
        /// <param name="stream">Stream</param>
        /// <param name="leaveToOpen">bool</param>     		
        /// <returns>ISchemaEntity</returns>
		/// <exception cref="OxArgumentNullException"></exception>		
		/// <exception cref="OxTechnicalException"></exception>		
		/// <exception cref="System.TypeLoadException"></exception>
		/// <exception cref="System.Security.SecurityException"></exception>
		/// <exception cref="System.IO.FileNotFoundException"></exception>		
		/// <exception cref="System.CannotUnloadAppDomainException"></exception>		
		/// <exception cref="IxdeNia.Sys.Serialization.Exceptions.ITCSerializerException"></exception>				
		/// <exception cref="OxArgumentNullException"></exception>
        /// <exception cref="OxSerializationException"></exception>				   
        /// <exception cref="System.Runtime.Serialization.SerializationException"></exception>	
        public override ISchemaEntity LoadSchema(Stream stream, bool leaveToOpen)
        {
            return ConnectorHelper.LoadSchema<SageMuranoConnector>(stream, leaveToOpen);
        }
        #endregion
        #endregion
        #region ... override void SaveAs(...)...		
        #region ... override void SaveAs(ISchemaEntity schemaEntity, string fileName) ...
        /// <summary>
        /// SaveAs
        /// </summary>
        /// <param name="schemaEntity"> ISchemaEntity</param>
        /// <param name="fileName">string</param>        		
		/// <exception cref="OxArgumentNullException"></exception>        				
        /// <exception cref="OxArgumentNullException"></exception>	
        /// <exception cref="OxSerializationException"></exception>
        public override void SaveAs(ISchemaEntity schemaEntity, string fileName)
        {
            if(schemaEntity == null)
                throw new OxArgumentNullException("schemaEntity");
            // A schema built for another connector type is rejected; the check compares against
            // the runtime type of this instance.
            if(schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();
            // The connector's current setting overwrites the entity's before it is written, so the
            // saved schema carries this connection string and these predicates.
            schemaEntity.Setting = this.setting;
            schemaEntity.SaveAs(fileName);                		
        }
        #endregion						
        #region ... override void SaveAs(ISchemaEntity schemaEntity, Stream stream) ...
        /// <summary>
        /// SaveAs
        /// </summary>
        /// <param name="schemaEntity"> ISchemaEntity</param>
        /// <param name="stream">Stream</param>   		
		/// <exception cref="OxArgumentNullException"></exception>						
        /// <exception cref="OxArgumentNullException"></exception>	
        /// <exception cref="OxSerializationException"></exception>		
        public override void SaveAs(ISchemaEntity schemaEntity, Stream stream)
        {
            if(schemaEntity == null)
                throw new OxArgumentNullException("schemaEntity");
            if(schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();
            // Same checks and setting overwrite as the file overload, writing to the given stream
            // instead.
            schemaEntity.Setting = this.setting;
            schemaEntity.SaveAs(stream);                      
        }
        #endregion        
        #region ... override void SaveAs(ISchemaEntity schemaEntity, Stream stream, bool leaveToOpen) ...
        /// <summary>
        /// SaveAs
        /// </summary>
        /// <param name="schemaEntity"> ISchemaEntity</param>
        /// <param name="stream">Stream</param>
        /// <param name="leaveToOpen">bool</param>     		
		/// <exception cref="OxArgumentNullException"></exception>						
        /// <exception cref="OxArgumentNullException"></exception>	
        /// <exception cref="OxSerializationException"></exception>		
        public override void SaveAs(ISchemaEntity schemaEntity, Stream stream, bool leaveToOpen)
        {            
      		if(schemaEntity == null)
                throw new OxArgumentNullException("schemaEntity");
            if(schemaEntity.InformationsConnector.TypeOfConnector != this.GetType())
                throw new OxTechnicalException();
            schemaEntity.Setting = this.setting;
            schemaEntity.SaveAs(stream);
        }
        #endregion				
        #endregion
        #region ... override ISettingConnector NewSetting() ...
        /// <summary>
        /// NewSetting
        /// </summary>
        /// <returns>ISettingConnector</returns>
        /// <exception cref="Ox.Sys.ModelException.OxTechnicalException"></exception>           
        public override ISettingConnector NewSetting()
        {
            // The new setting starts from the read connection's current connection string, not
            // from this.setting, and needs providerConnection to exist.
            return new SageMuranoSettingConnector(this.providerConnection.ReadConnection.DbConnection.ConnectionString);
        }
        #endregion
        #region ... Data ...
        #region ... override DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity) ...
        /// <summary>
        /// GetPartialDataTableEntity
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <returns>DataTableEntity</returns>
		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		/// <exception cref="Ox.Sys.ModelException.OxTechnicalException"></exception>
		/// <exception cref="System.Data.DataException"></exception>        
        public override DataTableEntity GetPartialDataTableEntity(ISchemaEntity schemaEntity)
        {
            // Preview read: from record 0, at most 10 per mapped command, so the merged table can
            // hold up to 10 rows times the number of commands that run.
            return InnerGetDataTableEntity(schemaEntity, GetPartialDataTable,0,10);
        }
        #endregion
        #region ... override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity) ...
        /// <summary>
        /// GetDataTableEntity
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <returns>DataTableEntity</returns>
		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		/// <exception cref="Ox.Sys.ModelException.OxTechnicalException"></exception>
		/// <exception cref="System.Data.DataException"></exception>        
        public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity)
        {
            // Passes -1 as both start and count to the Fill inside GetDataTable for the full read.
            return InnerGetDataTableEntity(schemaEntity, GetDataTable,-1,-1);
        }
        #endregion
        #region ... override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow) ...
        /// <summary>
        /// GetDataTableEntity
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <param name="row">int</param>
        /// <param name="endRow">int</param>
        /// <returns>DataTableEntity</returns>
		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		/// <exception cref="Ox.Sys.ModelException.OxTechnicalException"></exception>
		/// <exception cref="System.Data.DataException"></exception>        
        public override DataTableEntity GetDataTableEntity(ISchemaEntity schemaEntity, int row, int endRow)
        {
            // endRow is passed on as the record count: row 20 with endRow 30 reads up to 30
            // records from record 20 of each command's result.
            return InnerGetDataTableEntity(schemaEntity, GetPartialDataTable,row, endRow);
        }
        #endregion
        #region ... override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity,int row, int endRow) ...
        /// <summary>
        /// GetDataTableEntity
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <param name="row">int</param>
        /// <param name="endRow">int</param>
        /// <returns>DataTableEntity</returns>
		/// <exception cref="Ox.Sys.ModelException.OxNotImplementedException"></exception>
        public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow)
        {
            throw new OxNotImplementedException();
        }
        #endregion
        #region ... override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option) ...
        /// <summary>
        /// GetDataTableEntity
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <param name="row">int</param>
        /// <param name="endRow">int</param>
        /// <param name="option">LoadMappingOption</param>
        /// <returns>DataTableEntity</returns>
		/// <exception cref="Ox.Sys.ModelException.OxNotImplementedException"></exception>
        public override DataTableEntity GetDataTableEntity<T>(ISchemaEntity schemaEntity, int row, int endRow, LoadMappingOption option)
        {
            throw new OxNotImplementedException();
        }
        #endregion
        #region ... override DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity) ...
        /// <summary>
        /// GetPartialDataTableEntity
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <returns>DataTableEntity</returns>
		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		/// <exception cref="Ox.Sys.ModelException.OxTechnicalException"></exception>
		/// <exception cref="System.Data.DataException"></exception>        
        public override DataTableEntity GetPartialDataTableEntity<T>(ISchemaEntity schemaEntity)
        {
            // Same preview range as the non-generic overload: record 0, at most 10 per command.
            return InnerGetDataTableEntity(schemaEntity, GetPartialDataTable,0,10);
        }
        #endregion
        #endregion      		
        #region ... GetTablesColumns ...		
        /// <summary>
        /// Returns, in command order, each mapped schema table with its columns; a table used by
        /// two commands appears twice. Follows the same argument and error rules as innerColumns.
        /// </summary>
        public KeyValuePair<IOxDbTable, IOxDbColumn[]>[] GetTablesColumns( ISchemaEntity schemaEntity)
        {
            IDbEntityMapping mapping = this.GetDbEntityMapping(schemaEntity);
            List<KeyValuePair<IOxDbTable, IOxDbColumn[]>> lst = new List<KeyValuePair<IOxDbTable, IOxDbColumn[]>>();
            foreach (IITCSQLCommande sqlCommand in mapping.SQLCommand)
            {
                if (STRUtils.IsNullOrEmpty(sqlCommand.TableName))
                    throw new OxArgumentNullException("(IITCSQLCommande)TableName");

                IOxDbTable dbTable = this.providerConnection.ReadConnection.DbSchema.GetTable(sqlCommand.TableName);
                lst.Add(new KeyValuePair<IOxDbTable, IOxDbColumn[]>(dbTable, dbTable.Columns));
            }
            return lst.ToArray();			
        }
        #endregion			
        #endregion
        #region ... IConnector Implementation ...
        #region ... IsReadOnly ... 

        /// <summary>
        /// Passes through to providerConnection, as IsWriteOnly and Mode do; all three throw a
        /// NullReferenceException when initialization left providerConnection null.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return this.providerConnection.IsReadOnly;
            }
        }
        #endregion
        #region ... IsWriteOnly ... 

        public bool IsWriteOnly
        {
            get
            {
                return this.providerConnection.IsWriteOnly;
            }
        }
        #endregion
        #region ... Mode ... 

        public OxdbProviderMode Mode
        {
            get
            {
                return this.providerConnection.Mode;
            }
        }
        #endregion
        #region ... ProviderConnection ... 

        public IOxdbProviderConnection ProviderConnection
        {
            get
            {
                return this.providerConnection;
            }
        }
        #endregion        
        #region ... ExecuteNonQuery(string req) ...

        /// <summary>
        /// Picks the connection by a case-insensitive search for SELECT anywhere in the text.
        /// "UPDATE T SET A = (SELECT 1)" contains it and runs on the read connection, while "DELETE
        /// FROM T" runs on the write connection.
        /// </summary>
        public IDataResult<int> ExecuteNonQuery(string req)
        {
            if (STRUtils.IsNullOrEmpty(req))
                throw new OxArgumentNullException("req");
            IDbConnection dbConnection = null;
            if (STRUtils.PosIgnoreCase("SELECT", req) != -1)
                dbConnection = this.providerConnection.ReadConnection.DbConnection;
            else
                dbConnection = this.providerConnection.WriteConnection.DbConnection;
            IDbCommand cmd = dbConnection.CreateCommand();
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = req;
                cmd.Connection = dbConnection;
                // The connection is opened inside the try and closed in the finally; any
                // exception, including one from Open, comes back as an error result with its
                // message.
                dbConnection.Open();
                return ResultServiceHelper.NewDataResultOk<int>(cmd.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                return ResultServiceHelper.GetDataResultError<int>(ex.Message, ex);
            }
            finally
            {
                cmd.Dispose();
                cmd = null;
                dbConnection.Close();
            }
        }
        #endregion
        #region ... bool Contains(ISchemaEntity schemaEntity,columnName) ...
        /// <summary>
        /// Contains
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <param name="columnName">string</param> 
        /// <returns>bool</returns> 
		/// <exception cref="OxArgumentNullException"></exception>
		/// <exception cref="OxTechnicalException"></exception>        
        public bool Contains(ISchemaEntity schemaEntity, string columnName)
        {
            // Returns true as soon as any mapped table has the column. Tables are checked in
            // command order, and an unnamed table throws before any later table is checked.
            if (STRUtils.IsNullOrEmpty(columnName))
                throw new OxArgumentNullException("columnName");

            IDbEntityMapping mapping = this.GetDbEntityMapping(schemaEntity);
            foreach (IITCSQLCommande sqlCommand in mapping.SQLCommand)
            {
                if (STRUtils.IsNullOrEmpty(sqlCommand.TableName))
                    throw new OxArgumentNullException("(IITCSQLCommande)TableName");

                IOxDbTable dbTable = providerConnection.ReadConnection.DbSchema.GetTable(sqlCommand.TableName);
                if(dbTable.Contains(columnName))
                    return true;   
            }    
            return false;
        }
        #endregion

        #region ... IDbSchema Implementation ...
        #region ... Tables ...

        /// <summary>
        /// Tables
        /// </summary>
        public IOxDbTable[] Tables
        {
            get
            {
                // Lists the read connection's schema tables.
                return this.providerConnection.ReadConnection.DbSchema.Tables;
            }
        }
        #endregion
        #region ... GetColumns(string tableName) ...

        public IOxDbColumn[] GetColumns(string tableName)
        {
            // Calls GetTable on the name directly; ContainsTable can be checked first.
            return this.providerConnection.ReadConnection.DbSchema.GetTable(tableName).Columns;
        }
        #endregion
        #endregion
        #region ... IError Implementation ...
        #region ... void ClearError() ...
        /// <summary>
        /// ClearError 
        /// </summary>
        public void ClearError()
        {
            // Frees and nulls _Result, which GetDbEntityMapping reads when the connector is in
            // error.
            ClassUtils.FreeAndNull(ref this._Result);
        }
        #endregion
        #endregion
        #region ... ISageMuranoConnector Implementation ...
 		#region ... bool ContainsTable(string tableName) ...

        public bool ContainsTable(string tableName)
        {
            return this.providerConnection.ReadConnection.DbSchema.Contains(tableName);
        }
        #endregion
        #region ... IITCSQLCommande GetSqlCommand(string tableName,IITCCritere predicate) ...

        public IITCSQLCommande GetSqlCommand(string tableName,IITCCritere predicate)
        {
            // Unknown tables raise OxArgumentException. The schema table builds the command with
            // the given predicate; the one-argument overload passes null.
            if (!ContainsTable(tableName))
                throw new OxArgumentException(tableName + " not exist");
            return this.providerConnection.ReadConnection.DbSchema.GetTable(tableName).GetSqlCommand(predicate);
        }
        #endregion
        #region ... IITCSQLCommande GetSqlCommand(string tableName) ...

        public IITCSQLCommande GetSqlCommand(string tableName)
        {
            return GetSqlCommand(tableName,null);            
        }
        #endregion
         #region ... IDataResult<DataTable> ExecuteReq(string tableName) ...

        public IDataResult<DataTable> ExecuteReq(string tableName)
        {
            return ExecuteReq(tableName, null);  
        }
        #endregion
        #region ... IDataResult<DataTable> ExecuteReq(string tableName, IITCCritere predicate) ...

        public IDataResult<DataTable> ExecuteReq(string tableName,IITCCritere predicate)
        {
            // The table's command is built outside the try, so an unknown table throws instead of
            // returning an error result; the command is disposed in the finally.
            IITCSQLCommande dbSqlCommand = GetSqlCommand(tableName, predicate);
            IDbCommand cmd = this.providerConnection.ReadConnection.CreateCommand();
            try
            {
                cmd.CommandType = dbSqlCommand.Commande;
                cmd.CommandText = dbSqlCommand.CommandText;
				// Rows of Articulos are returned ordered by DescripcionArticulo.
				if (tableName == "Articulos")
					cmd.CommandText += " order by DescripcionArticulo";
                cmd.Connection = this.providerConnection.ReadConnection.DbConnection;

                DataTable dt = new DataTable(tableName);
                this.providerConnection.ReadConnection.Open();						

                IDataReader dr = cmd.ExecuteReader();
                // Load reads every row of the result into dt, which is named after the table; the
                // read connection is closed in the finally.
                dt.Load(dr);
                dr.Close();
                dr.Dispose();
                dr = null;

                return ResultServiceHelper.NewDataResultOk<DataTable>(dt);
            }
            catch (Exception ex)
            {                
                return ResultServiceHelper.GetDataResultError<DataTable>(ex);
            }
            finally
            {
                dbSqlCommand.Dispose();
                cmd.Dispose();
                cmd = null;
                this.providerConnection.ReadConnection.Close();
            }
        }
        #endregion		
		#region ... DataTableEntity BuildSchemaEntity(ISchemaEntity schemaEntity) ...
        public DataTableEntity BuildSchemaEntity(ISchemaEntity schemaEntity)
        {
			 // Reads at most one record per command to get the column layout, then clears the rows
			 // and accepts changes, leaving columns but no rows or pending changes. A null return
			 // means the read failed and Result holds the error.
			 DataTableEntity dte = InnerGetDataTableEntity(schemaEntity, GetPartialDataTable,0,1);	
			 if(dte != null)
			 {
				 dte.Rows.Clear();
				 dte.AcceptChanges();
			 }
             return dte; 
        }
		#endregion			
        #region ... IOxDbColumn[] GetColumns(ISchemaEntity schemaEntity) ...

        public IOxDbColumn[] GetColumns(ISchemaEntity schemaEntity)
        {
            return innerColumns(schemaEntity).ToArray();
        }
        #endregion
		#region ... int Count(ISchemaEntity schemaEntity) ...
		/// <summary>
        /// Count
        /// </summary>
        /// <param name="schemaEntity">ISchemaEntity</param>
        /// <returns>int</returns>
		/// <exception cref="Ox.Sys.ModelException.OxArgumentNullException"></exception>
		/// <exception cref="Ox.Sys.ModelException.OxTechnicalException"></exception>
		/// <exception cref="System.Data.DataException"></exception>        
        public  int Count(ISchemaEntity schemaEntity)
        {
           // Returns the sum of the scalars from every count command not marked UNDEFINED: counts
           // of 5 and 7 give 12. On an error, the sum so far is returned and _Result records the
           // error with the failing command text, so a 0 or a partial total must be checked
           // against Result.
           int result = 0;
            IDbEntityMapping mapping = this.GetDbEntityMapping(schemaEntity);
            IDbCommand dbCommand = null;
            try
            {
                dbCommand = providerConnection.ReadConnection.CreateCommand();
                dbCommand.Connection = providerConnection.ReadConnection.DbConnection;                
                this.providerConnection.ReadConnection.Open();
                // Count commands come from mapping.CountSQLCommand, separate from the row
                // commands, and are never cut to one row when no predicate exists.
                foreach (IITCSQLCommande currenTSqlCommand in mapping.CountSQLCommand)
                {                                  
                    try
                    {                        
                        if (!STRUtils.Contains(currenTSqlCommand.CommandText,"UNDEFINED"))
                        {
                            ISageMuranoSettingConnector sageMuranoSettingConnector = (ISageMuranoSettingConnector)schemaEntity.Setting;
                            // Same predicate rule as InnerGetDataTableEntity: a configured
                            // predicate is set on the command for this iteration and cleared in
                            // the finally.
                            if(sageMuranoSettingConnector.ContainsPredicate(currenTSqlCommand.TableName))
                            {                                
                                IPredicateSQLCommand pred = sageMuranoSettingConnector.GetPredicate(currenTSqlCommand.TableName);  
                                if (pred.Predicate != null)
                                  ((IITCPredicateSQLCommande)currenTSqlCommand).Predicate = pred.Predicate;                                
                            }
                            dbCommand.CommandText = currenTSqlCommand.CommandText;												
							// Appends the same Articulos year filter used when reading rows, so
							// the count covers the same rows.
							if(currenTSqlCommand.TableName == "Articulos")
								dbCommand.CommandText += "  AND (AcumuladoStock.Ejercicio IS NULL OR (AcumuladoStock.Ejercicio in (SELECT max(periodos.ejercicio) FROM periodos WHERE periodos.codigoempresa=Articulos.CodigoEmpresa and periodos.fechainicio <= GETDATE())))";												
							// The scalar is converted with DBUtils.Cast, with 0 given as its
							// fallback argument.
							result += DBUtils.Cast<int>(dbCommand.ExecuteScalar(),0);
                        }
                    }
                    finally
                    {                                           
                        ((IITCPredicateSQLCommande)currenTSqlCommand).Predicate = null;
                    }
                }                                            
            }
            catch (Exception ex)
            {
                // The failing command's text is stored with the error; it stays null when
                // dbCommand was never created.
                string commantText = null;
                if (dbCommand != null)
                    commantText = dbCommand.CommandText;
                ClassUtils.FreeAndNull(ref this._Result);
                this._Result = ResultServiceHelper.GetDataResultError<string>(commantText, ex);
            }
            finally
            {
                providerConnection.ReadConnection.Close();               
				ClassUtils.FreeObject(dbCommand);
                // Sets the ISageCallBack connections back to null; Count itself never attaches
                // them.
                InitContextCallBack(null, schemaEntity);								
            }
            return result;
        }
		#endregion
		#region ... IITCManagerDriver BeginManageTransaction() ...
        public IITCManagerDriver BeginManageTransaction()
        {
            // The manager driver uses the default isolation and the setting's connection string,
            // separate from providerConnection. It must be passed to EndManageTransaction to
            // commit or roll back.
            ITCManagerDriver driver = NewITCManagerDriver(TransactionIsolation.ti_Default);
            driver.StartTransaction();
            return driver;
        }
        #endregion
        #region ... void EndManageTransaction(IITCManagerDriver context,bool rollback) ...
        public void EndManageTransaction(IITCManagerDriver context,bool rollback)
        {
            // Only a driver whose transaction has started is accepted, and it must be an
            // ITCManagerDriver because of the casts below.
            if (!context.TransactionStarted)
                throw new OxTechnicalException("Transaction not started");
            if (rollback)
                ((ITCManagerDriver)context).Transaction_RollBack();
            else
                ((ITCManagerDriver)context).Transaction_Commit();
            // The driver is freed after the commit or rollback.
            ClassUtils.FreeAndNull(ref context);            
        }
        #endregion	
		#region ... IDbTransaction BeginTransaction() ...
        public IDbTransaction BeginTransaction()
        {
            // Refuses to start while the write connection is open, so one such transaction runs at
            // a time per connector; the connection stays open until EndTransaction.
            if (providerConnection.WriteConnection.DbConnection.State == ConnectionState.Open)
                throw new OxTechnicalException("DbConnection is Open");
            this.providerConnection.WriteConnection.DbConnection.Open();
            return this.providerConnection.WriteConnection.DbConnection.BeginTransaction();
        }
        #endregion
        #region ... void EndTransaction(IDbTransaction transaction,bool rollback) ...
        public void EndTransaction(IDbTransaction transaction,bool rollback)
        {
            if (transaction == null)
                throw new OxArgumentNullException("transaction");
            // The transaction must belong to this connector's write connection (reference
            // comparison), and that connection must still be open. It is closed once
            // ExecuteNonQuery(transaction, req) has rolled back after a failure.
            if (transaction.Connection != this.providerConnection.WriteConnection.DbConnection)
                throw new OxTechnicalException("transaction.Connection != WriteConnection.DbConnection");
            if(this.providerConnection.WriteConnection.DbConnection.State == ConnectionState.Closed)
                throw new OxTechnicalException("DbConnection Closed");	
            try
            {
            	// Dispose runs only if the commit or rollback succeeded; the write connection is
            	// closed either way.
            	if (!rollback)
                	transaction.Commit();
            	else
                	transaction.Rollback();
				transaction.Dispose();
            }
            finally
            {
            	this.providerConnection.WriteConnection.DbConnection.Close();
            }
        }
        #endregion
		#region ... static CreateCommand(IOxdbProviderConnection providerConnection, IITCSQLCommande command) ...
        private static IDbCommand CreateCommand(IOxdbProviderConnection providerConnection, IITCSQLCommande command)
        {
            IDbCommand sqlCommand = null;
            // Query and Count run on the read connection; inserts, stored procedures, updates and
            // Schema run on the write connection. Any other request type throws with the type's
            // name.
            switch (command.TypeRequete)
            {
                case ITCTypeRequete.Query :
                case ITCTypeRequete.Count :
                    sqlCommand = providerConnection.ReadConnection.CreateCommand();
                    break;
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_StoredProcedure:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.Schema:
                    sqlCommand = providerConnection.WriteConnection.CreateCommand();
                    break;
                default:
                    throw new OxTechnicalException(command.TypeRequete.ToString());
            }
            return sqlCommand;
        }
        #endregion
        #region ... static CreateTransactionCommand(IDbTransaction transaction, IITCSQLCommande command) ...
        private static IDbCommand CreateTransactionCommand(IDbTransaction transaction, IITCSQLCommande command)
        {
            IDbCommand sqlCommand = null;
            // Query and Count are refused; the write types and Schema get a command created on the
            // transaction's own connection.
            switch (command.TypeRequete)
            {
                case ITCTypeRequete.Query:
                case ITCTypeRequete.Count:
                    throw new OxTechnicalException(command.TypeRequete.ToString());
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_StoredProcedure:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.Schema:
                    sqlCommand = transaction.Connection.CreateCommand();
                    break;
                default:
                    throw new OxTechnicalException(command.TypeRequete.ToString());
            }
            return sqlCommand;
        }
        #endregion
		#region ... PreparCommand(IDbCommand sqlCommand,IITCSQLCommande command)) ...
        private static  void PreparCommand(IDbCommand sqlCommand,IITCSQLCommande command)
        {
           // Null entries are skipped. An Input or InputOutput parameter whose Value is null gets
           // DBNull.Value so it is sent as SQL NULL; Output and ReturnValue parameters are added
           // unchanged.
           IDbDataParameter[] parameters = command.Parametres.ArrayParametre();
            if (CollectionUtils.IsElementArray(parameters))
            {
                foreach (IDbDataParameter param in parameters)
                {
                    if (param != null)
                    {
                        if (param.Direction == ParameterDirection.InputOutput || param.Direction == ParameterDirection.Input)
                        {
                            if (param.Value == null)
                                param.Value = DBNull.Value;
                        }
                        sqlCommand.Parameters.Add(param);
                    }
                }
            }
            // CommandType and text are copied from the command after the parameters have been
            // added.
            sqlCommand.CommandType = command.Commande;
            sqlCommand.CommandText = command.CommandText;
       }
       #endregion
		#region ... object ExecuteSQLCommand(IITCSQLCommande command) ...
        public object ExecuteSQLCommand(IITCSQLCommande command)
        {
            // Command creation and parameter binding happen before the try, so their exceptions
            // leave no connection open.
            IDbCommand sqlCommand = CreateCommand(this.providerConnection, command);
            PreparCommand(sqlCommand, command);
            try
            {
                // The connection is opened for this one command and closed in the finally whatever
                // the outcome; unlike the methods that return results, exceptions propagate.
                sqlCommand.Connection.Open();
                switch (command.TypeRequete)
                {
                    // Schema requests run on the write connection but still return their rows, as
                    // a DataTable named after the command's table.
                    case ITCTypeRequete.Query :
                    case ITCTypeRequete.Schema:
                        using (IDataReader reader = sqlCommand.ExecuteReader())
                        {
                            DataTable dt = new DataTable(command.TableName);
                            dt.Load(reader);
                            return dt;
                        }                             
                    
                    // Inserts and updates return the number of affected rows; stored procedures
                    // and counts return the first column of the first row.
                    case ITCTypeRequete.tr_Insert:
                    case ITCTypeRequete.tr_Update:
                        return sqlCommand.ExecuteNonQuery();
                    case ITCTypeRequete.tr_StoredProcedure:
                    case ITCTypeRequete.Count:                          
                        return sqlCommand.ExecuteScalar();
                    default:
                        throw new OxTechnicalException(command.TypeRequete.ToString());
                }
            }
            finally
            {
                sqlCommand.Connection.Close();
                sqlCommand.Dispose();
                sqlCommand = null;
            }
           
        }
        #endregion
		#region ... object ExecuteSQLCommand(IDbTransaction transaction,IITCSQLCommande command) ...
        public object ExecuteSQLCommand(IDbTransaction transaction,IITCSQLCommande command)
        {
            // The command is created on the transaction's connection and enlisted in the
            // transaction. The connection is opened and closed only when it was found closed, so
            // a transaction from BeginTransaction keeps its connection open.
            IDbCommand sqlCommand = CreateTransactionCommand(transaction, command);
            PreparCommand(sqlCommand, command);
            sqlCommand.Transaction = transaction;
            bool isOpen = sqlCommand.Connection.State == ConnectionState.Open;
            try
            {
                if (!isOpen)
                    sqlCommand.Connection.Open();
                // A Query never reaches this point, because CreateTransactionCommand throws first.
                // A Schema command is refused here after the connection check, and the finally
                // closes the connection only if it was opened here.
                switch (command.TypeRequete)
                {
                    case ITCTypeRequete.Query:
                    case ITCTypeRequete.Schema:
                        throw new OxTechnicalException(command.TypeRequete.ToString()); 

                    case ITCTypeRequete.tr_Insert:
                    case ITCTypeRequete.tr_Update:
                        return sqlCommand.ExecuteNonQuery();
                    case ITCTypeRequete.tr_StoredProcedure:
                    case ITCTypeRequete.Count:
                        return sqlCommand.ExecuteScalar();
                    default:
                        throw new OxTechnicalException(command.TypeRequete.ToString());
                }
            }
            finally
            {
                if (!isOpen)
                    sqlCommand.Connection.Close();
                sqlCommand.Dispose();
                sqlCommand = null;
            }           
			
        }
        #endregion
		#region ... ExecuteNonQuery(IDbTransaction transaction,string req) ...

        public IDataResult<int> ExecuteNonQuery(IDbTransaction transaction, string req)
        {
            if (STRUtils.IsNullOrEmpty(req))
                throw new OxArgumentNullException("req");

            // The transaction's connection is used as it is and never opened here, so it must
            // already be open, as it is after BeginTransaction.
            IDbConnection dbConnection = transaction.Connection;
            IDbCommand cmd = dbConnection.CreateCommand();
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = req;
                cmd.Transaction = transaction;
                
                return ResultServiceHelper.NewDataResultOk<int>(cmd.ExecuteNonQuery());
            }
            catch (Exception ex)
            {
                // A failure rolls the transaction back and closes the write connection through
                // EndTransaction. The caller must not end the same transaction again: a second
                // EndTransaction throws because the connection is closed.
                EndTransaction(transaction, true);
                return ResultServiceHelper.GetDataResultError<int>(ex.Message, ex);

            }
            finally
            {
                cmd.Dispose();
                cmd = null;
            }
        }
        #endregion
	    #region ... NewITCManagerDriver(TransactionIsolation isolation) ...
        private ITCManagerDriver NewITCManagerDriver(TransactionIsolation isolation)
        {
            // Each call builds a new manager driver that shares _Driver and uses the setting's
            // current connection string.
            return new ITCManagerDriver(this._Driver,this.setting.ConnectionString, isolation);
        }
        #endregion			
		#region ... IITCSQLCommandBuilder NewCommand(ITCTypeRequete queryType,string commandText) ...
        public IITCSQLCommandBuilder NewCommand(ITCTypeRequete queryType,string commandText)
        {
            // Defaults to read-committed isolation. The builder is given a new manager driver
            // together with queryType and commandText.
            return NewCommand(queryType, commandText, TransactionIsolation.ti_ReadCommitted);
        }
        #endregion
        #region ... IITCSQLCommandBuilder NewCommand(ITCTypeRequete queryType,string commandText,TransactionIsolation isolation) ...

        public IITCSQLCommandBuilder NewCommand(ITCTypeRequete queryType, string commandText, TransactionIsolation isolation)
        {
            return new ITCSQLCommandBuilder(NewITCManagerDriver(isolation), queryType, commandText);
        }
        #endregion
        #region ... ExecuteNonQuery(IITCManagerDriver context, IITCSQLCommandBuilder cmd) ...

        public IDataResult<int> ExecuteNonQuery(IITCManagerDriver context, IITCSQLCommandBuilder cmd)
        {
            // Without a context, a new read-committed manager driver is created for this call;
            // with one, such as the driver from BeginManageTransaction, the command runs in that
            // context. Errors come back as results.
            IITCManagerDriver driver = context != null ? context : NewITCManagerDriver(TransactionIsolation.ti_ReadCommitted);
            try
            {

                return ResultServiceHelper.NewDataResultOk<int>(cmd.ExecuteNonQuery(driver));
            }
            catch (Exception ex)
            {
                return ResultServiceHelper.GetDataResultError<int>(ex.Message, ex);
            }
        }
        #endregion
		#region ... DataTable CloneAndSort ...
        /// <summary>
        /// CloneAndSort
        /// </summary>
        /// <param name="source">DataTable</param>
        /// <param name="sortBy">string</param>
        /// <returns>DataTable</returns>
        public DataTable CloneAndSort(DataTable source, string sortBy)
        {
            // Sort uses DataView syntax, for example "Name ASC, Code DESC"; ToTable copies the
            // rows in that order.
            DataView tmpDataView = new DataView(source);
            tmpDataView.Sort = sortBy;
            DataTable SortedDT = tmpDataView.ToTable();
            // The sorted copy is read back into a new table named after the source, and the
            // temporary copy, reader and view are freed before it is returned.
            IDataReader dr = SortedDT.CreateDataReader();
            DataTable dt = new DataTable(source.TableName);
            dt.Load(dr);
            ClassUtils.FreeAndNull(ref SortedDT);
            ClassUtils.FreeAndNull(ref dr);
            ClassUtils.FreeAndNull(ref tmpDataView);
            return dt;
        }
        #endregion
        #region ... DataTable ExecuteQuery ... 

        public DataTable ExecuteQuery(string query)
        {
            ITCSQLCommande command = new ITCSQLCommande(query,CommandType.Text,ITCTypeRequete.Query);
            try
            {
                // The read connection is opened only if it was closed, and closed again only in
                // that case, so a caller that already opened it keeps it open.
                bool isOpen  = this.providerConnection.ReadConnection.State == ConnectionState.Open;
                try
                {
                    if (!isOpen)
                        this.providerConnection.ReadConnection.Open();
                    IDbCommand sqlCommand = this.providerConnection.ReadConnection.CreateCommand();
                    try
                    {
                        
                        sqlCommand.CommandText = command.CommandText;
                        sqlCommand.CommandType = command.Commande;
                        IDataReader reader = sqlCommand.ExecuteReader();
                        try
                        {
                            // The table is returned from inside the try. The finally blocks still
                            // close the reader, dispose the command, close the connection if it
                            // was opened here and dispose the ITCSQLCommande, in that order.
                            DataTable  memtable = new DataTable("temptable");
                            memtable.Load(reader);
                            return memtable;
                        }
                        finally 
                        {
                            reader.Close();
                            reader.Dispose();
                        }
                    }
                    finally
                    {
                        sqlCommand.Dispose();
                    }
                }
                finally
                {
                    if (!isOpen)
                        this.providerConnection.ReadConnection.Close();
                }    
            }
            finally
            {
                command.Dispose();
            }        
        }
        #endregion
	
        #endregion
        /// <summary>
        /// Exposes DataAdapter's protected Fill(DataTable[], IDataReader, int, int), so the
        /// handlers can page an open reader into a table without a select command.
        /// </summary>
        internal sealed class OxLoadAdapter : DataAdapter
        {
            internal OxLoadAdapter()
            {
            }

            internal int FillFromReader(DataTable[] dataTables, IDataReader dataReader, int startRecord, int maxRecords)
            {
                return this.Fill(dataTables, dataReader, startRecord, maxRecords);
            }
        }
  		#region ... delegates ...
        /// <summary>
        /// GetDataTable and GetPartialDataTable share this signature, so each caller of
        /// InnerGetDataTableEntity passes a loader together with its range.
        /// </summary>
        private delegate DataTable BuildDataTableHandler(IDataReader reader, int startRow, int nbRows);
        #endregion	
        #endregion
        #endregion
	}
}
