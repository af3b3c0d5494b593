/*
 * Checks that an ITCManagerDriver built from a named entry of the Connexions section finds the
 * driver registered under the entry's driver name, here TestSqlClientDriver. The manager and
 * driver must create the SqlClient parameter, connection and dialect objects and keep the driver
 * class when cloned. An unknown driver name fails at construction with ITCManagerDriverException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using Xunit;

namespace Ox.Tests.ITCData
{
    /// <summary>
    /// A connection named in the "Connexions" section opens a manager on the driver registered
    /// under the name it gives ([RegisterDriver]).
    /// </summary>
    public class DriverTests
    {
        public DriverTests() { Ox.Tests.Sys.SysTestContext.Init(); }

        [Fact]
        public void ConnexionsSection_NamesTheDriverThatTheManagerFindsInTheRegistry()
        {
            var conf = (IITCConfigurationConnexions)ConfigurationUtils.CurrentConfigManager.GetApplicationSection("Connexions");
            IITCConnexionRefDriver connexion = conf.Connexions.GetElementByKey("OxTestsSqlClient");

            using (var manager = new ITCManagerDriver(connexion.NameDriver, connexion.ConnectionString))
            {
                Assert.IsType<TestSqlClientDriver>(manager.Driver);
                Assert.True(manager.IsRefDriver);
                // Building the manager does not open a connection.
                Assert.False(manager.IsOpen);
                IDbDataParameter prm = manager.NewDataParameter("Name", DbType.String, "Chair");
                Assert.IsType<SqlParameter>(prm);
                // The dialect's prefix is put before the given name, so Name becomes @Name.
                Assert.Equal("@Name", prm.ParameterName);
                Assert.IsType<TestSqlClientDriver>(((ITCManagerDriver)manager.Clone()).Driver);
            }
            // Only a name registered with RegisterDriver is found; any other name fails when the
            // manager is built.
            Assert.Throws<ITCManagerDriverException>(() => new ITCManagerDriver("OxTests.NoSuchDriver", "x"));
        }

        [Fact]
        public void DriverClone_KeepsTheDriversClass()
        {
            var driver = new TestSqlClientDriver();
            var clone = (ITCDriver)driver.Clone();

            Assert.IsType<TestSqlClientDriver>(clone);
            Assert.IsType<SqlConnection>(clone.NewConnection());
            Assert.IsType<TestDialecte>(clone.NewDBDialecte());
        }
    }
}
