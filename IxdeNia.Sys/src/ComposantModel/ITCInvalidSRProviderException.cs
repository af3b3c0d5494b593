/*
 * Exception type derived from ITCAttributeException that adds no members. Its four constructors
 * forward to the base, and the protected one rebuilds an instance during deserialization.
 */
using System;
using IxdeNia.Sys;

namespace IxdeNia.Sys.ComposantModel
{
    [Serializable]
    public class ITCInvalidSRProviderException : ITCAttributeException
    {
        public ITCInvalidSRProviderException()
        {
        }

        public ITCInvalidSRProviderException(string message) : base(message)
        {
        }

        public ITCInvalidSRProviderException(string message, Exception inner) : base(message, inner)
        {
        }

        protected ITCInvalidSRProviderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
