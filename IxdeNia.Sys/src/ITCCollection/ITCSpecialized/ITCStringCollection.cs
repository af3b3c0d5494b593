/*
 * Keeps a list of distinct strings, with distinctness set by comparison flags chosen at
 * construction, and walks it with a plain enumerator usable by foreach.
 */
using System;
using System.Collections.Generic;

namespace IxdeNia.Sys.ITCCollection.ITCSpecialized
{
    /// <summary>
    /// Collection of strings compared as the given StringIdComparerType says; a string already held is
    /// not added twice.
    /// </summary>
    [Serializable]
    public class ITCStringCollection
    {
        private readonly List<string> list = new List<string>();
        private readonly StringIdComparerType comparerType;

        public ITCStringCollection(StringIdComparerType comparerType)
        {
            this.comparerType = comparerType;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool Contains(string value)
        {
            // The two flags choose one of four comparisons: CaseInsensitive with InvariantCulture
            // gives InvariantCultureIgnoreCase, and CaseInsensitive alone gives
            // CurrentCultureIgnoreCase. The culture-bound choices follow the thread's current
            // culture.
            StringComparison comparison = (comparerType & StringIdComparerType.CaseInsensitive) != 0
                ? ((comparerType & StringIdComparerType.InvariantCulture) != 0 ? StringComparison.InvariantCultureIgnoreCase : StringComparison.CurrentCultureIgnoreCase)
                : ((comparerType & StringIdComparerType.InvariantCulture) != 0 ? StringComparison.InvariantCulture : StringComparison.CurrentCulture);
            return list.Exists(s => string.Equals(s, value, comparison));
        }

        public void Add(string value)
        {
            // With CaseInsensitive set, Add("abc") then Add("ABC") leaves Count at 1; each Add
            // scans the whole list.
            if (!Contains(value))
                list.Add(value);
        }

        public ITCStringEnumerator GetEnumerator()
        {
            return new ITCStringEnumerator(list);
        }
    }

    /// <summary>
    /// Enumerator of an ITCStringCollection.
    /// </summary>
    public sealed class ITCStringEnumerator
    {
        private readonly IList<string> list;
        /// <summary>
        /// Starts before the first item, so Current is valid only after MoveNext has returned true.
        /// </summary>
        private int index = -1;

        internal ITCStringEnumerator(IList<string> list)
        {
            this.list = list;
        }

        public string Current
        {
            get { return list[index]; }
        }

        public bool MoveNext()
        {
            // Reads Count on every call, so strings added during enumeration are still reached.
            return ++index < list.Count;
        }

        public void Reset()
        {
            index = -1;
        }
    }
}
