/*
 * Serializable OxAppDomainException subclass with the standard constructors; the protected one
 * lets it be rebuilt after crossing an application domain boundary.
 */
using System;
using System.Runtime.Serialization;
namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    public class NewAppDomainChildException : OxAppDomainException
    {
        public NewAppDomainChildException()
        {
        }

        public NewAppDomainChildException(string message) : base(message)
        {
        }

        public NewAppDomainChildException(string message, Exception inner) : base(message, inner)
        {
        }

        protected NewAppDomainChildException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
