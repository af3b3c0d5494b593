/*
 * These tests drive imports and exports through one ExcelSession, shared by every test of the
 * class through the ExcelShop fixture. Each test writes its input file or database rows through
 * the session, runs an import or export helper, then checks the result strings and the stored
 * state. Result lines read like "created 2" or "updated 1", and a line beginning with "5" is taken
 * as an error report. Since the session is shared, each test uses its own SKUs, emails and order
 * numbers so that rows made by another test do not meet its queries.
 */
using System.Linq;
using Xunit;

namespace Ox.Tests.ExcelConnector
{
    /// <summary>
    /// Products and users imported from CSV and workbook files into the local database, orders and
    /// quotations exported to a file, through Ox.ExcelConnector's helpers as the program calls them.
    /// </summary>
    public sealed class ImportExportTests : IClassFixture<ExcelShop>
    {
        /// <summary>
        /// Shared with every other test of the class through the fixture.
        /// </summary>
        private readonly ExcelSession session;

        public ImportExportTests(ExcelShop shop)
        {
            session = shop.Session;
        }

        [Fact]
        public void ProductsOfAFileAreCreatedThenUpdated()
        {
            string file = session.WriteFile("products1501.csv", "ItemSKU;Name;QtyInStock\r\nSKU-1501;Lamp%2C brass;5\r\nSKU-1502;Chair;2\r\n");
            // Saves the import format for this file. The one-argument ImportProducts below relies
            // on it, while the test that skips this step passes a format path itself.
            session.SaveFormat(file);

            string[] results = session.ImportProducts(file);
            Assert.Contains("created 2", results);
            // The escaped comma is put back by the "ReplacementConfigSection" of the configuration.
            Assert.Equal(new object[] { "Lamp, brass", 5.0 }, session.Product("SKU-1501"));

            // Same path rewritten with one changed row and SKU-1502 left out. The counts show only
            // SKU-1501 touched: one update, nothing created.
            session.WriteFile("products1501.csv", "ItemSKU;Name;QtyInStock\r\nSKU-1501;Lamp;7\r\n");
            results = session.ImportProducts(file);
            Assert.Contains("updated 1", results);
            Assert.Contains("created 0", results);
            // Index 1 is the stock, which comes back as a double, so 7 is compared as 7.0.
            Assert.Equal(7.0, session.Product("SKU-1501")[1]);
        }

        [Fact]
        public void WithoutItsFormatFileAFileIsImportedWithTheConnectorsDefaultFormat()
        {
            // Only a path, since the format file does not exist yet. The Exists check below shows
            // the import creating it.
            string schema = session.FilePath("default.SageFP");
            string file = session.WriteFile("products1503.csv", "ItemSKU;Name;QtyInStock\r\nSKU-1503;Desk;4\r\n");

            string[] results = session.ImportProducts(schema, file);

            // No line starts with "5", so falling back to the default format is not an error.
            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            Assert.True(session.Exists(schema));
            Assert.Equal(new object[] { "Desk", 4.0 }, session.Product("SKU-1503"));
        }

        [Fact]
        public void AMissingFileIsAnErrorAndImportsNothing()
        {
            // SaveFormat returns the path of the format it wrote, and the two-argument import then
            // takes that path.
            string schema = session.SaveFormat(session.WriteFile("products1506.csv", "ItemSKU;Name\r\nSKU-1506;Desk\r\n"));

            // A valid format but an absent data file gives exactly one error line and stores no
            // product.
            string[] results = session.ImportProducts(schema, session.FilePath("absent.csv"));

            Assert.Single(results);
            Assert.StartsWith("5", results[0]);
            Assert.Null(session.Product("SKU-1506"));
        }

        [Fact]
        public void ARowThatCannotBeReadIsReportedAndTheOthersAreImported()
        {
            // "many" cannot be read as a stock number, so SKU-1504's row fails while SKU-1505's
            // goes through.
            string file = session.WriteFile("products1504.csv", "ItemSKU;Name;QtyInStock\r\nSKU-1504;Shelf;many\r\nSKU-1505;Stool;1\r\n");
            session.SaveFormat(file);

            string[] results = session.ImportProducts(file);

            Assert.Contains(results, r => r.StartsWith("5"));
            // Only the readable row counts as created.
            Assert.Contains("created 1", results);
            Assert.Null(session.Product("SKU-1504"));
            Assert.NotNull(session.Product("SKU-1505"));
        }

