/*
 * Sorts the callbacks in place, using the left-hand callback's own IComparable or
 * IComparable<IMapEntityCallBack> for each comparison, and returns the same array it was given.
 */
using System;
using System.Collections.Generic;

using Ox.Sys.ModelException;

namespace OxConnectorEntity.CallBack
{
    [Serializable]
    public sealed class CallbackSortByComparator
        : AbstractCallbackSorterHandler, IComparer<IMapEntityCallBack>
    {
        #region IComparer<IMapEntityCallBack> Members

        int IComparer<IMapEntityCallBack>.Compare(IMapEntityCallBack x, IMapEntityCallBack y)
        {
            // The non-generic IComparable is tried first, so a class implementing both interfaces
            // is compared through that one.
            if (x is IComparable)
            {
                return ((IComparable)x).CompareTo(y);
            }
            else if (x is IComparable<IMapEntityCallBack>)
            {
                return ((IComparable<IMapEntityCallBack>)x).CompareTo(y);
            }
            else
            {
                // A callback implementing neither interface makes the whole sort fail.
                throw new OxTechnicalException(x.Name + " is not  Comparable");
            }
        }      

        #endregion
        protected override IMapEntityCallBack[] DoSorter(IMapEntityCallBack[] callBackArray)
        {
            Array.Sort(callBackArray,this);
            return callBackArray;           
        }
 
    }
}
