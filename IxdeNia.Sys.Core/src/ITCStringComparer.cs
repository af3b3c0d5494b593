/*
 * Sealed string comparer wrapping whatever framework StringComparer is passed in, so case and
 * culture rules come from it. Equality is a zero Compare result, and hashing uses the same
 * comparer.
 */
using System;

namespace IxdeNia.Sys
{
    [Serializable]
    public sealed class ITCStringComparer : AbstractStringComparer
    {
        StringComparer comparer;
        public ITCStringComparer(StringComparer comparer)
        {
            this.comparer = comparer;
        }
        #region IObjectComparer<string> Membres

        public override bool Equals(string x, string y)
        {
            return comparer.Compare(x, y) == 0;
        }

        public override int Compare(string x, string y)
        {
            return comparer.Compare(x, y);
        }

        protected override int DoGetHashCode(string obj)
        {
            return comparer.GetHashCode(obj);
        }

        #endregion
    }
}
