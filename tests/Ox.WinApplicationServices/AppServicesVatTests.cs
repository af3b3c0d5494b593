using System;
using System.Diagnostics;
using System.Net;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.ProxyApplicationServices;
using Ox.WinApplicationServices.Helper;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>The shop stand-in (started by Ox.ProxyApplicationServices's ShopStandIn), which also answers the EU VAT check.</summary>
    public sealed class VatService : IDisposable
    {
        public readonly int Port;
        private readonly Process process;

        public VatService()
        {
            process = ShopStandIn.Start(null, out Port);
        }

        /// <summary>The stand-in's own call: from now on the VAT check finds that number valid.</summary>
        public void AddValidVat(string countryAndNumber)
        {
            using (var client = new WebClient())
                client.UploadString("http://127.0.0.1:" + Port + "/test/addValidVat", countryAndNumber);
        }

        public void Dispose()
        {
            ShopStandIn.Stop(process);
        }
    }

    /// <summary>
    /// The VAT number of a downloaded order checked through Ox.WinApplicationServices's checkVat client, whose address
    /// comes from its checkVatService setting, as InnerOrderHelper checks it.
    /// </summary>
    public sealed class AppServicesVatTests : IClassFixture<VatService>
    {
        private readonly VatService vies;

        public AppServicesVatTests(VatService vies)
        {
            this.vies = vies;
            PointServiceAt(vies.Port);
        }

        private static void PointServiceAt(int port)
        {
            Ox.WinApplicationServices.Properties.Settings.Default["Ox_WinApplicationServices_eu_europa_ec_checkVatService"] =
                "http://127.0.0.1:" + port + "/taxation_customs/vies/services/checkVatService";
        }

        [Fact]
        public void ValidNumberIsAcceptedWithItsCountryPrefixTakenOff()
        {
            vies.AddValidVat("FR12345678901");
            IResult result = InnerOrderHelper.CheckVATNumber(4321, "FR", "FR12345678901");
            Assert.True(result.IsOk, result.ErrorDetails);
        }

        [Fact]
        public void InvalidNumberGivesAWarningNamingTheOrderAndTheNumber()
        {
            IResult result = InnerOrderHelper.CheckVATNumber(4322, "FR", "FR00000000000");
            Assert.True(result.IsWarning);
            Assert.Contains("4322", result.ErrorDetails);
            Assert.Contains("FR00000000000", result.ErrorDetails);
        }

        /// <summary>Under Mono, the first SOAP client installs System.Web's configuration system.</summary>
        [Fact]
        public void ApplicationSectionsStillReadAfterACheck()
        {
            InnerOrderHelper.CheckVATNumber(4324, "FR", "FR00000000000");
            Assert.NotNull(ConfigurationUtils.CurrentConfigManager.GetApplicationSection("Connexions"));
        }

        [Fact]
        public void UnreachableServiceDoesNotHoldTheOrderBack()
        {
            PointServiceAt(ShopStandIn.FreePort());
            IResult result = InnerOrderHelper.CheckVATNumber(4323, "FR", "FR00000000000");
            Assert.True(result.IsOk, result.ErrorDetails);
        }
    }
}
