using System;
using Ox.Sys.ModelException;

namespace OxConnectorEntity.ExportConnector
{
    /// <summary>
    /// A technical exception raised when an export connector's formats are not set up correctly.
    /// </summary>
    [Serializable()]
    public class ExportFormatConnectorException : OxTechnicalException
    {
        /// <summary>
        /// Constructeur par défaut de la classe
        /// </summary>
        public ExportFormatConnectorException()
        {
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="message">Message de l'exception.</param>
        public ExportFormatConnectorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="message">Message de l'exception.</param>
        /// <param name="inner">Exception source.</param>
        public ExportFormatConnectorException(string message,
            Exception inner)
            : base(message, inner)
        {
        }
        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        /// <param name="info">Informations concernant la sérialization.</param>
        /// <param name="context">Contexte de sérialisation.</param>
        protected ExportFormatConnectorException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
