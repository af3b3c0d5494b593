using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using OxConnectorEntity;
using OxConnectorEntity.Helpers;
using Ox.ExcelConnector.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxServicesData;
using Ox.Tests.WinApplicationServices;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices.Helpers;

namespace Ox.Tests.ExcelConnector
{
    /// <summary>The shop stand-in and the program's side of the Excel connector (see ExcelSession).</summary>
    public sealed class ExcelShop : ShopDomain<ExcelSession>
    {
        private readonly string data;

        public ExcelShop() : this(Path.Combine(Path.GetTempPath(), "OxTests015_" + Guid.NewGuid().ToString("N")))
        {
        }

        private ExcelShop(string data) : base(data)
        {
            this.data = data;
        }

        public override void Dispose()
        {
            base.Dispose();
            try { Directory.Delete(data, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// The program's side: files imported and exported through Ox.ExcelConnector's helpers as the main window
    /// (Ox.DataPlug.Application's Main) and the scheduled tasks (Ox.OpenScriptConnector's task clients) call them, on the local database
    /// of tests/Ox.Sys.OxServices.Data.
    /// </summary>
    public sealed class ExcelSession : ShopDomainSession
    {
        private const int AccountId = 1501;
        private readonly string dir = Path.Combine(Path.GetTempPath(), "OxTests015Files_" + Guid.NewGuid().ToString("N"));

        protected override int Account { get { return AccountId; } }

        public override void Connect(int port)
        {
            base.Connect(port);
            Directory.CreateDirectory(dir);
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode, TaxEngineVersion) VALUES (@ID, 0, 0, 0, 0, 0, 0, 0, 0)",
                new KeyValuePair<string, object>("ID", AccountId));
        }

        private static string[] Texts(IEnumerable<IResult> results)
        {
            return results.Select(r => r.StatusCode + ":" + r.ErrorDetails).ToArray();
        }

        public string WriteFile(string name, string text)
        {
            string fileName = Path.Combine(dir, name);
            File.WriteAllText(fileName, text, Encoding.Default);
            return fileName;
        }

        /// <summary>
        /// The import format the mapping step saves for a file (columns named as the entity's
        /// members), under the name Ox.DataPlug.Application's Main looks it up by.
        /// </summary>
        public string SaveFormat(string fileName)
        {
            return SaveFormat<DataPlugProductEntity>(Misc.FormatProductImportSchemaFileName(Path.GetFileNameWithoutExtension(fileName)), fileName);
        }

        private static string SaveFormat<T>(string schemaFile, string fileName) where T : Ox.Sys.OxServices.Entity.IEntity
        {
            var setting = new SettingConnectorExcel { GetColumnName = true };
            using (var connector = (IExcelConnector)ExcelConnectorHelper.GetExcelConnector(setting, fileName, string.Empty))
            using (ISchemaEntity schema = connector.GetSchemaEntity<T>(connector.GetDataTable()))
                schema.SaveAs(schemaFile);
            return schemaFile;
        }

        /// <summary>
        /// The import format of a file whose column BigImgFileName names each product's picture,
        /// with Ox.CallBackLibrary's image callback on that column, as the mapping step saves it.
        /// </summary>
        public void SaveFormatWithImages(string fileName)
        {
            // The callbacks' context of the connector, which Ox.ExcelConnector's helpers register as they start
            // (Ox.OpenScriptConnector's plug-in starts them as it loads).
            Xunit.Assert.NotNull(InnerServicesHelper.NewFileFormatCst);
            var setting = new SettingConnectorExcel { GetColumnName = true };
            using (var connector = (IExcelConnector)ExcelConnectorHelper.GetExcelConnector(setting, fileName, string.Empty))
            using (ISchemaEntity schema = connector.GetSchemaEntity<DataPlugProductEntity>(connector.GetDataTable()))
            {
                schema.Add(new Ox.CallBackLibrary.OxItemImageCallBack(true, false, "BigImgFileName", null, null, null, null, false, false));
                schema.SaveAs(Misc.FormatProductImportSchemaFileName(Path.GetFileNameWithoutExtension(fileName)));
            }
        }

        /// <summary>The pictures of the local image gallery: name and original file name of each.</summary>
        public string[] Images()
        {
            return SchedulerTestContext.Rows("SELECT Name, OrgFileName FROM ImageGallery").Select(r => r[0] + ":" + r[1]).ToArray();
        }

        /// <summary>
        /// Ox.DataPlug.Application's Main.ExcelImportUsers, after the mapping step saved the file's user format: the
        /// file imported, the summary.
        /// </summary>
        public string[] ImportUsers(string fileName)
        {
            SignIn();
            string schemaFile = SaveFormat<DataPlugUserEntity>(Misc.FormatUserImportSchemaFileName(Path.GetFileNameWithoutExtension(fileName)), fileName);
            using (ISchemaEntity schema = ConnectorHelper.LoadSchema<IExcelConnector>(schemaFile))
            {
                var helper = new ImportUserHelper();
                IList<IResult> results = helper.Import(null, schema, fileName, null, false);
                return Texts(results).Concat(new[] { "created " + helper.ImportedUsersCount, "updated " + helper.UpdatedUsersCount }).ToArray();
            }
        }

        /// <summary>A workbook file of one sheet, the first row the column names.</summary>
        public string WriteWorkbook(string name, params string[][] rows)
        {
            var table = new System.Data.DataTable();
            foreach (string column in rows[0])
                table.Columns.Add(column);
            foreach (string[] row in rows.Skip(1))
                table.Rows.Add(row);
            string fileName = Path.Combine(dir, name);
            using (var book = new SmartXLS.WorkBook())
            using (var stream = File.Create(fileName))
            {
                book.ImportDataTable(table, true, 0, 0, rows.Length, rows[0].Length);
                book.writeXLSX(stream);
            }
            return fileName;
        }

        /// <summary>The stored user of that email: first and last name, null when none.</summary>
        public object[] User(string email)
        {
            return SchedulerTestContext.Rows("SELECT FirstName, LastName FROM Users WHERE AccountsId = @A AND Email = @E",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("E", email)).FirstOrDefault();
        }

        /// <summary>Ox.DataPlug.Application's Main.ExcelImportItems: the saved format loaded, the file imported, the summary.</summary>
        public string[] ImportProducts(string fileName)
        {
            SignIn();
            using (ISchemaEntity schema = ConnectorHelper.LoadSchema<IExcelConnector>(Misc.FormatProductImportSchemaFileName(Path.GetFileNameWithoutExtension(fileName))))
            {
                var helper = new ImportProductHelper();
                IList<IResult> results = helper.Import(null, schema, fileName, null, false);
                return Texts(results).Concat(new[] { "created " + helper.ImportedProductsCount, "updated " + helper.UpdatedProductsCount, helper.FormatResult() }).ToArray();
            }
        }

        /// <summary>ImportProductHelper.Import with the names of the format file and of the file to import.</summary>
        public string[] ImportProducts(string schemaFile, string fileName)
        {
            SignIn();
            return Texts(new ImportProductHelper().Import(null, schemaFile, fileName, null));
        }

        /// <summary>An order downloaded from the shop: its row and one line per SKU (with the SKU's first option when given).</summary>
        public void Order(int oxId, string email, params string[] skuAndOption)
        {
            Document(0, oxId, email, skuAndOption);
        }

        /// <summary>A quotation downloaded from the shop: its row and one line per SKU (with the SKU's first option when given).</summary>
        public void Quotation(int oxId, string email, params string[] skuAndOption)
        {
            Document(1, oxId, email, skuAndOption);
        }

        private static void Document(int docType, int oxId, string email, string[] skuAndOption)
        {
            var P = (Func<string, object, KeyValuePair<string, object>>)SchedulerTestContext.P;
            DataPlugTestContext.Execute("INSERT INTO Orders (AccountsId, DocType, ValnetiaID, OrderDate, EMail, UserID, Created, Modified) VALUES (@A, @D, @V, '2026-03-01 10:00:00', @E, @U, '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                P("A", AccountId), P("D", docType), P("V", oxId), P("E", email), P("U", oxId + 100000));
            for (int i = 0; i < skuAndOption.Length; i += 2)
                DataPlugTestContext.Execute("INSERT INTO OrdersDetail (AccountsId, DocType, ValnetiaID, ItemSKU, OptionValue1, Quantity, NetPrice, Created, Modified) VALUES (@A, @D, @V, @S, " +
                    (skuAndOption[i + 1] == null ? "NULL" : "@O") + ", 2, 9.5, '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                    P("A", AccountId), P("D", docType), P("V", oxId), P("S", skuAndOption[i]), P("O", skuAndOption[i + 1] ?? string.Empty));
        }

        /// <summary>The special instructions the buyer of that order typed at the shop's checkout.</summary>
        public void Instructions(int oxId, string text)
        {
            DataPlugTestContext.Execute("UPDATE Orders SET SpecialInstructions = @S WHERE AccountsId = @A AND ValnetiaID = @V",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("V", oxId), SchedulerTestContext.P("S", text));
        }

        /// <summary>Ox.OpenScriptConnector's ExportOrdersTaskClient: the orders not yet exported written to a file.</summary>
        public string[] ExportOrders(string fileName)
        {
            SignIn();
            return Texts(ExportOrdersHelper.Export(fileName, null, null, false, null, false, new List<IResult>(), true));
        }

        /// <summary>
        /// Ox.ExcelConnector's accounting export (ExportOrdersHelper.Export by file name only) through the order mapping, which the
        /// connector writes when the program runs in Spanish.
        /// </summary>
        public string[] ExportOrdersForAccounting(string fileName)
        {
            if (!SignInForAccounting())
                return new[] { "not active" };
            return Texts(ExportOrdersHelper.Export(fileName, null, false, null)).Concat(new[] { ExportOrdersHelper.FormatResult() }).ToArray();
        }

        /// <summary>Signed in, the connector's accounting mappings written as when the program runs in Spanish.</summary>
        private bool SignInForAccounting()
        {
            SignIn();
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("es");
            try
            {
                return InnerServicesHelper.SageFacturaPlusIsActive;
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        /// <summary>A user of the shop that the accounting export of an order flagged for the users' export (ExternalID -1).</summary>
        public void UserToExport(int oxId, string email)
        {
            DataPlugTestContext.Execute("INSERT INTO Users (AccountsId, ValnetiaID, Email, ExternalID, Created, Modified) VALUES (@A, @V, @E, -1, '2026-03-01 10:00:00', '2026-03-01 10:00:00')",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("V", oxId), SchedulerTestContext.P("E", email));
        }

        /// <summary>Ox.ExcelConnector's users export (ExportUserHelper.Export): the flagged users written to a file, then flagged exported (ExternalID 1).</summary>
        public string[] ExportUsers(string fileName)
        {
            return SignInForAccounting() ? Texts(ExportUserHelper.Export(fileName, null)) : new[] { "not active" };
        }

        public object UserExportFlag(int oxId)
        {
            return SchedulerTestContext.Rows("SELECT ExternalID FROM Users WHERE AccountsId = @A AND ValnetiaID = @V",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("V", oxId))[0][0];
        }

        /// <summary>Ox.OpenScriptConnector's ExportQuotationsTaskClient: the quotations not yet exported written to a file.</summary>
        public string[] ExportQuotations(string fileName)
        {
            SignIn();
            return Texts(ExportQuotationsHelper.Export(fileName, null, null, false, null, false, new List<IResult>(), true));
        }

        /// <summary>Ox.ExcelConnector's accounting export of quotations (ExportQuotationsHelper.Export by file name only), as ExportOrdersForAccounting.</summary>
        public string[] ExportQuotationsForAccounting(string fileName)
        {
            return SignInForAccounting() ? Texts(ExportQuotationsHelper.Export(fileName, null, false, null)) : new[] { "not active" };
        }

        /// <summary>
        /// ExportQuotationsTaskClient or the open-script connector's quotations wizard, stopped by the user as
        /// the first quotation is handled: its worker asked to cancel.
        /// </summary>
        public string[] ExportQuotationsCancelled(string fileName)
        {
            SignIn();
            var worker = new Ox.Sys.OxComponentModel.OxBackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true };
            worker.CancelAsync();
            return Texts(ExportQuotationsHelper.Export(fileName, null, worker, false, null, false, new List<IResult>(), true));
        }

        public bool Exported(int oxId)
        {
            return SchedulerTestContext.Rows("SELECT ExportDate FROM Orders WHERE AccountsId = @A AND ValnetiaID = @V",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("V", oxId))[0][0] is DateTime;
        }

        public string Text(string fileName)
        {
            return File.Exists(fileName) ? File.ReadAllText(fileName, Encoding.Default) : null;
        }

        public bool Exists(string fileName)
        {
            return File.Exists(fileName);
        }

        public string FilePath(string name)
        {
            return Path.Combine(dir, name);
        }

        /// <summary>The stored product of that SKU: name and stock, null when none.</summary>
        public object[] Product(string sku)
        {
            return SchedulerTestContext.Rows("SELECT e.Name, p.QuantityInStock FROM Products p INNER JOIN ProductsExt e ON e.ProductID = p.ID WHERE p.AccountsId = @A AND p.ItemSKU = @S",
                SchedulerTestContext.P("A", AccountId), SchedulerTestContext.P("S", sku)).FirstOrDefault();
        }
    }
}
