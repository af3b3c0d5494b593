/*
 * Declares an exception derived from ITCException with the four usual constructors, each passing
 * its arguments to the base class. The protected one lets the [Serializable] type be rebuilt on
 * deserialization.
 */
using System;
using System.Runtime.Serialization;
using IxdeNia.Sys.ITCData.Data.CIL.Ressources;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    [Serializable]
    public class EnumerableIDataReaderException: ITCException
    {
        public EnumerableIDataReaderException() { }

        public EnumerableIDataReaderException(string message) 
            : base(message) { }

        public EnumerableIDataReaderException(String message, Exception inner)
            : base(message, inner) { }

        protected EnumerableIDataReaderException(SerializationInfo info, StreamingContext context) 
            : base(info, context) { }
    }
}
