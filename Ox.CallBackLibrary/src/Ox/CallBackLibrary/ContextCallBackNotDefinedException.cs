/*
 * Technical exception raised when no context callback is registered for a connector type, or when
 * setting one up fails; its constructors only forward to OxTechnicalException, and the last one
 * supports serialization.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.CallBackLibrary
{
    [Serializable]
    public sealed class ContextCallBackNotDefinedException : OxTechnicalException
    {
        public ContextCallBackNotDefinedException()
            : base()
        {
        }

        public ContextCallBackNotDefinedException(string message)
            : base(message)
        {
        }

        public ContextCallBackNotDefinedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        public ContextCallBackNotDefinedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
