using System;
using System.Runtime.Serialization;


namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Thrown when a builder that is not internal lacks a required schema column mapping, such as
    /// the length column. Because it derives from BuilderSchemaException, callers can catch every
    /// schema-building failure in one place.
    /// </summary>
    [Serializable()]
    public class ProviderBuilderDbSchemaException : BuilderSchemaException
    {

        #region Constructors

        /// <summary>
        /// Inherits the base new instance of the <see cref="BuilderSchemaException" /> class.
        /// </summary>
        public ProviderBuilderDbSchemaException() : base() { }

        /// <summary>
        /// Inherits the base new instance of the <see cref="BuilderSchemaException" /> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public ProviderBuilderDbSchemaException(String message) : base(message) { }

        /// <summary>
        /// Inherits the base new instance of the <see cref="BuilderSchemaException" /> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">Inner exeption</param>
        public ProviderBuilderDbSchemaException(String message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Inherits the base new instance of the <see cref="BuilderSchemaException" /> class.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected ProviderBuilderDbSchemaException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        

        #endregion


    }
}
