/*
 * Serializable OxAppDomainException subclass with the standard constructors, including the
 * protected one needed to rebuild it after crossing an application domain boundary.
 */
using System;
using System.Runtime.Serialization;
namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    public class OxPlugInLoaderNotLoadedException : OxAppDomainException
    {
        public OxPlugInLoaderNotLoadedException()
        {
        }

        public OxPlugInLoaderNotLoadedException(string message) : base(message)
        {
        }

        public OxPlugInLoaderNotLoadedException(string message, Exception inner) : base(message, inner)
        {
        }

        protected OxPlugInLoaderNotLoadedException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
