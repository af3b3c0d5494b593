using System.Linq;
using Xunit;

namespace Ox.Tests.SageMurano
{
    /// <summary>
    /// Export des commandes on an ERP and a shop of their own: an order billed to no street is written
    /// to the ERP's import tables (MergeAddressInTwoLines threw NullReference on it before), and so is
    /// an order of no payment processor (its payment type read the missing code before); Terminer
    /// closes the wizard's window (it stayed drawn before, taking the main window's clicks).
    /// </summary>
    public sealed class ExportOrdersTests : IClassFixture<MuranoShop>
    {
        private readonly MuranoSession session;

        public ExportOrdersTests(MuranoShop shop)
        {
            session = shop.Session;
        }

        [Fact]
        public void AnOrderBilledToNoStreetIsWrittenToTheErpsImportTables()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, IdCliente, IndicadorIva) VALUES (1, '4300002', '7F9619FF-8B86-D011-B42D-00C04FC964FF', 'G')");
            session.Order("es", 2902, "sincalle@example.com", "4300002", "MUR-1", "");

            string[] results = session.ExportOrders("es");

            Assert.True(session.ErpRows("SELECT CodigoCliente FROM TmpIME_CabeceraDocumento WHERE SuPedidoWeb = '2902'").Count == 1, string.Join(" | ", results));
        }

        [Fact]
        public void AnOrderOfNoPaymentProcessorIsWrittenToTheErpsImportTables()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, IdCliente, IndicadorIva) VALUES (1, '4300003', '8F9619FF-8B86-D011-B42D-00C04FC964FF', 'G')");
            session.Order("es", 2903, "sinpago@example.com", "4300003", "MUR-1", processor: 0);

            string[] results = session.ExportOrders("es");

            Assert.True(session.ErpRows("SELECT CodigoCliente FROM TmpIME_CabeceraDocumento WHERE SuPedidoWeb = '2903'").Count == 1, string.Join(" | ", results));
        }

        /// <summary>
        /// An order exported no longer counts in the main window's "Commandes à mettre en ligne" (as
        /// the window counts them, the orders of no ExportID): it stayed counted before, only its
        /// ExportDate set.
        /// </summary>
        [Fact]
        public void AnExportedOrderNoLongerCountsAsAnOrderToPutOnline()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, IdCliente, IndicadorIva) VALUES (1, '4300004', '9F9619FF-8B86-D011-B42D-00C04FC964FF', 'G')");
            session.Order("es", 2904, "contado@example.com", "4300004", "MUR-1");
            Assert.Equal(1, session.CountedToPutOnline(2904));

            string[] results = session.ExportOrders("es");

            Assert.True(session.CountedToPutOnline(2904) == 0, string.Join(" | ", results));
        }

        /// <summary>
        /// A buyer unknown to the ERP gets a new customer code, not the stored next code when a
        /// customer of the ERP already has it (that customer's code was given to the buyer before).
        /// </summary>
        [Fact]
        public void ABuyerUnknownToTheErpGetsACodeNoCustomerHas()
        {
            session.Erp("INSERT INTO Clientes (CodigoEmpresa, CodigoCliente, IdCliente, IndicadorIva) VALUES (1, '4300010', 'AF9619FF-8B86-D011-B42D-00C04FC964FF', 'G')",
                "INSERT INTO lsysIni (sysUsuario, sysGrupo, sysFicheroIni, sysSeccion, sysItem, sysContenidoIni) VALUES (0, 1, 'Cuestionario', 'GES', 'longCliPro', '7')");
            session.Order("es", 2905, "nuevo@example.com", "", "MUR-1");
            session.Local("UPDATE SageMuranoExportOrdersSettings SET CustomerAccountNumberPrefix = '430', CustomerNextID = '4300010' WHERE AccountsId = @A");

            string[] results = session.ExportOrders("es");

            Assert.Equal(new object[] { "4300011" }, session.ErpRows("SELECT CodigoCliente FROM TmpIME_CabeceraDocumento WHERE SuPedidoWeb = '2905'").SingleOrDefault() ?? results);
        }

        [Fact]
        public void TerminerClosesTheExportWizardsWindow()
        {
            string summary;
            Assert.Empty(session.WindowsLeftByTheExportWizard(out summary));
        }

        [Fact]
        public void TheExportWizardsFinishPageSaysWhatWasExported()
        {
            string summary;
            session.WindowsLeftByTheExportWizard(out summary);

            // "Aucune commande exportée" or the orders exported (empty before: the helper sums up a scheduled run only).
            Assert.Contains("export", summary);
        }
    }
}
