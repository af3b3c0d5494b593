/*
 * Serializable exception raised when an OxProviderBuilderDbSchemaAttribute is given an invalid map
 * type. It derives from OxInvalidCastException, and each constructor forwards its arguments
 * unchanged to the base.
 */
using Ox.Sys.ModelException;
using System;
using System.Runtime.Serialization;
namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Exception concernant un OxProviderBuilderDbSchemaAttribute
    /// </summary>
    [Serializable()]
    public class OxProviderBuilderDbSchemaAttributeException
        : OxInvalidCastException
    {
        #region public OxProviderBuilderDbSchemaAttributeException(..)
        public OxProviderBuilderDbSchemaAttributeException()
        {
        }

        public OxProviderBuilderDbSchemaAttributeException(string message)
            : base(message)
        {
        }

        public OxProviderBuilderDbSchemaAttributeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor: keep this signature so instances can be rebuilt from
        /// serialized data.
        /// </summary>
        protected OxProviderBuilderDbSchemaAttributeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion //public OxProviderBuilderDbSchemaAttributeException(..)
    }
}
