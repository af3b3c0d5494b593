using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    /// <summary>
    /// Provide access to root URL for SOAP Protocol
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class WSSOAPRootURLAttribute : AbstractWSProtocolTypeAttribute
    {
        /// <summary>
        /// Constructor apply to <see cref="IOxProxyWSUrl"/> for SOAP.
        /// </summary>
        /// <param name="typeofProvider">see TypeofProvider</param>
        /// <param name="rootUrl">see RootUrl</param>
        public WSSOAPRootURLAttribute(Type typeofProvider, string rootUrl)
            : base(typeofProvider, rootUrl)
        {
            // Runs after the base constructor has already stored and validated the provider type.
            if (typeofProvider == null)
                throw new ITCArgNullException("typeofProvider");
            if (STRUtils.IsNullOrEmpty(rootUrl))
                throw new ITCArgumentException("rootUrl not defined");
        }

        /// <summary>
        /// Constructor apply to <see cref="IOxProxySRProvider"/> for SOAP.
        /// </summary>
        /// <param name="rootUrl">see RootUrl</param>
        public WSSOAPRootURLAttribute(string rootUrl)
            : base(rootUrl)
        {
            // An empty root URL is rejected even when no provider is given.
            if (STRUtils.IsNullOrEmpty(rootUrl))
                throw new ITCArgumentException("rootUrl not defined");
        }
        public override OxProtocolType ProtocoleType { get { return OxProtocolType.SOAP; } }
    }
}
