/*
 * Checks that _OxStaticProxySRProvider.GetSRProvider returns the resource set for each supported
 * pairing of protocol and server environment. Pairings with no resource set throw ITCException
 * rather than returning a provider.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.ComposantModel;
using Ox.InternalConstants.Resources;
using Ox.Sys.OxServices.Contracts;
using Xunit;

namespace Ox.Tests.InternalConstants
{
    /// <summary>
    /// The web-service addresses are read from one resource set per protocol and server
    /// environment, which the proxy SR provider picks.
    /// </summary>
    public class OxProxySRProviderTests
    {
        /// <summary>
        /// Each row pairs a protocol and environment with the expected Root string. The
        /// service-name key resolves to its own name in every set, so only Root tells the sets
        /// apart.
        /// </summary>
        [Theory]
        [InlineData(OxProtocolType.SOAP, OxEnvironmentServer.Production, "https://shop.invalid/soap/")]
        [InlineData(OxProtocolType.SOAP, OxEnvironmentServer.SandBox, "https://shop.invalid/sandbox/soap/")]
        [InlineData(OxProtocolType.REST, OxEnvironmentServer.Production, "https://shop.invalid/rest/")]
        [InlineData(OxProtocolType.REST, OxEnvironmentServer.SandBox, "https://shop.invalid/sandbox/rest/")]
        public void GetSRProvider_PicksTheResourceSetOfProtocolAndEnvironment(OxProtocolType protocol, OxEnvironmentServer environment, string root)
        {
            IITCSRProvider provider = new _OxStaticProxySRProvider().GetSRProvider(protocol, environment);

            Assert.Equal(root, provider.SR.GetString("Root"));
            Assert.Equal("ProductServices", provider.SR.GetString("ProductServices"));
        }

        /// <summary>
        /// Each row has one value with no resource set: the Local or Unknown environment, or the
        /// Assembly or Undefined protocol, even when the other value is supported.
        /// </summary>
        [Theory]
        [InlineData(OxProtocolType.SOAP, OxEnvironmentServer.Local)]
        [InlineData(OxProtocolType.REST, OxEnvironmentServer.Unknown)]
        [InlineData(OxProtocolType.Assembly, OxEnvironmentServer.Production)]
        [InlineData(OxProtocolType.Undefined, OxEnvironmentServer.Production)]
        public void GetSRProvider_WithoutResourceSet_Throws(OxProtocolType protocol, OxEnvironmentServer environment)
        {
            Assert.Throws<ITCException>(() => new _OxStaticProxySRProvider().GetSRProvider(protocol, environment));
        }
    }
}
