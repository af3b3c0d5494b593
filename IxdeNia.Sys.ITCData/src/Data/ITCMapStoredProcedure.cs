/*
 * Describes how a class maps onto a stored procedure call and turns that description into an
 * executable command. The constructor reads MapStoredProcedureInfosAttribute from the type to get
 * the procedure name, isolation, return mode and optional error and return-value providers. It
 * then collects field and property mappings from the type and its base types, and checks that the
 * return-value setup is consistent. BuildStoredProcedureCommand makes one parameter per mapping,
 * plus an optional return parameter. SetAllValuesParametre copies instance values into the input
 * parameters before execution, and GetAllValuesParametre copies output and return values back
 * afterwards. All lookups, enumeration, Count and MapFields read one hashtable of mappings keyed
 * by MapClassUtils.BuildIdentifMap of the member name.
 */
namespace IxdeNia.Sys.ITCData.Data
{
    using IxdeNia.Sys.ITCData.Data.Classes;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.Data.GMap;
    using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
    using IxdeNia.Sys.ITCData.Data.GMap.Classes;
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.Data.GMap.Utils;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.ITCData.Utils;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.Utils;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;

    [Serializable(), System.Diagnostics.DebuggerDisplay("ProcedureName = {ProcedureName}; MapType = {MapType}; ReturnMapClass = {ReturnMapClass}; ReturnMode = {ReturnMode}; Count = {Count}")]
    public sealed class ITCMapStoredProcedure : ITCObject, IITCMapClasse, IITCMapStoredProcedure, IEnumerable
    {
        /// <summary>
        /// Parameter name reported by ITCMappingErrorProviderArgs when it is given a null
        /// descriptor.
        /// </summary>
        private const string STR_MapStoredProcedure = "mapStoredProcedure";

        private const string STR_Context = "context";

        private const string STR_storedProcedure = "storedProcedure";

        private const string STR_Requete = "requete";

        private const string STR_Error = "error";

        private const string STR_TypeOfClassNotMappedForStoredProcedure = "typeOfClass not mapped for stored procedure";

        private const string STR_TypeOfClass = "typeOfClass";

        /// <summary>
        /// Taken from the attribute; it also serves as TableName, ToString and the hash code.
        /// </summary>
        private string procedureName;

        /// <summary>
        /// The type whose attribute and members define this mapping; Name returns its type name.
        /// </summary>
        private Type mapType;

        private TransactionIsolation isolation;

        /// <summary>
        /// Decides in the constructor whether a result map class is resolved, and in
        /// CheckMapAndFindReturnValue which return-value setup is required.
        /// </summary>
        private StoredProcedureReturnMode returnMode;

        private bool allowsMultipleValue;

        /// <summary>
        /// Resolved into mapClass only for the ReaderToMapClass and ReaderToMapClassReturnValue
        /// modes.
        /// </summary>
        private Type returnMapClass;

        /// <summary>
        /// Stays null in the ReturnValue and None modes.
        /// </summary>
        private ITCMapClasse mapClass;

        private IITCMapErrorProvider errorProvider;

        private IITCMapStoredProcedureReturnValueProvider returnValueProvider;

        /// <summary>
        /// Cached null tests of the providers, set in the constructor right after each provider is
        /// created and read on every command build and result read.
        /// </summary>
        private bool errorProviderIsAvailable;

        private bool returnValueProviderIsAvailable;

        private MapStoredProcedureConnection connectionMode;

        /// <summary>
        /// The single mapping whose Direction is ReturnValue, or null; CheckMapAndFindReturnValue
        /// throws if a second one is found.
        /// </summary>
        private IITCMapChamp mapFieldReturnValue;

        private bool returnValueIsMapped;

        /// <summary>
        /// Filled only when a return-value provider exists, from that provider's DbDataInfos answer
        /// during construction.
        /// </summary>
        private IITCDbDataInfos dbDataInfosReturnValue;

        /// <summary>
        /// Values are IITCMapChamp mappings keyed by BuildIdentifMap of their name; 30 is only the
        /// initial capacity.
        /// </summary>
        private Hashtable mapingFields = new Hashtable(30);

