/*
 * Runs the ZalteRix database driver end to end on a SQL Server Compact file, created in a new
 * temporary folder for each test. The constructor loads the driver assembly and reads the
 * "ZalteRixTest" connection. It then creates the database file, opens one shared manager and
 * creates the Products table. Dispose releases the manager and deletes the folder. CeProduct
 * carries the field mapping used by the generic object queries: Insert adds rows through that
 * mapping, and SelectNames reads names that match a criterion, highest quantity first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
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
using ZalteRix;

namespace Ox.Tests.ZalteRix
{
    /// <summary>Row of the test table, mapped as the program maps its tables.</summary>
    [MapInfosOR("Products")]
    public class CeProduct
    {
        /// <summary>
        /// The mapping sits on the private fields, not the properties; true marks ID as the primary
        /// key, and AutoPK leaves its value to the database.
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
    /// Driver ZalteRix on the SQL Server Compact stand-in: a database file in a temp folder, reached
    /// through the "ZalteRixTest" entry of the "Connexions" section.
    /// </summary>
    public sealed class ZalteRixDriverTests : IDisposable
    {
        /// <summary>
        /// IDENTITY(1,1) starts keys at 1 and adds 1 per row; the CRUD test relies on this when it
        /// expects the second key to be the first plus one.
        /// </summary>
        private const string CreateTable = "CREATE TABLE Products (\r\n\tID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,\r\n\tName [nvarchar] (50) NULL,\r\n\tQty int NULL)";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests030_" + Guid.NewGuid().ToString("N"));
        private readonly string connectionString;
        private readonly ITCManagerDriver manager;

        public ZalteRixDriverTests()
        {
            // The program loads its driver assemblies as plug-ins; the class registry then
            // registers the driver under its name.
            AppDomain.CurrentDomain.Load("ZalteRix");
            Directory.CreateDirectory(folder);
            IITCConnexionRefDriver conn = ((IITCConfigurationConnexions)ControlerRegisterClass.ConfigManager.GetApplicationSection("Connexions")).Connexions.GetElementByKey("ZalteRixTest");
            // Replacing the #ATTACHDBFILENAME# placeholder points the connection at DataPlug.sdf
            // inside this test's own folder.
            connectionString = conn.ConnectionString.Replace("#ATTACHDBFILENAME#", Path.Combine(folder, "DataPlug.sdf"));
            using (SqlCeEngine engine = new SqlCeEngine { LocalConnectionString = connectionString })
            {
                // The file must exist before the manager opens it; the using block disposes the
                // engine before the manager connects.
                engine.CreateDatabase();
            }
            manager = new ITCManagerDriver(conn.NameDriver, connectionString, TransactionIsolation.ti_ReadCommitted);
            manager.Open();
            ITCManagerDriver.ExecuteNonQuery(manager, new ITCSQLCommande(CreateTable, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
        }

        public void Dispose()
        {
            // The manager goes first, so its connection lets go of the database file before the
            // folder is deleted.
            manager.Dispose();
            Directory.Delete(folder, true);
        }

        private int Insert(string name, int qty)
        {
            CeProduct product = new CeProduct { Name = name, Qty = qty };
            using (ITCOMQuery<CeProduct> query = new ITCOMQuery<CeProduct>(true))
            {
                object id = query.Insert(product, manager);
                // Comparing the returned key with product.Id checks that the value the database
                // assigned was written back into the object.
                Assert.Equal(product.Id, Convert.ToInt32(id));
            }
            return product.Id;
        }

        private List<string> SelectNames(IITCCritere critere)
        {
            ITCSQLCommande select = new ITCSQLCommande("SELECT Name FROM Products", CommandType.Text, ITCTypeRequete.tr_Select)
            {
                Predicate = critere,
                OrderBy = "Qty",
                OrderbyType = TypeOrderBy.DESC
            };
            // The command needs the parameters that the criterion's values produce from
            // CeProduct's mapping, such as the 0 in Qty > 0.
            select.AddParametres(critere.Get_DBParametres(MapClassUtils.MapClasse(typeof(CeProduct)), manager));
            List<string> names = new List<string>();
            using (IDataReader reader = ITCManagerDriver.ExecuteReader(manager, select))
            {
                while (reader.Read())
                {
                    names.Add(reader.GetString(0));
                }
            }
            return names;
        }

        [Fact]
        public void DriverIsFoundByItsNameAndClonesKeepItsClass()
        {
            // A manager built from the driver name must get a ZalteRixDriver through the class
            // registry; a clone of a manager built from an instance must keep that class.
            Assert.IsType<ZalteRixDriver>(manager.Driver);
            using (ITCManagerDriver direct = new ITCManagerDriver(new ZalteRixDriver(), connectionString, TransactionIsolation.ti_ReadCommitted))
            using (ITCManagerDriver clone = (ITCManagerDriver)direct.Clone())
            {
                Assert.IsType<ZalteRixDriver>(clone.Driver);
                Assert.True(clone.Driver.DataBaseEngineIsAvailable);
            }
        }

        [Fact]
        public void InsertSelectUpdateDeleteThroughTheMapping()
        {
            int first = Insert("Chair", 5);
            int second = Insert("Table", 12);
            Insert("Lamp", 0);
            // On a fresh table, keys follow insert order: Chair 1, Table 2, Lamp 3.
            Assert.Equal(first + 1, second);

            // Qty > 0 leaves out Lamp, whose quantity is 0, and the descending order puts Table
            // (12) before Chair (5).
            Assert.Equal(new[] { "Table", "Chair" }, SelectNames(new ITCGreaterThanExpression(typeof(CeProduct), "Qty", 0)));

            using (ITCOMQuery<CeProduct> query = new ITCOMQuery<CeProduct>(true))
            {
                CeProduct chair = new CeProduct { Id = first };
                // Select fills the object from the row whose key is set on it, and returns 1 for
                // the one row found.
                Assert.Equal(1, query.Select(chair, manager));
                Assert.Equal("Chair", chair.Name);

                chair.Qty = 20;
                Assert.Equal(1, query.Update(chair, manager));
                Assert.Equal(1, query.Delete(new CeProduct { Id = second }, manager));
            }

            // Table was deleted and Lamp still has 0, so only Chair, now at 20, remains above 0.
            Assert.Equal(new[] { "Chair" }, SelectNames(new ITCGreaterThanExpression(typeof(CeProduct), "Qty", 0)));
        }

        [Fact]
        public void InsertRefusedByTheDatabaseIsReported()
        {
            ITCManagerDriver.ExecuteNonQuery(manager, new ITCSQLCommande("CREATE UNIQUE INDEX IX_Name ON Products (Name)", CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
            Insert("Chair", 5);

            using (ITCOMQuery<CeProduct> query = new ITCOMQuery<CeProduct>(true))
            {
                // The unique index makes a second "Chair" a duplicate; the database's
                // SqlCeException reaches the caller as that exact type.
                Assert.Throws<SqlCeException>(() => query.Insert(new CeProduct { Name = "Chair", Qty = 2 }, manager));
            }
        }

        [Fact]
        public void RolledBackInsertLeavesNoRow()
        {
            manager.Close();
            manager.StartTransaction();
            Insert("Chair", 5);
            manager.Transaction_RollBack();

            manager.Open();
            // Qty > -1 matches every row, including those at 0, so an empty result means the
            // rolled-back row is not in the table at all.
            Assert.Empty(SelectNames(new ITCGreaterThanExpression(typeof(CeProduct), "Qty", -1)));
        }

        [Fact]
        public void EngineVerifiesShrinksRepairsAndBacksUp()
        {
            Insert("Chair", 5);
            manager.Close();
            string backup = Path.Combine(folder, "Backup.sdf");

            using (IDataBaseEngine engine = manager.Driver.NewDataBaseEngine())
            {
                // The engine comes from the driver and works on the database this manager points
                // to, so Manager is set before any other call.
                engine.Manager = manager;
                Assert.True(engine.Verify());
                engine.Shrink();
                engine.Repair();
                Assert.True(engine.Backup(backup));
            }

            // The backup is opened as an ordinary file through the "SQLServerCeDriver" driver; its
            // one Products row shows that the copy holds the row inserted before.
            using (ITCManagerDriver copy = new ITCManagerDriver("SQLServerCeDriver", "Data Source=" + backup, TransactionIsolation.ti_ReadCommitted))
            {
                copy.Open();
                Assert.Equal(1, Convert.ToInt32(ITCManagerDriver.ExecuteScalar(copy, new ITCSQLCommande("SELECT COUNT(*) FROM Products"))));
                copy.Close();
            }
            manager.Open();
        }

        [Fact]
        public void BadStatementIsReportedAndClosesTheManager()
        {
            Assert.Throws<SqlCeException>(() => ITCManagerDriver.ExecuteNonQuery(manager, new ITCSQLCommande("UPDATE NoSuchTable SET Qty = 1", CommandType.Text, ITCTypeRequete.ExecuteNonQuery)));
            // Besides throwing, the manager keeps the exception in Error, sets IsError and ends up
            // closed.
            Assert.True(manager.IsError);
            Assert.IsType<SqlCeException>(manager.Error);
            Assert.False(manager.IsOpen);
        }
    }
}
