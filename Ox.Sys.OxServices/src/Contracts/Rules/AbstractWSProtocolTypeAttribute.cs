/*
 * Base of the REST and SOAP URL attributes, storing a root URL and an optional provider type that
 * must pass the IOxProxySRProvider contract check. Each subclass fixes the protocol through
 * ProtocoleType, and IsSR is true exactly when a provider type was given.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    public abstract class AbstractWSProtocolTypeAttribute : ITCBaseAttribute
    {
        private readonly string rootUrl;
        private Type typeofProvider;
        public abstract OxProtocolType ProtocoleType { get; }

        public static Type ProtocolSRProviderContract { get { return _ProtocolSRProviderContract; } }

        #region TypeofProvider
        public Type TypeofProvider
        {
            get
            {
                return typeofProvider;
            }
            protected set
            {
                // A non-null type is rejected when ClassUtils.CheckInterface returns false for it,
                // so the result of that call decides which provider types are accepted; null is
                // always allowed.
                if (value != null && !ClassUtils.CheckInterface(value, _ProtocolSRProviderContract, false))
                    throw new ITCInvalidCastException(value.FullName + " not implemented " + _ProtocolSRProviderContract.FullName);
                typeofProvider = value;
            }
        }
        /// <summary>
        /// The field is declared after the setter that reads it, but static initializers run before
        /// any instance is built, so the check never sees a null contract.
        /// </summary>
        private static readonly Type _ProtocolSRProviderContract = typeof(IOxProxySRProvider);

        public bool IsSR { get { return typeofProvider != null; } }
        #endregion

        public string RootUrl { get { return rootUrl; } }

        /// <summary>
        /// Goes through the validating setter, so an unaccepted type throws before the root URL is
        /// stored.
        /// </summary>
        protected AbstractWSProtocolTypeAttribute(Type typeofProvider, string rootUrl)
            : base()
        {
            TypeofProvider = typeofProvider;
            this.rootUrl = rootUrl;
        }

        /// <summary>
        /// Leaves the provider null, so IsSR is false.
        /// </summary>
        protected AbstractWSProtocolTypeAttribute(string rootUrl)
            : base()
        {
            this.rootUrl = rootUrl;
        }
    }
}
