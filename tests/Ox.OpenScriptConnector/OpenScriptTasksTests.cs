using Xunit;

namespace Ox.Tests.OpenScript
{
    /// <summary>
    /// The connector's jobs: a zip of scripts installed, the scheduled tasks running the account's
    /// scripts (the product import on the scheduler), the menu commands opening their windows, the
    /// history of the account's runs, and the account's licence read from the shop before the
    /// connector loads.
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

        /// <summary>The order export, its script and task active, is named among the active tasks (the status bar's list).</summary>
        [Fact]
        public void ActiveOrderExportTaskIsNamedAmongTheActiveTasks()
        {
            Assert.Equal(new[] { "ExportOrdersTaskClient" }, session.ActiveTasks());
        }

        [Fact]
        public void ProductImportTaskRunsTheScriptThenImportsTheFileItWrote()
        {
            int status = session.RunImportProductsTask("ItemSKU;Name;QtyInStock\r\nSKU-4411;Lamp;3\r\n");

            Assert.Equal(200, status);
            Assert.Equal(new object[] { "Lamp", 3.0 }, session.Product("SKU-4411"));
        }

        [Fact]
        public void FirstZipOfScriptsIsInstalledAndActiveForTheAccount()
        {
            Assert.True(session.InstallScripts());
        }

        [Fact]
        public void MenuCommandsOpenTheSettingsWindowAndTheWizards()
        {
            string[] forms = session.FormsOpenedBy("{1684c813-51f0-4aa2-bbf9-71dcd2729872}", "{edd8c5d7-719b-454f-a678-9541381b9bb0}");

            Assert.Equal(new[] { "GeneralSettingsForm", "ImportProductWizardForm" }, forms);
        }

        [Fact]
        public void HistoryWindowListsTheRunsOfItsAccountOnly()
        {
            string[] labels = session.HistoryWindowLabels();

            Assert.Contains("Users of 4401", labels);
            Assert.DoesNotContain("Users of 4402", labels);
        }

        /// <summary>Paramètres généraux opened while a task runs: its notice says why it waits (it had no text).</summary>
        [Fact]
        public void SettingsWindowOpenedWhileATaskRunsSaysWhyItWaits()
        {
            Assert.NotEmpty(session.SettingsWindowWhileATaskRuns()[0] ?? "");
        }

        /// <summary>The notice answered once the task is done: the window is enabled again (it stayed disabled under Mono).</summary>
        [Fact]
        public void SettingsWindowIsEnabledOnceTheRunningTaskIsDone()
        {
            Assert.Equal("True", session.SettingsWindowWhileATaskRuns()[1]);
        }

        [Fact]
        public void WithoutTheModuleOnTheShopTheConnectorIsNotLoaded()
        {
            Assert.Equal("0:False", session.Registered());
        }
    }
}
