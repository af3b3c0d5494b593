/*
 * Exception types raised by ITCProxyFlagsService when a flag cannot be resolved to a service. The
 * four specific types derive from ProxyFlagsServiceException, which derives from ITCException, so
 * one catch of that base type covers every failure of the proxy. Each type offers the usual three
 * constructors plus the protected serialization constructor that goes with [Serializable].
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys.Config.SOA
{
    /// <summary>
    /// Raised by GetFlagService when the flag name is null or empty, before any lookup happens.
    /// </summary>
    [Serializable]
    public class ProxyFlagServiceNomFlagNonRenseigneException : ProxyFlagsServiceException
    {
        public ProxyFlagServiceNomFlagNonRenseigneException() { }
        public ProxyFlagServiceNomFlagNonRenseigneException(string message) : base(message) { }
        public ProxyFlagServiceNomFlagNonRenseigneException(string message, Exception inner) : base(message, inner) { }
        protected ProxyFlagServiceNomFlagNonRenseigneException(
	SerializationInfo info,
	StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Raised when a flag, or the assembly name it is looked up under, has no matching
    /// configuration entry.
    /// </summary>
    [Serializable]
    public class ProxyFlagServiceInconuException : ProxyFlagsServiceException
    {
        public ProxyFlagServiceInconuException() { }
        public ProxyFlagServiceInconuException(string message) : base(message) { }
        public ProxyFlagServiceInconuException(string message, Exception inner) : base(message, inner) { }
        protected ProxyFlagServiceInconuException(
	SerializationInfo info,
	StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Raised when a TypeFlagService value matches none of the four handled levels.
    /// </summary>
    [Serializable]
    public class ProxyFlagsServiceTypeFlagInconuException : ProxyFlagsServiceException
    {
        public ProxyFlagsServiceTypeFlagInconuException() { }
        public ProxyFlagsServiceTypeFlagInconuException(string message) : base(message) { }
        public ProxyFlagsServiceTypeFlagInconuException(string message, Exception inner) : base(message, inner) { }
        protected ProxyFlagsServiceTypeFlagInconuException(
	SerializationInfo info,
	StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Raised by every proxy lookup when the FlagsService section could not be loaded.
    /// </summary>
    [Serializable]
    public class ProxyFlagsServiceInvalideContextException : ProxyFlagsServiceException
    {
        public ProxyFlagsServiceInvalideContextException() { }
        public ProxyFlagsServiceInvalideContextException(string message) : base(message) { }
        public ProxyFlagsServiceInvalideContextException(string message, Exception inner) : base(message, inner) { }
        protected ProxyFlagsServiceInvalideContextException(
	SerializationInfo info,
	StreamingContext context) : base(info, context) { }
    }
    /// <summary>
    /// Base of the other four types; it is also thrown directly to wrap any exception from
    /// ITCProviderFactoryServices.Service as its inner exception.
    /// </summary>
    [Serializable]
    public class ProxyFlagsServiceException : Sys.ITCException
    {
        public ProxyFlagsServiceException() { }
        public ProxyFlagsServiceException(string message) : base(message) { }
        public ProxyFlagsServiceException(string message, Exception inner) : base(message, inner) { }
        protected ProxyFlagsServiceException(
	SerializationInfo info,
	StreamingContext context) : base(info, context) { }
    }
}