        [Fact]
        public void UsersOfACsvFileAreCreatedThenUpdated()
        {
            string file = session.WriteFile("users1501.csv", "Email;FirstName;LastName\r\nann1501@example.com;Ann;Lee\r\n");

            // No SaveFormat here, because user import works from the file alone.
            Assert.Contains("created 1", session.ImportUsers(file));
            Assert.Equal(new object[] { "Ann", "Lee" }, session.User("ann1501@example.com"));

            session.WriteFile("users1501.csv", "Email;FirstName;LastName\r\nann1501@example.com;Anna;Lee\r\n");
            Assert.Contains("updated 1", session.ImportUsers(file));
            Assert.Equal("Anna", session.User("ann1501@example.com")[0]);
        }

        [Fact]
        public void UsersOfAWorkbookAreImported()
        {
            // A header row and one data row written as an .xlsx workbook, read by the same
            // ImportUsers call as a CSV.
            string file = session.WriteWorkbook("users1502.xlsx", new[] { "Email", "FirstName", "LastName" }, new[] { "bob1502@example.com", "Bob", "Ray" });

            string[] results = session.ImportUsers(file);

            Assert.Contains("created 1", results);
            Assert.Equal(new object[] { "Bob", "Ray" }, session.User("bob1502@example.com"));
        }

        [Fact]
        public void QuotationsNotYetExportedAreWrittenToTheFileOnce()
        {
            // The last argument is the line's variation, and null gives a line without one.
            session.Quotation(150301, "buyer1504@example.com", "SKU-1531", null);
            string file = session.FilePath("quotations1.csv");

            string[] results = session.ExportQuotations(file);

            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            Assert.Contains("SKU-1531", session.Text(file));
            // The export marks the quotation, and the next export checks that mark to leave it
            // out.
            Assert.True(session.Exported(150301));

            string again = session.FilePath("quotations2.csv");
            session.ExportQuotations(again);
            // The ?? keeps the check valid should the second export write no file at all.
            Assert.DoesNotContain("SKU-1531", session.Text(again) ?? string.Empty);
        }

        [Fact]
        public void QuotationsOfACancelledExportAreWrittenByTheNextOne()
        {
            session.Quotation(150302, "buyer1505@example.com", "SKU-1532", null);

            // A cancelled run leaves the quotation unmarked, so the next run still picks it up.
            session.ExportQuotationsCancelled(session.FilePath("quotations3.csv"));
            Assert.False(session.Exported(150302));

            string file = session.FilePath("quotations4.csv");
            session.ExportQuotations(file);
            Assert.Contains("SKU-1532", session.Text(file));
        }

        [Fact]
        public void AccountingExportLeavesForTheNextOneAQuotationRejectedOnALaterLine()
        {
            // Rows come by product: the line of A-1533 is read before the one that lacks its variation.
            session.Quotation(150303, "buyer1506@example.com", "A-1533", "Red", "SKU-1533", null);
            string file = session.FilePath("quotations5.csv");

            // The SKU-1533 line is rejected and reported, and the whole quotation is held back.
            // Even its A-1533 line, already read, stays out of the file, and the quotation stays
            // unmarked.
            string[] results = session.ExportQuotationsForAccounting(file);

            Assert.Contains(results, r => r.Contains("SKU-1533"));
            Assert.DoesNotContain("A-1533", session.Text(file) ?? string.Empty);
            Assert.False(session.Exported(150303));
        }

        [Fact]
        public void AccountingExportOfQuotationsLeavesOutASalesOrder()
        {
            session.Order(150304, "buyer1507@example.com", "A-1534", "Red");
            string file = session.FilePath("quotations6.csv");

            // Only quotations are read, so the sales order with the same kind of line is neither
            // written nor marked.
            session.ExportQuotationsForAccounting(file);

            Assert.DoesNotContain("A-1534", session.Text(file) ?? string.Empty);
            Assert.False(session.Exported(150304));
        }

