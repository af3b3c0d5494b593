/*
 * Holds frequently compared Type objects in static fields, a few integer constants, and thin
 * Base64 wrappers over Convert.
 */
using System;
using System.Data;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Types looked up often, read once.
    /// </summary>
    public static class CachedTypeUtils
    {
        public static readonly Type TypeDbType = typeof(DbType);
        public static readonly Type TypeITCTypeDotNet = typeof(ITCTypeDotNet);
        public static readonly Type TypeVoid = typeof(void);
        /// <summary>
        /// The open generic definition, to be matched against GetGenericTypeDefinition() of a
        /// constructed type such as int?.
        /// </summary>
        public static readonly Type NullableTypeOf = typeof(Nullable<>);
        public static readonly Type TypeITCUnhandledExceptionException = typeof(ITCUnhandledExceptionException);
    }

    /// <summary>
    /// Small integer constants.
    /// </summary>
    public static class SYSNUM
    {
        /// <summary>
        /// Being const, these values are copied into calling code at compile time.
        /// </summary>
        public const int NUM_0 = 0;
        public const int NUM_1 = 1;
        public const int NUM_2 = 2;
    }

    /// <summary>
    /// Base64 text of bytes and back.
    /// </summary>
    public static class Base64Encoder
    {
        public static string ToBase64(byte[] data)
        {
            return Convert.ToBase64String(data);
        }

        public static byte[] FromBase64(string str)
        {
            // Convert throws FormatException on text that is not valid Base64, and
            // ArgumentNullException on null.
            return Convert.FromBase64String(str);
        }
    }
}
