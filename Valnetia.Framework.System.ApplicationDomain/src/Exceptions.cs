/*
 * Declares four serializable exception types that derive from OxAppDomainException and add no
 * state or behavior of their own, so callers can only tell these failures apart by type. Each one
 * has the usual constructors: empty, message only, message with an inner exception, and a
 * protected deserialization constructor. The [Serializable] attribute together with that last
 * constructor lets instances be marshaled by value across an AppDomain boundary.
 */
using System;
using System.Runtime.Serialization;

namespace Ox.Sys.ApplicationDomain
{

    /// <summary>
    /// Has no extra fields, so everything it carries lives in the base exception's message and
    /// inner exception.
    /// </summary>
    [Serializable]
    public class OxAppDomainMessageException : OxAppDomainException
    {
        public OxAppDomainMessageException()
        {
        }

        public OxAppDomainMessageException(string message)
            : base(message)
        {
        }

        public OxAppDomainMessageException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// The runtime calls this when the exception is deserialized, for example after it crosses
        /// from another AppDomain. It only forwards to the base so the message and inner exception
        /// come back intact, and a subclass that adds fields would have to restore them here too.
        /// </summary>
        protected OxAppDomainMessageException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }


    [Serializable]
    public class CallBackMethodException : OxAppDomainException
    {
        public CallBackMethodException()
        {
        }

        public CallBackMethodException(string message)
            : base(message)
        {
        }

        public CallBackMethodException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected CallBackMethodException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }


    [Serializable]
    public class CallMethodUnauthorizedException : OxAppDomainException
    {
        public CallMethodUnauthorizedException()
        {
        }

        public CallMethodUnauthorizedException(string message)
            : base(message)
        {
        }

        public CallMethodUnauthorizedException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected CallMethodUnauthorizedException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }


    [Serializable]
    public class DomainAppIsBusyException : OxAppDomainException
    {
        public DomainAppIsBusyException()
        {
        }

        public DomainAppIsBusyException(string message)
            : base(message)
        {
        }

        public DomainAppIsBusyException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected DomainAppIsBusyException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
    }


}
