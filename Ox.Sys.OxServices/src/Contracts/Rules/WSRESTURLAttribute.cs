using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    /// <summary>
    /// Provide access to URL for REST Protocol
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class WSRESTURLAttribute : AbstractWSProtocolTypeAttribute
    {
        private readonly string url;
        public string Url { get { return url; } }

        /// <summary>
        /// Constructor apply to <see cref="IOxProxyWSUrl"/> for REST.
        /// </summary>
        /// <param name="typeofProvider">see TypeofProvider</param>
        /// <param name="rootUrl">see RootUrl</param>
        /// <param name="url">see Url</param>
        public WSRESTURLAttribute(Type typeofProvider, string rootUrl, string url)
            : base(typeofProvider, rootUrl)
        {
            // The base constructor runs before these checks; rootUrl itself is never checked here,
            // only url.
            if (typeofProvider == null)
                throw new ITCArgNullException("typeofProvider");
            if (STRUtils.IsNullOrEmpty(url))
                throw new ITCArgumentException("url not defined");
            this.url = url;
        }

        /// <summary>
        /// Constructor apply to <see cref="IOxProxySRProvider"/> for REST.
        /// </summary>
        /// <param name="rootUrl">see RootUrl</param>
        /// <param name="url">see Url</param>
        public WSRESTURLAttribute(string rootUrl, string url)
            : base(rootUrl)
        {
            // The field is set before the check, but a throw discards the instance, so the order
            // has no effect.
            this.url = url;
            if (STRUtils.IsNullOrEmpty(url))
                throw new ITCArgumentException("url not defined");
        }
        public override OxProtocolType ProtocoleType { get { return OxProtocolType.REST; } }
    }
}
