using System;
using Xunit;

namespace Ox.Tests.SageMurano
{
    /// <summary>
    /// The connector to the ERP's SQL Server database: products read into the local database, an
    /// order written to the ERP's import tables, through Ox.SageMuranoConnector's helpers as its scheduled tasks call
    /// them.
    /// </summary>
    public sealed class SageMuranoTests : IClassFixture<MuranoShop>
    {
        private readonly MuranoSession session;

        public SageMuranoTests(MuranoShop shop)
        {
            session = shop.Session;
        }

        [Fact]
        public void ProductsOfTheErpAreImportedIntoTheLocalDatabase()
        {
            session.Erp("INSERT INTO periodos (CodigoEmpresa, Ejercicio, Periodo, FechaInicio) VALUES (1, 2020, 1, '2020-01-01')",
                "INSERT INTO AcumuladoStock (CodigoEmpresa, CodigoArticulo, Ejercicio, Periodo, CodigoAlmacen, CodigoTalla01_, CodigoColor_, UnidadSaldo) VALUES (1, 'MUR-1', 2020, 99, 'A1', '', '', 7)");
            session.SaveSettingsInTheirWindow("x");

            string[] results = session.ImportProducts("es");

            object[] product = session.Product("MUR-1");
            Assert.True(product != null, string.Join(" | ", results));
            // Its name is the ERP's description, its stock the real stock, its price 1 the standard price.
            Assert.Equal(7.0, System.Convert.ToDouble(product[1]));
            Assert.Equal("Silla", product[2]);
            Assert.Equal(12.5, System.Convert.ToDouble(product[3]));
            Assert.Null(session.Product("OTHER-1"));
        }

