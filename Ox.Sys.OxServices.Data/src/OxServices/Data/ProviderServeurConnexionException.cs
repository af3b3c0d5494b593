using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Service-level exception for connection failures against the server provider. It derives from
    /// OxServiceException, so callers that catch that type also catch this one. The protected
    /// constructor lets it be deserialised.
    /// </summary>
    [Serializable]
    public class ProviderServeurConnexionException : OxServiceException
    {

        #region Constructors

        /// <summary>
        /// Inherits the base new instance of the <see cref="OxServiceException" /> class.
        /// </summary>
        public ProviderServeurConnexionException() : base() { }

        /// <summary>
        /// Inherits the base new instance of the <see cref="OxServiceException" /> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public ProviderServeurConnexionException(String message) : base(message) { }

        /// <summary>
        /// Inherits the base new instance of the <see cref="OxServiceException" /> class.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="inner">Inner exeption</param>
        public ProviderServeurConnexionException(String message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Inherits the base new instance of the <see cref="OxServiceException" /> class.
        /// </summary>
        /// <param name="info">The object that holds the serialized object data.</param>
        /// <param name="context">The contextual information about the source or destination.</param>
        protected ProviderServeurConnexionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        

        #endregion

    }
}
