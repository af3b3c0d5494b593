namespace Ox.Sys.OxServices
{
    #region directives

    using Ox.Sys.ModelException;

    using System;
    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    /// Technical exception related to XML data element attributes.
    /// </summary>
    [Serializable]
    public class XMLDataElementAttributeException : OxTechnicalException
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLDataElementAttributeException"/> class.
        /// </summary>
        public XMLDataElementAttributeException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLDataElementAttributeException"/> class.
        /// </summary>
        /// <param name="message">The error message.</param>
        public XMLDataElementAttributeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLDataElementAttributeException"/> class.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="inner">The inner exception.</param>
        public XMLDataElementAttributeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLDataElementAttributeException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected XMLDataElementAttributeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
