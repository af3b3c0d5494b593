/*
 * Raised when a key used as its own comparer lacks IEqualityComparer or IComparer for its key
 * type. Each constructor, including the serialization one, passes straight to ITCException.
 */
using System;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCReflection
{
    [Serializable]
    public class ITCInstanceComparerInvalidTypeException : ITCException
    {
        public ITCInstanceComparerInvalidTypeException()
        {
        }

        public ITCInstanceComparerInvalidTypeException(string message)
            : base(message)
        {
        }

        public ITCInstanceComparerInvalidTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ITCInstanceComparerInvalidTypeException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
