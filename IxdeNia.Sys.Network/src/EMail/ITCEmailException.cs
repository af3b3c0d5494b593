/*
 * Base exception for the mail code; ControlerSmtpClient wraps default client failures in it, and
 * the other mail exceptions derive from it.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    public class ITCEmailException : ITCException
    {
        public ITCEmailException()
        {
        }

        public ITCEmailException(string message)
            : base(message)
        {
        }

        public ITCEmailException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception on deserialization.
        /// </summary>
        protected ITCEmailException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
