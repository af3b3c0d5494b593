/*
 * Declares the two exceptions thrown by SOAUtils.IsServiceType, each with the usual four
 * constructors; the protected one rebuilds the exception during deserialization.
 * SOAUtilsNullException derives from ITCException, not from SOAUtilsException, so a handler for
 * SOAUtilsException alone does not catch it.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.ITCFactoryServices.Services.Utils.Classes
{
    [Serializable]
    public class SOAUtilsException : ITCException
    {
        public SOAUtilsException()
        { }

        public SOAUtilsException(string message)
            : base(message)
        { }

        public SOAUtilsException(string message, Exception inner)
            : base(message, inner)
        { }

        protected SOAUtilsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    [Serializable]
    public class SOAUtilsNullException : ITCException
    {
        public SOAUtilsNullException()
        { }

        public SOAUtilsNullException(string message)
            : base(message)
        { }

        public SOAUtilsNullException(string message, Exception inner)
            : base(message, inner)
        { }

        protected SOAUtilsNullException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }
}
