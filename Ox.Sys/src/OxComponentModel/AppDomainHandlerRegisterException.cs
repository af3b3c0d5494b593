/*
 * Declares a serializable OxTechnicalException subtype with the usual exception constructors;
 * DuplicateAppDomainHandlerException derives from it, so a catch of this type also receives that
 * one.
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
    public class AppDomainHandlerRegisterException : OxTechnicalException
    {
        public AppDomainHandlerRegisterException() { }

        public AppDomainHandlerRegisterException(string message)
            : base(message)
        { }

        public AppDomainHandlerRegisterException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Rebuilds the exception from serialized state, as needed when it is thrown across an
        /// AppDomain boundary.
        /// </summary>
        protected AppDomainHandlerRegisterException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
