/*
 * Exposes a DataTable whose columns, primary key and computed columns come from a class mapping
 * (ITCMapClasse), which is resolved from a Type, a type name or a mapping passed in.
 * ITCDataTableUtils.BuildSchema creates that schema. Filtering copies matching rows into a new
 * table with the same mapping, and criterion objects are first turned into DataView row-filter
 * strings. Key lookups read primary-key values from a business object and pass them to Rows.Find.
 * Serialization stores only the mapped type's assembly-qualified name, and deserialization
 * resolves the mapping again from that name. The file also holds a deserialization exception and a
 * query that reuses one table.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data;
using System.Runtime.Serialization;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Utils;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    [Serializable]
    public class ITCDataTable : DataTable, IITCDataTable
    {
        /// <summary>
        /// Key under which the mapped type's assembly-qualified name is written to
        /// SerializationInfo. GetObjectData and the deserialization constructor must use the same
        /// key.
        /// </summary>
        private const String cst_NameType = "ITCDataTable_InfosRootMapClasse";
        /// <summary>
        /// The mapping itself is not serialized; the deserialization constructor rebuilds it from
        /// the stored type name.
        /// </summary>
        [NonSerialized]
        private ITCMapClasse _RootMapClasse;
        public ITCMapClasse RootMapClasse { get { return (_RootMapClasse); } }
        /// <summary>
        /// Returns a table bound to the same mapping, so it gets the full mapped schema from the
        /// mapping constructor. ToTable uses it to create its destination.
        /// </summary>
        protected override DataTable CreateInstance() { return (new ITCDataTable(_RootMapClasse)); }


        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the type name goes into the stream. It is written before the base data, which
            // carries columns and rows.
            info.AddValue(cst_NameType, this._RootMapClasse.MapType.AssemblyQualifiedName);
            base.GetObjectData(info, context);
        }


        /// <summary>
        /// The mapping must be assigned first because TableName, Namespace and BuildSchema all read
        /// it. Namespace is set to the mapped type's assembly-qualified name.
        /// </summary>
        private void SetRootMapClasse(ITCMapClasse in_RootMapClasse)
        {
            _RootMapClasse = in_RootMapClasse;
            this.TableName = _RootMapClasse.TableName;
            this.Namespace = _RootMapClasse.MapType.AssemblyQualifiedName;
            ITCDataTableUtils.BuildSchema(this, _RootMapClasse);
        }
        /// <summary>
        /// Mapping failures and any other failure are both wrapped in ITCDataTableException with
        /// distinct messages. A null type raises ITCArgNullException instead.
        /// </summary>
        private void SetRootMapClasse(Type in_Type)
        {
            if (in_Type != null)
            {
                try
                {
                    SetRootMapClasse(IxdeNia.Sys.ITCData.Data.GMap.Utils.MapClassUtils.MapClasse(in_Type));
                }
                catch (MapClasseException e) { throw new ITCDataTableException("Erreur lors de la récupération du mappage de classe", e); }
                catch (Exception e) { throw new ITCDataTableException("Erreur lors de l'initialisation de l'instance", e); }
            }
            else throw new ITCArgNullException("in_Type n'est pas renseigné!");
        }



        #region memebre de IITCDataTable
        /// <summary>
        /// Keeps every row that matches the criterion, with all columns and duplicates kept.
        /// </summary>
        public  ITCDataTable ToTable(IITCCritere in_Critere)
        {
            return (ToTable(in_Critere, false, ITCDataTableUtils.EmptyColumnNames));
        }
        /// <summary>
        /// Same as the criterion overload, but takes a ready-made DataView filter expression.
        /// </summary>
        public ITCDataTable ToTable(String filter)
        {
            return (ToTable(filter, false, ITCDataTableUtils.EmptyColumnNames));
        }
        /// <summary>
        /// permet de filter sur les données de la dataTable courante et de retourner la dataTable filtrée
        /// </summary>
        /// <param name="distinct">doit retourner des lignes uniques</param>
        /// <param name="columnNames">renvoi uniquement les colonnes demandées</param> 
        public  ITCDataTable ToTable(String filter, Boolean distinct, params String[] columnNames)
        {
            // The destination keeps the full mapped schema whatever columnNames asks for. Load
            // fills the destination columns whose names match the reader.
            ITCDataTable dtDestination = (ITCDataTable)CreateInstance();
            ITCDataTableUtils.ToTable(this, dtDestination, filter, distinct, columnNames);
            return (dtDestination);
        }
        public  ITCDataTable ToTable(IITCCritere in_Critere, Boolean distinct, params String[] columnNames)
        {
            // A null criterion gives an empty filter, and DataView treats that as no filter, so
            // every row is copied.
            return (ToTable(GetRowFilter(in_Critere), distinct, columnNames));
        }
        /// <summary>
        /// Builds the filter's parameter literals with the given driver; the shorter overload uses
        /// the default driver held in ITCDataTableUtils.
        /// </summary>
        public  String GetRowFilter(IITCCritere in_Critere, IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver managerDriver) { return (ITCDataTableUtils.GetRowFilter(in_Critere, RootMapClasse,managerDriver)); }
        public  String GetRowFilter(IITCCritere in_Critere) { return (ITCDataTableUtils.GetRowFilter(in_Critere, RootMapClasse)); }
        /// <summary>
        /// Key values are taken from the instance in PrimaryKeys order, the same order BuildSchema
        /// uses for the table's primary key, which Rows.Find needs. A null instance raises
        /// ITCArgNullException.
        /// </summary>
        public Boolean IsExiste(Object in_Instance) { return (Rows.Find(ITCDataTableUtils.GetObjectsKey(in_Instance, _RootMapClasse)) != null); }
        public  DataRow FindRowByKey(Object in_Instance) { return (Rows.Find(ITCDataTableUtils.GetObjectsKey(in_Instance, _RootMapClasse))); }
        /// <summary>
        /// On a match, copies field and join column values into the instance. Primary-key values
        /// are not written back, since they already match. DBNull cells leave the instance's value
        /// as it was. When no row matches, it returns false and the instance is unchanged.
        /// </summary>
        public Boolean FindByKey(Object in_Instance)
        {
            DataRow dataRow = Rows.Find(ITCDataTableUtils.GetObjectsKey(in_Instance, _RootMapClasse));
            if (dataRow != null)
            {
                ITCDataTableUtils.DataRowToObjectMetier(dataRow, in_Instance, _RootMapClasse, ITCBindingMode.Champs | ITCBindingMode.Jointures);
                return (true);
            }
            else return (false);
        }
        #endregion

      
        private ITCDataTable()  { } 
        public ITCDataTable(Type in_Type) {SetRootMapClasse(in_Type); }
        public ITCDataTable(String in_NameType)
        {
            // A type name that does not resolve (null result) raises ITCDataTableException before
            // any schema is built.
            Type type = IxdeNia.Sys.Utils.TypeUtils.GetTypeCharge(in_NameType, false, true);
            if (type != null) SetRootMapClasse(type);
            else throw new ITCDataTableException("Le type de la classe mappée n'a pas été résolu --> " + in_NameType);
        }
        public ITCDataTable(ITCMapClasse in_RootMap)
        {
            // A null mapping is rejected here rather than failing later inside SetRootMapClasse.
            if (in_RootMap != null) SetRootMapClasse(in_RootMap);
            else throw new ITCDataTableException("La classe d'information sur la classe mappée est à null");
        }

        /// <summary>
        /// The base constructor restores the schema, name and rows, so BuildSchema is not called
        /// again. Only the non-serialized mapping is resolved from the stored name, and any failure
        /// becomes ITCDataTableDeserializationException.
        /// </summary>
        protected ITCDataTable (SerializationInfo info,StreamingContext context): base(info,context)
        {
            String NameRootMapClasse = info.GetString(cst_NameType);
            Type type = IxdeNia.Sys.Utils.TypeUtils.GetType(NameRootMapClasse,false, true);
            if (type != null)
            {
                try {this._RootMapClasse = IxdeNia.Sys.ITCData.Data.GMap.Utils.MapClassUtils.MapClasse(type);}
                catch (MapClasseException e){ throw new ITCDataTableDeserializationException("Erreur lors de la récupération du mappage de classe", e); }
                catch(Exception e)
                {throw new ITCDataTableDeserializationException("Erreur lors de la deserialisation de l'instance", e);}
            }
            else 
                throw new ITCDataTableDeserializationException("Le type de la classe mappée n'a pas été résolu --> " + NameRootMapClasse);
        }
    }




   

    /// <summary>
    /// Raised only by the deserialization constructor. It derives from ITCDataTableException, so
    /// handlers for that type also catch it.
    /// </summary>
    [Serializable]
    public class ITCDataTableDeserializationException : ITCDataTableException
    {
        public ITCDataTableDeserializationException() { }
        public ITCDataTableDeserializationException(String message) : base(message) { }
        public ITCDataTableDeserializationException(String message, System.Exception inner) : base(message, inner) { }
        protected ITCDataTableDeserializationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }



    /// <summary>
    /// A query that uses its own ITCDataTable as the data target instead of creating a new table
    /// for each call.
    /// </summary>
    class ITCMapDataTableQuery : ITCDataTableQuery
    {
        /// <summary>
        /// One table created in the constructor and handed out by every NewFluxData call, whatever
        /// table name is requested.
        /// </summary>
        private ITCDataTable _FluxData;
        private  Boolean leaveToInstance;
        internal  void FreeDataTable() { FreeAndNull_FluxData(); }
        /// <summary>
        /// When leaveToInstance is true this reports false.
        /// </summary>
        protected override Boolean IsFreeData { get { return (!leaveToInstance); } }
        /// <summary>
        /// Both the root mapping and the isolation level come from the mapping held by the shared
        /// table.
        /// </summary>
        public  override ITCMapClasse RootMap { get { return _FluxData.RootMapClasse; } }
        protected internal override DataTable NewFluxData(String in_TableName) { return (_FluxData); }
        public  override IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation IsolationTransaction { get { return (_FluxData.RootMapClasse.Isolation); } }

        /// <summary>
        /// Builds the table immediately, so a null mapping fails here with ITCDataTableException.
        /// </summary>
        public ITCMapDataTableQuery(ITCMapClasse in_RootMap, Boolean leaveToInstance )
        {
            _FluxData = new ITCDataTable(in_RootMap);
            this.leaveToInstance = leaveToInstance;
        }
    }

}
