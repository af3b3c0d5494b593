/*
 * String identity whose comparer comes from StringComparerCached for the chosen
 * StringIdComparerType. The comparer is passed with leaveToDispose false, so dispose does not free
 * it. The id is set afterward through SetId, so IdDefined becomes true.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCReflection
{
    [Serializable]
    public class ITCStringIdInstanceComparer<IT> : ITCIdentifInstanceComparer<string, IT>
        where IT : IITCIdInstance<string, IT>
    {
        private StringIdComparerType comparerType;

        [Browsable(false)]
        public StringIdComparerType ComparerType
        {
            get { return comparerType; }
        }

        protected ITCStringIdInstanceComparer(StringIdComparerType comparerType)
        {
            this.comparerType = comparerType;
            this.SetComparer(StringComparerCached.GetStringComparer(comparerType), false);
        }

        public ITCStringIdInstanceComparer(string id, StringIdComparerType comparerType)
            : this(comparerType)
        {
            SetId(id);
        }
    }
}
