/*
 * Types shared by the data tests: a SqlClient-based driver registered by name for ITCManagerDriver
 * to find, its dialect, and TestProduct, a mapped class whose mapping the SQL builder tests read.
 */
using System.Data;
using System.Data.SqlClient;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.GenericDrivers;
using IxdeNia.Sys.ITCData.GenericDrivers.RegisterDriver;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace Ox.Tests.ITCData
{
    /// <summary>Dialect of the tests' driver: parameters are written "@Name".</summary>
    public sealed class TestDialecte : ITCAbstractDBDialecte
    {
        /// <summary>
        /// The base constructor receives the parameter prefix, which makes parameter names start
        /// with @.
        /// </summary>
        public TestDialecte() : base("@") { }
        /// <summary>
        /// These are the capabilities the query builders ask of the dialect: TOP N is always
        /// allowed, there are no multi-request batches, no scope-identity request and no NOLOCK
        /// hint, and the last auto-increment is 0.
        /// </summary>
        public override bool SupportedTopN(ITCTypeRequete requeteType) { return true; }
        public override bool SupportedMultiReq { get { return false; } }
        public override IITCScopIdentityRequete SQLScopeidentity(IITCMapChamp mapchamp) { return null; }
        public override int GetLastAutoInc(ITCManagerDriver managerDriver) { return 0; }
        public override bool IncludeWithNoLock(ITCTypeRequete requeteType) { return false; }
    }

    /// <summary>A driver as a driver part declares it, registered by name, on ADO.NET's SqlClient.</summary>
    [RegisterDriver("OxTests.SqlClient")]
    public sealed class TestSqlClientDriver : ITCDriver
    {
        public TestSqlClientDriver()
        {
            // The driver is defined by the ADO.NET types it creates for adapters, commands,
            // connections, parameters, transactions and readers, plus its dialect.
            InitialisationDriver(typeof(SqlDataAdapter), typeof(SqlCommand), typeof(SqlConnection), typeof(SqlParameter),
                typeof(SqlTransaction), typeof(SqlDataReader), typeof(TestDialecte));
        }
    }

    /// <summary>A mapped class as the CRUD parts declare them.</summary>
    [MapInfosOR("Products")]
    [OrderByMapping("ByName", Fields = "Name", OrderByType = TypeOrderBy.DESC)]
    public class TestProduct
    {
        [FieldMapping("ID", true)]
        public int Id;

        [FieldMapping("Name")]
        public string Name;

        [FieldMapping("Price")]
        public decimal Price;
    }
}
