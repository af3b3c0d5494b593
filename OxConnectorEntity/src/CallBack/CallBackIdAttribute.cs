/*
 * Tags a callback class with an ordering index used by CallBackSortByAttributeId; attributes
 * compare by Idx, so Idx 1 sorts before Idx 3.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys;

namespace OxConnectorEntity.CallBack
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class CallBackIdAttribute
        : OxBaseAttribute, IComparable<CallBackIdAttribute>
    {        
        private readonly int idx;

        /// <summary>
        /// The sorter uses this for classes without the attribute, treating them as index 0.
        /// </summary>
        public static CallBackIdAttribute Default()
        {
            return new CallBackIdAttribute(0);
        }

        public int Idx
        {
            get { return idx; }
        }

        /// <summary>
        /// Filled by the sorter to pair each attribute with the callback it was read from.
        /// </summary>
        internal IMapEntityCallBack MapEntityCallBack { get; set; }
       

        public CallBackIdAttribute(int idx)
        {           
            this.idx = idx;
        }

        #region IComparable<CallBackIdAttribute> Members

        public int CompareTo(CallBackIdAttribute other)
        {           
            return idx.CompareTo(other.idx);                       
        }

        #endregion
    }
}
