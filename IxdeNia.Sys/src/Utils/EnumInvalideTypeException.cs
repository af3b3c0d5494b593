/*
 * Declares a serializable exception derived from ITCException, thrown by ITCBuilderEnumValues when
 * the type it is asked to list is not an enum; every constructor only forwards to the base.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Utils
{
    [Serializable]
    public class EnumInvalideTypeException : ITCException
    {
        public EnumInvalideTypeException() : base() { }
        public EnumInvalideTypeException(string message) : base(message) { }
        public EnumInvalideTypeException(string message, Exception inner) : base(message, inner) { }
        protected EnumInvalideTypeException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
