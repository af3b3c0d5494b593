/*
 * Runs the connector against a company database built fresh for each test. The constructor creates
 * an empty file in a unique temp folder, attaches it through the connection string, creates and
 * fills the tables in Company, and points ASD100_COMPANY at the same file. Connector() opens the
 * connector on that connection. Scalar reads or changes the database directly, so a test can check
 * what the connector wrote or break the schema before a read. Dispose unsets the variable,
 * releases pooled connections and removes the folder.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Ox.ExtendSageConnector.Helper;
using Ox.SageConnector;
using Ox.SageConnector.SCConverter;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.SQLServerDriver;
using Ox.WinApplicationServices.WinEntity;
using OxConnectorEntity;
using Xunit;

namespace Ox.Tests.SageConnector
{
    /// <summary>
    /// The Sage connector on a company database kept by the SQL Server stand-in in a file of the
    /// test's own (AttachDbFilename), which the ASD100Lib stand-in opens through ASD100_COMPANY.
    /// </summary>
    public sealed class SageConnectorTests : IClassFixture<SqlServerStandIn>, IDisposable
    {
        /// <summary>
        /// Every test starts from these tables and rows. There are two customers, one contact on
        /// the first customer, and a country whose name maps to an ISO code. There are also
        /// document headers of DO_Type 6 in two DO_Souche series plus one of DO_Type 1, which the
        /// piece-number and total tests rely on.
        /// </summary>
        private const string Company = @"
CREATE TABLE F_COMPTET (CT_NUM nvarchar(17) PRIMARY KEY, CT_CONTACT nvarchar(35), CT_EMAIL nvarchar(69), CT_INTITULE nvarchar(35),
  CT_TELECOPIE nvarchar(21), CT_TELEPHONE nvarchar(21), CT_VILLE nvarchar(35), CT_ADRESSE nvarchar(35), CT_COMPLEMENT nvarchar(35),
  CT_CODEPOSTAL nvarchar(9), CT_IDENTIFIANT nvarchar(25), CT_CODEREGION nvarchar(25), CT_SIRET nvarchar(15), CT_PAYS nvarchar(35), N_CATTARIF int);
CREATE TABLE F_LIVRAISON (CT_NUM nvarchar(17), LI_TELEPHONE nvarchar(21), LI_CONTACT nvarchar(35), LI_ADRESSE nvarchar(35), LI_COMPLEMENT nvarchar(35),
  LI_VILLE nvarchar(35), LI_INTITULE nvarchar(35), LI_CODEPOSTAL nvarchar(9), LI_CODEREGION nvarchar(25), LI_PAYS nvarchar(35));
CREATE TABLE F_PAYS (PA_INTITULE nvarchar(35), PA_CodeISO2 nvarchar(2));
CREATE TABLE P_CATTARIF (CBINDICE int, CT_INTITULE nvarchar(35));
CREATE TABLE F_CONTACTT (CT_NUM nvarchar(17), CT_NOM nvarchar(35), CT_PRENOM nvarchar(35), CT_TELEPHONE nvarchar(21), CT_TELPORTABLE nvarchar(21),
  CT_TELECOPIE nvarchar(21), CT_EMAIL nvarchar(69));
CREATE TABLE F_DOCENTETE (DO_Type smallint, DO_Souche smallint, DO_Piece nvarchar(13), DO_TotalTTC float);
INSERT INTO F_PAYS VALUES ('France', 'FR');
INSERT INTO F_COMPTET (CT_NUM, CT_CONTACT, CT_EMAIL, CT_INTITULE, CT_PAYS) VALUES ('CDUPONT', 'Dupont', 'dupont@example.com', 'Dupont SA', 'France');
INSERT INTO F_COMPTET (CT_NUM, CT_CONTACT, CT_EMAIL, CT_INTITULE, CT_PAYS) VALUES ('CMARTIN', 'Martin', 'martin@example.com', 'Martin SARL', 'France');
INSERT INTO F_CONTACTT (CT_NUM, CT_NOM, CT_PRENOM, CT_EMAIL) VALUES ('CDUPONT', 'Durand', 'Anne', 'anne@example.com');
INSERT INTO F_DOCENTETE VALUES (6, 0, 'FA00009', 120.5);
INSERT INTO F_DOCENTETE VALUES (6, 0, 'FA00012', 60);
INSERT INTO F_DOCENTETE VALUES (6, 1, 'FB00100', 10);
INSERT INTO F_DOCENTETE VALUES (1, 0, 'BC00500', 10)";

        /// <summary>
        /// A new Guid is drawn for each instance, and xUnit makes one instance per test, so tests
        /// do not share a database file.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "OxSage" + Guid.NewGuid().ToString("N"));
        private readonly string file;
        private readonly string connectionString;

        public SageConnectorTests(SqlServerStandIn server)
        {
            Directory.CreateDirectory(dir);
            file = Path.Combine(dir, "COMPANY.db");
            // The file starts empty; the server attaches it through AttachDbFilename, and the
            // Company script then creates its tables.
            File.WriteAllBytes(file, new byte[0]);
            connectionString = "Data Source=127.0.0.1," + server.Port + ";AttachDbFilename=" + file + ";User ID=sa;Password=x";
            using (SqlConnection cnn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(Company, cnn))
            {
                cnn.Open();
                cmd.ExecuteNonQuery();
            }
            // Set only after the tables exist, so anything that opens the company through this
            // variable sees the full schema.
            Environment.SetEnvironmentVariable("ASD100_COMPANY", file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("ASD100_COMPANY", null);
            // Pooled connections keep the attached file in use; clearing them first lets the
            // folder be deleted.
            SqlConnection.ClearAllPools();
            // A folder that is still locked is left behind rather than failing the test.
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        private ISageConnector Connector()
        {
            // Wraps the test's connection string in the provider connection the helper takes; each
            // test disposes the connector it gets.
            return SageConnectorHelper.GetConnector(Ox.Sys.OxServices.Data.DataHelper.NewProviderConnection(
                Ox.Sys.OxServices.Data.DataHelper.NewOxSqlConnection(connectionString)));
        }

        /// <summary>
        /// Uses its own connection, separate from any connector, and returns the first column of
        /// the first row, or null when there are no rows.
        /// </summary>
        private object Scalar(string sql)
        {
            using (SqlConnection cnn = new SqlConnection(connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, cnn))
            {
                cnn.Open();
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void CustomersAndContactsAreReadAndCountedAsUsers()
        {
            using (ISageConnector connector = Connector())
            {
                ISchemaEntity schema = connector.GetSchemaEntity<DataPlugUserEntity>();
                DataTableEntity users = connector.GetDataTableEntity(schema);

                Assert.False(connector.IsError, connector.Result == null ? "" : connector.Result.ToString());
                // The users are the two customers followed by the one contact, in that order, so
                // the count is 2 + 1 = 3.
                Assert.Equal(3, users.Rows.Count);
                Assert.Equal(new[] { "dupont@example.com", "martin@example.com", "anne@example.com" },
                    new[] { users.Rows[0]["EMAIL"], users.Rows[1]["EMAIL"], users.Rows[2]["EMAIL"] });
                // The customer's CT_PAYS value is turned into its ISO code through F_PAYS.
                Assert.Equal("FR", users.Rows[0]["BILLINGCOUNTRYISOCODE"]);
                Assert.Equal(3, connector.Count(schema));
            }
        }

        [Fact]
        public void AFailedReadIsKeptAndRefusesFurtherReadsUntilCleared()
        {
            // Without F_CONTACTT, reading users fails at the contact part.
            Scalar("DROP TABLE F_CONTACTT");
            using (ISageConnector connector = Connector())
            {
                ISchemaEntity schema = connector.GetSchemaEntity<DataPlugUserEntity>();

                // A failed read returns null and keeps the error on the connector; until
                // ClearError runs, any further read throws instead of running.
                Assert.Null(connector.GetDataTableEntity(schema));
                Assert.True(connector.IsError);
                Assert.Throws<OxTechnicalException>(() => connector.GetDataTableEntity(schema));

                connector.ClearError();
                // After clearing, Count still counts the 2 customers but sets the error again,
                // because the contacts table is still missing.
                Assert.Equal(2, connector.Count(schema));
                Assert.True(connector.IsError);
            }
        }

        [Fact]
        public void StatementsWriteAndAReadOnlyConnectorRefusesThem()
        {
            using (ISageConnector connector = Connector())
            {
                // Data holds the number of rows changed, and only the CMARTIN customer matches.
                Assert.Equal(1, connector.ExecuteNonQuery("UPDATE F_COMPTET SET CT_VILLE = 'Lyon' WHERE CT_NUM = 'CMARTIN'").Data);
                Assert.Equal("Lyon", Scalar("SELECT CT_VILLE FROM F_COMPTET WHERE CT_NUM = 'CMARTIN'"));
                // A statement on a missing table comes back as an error result instead of
                // throwing.
                IDataResult<int> failed = connector.ExecuteNonQuery("UPDATE F_NOTHING SET X = 1");
                Assert.True(failed.IsError);
            }
            // Built from the plain connection string, the read-only connector throws for any
            // write, including a request for a new piece number.
            using (ISageConnector readOnly = SageConnectorHelper.GetConnectorReadOnly(connectionString))
            {
                Assert.True(readOnly.IsReadOnly);
                Assert.Throws<OxTechnicalException>(() => readOnly.ExecuteNonQuery("DELETE FROM F_COMPTET"));
                Assert.Throws<OxTechnicalException>(() => readOnly.DocNouvPiece(6, 0));
            }
        }

        [Fact]
        public void ATableIsReadThroughTheDatabaseSchemaWithItsFilter()
        {
            using (ISageConnector connector = Connector())
            {
                Assert.Contains(connector.Tables, t => t.TableName == "F_COMPTET");
                Assert.Contains(connector.GetColumns("F_COMPTET"), c => c.FieldName == "CT_EMAIL");

                // ExecuteReq reads one table through an expression filter; the equality on CT_NUM
                // leaves only the CMARTIN row, which Assert.Single checks.
                IDataResult<System.Data.DataTable> customers = connector.ExecuteReq("F_COMPTET",
                    new IxdeNia.Sys.ITCData.Data.Expression.Builder.ITCEqualExpressionBuilder("F_COMPTET", "CT_NUM", "CMARTIN"));

                Assert.False(customers.IsError, customers.ErrorDetails);
                Assert.Equal("martin@example.com", Assert.Single(customers.Data.Rows.Cast<System.Data.DataRow>())["CT_EMAIL"]);
            }
        }

        [Fact]
        public void TheNextPieceNumberFollowsTheHighestOfItsTypeAndSeries()
        {
            using (ISageConnector connector = Connector())
            {
                // The next number takes the highest piece with the same DO_Type and DO_Souche and
                // adds one, keeping its prefix and width. So FA00012 becomes FA00013 and FB00100
                // becomes FB00101, and series 1 has no effect on series 0.
                Assert.Equal("FA00013", connector.DocNouvPiece(6, 0).Data);
                Assert.Equal("FB00101", connector.DocNouvPiece(6, 1).Data);
                // With no piece of DO_Type 7, numbering starts at "1".
                Assert.Equal("1", connector.DocNouvPiece(7, 0).Data);

                // Pointing ASD100_COMPANY at a file that does not exist makes the lookup fail, and
                // the failure comes back as an error with null Data.
                Environment.SetEnvironmentVariable("ASD100_COMPANY", Path.Combine(dir, "none.db"));
                IDataResult<string> noCompany = connector.DocNouvPiece(6, 0);
                Assert.True(noCompany.IsError);
                Assert.Null(noCompany.Data);
            }
        }

        [Fact]
        public void ThePieceTotalIsReadAndAnUnknownPieceIsAnError()
        {
            using (ISageConnector connector = Connector())
            {
                Assert.Equal(120.5, connector.DocTotalTTC(6, "FA00009").Data);
                // BC00500 exists only with DO_Type 1, so a lookup under type 6, which matches type
                // and piece together, finds nothing and returns an error.
                Assert.True(connector.DocTotalTTC(6, "BC00500").IsError);
            }
        }

        [Fact]
        public void SettingsAreSavedAndLoadedAndAnotherTypeIsRefused()
        {
            FactorySageConnector factory = new FactorySageConnector();
            ISageSettingConnector setting = (ISageSettingConnector)factory.NewSetting();
            setting.IsSavUserNamePswd = true;

            // SaveSetting produces bytes that LoadSetting turns back into a setting with the same
            // flag.
            ISettingConnector loaded = factory.LoadSetting(setting.SaveSetting());

            Assert.True(((ISageSettingConnector)loaded).IsSavUserNamePswd);
            Assert.False(factory.SettingIsValid(loaded).IsError);
            // Bytes of any other serialized type are refused with
            // FactorySageConnectorInvalidTypeOfSettingException, and its message names the type it
            // found.
            byte[] other = (byte[])IxdeNia.Sys.Utils.SerializationUtils.SaveObjectBinnary(new System.Collections.ArrayList());
            FactorySageConnectorInvalidTypeOfSettingException e =
                Assert.Throws<FactorySageConnectorInvalidTypeOfSettingException>(() => factory.LoadSetting(other));
            Assert.Contains("System.Collections.ArrayList", e.Message);
        }

        [Fact]
        public void ConvertersClampOrDropValuesOutOfRange()
        {
            // ByteConverter clamps to the range 0 to 255, so 300 gives 255 and -5 gives 0.
            Assert.Equal((byte)255, FieldSageConverterHelper.ByteConverter(null, 300).Data);
            Assert.Equal((byte)0, FieldSageConverterHelper.ByteConverter(null, -5).Data);
            // The 1900 date gives null rather than a DateTime, while a string that parses becomes
            // a DateTime.
            Assert.Null(FieldSageConverterHelper.DateTimeConverter(null, new DateTime(1900, 1, 1)).Data);
            Assert.Equal(new DateTime(2020, 5, 1), FieldSageConverterHelper.DateTimeConverter(null, "2020-05-01").Data);
            // BooleanConverter turns 1 into true, but 2 gives null rather than true.
            Assert.Equal(true, FieldSageConverterHelper.BooleanConverter(null, 1).Data);
            Assert.Null(FieldSageConverterHelper.BooleanConverter(null, 2).Data);
            // RTFConverter drops the control words and the font table and leaves only the text,
            // which is trimmed here of surrounding whitespace.
            Assert.Equal("plain", FieldSageConverterHelper.RTFConverter(null, @"{\rtf1\ansi\deff0 {\fonttbl {\f0 Arial;}}\f0 plain\par}").Data.ToString().Trim());
        }
    }
}
