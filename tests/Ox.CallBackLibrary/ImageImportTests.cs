/*
 * Tests OxItemImageCallBack when products are imported through the Excel connector from a
 * semicolon-separated file whose BigImgFileName column holds a local picture path. The first test
 * uses the shared ExcelShop session: it writes the picture and file, saves a format with images,
 * imports, and checks both the import results and the gallery. The second test runs
 * TransformedImageSession in a fresh AppDomain. That session builds its own database and an
 * account with dynamic images, and saves a transformation that stores the main image as optimized
 * JPEG. It then builds, saves and reloads an import format and returns the import's error texts
 * for the test to search.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using OxConnectorEntity;
using OxConnectorEntity.Helpers;
using Ox.CallBackLibrary;
using Ox.ExcelConnector.Helpers;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxDrawing;
using Ox.Tests.CRUDServices;
using Ox.Tests.ExcelConnector;
using Ox.Tests.OxServicesData;
using Ox.Tests.WinApplicationServices;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Xunit;

namespace Ox.Tests.CallBackLibrary
{
    /// <summary>
    /// OxItemImageCallBack on the picture column of a product file imported through Ox.ExcelConnector's Excel
    /// connector, as the program imports a file with its saved format.
    /// </summary>
    public sealed class ImageImportTests : IClassFixture<ExcelShop>
    {
        /// <summary>
        /// IClassFixture gives every test in this class the same ExcelShop, so its session, folder
        /// and database are shared.
        /// </summary>
        private readonly ExcelSession session;

        public ImageImportTests(ExcelShop shop)
        {
            session = shop.Session;
        }

        [Fact]
        public void PictureNamedByARowIsImportedIntoTheImageGallery()
        {
            // The absolute path goes into the row, so the callback reads the picture from disk
            // instead of fetching it.
            string picture = session.FilePath("lamp1801.png");
            File.WriteAllBytes(picture, Pictures.Png(Color.Yellow));
            // First line is the header naming the columns; one product row follows.
            string file = session.WriteFile("images1801.csv", "ItemSKU;Name;BigImgFileName\r\nSKU-1801;Lamp;" + picture + "\r\n");
            session.SaveFormatWithImages(file);

            string[] results = session.ImportProducts(file);

            // The results must report one created product, and the gallery must then list the
            // picture.
            Assert.Contains("created 1", results);
            Assert.Contains("lamp1801.png:lamp1801.png", session.Images());
        }

        [Fact]
        public void TransformedPictureTheGalleryRefusesIsReportedOnItsRow()
        {
            // A separate domain keeps the static settings changed below (identity,
            // General.IsDynamicImages) and its database out of the shared session.
            AppDomain domain = AppDomain.CreateDomain("TransformedImages", null, AppDomain.CurrentDomain.SetupInformation);
            var transformed = (TransformedImageSession)domain.CreateInstanceAndUnwrap(typeof(TransformedImageSession).Assembly.FullName, typeof(TransformedImageSession).FullName);

            // The PNG row becomes a ".jpg" name after the JPEG transformation, and that name must
            // appear in the row's reported error.
            Assert.Contains("lamp1820.jpg", transformed.ImportRow());
        }
    }

    /// <summary>
    /// The program's side of an import whose format applies the account's image transformation, in a
    /// domain of its own (its own database): dynamic images on, as the account's settings screens set
    /// them, so the gallery refuses the transformed picture, under their smallest size.
    /// </summary>
    public sealed class TransformedImageSession : MarshalByRefObject
    {
        /// <summary>
        /// Used for the account row, the identity and the path of the transformation settings file,
        /// which must all agree.
        /// </summary>
        private const int AccountId = 1820;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests018Transform_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public string ImportRow()
        {
            Ox.Tests.Sys.SysTestContext.Init();
            DataPlugTestContext.InitDataBase();
            foreach (string create in ShopDomainSession.CreateTables(typeof(DataProduct).Assembly))
                DataPlugTestContext.Execute(create);
            // Account 1820 with EnableDynamicImages set to 1 and the other listed flags set to 0.
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID, EnableDynamicImages, EnableDiscountRulesFile, RemoveNonExistentProducts, ResetPackComponentsBeforeUpdate, " +
                "DoNotCreateNewProduct, DoNotUpdateProductDataOnWebsite, SyncDiscountRuleComputeMode, TaxEngineVersion) VALUES (1820, 1, 0, 0, 0, 0, 0, 0, 0)");
            // The identity and the dynamic-images flag are set before any settings are saved or
            // any import runs.
            OxSecurityPrincipal.SetIdentity(new TestIdentity(AccountId));
            General.IsDynamicImages = true;
            Directory.CreateDirectory(folder);
            Assert.NotNull(InnerServicesHelper.NewFileFormatCst);

            // The account's image settings: the main image saved as optimized JPEG.
            using (var transformation = new OxTransformationImage())
            {
                // The save mode is the first supported one whose drawing class is
                // OxSaveImageOptimizedToJpg; First throws if there is none.
                OxTransformationMode mode = transformation.AddMode(OxTransformationMode.CloneTransformationModeInfo);
                mode.TagName = "mainImageMode";
                mode.SaveMode = OxTransformationImage.SaveModeSupported.First(i => i.NewDrawingClass() is OxSaveImageOptimizedToJpg).NewDrawingClass();
                // Saved to the account's own settings path, where the import will look for it.
                Assert.True(transformation.SaveSetting(AccountId.ImagesTransformationSettingsPathFileName()).IsOk);
            }

            string picture = folder + "lamp1820.png";
            File.WriteAllBytes(picture, Pictures.Png(Color.Yellow));
            string file = folder + "images1820.csv";
            File.WriteAllText(file, "ItemSKU;Name;BigImgFileName\r\nSKU-1820;Lamp;" + picture + "\r\n", Encoding.Default);
            string schemaFile = Misc.FormatProductImportSchemaFileName("images1820");
            // GetColumnName makes the header row supply the column names the schema maps.
            var setting = new SettingConnectorExcel { GetColumnName = true };
            using (var connector = (IExcelConnector)ExcelConnectorHelper.GetExcelConnector(setting, file, string.Empty))
            using (ISchemaEntity schema = connector.GetSchemaEntity<DataPlugProductEntity>(connector.GetDataTable()))
            {
                schema.Add(new OxItemImageCallBack(true, true, "BigImgFileName", null, null, null, null, false, false));
                // The schema is saved and then reloaded with LoadSchema, so the import runs from
                // the saved format, not from the object built here.
                schema.SaveAs(schemaFile);
            }
            // The file imported with its saved format, as Main.ExcelImportItems does: the results it lists.
            using (ISchemaEntity schema = ConnectorHelper.LoadSchema<IExcelConnector>(schemaFile))
            using (var helper = new ImportProductHelper())
                return string.Join("\n", helper.Import(null, schema, file, null, false).Select(r => r.ErrorDetails));
        }
    }
}
