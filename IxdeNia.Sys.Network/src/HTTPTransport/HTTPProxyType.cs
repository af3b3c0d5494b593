using System;


#region class ProxyType
namespace IxdeNia.Sys.Network.HTTPTransport
{
    /// <summary>
    /// Type de proxy.
    /// </summary>
    public enum HTTPProxyType
    { 
        /// <summary>
        /// None is value 0, so an unset field means no proxy.
        /// </summary>
        None,
        ProxyUser,
        ProxyIE,
        /// <summary>
        /// Proxy given by HTTPTransportUtils.SetProxy (same as ProxyUser).
        /// </summary>
        SpecificProxy = ProxyUser,
        /// <summary>
        /// Proxy of the system settings (same as ProxyIE).
        /// </summary>
        IEPoxy = ProxyIE,
    }
}
#endregion
