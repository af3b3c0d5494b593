/*
 * Serializable OxAppDomainException subclass offering the standard constructors, including the
 * protected one the formatter needs to rebuild it on the far side of an application domain
 * boundary.
 */
using System;
using System.Runtime.Serialization;
namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    public class DuplicateAppDomainChildException : OxAppDomainException
    {
        public DuplicateAppDomainChildException()
        {
        }

        public DuplicateAppDomainChildException(string message) : base(message)
        {
        }

        public DuplicateAppDomainChildException(string message, Exception inner) : base(message, inner)
        {
        }

        protected DuplicateAppDomainChildException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
