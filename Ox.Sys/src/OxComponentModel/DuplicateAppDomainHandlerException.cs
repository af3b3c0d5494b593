/*
 * Declares a serializable subtype of AppDomainHandlerRegisterException, so it is caught by
 * handlers for that type or for OxTechnicalException; it adds only the usual constructors.
 */
using System;
using IxdeNia.Sys;
using System.Runtime.Serialization;
using IxdeNia.Sys.Utils;
using System.Security.Permissions;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public class DuplicateAppDomainHandlerException : AppDomainHandlerRegisterException
    {
        public DuplicateAppDomainHandlerException() { }

        public DuplicateAppDomainHandlerException(string message)
            : base(message)
        { }

        public DuplicateAppDomainHandlerException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Rebuilds the exception from serialized state, as needed when it is thrown across an
        /// AppDomain boundary.
        /// </summary>
        protected DuplicateAppDomainHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
