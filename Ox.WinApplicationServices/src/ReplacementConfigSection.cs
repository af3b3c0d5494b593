/*
 * Defines a configuration section holding a collection of required search/replace pairs, written
 * in configuration as ReplacementElement entries under ReplacementElements. Code can read the
 * pairs by index or with foreach.
 */
using System.Configuration;

namespace Ox.WinApplicationServices
{
    using System.Collections.Generic;

    public class ReplacementElement : ConfigurationElement
    {
        [ConfigurationProperty("search", IsRequired = true)]
        public string Search
        {
            get { return (string)base["search"]; }
            set { base["search"] = value; }
        }

        [ConfigurationProperty("replace", IsRequired = true)]
        public string Replace
        {
            get { return (string)base["replace"]; }
            set { base["replace"] = value; }
        }
    }

    public class ReplacementConfigSection : ConfigurationSection
    {
        [ConfigurationProperty("ReplacementElements")]
        public ReplacementElementCollection Elements
        {
            get { return (ReplacementElementCollection)base["ReplacementElements"]; }
            set { base["ReplacementElements"] = value; }
        }
    }

    [ConfigurationCollection(typeof(ReplacementElement), AddItemName = "ReplacementElement")]
    public class ReplacementElementCollection
        : ConfigurationElementCollection, IEnumerable<ReplacementElement>
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ReplacementElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The key joins Search and Replace, so pairs are told apart only by the joined text:
            // search "ab" with replace "c" and search "a" with replace "bc" both give the key
            // "abc".
            var e = element as ReplacementElement;
            if (e != null)
                return e.Search + e.Replace;
            return null;
        }

        public ReplacementElement this[int index]
        {
            // Returns null rather than throwing a cast error when the stored element is not a
            // ReplacementElement.
            get { return BaseGet(index) as ReplacementElement; }
        }

        /// <summary>
        /// Walks indexes 0 to Count-1 through the indexer, giving foreach and LINQ typed elements.
        /// </summary>
        IEnumerator<ReplacementElement> IEnumerable<ReplacementElement>.GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
