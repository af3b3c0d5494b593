using IxdeNia.Sys;
using System;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    /// <summary>
    /// Provide access to root URL for REST Protocol
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class WSRESTRootURLAttribute : AbstractWSProtocolTypeAttribute
    {
        /// <summary>
        /// Constructor apply to <see cref="IOxProxyWSUrl"/> for REST.
        /// </summary>
        /// <param name="typeofProvider">see TypeofProvider</param>
        /// <param name="rootUrl">see RootUrl</param>
        public WSRESTRootURLAttribute(Type typeofProvider, string rootUrl)
            : base(typeofProvider, rootUrl)
        {
            // The base constructor runs first, so the provider type check in TypeofProvider fires
            // before this null check.
            if (typeofProvider == null)
                throw new ITCArgNullException("typeofProvider");
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(rootUrl))
                throw new ITCArgumentException("rootUrl not defined");
        }
        /// <summary>
        /// Constructor apply to <see cref="IOxProxySRProvider"/> for REST.
        /// </summary>
        /// <param name="rootUrl">see RootUrl</param>
        public WSRESTRootURLAttribute(string rootUrl)
            : base(rootUrl)
        {
            // The root URL is required on both constructors.
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(rootUrl))
                throw new ITCArgumentException("rootUrl not defined");
        }
        public override OxProtocolType ProtocoleType { get { return OxProtocolType.REST; } }
    }
}
