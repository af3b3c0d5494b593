/*
 * Resolves the reflection handles that the IL emitters need and hands them out through static
 * accessors: the IITCSetData interface type and its four data-setting methods, the cast helpers on
 * DBUtils, the default-value fields of ITCCILDefaultValues, the string indexers of IDataRecord and
 * DataRow, and the MinValue fields of DateTime and TimeSpan. Most handles are looked up once in
 * the static constructor, which runs before any member is used, so later reads return the same
 * cached objects. The casting, interface-method and indexer-accessor methods instead run their
 * lookups on each call. GetDefaultValue turns a mapped type code into the field whose value the
 * generated code can load as a default.
 */
using System;
using System.Data;
using System.Reflection;

using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils.Classes;

using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using ReflectionDBUtils = IxdeNia.Sys.ITCData.Utils.DBUtils;
using ReflectionCILDefaultValues = IxdeNia.Sys.ITCData.Data.CIL.ITCCILDefaultValues;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    /// <summary>
    /// Caches the reflection handles used while emitting IL, resolved once in the static
    /// constructor.
    /// </summary>
    internal static class ITCReflexionInfoCIL
    {
        #region class de données ITCCILDefaultValues

        /// <summary>
        /// Each name must be a public field of ITCCILDefaultValues, because GetField with only a
        /// name searches public members.
        /// </summary>
        private const string cst_DefValInt = "DefValInt";        
        private const string cst_DefValByte = "DefValByte";
        private const string cst_DefValDouble = "DefValDouble";
        private const string cst_DefValBool = "DefValBool";
        /// <summary>
        /// This string must match the field name in ITCCILDefaultValues exactly, including case, or
        /// GetField returns null.
        /// </summary>
        private const string cst_DefValUint = "DefValUInt";       
        private const string cst_DefValDateTime = "DefValDateTime";
        private const string cst_DefValTimeSpan = "DefValTimeSpan";
        private const string cst_DefValDecimal = "DefValDecimal";
        private const string cst_DefValSByte = "DefValSByte";
        private const string cst_DefValChar = "DefValChar";
        private const string cst_DefValSingle = "DefValSingle";

        /// <summary>
        /// These handles are set once in the static constructor and only read afterwards.
        /// </summary>
        private static System.Type _CILDefaultValuesTypeOf;
        private static FieldInfo _DefValInt;
        private static FieldInfo _DefValByte;
        private static FieldInfo _DefValDouble;
        private static FieldInfo _DefValBool;
        private static FieldInfo _DefValUint;
        private static FieldInfo _DefValDateTime;
        private static FieldInfo _DefValTimeSpan;
        private static FieldInfo _DefValDecimal;
        private static FieldInfo _DefValSByte;
        private static FieldInfo _DefValChar;
        private static FieldInfo _DefValSingle;

        #region  Méthode 

        /// <summary>
        /// Returns null for strings, objects, arrays, non-convertible types and any unlisted value,
        /// meaning no default field applies.
        /// </summary>
        public static FieldInfo GetDefaultValue(ITCTypeDotNet dotNetType)
        {
            // For example, tdn_I64 falls through with tdn_I16 and tdn_I32 and returns _DefValInt,
            // while tdn_TimeStamp maps to the TimeSpan field; a handle whose name failed to
            // resolve comes back as null here too.
            switch (dotNetType)
            {
                case ITCTypeDotNet.tdn_Byte:
                    return _DefValByte;                    
                // All signed integer widths share the single int? field.
                case ITCTypeDotNet.tdn_I16:
                case ITCTypeDotNet.tdn_I32:   
                case ITCTypeDotNet.tdn_I64:
                    return _DefValInt;                                      
                case ITCTypeDotNet.tdn_Double:
                    return _DefValDouble;                    
                case ITCTypeDotNet.tdn_Bool:
                    return _DefValBool;                    
                // All unsigned integer widths share the single uint? field.
                case ITCTypeDotNet.tdn_U16:
                case ITCTypeDotNet.tdn_U32:
                case ITCTypeDotNet.tdn_U64:            
                    return _DefValUint;                    
                case ITCTypeDotNet.tdn_DateTime:
                    return _DefValDateTime;                    
                case ITCTypeDotNet.tdn_TimeStamp:
                    return _DefValTimeSpan;                    
                case ITCTypeDotNet.tdn_Decimal:
                    return _DefValDecimal;                    
                case ITCTypeDotNet.tdn_SByte:
                    return _DefValSByte;                    
                case ITCTypeDotNet.tdn_Char:
                    return _DefValChar;                    
                case ITCTypeDotNet.tdn_Single:
                    return _DefValSingle;                    
                case ITCTypeDotNet.tdn_String:                
                case ITCTypeDotNet.tdn_Object:
                default:
                    return null;                
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// The first name is resolved once in the static constructor, the second on each call to
        /// DBUtilsCastCIL.
        /// </summary>
        internal const string cst_DBUtilsCast        = "SimpleCast";
        internal const string cst_DBUtilsCastCIL     = "SimpleCastCIL";
		/// <summary>
		/// Item is the metadata name C# gives an indexer by default, so the indexers are looked up
		/// by this name.
		/// </summary>
		internal const string cst_Item				 = "Item";

        #region Methodes implementée par IITCSetData        

        #region Method name
        /// <summary>
        /// ITCInternalBuilderCILUtils uses these same strings to name the generated methods, so
        /// each generated method has the same name as the interface method it overrides.
        /// </summary>
        internal const String cst_IITCSetData_SetDataRow = "SetDataRow";
        internal const String cst_IITCSetData_SetDataReader = "SetDataReader";
        internal const String cst_NewIITCSetData = "NewIITCSetData";
        internal const String cst_IITCSetData_SetFetchDataRow = "SetFetchDataRow";
        internal const String cst_IITCSetData_SetFetchDataReader = "SetFetchDataReader";
        #endregion

        #region Reflection System.Type

        private static System.Type _TypeOfIITCSetData;
        private static System.Type _TypeOfDBUtils;

        #endregion

        #region Reflection System.Reflection.MethodInfo

        /// <summary>
        /// The cast handle is the SimpleCast overload that takes one object parameter, picked by
        /// the parameter array in the static constructor.
        /// </summary>
        private static MethodInfo _DBUtilsCastMethodInfo;
        private static MethodInfo _NewIITCSetDataMethodInfo;


        #endregion

        public static System.Type TypeOfIITCSetData
        {
            // The value is fixed when the static constructor runs.
            get { return _TypeOfIITCSetData; }
        }

        /// <summary>
        /// Looked up on ITCContratDataCILUtils by name only, so it is null if no public method has
        /// that name.
        /// </summary>
        public static MethodInfo NewIITCSetData()
        {
            return _NewIITCSetDataMethodInfo;
        }

        public static MethodInfo DBUtilsCastCIL()
        {
            // Resolved on each call rather than cached; GetMethod throws AmbiguousMatchException
            // if several overloads share this name.
            return _TypeOfDBUtils.GetMethod(cst_DBUtilsCastCIL);
        }

        public static MethodInfo DBUtilsCast()
        {
            return _DBUtilsCastMethodInfo;
        }

        /// <summary>
        /// For example, passing typeof(decimal) turns the cached cast definition into its decimal
        /// form; the result is a new MethodInfo and the cached definition stays open.
        /// </summary>
        public static MethodInfo DBUtilsCastOfT(MethodInfo in_MethodeDBUtilsCast, System.Type in_Type)
        {
            // Closes the generic cast method over the target type; the method passed in must be a
            // generic method definition.
            return in_MethodeDBUtilsCast.MakeGenericMethod(in_Type);
        }

        /// <summary>
        /// Goes through DBUtilsCast, so it uses the single-object overload cached at startup.
        /// </summary>
        public static MethodInfo DBUtilsCastOfT(System.Type in_Type)
        {
            return DBUtilsCastOfT(DBUtilsCast(), in_Type);
        }

        /// <summary>
        /// Same as the Type overload, with the target type given as a type argument.
        /// </summary>
        public static MethodInfo DBUtilsCastOfT<T>()
        {
            return DBUtilsCastOfT(DBUtilsCast(), typeof(T));
        }

        /// <summary>
        /// Lets the caller supply a cast definition other than the cached one.
        /// </summary>
        public static MethodInfo DBUtilsCastOfT<T>(MethodInfo in_MethodeDBUtilsCast)
        {
            return DBUtilsCastOfT(in_MethodeDBUtilsCast, typeof(T));
        }

        #endregion

        #region PropertyInfo

        /// <summary>
        /// Both are the string-keyed indexers, so the emitted code reads columns by name, not by
        /// ordinal.
        /// </summary>
        private static PropertyInfo _DataReaderPropertyNameColPropertyInfo;
        private static PropertyInfo _DataRowPropertyNameColPropertyInfo;

        public static PropertyInfo DataReaderPropertyNameCol()
        {
            return _DataReaderPropertyNameColPropertyInfo;
        }

        /// <summary>
        /// IDataRecord's string indexer is read-only, so this getter is the only accessor used for
        /// data readers.
        /// </summary>
        public static MethodInfo DataReaderGetItemNameCol()
        {
            return DataReaderPropertyNameCol().GetGetMethod();
        }

        public static PropertyInfo DataRowPropertyNameCol()
        {
            return _DataRowPropertyNameColPropertyInfo;
        }


        /// <summary>
        /// Returns the public getter of DataRow's string indexer.
        /// </summary>
        public static MethodInfo DataRowGetItemNameCol()
        {
            return DataRowPropertyNameCol().GetGetMethod();
        }

        /// <summary>
        /// DataRow's string indexer is writable, so unlike the reader side a setter is available
        /// here.
        /// </summary>
        public static MethodInfo DataRowSetItemNameCol()
        {
            return DataRowPropertyNameCol().GetSetMethod();
        }

        #endregion

        #region MethodInfo de l'interface IITCSetData

        #region Fetch

        public static MethodInfo IITCSetDataSetFecthDataDataReader()
        {
            // Resolved by name alone on the interface type, so an overload with the same name
            // would make GetMethod ambiguous.
            return TypeOfIITCSetData.GetMethod(cst_IITCSetData_SetFetchDataReader);
        }

        /// <summary>
        /// GetMethod on an interface type does not search its base interfaces, so each name must be
        /// declared directly on IITCSetData.
        /// </summary>
        public static MethodInfo IITCSetDataSetFetchDataDataRow()
        {
            return TypeOfIITCSetData.GetMethod(cst_IITCSetData_SetFetchDataRow);
        }

        #endregion

        /// <summary>
        /// Like the other interface lookups, this runs on each call and is not cached.
        /// </summary>
        public static MethodInfo IITCSetDataSetDataDataReader()
        {
            return TypeOfIITCSetData.GetMethod(cst_IITCSetData_SetDataReader);
        }

        public static MethodInfo IITCSetDataSetDataDataRow()
        {
            return TypeOfIITCSetData.GetMethod(cst_IITCSetData_SetDataRow);
        }


        #endregion

        #region Value Min

        /// <summary>
        /// DateTime.MinValue and TimeSpan.MinValue are public static readonly fields, which is why
        /// GetField and not GetProperty finds them.
        /// </summary>
        private static FieldInfo _DateTimeMinValueFieldInfo;
        private static FieldInfo _TimeSpanMinValueFieldInfo;

        #endregion
        

        /// <summary>
        /// All lookups run once; a name that no longer matches gives a null handle, which surfaces
        /// only when the emitter uses it.
        /// </summary>
        static ITCReflexionInfoCIL()
        {
            ////////////////
            // System.Type
            ////////////////
            _TypeOfIITCSetData = typeof(IITCSetData);
            // ReflectionDBUtils is an alias for IxdeNia.Sys.ITCData.Utils.DBUtils, the type that
            // holds both cast methods.
            _TypeOfDBUtils = typeof(ReflectionDBUtils);

            //////////////////////
            // ITCCILDefaultValues
            //////////////////////
            _CILDefaultValuesTypeOf = typeof(ITCCILDefaultValues);

            // The order of these lookups does not matter; each depends only on
            // _CILDefaultValuesTypeOf set just above.
            _DefValInt = _CILDefaultValuesTypeOf.GetField(cst_DefValInt);
			_DefValByte = _CILDefaultValuesTypeOf.GetField(cst_DefValByte);
            _DefValDouble = _CILDefaultValuesTypeOf.GetField(cst_DefValDouble);
            _DefValBool = _CILDefaultValuesTypeOf.GetField(cst_DefValBool);
            _DefValUint = _CILDefaultValuesTypeOf.GetField(cst_DefValUint);            
            _DefValDateTime = _CILDefaultValuesTypeOf.GetField(cst_DefValDateTime);
            _DefValTimeSpan = _CILDefaultValuesTypeOf.GetField(cst_DefValTimeSpan);
            _DefValDecimal = _CILDefaultValuesTypeOf.GetField(cst_DefValDecimal);
            _DefValSByte = _CILDefaultValuesTypeOf.GetField(cst_DefValSByte);
            _DefValChar = _CILDefaultValuesTypeOf.GetField(cst_DefValChar);
            _DefValSingle = _CILDefaultValuesTypeOf.GetField(cst_DefValSingle);
            ////////////////
            // MethodInfo
            ////////////////
            _DBUtilsCastMethodInfo = _TypeOfDBUtils.GetMethod(cst_DBUtilsCast, new Type[] { typeof(object) });

            // The name alone is enough only while ITCContratDataCILUtils has a single public
            // method called NewIITCSetData; a second overload would make this lookup throw inside
            // the static constructor.
            _NewIITCSetDataMethodInfo = typeof(ITCContratDataCILUtils).GetMethod(cst_NewIITCSetData);

            ////////////////
            // PropertyInfo
            ////////////////
            _DataReaderPropertyNameColPropertyInfo = typeof(IDataRecord).GetProperty(cst_Item, new System.Type[] { typeof(string) });
            // The string parameter array is required because DataRow has several Item indexers,
            // such as int, string and DataColumn; a name-only lookup would be ambiguous.
            _DataRowPropertyNameColPropertyInfo = typeof(DataRow).GetProperty(cst_Item, new System.Type[] { typeof(string) });            

            /////////////////
            // DateTime.MinValue; 
            /////////////////

            _DateTimeMinValueFieldInfo = typeof(DateTime).GetField("MinValue");

            /////////////////
            // TimeSpan.MinValue; 
            /////////////////

            _TimeSpanMinValueFieldInfo = typeof(TimeSpan).GetField("MinValue");            
        }

        /// <summary>
        /// Gives the emitter a static field it can load directly, with no call to a property
        /// getter.
        /// </summary>
        public static FieldInfo DateTimeMinValue()
        {
            return _DateTimeMinValueFieldInfo;
        }

        /// <summary>
        /// Same use as DateTimeMinValue, for TimeSpan members.
        /// </summary>
        public static FieldInfo TimeSpanMinValue()
        {
            return _TimeSpanMinValueFieldInfo;
        }
    }
}
