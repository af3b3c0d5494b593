/*
 * Defines a serializable technical exception for data-session failures, built on
 * OxTechnicalException, whose four constructors each forward their arguments unchanged to the
 * base.
 */
using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
using Ox.CRUDServices.Ressources;

namespace Ox.CRUDServices
{
    [Serializable]
    public class DataSessionException : OxTechnicalException
    {
        public DataSessionException()
        {
        }

        public DataSessionException(string message)
            : base(message)
        {
        }

        public DataSessionException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor, which lets the [Serializable] type be rebuilt from a
        /// serialization stream.
        /// </summary>
        protected DataSessionException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        {
        }
    }
}
