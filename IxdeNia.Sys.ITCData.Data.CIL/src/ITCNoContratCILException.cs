/*
 * Serializable ITCException subtype that adds no members of its own. Its four constructors,
 * including the protected one used during deserialization, just pass their arguments to the
 * matching base constructors.
 */
using System;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    [Serializable]
    public class ITCNoContratCILException : IxdeNia.Sys.ITCException
    {
        public ITCNoContratCILException() : base() { }

        public ITCNoContratCILException(string message) : base(message) { }

        public ITCNoContratCILException(string message, Exception inner) : base(message, inner) { }

        protected ITCNoContratCILException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

    }
}