        [Fact]
        public void CustomersOfTheErpAreImportedIntoTheLocalDatabase()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, Email1, SiglaNacion) VALUES (1, '4300007', 'cliente@example.com', 'ES')",
                "INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, Email1, SiglaNacion) VALUES (2, '4300008', 'otra@example.com', 'ES')",
                "INSERT INTO LcClienteContactos (CodigoEmpresa, CodigoCliente, Email1, Nombre, Apellido1) VALUES (1, '4300007', 'contacto@example.com', 'Ana', 'Ruiz')");
            session.SaveSettingsInTheirWindow("x");

            string[] results = session.ImportUsers("es");

            object[] user = session.User("cliente@example.com");
            Assert.True(user != null, string.Join(" | ", results));
            // The customer's code, which the order export finds the customer by in the ERP.
            Assert.Equal("4300007", user[1]);
            Assert.Null(session.User("otra@example.com"));
            // The contact's Nombre is its given name, Apellido1 its surname.
            object[] contact = session.User("contacto@example.com");
            Assert.True(contact != null, string.Join(" | ", results));
            Assert.Equal(new object[] { "Ana", "Ruiz" }, new[] { contact[2], contact[3] });
        }

        [Fact]
        public void ACustomersShippingAddressNamedInTheErpIsImported()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, Email1, SiglaNacion, DomicilioEnvio) VALUES (1, '4300010', 'envio@example.com', 'ES', 2)",
                "INSERT INTO Domicilios (CodigoEmpresa, CodigoCliente, TipoDomicilio, NumeroDomicilio, Domicilio, Municipio, CodigoNacion) VALUES (1, '4300010', 'E', 2, 'Calle Sol 3', 'Sevilla', 108)");
            session.SaveSettingsInTheirWindow("x");

            string[] results = session.ImportUsersWithTheirShippingAddress("es");

            object[] user = session.User("envio@example.com");
            Assert.True(user != null, string.Join(" | ", results));
            Assert.Equal(new object[] { "Calle Sol 3", "Sevilla" }, new[] { user[4], user[5] });
        }

        [Fact]
        public void SettingsTypedInTheirWindowAreSaved()
        {
            object[] saved = session.SaveSettingsInTheirWindow("y");

            Assert.Equal("y", saved[0]);
            Assert.True(System.Convert.ToBoolean(saved[1]));
            Assert.Equal(1, System.Convert.ToInt32(saved[2]));

            // Reopened, the window shows the saved company, and OK keeps it.
            saved = session.SaveSettingsInTheirWindow("z", 0);
            Assert.Equal(1, System.Convert.ToInt32(saved[2]));
        }

        [Fact]
        public void TheLoginIsKeptWhenTheServerNameIsTypedAgain()
        {
            try
            {
                // The login of the settings, tested and saved (before: "logic" replaced it).
                Assert.Equal(new object[] { "sa", "w" }, session.SaveSettingsWithTheServerTypedAgain("w"));
            }
            finally
            {
                session.Local("UPDATE SageMuranoSettings SET SQLLogin = 'sa', SQLPassword = 'x' WHERE AccountsId = @A");
            }
        }

        [Fact]
        public void TheProductImportTaskImportsTheErpsProducts()
        {
            session.Erp("INSERT INTO Articulos (CodigoEmpresa, CodigoArticulo, DescripcionArticulo, GrupoIVA, GrupoTalla_, FormulaLote, PrecioVenta, PrecioVentasinIVA1, TipoArticulo) " +
                "VALUES (1, 'MUR-2', 'Mesa', 1, 0, 0, 30, 30, 'M')");
            session.SaveSettingsInTheirWindow("x");

            Assert.Equal(200, session.RunImportProductTask());
            Assert.NotNull(session.Product("MUR-2"));
        }

        [Fact]
        public void MenuCommandsOpenTheSettingsWindowAndTheWizards()
        {
            string[] forms = session.FormsOpenedBy("75FA9C17-8221-4784-A335-B245A6640894", "4E9215A7-D89B-49F6-B64E-2768A4835B8A",
                "371E6F28-227B-44ED-96E9-253891C1B18C", "C55D788D-E999-4D7D-9723-4D11FFD0AE58");

            Assert.Equal(new[] { "GeneralSettingsForm", "ImportProductWizardForm", "ImportUserWizardForm", "ExportOrdersWizard" }, forms);
        }

        [Fact]
        public void AnOrderIsWrittenToTheErpsImportTables()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, IdCliente, IndicadorIva) VALUES (1, '4300001', '6F9619FF-8B86-D011-B42D-00C04FC964FF', 'G')");
            session.Order("es", 2901, "buyer@example.com", "4300001", "MUR-1");

            string[] results = session.ExportOrders("es");

            var header = session.ErpRows("SELECT CodigoCliente, SuPedidoWeb, IdProcesoIME FROM TmpIME_CabeceraDocumento");
            Assert.True(header.Count == 1, string.Join(" | ", results));
            Assert.Equal("4300001", header[0][0]);
            Assert.Equal("2901", header[0][1].ToString());
            var line = session.ErpRows("SELECT CodigoArticulo, Unidades FROM TmpIME_LineasDocumento");
            Assert.Equal(new object[] { "MUR-1", 2.0 }, line[0]);
            Assert.Contains(session.ProcessesRun(), p => p.Contains(header[0][2].ToString()));
        }

        [Fact]
        public void TheLanguagesTabShowsTheSavedDefaultLanguage()
        {
            session.Local("UPDATE SageMuranoSettings SET ItemsES = 1, DefaultLanguageISOCode = 'es' WHERE AccountsId = @A");

            // The language's text (none before: the window closed on the tab's combo).
            Assert.Equal("Espagnol", session.DefaultLanguageShown());
        }

        [Fact]
        public void TheTasksScheduleLiesInItsGroupBesideTheirGrid()
        {
            // The schedule type, not the tasks' grid above it.
            Assert.Contains("scheduleTypeComboBox", session.ControlsAtTheTasksScheduleType());
        }

        [Fact]
        public void TheIntervalIsShownForTheIntervalSchedule()
        {
            // The scheduler repeats a task within the day only on the Interval type (hidden there
            // before, shown for Daily, which runs once a day).
            Assert.True(session.IntervalShownFor(Ox.Sys.OxServices.Scheduling.ScheduleType.INTERVAL));
        }

        [Fact]
        public void AStartTimeTypedInPassesOksCheck()
        {
            // The stored end of the day is shown, and a start typed in stays before it (before: the
            // end showed 0:00:00 and OK refused any start typed in as after the end).
            Assert.Equal(new[] { "23:59:59", null }, session.StartTimeTypedIn(TimeSpan.FromHours(1)));
        }

        [Fact]
        public void TheProcessHistoryShowsTheAccountsRuns()
        {
            session.Local("INSERT INTO SchedulerTaskHistory (TaskName, Libelle, AccountsId, StartDate, EndDate, Succeeded, StatusCode) " +
                "VALUES ('ImportProductTaskClient', 'Import des articles', @A, '2026-03-02 10:00:00', '2026-03-02 10:01:00', 1, 200)");

            Assert.Contains("Import des articles", session.HistoryShown());
        }

        [Fact]
        public void ACompanyChangedInTheSettingsIsTheOneImported()
        {
            session.Erp("INSERT INTO Empresas (CodigoEmpresa, Empresa) VALUES (3, 'Mesas SL')",
                "INSERT INTO Articulos (CodigoEmpresa, CodigoArticulo, DescripcionArticulo, GrupoIVA, GrupoTalla_, FormulaLote, PrecioVenta, PrecioVentasinIVA1, TipoArticulo) " +
                "VALUES (3, 'MUR-3', 'Armario', 1, 0, 0, 90, 90, 'M')");
            session.SaveSettingsInTheirWindow("x");
            try
            {
                Assert.Equal(3, System.Convert.ToInt32(session.SaveSettingsInTheirWindow("x", 3)[2]));

                string[] results = session.ImportProducts("es");

                Assert.True(session.Product("MUR-3") != null, string.Join(" | ", results));
            }
            finally
            {
                session.SaveSettingsInTheirWindow("x");
            }
        }

        [Fact]
        public void SaveAndRunIsReachedThroughTheArrowOfOk()
        {
            // The arrow opens the menu, the window stays (OK's save and close ran before);
            // "Guardar y ejecutar" then saves and closes.
            Assert.Equal(new[] { true, true }, session.SaveAndRunThroughOksArrow());
        }

        [Fact]
        public void AnOrderInSpanishToSpainIsALocalSale()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, IdCliente, IndicadorIva) VALUES (1, '4300004', '9F9619FF-8B86-D011-B42D-00C04FC964FF', 'G')");
            session.Order("es", 2904, "local@example.com", "4300004", "MUR-1");
            session.Local("UPDATE Orders SET Language = 'es' WHERE AccountsId = @A AND ValnetiaID = 2904");
            session.Local("UPDATE SageMuranoExportOrdersSettings SET LocalSalesVATType = 'G', EUVATIncSalesVATType = 'U', EUVATIncSalesTransactionTypeID = 4 WHERE AccountsId = @A");
            // The tax countries of the languages, as the languages tab saves them.
            session.Local("UPDATE SageMuranoSettings SET TaxESCountryISOCode = 'ES', TaxFRCountryISOCode = 'FR' WHERE AccountsId = @A");

            string[] results = session.ExportOrders("es");

            var header = session.ErpRows("SELECT IndicadorIva, CodigoTransaccion FROM TmpIME_CabeceraDocumento WHERE SuPedidoWeb = '2904'");
            Assert.True(header.Count == 1, string.Join(" | ", results));
            Assert.Equal("G", header[0][0]);
            Assert.Equal(1, System.Convert.ToInt32(header[0][1]));
        }
    }
}
