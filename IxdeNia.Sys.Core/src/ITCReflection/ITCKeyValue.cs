/*
 * Pairs a string key with any value. Key identity uses a new ITCInsensitiveStringComparer, which
 * this instance owns and frees on dispose.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCReflection
{
    [Serializable]
    public class ITCKeyValue : ITCIdentifInstanceComparer<string, IITCKeyValue>, IITCKeyValue
    {
        private object value;


         public ITCKeyValue(string id, object value)
            : base(id, new ITCInsensitiveStringComparer())
        {
            this.value = value;
        }

        public object Value
        {
            get { return value; }
        }
    }
}
