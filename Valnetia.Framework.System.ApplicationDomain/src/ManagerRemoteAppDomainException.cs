/*
 * A serializable technical exception derived from OxTechnicalException, thrown by the AppDomain
 * manager for invalid states such as an owner mismatch or an identity that cannot cross domains;
 * it carries only a message and inner exception.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    public class ManagerRemoteAppDomainException : ModelException.OxTechnicalException
    {
        public ManagerRemoteAppDomainException()
        {
        }

        public ManagerRemoteAppDomainException(string message)
            : base(message)
        {
        }

        public ManagerRemoteAppDomainException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ManagerRemoteAppDomainException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context)
        {
        }
    }
}
