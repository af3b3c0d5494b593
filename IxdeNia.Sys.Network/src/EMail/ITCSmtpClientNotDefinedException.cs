/*
 * Thrown when the controller resolves an SMTP entry for a key but that entry's Client is null.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    public class ITCSmtpClientNotDefinedException : ITCEmailException
    {
        public ITCSmtpClientNotDefinedException()
        {
        }

        public ITCSmtpClientNotDefinedException(string message)
            : base(message)
        {
        }

        public ITCSmtpClientNotDefinedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor for the Serializable exception.
        /// </summary>
        protected ITCSmtpClientNotDefinedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
