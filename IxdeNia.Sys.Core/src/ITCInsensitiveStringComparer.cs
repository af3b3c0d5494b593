/*
 * Case-insensitive string comparer that routes ordering, equality and hashing through one
 * framework StringComparer. Because all three use the same comparer, strings that are equal
 * ignoring case also get the same hash.
 */
using System;
using System.Globalization;

namespace IxdeNia.Sys
{
    [Serializable]
    public class ITCInsensitiveStringComparer : AbstractStringComparer
    {
        private readonly StringComparer comparer;
        public ITCInsensitiveStringComparer(CultureInfo culture)
        {
            // The true argument selects ignoreCase; the parameterless constructor uses the
            // invariant culture instead.
            this.comparer = StringComparer.Create(culture, true);
        }
        public ITCInsensitiveStringComparer()
        {
            this.comparer = StringComparer.InvariantCultureIgnoreCase;
        }
        #region IObjectComparer<string> Membres

        public sealed override bool Equals(string x, string y)
        {
            // Equality means a zero comparison result; for example "abc" and "ABC" compare as 0
            // and count as equal.
            if (comparer.Compare(x, y) == 0)
			{
                return true;//Equality
			}
            return false;
        }

        protected sealed override int DoGetHashCode(string obj)
        {
            return comparer.GetHashCode(obj);
        }

        public sealed override int Compare(string x, string y)
        {
            return comparer.Compare(x, y);
        }

        #endregion
    }
}
