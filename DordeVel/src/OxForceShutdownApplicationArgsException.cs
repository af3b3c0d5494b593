/*
 * Exception raised by OxApplicationArgs, for example when a shutdown reason is read without a
 * prior Shutdown or when Shutdown is requested twice.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.OxServices;

namespace DordeVel
{
    [Serializable]
    public class OxForceShutdownApplicationArgsException : OxApplicationException
    {
        public OxForceShutdownApplicationArgsException()
        { }

        public OxForceShutdownApplicationArgsException(string message)
            : base(message)
        { }

        public OxForceShutdownApplicationArgsException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Deserialization constructor used by the serialization runtime for this Serializable
        /// exception.
        /// </summary>
        protected OxForceShutdownApplicationArgsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
