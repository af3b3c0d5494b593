/*
 * Serializable ContextApplicationException subtype with no extra state; its four constructors
 * follow the standard exception pattern, so it can be thrown, wrapped around an inner exception,
 * and carried across serialization boundaries.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using parseMode = System.Runtime.Serialization.StreamingContextStates;
using IxdeNia.Sys.Interfaces;

namespace DordeVel
{
    /// <summary>
    /// <title>InitializeContextApplicationException</title>
    /// </summary>
    [Serializable]
    public class InitializeContextApplicationException : ContextApplicationException
    {
        public InitializeContextApplicationException()
        {
        }
        public InitializeContextApplicationException(string message)
            : base(message)
        {
        }
        public InitializeContextApplicationException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Protected deserialization constructor that hands info and context to the base unchanged.
        /// </summary>
        protected InitializeContextApplicationException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
