/*
 * Serializable base for the context exceptions in this assembly, itself an OxTechnicalException;
 * it adds no fields, and catching it covers every derived context exception shown here.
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
    public class ContextApplicationException : OxTechnicalException
    {
        public ContextApplicationException()
        {
        }
        public ContextApplicationException(string message)
            : base(message)
        {
        }
        public ContextApplicationException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Needed so derived types can chain their deserialization constructors to it.
        /// </summary>
        protected ContextApplicationException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
