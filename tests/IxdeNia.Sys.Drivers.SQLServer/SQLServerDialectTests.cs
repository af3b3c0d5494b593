using IxdeNia.Sys.Drivers.SQLServer;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Xunit;

namespace Ox.Tests.SQLServerDriver
{
    /// <summary>Row mapped with its identity read back in the insert batch.</summary>
    [MapInfosOR("Products", ScopeIdentity = true)]
    public class SqlProduct
    {
        [FieldMapping("ID", true, AutoPK = true)]
        private int id;

        [FieldMapping("Name")]
        private string name;
    }

    /// <summary>
    /// Driver IxdeNia.Sys.Drivers.SQLServer, found by its registered name, shapes the SQL builder's text for SQL Server (no
    /// server is reached: the commands are only built).
    /// </summary>
    public class SQLServerDialectTests
    {
        [Fact]
        public void SelectsReadWithoutLockAndInsertsReturnTheirIdentity()
        {
            // Loaded as the program loads its driver plug-ins; the class registry registers it.
            System.AppDomain.CurrentDomain.Load("IxdeNia.Sys.Drivers.SQLServer");
            using (ITCManagerDriver manager = new ITCManagerDriver("SQLServerDriver", "Data Source=127.0.0.1;Initial Catalog=DataPlug;User ID=sa;Password=x", TransactionIsolation.ti_ReadUncommitted))
            {
                Assert.IsType<ITCSQLServerDriver>(manager.Driver);
                ITCMapClasse map = MapClassUtils.MapClasse(typeof(SqlProduct));
                using (var select = ITCMapClasse.Build_SelectListe(map, manager))
                {
                    Assert.Contains("WITH(NOLOCK)", select.CommandText);
                }
                using (var insert = ITCMapClasse.Build_InsertCommande(map, manager))
                {
                    Assert.Contains("SELECT CAST(scope_identity() AS int)", insert.CommandText);
                }
            }
        }
    }
}
