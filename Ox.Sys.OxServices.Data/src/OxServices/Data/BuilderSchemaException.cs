/*
 * Defines two serializable exception types for errors met while interpreting a schema. The second
 * derives from the first, so a handler for BuilderSchemaException also catches
 * BuilderSchemaTechnicalException. Each constructor only forwards its arguments to the base
 * constructor of the same shape, down to OxTechnicalException.
 */
using Ox.Sys.ModelException;
using System;
using System.Runtime.Serialization;
namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Exception concernant l'interprétation d'un schéma
    /// </summary>
    [Serializable()]
    public class BuilderSchemaException
        : OxTechnicalException
    {
        #region public BuilderSchemaException(..)
        public BuilderSchemaException()
        {
        }

        public BuilderSchemaException(string message)
            : base(message)
        {
        }

        public BuilderSchemaException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor: it must keep this signature so the serialization
        /// infrastructure can rebuild the exception, and any state added in a subclass would have
        /// to be read here too.
        /// </summary>
        protected BuilderSchemaException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion //public BuilderSchemaException(..)
    }

    /// <summary>
    /// Exception concernant l'interprétation d'un schéma
    /// </summary>
    [Serializable()]
    public class BuilderSchemaTechnicalException
        : BuilderSchemaException
    {
        #region public BuilderSchemaTechnicalException(..)
        public BuilderSchemaTechnicalException()
        {
        }

        public BuilderSchemaTechnicalException(string message)
            : base(message)
        {
        }

        public BuilderSchemaTechnicalException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected BuilderSchemaTechnicalException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion //public BuilderSchemaTechnicalException(..)
    }
}
