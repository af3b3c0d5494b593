using System;
using System.Threading;
using System.Globalization;
using System.Data;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Utils
{
    public static class DBUtils
    {
        #region static members

        private const string cst_FormatSQLDate = "yyyy-MM-dd";
        private const string cst_FormatSQLTime = "HH:mm:ss";

        /// <summary>
        /// Bounds used for the SQL Server limits below; they can be changed at run time through
        /// MinDate and MaxDate.
        /// </summary>
        private static DateTime _MinDate = new DateTime(1901, 1, 1);
        private static DateTime _MaxDate = new DateTime(2100, 1, 1);

        #endregion


        #region InternalObjectSync

        /// <summary>
        /// Objet de synchro interne
        /// </summary>

        private static object internalStaticObjectShync;
        private static object InternalStaticObjectShync
        {
            get
            {
                // Lazy creation without a lock: several threads may build an object, but
                // CompareExchange keeps only the first, so every caller locks on the same
                // instance.
                if (internalStaticObjectShync == null)
                {
                    object objectSync = new object();
                    Interlocked.CompareExchange(ref internalStaticObjectShync, objectSync, null);
                }
                return internalStaticObjectShync;
            }
        }

        #endregion


        #region MaxDate

        /// <summary>
        /// Permet d'obtenir ou de définir la date maxi
        /// </summary>
        public static DateTime MaxDate
        {
            get { return DBUtils._MaxDate; }
            // Only the setter locks; reads are not synchronized.
            set { lock (DBUtils.InternalStaticObjectShync) DBUtils._MaxDate = value; }
        }

        #endregion

        #region MinDate

        /// <summary>
        /// Permet d'obtenir ou de définir la date mini
        /// </summary>
        public static DateTime MinDate
        {
            get { return DBUtils._MinDate; }
            set { lock (DBUtils.InternalStaticObjectShync) DBUtils._MinDate = value; }
        }
        #endregion

        #region SQLDateTimeMaxValue

        /// <summary>
        /// Date max pour SQL Server
        /// </summary>
        public static DateTime SQLDateTimeMaxValue
        {
            get
            {
                // Keeps the date of MaxDate and drops its time part, e.g. 2100-01-01 15:30 gives
                // 2100-01-01 00:00.
                return new DateTime(MaxDate.Year, MaxDate.Month, MaxDate.Day, 0, 0, 0);
            }
        }

        #endregion

        #region SQLDateTimeMinValue

        /// <summary>
        /// Date min pour SQL Server
        /// </summary>
        public static DateTime SQLDateTimeMinValue
        {
            get { return new DateTime(MinDate.Year, MinDate.Month, MinDate.Day, 0, 0, 0); }

        }

        #endregion

        #region function DBNull

        /// <summary>
        /// Permet de savoir si une valeur est de type DBNULL ou NULL
        /// </summary>
        /// <param name="instance">Valeur à tester</param>
        /// <returns>true or false</returns>
        public static bool IsNullOrDBNull(object instance)
        {
            // Convert.IsDBNull returns false for null, so null is tested separately.
            return DBUtils.IsDBNull(instance) ||
                    instance == null;
        }

        /// <summary>
        /// Permet de savoir si une valeur est de type DBNULL
        /// </summary>
        /// <param name="instance">Valeur à tester</param>
        /// <returns>true or false</returns>
        public static bool IsDBNull(object instance)
        {
            return (Convert.IsDBNull(instance));
        }

        #endregion

        #region function ToString
        public static string ToString(object value)
        {
            // A null value becomes the SQL keyword null, unquoted.
            if (value == null)
                return "null";

            // The SQL type is inferred from the runtime type, so a value of a type with no mapping
            // below throws.
            return ToString(TypeUtils.DefineDbType(value.GetType()), value, null);
        }

        /// <summary>
        /// permet de retourner une valeur sous forme de chaine de caractère formattée de maniéré à ce qu'elle soit comprise dans un requête SQL
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToString(Type typeOfValue, object value, string defaultValue)
        {
            if (typeOfValue == null)
            {
                throw new ITCArgNullException("typeOfValue");
            }

            return ToString(TypeUtils.DefineDbType(typeOfValue), value, defaultValue);
        }

        /// <summary>
        /// permet de retourner une valeur sous forme de chaine de caractère formattée de maniéré à ce qu'elle soit comprise dans un requête SQL
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToString(DbType dbtype, object value)
        {
            return ToString(dbtype, value, null);
        }

        /// <summary>
        /// permet de retourner une valeur sous forme de chaine de caractère formattée de maniéré à ce qu'elle soit comprise dans un requête SQL
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToString(DbType dbtype, object value, string defaultValue)
        {
            if (value == null)
            {
                // An empty default counts as absent, so null plus "" still gives the keyword null.
                if (STRUtils.IsNullOrEmpty(defaultValue))
                {
                    return "null";
                }
                return defaultValue;
            }

            switch (dbtype)
            {
                case DbType.AnsiString:
                case DbType.String:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                    value = STRUtils.ObjectToString(value);
                    // Single quotes are doubled before quoting, e.g. O'Neil becomes 'O''Neil'.
                    return STRUtils.SimpleQuoteString(STRUtils.StringReplace(value as string, "'", "''"));

                case DbType.Date:
                case DbType.DateTime:
                case DbType.Time:
                    DateTime date = Convert.ToDateTime(value);
                    string formatDate = null;
                    if (dbtype == DbType.Time)
                    {
                        formatDate = DBUtils.cst_FormatSQLTime;
                    }
                    else if (dbtype == DbType.DateTime)
                    {
                        formatDate = DBUtils.cst_FormatSQLDate + " " + DBUtils.cst_FormatSQLTime;
                    }
                    else
                    {
                        formatDate = DBUtils.cst_FormatSQLDate;
                    }
                    // Date drops the time and gives 'yyyy-MM-dd'; DateTime gives 'yyyy-MM-dd HH:mm:ss'
                    // and Time keeps the clock part, as 'HH:mm:ss'.
                    return STRUtils.SimpleQuoteString((dbtype == DbType.Date ? date.Date : date).ToString(formatDate));

                case DbType.Decimal:
                    decimal valueDecimal = (decimal)ReflexionUtils.Converter(value, typeof(decimal));

                    // Invariant culture keeps the decimal point a dot whatever the thread culture;
                    // the "{0}" format keeps every digit, so 1.005m stays 1.005.
                    return STRUtils.Format(CultureInfo.InvariantCulture, FormatDBData.GetFormatDBData(dbtype), valueDecimal);

                case DbType.Single:
                    float valueFloat = (float)ReflexionUtils.Converter(value, typeof(float));
                    return STRUtils.Format(CultureInfo.InvariantCulture, FormatDBData.GetFormatDBData(dbtype), valueFloat);

                case DbType.Double:
                    double valueDouble = (double)ReflexionUtils.Converter(value, typeof(double));
                    return STRUtils.Format(CultureInfo.InvariantCulture, FormatDBData.GetFormatDBData(dbtype), valueDouble);

                case DbType.Byte:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.SByte:
                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                    IDefinitionType definitionType = TypeUtils.Get_DefinitionType(dbtype);
                    // The value is first converted to the CLR type mapped to this DbType, so a
                    // string such as "42" is written as 42.
                    object valueByteInt16Int32Int64Sbyte = ReflexionUtils.Converter(value, definitionType.Type);
                    // Integers are formatted with "{0}" and no explicit culture.
                    return STRUtils.Format(FormatDBData.GetFormatDBData(dbtype), valueByteInt16Int32Int64Sbyte);

                case DbType.Binary:
                case DbType.Boolean:
                case DbType.Currency:
                case DbType.Guid:
                case DbType.Object:
                case DbType.VarNumeric:
                case DbType.Xml:
                    // These types have no literal form here and are rejected.
                    throw new DBUtilsException(dbtype.ToString() + " dbType not implemented");
                default:
                    throw new DBUtilsException(dbtype.ToString() + " dbType not implemented");
            }
        }

        public static object ValNull(DbType type)
        {
            switch (type)
            {
                case DbType.AnsiString:
                case DbType.String:
                case DbType.AnsiStringFixedLength:
                case DbType.StringFixedLength:
                    return TypeUtils.DefautToObject<string>();

                case DbType.Boolean:
                    return TypeUtils.DefautToObject<bool>();

                case DbType.Binary:
                case DbType.Date:
                case DbType.DateTime:
                case DbType.Guid:
                case DbType.Object:
                case DbType.Time:
                case DbType.VarNumeric:
                case DbType.Xml:
                    return TypeUtils.DefautToObject<object>();

                case DbType.Byte:
                case DbType.Currency:
                case DbType.Decimal:
                case DbType.Double:
                case DbType.Int16:
                case DbType.Int32:
                case DbType.Int64:
                case DbType.SByte:
                case DbType.Single:
                    // Every signed numeric type, Decimal and Double included, gets a boxed sbyte
                    // zero, not a zero of its own type.
                    return TypeUtils.DefautToObject<sbyte>();

                case DbType.UInt16:
                case DbType.UInt32:
                case DbType.UInt64:
                    return TypeUtils.DefautToObject<uint>();

                default:
                    return TypeUtils.DefautToObject<object>();
            }
        }
        #endregion

        #region function SimpleCastCIL

        /// <summary>
        /// Permet de simplifier le cast des données.
        /// </summary>
        /// <param name="in_Value">Valeur à caster</param>
        /// <param name="defaultValue">Valeur par defaut en cas de DBNULL</param>
        /// <typeparam name="T">Type en destination</typeparam>
        /// <returns>Valeur castée</returns>
        public static T SimpleCastCIL<T>(object in_Value, T defaultValue)
        {
            try
            {
                // Only DBNull is replaced by the default; a null goes on to the cast, which
                // succeeds for reference and nullable types.
                if (DBNull.Value == in_Value) return defaultValue;
                // A plain unboxing cast: the boxed type must match T exactly, so a boxed int read
                // as long throws and is wrapped as Invalid Cast.
                return (T)in_Value;
            }
            catch (Exception e)
            {
                throw (new DBUtilsException("Invalid Cast", e));
            }
        }
        #endregion

        #region function SimpleCast
        /// <summary>
        /// Permet de simplifier le cast des données.
        /// </summary>
        /// <param name="value">Valeur à caster</param>
        /// <typeparam name="T">Type en destination</typeparam>
        /// <returns>Valeur castée</returns>
        /// <remarks>Renvoie une valeur par défaut de type T en cas de DBNULL</remarks>
        public static T SimpleCast<T>(object value)
        {
            return SimpleCast<T>(value, default(T));
        }

        /// <summary>
        /// Permet de simplifier le cast des données.
        /// </summary>
        /// <param name="in_Value">Valeur à caster</param>
        /// <param name="defaultValue">Valeur par defaut en cas de DBNULL</param>
        /// <typeparam name="T">Type en destination</typeparam>
        /// <returns>Valeur castée</returns>
        public static T SimpleCast<T>(object in_Value, T defaultValue)
        {
            try
            {
                if (DBNull.Value == in_Value) return defaultValue;
                return (T)in_Value;
            }
            catch (Exception e)
            {
                throw (new DBUtilsException("Invalid Cast", e));
            }
        }
        #endregion

        #region function Cast

        /// <summary>
        /// Permet de realiser un cast vers le type T depuis un type object 
        /// </summary>
        /// <param name="in_Value">Valeur a caster</param>
        /// <typeparam name="T">Type vers lequel sera caster la valeur in_Value</typeparam>
        /// <returns>Object acaster de type T</returns>
        public static T Cast<T>(object in_Value)
        {
            return Cast<T>(in_Value, default(T));
        }

        /// <summary>
        /// Permet de realiser un cast vers le type T depuis un type object 
        /// </summary>
        /// <param name="in_Value">Valeur a caster</param>
        /// <param name="in_Defaut">Valeur par defaut du type T si null</param>
        /// <typeparam name="T">Type vers lequel sera caster la valeur in_Value</typeparam>
        /// <returns>Object acaster de type T</returns>
        public static T Cast<T>(object in_Value, T in_Defaut)
        {
            try
            {
                // Only DBNull takes the default; a plain null reaches GetType below and throws,
                // which surfaces as Invalid Cast.
                if (DBNull.Value == in_Value) return in_Defaut;

                Type TypeSomme = typeof(T);

                // An enum is converted through its underlying type, so a stored int becomes the
                // enum value.
                if (TypeSomme.IsEnum) TypeSomme = Enum.GetUnderlyingType(TypeSomme);
                // An exact type match is returned without conversion; other types are converted,
                // e.g. a boxed long 5 read as int gives 5.
                if (in_Value.GetType() == TypeSomme) return (T)in_Value;

                return (T)ReflexionUtils.Converter(in_Value, TypeSomme);
            }
            catch (Exception e)
            {
                throw (new DBUtilsException("Invalid Cast", e));
            }
        }
        #endregion

        #region FormatDBData
        public static class FormatDBData
        {
            /// <summary>
            /// Defined but not returned by GetFormatDBData.
            /// </summary>
            public const string Number = "{0:N}";
            public const string Default = "{0}";
            public const string FixedPoint = "{0:F}";

            public static string GetFormatDBData(DbType dbType)
            {
                switch (dbType)
                {
                    case DbType.AnsiString:
                    case DbType.Date:
                    case DbType.DateTime:
                    case DbType.String:
                    case DbType.Time:
                    case DbType.AnsiStringFixedLength:
                    case DbType.StringFixedLength:
                        return FormatDBData.Default;

                    case DbType.Decimal:
                    case DbType.Double:
                    case DbType.Single:
                        return FormatDBData.Default;

                    case DbType.Byte:
                    case DbType.Int16:
                    case DbType.Int32:
                    case DbType.Int64:
                    case DbType.SByte:
                    case DbType.UInt16:
                    case DbType.UInt32:
                    case DbType.UInt64:
                        return FormatDBData.Default;

                    case DbType.Binary:
                    case DbType.Boolean:
                    case DbType.Currency:
                    case DbType.Guid:
                    case DbType.Object:
                    case DbType.VarNumeric:
                    case DbType.Xml:
                        throw new DBUtilsException(dbType.ToString() + " dbType not implemented");
                    default:
                        throw new DBUtilsException(dbType.ToString() + " dbType not implemented");
                }
            }
        }
        #endregion
    }
}
