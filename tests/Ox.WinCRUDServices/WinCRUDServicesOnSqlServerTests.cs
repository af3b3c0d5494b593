using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Ox.Sys.OxServices.Data;
using Ox.Tests.OxServicesData;
using Ox.Tests.SQLServerDriver;
using Xunit;

namespace Ox.Tests.WinCRUDServices
{
    /// <summary>
    /// The local database on the SQL Server stand-in, in a domain of its own: the provider of the
    /// local database picks its "DataPlug*" connection once per domain, from the data file it finds
    /// (there MiroVanPlugSQLServer2019.MDF, so "DataPlugSQLServer2019", through driver IxdeNia.Sys.Drivers.SQLServer). The
    /// domain's config file is the tests' own with the stand-in's port in place.
    /// </summary>
    public sealed class SqlServerDataPlug : IDisposable
    {
        private readonly SqlServerStandIn server = new SqlServerStandIn();
        private readonly string configFile = Path.Combine(Path.GetTempPath(), "OxTests026_" + Guid.NewGuid().ToString("N") + ".config");
        public readonly WinCRUDServicesRunner Runner;

        public SqlServerDataPlug()
        {
            AppDomainSetup setup = AppDomain.CurrentDomain.SetupInformation;
            File.WriteAllText(configFile, File.ReadAllText(setup.ConfigurationFile).Replace("#PORT#", server.Port.ToString()));
            setup.ConfigurationFile = configFile;
            AppDomain domain = AppDomain.CreateDomain("DataPlugSQLServer", null, setup);
            Runner = (WinCRUDServicesRunner)domain.CreateInstanceAndUnwrap(typeof(WinCRUDServicesRunner).Assembly.FullName, typeof(WinCRUDServicesRunner).FullName);
        }

        /// <summary>The domain is left to end with the tests' own: Mono may fail on types once a domain is unloaded.</summary>
        public void Dispose()
        {
            server.Dispose();
            File.Delete(configFile);
        }
    }

    /// <summary>In the stand-in's domain: the SQL Server data file in the database folder, and the tests of WinCRUDServicesTests.</summary>
    public sealed class WinCRUDServicesRunner : MarshalByRefObject
    {
        public WinCRUDServicesRunner()
        {
            // The start TestAssemblyInit makes in the tests' own domain; it has not run in this one.
            Ox.Tests.Sys.SysTestContext.Init();
            AppDomain.CurrentDomain.Load("IxdeNia.Sys.Drivers.SQLServer");
            DataPlugTestContext.InitConfig();
            File.WriteAllBytes(DataPlugTestContext.DataDir + DataHelper.cst_DataPlugFileSQLServer2019, new byte[0]);
        }

        /// <summary>Runs one test of WinCRUDServicesTests: null when it passes, else its failure.</summary>
        public string Run(string test)
        {
            try
            {
                typeof(WinCRUDServicesTests).GetMethod(test).Invoke(new WinCRUDServicesTests(), null);
                return null;
            }
            catch (Exception e)
            {
                return (e is TargetInvocationException ? e.InnerException : e).ToString();
            }
        }
    }

    /// <summary>The jobs of WinCRUDServicesTests again, on the SQL Server stand-in.</summary>
    public sealed class WinCRUDServicesOnSqlServerTests : IClassFixture<SqlServerDataPlug>
    {
        public static IEnumerable<object[]> Tests = typeof(WinCRUDServicesTests).GetMethods()
            .Where(m => m.IsDefined(typeof(FactAttribute), false))
            .Select(m => new object[] { m.Name });

        private readonly SqlServerDataPlug dataPlug;

        public WinCRUDServicesOnSqlServerTests(SqlServerDataPlug dataPlug)
        {
            this.dataPlug = dataPlug;
        }

        [Theory]
        [MemberData(nameof(Tests))]
        public void JobRunsOnTheSqlServerStandIn(string test)
        {
            string failure = dataPlug.Runner.Run(test);
            Assert.True(failure == null, failure);
        }
    }
}
