/*
 * Technical exception for service type problems; its constructors forward the message and inner
 * exception to OxTechnicalException.
 */
using System;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Utils;
using System.Runtime.Serialization;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class OxServiceTypeException
        : OxTechnicalException
    {
        public OxServiceTypeException()
        {
        }

        public OxServiceTypeException(string message)
            : base(message)
        {
        }

        public OxServiceTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Deserialization constructor that lets the serializable exception be rebuilt.
        /// </summary>
        protected OxServiceTypeException(
            SerializationInfo info,
            StreamingContext context) : base(info, context)
        {
        }
    }
}
