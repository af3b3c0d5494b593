/*
 * Exception type for refused domain unloads, derived from OxAppDomainException with the four usual
 * constructors. The protected SerializationInfo constructor and [Serializable] let instances be
 * serialized, as when they cross application-domain boundaries.
 */
using System;
using System.Runtime.Serialization;

using Ox.Sys.ApplicationDomain;

namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    public class DomainUnloadUnauthorizedException : OxAppDomainException
    {
        public DomainUnloadUnauthorizedException()
            : base()
        {
        }

        public DomainUnloadUnauthorizedException( String message )
            : base( message )
        {
        }

        public DomainUnloadUnauthorizedException( String message, Exception inner )
            : base( message, inner )
        {
        }

        protected DomainUnloadUnauthorizedException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }
    }
}