        /// <summary>
        /// Yields only the mappings, in Hashtable order, which is not guaranteed to match
        /// declaration order; parameters built from this enumeration follow the same order.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            foreach (DictionaryEntry entry in this.mapingFields)
            {
                yield return entry.Value;
            }
        }

        /// <summary>
        /// Builds the extra ReturnValue-direction parameter from the provider's descriptor, using
        /// its SqlFieldName both as the name and, formatted by the dialect, as the parameter name.
        /// </summary>
        internal static IDbDataParameter NewDataReturnParameter(IITCDbDataInfos dbDataInfos, ITCManagerDriver context)
        {
            return SqlUtils.NewDataParameter(context.Driver, dbDataInfos.SqlFieldName, context.DBDialecte.FormatNameParam(dbDataInfos.SqlFieldName), dbDataInfos.DataType, ParameterDirection.ReturnValue, -1, null);
        }

        /// <summary>
        /// The cast from the mapping's direction to ParameterDirection is numeric, so the mapping
        /// direction values must share the numbers of ParameterDirection. For the lookups by
        /// SourceColumn in Set/GetAllValuesParametre to find this mapping again, SourceColumn must
        /// give the same BuildIdentifMap key as fieldMap.Name.
        /// </summary>
        internal static IDbDataParameter NewDataParameter(IITCMapChamp fieldMap, ITCManagerDriver context)
        {
            return SqlUtils.NewDataParameter(context.Driver, fieldMap.Name, context.DBDialecte.FormatNameParam(fieldMap.SqlFieldName), fieldMap.DataType, ((ParameterDirection) fieldMap.Direction), -1, null);
        }

        /// <summary>
        /// Runs after execution. Output and InputOutput values are written back to the members
        /// found by SourceColumn, and input parameters are ignored. The ReturnValue parameter's
        /// value is kept when a return member is mapped or a provider exists, and is written to the
        /// mapped member. The result is that raw value, or, with a provider, whatever the provider
        /// makes of it.
        /// </summary>
        internal static object GetAllValuesParametre(object sender, ITCMapStoredProcedure mapStoredProcedureInfos, object storedProcedure, IITCSQLCommande requete)
        {
            // Stays null when no return member is mapped and no provider exists, so such callers
            // always get null.
            object item = null;
            if (mapStoredProcedureInfos == null)
            {
                throw new ITCArgNullException("mapStoredProcedure");
            }
            if (storedProcedure == null)
            {
                throw new ITCArgNullException("storedProcedure");
            }
            if (requete == null)
            {
                throw new ITCArgNullException("requete");
            }
            foreach (IDbDataParameter key in requete.Parametres)
            {
                ParameterDirection direction= key.Direction ;
                if (direction != ParameterDirection.ReturnValue)
                {
                    if ((direction == ParameterDirection.Output) || (direction == ParameterDirection.InputOutput))
                    {
                        // Precondition: every Output or InputOutput parameter's SourceColumn must
                        // match a mapping, because a missing name makes the indexer return null.
                        mapStoredProcedureInfos[key.SourceColumn].SetValue(storedProcedure, key.Value);
                    }
                }
                else
                {
                    if (mapStoredProcedureInfos.returnValueIsMapped || mapStoredProcedureInfos.returnValueProviderIsAvailable)
                    {
                        item = key.Value;
                    }
                    if (mapStoredProcedureInfos.returnValueIsMapped)
                    {
                        mapStoredProcedureInfos.mapFieldReturnValue.SetValue(storedProcedure, key.Value);
                    }
                }
            }
            // Without a provider the raw parameter value comes back unchanged, so a database null
            // arrives as DBNull.Value rather than null.
            if (!mapStoredProcedureInfos.returnValueProviderIsAvailable)
            {
                return item;
            }
            // The args turn DBNull into a null ReturnValue with IsDbNull set, and are disposed
            // once the provider has answered.
            using (ITCMappingReturnValueProviderArgs args = NewMappingReturnValueProviderArgs(item, mapStoredProcedureInfos))
            {
                return mapStoredProcedureInfos.returnValueProvider.GetReturnValue(sender, args);
            }
        }

