/*
 * Serializable exception under ContextApplicationException, with the four usual exception
 * constructors and no extra state, so it can be caught on its own or as its base.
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
    public class AlreadyInitializedCtxAppException : ContextApplicationException
    {
        public AlreadyInitializedCtxAppException()
        {
        }
        public AlreadyInitializedCtxAppException(string message)
            : base(message)
        {
        }
        public AlreadyInitializedCtxAppException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Deserialization constructor; hands info and context to the base unchanged.
        /// </summary>
        protected AlreadyInitializedCtxAppException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
        
    }
}
