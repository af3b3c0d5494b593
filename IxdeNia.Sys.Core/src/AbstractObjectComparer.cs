/*
 * Base for typed comparers that also serve the non-generic IComparer and IEqualityComparer
 * contracts. Subclasses supply Equals(T,T), Compare(T,T) and DoGetHashCode. The explicit
 * non-generic members check each non-null argument against T with CheckType, then cast it and
 * forward it to the typed members, so an argument of the wrong type ends in an
 * ITCArgumentException rather than a cast failure. Null arguments pass through unchecked for
 * comparing, but the object overload of GetHashCode rejects null.
 */
using System;

namespace IxdeNia.Sys
{
    [Serializable]
    public abstract class AbstractObjectComparer<T> : ITCObject, IxdeNia.Sys.Interfaces.IITCObjectComparer<T>, IxdeNia.Sys.Interfaces.IITCObjectComparer
    {
        /// <summary>
        /// Format slots are filled in order with the parameter name, the actual runtime type name
        /// and the expected type name.
        /// </summary>
        const string STR_NotImplemented = "{0} not implemented ({1}) : {2}";

        protected abstract int DoGetHashCode(T obj);

        private static void CheckType(object obj, string nameParam)
        {
            if ((obj is T) == false)
            {
                // obj is never null here, because every caller tests for null before calling
                // CheckType.
                throw new ITCArgumentException(string.Format(STR_NotImplemented, nameParam, obj.GetType().FullName, typeof(T).FullName));
            }
            
        }
        #region IObjectComparer<T> Membres
        public abstract bool Equals(T x, T y);
        public abstract int Compare(T x, T y);

        #endregion
        #region IComparer Membres

        int System.Collections.IComparer.Compare(object x, object y)
        {
            if (x != null)
            {
                CheckType(x, "x");
            }
            if (y != null)
            {
                CheckType(y, "y");
            }
            // A null x or y skips the check and reaches Compare as default(T); if T is a value
            // type, the cast of null throws instead.
            return this.Compare((T)x, (T)y);
        }

        #endregion


        #region IEqualityComparer Membres

        bool System.Collections.IEqualityComparer.Equals(object x, object y)
        {
            if (x != null)
            {
                CheckType(x, "x");
            }
            if (y != null)
            {
                CheckType(y, "y");
            }
            return this.Equals((T)x, (T)y);
        }

        #endregion

        int System.Collections.Generic.IEqualityComparer<T>.GetHashCode(T obj)
        {
            return DoGetHashCode(obj);
        }

        public int GetHashCode(object obj)
        {
            if (obj == null)
            {
                throw new ITCArgNullException("obj");
            }
            CheckType(obj, "obj");
            return DoGetHashCode((T)obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public sealed override bool Equals(object obj)
        {
            return base.Equals((T)obj);
        }
    }
}
