using System;
using System.Collections.Generic;

namespace IxdeNia.Sys.ITCCollection.ITCGeneric
{
    /// <summary>
    /// Finds the items equal to a key: an identity instance equals its Id, so items are found by
    /// Id as well as by themselves.
    /// </summary>
    [Serializable]
    internal sealed class ITCListKeyPredicate<T> : ITCAbstractPredicate<T, object>
    {
        public ITCListKeyPredicate(object key, IEnumerable<T> values)
            : base(key, values)
        {
        }

        protected override bool FctPredicate(T val)
        {
            return val != null && val.Equals(Value);
        }
    }
}
