using System;
using System.Runtime.Serialization;

using Ox.Sys.ModelException;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Exception lancée par les domaines d'applications
    /// </summary>
    [Serializable]
    public class OxAppDomainException : OxTechnicalException
    {
        /// <summary>
        /// Ctor par défaut
        /// </summary>
        public OxAppDomainException()
            : base()
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="message">Message</param>
        public OxAppDomainException( String message )
            : base( message )
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="inner">Exception interne</param>
        public OxAppDomainException( String message, Exception inner )
            : base( message, inner )
        {
        }


        /// <summary>
        /// Serialization constructor, needed so the exception survives crossing a domain boundary.
        /// </summary>
        protected OxAppDomainException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}
