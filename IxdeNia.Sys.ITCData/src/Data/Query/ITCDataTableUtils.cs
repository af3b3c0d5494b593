/*
 * Provides the static helpers behind ITCDataTable. They build a table schema from a class mapping:
 * field columns, primary key, join columns and string expression columns, repeated for base
 * mappings when a mapping overrides into a join. Other helpers filter rows through a DataView and
 * load them into another table, or read mapped columns back into a business object. They also
 * extract primary-key values in mapping order for Rows.Find. Criteria become DataView row-filter
 * text: each parameter name is replaced by a literal of its value and each SQL column name by the
 * table's column name.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data.Query
{
    public static class ITCDataTableUtils
    {
        /// <summary>
        /// Shared empty array; passed to DataView.ToTable, it means all columns are kept.
        /// </summary>
        private static readonly String[] _EmptyColumnNames;
        static ITCDataTableUtils() { _EmptyColumnNames = IxdeNia.Sys.Utils.CollectionUtils.EmptyArray<String>(); }
        /// <summary>
        /// Default driver created once and used by the GetRowFilter overload that takes no driver.
        /// </summary>
        private static ITCManagerDriver _BuilderParams = IxdeNia.Sys.ITCData.Utils.DriversUtils.NewManagerDriverEmptyDB();



        public static String[] EmptyColumnNames { get { return _EmptyColumnNames; } }
        public static void ToTable(DataTable source, DataTable destination, String filter ,bool distinct) { ToTable(source, destination, filter, distinct, _EmptyColumnNames); }
        public static IDataReader ToDataReader(DataTable source, String filter, bool distinct) { return ToDataReader(source, filter, distinct, _EmptyColumnNames); }

        /// <summary>
        /// The filter is applied through a DataView, and DataView.ToTable builds a new table from
        /// it. With distinct true, rows are compared only on the selected columns. For example,
        /// rows (A,1) and (A,2) with columnNames {"X"} on the first column give one row, A.
        /// </summary>
        public static IDataReader ToDataReader(DataTable source, String filter, bool distinct, params String[] columnNames)
        {
            using (DataView dv = new DataView(source))
            {
                dv.RowFilter = filter;
                using (DataTable dt = dv.ToTable(distinct, columnNames))
                {
                    return dt.CreateDataReader();
                }
            }
        }
        /// <summary>
        /// Load matches columns by name. If the destination has a primary key, incoming rows whose
        /// key already exists update that row instead of being appended.
        /// </summary>
        public static void ToTable(DataTable source, DataTable destination, String filter, bool distinct, params String[] columnNames)
        {
            using (IDataReader reader = ToDataReader(source, filter, distinct, columnNames))
            {
                destination.Load(reader);
            }
        }




        /// <summary>
        /// A null table counts as empty, and IsNotEmpty is its exact negation.
        /// </summary>
        public static Boolean IsEmpty(DataTable in_DataTable)
        {
            return ((in_DataTable == null) || (in_DataTable.Rows.Count == 0));
        }
        public static Boolean IsNotEmpty(DataTable in_DataTable)
        {
            return ((in_DataTable != null) && (in_DataTable.Rows.Count > 0));
        }

        /// <summary>
        /// Binds only primary-key members, each through its MapObjet.
        /// </summary>
        private static void GetFctBind_PK(DataRow in_DataRow, Object in_Instance, ITCMapClasse in_MapClasse)
        {
            foreach (ITCPrimaryKey ChampMap in in_MapClasse.PrimaryKeys)
            {
                SetBindValue(in_DataRow, in_Instance, ChampMap.MapObjet);
            }
        }
        /// <summary>
        /// Binds every mapped member except primary keys, which GetFctBind_PK handles.
        /// </summary>
        private static void GetFctBind_Fields(DataRow in_DataRow, Object instance, ITCMapClasse in_MapClasse)
        {
            foreach (IITCMapChamp ChampMap in in_MapClasse)
            {
                if (!ChampMap.PrimaryKey) SetBindValue(in_DataRow, instance, ChampMap);
            }
        }
        /// <summary>
        /// Binds the member of every entry of every join, reading each from the column named after
        /// it.
        /// </summary>
        private static void GetFctBind_Jointures(DataRow in_DataRow, Object instance, ITCMapClasse in_MapClasse)
        {
            foreach (ITCMapJointure jointure in in_MapClasse.MapsJoin)
            {
                foreach (ITCMapJoin ChampMapBase in jointure)
                {
                    SetBindValue(in_DataRow, instance, ChampMapBase.MapObject);
                }
            }
        }

        #region Methode privée
        /// <summary>
        /// Column order follows the PrimaryKeys enumeration, and GetObjectsKey builds its values in
        /// that same order, which Rows.Find depends on. Columns are looked up by name, so this must
        /// run after the field columns exist.
        /// </summary>
        internal static void DoSetPrimaryKey(DataTable in_Table, IITCPrimaryKeys in_PrimaryKeys)
        {
            DataColumn[] primaryColumns = new DataColumn[in_PrimaryKeys.Count];
            int i = 0;
            foreach (ITCPrimaryKey primaryKey in in_PrimaryKeys)
            {
                primaryColumns[i] = in_Table.Columns[primaryKey.Name];
                i++;
            }
            in_Table.PrimaryKey = primaryColumns;
        }
        /// <summary>
        /// A name already present is skipped, so the first definition of a column wins. Fields,
        /// joins and base mappings can therefore share names without raising duplicate-column
        /// errors.
        /// </summary>
        internal static void DoAddCol(DataTable in_Table, System.Collections.IEnumerable in_Collection)
        {
            foreach (IITCMapChamp c in in_Collection)
                if (!in_Table.Columns.Contains(c.Name))
                    in_Table.Columns.Add(c.Name, IxdeNia.Sys.Utils.ReflexionUtils.GetUnderlyingType(c.UnderlyingType));
        }

        private static void DoAddJointures(DataTable in_Table, System.Collections.IEnumerable in_Jointures)
        {
            foreach (ITCMapJointure c in in_Jointures)
            {
                DoAddCol(in_Table, c);
            }
        }
        /// <summary>
        /// Adds computed string columns. Unlike DoAddCol, there is no name check, and Columns.Add
        /// throws if the identifier is already a column.
        /// </summary>
        private static void AddExpression(DataTable in_Table, ITCMapClasse in_MapClasse)
        {
            foreach (IITCMapExpression Exp in in_MapClasse.MapExpressions)
            {
                in_Table.Columns.Add(Exp.Identif, typeof(String), Exp.Expression);
            }
        }
        /// <summary>
        /// DBNull cells are skipped so the member keeps its current value. A column missing from
        /// the row makes the DataRow indexer throw.
        /// </summary>
        private static void SetBindValue(DataRow in_DataRow, Object in_Instance, IITCMapChamp in_MapChamp)
        {
            Object value =  in_DataRow[in_MapChamp.Name];
            if (!DBUtils.IsDBNull(value))
                in_MapChamp.SetValue(in_Instance, value);
        }
        #endregion



        #region SCHEMA / MAP
        /// <summary>
        /// Does something only when the mapping overrides a base mapping joined to it. The
        /// ParamOverrideSQLListe flags decide which inherited parts are added. Recursion walks up
        /// the base mappings and stops at the first one that is not an override-to-join.
        /// </summary>
        public static void BuildSchemaOverrideMap(DataTable in_Table,  ITCMapClasse in_MapClasse)
        {
            if (in_MapClasse.IsOverride && (in_MapClasse.InfosMapClasseOverride.OverrideToJoin))
            {
                ITCMapClasse map = in_MapClasse.InfosMapClasseOverride.BaseMapClasse;
                // Flag test example: with InheritedChamps|InheritedJointure, DoChamps and
                // DoJointures are true and DoAgregat is false.
                Boolean DoJointures = (in_MapClasse.InfosMapClasseOverride.ParamOverrideSQLListe & ParametreOverrideSQLListe.InheritedJointure) == ParametreOverrideSQLListe.InheritedJointure;
                Boolean DoChamps = (in_MapClasse.InfosMapClasseOverride.ParamOverrideSQLListe & ParametreOverrideSQLListe.InheritedChamps) == ParametreOverrideSQLListe.InheritedChamps;
                Boolean DoAgregat = (in_MapClasse.InfosMapClasseOverride.ParamOverrideSQLListe & ParametreOverrideSQLListe.InheritedAgregatClasse) == ParametreOverrideSQLListe.InheritedAgregatClasse;

                if (DoChamps) DoAddCol(in_Table, map);
                if (DoJointures) DoAddJointures(in_Table, map.MapsJoin);
                // Inherited class aggregates are not supported; a base mapping with any of them
                // stops schema building with an exception.
                if (DoAgregat && (map.CountAgregatClasse > 0)) throw new ITCNotImplementedException("DataTableUtils.BuildSchemaOverrideMap --> Agrégat de classes non implémenté : " + in_MapClasse.TableName + " " + in_MapClasse.MapType.AssemblyQualifiedName);
                // This adds the expressions of the base map; the current map's were added by the
                // caller. The recursive call adds those of the next base map.
                AddExpression(in_Table, map);
                BuildSchemaOverrideMap(in_Table, map);
            }
        }

        /// <summary>
        /// The order matters: field columns must exist before the primary key is set, because
        /// DoSetPrimaryKey looks them up by name. Joins and base mappings come after, so duplicate
        /// names keep the field's column.
        /// </summary>
        public static void BuildSchema(DataTable in_Table, ITCMapClasse in_MapClasse)
        {
            DoAddCol(in_Table, in_MapClasse);
            DoSetPrimaryKey(in_Table, in_MapClasse.PrimaryKeys);
            DoAddJointures(in_Table, in_MapClasse.MapsJoin);
            AddExpression(in_Table, in_MapClasse);
            BuildSchemaOverrideMap(in_Table, in_MapClasse);
        }
        #endregion


        #region Get data
        /// <summary>
        /// Extension method. Values are returned in PrimaryKeys order in an array of CountPk
        /// length; for keys Id=5 and Code="A" the result is {5, "A"}. A getter failure is wrapped
        /// with both type names, and a null instance raises ITCArgNullException.
        /// </summary>
        public static Object[] GetObjectsKey(this Object in_Instance, ITCMapClasse in_RootMapClasse)
        {
            if (in_Instance != null)
            {
                Object[] values = new Object[in_RootMapClasse.CountPk];
                int i = 0;
                foreach (ITCPrimaryKey primaryKey in in_RootMapClasse.PrimaryKeys)
                {
                    try
                    {
                        values[i] =  primaryKey.MapObjet.GetValue(in_Instance);
                        i++;
                    }
                    catch (Exception e) { throw new ITCDataTableUtilsException("Erreur lors de la récupération des valeurs clefs : \r\n Type Mappé en cours : " + in_RootMapClasse.MapType.AssemblyQualifiedName  +"\r\nInstance : "+in_Instance.GetType().AssemblyQualifiedName , e); }
                }
                return values;
            }
            else
            {
                throw new ITCArgNullException("Erreur lors de la récupération des valeurs clefs : in_Instance à null");
            }

        }
        /// <summary>
        /// Agregats or Exp in the mode throws before any value is bound, so the instance is left
        /// unchanged. Otherwise fields, then primary keys, then joins are bound, each only if its
        /// flag is set.
        /// </summary>
        public static void DataRowToObjectMetier(this DataRow dataRow, Object instance, ITCMapClasse in_MapClasse, ITCBindingMode in_BindingMode)
        {
            Boolean bChamps = (in_BindingMode & ITCBindingMode.Champs) == ITCBindingMode.Champs;
            Boolean bPrimaryKey = (in_BindingMode & ITCBindingMode.PrimaryKey) == ITCBindingMode.PrimaryKey;
            Boolean bJointures = (in_BindingMode & ITCBindingMode.Jointures) == ITCBindingMode.Jointures;
            Boolean bAgregats = (in_BindingMode & ITCBindingMode.Agregats) == ITCBindingMode.Agregats;
            Boolean bExp = (in_BindingMode & ITCBindingMode.Exp) == ITCBindingMode.Exp;
            if (bAgregats) throw new ITCNotImplementedException("Pas encore intégré! ITCBindingMode.Agregats");
            if (bExp) throw new ITCNotImplementedException("Pas encore intégré! ITCBindingMode.Exp");
            if (bChamps) GetFctBind_Fields(dataRow, instance, in_MapClasse);
            if (bPrimaryKey) GetFctBind_PK(dataRow, instance, in_MapClasse);
            if (bJointures) GetFctBind_Jointures(dataRow, instance, in_MapClasse);
        }
        #endregion



        #region Filter
        /// <summary>
        /// Null or DBNull gives the unquoted literal null. Other values are converted with the
        /// invariant culture, so 1.5 becomes "1.5". Single quotes are doubled before formatting:
        /// O'Neil with the quote format becomes 'O''Neil'.
        /// </summary>
        private static String BuildValue(Object in_Value, String in_Format)
        {
            if ((in_Value == null) || DBUtils.IsDBNull(in_Value)) return ("null");
            String value = Convert.ToString(in_Value, CultureInfo.InvariantCulture);
            if (value != null) value = value.Replace("'", "''");
            return IxdeNia.Sys.Utils.STRUtils.Format(in_Format, value);
        }
        /// <summary>
        /// Numeric and Boolean types become bare literals, while string, date and time types are
        /// quoted. Binary, Guid, Object, VarNumeric and Xml raise ITCNotImplementedException. Any
        /// other value raises ITCDataTableUtilsException.
        /// </summary>
        public static String ConvertTo(IDbDataParameter in_Param)
        {
            switch (in_Param.DbType)
            {
                case DbType.Byte:
                case DbType.Boolean:
                case DbType.Currency:
                case DbType.Decimal:
                case DbType.Double:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.SByte:
                case DbType.Single:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                    return (BuildValue(in_Param.Value, cst_FormatSimple));
                case DbType.AnsiString:
                case DbType.Date:
                case DbType.DateTime:
                case DbType.String:
                case DbType.Time:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                    return (BuildValue(in_Param.Value, cst_FormatQuote));
                case DbType.Binary:
                case DbType.Guid:
                case DbType.Object:
                case DbType.VarNumeric:
                case DbType.Xml:
                    throw new ITCNotImplementedException("DbType non géré " + in_Param.DbType.ToString());
                default:
                    throw new ITCDataTableUtilsException("DbType inconnue : " + in_Param.DbType.ToString());
            }
        }

        private const String cst_FormatQuote = "'{0}'";
        private const String cst_FormatSimple = "{0}";
        /// <summary>
        /// Separator in parameter names; the segment after the first separator is read as a mapped
        /// field name.
        /// </summary>
        private const String cst_SeparateurNameParam = "#";

        public static String GetRowFilter(IITCCritere in_Critere, ITCMapClasse in_MapClasse)
        {
            return GetRowFilter(in_Critere, in_MapClasse, _BuilderParams);
        }
        /// <summary>
        /// A null criterion or a parameter array without elements gives an empty filter, even if
        /// Where() has text.
        /// </summary>
        public static String GetRowFilter(IITCCritere in_Critere, ITCMapClasse in_MapClasse, ITCManagerDriver managerDrivver) 
        {
            if (in_Critere == null) return (String.Empty);
            IDbDataParameter[] parametres = in_Critere.Get_DBParametres(in_MapClasse, managerDrivver);
            if (IxdeNia.Sys.Utils.CollectionUtils.IsElementArray(parametres))
            {
                StringBuilder sb = new StringBuilder(in_Critere.Where());

                foreach (IDbDataParameter parametre in parametres)
                {
                    //Le params est remplacé par sa valeur
                    sb.Replace(parametre.ParameterName, ConvertTo(parametre));

                    // For a parameter named "p#Nom", tSplit[1] is "Nom". If the mapping knows that
                    // field, every occurrence of its SQL name in the text is replaced by the
                    // DataTable column name, so the filter targets table columns.
                    String[] tSplit = IxdeNia.Sys.Utils.STRUtils.StringToArrayString(parametre.ParameterName, cst_SeparateurNameParam);
                    if (IxdeNia.Sys.Utils.CollectionUtils.IsElementArray(tSplit) && (tSplit.Length > 1))
                    {
                        String NameFieldMap = tSplit[1];
                        IITCMapChamp MapChamp = in_MapClasse.FindMapObject(NameFieldMap);
                        if (MapChamp != null)
                        {
                            string NameSQL = ITCMapChampExpression.BuildNameSQLChamp(MapChamp);
                            sb.Replace(NameSQL, MapChamp.Name);
                        }
                    }
                }
                return (sb.ToString());
            }
            else return (String.Empty);
        }
        #endregion


    }
}
