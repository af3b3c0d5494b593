/*
 * Reads ReplacementElement entries from configuration under that item name. It adds typed index
 * access and typed enumeration over the stored entries.
 */
using System.Collections;
using System.Collections.Generic;
using System.Configuration;

namespace Ox.ExcelConnector.ConfigSection
{
    using global::System.ComponentModel;

    [ConfigurationCollection(typeof(ReplacementElement), AddItemName = "ReplacementElement")]
    public class ReplacementElementCollection : ConfigurationElementCollection, IEnumerable<ReplacementElement>
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ReplacementElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            ReplacementElement repElement = element as ReplacementElement;
            // The key joins Search and Replace, so Search "a" with Replace "b" gives "ab". Pairs
            // whose joined text matches, such as "a"+"bc" and "ab"+"c", share one key.
            return repElement != null ? repElement.Search + repElement.Replace : null;
        }

        public new ReplacementElement this[int index]
        {
            get { return BaseGet(index) as ReplacementElement; }
        }

        /// <summary>
        /// Walks the entries by index from 0 to Count - 1, yielding them in stored order.
        /// </summary>
        IEnumerator<ReplacementElement> IEnumerable<ReplacementElement>.GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }
    }
}
