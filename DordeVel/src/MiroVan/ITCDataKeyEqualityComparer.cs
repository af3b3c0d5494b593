/*
 * Supplies the string comparer that ITCDictionary and the key dictionaries use for their key
 * names.
 */
using System.Collections.Generic;
using IxdeNia.Sys.Utils;

namespace DordeVel.MiroVan
{
    public sealed class ITCDataKeyEqualityComparer : IEqualityComparer<string>
    {
        #region IEqualityComparer<string> Membres

        public bool Equals(string x, string y)
        {
            return STRUtils.IdemTEXT(x, y);
        }

        public int GetHashCode(string obj)
        {
            // Hashes the upper-cased form; this must stay consistent with Equals, so any two
            // strings that IdemTEXT deems equal need equal hash codes.
            return STRUtils.UpperCase(obj).GetHashCode();
        }

        #endregion
    }
}