        [Fact]
        public void OrdersNotYetExportedAreWrittenToTheFileOnce()
        {
            session.Order(150101, "buyer1501@example.com", "SKU-1511", null);
            string file = session.FilePath("orders1.csv");

            string[] results = session.ExportOrders(file);

            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            Assert.Contains("SKU-1511", session.Text(file));
            Assert.Contains("buyer1501@example.com", session.Text(file));
            Assert.True(session.Exported(150101));

            string again = session.FilePath("orders2.csv");
            session.ExportOrders(again);
            Assert.DoesNotContain("SKU-1511", session.Text(again) ?? string.Empty);
        }

        [Fact]
        public void AccountingExportLeavesOutAnOrderWhoseProductLacksItsVariation()
        {
            // The first order's line carries a variation and the second's does not, so only the
            // second is rejected and reported by its SKU.
            session.Order(150201, "buyer1502@example.com", "SKU-1521", "Red");
            session.Order(150202, "buyer1503@example.com", "SKU-1522", null);
            string file = session.FilePath("accounting.csv");

            string[] results = session.ExportOrdersForAccounting(file);

            Assert.Contains(results, r => r.Contains("SKU-1522"));
            string text = session.Text(file);
            Assert.Contains("SKU-1521", text);
            Assert.DoesNotContain("SKU-1522", text);
            // The rejection is per order: 150201 is still written and marked.
            Assert.True(session.Exported(150201));
            Assert.False(session.Exported(150202));
        }

        [Fact]
        public void OrdersOfAnExportWhoseFileFailsAreWrittenByTheNextOne()
        {
            session.Order(150102, "buyer1508@example.com", "SKU-1512", null);
            session.Order(150103, "buyer1509@example.com", "SKU-1513", null);
            // More than a spreadsheet cell holds (32,767 characters): the file is not written.
            session.Instructions(150103, new string('x', 40000));

            // The failing file takes both orders down, so 150102, whose own data is fine, is left
            // unmarked too.
            Assert.Contains(session.ExportOrders(session.FilePath("orders3.csv")), r => r.StartsWith("5"));
            Assert.False(session.Exported(150102));

            // Once the instructions fit, the next export writes the order left over.
            session.Instructions(150103, "Ring twice");
            string file = session.FilePath("orders4.csv");
            session.ExportOrders(file);
            Assert.Contains("SKU-1512", session.Text(file));
        }

        [Fact]
        public void AccountingExportLeavesForTheNextOneAnOrderRejectedOnALaterLine()
        {
            // Rows come by product: the line of A-1523 is read before the one that lacks its variation.
            session.Order(150203, "buyer1510@example.com", "A-1523", "Red", "SKU-1523", null);
            string file = session.FilePath("accounting2.csv");

            // Same case as the quotation test: the SKU-1523 line rejects the whole order, its
            // A-1523 line included.
            string[] results = session.ExportOrdersForAccounting(file);

            Assert.Contains(results, r => r.Contains("SKU-1523"));
            Assert.DoesNotContain("A-1523", session.Text(file) ?? string.Empty);
            Assert.False(session.Exported(150203));
        }

        [Fact]
        public void AccountingExportOfOrdersLeavesOutAQuotation()
        {
            session.Quotation(150305, "buyer1511@example.com", "A-1535", "Red");
            string file = session.FilePath("accounting3.csv");

            // The orders accounting export reads orders only, so the quotation is neither written
            // nor marked.
            session.ExportOrdersForAccounting(file);

            Assert.DoesNotContain("A-1535", session.Text(file) ?? string.Empty);
            Assert.False(session.Exported(150305));
        }

        [Fact]
        public void UsersFlaggedByTheAccountingExportAreWrittenToTheFileOnce()
        {
            // A user flagged for export under that id.
            session.UserToExport(150601, "client1506@example.com");
            string file = session.FilePath("users1.csv");

            string[] results = session.ExportUsers(file);

            Assert.DoesNotContain(results, r => r.StartsWith("5"));
            Assert.Contains("client1506@example.com", session.Text(file));
            // The flag comes back as the string "1" once the user is written, and it keeps the
            // user out of the second file.
            Assert.Equal("1", session.UserExportFlag(150601));
            string again = session.FilePath("users2.csv");
            session.ExportUsers(again);
            Assert.DoesNotContain("client1506@example.com", session.Text(again));
        }
    }
}
