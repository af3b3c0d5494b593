/*
 * Class attribute that holds a default ORDER BY text for a mapped type, with a helper that finds
 * it from the type.
 */
using System;

using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;


namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    /// <summary>
    /// Trie par défaut associé a la classe Mappée.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class DefautOrderByMappingAttribute : ITCBaseAttribute
    {
        private readonly string name;

        public string Name
        {
            get { return name; }
        }

        public DefautOrderByMappingAttribute(string defaultOrderBy)
        {
            this.name = defaultOrderBy;
            if (STRUtils.IsNullOrEmpty(name))
                throw new ITCArgNullException("defaultOrderBy");
        }

        /// <summary>
        /// Returns the Name of the first attribute found, asking for inherited ones too, or
        /// string.Empty when the type has none; the constructor makes sure a found Name is never
        /// empty.
        /// </summary>
        internal static string DefautOrderBy(System.Type MapType)
        {
            DefautOrderByMappingAttribute[] att = StandardAttributeUtils.GetCustomAttributes<DefautOrderByMappingAttribute, System.Type>(MapType, true);
            if(CollectionUtils.IsElementArray(att))
            {
                return att[0].Name;
            }
            return string.Empty;
        }
    }
}
