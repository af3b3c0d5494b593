/*
 * Serializable exception derived from ContextApplicationException that adds no state of its own
 * and offers the four usual exception constructors, letting callers catch this case apart from
 * other context errors.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using parseMode = System.Runtime.Serialization.StreamingContextStates;
using IxdeNia.Sys.Interfaces;

namespace DordeVel
{
    [Serializable]
    public class AutoRegisterClassCtxAppException : ContextApplicationException
    {
        public AutoRegisterClassCtxAppException()
        {
        }
        public AutoRegisterClassCtxAppException(string message)
            : base(message)
        {
        }
        public AutoRegisterClassCtxAppException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Deserialization path; forwards info and context to the base.
        /// </summary>
        protected AutoRegisterClassCtxAppException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
