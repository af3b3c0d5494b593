/*
 * Sorter passes the array straight to the subclass's DoSorter, so each subclass alone defines the
 * order and whether the caller's array is reordered in place or a new array is returned.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;

namespace OxConnectorEntity.CallBack
{
    [Serializable]
    public abstract class AbstractCallbackSorterHandler
        : OxObject, ICallbackSorterHandler
    {
        protected abstract IMapEntityCallBack[] DoSorter(IMapEntityCallBack[] callBackArray);

       #region constructor
        protected AbstractCallbackSorterHandler()
            { }
        #endregion constructor

        #region ICallbackSorterHandler Members

        public IMapEntityCallBack[] Sorter(IMapEntityCallBack[] callBackArray)
        {
            return DoSorter(callBackArray);  
        }

        #endregion
    }
}
