/*
 * Integration tests for the CRUD services layer, run against real SQL Server Compact database
 * files. MiroVanListTests gives each test a new database file in a temp folder, then creates and
 * seeds an AccountRows table through one open ITCManagerDriver. It checks that MiroVanList's named
 * update puts the caller's account into the row pattern before writing. SessionHelperTests drive
 * SessionHelper's start, abort and end calls on the program's local database and read back what
 * was kept. NotifyIntegrityErrorTests read the mail from the fixture's SMTP sink. The connection
 * string reaches AccountRow through a static field, so it must be set before any AccountRow is
 * queried.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Text;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Network.EMail;
using IxdeNia.Sys.RegisterClasse;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.CRUDServices.Services;
using Ox.Sys.ModelException;
using Ox.Sys.Network;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxDiagnostics;
using Ox.Tests.Network;
using Xunit;

namespace Ox.Tests.CRUDServices
{
    /// <summary>Connection of the test rows: the SQL Server Compact file of the running test.</summary>
    public sealed class CeRowsConnexion : IITCProviderConfConnexionStringAndRefDriver
    {
        /// <summary>
        /// Static, so every AccountRow mapping reads whichever value was set last; the
        /// MiroVanListTests constructor sets it before the list is built.
        /// </summary>
        internal static string CurrentConnectionString;
        public string NameDriver { get { return "SQLServerCeDriver"; } }
        public string ConnectionString { get { return CurrentConnectionString; } }
        public void Initialisation(object context, Type type) { }
    }

    public interface IAccountRow : IValnetiaData
    {
        int Qty { get; set; }
    }

    /// <summary>An account-owned record, mapped as the program maps its ValnetiaData.</summary>
    [MapInfosOR("AccountRows")]
    [ProviderConfigurationQuery(typeof(CeRowsConnexion))]
    [SQLUpdateCommandQueryListe("SetQty", new[] { "Qty" }, "AccountsId")]
    public class AccountRow : IAccountRow
    {
        // The primary key is marked auto, so inserts leave its value to the IDENTITY column that
        // the test table declares.
        [FieldMapping("ID", true, AutoPK = true)]
        private int id;

        // SegmentedKey marks the column that the update test expects MiroVanList to take from the
        // caller's identity rather than from the pattern.
        [FieldMapping("AccountsId", SegmentedKey = true)]
        private int accountsId;

        [FieldMapping("Qty")]
        private int qty;

        public int Id { get { return id; } set { id = value; } }
        // ValnetiaId and Id read and write the same field, so both name the row's primary key.
        public int ValnetiaId { get { return id; } set { id = value; } }
        public int AccountsId { get { return accountsId; } set { accountsId = value; } }
        public int Qty { get { return qty; } set { qty = value; } }
        public void Dispose() { }
    }

    /// <summary>
    /// A fixed identity: only the account id comes from the constructor, and every other member
    /// returns a constant.
    /// </summary>
    public sealed class TestIdentity : AbstractWSIdentity
    {
        private int accountId;
        public TestIdentity(int accountId) { this.accountId = accountId; }
        public override string SiteName { get { return "test"; } }
        public override string Token { get { return "token"; } }
        public override int InstanceID { get; set; }
        public override AuthenticationStatusCode Status { get { return default(AuthenticationStatusCode); } }
        /// <summary>
        /// The protected setter writes the same field that the constructor set, so AccountId always
        /// reflects the latest write.
        /// </summary>
        public override int AccountId { get { return accountId; } protected set { accountId = value; } }
        public override int LangId { get { return 1; } }
        public override string IsoLang { get { return "fr"; } }
        public override string CountryISOCode { get { return "FR"; } }
        public override string Email { get { return "user@example.com"; } }
        public override bool IsAdmin { get { return false; } }
        public override int CurrencyCode { get { return 978; } }
        public override bool IsOpenEntreprise { get { return false; } }
        public override string SecurityKey { get { return "key"; } }
    }

    /// <summary>
    /// The CRUD lists on the SQL Server Compact stand-in (driver ZalteRix): a database file in a temp
    /// folder, reached through the "ZalteRixTest" entry of the "Connexions" section.
    /// </summary>
    public sealed class MiroVanListTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, and the Guid gives each instance its own
        /// folder, so no two tests share a database file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests024_" + Guid.NewGuid().ToString("N"));
        private readonly ITCManagerDriver manager;

        public MiroVanListTests()
        {
            Ox.Tests.Sys.SysTestContext.Init();
            // Loads the ZalteRix assembly by name before the driver manager is created from the
            // configured driver name.
            AppDomain.CurrentDomain.Load("ZalteRix");
            Directory.CreateDirectory(folder);
            IITCConnexionRefDriver conn = ((IITCConfigurationConnexions)ControlerRegisterClass.ConfigManager.GetApplicationSection("Connexions")).Connexions.GetElementByKey("ZalteRixTest");
            // The configured string holds a #ATTACHDBFILENAME# placeholder. Replacing it points
            // both the engine below and the mapped rows at DataPlug.sdf in this test's folder.
            CeRowsConnexion.CurrentConnectionString = conn.ConnectionString.Replace("#ATTACHDBFILENAME#", Path.Combine(folder, "DataPlug.sdf"));
            using (SqlCeEngine engine = new SqlCeEngine { LocalConnectionString = CeRowsConnexion.CurrentConnectionString })
            {
                // CreateDatabase needs the file not to exist yet, and the new folder makes sure of
                // that.
                engine.CreateDatabase();
            }
            // One manager stays open for the test's lifetime; both Execute and Rows use it.
            manager = new ITCManagerDriver(conn.NameDriver, CeRowsConnexion.CurrentConnectionString, TransactionIsolation.ti_ReadCommitted);
            manager.Open();
            // ID is an IDENTITY column, so the seed rows get IDs 1, 2 and 3 in insert order.
            Execute("CREATE TABLE AccountRows (ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NULL, Qty int NULL)");
            // Two rows of account 7 and one of account 99, so an update limited to account 7
            // touches exactly two rows.
            Execute("INSERT INTO AccountRows (AccountsId, Qty) VALUES (7, 1)");
            Execute("INSERT INTO AccountRows (AccountsId, Qty) VALUES (7, 2)");
            Execute("INSERT INTO AccountRows (AccountsId, Qty) VALUES (99, 3)");
        }

        public void Dispose()
        {
            // The manager is disposed before the folder is deleted, so the open connection no
            // longer holds the .sdf file.
            manager.Dispose();
            Directory.Delete(folder, true);
        }

        private void Execute(string sql)
        {
            ITCManagerDriver.ExecuteNonQuery(manager, new ITCSQLCommande(sql, CommandType.Text, ITCTypeRequete.ExecuteNonQuery));
        }

        private List<string> Rows()
        {
            var rows = new List<string>();
            // Ordered by ID so the list follows insert order; each entry reads "AccountsId:Qty",
            // for example "7:1" for the first seed row.
            using (IDataReader reader = ITCManagerDriver.ExecuteReader(manager, new ITCSQLCommande("SELECT AccountsId, Qty FROM AccountRows ORDER BY ID", CommandType.Text, ITCTypeRequete.tr_Select)))
            {
                while (reader.Read())
                    rows.Add(reader.GetInt32(0) + ":" + reader.GetInt32(1));
            }
            return rows;
        }

        [Fact]
        public void UpdateListStampsTheCallersAccountSoOtherAccountsStayUntouched()
        {
            using (TestIdentity identity = new TestIdentity(7))
            using (MiroVanList<AccountRow, IAccountRow> list = new MiroVanList<AccountRow, IAccountRow>(identity))
            {
                // The caller names another account: the list replaces it with its own.
                AccountRow pattern = new AccountRow { AccountsId = 99, Qty = 5 };
                // SetQty is the command that SQLUpdateCommandQueryListe declares on AccountRow: it
                // sets Qty with AccountsId as the key. The call returns the number of rows
                // affected, which is 2 for account 7.
                Assert.Equal(2, list.UpdateList("SetQty", pattern));
                // The pattern object itself is changed: its 99 was replaced by the identity's 7.
                Assert.Equal(7, pattern.AccountsId);
            }
            // Both account-7 rows now hold 5, and the account-99 row keeps its 3.
            Assert.Equal(new[] { "7:5", "7:5", "99:3" }, Rows());
        }
    }

    /// <summary>
    /// SQL sessions on the program's local database (the stand-in file of tests/Ox.Sys.OxServices.Data): one a
    /// signed-in identity, rolled back on abort and committed on end.
    /// </summary>
    public sealed class SessionHelperTests
    {
        /// <summary>
        /// Wraps an identity so that BaseService.GetQuerySession can find the session started for
        /// it.
        /// </summary>
        private sealed class Caller : IAgregatIdentity
        {
            public IWSIdentity Identity { get; set; }
        }

        private static void SetMarker(IWSIdentity identity, string value)
        {
            // ContextSession is the driver of the session that StartSession opened for this
            // identity, so the UPDATE runs inside that session's transaction.
            ITCManagerDriver session = BaseService.GetQuerySession(new Caller { Identity = identity }).ContextSession;
            ITCSQLCommande cmd = new ITCSQLCommande("UPDATE Marker SET Value = @Value WHERE ID = 1", CommandType.Text, ITCTypeRequete.ExecuteNonQuery);
            cmd.AddParametre(session.NewDataParameter("Value", value));
            ITCManagerDriver.ExecuteNonQuery(session, cmd);
        }

        [Fact]
        public void EachIdentityHasItsOwnSessionRolledBackOnAbortAndCommittedOnEnd()
        {
            Ox.Tests.OxServicesData.DataPlugTestContext.InitDataBase();
            // Snapshot taken before any session writes, used to prove that the abort left nothing
            // behind.
            List<string> before = Ox.Tests.OxServicesData.DataPlugTestContext.Select("SELECT Value FROM Marker");
            using (TestIdentity first = new TestIdentity(7))
            using (TestIdentity second = new TestIdentity(8))
            {
                SessionHelper.StartSession(first);
                SetMarker(first, "aborted");
                SessionHelper.AbortSession(first);
                // AbortSession rolled the UPDATE back, so the table matches the snapshot.
                Assert.Equal(before, Ox.Tests.OxServicesData.DataPlugTestContext.Select("SELECT Value FROM Marker"));

                SessionHelper.StartSession(second);
                // A second identity gets a separate session object, not the first identity's.
                Assert.NotSame(BaseService.GetQuerySession(new Caller { Identity = first }), BaseService.GetQuerySession(new Caller { Identity = second }));
                SetMarker(second, "ended");
                SessionHelper.EndSession(second);
                // EndSession committed, so the single Marker row now reads the value written
                // through the second session.
                Assert.Equal(new[] { "ended" }, Ox.Tests.OxServicesData.DataPlugTestContext.Select("SELECT Value FROM Marker"));
            }
        }
        [Fact]
        public void WriteFailingInTheSessionIsTheSessionsErrorWithItsMessage()
        {
            Ox.Tests.OxServicesData.DataPlugTestContext.InitDataBase();
            using (TestIdentity identity = new TestIdentity(9))
            {
                SessionHelper.StartSession(identity);
                ITCManagerDriver session = BaseService.GetQuerySession(new Caller { Identity = identity }).ContextSession;
                // The Marker row with ID 1 already exists (SetMarker updates it), so inserting ID
                // 1 again breaks the key and throws.
                Assert.ThrowsAny<Exception>(() => ITCManagerDriver.ExecuteNonQuery(session, new ITCSQLCommande("INSERT INTO Marker (ID, Value) VALUES (1, 'twice')", CommandType.Text, ITCTypeRequete.ExecuteNonQuery)));
                // The failure is recorded on the identity's session: IsError is set, and Result
                // carries the database message containing "constraint".
                Assert.True(SessionHelper.IsError(identity));
                Assert.Contains("constraint", SessionHelper.Result(identity).ErrorDetails);
                // The session is still ended after the error.
                SessionHelper.EndSession(identity);
            }
        }
    }

    /// <summary>The "OxEnvironmentInfos" section of a production server (the CRUD services mail only there).</summary>
    public sealed class TestEnvironmentInfos : ConfigurationSection, IOxEnvironmentInfos
    {
        /// <summary>
        /// Read from the section's attribute; when the attribute is absent it defaults to false.
        /// </summary>
        [ConfigurationProperty("IsProd", DefaultValue = false)]
        public bool IsProd { get { return (bool)this["IsProd"]; } }
        public int MachineId { get { return 1; } }
        public string MachineName { get { return System.Environment.MachineName; } }
        public string EnvironmentName { get { return Environment.ToString(); } }
        public OxEnvironmentServer Environment { get { return OxEnvironmentServer.Local; } }
        public string CompilationMode { get { return "Release"; } }
        public bool OxDebugMode { get { return false; } }
        public bool DebugMode { get { return false; } }
        public bool OxTracingMode { get { return false; } }
        public bool TracingMode { get { return false; } }
    }

    /// <summary>Integrity errors of account-owned records: mailed, or raised when mail is off.</summary>
    public sealed class NotifyIntegrityErrorTests : IClassFixture<MailFixture>
    {
        /// <summary>
        /// Taken from the MailFixture that xUnit shares across every test of this class.
        /// </summary>
        private readonly SmtpSink sink;

        public NotifyIntegrityErrorTests(MailFixture fixture)
        {
            sink = fixture.Sink;
        }

        [Fact]
        public void ErrorIsMailedWithTheRecordAndRaisedWhenMailIsOff()
        {
            AccountRow row = new AccountRow { Id = 12, AccountsId = 7 };

            // The mail body names the table from MapInfosOR, the row's AccountsId and its Id,
            // followed by the message.
            NotifyIntegrtyErrorHelper.NotityDataError(row, "Qty out of range");
            // Next returns the mail the sink captured; NotNull proves that a mail was sent.
            SmtpSink.Mail mail = sink.Next();
            Assert.NotNull(mail);
            string body = mail.Data;
            Assert.Contains("Table Name: AccountRows", body);
            Assert.Contains("AccountId: 7", body);
            Assert.Contains("Valnetia ID: 12", body);
            Assert.Contains("Qty out of range", body);

            // With mail turned off, the same call raises OxCRUDServiceException whose message
            // carries the same details.
            EMailHelper.Enabled = false;
            try
            {
                OxCRUDServiceException error = Assert.Throws<OxCRUDServiceException>(() => NotifyIntegrtyErrorHelper.NotityDataError(row, "Qty out of range"));
                Assert.Contains("AccountId: 7", error.Message);
            }
            finally
            {
                // Enabled is static and read by other tests, so the finally block puts it back
                // even when the assertion fails.
                EMailHelper.Enabled = true;
            }
        }
    }
}
