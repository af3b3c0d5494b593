/*
 * Class attribute that names a type implementing IManagerTableName for a mapped class. It is
 * marked obsolete with error set to true, so any source that applies it fails to compile.
 */
using System;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    [Obsolete("A ne pas utiliser", true)]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class SetTableNameAttribute : ITCBaseAttribute
    {
        private static Type _TypeManagerImplementation;
        private Type _TypeManagerTableName;

        public static Type TypeManagerImplementation
        {
            get { return _TypeManagerImplementation; }
        }

        public static string FullNameTypeManagerImplementation
        {
            get { return TypeManagerImplementation.FullName; }
        }

        /// <summary>
        /// The static constructor sets the required interface once;
        /// FullNameTypeManagerImplementation reads its full name for the check and for the error
        /// messages.
        /// </summary>
        static SetTableNameAttribute()
        {
            _TypeManagerImplementation = typeof(IManagerTableName);
        }

        /// <summary>
        /// Returns the manager type from the first attribute found on the class, or null when the
        /// class has none.
        /// </summary>
        internal static System.Type GetManagerTableName(System.Type in_MapClasse)
        {
            SetTableNameAttribute[] att = StandardAttributeUtils.GetCustomAttributes<SetTableNameAttribute, System.Type>(in_MapClasse);
            if (CollectionUtils.IsElementArray(att))
            {
                return att[0].TypeManagerTableName;
            }
            return null;
        }

        public Type TypeManagerTableName            { get { return _TypeManagerTableName; } }
        
        /// <summary>
        /// Accepts only a non-null type that ClassUtils.CheckInterface confirms implements the
        /// interface, looked up by full name; a null type and a type that fails the check both
        /// throw ITCArgNullException, each with its own message.
        /// </summary>
        public SetTableNameAttribute(Type in_TypeManager)
        {
            if (in_TypeManager != null)
            {
                if (ClassUtils.CheckInterface(in_TypeManager, FullNameTypeManagerImplementation, false))
                {
                    _TypeManagerTableName = in_TypeManager;
                }
                else
                {
                    throw new ITCArgNullException("in_TypeManager n'implémente pas l'interface " + FullNameTypeManagerImplementation);
                }
            }
            else
            {
                throw new ITCArgNullException("in_TypeManager à null");
            }
        }
    }
 }
