/*
 * Declares a serializable exception type derived from ITCException with the usual four
 * constructors, each forwarding to the base; the protected one rebuilds the exception during
 * deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Utils
{
    [Serializable]
    public class XMLRootNameUnsupportedTypeException : ITCException
    {
        public XMLRootNameUnsupportedTypeException() : base() { }
        public XMLRootNameUnsupportedTypeException(string message) : base(message) { }
        public XMLRootNameUnsupportedTypeException(string message, Exception inner) : base(message, inner) { }
        protected XMLRootNameUnsupportedTypeException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
