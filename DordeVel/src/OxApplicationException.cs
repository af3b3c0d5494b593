/*
 * Serializable technical exception, derived directly from OxTechnicalException rather than from
 * ContextApplicationException, with the four standard constructors and no state of its own; the
 * protected one rebuilds it from serialized data via the base.
 */
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using parseMode = System.Runtime.Serialization.StreamingContextStates;
using System.Runtime.Serialization;
using System;
using IxdeNia.Sys.Interfaces;

namespace DordeVel
{
    [Serializable]
    public class OxApplicationException : OxTechnicalException
    {
        public OxApplicationException()
        {
        }
        public OxApplicationException(string message)
            : base(message)
        {
        }
        public OxApplicationException(string message, Exception inner)
            : base(message, inner)
        {
        }
        protected OxApplicationException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }
}
