/*
 * Generic comparer built on System.Collections.Comparer for a chosen culture, the invariant
 * culture by default; strings compare through that culture and other values through IComparable.
 */
using System;
using System.Collections;
using System.Globalization;

namespace IxdeNia.Sys
{
    [Serializable]
    public class ObjectComparer<T> : AbstractObjectComparer<T>
    {
        private Comparer comparer;
        public ObjectComparer()
            : this(CultureInfo.InvariantCulture)
        { }


        public ObjectComparer(CultureInfo culture)
        {
            comparer = new Comparer(culture);
        }

        #region IObjectComparer<T> Membres

        public override bool Equals(T x, T y)
        {
            return comparer.Compare(x, y) == 0;
        }

        public override int Compare(T x, T y)
        {
            return comparer.Compare(x, y);
        }

        #endregion

        protected override int DoGetHashCode(T obj)
        {
            // Hashing uses the value's own GetHashCode rather than the culture given to the
            // constructor.
            return obj.GetHashCode();
        }
    }
}
