/*
 * Declares a serializable OxTechnicalException subtype with the usual exception constructors,
 * letting callers catch this case separately or together with other technical exceptions.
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
    public class CriticalErrorAppDomainContextException : OxTechnicalException
    {
        public CriticalErrorAppDomainContextException() { }

        public CriticalErrorAppDomainContextException(string message)
            : base(message)
        { }

        public CriticalErrorAppDomainContextException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Rebuilds the exception from serialized state, as needed when it is thrown across an
        /// AppDomain boundary.
        /// </summary>
        protected CriticalErrorAppDomainContextException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }
    }
}
