/*
 * Exposes the rows of a mapped query as a typed list of TypeItem objects over a DataTable held by
 * an ITCMapDataTableQuery. It also runs mapped stored procedures, named update and delete
 * commands, and single-object insert, update or delete through that mapping. A select builds its
 * SQL from the root map, runs registered before and after handlers around the execution, applies
 * an order-by name and fills the shared table. Items are then built from rows on demand by the
 * indexers, or all at once by FluxToArray and FluxToList, which cache the list and free the table.
 * The constructor's configuration mode decides where driver settings come from: this list's type,
 * the mapped type, or, in Manuel mode, a later public Configuration call.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Utils;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;


namespace IxdeNia.Sys.ITCData.Data.Query.Collections
{
    /// <summary>
    /// TypeItem must accept the instance created from RootMap.MapType, because the indexer casts
    /// that instance to TypeItem; by default the mapped type is TypeItem itself.
    /// </summary>
    [Serializable()]
    public class ITCListItemOM<TypeItem> : ITCObject, IITCListQuery
    {
        /// <summary>
        /// Cache of all items built from the table: DataTableToList sets it, later FluxToArray and
        /// FluxToList calls return it, and each Select resets it to null.
        /// </summary>
        private List<TypeItem> fluxList = null;
        /// <summary>
        /// Row limit copied to every select command; the default of 1 only matters once the isTop
        /// flag is set.
        /// </summary>
        private int topN = 1;
        /// <summary>
        /// The query object is excluded from serialization, so a deserialized instance has this
        /// field null.
        /// </summary>
        [NonSerialized()]
        private ITCMapDataTableQuery _MapDataTableQuery;
        /// <summary>
        /// Fixed in the constructor; it decides which type Configuration, NewQueryGestion and
        /// NameOrderBy read their settings and default order-by from.
        /// </summary>
        private DefineConfigurationQuery modeConfig;
        /// <summary>
        /// Filled lazily by NameOrderBy; null means the lookup has not yet yielded a name.
        /// </summary>
        private string nameOrderBy = null;
        /// <summary>
        /// Read from DistinctAttribute during Configuration and applied only to selects that filter
        /// on a link field.
        /// </summary>
        private bool isDistinct;
        private bool isTop = false;
        
        /// <summary>
        /// When false, ExpliciteDispose frees the DataTable before disposing the query; every
        /// constructor that omits it passes true.
        /// </summary>
        private bool leaveToInstance = true;

        /// <summary>
        /// Récupère et vérifie le mappage d'une procédure stockée
        /// </summary>
        /// <param name="instanceStoredProcedure"></param>
        private ITCMapStoredProcedure GetAndCheckMapStoredProcedure(object instanceStoredProcedure)
        {
            #region Checks
            // A null instance is rejected before its type is used to look up the mapping.
            if (instanceStoredProcedure == null)
            {
                throw new ITCArgNullException("instanceStoredProcedure");
            }
            #endregion
            ITCMapStoredProcedure mapStoredProcedure = (ITCMapStoredProcedure)MapClassUtils.MapStoredProcedure(instanceStoredProcedure.GetType());
            // A mapping passes only with a known ReturnMode, ti_None isolation and
            // ConnectionDefault; for example, ReturnValue with ti_Serializable throws a
            // not-implemented exception, while ReturnValue with ti_None and ConnectionDefault is
            // returned.
            switch (mapStoredProcedure.ReturnMode)
            {
                case StoredProcedureReturnMode.ReaderToMapClass:
                case StoredProcedureReturnMode.ReaderToMapClassReturnValue:
                case StoredProcedureReturnMode.ReturnValue:
                case StoredProcedureReturnMode.None:
                    {
                        // The reader modes bind rows to RootMap objects, so a procedure mapped to
                        // another class is refused; ReturnValue and None skip this check.
                        if ((mapStoredProcedure.ReturnMode == StoredProcedureReturnMode.ReaderToMapClass || mapStoredProcedure.ReturnMode == StoredProcedureReturnMode.ReaderToMapClassReturnValue)
                            && mapStoredProcedure.MapClass.MapType != RootMap.MapType)
                        {
                            throw new ITCArgumentException(string.Format("{0}!={1}", mapStoredProcedure.MapClass.MapType, RootMap.MapType.FullName));
                        }
                        // Any isolation other than ti_None fails: the listed values as not
                        // implemented, unlisted values as argument errors.
                        switch (mapStoredProcedure.Isolation)
                        {
                            #region OK
                            case TransactionIsolation.ti_None:
                                {
                                    switch (mapStoredProcedure.ConnectionMode)
                                    {
                                        #region OK
                                        case MapStoredProcedureConnection.ConnectionDefault:
                                            {
                                                break;
                                            }
                                        #endregion
                                        #region NotImplementedException
                                        case MapStoredProcedureConnection.MapStoredProcedure:
                                            {
                                                throw new ITCNotImplementedException(mapStoredProcedure.ConnectionMode.ToString());
                                            }
                                        #endregion
                                        #region Unknow
                                        default:
                                            {
                                                throw new ITCArgumentException("Unknow " + mapStoredProcedure.ConnectionMode);
                                            }
                                        #endregion
                                    }
                                    break;
                                }
                            #endregion
                            #region Unknow
                            default:
                                throw new ITCArgumentException("Unknow " + mapStoredProcedure.Isolation);
                            #endregion
                            #region NotImplementedException
                            case TransactionIsolation.ti_Chaos:
                            case TransactionIsolation.ti_ReadCommitted:
                            case TransactionIsolation.ti_ReadUncommitted:
                            case TransactionIsolation.ti_RepeatableRead:
                            case TransactionIsolation.ti_Serializable:
                            case TransactionIsolation.ti_Unspecified:
                            case TransactionIsolation.ti_Default:
                                {
                                    throw new ITCNotImplementedException(mapStoredProcedure.Isolation.ToString());
                                }
                            #endregion
                        }
                        break;
                    }
                #region Unknow
                default:
                    throw new ITCArgumentException("Unknow " + mapStoredProcedure.ReturnMode);
                #endregion
            }
            return mapStoredProcedure;
        }
        /// <summary>
        /// Overload that passes a null context.
        /// </summary>
        protected object DoExecStoredProcedure(object instanceStoredProcedure)
        {
            return DoExecStoredProcedure(instanceStoredProcedure, null);
        }
        /// <summary>
        /// Validates the mapping, builds the command on this list's manager driver and executes it.
        /// The result is the procedure's parameter values from GetAllValuesParametre or, when
        /// execution throws and the map has an error provider, whatever that provider returns.
        /// Without a provider the exception propagates, and the outer finally disposes the command
        /// in every case.
        /// </summary>
        protected object DoExecStoredProcedure(object instanceStoredProcedure, ITCManagerDriver context)
        {
            ITCMapStoredProcedure mapStoredProcedure = GetAndCheckMapStoredProcedure(instanceStoredProcedure);
            IITCSQLStoredProcedure cmd = ITCMapStoredProcedure.BuildStoredProcedureCommand(instanceStoredProcedure, _MapDataTableQuery.ManagerDriver);
            try
            {
				// Reset before each execution, the same step Select takes before filling the
				// table.
				_MapDataTableQuery.StartedTransaction = false;
                try
                {
                    _MapDataTableQuery.ExecStoredProcedure(mapStoredProcedure, cmd);
                }
                catch (Exception ex)
                {
                    #region HandlerError
                    if (mapStoredProcedure.ErrorProviderIsAvailable)
                    {
                        // The error args are disposed after the provider returns, and the
                        // provider's value replaces the parameter values read below.
                        using (IITCMappingErrorProviderSPArgs Error = ITCMapStoredProcedure.NewMappingErrorProviderArgs(mapStoredProcedure, _MapDataTableQuery.ManagerDriver, cmd, instanceStoredProcedure, ex))
                        {
                            return mapStoredProcedure.ErrorProvider.OnErrorDataBase(this, Error);
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                    #endregion
                }
                return ITCMapStoredProcedure.GetAllValuesParametre(this, mapStoredProcedure, instanceStoredProcedure, cmd);
            }
            finally
            {
                cmd.Dispose();
                cmd = null;
            }
        }

        /// <summary>
        /// Builds the full item list once. The first call converts the table and frees it even when
        /// conversion throws; later calls return the cached field without touching the table. The
        /// cache is filled only because the base DataTableToList assigns this.fluxList, so an
        /// override that skips that assignment makes each call convert again.
        /// </summary>
        private List<TypeItem> DataTableToListAndFreeDataTable()
        {
            List<TypeItem> fluxList;
            if(this.fluxList == null)
            {
                try
                {
                    fluxList = this.DataTableToList(_MapDataTableQuery.FluxDatas);
                }
                finally
                {
                    // In finally, so the table is released whether or not the conversion succeeds.
                    _MapDataTableQuery.FreeDataTable();
                }
            }
            else
            {
                return this.fluxList;
            }
            return fluxList;
        }
        /// <summary>
        /// Items come from this[i] and Count, which both read DatasQuery.FluxDatas, so the flux
        /// argument only decides between a filled list and an empty one. Each item is a new RootMap
        /// instance, and the list is also stored in the fluxList field. Example: a 3-row table
        /// yields a list of capacity 3 holding items for rows 0, 1 and 2.
        /// </summary>
        protected virtual List<TypeItem> DataTableToList(DataTable flux)
        {
            if (ITCDataTableUtils.IsNotEmpty(flux))
            {
                fluxList = new List<TypeItem>(this.Count);
                for (int i = 0; i < this.Count; i++)
                {
                    fluxList.Add(this[i]);
                }
            }
            else
            {
                fluxList = new List<TypeItem>(0);
            }
            return fluxList;
        }

        /// <summary>
        /// Override to return false to make FluxToList hand out the cached writable list itself.
        /// </summary>
        protected virtual bool FluxToListIsReadOnly
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ToArray copies the cached list into a new array, so changing the array leaves the cache
        /// unchanged.
        /// </summary>
        public TypeItem[] FluxToArray()
        {
            return DataTableToListAndFreeDataTable().ToArray();
        }
        /// <summary>
        /// By default the list passes through ListToReadOnly. When FluxToListIsReadOnly is false,
        /// the cached List itself is returned, so later FluxToList and FluxToArray calls see any
        /// changes a caller makes to it.
        /// </summary>
        public IList<TypeItem> FluxToList()
        {
            if (!FluxToListIsReadOnly)
            {
                List<TypeItem> fluxList = this.DataTableToListAndFreeDataTable();
                return fluxList;
            }
            return DataTableToListAndFreeDataTable().ListToReadOnly<TypeItem>();
        }

        /// <summary>
        /// Creates a separate query object for the given type, configured like this list: Manuel
        /// reuses this list's driver and connection string, InstanceQuery reads settings from this
        /// list's type, and TypeClasseMappee reads them from the given type. Any other mode throws,
        /// and the caller owns and disposes the result.
        /// </summary>
        private ITCOMQuery<Object> NewQueryGestion(Type type)
        {
            ITCOMQuery<Object> OmQuery = new ITCOMQuery<Object>(type, true);
            switch (modeConfig)
            {
                case DefineConfigurationQuery.Manuel:
                    OmQuery.Configuration(_MapDataTableQuery.ManagerDriver.Driver, _MapDataTableQuery.ManagerDriver.StrConnectionString);
                    break;
                case DefineConfigurationQuery.InstanceQuery:
                    OmQuery.Configuration(this.GetType());
                    break;
                case DefineConfigurationQuery.TypeClasseMappee:
                    OmQuery.Configuration(type);
                    break;
                default:
                    throw new ITCException(modeConfig.ToString());
            }
            return OmQuery;
        }
        /// <summary>
        /// Converts the item into the object the mapping expects for the command, then runs insert,
        /// update or delete on a new query built for that object's type; other command kinds do
        /// nothing. The query is disposed even when the command throws.
        /// </summary>
        private void ExecuteQuery(object instance, ITCTypeRequete commande, ITCManagerDriver context)
        {
            object build = QueryInstanceMapUtils.ConverterInstanceMapTo(this, RootMap, instance, commande, this.GetType());
            ITCOMQuery<Object> OMQuery = this.NewQueryGestion(build.GetType());
            try
            {
                switch (commande)
                {
                    case ITCTypeRequete.tr_Update:
                        {
                            OMQuery.Update(build, context);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                    case ITCTypeRequete.tr_Insert:
                        {
                            OMQuery.Insert(build, context);
                            break;
                        }
                    case ITCTypeRequete.tr_Delete:
                        {
                            OMQuery.Delete(build, context);
                            break;
                        }
                }
            }
            finally
            {
                OMQuery.Dispose();
            }
        }
        /// <summary>
        /// The overloads without a context pass null through to ExecuteQuery.
        /// </summary>
        protected void ExecuteDelete(TypeItem Instance)
        {
            this.ExecuteDelete(Instance, null);
        }
        protected void ExecuteDelete(TypeItem Instance, ITCManagerDriver context)
        {
            this.ExecuteQuery(Instance, ITCTypeRequete.tr_Delete, context);
        }
        protected void ExecuteInsert(TypeItem Instance)
        {
            this.ExecuteInsert(Instance, null);
        }

        protected void ExecuteInsert(TypeItem Instance, ITCManagerDriver context)
        {
            this.ExecuteQuery(Instance, ITCTypeRequete.tr_Insert, context);
        }
        protected void ExecuteUpdate(TypeItem Instance)
        {
            this.ExecuteUpdate(Instance, null);
        }
        protected void ExecuteUpdate(TypeItem Instance, ITCManagerDriver context)
        {
            this.ExecuteQuery(Instance, ITCTypeRequete.tr_Update, context);
        }
        /// <summary>
        /// Guard for the public Configuration overloads: outside Manuel mode the constructor has
        /// already configured the query, and reconfiguring is refused.
        /// </summary>
        private void CheckConfiguration()
        {
            if (this.modeConfig != DefineConfigurationQuery.Manuel)
            {
                throw new ITCArgumentException("Impossible de configurer cette instance. Le Mode de configuration n'est pas manuel!");
            }
        }
        /// <summary>
        /// Called from the constructor. InstanceQuery configures the query from this list's own
        /// type and TypeClasseMappee from the mapped type. Manuel configures nothing here and uses
        /// this list's type only to read the distinct attribute, so its driver settings come from a
        /// later public Configuration call. Because the method is virtual, an override runs before
        /// any derived constructor body.
        /// </summary>
        protected virtual void Configuration()
        {
            Type MapType;
            switch (modeConfig)
            {
                case DefineConfigurationQuery.InstanceQuery:
                    MapType = this.GetType();
                    this._MapDataTableQuery.Configuration(MapType);
                    break;
                case DefineConfigurationQuery.TypeClasseMappee:
                    MapType = this.RootMap.MapType;
                    this._MapDataTableQuery.Configuration(MapType);
                    break;
                default:
                    MapType = (this.GetType());
                    break;
            }
            this.isDistinct = DistinctAttribute.SelecIsDistinct(MapType);
        }
        public virtual void Configuration(Type ConfParAttribute)
        {
            CheckConfiguration();
            this._MapDataTableQuery.Configuration(ConfParAttribute);
        }
        public virtual void Configuration(IITCDriver driver, string connectionString)
        {
            CheckConfiguration();
            this._MapDataTableQuery.Configuration(driver, connectionString);
        }
        public virtual void Configuration(string nameDriver, string connectionString)
        {
            CheckConfiguration();
            this._MapDataTableQuery.Configuration(nameDriver, connectionString);
        }            

        #region IITCListQuery
        /// <summary>
        /// Runs a named command from RootMap.SqlUpdateCommandList: it builds the command for the
        /// context, copies parameter values from instance and returns NonQuery's affected row
        /// count. A null instance or empty name throws first, and a null list or unknown name
        /// throws ITCListeItemOMException. The command is disposed in every case.
        /// </summary>
        int IITCListQuery.Update(string commandName, ITCManagerDriver context, Object instance)
        {
            #region checks
            if(instance == null)
                throw new ITCArgNullException("instance");
            if(commandName.IsNullOrEmpty())
                throw new ITCArgNullException("commandName");
            #endregion
            if(RootMap.SqlUpdateCommandList != null)
            {
                if (RootMap.SqlUpdateCommandList.ContainsKey(commandName))
                {
                    IITCSQLCommande cmd = RootMap.SqlUpdateCommandList[commandName].BuildCommande(RootMap, context);
                    try
                    {
                        RootMap.SetValuesDbParam(instance, cmd);
                        return _MapDataTableQuery.NonQuery(context, cmd);
                    }
                    finally
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
                else
                {
                    throw new ITCListeItemOMException(commandName + " not found");
                }
            }
            else
            {
                throw new ITCListeItemOMException("SqlUpdateCommandList not supported");
            }
        }
        /// <summary>
        /// Same flow as Update, over SqlDeleteCommandList.
        /// </summary>
        int IITCListQuery.Delete(string commandName, ITCManagerDriver context, object instance)
        {
            #region checks
            if (instance == null)
                throw new ITCArgNullException("instance");
            if (commandName.IsNullOrEmpty())
                throw new ITCArgNullException("commandName");
            #endregion
            if (RootMap.SqlDeleteCommandList != null)
            {
                if (RootMap.SqlDeleteCommandList.ContainsKey(commandName))
                {
                    IITCSQLCommande cmd = RootMap.SqlDeleteCommandList[commandName].BuildCommande(RootMap, context);
                    try
                    {
                        RootMap.SetValuesDbParam(instance, cmd);
                        return _MapDataTableQuery.NonQuery(context, cmd);
                    }
                    finally
                    {
                        cmd.Dispose();
                        cmd = null;
                    }
                }
                else
                {
                    throw new ITCListeItemOMException(commandName + " not found");
                }
            }
            else
            {
                throw new ITCListeItemOMException("SqlDeleteCommandList not supported");
            }
        }
        /// <summary>
        /// Rows in the current table, or 0 when ITCDataTableUtils reports it empty; this bounds the
        /// indexes the indexers, GetValue and GetInstance accept.
        /// </summary>
        public int Count
        {
            get
            {
                if (!ITCDataTableUtils.IsEmpty(this.DatasQuery.FluxDatas))
                {
                    return this.DatasQuery.FluxDatas.Rows.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Fills the table for a prepared select. The item cache is cleared first so that
        /// FluxToArray and FluxToList rebuild from the new rows. DoBeforeSelect may then alter the
        /// command, and a non-empty NameOrderBy replaces its OrderBy with the SQL of the named
        /// order-by map.
        /// </summary>
        DataTable IITCListQuery.Select(ITCManagerDriver context, ITCSelectRequete select)
        {
            fluxList = null;
            try
            {
                this.DoBeforeSelect(select, context);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // If the root map defines no order-by list, or none under this name,
            // ITCListeItemOMOrderByException is thrown instead of running unordered.
            if (!NameOrderBy.IsNullOrEmpty())
            {
                if (RootMap.OrderByMaps != null)
                {
                    ITCAbstractOrderByMap bo = RootMap.OrderByMaps[NameOrderBy];
                    if (bo != null)
                    {
                        select.OrderBy = bo.SQLOrderBy();
                    }
                    else
                    {
                        throw new ITCListeItemOMOrderByException("OrderBy non trouvé : " + NameOrderBy);
                    }
                }
                else
                {
                    throw new ITCListeItemOMOrderByException("OrderBy non trouvé : " + NameOrderBy);
                }
            }
            _MapDataTableQuery.StartedTransaction = false;
            _MapDataTableQuery.Select(select, context);
            // Returns the table just filled, the same one Count and the indexers read.
            return DatasQuery.FluxDatas;
        }
        DataTable IITCListQuery.Flux
        {
            get
            {
                return DatasQuery.FluxDatas;
            }
        }
        /// <summary>
        /// Non-generic view: the typed array from FluxToArray, cast to object[] through ArrayCast.
        /// </summary>
        object[] IITCListQuery.FluxToArray()
        {
            return this.FluxToArray().ArrayCast<TypeItem, object>();
        }
        #endregion

        public bool LeaveToInstance 
        {
            get { return this.leaveToInstance; }
        }

        /// <summary>
        /// Virtual so that a subclass can decide distinctness regardless of the attribute.
        /// </summary>
        protected virtual bool IsDistinct
        {
            get
            {
                return this.isDistinct;
            }
        }

        /// <summary>
        /// Frees the table only when leaveToInstance is false, then disposes the query; the base
        /// disposal runs even if those steps throw.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                if(!leaveToInstance)
                {
                    _MapDataTableQuery.FreeDataTable();
                }
                _MapDataTableQuery.Dispose();
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        /// <summary>
        /// Resolved on first read and cached: Manuel and InstanceQuery read the default order-by
        /// attribute from this list's type, and TypeClasseMappee reads it from the mapped type. If
        /// the lookup yields null, the field stays null and the lookup repeats on the next read.
        /// </summary>
        protected virtual string NameOrderBy
        {
            get
            {
                if (nameOrderBy == null)
                {
                    switch (this.modeConfig)
                    {
                        case DefineConfigurationQuery.Manuel:
                            nameOrderBy = DefautOrderByMappingAttribute.DefautOrderBy(this.GetType());
                            break;
                        case DefineConfigurationQuery.InstanceQuery:
                            nameOrderBy = DefautOrderByMappingAttribute.DefautOrderBy(this.GetType());
                            break;
                        case DefineConfigurationQuery.TypeClasseMappee:
                            nameOrderBy = DefautOrderByMappingAttribute.DefautOrderBy(RootMap.MapType);
                            break;
                        default:
                            throw new ITCArgNullException("modeConfig not defined : " + nameOrderBy);
                    }
                }
                return nameOrderBy;
            }
        }
        /// <summary>
        /// The ITCMapDataTableQuery field, exposed through the ITCDataTableQuery type.
        /// </summary>
        protected ITCDataTableQuery DatasQuery
        {
            get
            {
                return _MapDataTableQuery;
            }
        }
        /// <summary>
        /// Copied to every select that ExecuteSelect builds; IsTop reads false for any value of 0
        /// or less.
        /// </summary>
        public int TopN
        {
            get
            {
                return this.topN;
            }
            set
            {
                this.topN = value;
            }
        }
        /// <summary>
        /// True only when the flag is set and TopN is positive: IsTop = true with TopN = 0 reads
        /// back false. ExecuteSelect copies the raw flag and TopN separately.
        /// </summary>
        public bool IsTop
        {
            get
            {
                return this.isTop && this.topN > 0;
            }
            set
            {
                this.isTop = value;
            }
        }
        public string OrderByName
        {
            get
            {
                return NameOrderBy;
            }
        }        

        /// <summary>
        /// Reads one cell through DBUtils.Cast with defaultValue as the fallback. An empty table
        /// returns defaultValue, while an index outside 0..Count-1 on a filled table throws.
        /// </summary>
        public T GetValue<T>(int index, string columnName, T defaultValue)
        {
            if (ITCDataTableUtils.IsNotEmpty(this.DatasQuery.FluxDatas))
            {   
                return DBUtils.Cast(this.DatasQuery.FluxDatas.Rows[index][columnName], defaultValue);
            }
            return defaultValue;
        }

        /// <summary>
        /// Creates an instance through RootMap.MapType.NewInstance and casts it to TypeItem, so
        /// each read yields a separate object and fails if the mapped type is not a TypeItem.
        /// </summary>
        public TypeItem this[int index]
        {
            get
            {
                return this[index, (TypeItem)RootMap.MapType.NewInstance()];
            }
        }
        /// <summary>
        /// Fills the caller's instance and returns it; on an empty table the instance comes back
        /// unfilled.
        /// </summary>
        public TypeItem this[int index, TypeItem instance]
        {
            get
            {
                this.GetInstance(index, instance);
                return instance;
            }
        }
        /// <summary>
        /// Copies the row's fields, joins and primary key into instance; when the table is empty it
        /// returns false without touching instance.
        /// </summary>
        public bool GetInstance(int index, TypeItem instance)
        {
            if (ITCDataTableUtils.IsNotEmpty(this.DatasQuery.FluxDatas))
            {
                ITCDataTableUtils.DataRowToObjectMetier(this.DatasQuery.FluxDatas.Rows[index], instance, RootMap, ITCBindingMode.Champs | ITCBindingMode.Jointures | ITCBindingMode.PrimaryKey);
                return true;
            }
            return false;
        }
        public ITCMapClasse RootMap 
        {
            get
            {
                return _MapDataTableQuery.RootMap;
            }
        }            
        /// <summary>
        /// Runs a named update or delete inside the handler pipeline. The controller supplies
        /// before and after handler lists and the context to use; before handlers run and may
        /// cancel, then the command runs, and after handlers get the same args switched to the
        /// After step. A cancelled call returns 0, select, insert, scalar or unknown kinds throw,
        /// and args and handler lists are released in finally whatever happens.
        /// </summary>
        private int ExecuteNonQuery(string commandName, Object instance, ITCTypeRequete commandType)
        {
            List<IITCHandlerQuery> befors = null;
            List<IITCHandlerQuery> afters = null;
            ITCHandlerQueryArgs CallBackArg = null;
            try
            {
                int Affected = 0;
                // The context returned here, not this list's own manager driver, is the one the
                // command runs on.
                ITCManagerDriver context = HandlerQueryControleur.GetHandlersQuery(this.RootMap, ref befors, ref afters, commandType, _MapDataTableQuery.ManagerDriver);
                CallBackArg = HandlerQueryControleur.NewArgs(context, null, ITCTypeRequete.tr_Update, StepExecuteMode.Before);
                HandlerQueryControleur.DoHandlerQuery(this, befors, CallBackArg);
                if (!CallBackArg.Cancel)
                {
                    switch (commandType)
                    {
                        case ITCTypeRequete.tr_Select:
                        case ITCTypeRequete.tr_Insert:
                        case ITCTypeRequete.tr_Scalar:
                            {
                                throw new ITCListeItemOMException(commandType.ToString());
                            }
                        case ITCTypeRequete.tr_Update:
                            {
                                Affected = ((IITCListQuery)this).Update(commandName, context, instance);
                                break;
                            }
                        case ITCTypeRequete.tr_Delete:
                            {
                                Affected = ((IITCListQuery)this).Delete(commandName, context, instance);
                                break;
                            }
                        default:
                            {
                                throw new ITCListeItemOMException(commandType.ToString());
                            }
                    }
                    CallBackArg.StepMode = StepExecuteMode.After;
                    HandlerQueryControleur.DoHandlerQuery(this, afters, CallBackArg);
                }
                return Affected;
            }
            finally
            {
                ClassUtils.FreeObject(CallBackArg);
                HandlerQueryControleur.FreeHandlers(ref befors, ref afters);
            }
        }

        /// <summary>
        /// Builds a list select from mapClass, optionally filtered on one mapped field, and runs it
        /// through Select between before and after handlers. With a link field, that field must
        /// exist in the map, its parameter gets ValueLiaison and the distinct setting applies;
        /// without one, the command is built from instance, which may be null. Returns the filled
        /// table, or null when a before handler cancels.
        /// </summary>
        private DataTable ExecuteSelect<TypeValue>(ITCMapClasse mapClass, TypeValue ValueLiaison, string ChampLiaison, Object instance)
        {
            try
            {
                #region Vars
                ITCSelectRequete ComSelect = null;
                List<IITCHandlerQuery> befors = null;
                List<IITCHandlerQuery> afters = null;
                ITCHandlerQueryArgs EmulationArg = null;
                DataTable flux = null;
                #endregion
                try
                {
                    #region Sql
                    if (!ChampLiaison.IsNullOrEmpty())
                    {
                        IITCMapChamp map = mapClass.FindMapObject(ChampLiaison);
                        if (map != null)
                        {
                            ComSelect = ITCMapClasse.Build_SelectListe(mapClass, map, _MapDataTableQuery.ManagerDriver, instance);
                            ComSelect.Parametres.ColName_SetValue(ChampLiaison, ValueLiaison);
                            ComSelect.IsDistinct = this.IsDistinct;
                        }
                        else
                        {
                            throw new ITCArgNullException("Le champ de liaison n'est pas présent dans la définition du mappage : " + ChampLiaison);
                        }
                    }
                    else
                    {
                        ComSelect = ITCMapClasse.Build_SelectListe(mapClass, null, _MapDataTableQuery.ManagerDriver, instance);
                    }
                    ComSelect.IsTop = this.isTop;
                    ComSelect.TopN = this.topN;
                    #endregion
                    #region handlers
                    ITCManagerDriver context = HandlerQueryControleur.GetHandlersQuery(this.RootMap, ref befors, ref afters, ITCTypeRequete.tr_Select, _MapDataTableQuery.ManagerDriver);
                    EmulationArg = HandlerQueryControleur.NewArgs(context, null, ITCTypeRequete.tr_Update, StepExecuteMode.Before);
                    // Checked before any handler runs: a top-N request on a dialect that does not
                    // support it for this command type fails at once.
                    if (ComSelect.IsTop && !context.DBDialecte.SupportedTopN(ComSelect.TypeRequete))
                    {
                        throw new ITCArgumentException("SupportedTopN");
                    }
                    HandlerQueryControleur.DoHandlerQuery(this, befors, EmulationArg);
                    if (!EmulationArg.Cancel)
                    {
                        #region Execution

                        flux = ((IITCListQuery)this).Select(context, ComSelect);

                        #endregion
                        EmulationArg.StepMode = StepExecuteMode.After;
                        HandlerQueryControleur.DoHandlerQuery(this, afters, EmulationArg);
                    }
                    #endregion
                    return flux;
                }
                finally
                {
                    // Args, handlers and the command are released whether the select ran, was
                    // cancelled or threw.
                    ClassUtils.FreeObject(EmulationArg);
                    HandlerQueryControleur.FreeHandlers(ref befors, ref afters);
                    ClassUtils.FreeObject(ComSelect);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Hook that Select calls before applying the order-by; overrides may change the command.
        /// </summary>
        protected virtual void DoBeforeSelect(ITCSelectRequete commande, ITCManagerDriver context)
        {
        }

        /// <summary>
        /// Public entry to the handler pipeline for a named delete; it returns the affected rows,
        /// or 0 when a handler cancels.
        /// </summary>
        public int ExcecuteDeleteList(string commandName, object instance)
        {
            return ExecuteNonQuery(commandName, instance, ITCTypeRequete.tr_Delete);
        }
        public int ExcecuteUpdateList(string commandName, object instance)
        {
            return ExecuteNonQuery(commandName, instance, ITCTypeRequete.tr_Update);
        }

        /// <summary>
        /// Selects the rows whose field ChampLiaison equals ValueLiaison.
        /// </summary>
        protected DataTable ExecuteSelect<TypeValue>(TypeValue ValueLiaison, string ChampLiaison)
        {
            return ExecuteSelect(RootMap, ValueLiaison, ChampLiaison, null);
        }
        /// <summary>
        /// Select built from instance, with no link filter.
        /// </summary>
        protected DataTable ExecutePartialSelect(Object instance)
        {
            return ExecuteSelect(RootMap, (object)null, null, instance);
        }
        /// <summary>
        /// Unfiltered select of the root map.
        /// </summary>
        protected DataTable ExecuteSelect()
        {
            return ExecuteSelect(RootMap, (object)null, null, null);
        }
        /// <summary>
        /// Looks up the item's key values in the table; DataRowCollection.Find needs the table to
        /// have a primary key and throws otherwise.
        /// </summary>
        public bool IsExiste(TypeItem instance)
        {
            return  (!ITCDataTableUtils.IsEmpty(DatasQuery.FluxDatas)) && DatasQuery.FluxDatas.Rows.Find(instance.GetObjectsKey(RootMap)) != null;
        }
        /// <summary>
        /// Like IsExiste, but on a match it copies the row's fields and joins into instance; the
        /// binding omits PrimaryKey, so the key members stay as the caller set them.
        /// </summary>
        public bool FindByKey(TypeItem instance)
        {
            if (!ITCDataTableUtils.IsEmpty(DatasQuery.FluxDatas))
            {
                DataRow row = DatasQuery.FluxDatas.Rows.Find(instance.GetObjectsKey(RootMap));
                if (row != null)
                {
                    row.DataRowToObjectMetier(instance, RootMap, ITCBindingMode.Champs | ITCBindingMode.Jointures);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Defaults: leaveToInstance true and TypeItem as the mapped type.
        /// </summary>
        public ITCListItemOM(DefineConfigurationQuery ModeConf)
            : this(ModeConf, true)
        {
        }
        public ITCListItemOM(DefineConfigurationQuery ModeConf, bool leaveToInstance)
            : this(ModeConf, typeof(TypeItem), leaveToInstance)
        {
        }
        public ITCListItemOM(DefineConfigurationQuery ModeConf, Type TypeToMap)
            : this(ModeConf, TypeToMap, true)
        {
        }
        /// <summary>
        /// Builds the query for the mapping of TypeToMap, then configures it according to ModeConf.
        /// The mapped type may differ from TypeItem, but the indexers need its instances to cast to
        /// TypeItem.
        /// </summary>
        public ITCListItemOM(DefineConfigurationQuery ModeConf, Type TypeToMap, bool leaveToInstance)
        {
            _MapDataTableQuery = new ITCMapDataTableQuery(MapClassUtils.MapClasse(TypeToMap), true);
            modeConfig = ModeConf;
            this.leaveToInstance = leaveToInstance;
            this.Configuration();
        }
    }
}
