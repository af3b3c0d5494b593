using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.OxServices.Contracts
{
    public interface IOxProxySRProvider : IITCInstance, IITCIdGuid<IOxProxySRProvider>
    {
        /// <summary>
        /// The provider is chosen per protocol and server environment.
        /// </summary>
        IITCSRProvider GetSRProvider(OxProtocolType protocolType, OxEnvironmentServer environment);
    }

    public interface IOxProxyWSUrl
    {
        /// <summary>
        /// Return relative URL for specified function to protocol type. Use to localhost.
        /// </summary>
        /// <param name="protocolType">Type of protocol</param>
        /// <param name="wsMethodInfos">WebServices function infos</param>
        /// <returns>relative URL</returns>
        string GetRelativeUrl(OxProtocolType protocolType, IOxWSMethodInfos wsMethodInfos);

        /// <summary>
        /// Return absolute URL for specified function to protocol type.
        /// </summary>
        /// <param name="protocolType">Type of protocol</param>
        /// <param name="wsMethodInfos">WebServices function infos</param>
        /// <returns>Absolute URL</returns>
        string GetAbsoluteUrl(OxProtocolType protocolType, IOxWSMethodInfos wsMethodInfos);

        /// <summary>
        /// These overloads take an explicit server environment.
        /// </summary>
        string GetRelativeUrl(OxProtocolType protocolType, IOxWSMethodInfos wsMethodInfos, OxEnvironmentServer environment);
        string GetAbsoluteUrl(OxProtocolType protocolType, IOxWSMethodInfos wsMethodInfos, OxEnvironmentServer environment);
    }
}
