/*
 * Defines five serializable exception types that all derive from OxServiceTypeException and differ
 * only in name, so callers tell service-registration failures apart by the type they catch. Each
 * has the same four constructors, which pass their arguments straight to the base class:
 * parameterless, message, message with inner exception, and the protected serialization
 * constructor. The message text is whatever the throwing code supplies.
 */
using System;

namespace Ox.Sys.OxComponentModel
{
    #region OxAlreadyRegisteredServiceTypeException

    /// <summary>
    /// Thrown when a contract is already present in a provider; the message carries the contract's
    /// full name.
    /// </summary>
    [Serializable]
    public class OxAlreadyRegisteredServiceTypeException
        : OxServiceTypeException
    {
        /// <summary>
        /// With no message given, the exception's text is whatever default the base class provides.
        /// </summary>
        public OxAlreadyRegisteredServiceTypeException()
        {
        }

        public OxAlreadyRegisteredServiceTypeException(System.String message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the original failure as the InnerException, so the cause is not lost when the
        /// error is rethrown as a service-type error.
        /// </summary>
        public OxAlreadyRegisteredServiceTypeException(System.String message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception when it is deserialized, for example after crossing an
        /// application-domain boundary; it is protected so derived exception classes can chain to
        /// it.
        /// </summary>
        protected OxAlreadyRegisteredServiceTypeException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    #endregion

    #region OxNotFoundServiceTypeException

    /// <summary>
    /// Not-found exception type; the removal path in AbstractServiceProvider throws
    /// OxArgumentException instead.
    /// </summary>
    [Serializable]
    public class OxNotFoundServiceTypeException
        : OxServiceTypeException
    {
        public OxNotFoundServiceTypeException()
        {
        }

        public OxNotFoundServiceTypeException(System.String message)
            : base(message)
        {
        }

        public OxNotFoundServiceTypeException(System.String message, System.Exception inner)
            : base(message, inner)
        {
        }

        protected OxNotFoundServiceTypeException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    #endregion
    #region OxNotServiceComponentException

    /// <summary>
    /// Thrown when a registered type lacks OxServiceComponentAttribute; the message carries the
    /// type's full name.
    /// </summary>
    [Serializable]
    public class OxNotServiceComponentException
        : OxServiceTypeException
    {
        public OxNotServiceComponentException()
        {
        }

        /// <summary>
        /// Used by OxProxyServiceType's constructor before the entry records its id, so a type
        /// without the component attribute fails before any contract information is built.
        /// </summary>
        public OxNotServiceComponentException(System.String message)
            : base(message)
        {
        }

        public OxNotServiceComponentException(System.String message, System.Exception inner)
            : base(message, inner)
        {
        }

        protected OxNotServiceComponentException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    #endregion

    #region OxRemoteServiceUnauthorizedException

    /// <summary>
    /// Thrown when a remoting proxy is registered in local mode.
    /// </summary>
    [Serializable]
    public class OxRemoteServiceUnauthorizedException
        : OxServiceTypeException
    {
        public OxRemoteServiceUnauthorizedException()
        {
        }

        /// <summary>
        /// The registration-mode check runs before the identity consistency check, so a proxy
        /// registered in local mode reports this exception rather than the inconsistent-identity
        /// OxSecurityException.
        /// </summary>
        public OxRemoteServiceUnauthorizedException(System.String message)
            : base(message)
        {
        }

        public OxRemoteServiceUnauthorizedException(System.String message, System.Exception inner)
            : base(message, inner)
        {
        }

        protected OxRemoteServiceUnauthorizedException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    #endregion

    #region OxNotRemoteServiceUnauthorizedException

    /// <summary>
    /// Thrown when a local instance is registered in distant mode.
    /// </summary>
    [Serializable]
    public class OxNotRemoteServiceUnauthorizedException
        : OxServiceTypeException
    {
        public OxNotRemoteServiceUnauthorizedException()
        {
        }

        /// <summary>
        /// Raised from the same mode check, before the identity comparison, so a local instance in
        /// distant mode gets this type even when its identity is also a proxy.
        /// </summary>
        public OxNotRemoteServiceUnauthorizedException(System.String message)
            : base(message)
        {
        }

        public OxNotRemoteServiceUnauthorizedException(System.String message, System.Exception inner)
            : base(message, inner)
        {
        }

        protected OxNotRemoteServiceUnauthorizedException(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }

    #endregion
}
