/*
 * Runs the SQL Server driver against a live server process. SqlServerStandIn, shared by the
 * class's tests through IClassFixture, starts SqlServer.exe under mono on a free port with its
 * data in a fresh temp folder, and removes both on Dispose. Each test instance fills the port and
 * a new database name into the configured connection string, opens an ITCManagerDriver and creates
 * the Stock table, so tests never see each other's rows. The tests cover mapped insert, select,
 * update and delete, a rollback, the engine's maintenance calls, and how a bad statement is
 * reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.RegisterClasse;
using Xunit;

namespace Ox.Tests.SQLServerDriver
{
    /// <summary>Row of the test table; its identity comes back in the insert batch.</summary>
    [MapInfosOR("Stock", ScopeIdentity = true)]
    public class StockItem
    {
        /// <summary>
        /// AutoPK on the IDENTITY column, together with ScopeIdentity on the class, has the insert
        /// fetch the new key and store it back into id.
        /// </summary>
        [FieldMapping("ID", true, AutoPK = true)]
        private int id;

        [FieldMapping("Name")]
        private string name;

        [FieldMapping("Qty")]
        private int qty;

        public int Id { get { return id; } set { id = value; } }
        public string Name { get { return name; } set { name = value; } }
        public int Qty { get { return qty; } set { qty = value; } }
    }

    /// <summary>
    /// The SQL Server stand-in (bin/SqlServer.exe), started on a free 127.0.0.1 port with its
    /// data in a temp folder, and stopped after the tests of the class, or with the tests' domain
    /// or process when these end first.
    /// </summary>
    public sealed class SqlServerStandIn : IDisposable
    {
        public readonly int Port;
        /// <summary>
        /// A new Guid per instance keeps parallel or leftover runs from sharing a data folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests011_" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public SqlServerStandIn()
        {
            // Binding port 0 lets the system pick a free port; the listener is then stopped so the
            // server can bind that port itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port + " \"" + folder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // What it tells of its sessions' faults is read and dropped.
            process.ErrorDataReceived += (sender, e) => { };
            // Reading stderr asynchronously keeps its pipe from filling and stalling the server.
            process.BeginErrorReadLine();
            // It says so once it listens.
            process.StandardOutput.ReadLine();
            // From here on the server is listening; these handlers kill it if the domain or the
            // process ends before Dispose runs.
            AppDomain.CurrentDomain.DomainUnload += Stop;
            AppDomain.CurrentDomain.ProcessExit += Stop;
        }

        private void Stop(object sender, EventArgs e)
        {
            if (!process.HasExited)
                process.Kill();
        }

        /// <summary>
        /// Unhooks first so Stop does not run again later, and closes pooled connections before the
        /// server goes away. It then waits up to five seconds for the exit, so the data files are
        /// released before the folder is deleted with its contents.
        /// </summary>
        public void Dispose()
        {
            AppDomain.CurrentDomain.DomainUnload -= Stop;
            AppDomain.CurrentDomain.ProcessExit -= Stop;
            SqlConnection.ClearAllPools();
            Stop(this, EventArgs.Empty);
            process.WaitForExit(5000);
            process.Dispose();
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Driver IxdeNia.Sys.Drivers.SQLServer through ITCManagerDriver on the SQL Server stand-in, reached through the
    /// "SQLServerTest" entry of the "Connexions" section; each test has its own database.
    /// </summary>
    public sealed class SQLServerDriverTests : IClassFixture<SqlServerStandIn>, IDisposable
    {
        private const string CreateTable = "CREATE TABLE [Stock] (\r\n\t[ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n\t[Name] [nvarchar](50) NULL,\r\n\t[Qty] [int] NULL)";

        private readonly ITCManagerDriver manager;

        /// <summary>
        /// xUnit passes the one fixture instance to every test of the class, while each test gets
        /// its own database name from a new Guid.
        /// </summary>
        public SQLServerDriverTests(SqlServerStandIn server)
        {
            // Loaded as the program loads its driver plug-ins; the class registry registers it.
            AppDomain.CurrentDomain.Load("IxdeNia.Sys.Drivers.SQLServer");
            IITCConnexionRefDriver conn = ((IITCConfigurationConnexions)ControlerRegisterClass.ConfigManager.GetApplicationSection("Connexions")).Connexions.GetElementByKey("SQLServerTest");
            string connectionString = conn.ConnectionString.Replace("#PORT#", server.Port.ToString()).Replace("#DATABASE#", "DataPlug" + Guid.NewGuid().ToString("N"));
            manager = new ITCManagerDriver(conn.NameDriver, connectionString, TransactionIsolation.ti_ReadCommitted);
            manager.Open();
            // The table is created at once, so every test starts with an empty Stock table whose
            // identity begins at 1.
            ITCManagerDriver.ExecuteNonQuery(manager, new ITCSQLCommande(CreateTable, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
        }

        public void Dispose()
        {
            manager.Dispose();
        }

        /// <summary>
        /// Inserts through the mapping and returns the key; the assertion ties the value that
        /// Insert returns to the Id written back into the item.
        /// </summary>
        private int Insert(string name, int qty)
        {
            StockItem item = new StockItem { Name = name, Qty = qty };
            using (ITCOMQuery<StockItem> query = new ITCOMQuery<StockItem>(true))
            {
                object id = query.Insert(item, manager);
                Assert.Equal(item.Id, Convert.ToInt32(id));
            }
            return item.Id;
        }

        /// <summary>Names read by the mapping's own select, limited to topN rows.</summary>
        private List<string> SelectNames(IITCCritere critere, int topN)
        {
            ITCMapClasse map = MapClassUtils.MapClasse(typeof(StockItem));
            List<string> names = new List<string>();
            using (ITCSelectRequete select = ITCMapClasse.Build_SelectListe(map, manager))
            {
                select.IsTop = true;
                select.TopN = topN;
                // The parameters are named first; the where text takes their names.
                select.AddParametres(critere.Get_DBParametres(map, manager));
                select.UserWhere = critere.Where();
                using (IDataReader reader = ITCManagerDriver.ExecuteReader(manager, select))
                {
                    while (reader.Read())
                    {
                        names.Add((string)reader["Name"]);
                    }
                }
            }
            return names;
        }

        [Fact]
        public void InsertSelectUpdateDeleteThroughTheMapping()
        {
            int first = Insert("Chair", 5);
            int second = Insert("Table", 12);
            Insert("Lamp", 0);
            Insert("Desk", 7);
            // Consecutive inserts get consecutive identity values: the first row is 1, so the
            // second is 2.
            Assert.Equal(first + 1, second);

            // Chair (5), Table (12) and Desk (7) have a Qty above 0 and Lamp does not. A top of 2
            // keeps Chair and Table, so the test relies on rows coming back in insert order.
            Assert.Equal(new[] { "Chair", "Table" }, SelectNames(new ITCGreaterThanExpression(typeof(StockItem), "Qty", 0), 2));

            using (ITCOMQuery<StockItem> query = new ITCOMQuery<StockItem>(true))
            {
                StockItem chair = new StockItem { Id = first };
                // Select fills the item from the row with its key and returns the row count.
                Assert.Equal(1, query.Select(chair, manager));
                Assert.Equal("Chair", chair.Name);

                chair.Qty = 0;
                Assert.Equal(1, query.Update(chair, manager));
                Assert.Equal(1, query.Delete(new StockItem { Id = second }, manager));
            }

            // Chair now has a Qty of 0 and Table is deleted, so of the four rows only Desk still
            // matches, even with a top of 5.
            Assert.Equal(new[] { "Desk" }, SelectNames(new ITCGreaterThanExpression(typeof(StockItem), "Qty", 0), 5));
        }

        [Fact]
        public void RolledBackInsertLeavesNoRow()
        {
            // The manager is closed before the transaction starts and reopened after the rollback
            // for the check. A bound of -1 matches every row, including Qty 0.
            manager.Close();
            manager.StartTransaction();
            Insert("Chair", 5);
            manager.Transaction_RollBack();

            manager.Open();
            Assert.Empty(SelectNames(new ITCGreaterThanExpression(typeof(StockItem), "Qty", -1), 5));
        }

        [Fact]
        public void EngineVerifiesShrinksRepairsAndBacksUp()
        {
            Insert("Chair", 5);
            // The engine works on the closed manager's database. The backup file gets a unique
            // name in the temp folder and is deleted even when an assertion fails.
            manager.Close();
            string backup = Path.Combine(Path.GetTempPath(), "OxTests011_" + Guid.NewGuid().ToString("N") + ".bak");
            try
            {
                using (IDataBaseEngine engine = manager.Driver.NewDataBaseEngine())
                {
                    engine.Manager = manager;
                    Assert.True(engine.Verify());
                    engine.Shrink();
                    engine.Repair();
                    Assert.True(engine.Backup(backup));
                }
                Assert.True(new FileInfo(backup).Length > 0);
            }
            finally
            {
                File.Delete(backup);
            }
            manager.Open();
        }

        [Fact]
        public void BadStatementIsReportedWithItsNumberAndClosesTheManager()
        {
            // A statement on a table that does not exist surfaces as SqlClient's own SqlException,
            // unwrapped, carrying the server's error number.
            SqlException error = Assert.Throws<SqlException>(() => ITCManagerDriver.ExecuteNonQuery(manager, new ITCSQLCommande("UPDATE NoSuchTable SET Qty = 1", CommandType.Text, ITCTypeRequete.ExecuteNonQuery)));
            Assert.Equal(208, error.Number);
            Assert.True(manager.IsError);
            Assert.False(manager.IsOpen);
        }
    }
}
