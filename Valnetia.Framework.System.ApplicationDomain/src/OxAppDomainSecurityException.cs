/*
 * Serializable exception under OxAppDomainException with the usual four constructors; the
 * protected one lets the formatter rebuild it after it crosses an application domain boundary.
 */
using System;
using System.Runtime.Serialization;
namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    public class OxAppDomainSecurityException : OxAppDomainException
    {
        public OxAppDomainSecurityException()
        {
        }

        public OxAppDomainSecurityException(string message) : base(message)
        {
        }

        public OxAppDomainSecurityException(string message, Exception inner) : base(message, inner)
        {
        }

        protected OxAppDomainSecurityException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