        /// <summary>
        /// Runs before execution and fills Input and InputOutput parameters from the instance
        /// through the mapping found by SourceColumn.
        /// </summary>
        internal static void SetAllValuesParametre(ITCMapStoredProcedure mapStoredProcedureInfos, object storedProcedure, IITCSQLCommande requete)
        {
            if (mapStoredProcedureInfos == null)
            {
                throw new ITCArgNullException("mapStoredProcedure");
            }
            if (storedProcedure == null)
            {
                throw new ITCArgNullException("storedProcedure");
            }
            if (requete == null)
            {
                throw new ITCArgNullException("requete");
            }
            foreach (IDbDataParameter parameter in requete.Parametres)
            {
                switch (parameter.Direction)
                {
                    case ParameterDirection.Input:
                    case ParameterDirection.InputOutput:
                    {
                        IITCMapChamp champ = mapStoredProcedureInfos[parameter.SourceColumn];
                        parameter.Value = champ.GetValue(storedProcedure);
                        continue;
                    }
                    // Return values come from the database, so nothing is read from the instance.
                    // Output has no case and is left untouched the same way.
                    case ParameterDirection.ReturnValue:
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the descriptor from the instance's runtime type, builds the parameters first
        /// and only then fills them, because SetAllValuesParametre walks the parameters already on
        /// the command.
        /// </summary>
        public static IITCSQLStoredProcedure BuildStoredProcedureCommand(object storedProcedure, ITCManagerDriver context)
        {
            if (storedProcedure == null)
            {
                throw new ITCArgNullException("storedProcedure");
            }
            if (context == null)
            {
                throw new ITCArgNullException("context");
            }
            // The cast throws InvalidCastException if MapStoredProcedure yields another
            // IITCMapStoredProcedure implementation.
            ITCMapStoredProcedure mapStoredProcedureInfos = (ITCMapStoredProcedure) MapClassUtils.MapStoredProcedure(storedProcedure.GetType());
            IITCSQLStoredProcedure requete = BuildStoredProcedureCommand(mapStoredProcedureInfos, context);
            SetAllValuesParametre(mapStoredProcedureInfos, storedProcedure, requete);
            return requete;
        }

        /// <summary>
        /// Adds one parameter per mapping, including a mapped return member, which gets ReturnValue
        /// direction through NewDataParameter. A separate return parameter from the provider's
        /// descriptor is added only when a provider exists.
        /// </summary>
        public static IITCSQLStoredProcedure BuildStoredProcedureCommand(ITCMapStoredProcedure mapStoredProcedureInfos, ITCManagerDriver context)
        {
            if (mapStoredProcedureInfos == null)
            {
                throw new ITCArgNullException("mapStoredProcedure");
            }
            if (context == null)
            {
                throw new ITCArgNullException("context");
            }
            ITCSQLStoredProcedure item = new ITCSQLStoredProcedure(mapStoredProcedureInfos.procedureName);
            foreach (IITCMapChamp champ in mapStoredProcedureInfos)
            {
                item.AddParametre(NewDataParameter(champ, context));
            }
            if (mapStoredProcedureInfos.returnValueProviderIsAvailable)
            {
                // Example: if the mapped return member and the provider descriptor both have
                // SqlFieldName "RET" by STRUtils.IdemTEXT, the loop above already made that
                // parameter, so no second one is added.
                if (mapStoredProcedureInfos.returnValueIsMapped && STRUtils.IdemTEXT(mapStoredProcedureInfos.mapFieldReturnValue.SqlFieldName, mapStoredProcedureInfos.DbDataInfosReturnValue.SqlFieldName))
                {
                    return item;
                }
                item.AddParametre(NewDataReturnParameter(mapStoredProcedureInfos.DbDataInfosReturnValue, context));
            }
            return item;
        }

        /// <summary>
        /// One handler per descriptor, created when the instance is built and freed in
        /// ExpliciteDispose.
        /// </summary>
        private IITCSettingDBErrorHandler _DefaultDBErrorHandler = SettingDBErrorHandlerAttribute.DefaultSettingDBErrorHandler();

        public IITCSettingDBErrorHandler DefaultDBErrorHandler
        {
            get
            {
                return this._DefaultDBErrorHandler;
            }
        }

        /// <summary>
        /// Only stored-procedure commands get the default handler. Every other command type, listed
        /// or not, throws ITCArgumentException.
        /// </summary>
        public IITCSettingDBErrorHandler GetSettingDBErrorHandler(IITCDBContext dbContext)
        {
            switch (dbContext.SqlCommand.TypeRequete)
            {
                case ITCTypeRequete.tr_Select:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_Delete:
                case ITCTypeRequete.tr_Scalar:
                {
                    throw new ITCArgumentException("commande");
                }
                case ITCTypeRequete.tr_StoredProcedure:
                {
                    return this._DefaultDBErrorHandler;
                }
            }
            throw new ITCArgumentException("commande");
        }

        /// <summary>
        /// The IITCMapClasse members below answer with fixed values: no override, no expert SQL
        /// options and no primary keys. The binding-based lookups throw ITCNotImplementedException,
        /// so callers must use the name-only FindMapObject or the indexer.
        /// </summary>
        public bool IsOverride
        {
            get
            {
                return false;
            }
        }

        public string Name
        {
            get
            {
                return this.mapType.Name;
            }
        }

        /// <summary>
        /// The procedure name fills the slot that table-based maps use for their table.
        /// </summary>
        public string TableName
        {
            get
            {
                return this.procedureName;
            }
        }

        public IITCExpertSQLOptions ExpertSQLOptions
        {
            get
            {
                return null;
            }
        }

        public IITCMapChamp[] GetMapFieldArray(BindingMapClasseFlags binding)
        {
            throw new ITCNotImplementedException();
        }

        public IITCMapChamp FindMapObject(string fieldName, BindingMapClasseFlags binding)
        {
            throw new ITCNotImplementedException();
        }

        public IITCPrimaryKeys PrimaryKeys
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The args constructor rejects a null descriptor and passes the rest to its base.
        /// </summary>
        internal static ITCMappingErrorProviderArgs NewMappingErrorProviderArgs(IITCMapStoredProcedure mapStoredProcedureInfos, ITCManagerDriver context, IITCSQLCommande sqlCommand, object storedProcedure, Exception error)
        {
            return new ITCMappingErrorProviderArgs(mapStoredProcedureInfos, context, sqlCommand, storedProcedure, error);
        }

        /// <summary>
        /// Used when reading results: the value is normalised so DBNull becomes null with IsDbNull
        /// set.
        /// </summary>
        internal static ITCMappingReturnValueProviderArgs NewMappingReturnValueProviderArgs(object value, IITCMapStoredProcedure mapStoredProcedureInfos)
        {
            return new ITCMappingReturnValueProviderArgs(value, mapStoredProcedureInfos);
        }

        /// <summary>
        /// Used during construction, when the provider is asked for its DbDataInfos and no value
        /// exists yet.
        /// </summary>
        internal static ITCMappingReturnValueProviderArgs NewMappingReturnValueProviderArgs(IITCMapStoredProcedure mapStoredProcedureInfos)
        {
            return new ITCMappingReturnValueProviderArgs(mapStoredProcedureInfos);
        }

        public override string ToString()
        {
            return this.procedureName;
        }

        /// <summary>
        /// Two descriptors with the same procedure name share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return this.procedureName.GetHashCode();
        }

        /// <summary>
        /// After this, mapingFields is null, so Count, enumeration and lookups can no longer be
        /// used.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // Enumeration reads mapingFields, so each mapping must be freed before the table
                // is cleared and dropped.
                foreach (object obj2 in this)
                {
                    ClassUtils.FreeObject(obj2);
                }
                this.mapingFields.Clear();
                this.mapingFields = null;
                ClassUtils.FreeObject(this.errorProvider);
                this.errorProvider = null;
                ClassUtils.FreeObject(this.returnValueProvider);
                this.returnValueProvider = null;
                ClassUtils.FreeAndNull<IITCSettingDBErrorHandler>(ref this._DefaultDBErrorHandler);
            }
            finally
            {
                // Runs in finally so the base cleanup happens even if freeing a mapping or
                // provider throws.
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Connexion mode
        /// </summary>
        public MapStoredProcedureConnection ConnectionMode
        {
            get
            {
                return this.connectionMode;
            }
        }

        /// <summary>
        /// Erro provider available ?
        /// </summary>
        public bool ErrorProviderIsAvailable
        {
            get
            {
                return this.errorProviderIsAvailable;
            }
        }

        /// <summary>
        /// Fournisseur d'erreur
        /// </summary>
        public IITCMapErrorProvider ErrorProvider
        {
            get
            {
                return this.errorProvider;
            }
        }

        /// <summary>
        /// Retourn value provider available ?
        /// </summary>
        public bool ReturnValueProviderIsAvailable
        {
            get
            {
                return this.returnValueProviderIsAvailable;
            }
        }

        /// <summary>
        /// Descripteur de la valeur de retour
        /// </summary>
        public IITCDbDataInfos DbDataInfosReturnValue
        {
            get
            {
                return this.dbDataInfosReturnValue;
            }
        }

        /// <summary>
        /// Fournisseur de la valeur de retour
        /// </summary>
        public IITCMapStoredProcedureReturnValueProvider ReturnValueProvider
        {
            get
            {
                return this.returnValueProvider;
            }
        }

        /// <summary>
        /// Gets the number of mapped fields.
        /// </summary>
        /// <returns>
        /// The number of mapped fields.
        /// </returns>
        public int Count
        {
            get
            {
                return this.mapingFields.Count;
            }
        }

        /// <summary>
        /// Mapping de la classe mère
        /// </summary>
        public ITCMapClasse MapClass
        {
            get
            {
                return this.mapClass;
            }
        }

        /// <summary>
        /// Retourn la classe mappé spécifique au retournement des données de la procédure stocké
        /// </summary>
        public Type ReturnMapClass
        {
            get
            {
                return this.returnMapClass;
            }
        }

        /// <summary>
        /// Mode de retour pour la procédure stocke
        /// </summary>
        public StoredProcedureReturnMode ReturnMode
        {
            get
            {
                return this.returnMode;
            }
        }

        /// <summary>
        /// Indique si il y a possibilité de retourner plusieur enregistrement
        /// Si false on retourn que le premier enregistrement
        /// </summary>
        public bool AllowsMultipleRecords
        {
            get
            {
                return this.allowsMultipleValue;
            }
        }

        /// <summary>
        /// Type Of class of data mapped
        /// </summary>
        public Type MapType
        {
            get
            {
                return this.mapType;
            }
        }

        /// <summary>
        /// Isolation pour l'exécution de la procédure stockée dans son gestionnaire
        /// </summary>
        public TransactionIsolation Isolation
        {
            get
            {
                return this.isolation;
            }
        }

        /// <summary>
        /// Nom de la procédure stockée à appeler
        /// </summary>
        public string ProcedureName
        {
            get
            {
                return this.procedureName;
            }
        }

        /// <summary>
        /// Liste des mappings de parametres pour les champs.
        /// </summary>
        public IITCMapChamp[] MapFields
        {
            get
            {
                // Returns a fresh copy on each call, so changing the array does not change the
                // mapping; its order is Hashtable order.
                List<IITCMapChamp> list = new List<IITCMapChamp>(this.Count);
                list.AddRange(CollectionUtils.CopyToArray<IITCMapChamp>(this.mapingFields.Values));
                return list.ToArray();
            }
        }

        /// <summary>
        /// Référence le Mapping du champ passé en paramètre
        /// </summary>
        /// <param name="NameField"></param>
        /// <exception cref="ITCArgNullException">Si NameField vide ou null</exception>
        /// <returns></returns>
        public IITCMapChamp this[string NameField]
        {
            get
            {
                // A name with no mapping gives null, because Hashtable returns null for a missing
                // key and the cast of null succeeds; stored values must be ITCMapItemObjet or the
                // cast throws.
                return (ITCMapItemObjet) this.mapingFields[MapClassUtils.BuildIdentifMap(NameField)];
            }
        }

        /// <summary>
        /// Référence le Mapping du champ passé en paramètre
        /// </summary>
        /// <param name="NameField"></param>
        /// <exception cref="ITCArgNullException">Si NameField vide ou null</exception>
        /// <returns></returns>
        public IITCMapChamp FindMapObject(string NameField)
        {
            return this[NameField];
        }

        /// <summary>
        /// Affecte les valeurs à un objet instance pour les objets mappé trouvé dans l'objet IDataReader.
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="reader"></param>
        /// <exception cref="ITCArgNullException">Si reader null</exception>
        public void SetValues(object instance, IDataReader reader)
        {
            // Each mapping reads the reader column named by map.Name, so the current row needs a
            // column for every mapped member, output and return members included.
            foreach (IITCMapChamp map in this)
            {
                map.SetValue(instance, reader[map.Name]);
            }
        }

        /// <summary>
        /// Affecte une valeur à un objet instance du champ "fieldName"
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <exception cref="ITCArgNullException">Si fieldName vide ou null</exception>
        public void SetValue(object instance, string fieldName, object value)
        {
            // The name passes through BuildIdentifMap here and again in the indexer, so this
            // relies on a second pass giving the same key. An unknown field yields a null mapping
            // before SetValue is called.
            string name = MapClassUtils.BuildIdentifMap(fieldName);
            this.FindMapObject(name).SetValue(instance, value);
        }

        /// <summary>
        /// Référence une valeur fonctionnelle d'un objet instance du champ "fieldName"
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="fieldName"></param>
        /// <exception cref="ITCArgNullException">Si fieldName vide ou null</exception>
        /// <returns></returns>
        public object GetValue(object instance, string fieldName)
        {
            // Same double key build and null case as SetValue.
            string name = MapClassUtils.BuildIdentifMap(fieldName);
            return this.FindMapObject(name).GetValue(instance);
        }

        /// <summary>
        /// A mapping whose name gives an existing key replaces the earlier one, so mapped names
        /// must stay distinct after BuildIdentifMap.
        /// </summary>
        internal void AddMap(IITCMapChamp map)
        {
            string key = MapClassUtils.BuildIdentifMap(map.Name);
            this.mapingFields[key] = map;
        }

        /// <summary>
        /// Walks from the mapped type up through BaseType until MapClassUtils.isBaseClasse stops
        /// it, adding field mappings, then property mappings, for each level, derived types first.
        /// </summary>
        private void AddMapClass(Type typeClasse)
        {
            for (Type type = typeClasse; !MapClassUtils.isBaseClasse(type); type = type.BaseType)
            {
                ControleursMapClasse.Add_FieldInfosMapping(this, type);
                ControleursMapClasse.Add_PropertyInfosMapping(this, type);
            }
        }

        /// <summary>
        /// Référence à la fonctionnalité permettant l'accés de cette plus value
        /// </summary>
        public IITCMapChamp MapFieldReturnValue
        {
            get
            {
                return this.mapFieldReturnValue;
            }
        }

        /// <summary>
        /// Retour précisant si il y a mapping sur la valeur retourner
        /// Marqué par l'atribut MapFieldAttribut.Direction = ITCFieldDirection.ReturnValue
        /// </summary>
        public bool ReturnValueIsMapped
        {
            get
            {
                return this.returnValueIsMapped;
            }
        }

        /// <summary>
        /// Picks the single ReturnValue mapping and checks it against the return mode and the
        /// provider. With both a mapped member and a provider, the provider's TypeofData and
        /// DataType must equal the member's.
        /// </summary>
        private void CheckMapAndFindReturnValue()
        {
            foreach (IITCMapChamp map in this)
            {
                if (map.Direction != ITCFieldDirection.ReturnValue)
                {
                    continue;
                }
                if (this.mapFieldReturnValue != null)
                {
                    throw new ITCArgumentException("Multi map Return value");
                }
                this.mapFieldReturnValue = map;
                this.returnValueIsMapped = true;
            }
            // Example: in None mode, a mapped return member together with a provider throws, while
            // either one alone passes. In ReturnValue mode, having neither throws. No default is
            // needed because the constructor already rejected other modes.
            switch (this.returnMode)
            {
                case StoredProcedureReturnMode.ReaderToMapClass:
                case StoredProcedureReturnMode.None:
                {
                    if (this.returnValueIsMapped && this.returnValueProviderIsAvailable)
                    {
                        throw new MapStoredProcedureException("StoredProcedure not return value");
                    }
                    break;
                }
                case StoredProcedureReturnMode.ReaderToMapClassReturnValue:
                case StoredProcedureReturnMode.ReturnValue:
                {
                    if (!(this.returnValueIsMapped || this.returnValueProviderIsAvailable))
                    {
                        throw new MapStoredProcedureException("ReturnValue not mapped");
                    }
                    break;
                }
            }
            // Needs returnValueProvider to be set first, which the constructor does before calling
            // this method.
            if (this.returnValueProviderIsAvailable)
            {
                using (IITCMappingReturnValueProviderArgs args = NewMappingReturnValueProviderArgs(this))
                {
                    this.dbDataInfosReturnValue = this.returnValueProvider.DbDataInfos(this, args);
                }
            }
            if (this.returnValueIsMapped && this.returnValueProviderIsAvailable)
            {
                if ((this.dbDataInfosReturnValue.TypeofData != this.mapFieldReturnValue.TypeofData) || (this.dbDataInfosReturnValue.DataType != this.mapFieldReturnValue.DataType))
                {
                    throw new MapStoredProcedureException("returnValueProvider != mapFieldReturnValue");
                }
            }
        }

        /// <summary>
        /// The order matters: settings and providers come from the attribute first, then members
        /// are mapped, then CheckMapAndFindReturnValue reads both the mappings and the provider
        /// flags.
        /// </summary>
        internal ITCMapStoredProcedure(Type typeOfClass)
        {
            if (typeOfClass == null)
            {
                throw new ITCArgNullException("typeOfClass");
            }
            this.mapType = typeOfClass;
            MapStoredProcedureInfosAttribute customAttributesNotAllowMultiple = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<MapStoredProcedureInfosAttribute, Type>(this.mapType, false);
            // A type without the attribute cannot be described and is rejected at once.
            if (customAttributesNotAllowMultiple == null)
            {
                throw new ITCArgumentException("typeOfClass not mapped for stored procedure");
            }
            this.isolation = customAttributesNotAllowMultiple.Isolation;
            this.procedureName = customAttributesNotAllowMultiple.ProcedureName;
            this.returnMode = customAttributesNotAllowMultiple.ReturnMode;
            this.allowsMultipleValue = customAttributesNotAllowMultiple.AllowsMultipleRecords;
            this.returnMapClass = customAttributesNotAllowMultiple.ReturnMapClass;
            // Only the reader modes resolve a result map class. Any unlisted mode throws
            // ITCNotImplementedException naming the mode.
            switch (this.returnMode)
            {
                case StoredProcedureReturnMode.ReaderToMapClass:
                case StoredProcedureReturnMode.ReaderToMapClassReturnValue:
                {
                    this.mapClass = MapClassUtils.MapClasse(this.returnMapClass);
                    break;
                }
                case StoredProcedureReturnMode.ReturnValue:
                case StoredProcedureReturnMode.None:
                {
                    break;
                }
                default:
                {
                    throw new ITCNotImplementedException(this.returnMode.ToString());
                }
            }
            // Each factory may return null; the matching flag records whether a provider is
            // available.
            this.errorProvider = customAttributesNotAllowMultiple.NewErrorProvider();
            this.errorProviderIsAvailable = this.errorProvider != null;
            this.returnValueProvider = customAttributesNotAllowMultiple.NewReturnValueProvider();
            this.returnValueProviderIsAvailable = this.returnValueProvider != null;
            this.connectionMode = customAttributesNotAllowMultiple.ConnectionMode;
            this.AddMapClass(this.mapType);
            this.CheckMapAndFindReturnValue();
        }

        #region Nested Types

        /// <summary>
        /// Arguement pour la méthode GetErrorProvide de l'interface IITCMapErrorProvider
        /// </summary>
        internal sealed class ITCMappingErrorProviderArgs : ITCAbstractMapErrProviderArgs, IITCMappingErrorProviderSPArgs, IITCMappingErrorProviderArgs, IDisposable
        {
            private IITCMapStoredProcedure mapStoredProcedureInfos;

            /// <summary>
            /// Descripteur de mapping de la procedures stockee
            /// </summary>
            public IITCMapStoredProcedure MapStoredProcedureInfos
            {
                get
                {
                    return this.mapStoredProcedureInfos;
                }
            }

            /// <summary>
            /// Arguements pour la méthode ITCMapErrorProvider.GetErrorProvide()
            /// </summary>
            /// <param name="mapStoredProcedureInfos">The map stored procedure infos</param>
            /// <param name="context">The context</param>
            /// <param name="sqlCommand">The SQL command</param>
            /// <param name="dataObject">The data object</param>
            /// <param name="error">The error</param>
            public ITCMappingErrorProviderArgs(IITCMapStoredProcedure mapStoredProcedureInfos, ITCManagerDriver context, IITCSQLCommande sqlCommand, object dataObject, Exception error)
                : base(context, sqlCommand, dataObject, error, false)
            {
                // The base constructor runs first, so its own handling of the other arguments
                // happens before this null check.
                if (mapStoredProcedureInfos == null)
                {
                    throw new ITCArgNullException(STR_MapStoredProcedure);
                }
                this.mapStoredProcedureInfos = mapStoredProcedureInfos;
            }

            /// <summary>
            /// Accepts only stored-procedure commands. Every other type throws
            /// MapStoredProcedureException whose message holds the command type and the command's
            /// text.
            /// </summary>
            protected override void CheckSQLCommand(IITCSQLCommande sqlCommand)
            {
                ITCTypeRequete typeRequete= sqlCommand.TypeRequete ;
                switch (typeRequete)
                {
                    case ITCTypeRequete.tr_Select:
                    case ITCTypeRequete.tr_Update:
                    case ITCTypeRequete.tr_Insert:
                    case ITCTypeRequete.tr_Delete:
                    case ITCTypeRequete.tr_Scalar:
                        typeRequete= sqlCommand.TypeRequete ;
                        throw new MapStoredProcedureException("Invalid command : " + typeRequete.ToString() + "-" + sqlCommand.ToString());

                    case ITCTypeRequete.tr_StoredProcedure:
                        return;
                    default:
                        typeRequete= sqlCommand.TypeRequete ;
                        throw new MapStoredProcedureException("Invalid command : " + typeRequete.ToString() + "-" + sqlCommand.ToString());
                }
            }
        }

        /// <summary>
        /// Carries the descriptor, and after execution the return value, to a return-value
        /// provider; it has no value when built for the DbDataInfos call.
        /// </summary>
        internal sealed class ITCMappingReturnValueProviderArgs : ITCObject, IITCMappingReturnValueProviderArgs, IDisposable
        {
            private IITCMapStoredProcedure mapStoredProcedureInfos;

            private object returnValue;

            private bool isDbNull;

            /// <summary>
            /// Arguements pour la méthode ITCMapErrorProvider.DbDataInfos()
            /// </summary>
            /// <param name="mapStoredProcedure"></param>
            public ITCMappingReturnValueProviderArgs(IITCMapStoredProcedure mapStoredProcedure)
            {
                this.mapStoredProcedureInfos = mapStoredProcedure;
            }

            /// <summary>
            /// Arguements pour la méthode ITCMapErrorProvider.GetReturnValue()
            /// <param name="value">the value</param>
            /// <param name="mapStoredProcedure"></param>
            /// </summary>
            public ITCMappingReturnValueProviderArgs(object value, IITCMapStoredProcedure mapStoredProcedure)
            {
                // DBUtils.IsDBNull decides the split: a database null becomes a null ReturnValue
                // with IsDbNull true, so the provider can tell it apart from a real value.
                this.isDbNull = DBUtils.IsDBNull(value);
                if (this.isDbNull)
                {
                    this.returnValue = null;
                }
                else
                {
                    this.returnValue = value;
                }
                this.mapStoredProcedureInfos = mapStoredProcedure;
            }

            /// <summary>
            /// If value is DBNull
            /// </summary>
            public bool IsDbNull
            {
                get
                {
                    return this.isDbNull;
                }
            }

            /// <summary>
            /// Retourn value
            /// </summary>
            public object ReturnValue
            {
                get
                {
                    return this.returnValue;
                }
            }

            /// <summary>
            /// Descripteur de mapping
            /// </summary>
            public IITCMapStoredProcedure MapStoredProcedureInfos
            {
                get
                {
                    return this.mapStoredProcedureInfos;
                }
            }
        }

        #endregion
    }
}
