/*
 * Email exception subtype for a missing email entry, with the usual message, inner exception and
 * serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    public class ITCNotFoundEMailElementException : ITCEmailException
    {
        public ITCNotFoundEMailElementException()
        {
        }

        public ITCNotFoundEMailElementException(string message)
            : base(message)
        {
        }

        public ITCNotFoundEMailElementException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Lets the Serializable exception be rebuilt when deserialized.
        /// </summary>
        protected ITCNotFoundEMailElementException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
