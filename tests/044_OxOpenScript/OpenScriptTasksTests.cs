using Xunit;

namespace Ox.Tests.OpenScript
{
    /// <summary>
    /// The connector's jobs: a scheduled task exporting the orders and handing the file to the
    /// account's script, the history of the account's runs, and the account's licence read from the
    /// shop before the connector loads.
    /// </summary>
    public sealed class OpenScriptTasksTests : IClassFixture<OpenScriptShop>
    {
        private readonly OpenScriptSession session;

        public OpenScriptTasksTests(OpenScriptShop shop)
        {
            session = shop.Session;
        }

        [Fact]
        public void OrdersExportTaskWritesTheOrdersAndRunsTheScriptOnTheFile()
        {
            session.Order(440101, "buyer4401@example.com", "SKU-4401");
            string file = session.FilePath("orders.csv");
            string copy = session.FilePath("copied.csv");

            int status = session.RunExportOrdersTask(file, copy);

            Assert.Equal(200, status);
            Assert.Contains("SKU-4401", session.Text(file));
            Assert.Equal(session.Text(file), session.Text(copy));
            Assert.True(session.Exported(440101));
        }

        [Fact]
        public void HistoryWindowListsTheRunsOfItsAccountOnly()
        {
            string[] labels = session.HistoryWindowLabels();

            Assert.Contains("Users of 4401", labels);
            Assert.DoesNotContain("Users of 4402", labels);
        }

        [Fact]
        public void WithoutTheModuleOnTheShopTheConnectorIsNotLoaded()
        {
            Assert.Equal("0:False", session.Registered());
        }
    }
}
