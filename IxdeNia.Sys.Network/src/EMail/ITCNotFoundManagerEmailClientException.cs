/*
 * Thrown by ControlerSmtpClient when a key is found neither in the section nor by the controller's
 * resolver, for SMTP clients and email entries alike.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Network.EMail
{
    [Serializable]
    public class ITCNotFoundManagerEmailClientException : ITCEmailException
    {
        public ITCNotFoundManagerEmailClientException()
        {
        }

        public ITCNotFoundManagerEmailClientException(string message)
            : base(message)
        {
        }

        public ITCNotFoundManagerEmailClientException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Used when the exception is deserialized.
        /// </summary>
        protected ITCNotFoundManagerEmailClientException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
