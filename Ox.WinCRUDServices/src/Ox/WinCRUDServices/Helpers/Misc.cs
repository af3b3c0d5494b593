/*
 * Turns account IDs, connector folder names and optional language, version or temp parts into
 * paths under DataHelper.GetDataBasePath(). Most folder builders call Directory.CreateDirectory
 * first, so callers can write at once. Many public getters pair a constant with one private
 * builder, and most global image-settings getters switch to the shared DynamicImagesSettings file
 * while General.IsDynamicImages is true. The count methods AND an AccountsId test with null or
 * flag tests and pass the result to a CRUD service's Count; a null identity gives 0 or a
 * whole-table count, depending on the method. WriteConfig and LoadOpenScriptConfig share
 * GetOpenScriptConfigFilePath and keep the binary version file read-only between calls.
 */
namespace Ox.WinCRUDServices.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using IxdeNia.Sys.ITCData.Data;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxServices.Helpers;
    using Sys.OxSecurity;
    using Services;

    /// <summary>
    /// Builds per-account file and folder paths. Most builders create the folders they return. This
    /// class also counts records waiting for upload and reads and writes the script version
    /// configuration.
    /// </summary>
    public static class Misc
    {
        /// <summary>
        /// These numbers identify each ERP, so existing values must not be renumbered.
        /// </summary>
        public enum OpenScriptERP
        {
            /// <summary>
            /// The members are numbered 1 to 7 and none is 0, so an unset OpenScriptERP field holds
            /// 0, which matches no name. A stored 0 or 8 still casts to this type without error,
            /// but Enum.IsDefined reports it as undefined, so values read back from storage need
            /// that check if only known ERPs are wanted.
            /// </summary>
            SageOne = 1,
            DataPlug = 2,
            FacturaPlus = 3,
            TSReviso = 4,
            TSAlyante = 5,
            TSFattureInCloud = 6,
            /// <summary>
            /// The alias names below reuse the values 1, 2 and 3, so ToString on such a value may
            /// give either the main name or an alias. Comparisons by enum value or by number stay
            /// stable, while comparisons of ToString text do not.
            /// </summary>
            TSMetodo = 7,
            /// <summary>Other names of SageOne, FacturaPlus and DataPlug (the default scheduled pack).</summary>
            SageActivKB = SageOne, SageFacturaPlus = FacturaPlus, ExcelScheduled = DataPlug, SageExcelScheduled = DataPlug
        };

        /// <summary>
        /// Private, and read only by DeskTopDataDirectoryTaskLog, which places a TasksLogs folder
        /// inside the account folder, for example &lt;base&gt;\42\TasksLogs\.
        /// </summary>
        private const string cst_DirectoryNameTaskLog = "TasksLogs";
        /// <summary>
        /// Holds the same text as cst_Products below, so a folder built from either has the same
        /// name. The shared import-format builders and OpenScriptShemaProductFilesDirectory use
        /// this one, while BuildProductPath and ProductsToUpdateCount use cst_Products.
        /// </summary>
        public const string cst_DefaultProductSettings = "Products";
        /// <summary>
        /// Serves twice: as the Users subfolder name in the user import and export format folders,
        /// and as the TableName value that UsersToUpdateCount looks for in SyncTables. Changing it
        /// moves the folders and changes which sync rows are counted.
        /// </summary>
        public const string cst_DefaultUserSettings = "Users";
        /// <summary>
        /// Names the Orders subfolder in two places: inside each account folder, which holds the
        /// attachments and the ProcessLocked marker, and inside connector format folders and
        /// DownloadFormat\&lt;account&gt;\ for order settings.
        /// </summary>
        public const string cst_DefaultOrderSettings = "Orders";
        /// <summary>
        /// Read by BuildDiscountRulesPath, which places this folder inside the account folder. The
        /// discount-rule CSV files and their .txt logs both go there.
        /// </summary>
        public const string cst_DiscountRules = "DiscountRules";
        /// <summary>
        /// BuildProductPath uses it for the account's Products folder, and ProductsToUpdateCount
        /// uses it as the SyncTables TableName value, so the folder name and the sync table name
        /// are tied to one constant.
        /// </summary>
        public const string cst_Products = "Products";
        /// <summary>
        /// DataPlugInfosTxt appends this name directly to the account folder. It creates the
        /// folder, but not the file.
        /// </summary>
        public const string cst_Infos = "infos.txt";
        /// <summary>
        /// {0} is replaced by a language code, so each language keeps its own layout file in the
        /// account folder.
        /// </summary>
        private const string ProductLayout = "ProductLayout-{0}.xml";
        /// <summary>
        /// Each layout getter formats its name with a language and places the result in the account
        /// folder, so UserLayout with "en" for account 42 gives &lt;base&gt;\42\UserLayout-en.xml.
        /// Changing a name here means existing layout files for it are no longer found.
        /// </summary>
        private const string UserLayout = "UserLayout-{0}.xml";
        private const string OrderLayout = "OrderLayout-{0}.xml";
        /// <summary>
        /// The V2 in this name keeps it apart from any older layout file stored under a different
        /// name.
        /// </summary>
        private const string OrderProgressStateLogsLayout = "OrderProgressStateLogsLayoutV2-{0}.xml";
        /// <summary>
        /// The file on disk is named SalesOrderDetailsLayout-&lt;language&gt;.xml, which differs
        /// from this constant's name. OrderDetailsLayoutPathFileName is the getter that reads it.
        /// </summary>
        private const string OrderDetailsLayout = "SalesOrderDetailsLayout-{0}.xml";
        private const string QuotationLayout = "QuotationLayout-{0}.xml";
        private const string ImageLayout = "ImageLayout-{0}.xml";
        private const string SalesRepLayout = "SalesRepLayout-{0}.xml";
        private const string ProductTaxClassesLayout = "ProductTaxClassesLayout-{0}.xml";
        private const string UserTaxClassesLayout = "UserTaxClassesLayout-{0}.xml";
        private const string TaxRatesLayout = "TaxRatesLayout-{0}.xml";
        /// <summary>
        /// TaxRulesLayout and the three TaxRules* names after it each get their own file per
        /// language and account. That way the four keep separate layouts even though they share the
        /// TaxRules prefix.
        /// </summary>
        private const string TaxRulesLayout = "TaxRulesLayout-{0}.xml";
        private const string TaxRulesUserTaxClassLayout = "TaxRulesUserTaxClassLayout-{0}.xml";
        private const string TaxRulesProductTaxClassLayout = "TaxRulesProductTaxClassLayout-{0}.xml";
        private const string TaxRulesTaxRatesLayout = "TaxRulesTaxRatesLayout-{0}.xml";

        // Task requested
        private const string TaskRequested = "TaskRequestedLayout.xml";

        // Diagnostic
        private const string Diagnostic = "Diagnostic";

        // Bridge plugin
        public const string AllImportFileExt = "*.oximport";
        /// <summary>
        /// FormatUserImportSchemaFileName and FormatProductImportSchemaFileName append this
        /// extension. AllImportFileExt on the line above is the same extension with a leading * for
        /// wildcard matching.
        /// </summary>
        public const string ImportFileExt = ".oximport";
        /// <summary>
        /// Desktop import formats live in &lt;base&gt;\ImportFormat\Products\ and
        /// &lt;base&gt;\ImportFormat\Users\ with no account level, so every account shares these
        /// two folders and the schema file names must keep them apart.
        /// </summary>
        public const string ImportFormatFileDir = "ImportFormat";

        // Download format directory
        public const string DownloadFormatFileDir = "DownloadFormat";
        /// <summary>
        /// Both the order and the quotation download settings are named Settings.xml. They stay
        /// apart only because one sits in Orders and the other in Quotations under
        /// DownloadFormat\&lt;account&gt;\.
        /// </summary>
        public const string DownloadFormatFileSettings = "Settings.xml";

        // images transformation settings directory
        public const string ImagesTransformationSettingsDir = "ImagesTransformationSettings";
        /// <summary>
        /// The V2 in this name keeps it apart from any older settings file stored under a different
        /// name.
        /// </summary>
        public const string ImagesTransformationSettingsFile = "GeneralSettingsV2";
        /// <summary>
        /// While General.IsDynamicImages is true, most global image-settings getters return this
        /// one name in the account folder instead of their own file.
        /// DynamicImagesTransformationSettingsPathFileName returns it in either mode.
        /// </summary>
        public const string DynamicImagesSettingsFile = "DynamicImagesSettings";
        /// <summary>
        /// ImagesUnitTransformationSettingsPathFileName always uses this name. It has no
        /// dynamic-images switch, unlike the global import settings getters.
        /// </summary>
        public const string ImageUnitTransformationSettingsFile = "ImageUnitTransformationSettings";
        public const string ImageGlobalImportTransformationSettingsFile = "ImageGlobalImportTransformationSettings";
        /// <summary>
        /// ImageProductSettingsPathFileName always returns this file in the account folder,
        /// whatever the dynamic-images setting, so product image settings are never merged into the
        /// dynamic file.
        /// </summary>
        public const string ImageProductSettingsFile = "ImageProductSettings";
        // Data Plug
        public const string DataPlugImportProductImageTransformationSettings = "DataPlugImportProductImageTransformationSettings";

        /// <summary>
        /// ExcelFileTempDirectory places this folder under the user's temp path, one level above
        /// the per-account folder, for example &lt;temp&gt;\Valnetia\42\.
        /// </summary>
        public const string ValnetiaDirectoryName = "Valnetia";
        // SageFR plugin
        public const string SageFRImportFileExt = ".SageImport";
        /// <summary>
        /// The export extension is the same as the import extension, so the two file kinds share
        /// ".SageImport".
        /// </summary>
        public const string SageFRExportFileExt = ".SageImport";
        /// <summary>
        /// Sage FR product and user import schemas go under &lt;base&gt;\SageImportFormat\Products\
        /// and \Users\, named by account ID with the .SageImport extension.
        /// </summary>
        public const string SageFRImportFormatFileDir = "SageImportFormat";
        /// <summary>
        /// Sage FR order export schemas go under &lt;base&gt;\ExportImportFormat\Orders\. According
        /// to SageExportOrderSchemaFileName, they take the SageBO extension rather than
        /// SageFRExportFileExt.
        /// </summary>
        public const string SageFRExportFormatFileDir = "ExportImportFormat";
        public const string SageFRImageGlobalImportTransformationSettingsFile = "SageImageGlobalImportTransformationSettings";

        // Sage BO
        public const string SageBOFileExt = ".SageBO";
        /// <summary>
        /// One folder serves several uses: product and user import formats, order export settings,
        /// the three tax config files and the Diagnostic subfolder all sit under
        /// &lt;base&gt;\SageBO\.
        /// </summary>
        public const string SageBODir = "SageBO";
        public const string SageBOImageGlobalImportTransformationSettingsFile = "SageBOImageGlobalTransformationSettings";

        /// <summary>
        /// These registry key values are used as given and must not be changed.
        /// </summary>
        public const string SageOMi7v8RegistryKey = "Z9DQQDHDSRUHWXMD32";
        public const string SageOMi7v7RegistryKey = "SHY5DY8LWAU65X2BZJ";
        public const string SageOMi7v9Version = "6.2";
        /// <summary>
        /// Versions are kept as strings with fixed digits, so matching must use the text exactly as
        /// written, for example "3.10" rather than "3.1", and "8.05" rather than "8.5".
        /// </summary>
        public const string SageOM100cVersion = "1.00";
        public const string SageOM100cv2Version = "2.00";
        public const string SageOM100cv3Version = "3.00";
        public const string SageOM100cv3_1_Version = "3.10";
        public const string SageOM100cv5_Version = "5.00";
        public const string SageOM100cv6_Version = "6.00";
        public const string SageOM100cv7_Version = "7.00";
        public const string SageOM100cv720_Version = "7.20";
        public const string SageOM100cv8_Version = "8.05";
        /// <summary>
        /// It starts with a backslash and has no drive or root folder. It forms a full path only
        /// when appended to a folder path that has no trailing separator. The i7 v9 path on the
        /// next line has the same form.
        /// </summary>
        public const string SageOM100cPathFileName = "\\Sage\\Objets métiers\\objets100c.dll";
        public const string SageOM100i7v9PathFileName = "\\Sage\\Objets métiers\\objets100.dll";
        public const string SageOM100i7v9ExecutableFileName = "Objets100_620.exe";
        public const string SageOM100cExecutableFileName = "Objets100C_100.exe";
        public const string SageOM100cv2ExecutableFileName = "Objets100c_200.exe";
        /// <summary>
        /// Version 3.1 has two executable names (310 and 311), and version 8 has two more (800 and
        /// 805). These pairs match the v3.1/v3.1.1 and v8/v8.0.5 labels further down.
        /// </summary>
        public const string SageOM100cv310ExecutableFileName = "Objets100c_310.exe";
        public const string SageOM100cv311ExecutableFileName = "Objets100c_311.exe";
        public const string SageOM100cv5ExecutableFileName = "Objets100c_500.exe";
        public const string SageOM100cv6ExecutableFileName = "Objets100c_600.exe";
        public const string SageOM100cv7ExecutableFileName = "Objets100c_700.exe";
        public const string SageOM100cv720ExecutableFileName = "Objets100c_720.exe";
        public const string SageOM100cv8ExecutableFileName = "Objets100c_800.exe";
        public const string SageOM100cv805ExecutableFileName = "Objets100c_805.exe";
        /// <summary>
        /// The {0} placeholder takes a key value for the setup command line.
        /// </summary>
        public const string SageOM100i7v7v8CMDSetUp = "-key {0}";

        public const string Sage_OM_i7_v9 = "Sage_OM_i7_v9";
        public const string Sage_OM_100c_v3 = "Sage_OM_100c_v3";
        /// <summary>
        /// The label values use dots (v3.1, v3.1.1, v7.2, v8.0.5) where the constant names use
        /// underscores, so any comparison must use the value and not the constant's name.
        /// </summary>
        public const string Sage_OM_100c_v3_1 = "Sage_OM_100c_v3.1";
        public const string Sage_OM_100c_v3_1_1 = "Sage_OM_100c_v3.1.1";
        public const string Sage_OM_100c_v5 = "Sage_OM_100c_v5";
        public const string Sage_OM_100c_v6 = "Sage_OM_100c_v6";
        public const string Sage_OM_100c_v7 = "Sage_OM_100c_v7";
        public const string Sage_OM_100c_v7_2 = "Sage_OM_100c_v7.2";
        public const string Sage_OM_100c_v8 = "Sage_OM_100c_v8";
        public const string Sage_OM_100c_v8_0_5 = "Sage_OM_100c_v8.0.5";
        /// <summary>
        /// Names the Quotations subfolder twice: for quotation download settings under
        /// DownloadFormat\&lt;account&gt;\, and for quotation export settings under a connector
        /// folder such as EBPImportFormat.
        /// </summary>
        public const string Quotations = "Quotations";

        // SageUK plugin
        public const string SageUKImportFormatFileDir = "SageUKImportFormat";
        /// <summary>
        /// Shared by the product and user import schemas. The two differ only by their Products and
        /// Users folders, for example ...\Products\42.SageUKImport and ...\Users\42.SageUKImport.
        /// </summary>
        public const string SageUKImportFileExt = ".SageUKImport";
        public const string SageUKImageGlobalImportTransformationSettingsFile = "SageUKImageGlobalTransformationSettings";

        // Ciel plugin
        public const string CielDir = "Ciel";
        /// <summary>
        /// One folder name serves Ciel product, user and order formats. CielImportFileExt below is
        /// the extension of all three schema files.
        /// </summary>
        public const string CielImportFormatFileDir = "CielImportFormat";
        public const string CielImportFileExt = ".CielImport";
        public const string CielImageGlobalImportTransformationSettingsFile = "CielImageGlobalTransformationSettings";

        // SageMurano plugin
        public const string SageMuranoFileExt = ".SageMurano";
        /// <summary>
        /// Used for the shared format folders under &lt;base&gt;\SageMurano\ and also for the
        /// per-account image temp folder &lt;base&gt;\&lt;account&gt;\temp\SageMurano\.
        /// </summary>
        public const string SageMuranoDir = "SageMurano";
        public const string SageMuranoImageGlobalImportTransformationSettingsFile = "SageMuranoImageGlobalTransformationSettings";

        // Sage BE plugin
        public const string SageBEFileExt = ".SageBE";
        public const string SageBEDir = "SageBE";

        // Sage FP plugin
        public const string SageFPFileExt = ".SageFP";
        public const string SageFPDir = "SageFP";
        /// <summary>
        /// SageFPSettingsFileName joins the account ID, this word and the extension with nothing
        /// between them, as in 42Settings.SageFP.
        /// </summary>
        public const string SageFPSettings = "Settings";

        // Dataplug
        public const string OpenScriptFileExt = ".xml";
        public const string OpenScriptZipFile = "Ox_Default_Scripts.zip";
        public const string AllOpenScriptSchemaFileExt = "*.OpenScript";
        /// <summary>
        /// OpenScriptProductImportSchemaFileName and OpenScriptUserImportSchemaFileName append this
        /// extension. AllOpenScriptSchemaFileExt above is the same extension in wildcard form.
        /// </summary>
        public const string OpenScriptSchemaFileExt = ".OpenScript";
        /// <summary>
        /// Root of the per-account script tree: &lt;base&gt;\OpenScript\&lt;account&gt;\ holds the
        /// Scripts, Products and Users subfolders that the OpenScript getters below build.
        /// </summary>
        public const string OpenScriptDir = "OpenScript";
        /// <summary>
        /// This is the subfolder of OpenScript\&lt;account&gt;\ that holds Settings.xml, the
        /// version info file and the script folders.
        /// </summary>
        public const string ScriptsDir = "Scripts";
        /// <summary>
        /// Combined with OpenScriptFileExt, this gives Settings.xml inside the account's Scripts
        /// folder. OpenScriptSettingsFileName and OpenScriptSettingsFileNameExist both build that
        /// same name.
        /// </summary>
        public const string OpenScriptSettings = "Settings";
        public const string OpenScriptImageGlobalImportTransformationSettingsFile = "OpenScriptImageGlobalTransformationSettings";
        /// <summary>
        /// Folders whose names start with this prefix are the Excel scheduled scripts counted by
        /// ExcelScheduledDirCount.
        /// </summary>
        public const string ExcelScheduledScriptsPattern = "_Ox_Default_Script_";
        /// <summary>
        /// "*" stands for all scripts.
        /// </summary>
        public const string AllScriptsAuthorized = "*";
        // SageOne
        public const string SageOneScriptZipFile = "Ox_DP_SageOne_Scripts.zip";
        public const string SageOneScriptDir = "SageOne";
        /// <summary>
        /// The count methods add "*" after this prefix, so only top-level folder names that begin
        /// with Ox_DP_SageOne_ in the account's Scripts folder are counted.
        /// </summary>
        public const string SageOneScriptsPattern = "Ox_DP_SageOne_";
        /// <summary>
        /// Stored in the Scripts folder as a binary-serialised, read-only file.
        /// </summary>
        public const string OpenScriptVersionInfoFile = "VersionInfos.config";
        // TS Reviso
        public const string TSRevisoScriptZipFile = "Ox_DP_TSReviso_Scripts.zip";
        public const string TSRevisoScriptDir = "TSReviso";
        /// <summary>
        /// Like the other TS prefixes, this one ends with an underscore, so a folder named just
        /// Ox_DP_TSReviso is not counted. Only names that continue past that underscore match.
        /// </summary>
        public const string TSRevisoScriptsPattern = "Ox_DP_TSReviso_";
        // TS Alyante
        public const string TSAlyanteScriptZipFile = "Ox_DP_TSAlyante_Scripts.zip";
        public const string TSAlyanteScriptDir = "TSAlyante";
        public const string TSAlyanteScriptsPattern = "Ox_DP_TSAlyante_";
        // TS FattureInCloud
        public const string TSFattureInCloudScriptZipFile = "Ox_DP_TSFattureInCloud_Scripts.zip";
        public const string TSFattureInCloudScriptDir = "TSFattureInCloud";
        public const string TSFattureInCloudScriptsPattern = "Ox_DP_TSFattureInCloud_";
        // TS Metodo
        public const string TSMetodoScriptZipFile = "Ox_DP_TSMetodo_Scripts.zip";
        public const string TSMetodoScriptDir = "TSMetodo";
        public const string TSMetodoScriptsPattern = "Ox_DP_TSMetodo_";
        // FacturaPlus
        public const string FacturaPlusScriptZipFile = "Ox_DP_FacturaPlus_Scripts.zip";
        public const string FacturaPlusScriptDir = "FacturaPlus";
        public const string FacturaPLusScriptsPattern = "Ox_DP_FacturaPlus";


        // EBP
        public const string EBP = "EBP";
        public const string EBPFileExt = ".ebp";
        public const string EBPDir = "EBP";
        public const string EBPImportFormatFileDir = "EBPImportFormat";
        public const string EBPImageGlobalImportTransformationSettingsFile = "EBPImageGlobalImportTransformationSettingsFile";
        /// <summary>
        /// EBP schema names take the form &lt;base name&gt;_&lt;version&gt;_&lt;account&gt;, for
        /// example Product_2_42.ebp. The demo names below follow the same form with their own base
        /// names.
        /// </summary>
        public const string EBPProductFileName = "Product";
        public const string EBPProductDemoFileName = "ProductDemo";
        public const string EBPCustomerFileName = "Customer";
        public const string EBPCustomerDemoFileName = "CustomerDemo";
        public const string EBPOrderFileName = "Order";
        public const string EBPOrderDemoFileName = "OrderDemo";
        public const string EBPQuotationFileName = "Quotation";
        /// <summary>
        /// The CSV and command names are joined to the account ID with no separator, as in
        /// OrdersData42.csv or EBPCommand42.txt.
        /// </summary>
        public const string EBPOrderCsvFileName = "OrdersData";
        /// <summary>
        /// CustomerData is used in both the Orders and the Quotations settings folders, so each
        /// folder holds its own CustomerData&lt;account&gt;.csv.
        /// </summary>
        public const string EBPCustomerCsvFileName = "CustomerData";
        public const string EBPCommandFileName = "EBPCommand";
        public const string EBPQuotationCsvFileName = "QuotationsData";


        // SageMurano Online
        public const string SageMuranoOLFileExt = ".mol";
        public const string SageMuranoOLDir = "SageMuranoOnline";
        public const string SageMuranoOLImportFormatFileDir = "SageMuranoOnlineImportFormat";
        public const string SageMuranoOLGlobalImportTransformationSettingsFile = "MuranoOLImageGlobalImportTransformationSettingsFile";
        /// <summary>
        /// These base names repeat the EBP ones, but they land in the SageMuranoOnlineImportFormat
        /// folders with the .mol extension, so the files never share a folder.
        /// </summary>
        public const string SageMuranoOLProductFileName = "Product";
        public const string SageMuranoOLCustomerFileName = "Customer";
        public const string SageMuranoOLOrderFileName = "Order";

        // Order Progresss State
        public const string OrderProgressStateAttachmentFilesExtension = ".pdf";

        /// <summary>
        /// Builds and creates a nested folder for screen captures: base, connector, folder,
        /// "ScreenCaptures" plus an optional language, a long-date folder for today, and a
        /// timestamp folder for dt. AccountId is not used.
        /// </summary>
        public static string ScreenShotPath(int AccountId, string connectorName, string folderName, DateTime dt, string language = null)
        {
            // This first value is overwritten on the next line. The base path comes from
            // GetDataBasePath.
            var currentPath = DataHelper.ValnetiaApplicationData.Data;

            currentPath = DataHelper.GetDataBasePath();
            currentPath = DirUtils.CompleteDirName(currentPath);
            // connectorName is appended as given. A name containing separators would add extra
            // folder levels rather than one connector folder.
            currentPath += connectorName;
            currentPath = DirUtils.CompleteDirName(currentPath);
            currentPath += DirUtils.CompleteDirName(folderName);
            currentPath = DirUtils.CompleteDirName(currentPath);
            // Directory.CreateDirectory creates any missing parents and does nothing for folders
            // that exist, so this one call builds the base, connector and folder levels together.
            Directory.CreateDirectory(currentPath);

            // ScreenCaptures is appended without adding a separator, because the path already ends
            // with one after the calls above.
            currentPath += "ScreenCaptures";
            if (!STRUtils.IsNullOrEmpty(language))
            {
                // The language is added after a space, so each language gets its own captures
                // folder, for example "ScreenCaptures fr".
                currentPath = currentPath + " " + language;
            }
            currentPath = DirUtils.CompleteDirName(currentPath);
            // The captures folder, with its optional language suffix, is created here on its own,
            // before the date levels are added below.
            Directory.CreateDirectory(currentPath);

            // This folder uses today's date in the current culture's long format, while the folder
            // below uses dt. The two can differ when dt is not today.
            currentPath += DateTime.Now.ToLongDateString();
            currentPath = DirUtils.CompleteDirName(currentPath);
            // Example: dt 2/3 at 09:05 gives "<year>.02.03 [09.05]". Minutes are the finest step,
            // so captures taken in the same minute share a folder.
            currentPath = currentPath + dt.Year + "." + dt.Month.ToString("D2") + "." + dt.Day.ToString("D2") + " [" + dt.Hour.ToString("D2") + "." + dt.Minute.ToString("D2") + "]";
            currentPath = DirUtils.CompleteDirName(currentPath);
            // Creating the timestamp folder also creates the long-date folder above it, since
            // CreateDirectory builds every missing parent.
            Directory.CreateDirectory(currentPath);

            return currentPath;
        }

        /// <summary>
        /// fileName is appended directly, because ScreenShotPath always ends with a separator.
        /// </summary>
        public static string ScreenShotPathFile(int AccountId, string connectorName, string folderName, string fileName, DateTime dt, string language = null)
        {
            return ScreenShotPath(AccountId, connectorName, folderName, dt, language) + fileName;
        }

        /// <summary>
        /// Attachments for order progress states go in the account's Orders folder, which is
        /// created here.
        /// </summary>
        private static string BuildOrdersProgressStateAttachmentPathFileName(int AccountId, string fileName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // The account folder is named by the account ID alone, for example "<base>\42\".
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", AccountId));
            // The Orders folder inside the account folder, for example <base>\42\Orders\, ends
            // with a separator so the attachment file name can be appended directly.
            var directory = DirUtils.CompleteDirName(path + DirUtils.CompleteDirName(cst_DefaultOrderSettings));
            // The folder is created even when the caller only wants to read an attachment. The
            // attachment file itself is never created or opened here.
            Directory.CreateDirectory(directory);

            return directory + fileName;
        }

        /// <summary>
        /// Returns the path of a marker file in the account's Orders folder. The folder is created,
        /// but the file itself is not.
        /// </summary>
        public static string BuildOrdersLockFile(int AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Uses the same account Orders folder as the attachments, so the marker and the
            // attachment files share one directory.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", AccountId));
            var directory = DirUtils.CompleteDirName(path + DirUtils.CompleteDirName(cst_DefaultOrderSettings));
            Directory.CreateDirectory(directory);

            // The marker has no extension and no account part, since the folder already belongs to
            // one account.
            return directory + "ProcessLocked";
        }

        public static string SageBOTaxConfigFileName()
        {
            // TaxConfig.xml sits in the shared <base>\SageBO\Products\ folder with no account ID
            // in its name, so every account reads and writes the same file.
            return BuildProductImportFormatPathFileName(SageBODir) + "TaxConfig.xml";
        }

        public static string SageBOTaxStateConfigFileName()
        {
            // Same shared folder and no account part, as for the tax config file above. Only the
            // TaxStateConfig prefix tells this file apart.
            return BuildProductImportFormatPathFileName(SageBODir) + "TaxStateConfig.xml";
        }

        public static string SageBOTaxCountryConfigFileName()
        {
            return BuildProductImportFormatPathFileName(SageBODir) + "TaxCountryConfig.xml";
        }

        /// <summary>
        /// Shared product import-format folders are at base\folderName\Products\, with no account
        /// level. Different accounts are told apart by the file name.
        /// </summary>
        private static string BuildProductImportFormatPathFileName(string folderName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Example: folderName "SageBO" gives <base>\SageBO\Products\. The result is a folder
            // ending with a separator, and callers append the file name.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + DirUtils.CompleteDirName(cst_DefaultProductSettings));
            // CreateDirectory does nothing when the folder already exists, so calling the getters
            // repeatedly leaves the tree as it is.
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The diagnostic file goes under the SageBO folder. Its name is stamped to the minute, so
        /// two runs in the same minute use the same file name.
        /// </summary>
        public static string BuildDiagnosticFileName()
        {
            var path = DataHelper.ValnetiaApplicationData.Data;
            path = DataHelper.GetDataBasePath();
            path = DirUtils.CompleteDirName(path);
            // Diagnostics sit under <base>\SageBO\Diagnostic\, next to the SageBO format folders,
            // so they do not depend on any account.
            path += Misc.SageBODir;
            path = DirUtils.CompleteDirName(path);
            Directory.CreateDirectory(path);

            path += Diagnostic;
            path = DirUtils.CompleteDirName(path);
            // The Diagnostic folder is created, but the .xlsx file is only named here and not
            // created.
            Directory.CreateDirectory(path);
            DateTime dt = DateTime.Now;
            // Example: a run on 5 Jan at 14:07 gives "Diagnostic_<year>.01.05 [14.07].xlsx".
            path = path + "Diagnostic_" + dt.Year + "." + dt.Month.ToString("D2") + "." + dt.Day.ToString("D2") + " [" + dt.Hour.ToString("D2") + "." + dt.Minute.ToString("D2") + "].xlsx";
            return path;
        }

        private static string BuildUserImportFormatPathFileName(string folderName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Example: folderName "SageBO" gives <base>\SageBO\Users\, shared by all accounts. The
            // schema file names carry the account ID.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + DirUtils.CompleteDirName(cst_DefaultUserSettings));
            Directory.CreateDirectory(path);
            return path;
        }

        private static string BuildOrderExportFormatPathFileName(string folderName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + DirUtils.CompleteDirName(cst_DefaultOrderSettings));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Unlike the shared format folders, these include the account ID between the connector
        /// folder and Products.
        /// </summary>
        private static string BuildProductImportFormatPathFileNameOpenScript(string folderName, string AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + AccountId) + DirUtils.CompleteDirName(cst_DefaultProductSettings));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Returns the Settings.xml path under DownloadFormat\&lt;account&gt;\Orders\. The folder
        /// is created, but the file is not.
        /// </summary>
        private static string BuildOrderDownloadFormatPathFileName(string AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Example: account "42" gives <base>\DownloadFormat\42\Orders\. The folder is created
            // before Settings.xml is appended.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + DownloadFormatFileDir) + AccountId) + DirUtils.CompleteDirName(cst_DefaultOrderSettings));
            Directory.CreateDirectory(path);
            // Formatting a string with "{0}" returns it unchanged, so this appends Settings.xml as
            // is.
            return path + String.Format("{0}", DownloadFormatFileSettings);
        }

        private static string BuildQuotationDownloadFormatPathFileName(string AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Example: account "42" gives <base>\DownloadFormat\42\Quotations\Settings.xml. That
            // is the same file name as the order settings, but in a sibling folder.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + DownloadFormatFileDir) + AccountId) + DirUtils.CompleteDirName(Quotations));
            Directory.CreateDirectory(path);
            return path + String.Format("{0}", DownloadFormatFileSettings);
        }

        /// <summary>
        /// Returns the account's download-format folder without creating it.
        /// </summary>
        private static string DownloadFormatPathDirectory(string AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // This is the parent of the Orders and Quotations download folders,
            // <base>\DownloadFormat\<account>\. Nothing is created here, so a caller that lists it
            // must first check that it exists.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + DownloadFormatFileDir) + AccountId);
            return path;
        }

        private static string BuildUserImportFormatPathFileNameOpenScript(string folderName, string AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + AccountId) + DirUtils.CompleteDirName(cst_DefaultUserSettings));
            Directory.CreateDirectory(path);
            return path;
        }

        private static string BuildExportOrderFormatPathFileName(string folderName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Example: folderName "SageBE" gives <base>\SageBE\Orders\, shared by all accounts, so
            // the export file names carry the account ID.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + DirUtils.CompleteDirName(cst_DefaultOrderSettings));
            Directory.CreateDirectory(path);
            return path;
        }

        private static string BuildExportQuotationFormatPathFileName(string folderName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Same as the order export folder but ending in Quotations, for example
            // <base>\EBPImportFormat\Quotations\.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + DirUtils.CompleteDirName(Quotations));
            Directory.CreateDirectory(path);
            return path;
        }

        private static string BuildExportUserFormatPathFileName(string folderName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Builds the same path as BuildUserImportFormatPathFileName for the same folderName.
            // User import and user export schemas of a connector therefore share
            // <base>\<folderName>\Users\.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + folderName) + DirUtils.CompleteDirName(cst_DefaultUserSettings));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Image settings files sit directly in the account folder. The name has no extension, and
        /// the folder is created first.
        /// </summary>
        private static string BuildImageSettingsPathFileName(int AccountId, string fileName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Image settings sit in the account folder, for example <base>\42\, alongside the
            // layouts and infos.txt.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", AccountId));
            Directory.CreateDirectory(path);
            // fileName is appended as given, so with ImagesTransformationSettingsFile the result
            // is <base>\42\GeneralSettingsV2, with no extension.
            return path + fileName;
        }

        private static string BuildDiscountRulesPath(int AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // The DiscountRules folder is created under the account folder, and the path ends with
            // a separator.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", AccountId)) + cst_DiscountRules);
            // Example: account 42 gives <base>\42\DiscountRules\. The CSV and log file names are
            // appended to this path.
            Directory.CreateDirectory(path);
            return path;
        }

        private static string BuildProductPath(int AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Example: account 42 gives <base>\42\Products\, which is distinct from the shared
            // <base>\<connector>\Products\ format folders.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", AccountId)) + cst_Products);
            Directory.CreateDirectory(path);
            return path;
        }

        private static string BuildDynamicImageSettingsPathFileName(int AccountId, string fileName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Builds the same account-folder path as BuildImageSettingsPathFileName. The dynamic
            // and the per-connector settings differ only by the file name appended.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", AccountId));
            Directory.CreateDirectory(path);
            return path + fileName;
        }

        private static string BuildLayoutPathFileName(int AccountId, string fileName)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Layout files go straight into the account folder, so all layouts of one account
            // share <base>\<account>\.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", AccountId));
            Directory.CreateDirectory(path);
            return path + fileName;
        }

        public static string DeskTopDataDirectoryTaskLog(int accountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // The separator is added after CreateDirectory, so the returned path always ends with
            // one.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", accountId)) + cst_DirectoryNameTaskLog;
            Directory.CreateDirectory(path);
            return DirUtils.CompleteDirName(path);
        }

        public static string DeskTopDataPathFileName(IWSIdentity identity)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // Returns the account folder itself, created first and ending with a separator, rather
            // than a file path.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", identity.AccountId));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// The temp folder path ends with a separator only when create is true. With create = false
        /// the path ends in "temp", which is what DeleteTempFiles expects for DirectoryInfo.
        /// </summary>
        public static string DeskTopDataPathTempFileName(IWSIdentity identity, bool create = true)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            path = DataHelper.GetDataBasePath();
            path = DirUtils.CompleteDirName(path);
            path += STRUtils.Format("{0}", identity.AccountId);
            path = DirUtils.CompleteDirName(path);
            // The temp folder is <base>\<account>\temp. When create is false, nothing on this path
            // is created, including the account folder above it.
            path += "temp";

            if (create)
            {
                path = DirUtils.CompleteDirName(path);
                Directory.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Empties the account's temp folder if it exists. It never creates the folder.
        /// </summary>
        public static void DeleteTempFiles(IWSIdentity identity)
        {
            // Passing create = false keeps this check from making the folder, so a missing temp
            // folder stays missing and nothing is cleaned.
            var path = new DirectoryInfo(DeskTopDataPathTempFileName(identity, false));
            if (path.Exists)
            {
                DirUtils.CleanDirectory(path);
            }  
        }

        public static string DeskTopDataPathSageMuranoImage(IWSIdentity identity)
        {
            // The temp folder is created first, because the call uses create = true.
            var path = DirUtils.CompleteDirName(DeskTopDataPathTempFileName(identity) + Misc.SageMuranoDir);
            // Creates <base>\<account>\temp\SageMurano\ and returns it ending with a separator.
            Directory.CreateDirectory(path);
            return path;
        }

        public static string DeskTopDataPathEBPImage(IWSIdentity identity)
        {
            // Misc.EBP holds the same text as EBPDir, so the EBP image folder is
            // <base>\<account>\temp\EBP\.
            var path = DirUtils.CompleteDirName(DeskTopDataPathTempFileName(identity) + Misc.EBP);
            Directory.CreateDirectory(path);
            return path;
        }
        public static string DeskTopDataPathCielImage(IWSIdentity identity)
        {
            // Ciel images go to <base>\<account>\temp\Ciel\, beside the EBP and SageMurano temp
            // folders, so DeleteTempFiles on the temp folder reaches all three.
            var path = DirUtils.CompleteDirName(DeskTopDataPathTempFileName(identity) + Misc.CielDir);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string DeskTopProductImportFormatPathFileName()
        {
            // Returns <base>\ImportFormat\Products\, shared by every account.
            return BuildProductImportFormatPathFileName(ImportFormatFileDir);
        }

        public static string SageProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(SageFRImportFormatFileDir);
        }

        public static string SageBOProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(SageBODir);
        }

        public static string SageMuranoProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(SageMuranoDir);
        }

        public static string SageBEProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(SageBEDir);
        }

        public static string SageBEOrderExportFormatPathFileName()
        {
            // Returns <base>\SageBE\Orders\. SageBEOrderExportFileName adds the file name built
            // from the account ID.
            return BuildExportOrderFormatPathFileName(SageBEDir);
        }

        public static string DataPlugInfosTxt(IWSIdentity identity)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + STRUtils.Format("{0}", identity.AccountId));
            Directory.CreateDirectory(path);
            // Gives <base>\<account>\infos.txt. The folder is created, but the file is not.
            return path + cst_Infos;
        }

        public static string SageExportOrderFormatPathFileName()
        {
            // Returns <base>\ExportImportFormat\Orders\, the folder that
            // SageExportOrderSchemaFileName fills.
            return BuildExportOrderFormatPathFileName(SageFRExportFormatFileDir);
        }

        public static string SageUKProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(SageUKImportFormatFileDir);
        }

        public static string CielProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(CielImportFormatFileDir);
        }

        public static string CielUserImportFormatPathFileName()
        {
            // Ciel product, user and order formats share the CielImportFormat root and differ only
            // in the Products, Users or Orders subfolder.
            return BuildUserImportFormatPathFileName(CielImportFormatFileDir);
        }

        public static string CielOrderExportFormatPathFileName()
        {
            return BuildExportOrderFormatPathFileName(CielImportFormatFileDir);
        }

        public static string SageUKUserImportFormatPathFileName()
        {
            return BuildUserImportFormatPathFileName(SageUKImportFormatFileDir);
        }

        public static string DeskTopUserImportFormatPathFileName()
        {
            return BuildUserImportFormatPathFileName(ImportFormatFileDir);
        }

        public static string DeskTopOrderDownloadFormatPathFileName(int accountId)
        {
            // The account number becomes the folder name, so 42 gives
            // <base>\DownloadFormat\42\Orders\Settings.xml, with the folder created.
            return BuildOrderDownloadFormatPathFileName(accountId.ToString());
        }

        public static string DeskTopQuotationDownloadFormatPathFileName(int accountId)
        {
            return BuildQuotationDownloadFormatPathFileName(accountId.ToString());
        }

        public static string DeskTopDownloadFormatPathDirectory(int accountId)
        {
            // Unlike the two download getters above, this one does not create the folder.
            return DownloadFormatPathDirectory(accountId.ToString());
        }

        public static string SageUserImportFormatPathFileName()
        {
            return BuildUserImportFormatPathFileName(SageFRImportFormatFileDir);
        }

        public static string SageBOUserImportFormatPathFileName()
        {
            return BuildUserImportFormatPathFileName(SageBODir);
        }

        public static string SageBOOrderExportFormatPathFileName()
        {
            return BuildExportOrderFormatPathFileName(SageBODir);
        }

        public static string SageMuranoUserImportFormatPathFileName()
        {
            return BuildUserImportFormatPathFileName(SageMuranoDir);
        }

        public static string SageBEUserImportFormatPathFileName()
        {
            return BuildUserImportFormatPathFileName(SageBEDir);
        }

        public static string SageMuranoOnlineProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(SageMuranoOLImportFormatFileDir);
        }

        public static string SageMuranoOnlineCustomerImportFormatPathFileName()
        {
            // Customer formats for the online variant go in the Users subfolder, because they use
            // the user builder.
            return BuildUserImportFormatPathFileName(SageMuranoOLImportFormatFileDir);
        }

        public static string SageMuranoOnlineOrderSettingsPathFileName()
        {
            // Order settings use the export-order builder, which gives
            // <base>\SageMuranoOnlineImportFormat\Orders\.
            return BuildExportOrderFormatPathFileName(SageMuranoOLImportFormatFileDir);
        }

        public static string EBPProductImportFormatPathFileName()
        {
            return BuildProductImportFormatPathFileName(EBPImportFormatFileDir);
        }

        public static string EBPUserImportFormatPathFileName()
        {
            return BuildUserImportFormatPathFileName(EBPImportFormatFileDir);
        }

        public static string EBPOrderSettingsPathFileName()
        {
            return BuildExportOrderFormatPathFileName(EBPImportFormatFileDir);
        }

        public static string EBPQuotationSettingsPathFileName()
        {
            // Quotation settings get their own Quotations folder, so quotation and order files
            // with similar names never collide.
            return BuildExportQuotationFormatPathFileName(EBPImportFormatFileDir);
        }

        public static string ProductLayoutPathFileName(int AccountId, string language)
        {
            // Example: account 42 and language "fr" give <base>\42\ProductLayout-fr.xml, with the
            // account folder created.
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(ProductLayout, language));
        }

        public static string TaxRatesLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(TaxRatesLayout, language));
        }

        public static string TaskRequestedLayoutPathFileName(int AccountId)
        {
            // TaskRequestedLayout.xml has no {0}, so there is one file per account regardless of
            // language.
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(TaskRequested));
        }

        public static string TaxRulesLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(TaxRulesLayout, language));
        }

        public static string TaxRulesUserTaxClassLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(TaxRulesUserTaxClassLayout, language));
        }

        public static string TaxRulesProductTaxClassLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(TaxRulesProductTaxClassLayout, language));
        }

        public static string TaxRulesTaxRatesLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(TaxRulesTaxRatesLayout, language));
        }

        public static string UserLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(UserLayout, language));
        }

        public static string OrderLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(OrderLayout, language));
        }

        public static string OrderProgressStateLogsLayoutPathFileName(int AccountId, string language)
        {
            // Gives OrderProgressStateLogsLayoutV2-<language>.xml in the account folder.
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(OrderProgressStateLogsLayout, language));
        }

        public static string OrderDetailsLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(OrderDetailsLayout, language));
        }

        public static string QuotationLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(QuotationLayout, language));
        }

        public static string ImageLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(ImageLayout, language));
        }

        public static string SalesRepLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(SalesRepLayout, language));
        }

        public static string ProductTaxClassesLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(ProductTaxClassesLayout, language));
        }

        public static string UserTaxClassesLayoutPathFileName(int AccountId, string language)
        {
            return BuildLayoutPathFileName(AccountId, STRUtils.Format(UserTaxClassesLayout, language));
        }

        /// <summary>
        /// Returns the dynamic settings file when dynamic images are on, otherwise
        /// GeneralSettingsV2.
        /// </summary>
        public static string ImagesTransformationSettingsPathFileName(this int AccountId)
        {
            // When dynamic images are enabled, this and every other global-settings getter that
            // checks IsDynamicImages return the same DynamicImagesSettings file, so connectors
            // share one settings file in that mode.
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);                
            else
                return BuildImageSettingsPathFileName(AccountId, ImagesTransformationSettingsFile);
        }

        public static string DynamicImagesTransformationSettingsPathFileName(int AccountId)
        {
            // Always returns DynamicImagesSettings in the account folder, whatever
            // General.IsDynamicImages says.
            return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
        }

        public static string ImagesUnitTransformationSettingsPathFileName(int AccountId)
        {
            // There is no dynamic-images switch here: the unit settings file is returned in either
            // mode.
            return BuildImageSettingsPathFileName(AccountId, ImageUnitTransformationSettingsFile);
        }

        public static string ImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            // Follows the same switch as ImagesTransformationSettingsPathFileName, so with the
            // flag on both return the same file.
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
            else
                return BuildImageSettingsPathFileName(AccountId, ImageGlobalImportTransformationSettingsFile);
        }

        public static string ImageProductSettingsPathFileName(int AccountId)
        {
            return BuildImageSettingsPathFileName(AccountId, ImageProductSettingsFile);
        }

        public static string SageImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
            else
                return BuildImageSettingsPathFileName(AccountId, SageFRImageGlobalImportTransformationSettingsFile);
        }

        public static string SageBOImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
            else
                return BuildImageSettingsPathFileName(AccountId, SageBOImageGlobalImportTransformationSettingsFile);
        }

        public static string SageMuranoImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
            else
                return BuildImageSettingsPathFileName(AccountId, SageMuranoImageGlobalImportTransformationSettingsFile);
        }

        public static string SageUKImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
            else
                return BuildImageSettingsPathFileName(AccountId, SageUKImageGlobalImportTransformationSettingsFile);
        }

        public static string OpenScriptGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            // Example: account 42 gives <base>\42\OpenScriptImageGlobalTransformationSettings with
            // the flag off, and <base>\42\DynamicImagesSettings with it on.
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
            else
                return BuildImageSettingsPathFileName(AccountId, OpenScriptImageGlobalImportTransformationSettingsFile);
        }

        public static string EBPImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            // EBP keeps its own file name only while dynamic images are off.
            if (Ox.Sys.OxServices.Helpers.General.IsDynamicImages == true)
                return BuildDynamicImageSettingsPathFileName(AccountId, DynamicImagesSettingsFile);
            else
                return BuildImageSettingsPathFileName(AccountId, EBPImageGlobalImportTransformationSettingsFile);
        }

        /// <summary>
        /// This getter and the Ciel one ignore IsDynamicImages and always return their own file.
        /// </summary>
        public static string SageMuranoOLImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            return BuildImageSettingsPathFileName(AccountId, SageMuranoOLGlobalImportTransformationSettingsFile);
        }

        public static string CielImagesGlobalImportTransformationSettingsPathFileName(int AccountId)
        {
            return BuildImageSettingsPathFileName(AccountId, CielImageGlobalImportTransformationSettingsFile);
        }

        public static string FormatUserImportSchemaFileName(string filename)
        {
            // Example: "MyFormat" gives <base>\ImportFormat\Users\MyFormat.oximport. The folder is
            // shared, so only the name tells accounts apart.
            return Misc.DeskTopUserImportFormatPathFileName() + filename + ImportFileExt;
        }

        public static string FormatProductImportSchemaFileName(string filename)
        {
            return Misc.DeskTopProductImportFormatPathFileName() + filename + ImportFileExt;
        }

        public static string SageUserImportSchemaFileName(int AccountId)
        {
            // Example: account 42 gives <base>\SageImportFormat\Users\42.SageImport.
            return Misc.SageUserImportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + Misc.SageFRImportFileExt;
        }

        public static string OpenScriptConfig(int AccountId)
        {
            var path = DataHelper.ValnetiaApplicationData.Data;

            // The account's script folder path is built here and used by the return on the next line.
            path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + DirUtils.CompleteDirName(AccountId.ToString());
            // Example: account 42 gives <base>\OpenScript\42\Scripts\OpenScriptConfig.xml. Unlike
            // OpenScriptSettingsFileName, this creates nothing.
            return path + DirUtils.CompleteDirName(ScriptsDir) + "OpenScriptConfig.xml";
        }

        /// <summary>
        /// File name is &lt;account&gt;[_&lt;language&gt;][_temp].SageBO. The temp variant lets a
        /// format be saved next to the live one.
        /// </summary>
        public static string SageBOUserImportSchemaFileName(int AccountId, string language = null, bool temporary = false)
        {
            var path = Misc.SageBOUserImportFormatPathFileName();
            path += STRUtils.Format("{0}", AccountId);
            if (!string.IsNullOrEmpty(language))
            {
                // string.IsNullOrEmpty makes an empty language add nothing, so null and "" give
                // the same name.
                path = path + "_" + language;
            }
            if (temporary)
            {
                // The temp suffix follows the language, so account 42 with "fr" gives
                // 42_fr_temp.SageBO.
                path += "_temp";
            }
            path += Misc.SageBOFileExt;
            return path;
        }

        public static string SageMuranoUserImportSchemaFileName(int AccountId, string language)
        {
            var path = Misc.SageMuranoUserImportFormatPathFileName();
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                // Example: account 42 with "es" gives 42_es.SageMurano. Unlike the SageBO names,
                // there is no temp variant.
                path = path + "_" + language;
            }
            path += Misc.SageMuranoFileExt;
            return path;
        }

        public static string SageProductImportSchemaFileName(int AccountId)
        {
            return Misc.SageProductImportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + SageFRImportFileExt;
        }

        public static string SageBOProductImportSchemaFileName(int AccountId, string language, bool temporary = false)
        {
            // Builds the same name as the SageBO user schema but in the Products folder, so
            // <base>\SageBO\Products\42_fr.SageBO and <base>\SageBO\Users\42_fr.SageBO can exist
            // side by side.
            var path = Misc.SageBOProductImportFormatPathFileName();
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            if (temporary)
            {
                path += "_temp";
            }
            path += Misc.SageBOFileExt;
            return path;
        }

        public static string SageMuranoProductImportSchemaFileName(int AccountId, string language)
        {
            var path = Misc.SageMuranoProductImportFormatPathFileName();
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            path += Misc.SageMuranoFileExt;
            return path;
        }

        /// <summary>
        /// The default schema file is named "Products" and shared by all accounts. AccountId is not
        /// used.
        /// </summary>
        public static string SageMuranoProductDefaultImportSchemaFileName(int AccountId)
        {
            return Misc.SageMuranoProductImportFormatPathFileName() + "Products" + Misc.SageMuranoFileExt;
        }

        public static string SageBEProductImportSchemaFileName(int AccountId, string language)
        {
            // Example: account 42 with "nl" gives <base>\SageBE\Products\42_nl.SageBE.
            var path = Misc.SageBEProductImportFormatPathFileName();
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            path += Misc.SageBEFileExt;
            return path;
        }

        /// <summary>
        /// Example: version "2", account 42, language "fr" gives "Product_2_42_fr.ebp" in the EBP
        /// Products format folder.
        /// </summary>
        public static string EBPProductImportSchemaFileName(int AccountId, string language, string version, bool temporary = false)
        {
            // A null version concatenates as empty text, which gives Product__42.ebp with two
            // underscores.
            var path = Misc.EBPProductImportFormatPathFileName() + EBPProductFileName + "_" + version + "_";
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            if (temporary)
            {
                path += "_temp";
            }
            // The extension is added last, after the optional language and temp parts, so account
            // 42, version 2, "fr" and temporary give Product_2_42_fr_temp.ebp.
            path += Misc.EBPFileExt;
            return path;
        }

        public static string EBPProductDemoImportSchemaFileName(int AccountId, string language, string version)
        {
            // The demo variant has no temp flag, so the Product and ProductDemo names differ only
            // by their base name.
            var path = Misc.EBPProductImportFormatPathFileName() + EBPProductDemoFileName + "_" + version + "_";
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            path += Misc.EBPFileExt;
            return path;
        }

        public static string EBPUserImportSchemaFileName(int AccountId, string version, bool temporary = false)
        {
            // Customer schemas have no language part: version 2 and account 42 give
            // Customer_2_42.ebp.
            var path = Misc.EBPUserImportFormatPathFileName() + EBPCustomerFileName + "_" + version + "_";
            path += STRUtils.Format("{0}", AccountId);
            if (temporary)
            {
                path += "_temp";
            }
            path += Misc.EBPFileExt;
            return path;
        }

        public static string EBPUserDemoImportSchemaFileName(int AccountId, string version)
        {
            // Example: version 2 and account 42 give CustomerDemo_2_42.ebp in the EBP Users
            // folder.
            return Misc.EBPUserImportFormatPathFileName() + EBPCustomerDemoFileName + "_" + version + "_" + STRUtils.Format("{0}", AccountId) + Misc.EBPFileExt;
        }

        public static string EBPOrderSettingsFileName(int AccountId, string version)
        {
            // Example: version 2 and account 42 give Order_2_42.ebp in
            // <base>\EBPImportFormat\Orders\.
            return Misc.EBPOrderSettingsPathFileName() + EBPOrderFileName + "_" + version + "_" + STRUtils.Format("{0}", AccountId) + Misc.EBPFileExt;
        }

        public static string EBPQuotationSettingsFileName(int AccountId, string version)
        {
            // Quotation settings follow the order pattern but in the Quotations folder, as
            // Quotation_2_42.ebp.
            return Misc.EBPQuotationSettingsPathFileName() + EBPQuotationFileName + "_" + version + "_" + STRUtils.Format("{0}", AccountId) + Misc.EBPFileExt;
        }

        public static string EBPOrderDemoSettingsFileName(int AccountId, string version)
        {
            // OrderDemo files share the Orders folder with the Order files.
            return Misc.EBPOrderSettingsPathFileName() + EBPOrderDemoFileName + "_" + version + "_" + STRUtils.Format("{0}", AccountId) + Misc.EBPFileExt;
        }

        public static string EBPOrderDataCsvFileName(int AccountId)
        {
            // Example: account 42 gives OrdersData42.csv in the EBP Orders folder.
            return Misc.EBPOrderSettingsPathFileName() + EBPOrderCsvFileName + STRUtils.Format("{0}", AccountId) + ".csv";
        }

        /// <summary>
        /// A new GUID is used on every call, so each export gets its own file and two calls never
        /// return the same name.
        /// </summary>
        public static string DiscountRuleDataCSVFileName(int AccountId)
        {
            return BuildDiscountRulesPath(AccountId) + AccountId.ToString() + "_" + Guid.NewGuid().ToString() + ".csv";
        }
        /// <summary>
        /// Example: account 42 with fileName "stock" gives "42_stock.csv" in the account's Products
        /// folder.
        /// </summary>
        public static string ProductDataCSVFileName(int AccountId, string fileName)
        {
            return BuildProductPath(AccountId) + AccountId.ToString() + "_" + fileName + ".csv";
        }

        public static string DiscountRuleDataCSVLogFileName(int AccountId, string fileName)
        {
            // Log files share the DiscountRules folder with the CSVs but use .txt, for example
            // 42_<fileName>.txt.
            return BuildDiscountRulesPath(AccountId) + AccountId.ToString() + "_" + fileName + ".txt";
        }

        public static string EBPQuotationDataCsvFileName(int AccountId)
        {
            return Misc.EBPQuotationSettingsPathFileName() + EBPQuotationCsvFileName + STRUtils.Format("{0}", AccountId) + ".csv";
        }

        public static string EBPOrderCustomerDataCsvFileName(int AccountId)
        {
            // CustomerData42.csv here sits in the Orders folder. The quotation version below uses
            // the same name in Quotations.
            return Misc.EBPOrderSettingsPathFileName() + EBPCustomerCsvFileName + STRUtils.Format("{0}", AccountId) + ".csv";
        }

        public static string EBPQuotationCustomerDataCsvFileName(int AccountId)
        {
            return Misc.EBPQuotationSettingsPathFileName() + EBPCustomerCsvFileName + STRUtils.Format("{0}", AccountId) + ".csv";
        }

        public static string EBPOrderCommandBatchFileName(int AccountId)
        {
            // The command batch file is EBPCommand<account>.txt, one per folder, so orders and
            // quotations keep separate batch files.
            return Misc.EBPOrderSettingsPathFileName() + EBPCommandFileName + STRUtils.Format("{0}", AccountId) + ".txt";
        }

        public static string EBPQuotationCommandBatchFileName(int AccountId)
        {
            return Misc.EBPQuotationSettingsPathFileName() + EBPCommandFileName + STRUtils.Format("{0}", AccountId) + ".txt";
        }

        public static string SageBEProductDefaultImportSchemaFileName(int AccountId)
        {
            // As with the Murano default schema, AccountId is not part of the name, so every
            // account shares the SageBE Products\Products.SageBE file.
            return Misc.SageBEProductImportFormatPathFileName() + "Products" + Misc.SageBEFileExt;
        }

        public static string SageBEUserImportSchemaFileName(int AccountId)
        {
            // User and order export files for SageBE are both named <account>.SageBE and are kept
            // apart by the Users and Orders folders.
            return Misc.SageBEUserImportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + Misc.SageBEFileExt;
        }

        public static string SageBEOrderExportFileName(int AccountId)
        {
            return Misc.SageBEOrderExportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + Misc.SageBEFileExt;
        }

        public static string SageMuranoOnlineImportProductSchemaFileName(int AccountId, string language, string version)
        {
            // Example: version 1, account 42 and language "es" give Product_1_42_es.mol.
            var path = Misc.SageMuranoOnlineProductImportFormatPathFileName() + SageMuranoOLProductFileName + "_" + version + "_";
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            path += Misc.SageMuranoOLFileExt;
            return path;
        }

        public static string SageMuranoOnlineImportCustomerSchemaFileName(int AccountId, string language, string version)
        {
            // Customer schemas use the Users folder of SageMuranoOnlineImportFormat with the same
            // version and language pattern.
            var path = Misc.SageMuranoOnlineCustomerImportFormatPathFileName() + SageMuranoOLCustomerFileName + "_" + version + "_";
            path += STRUtils.Format("{0}", AccountId);
            if (!STRUtils.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            path += Misc.SageMuranoOLFileExt;
            return path;
        }

        public static string SageMuranoOnlineOrderSettingsFileName(int AccountId, string version)
        {
            // Order settings have no language part: Order_<version>_<account>.mol.
            return Misc.SageMuranoOnlineOrderSettingsPathFileName() + SageMuranoOLOrderFileName + "_" + version + "_" + STRUtils.Format("{0}", AccountId) + Misc.SageMuranoOLFileExt;
        }

        public static string SageFPSettingsFileName(int AccountId)
        {
            // SageFP settings sit directly in <base>\SageFP\, not in a Products, Users or Orders
            // subfolder.
            var path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + SageFPDir);
            Directory.CreateDirectory(path);
            // Example: account 42 gives "42Settings.SageFP", with no separator between the parts.
            return path + String.Format("{0}{1}{2}", AccountId, SageFPSettings, SageFPFileExt);
        }

        public static string SageFPProductImportSchemaFileName(int AccountId)
        {
            // Example: account 42 gives "42.SageFP" in the SageFP Products folder.
            return BuildProductImportFormatPathFileName(SageFPDir) + STRUtils.Format("{0}{1}", AccountId, SageFPFileExt);
        }

        public static string SageFPProductExportOrderSchemaFileName(int AccountId)
        {
            // Order and user export schemas share the name <account>.SageFP but live in the Orders
            // and Users folders.
            return BuildExportOrderFormatPathFileName(SageFPDir) + STRUtils.Format("{0}", AccountId) + SageFPFileExt;
        }

        public static string SageFPProductExportUserSchemaFileName(int AccountId)
        {
            return BuildExportUserFormatPathFileName(SageFPDir) + STRUtils.Format("{0}", AccountId) + SageFPFileExt;
        }

        public static string SageOneDirectory(int AccountId)
        {
            // Returns <base>\SageOne\<account>\ without creating it. The script counts below look
            // in <base>\OpenScript\<account>\Scripts\ instead.
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + SageOneScriptDir) + AccountId.ToString());
        }

        public static string SageOneInitialZipDirectory(string startUpPath)
        {
            // Bundled SageOne content is looked up under <startUpPath>\SageOne\. Nothing is
            // created.
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(startUpPath) + SageOneScriptDir);
        }

        public static bool SageOneDirInstalled(int AccountId)
        {
            // SageOne needs exactly three matching script folders. A fourth folder makes this
            // false, while the TS and FacturaPlus checks accept three or more.
            return SageOneScriptsCount(AccountId) == 3;
        }

        public static int SageOneScriptsCount(int AccountId)
        {
            // Counts subfolders whose names start with the SageOne pattern. Calling
            // OpenScriptSettingsDirectory creates the directory if it is missing, so a fresh
            // account gives 0 instead of an exception.
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId), SageOneScriptsPattern + "*")).Length;
        }

        public static string TSRevisoDirectory(int AccountId)
        {
            // Returns the per-account folder <base>\TSReviso\<account>\ without creating it.
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + TSRevisoScriptDir) + AccountId.ToString());
        }

        public static string TSRevisoInitialZipDirectory(string startUpPath)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(startUpPath) + TSRevisoScriptDir);
        }

        public static bool TSRevisoDirInstalled(int AccountId)
        {
            // Installed means at least three script folders with the TSReviso prefix.
            return TSRevisoScriptsCount(AccountId) >= 3;
        }

        public static int TSRevisoScriptsCount(int AccountId)
        {
            // GetDirectories looks only at the top level of the Scripts folder, so nested script
            // folders are not counted.
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId), TSRevisoScriptsPattern + "*")).Length;
        }

        public static string TSAlyanteDirectory(int AccountId)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + TSAlyanteScriptDir) + AccountId.ToString());
        }

        public static string TSAlyanteInitialZipDirectory(string startUpPath)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(startUpPath) + TSAlyanteScriptDir);
        }

        public static bool TSAlyanteDirInstalled(int AccountId)
        {
            // Three or more TSAlyante script folders count as installed. Two do not.
            return TSAlyanteScriptsCount(AccountId) >= 3;
        }

        public static int TSAlyanteScriptsCount(int AccountId)
        {
            // Counts top-level folders starting with Ox_DP_TSAlyante_ inside the account's Scripts
            // folder, creating that folder if needed.
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId), TSAlyanteScriptsPattern + "*")).Length;
        }

        public static string TSFattureInCloudDirectory(int AccountId)
        {
            // Returns <base>\TSFattureInCloud\<account>\ without creating it.
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + TSFattureInCloudScriptDir) + AccountId.ToString());
        }

        public static string TSFattureInCloudInitialZipDirectory(string startUpPath)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(startUpPath) + TSFattureInCloudScriptDir);
        }

        public static bool TSFattureInCloudDirInstalled(int AccountId)
        {
            // Uses the same three-folder threshold as the other TS connectors.
            return TSFattureInCloudScriptsCount(AccountId) >= 3;
        }

        public static int TSFattureInCloudScriptsCount(int AccountId)
        {
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId), TSFattureInCloudScriptsPattern + "*")).Length;
        }

        public static string TSMetodoDirectory(int AccountId)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + TSMetodoScriptDir) + AccountId.ToString());
        }

        public static string TSMetodoInitialZipDirectory(string startUpPath)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(startUpPath) + TSMetodoScriptDir);
        }

        public static bool TSMetodoDirInstalled(int AccountId)
        {
            return TSMetodoScriptsCount(AccountId) >= 3;
        }

        public static int TSMetodoScriptsCount(int AccountId)
        {
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId), TSMetodoScriptsPattern + "*")).Length;
        }

        public static string SageFacturaPlusDirectory(int AccountId)
        {
            // The FacturaPlus folder is <base>\FacturaPlus\<account>\. The count below reads the
            // Scripts folder, not this one.
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + FacturaPlusScriptDir) + AccountId.ToString());
        }

        public static string SageFacturaPlusInitialZipDirectory(string startUpPath)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(startUpPath) + FacturaPlusScriptDir);
        }

        public static bool SageFacturaPlusDirInstalled(int AccountId)
        {
            // Three matching folders are enough here, and more are accepted.
            return SageFacturaPlusScriptsCount(AccountId) >= 3;
        }

        public static int SageFacturaPlusScriptsCount(int AccountId)
        {
            // The FacturaPlus pattern has no trailing underscore, so any folder name starting with
            // "Ox_DP_FacturaPlus" is counted.
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId), FacturaPLusScriptsPattern + "*")).Length;
        }

        public static bool ExcelScheduledDirInstalled(int AccountId)
        {
            // Any single Excel scheduled script folder is enough to count as installed.
            return ExcelScheduledDirCount(AccountId) > 0;
        }

        public static int ExcelScheduledDirCount(int AccountId)
        {
            // The pattern starts with an underscore, so only folder names that begin with
            // "_Ox_Default_Script_" match.
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId), Misc.ExcelScheduledScriptsPattern + "*")).Length;
        }

        public static bool OnlyExcelScheduledDirInstalled(int AccountId)
        {
            // True only when every folder in the script settings directory matches the Excel
            // scheduled script pattern. An empty directory also gives true, because 0 - 0 == 0.
            return (Directory.GetDirectories(OpenScriptSettingsDirectory(AccountId)).Length - ExcelScheduledDirCount(AccountId)) == 0;
        }

        public static string OpenScriptDirectory(int AccountId)
        {
            // Returns <base>\OpenScript\<account>\ without creating it.
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + AccountId.ToString());
        }

        public static string OpenScriptSettingsFileName(int AccountId)
        {
            // The Scripts folder is created here so the caller can write Settings.xml straight
            // away.
            var path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + AccountId.ToString()) + ScriptsDir);
            Directory.CreateDirectory(path);
            // The file name is "Settings" + ".xml".
            return path + String.Format("{0}{1}", OpenScriptSettings, OpenScriptFileExt);
        }

        public static string OpenScriptSettingsFileNameExist(int AccountId)
        {
            // This builds the same path as OpenScriptSettingsFileName but never creates the
            // folder, so it can be used to test for the file without side effects.
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + AccountId.ToString()) + ScriptsDir) + String.Format("{0}{1}", OpenScriptSettings, OpenScriptFileExt);
        }

        public static string OpenScriptSettingsDirectory(int AccountId)
        {
            // This creates the folder on every call, so every caller of the script counts and
            // installed checks also creates it.
            var path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + AccountId.ToString()) + ScriptsDir);
            Directory.CreateDirectory(path);
            return path;
        }

        public static bool OpenScriptSettingsDirectoryExist(int AccountId)
        {
            // Tests the settings folder without creating it. OpenScriptSettingsDirectory would
            // create it as a side effect.
            return Directory.Exists(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + AccountId.ToString()) + ScriptsDir));
        }

        public static string OpenScriptShemaProductFilesDirectory(int AccountId)
        {
            // Example: account 42 gives <base>\OpenScript\42\Products\, a sibling of the Scripts
            // folder, created here.
            var path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + AccountId.ToString()) + cst_DefaultProductSettings);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string OpenScriptShemaUsersFilesDirectory(int AccountId)
        {
            // User schemas sit in <base>\OpenScript\<account>\Users\, created on each call.
            var path = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(DataHelper.GetDataBasePath()) + OpenScriptDir) + AccountId.ToString()) + cst_DefaultUserSettings);
            Directory.CreateDirectory(path);
            return path;
        }

        public static string OpenScriptProductImportSchemaFileName(string fileName, int AccountId)
        {
            // Example: "Catalog" for account 42 gives
            // <base>\OpenScript\42\Products\Catalog.OpenScript.
            return Misc.OpenScriptShemaProductFilesDirectory(AccountId) + fileName + Misc.OpenScriptSchemaFileExt;
        }

        public static string OpenScriptUserImportSchemaFileName(string fileName, int AccountId)
        {
            return Misc.OpenScriptShemaUsersFilesDirectory(AccountId) + fileName + Misc.OpenScriptSchemaFileExt;
        }

        /// <summary>
        /// Bundled script zips are read from &lt;startUpPath&gt;\OpenScript\Resources\.
        /// </summary>
        public static string OpenScriptInitialZipDirectory(string startUpPath)
        {
            return DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(startUpPath) + OpenScriptDir) + "Resources");
        }

        public static string SageExportOrderSchemaFileName(int AccountId, string language = null)
        {
            // Example: account 42 with "fr" gives <base>\ExportImportFormat\Orders\42_fr.SageBO. A
            // null language gives 42.SageBO.
            var path = Misc.SageExportOrderFormatPathFileName();
            path += STRUtils.Format("{0}", AccountId);
            if (!string.IsNullOrEmpty(language))
            {
                path = path + "_" + language;
            }
            // Sage FR order export files use the SageBO extension.
            path += Misc.SageBOFileExt;
            return path;
        }

        public static string FileVersion()
        {
            // Reads the file version of the entry assembly.
            return StandardAttributeUtils.GetAssemblyFileVersion(AssemblyUtils.GetEntryAssembly());
        }

        public static string SageUKProductImportSchemaFileName(int AccountId)
        {
            // Example: account 42 gives <base>\SageUKImportFormat\Products\42.SageUKImport.
            return Misc.SageUKProductImportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + SageUKImportFileExt;
        }

        public static string CielProductImportSchemaFileName(int AccountId, string language)
        {
            var path = Misc.CielProductImportFormatPathFileName();
            path += STRUtils.Format("{0}", AccountId);
            if (!string.IsNullOrEmpty(language))
            {
                // Only product schemas take a language part for Ciel. The user and order schemas
                // below are named by account ID alone.
                path = path + "_" + language;
            }
            path += Misc.CielImportFileExt;
            return path;
        }

        public static string CielUserImportSchemaFileName(int AccountId)
        {
            return Misc.CielUserImportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + Misc.CielImportFileExt;
        }

        public static string CielOrderExportSchemaFileName(int AccountId)
        {
            // The order export and user schemas are both named <account>.CielImport, in the Orders
            // and Users folders.
            return Misc.CielOrderExportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + Misc.CielImportFileExt;
        }

        public static string SageUKUserImportSchemaFileName(int AccountId)
        {
            return Misc.SageUKUserImportFormatPathFileName() + STRUtils.Format("{0}", AccountId) + SageUKImportFileExt;
        }

        public static string ExcelFileTempDirectory(int AccountId)
        {
            // Excel temp files go under the user's temp path in a Valnetia\<account>\ folder,
            // which is created here.
            string excelTempFilePath = Path.GetTempPath();
            // Example: account 42 gives <temp path>\Valnetia\42\, ending with a separator.
            excelTempFilePath = DirUtils.CompleteDirName(DirUtils.CompleteDirName(DirUtils.CompleteDirName(excelTempFilePath) + Misc.ValnetiaDirectoryName) + AccountId.ToString());
            Directory.CreateDirectory(excelTempFilePath);
            return excelTempFilePath;
        }

        public static int ProductsToUpdateCount(IWSIdentity identity)
        {
            // The count comes from SyncTables rows whose TableName is "Products", not from the
            // product table itself.
            if (identity != null)
            {
                // Each SyncTables row with TableName Products for this account adds one, so the
                // result is the number of such rows, not of distinct products.
                using (var service = new SyncTablesCRUDService())
                using (IITCCritere critereTable = new ITCEqualExpression("TableName", cst_Products))
                using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
                {
                    IITCCritere critereETout = new ITCAndExpression(critereClient, critereTable);
                    return service.Count(critereETout);
                }
            }
            // A null identity gives 0 here rather than a whole-table count.
            return 0;
        }

        public static int ProductsToUpload(IWSIdentity identity)
        {
            if (identity != null)
            {
                // Counts the account's products whose Uploaded column is null.
                using (var service = new ProductCRUDService())
                using (IITCCritere critereA = new ITCNullExpression("Uploaded"))
                using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
                using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                    return service.Count(critereETout);
            }
            return 0;
        }

        public static int ProductRelatedItemsToUpdateCount(IWSIdentity identity)
        {
            // Unlike the counts guarded by a null check, this one reads identity.AccountId
            // straight away, so identity must not be null.
            using (var service = new ProductCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("RelatedItemsNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                return service.Count(critereETout);
        }

        public static int ProductTextAttributesToUpdateCount(IWSIdentity identity)
        {
            // Counts the account's products whose TextAttributeNeedToUpdate flag is true. Like the
            // flag counts that follow, it has no null check on identity.
            using (var service = new ProductCRUDService())
            using (IITCCritere criterePasUpload = new ITCEqualExpression("TextAttributeNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, criterePasUpload))
                return service.Count(critereETout);
        }

        public static int ProductRelatedItemsOfToUpdateCount(IWSIdentity identity)
        {
            // Same shape as the related-items count, on the RelatedItemOfNeedToUpdate flag.
            using (var service = new ProductCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("RelatedItemOfNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                return service.Count(critereETout);
        }

        public static int ProductLowerEndItemsToUpdateCount(IWSIdentity identity)
        {
            using (var service = new ProductCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("LowerEndItemsNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                return service.Count(critereETout);
        }

        public static int ProductHigherEndItemsToUpdateCount(IWSIdentity identity)
        {
            using (var service = new ProductCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("HigherEndItemsNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                return service.Count(critereETout);
        }

        public static int ProductBundlesToUpdateCount(IWSIdentity identity)
        {
            // Each flag count builds one equality test on its flag, ANDs it with the account test,
            // and disposes all three criteria after Count returns.
            using (var service = new ProductCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("BundlesNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                return service.Count(critereETout);
        }

        public static int ProductTaxClassesToUpdateCount(IWSIdentity identity)
        {
            // Tax classes, rates and rules count as pending when Uploaded is null. identity must
            // not be null, because AccountId is read directly.
            using (var service = new ProductTaxClassesCRUDService())
            using (IITCCritere criterePasUpload = new ITCNullExpression("Uploaded"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, criterePasUpload))
                return service.Count(critereETout);
        }

        public static int UserTaxClassesToUpdateCount(IWSIdentity identity)
        {
            using (var service = new UserTaxClassesCRUDService())
            using (IITCCritere criterePasUpload = new ITCNullExpression("Uploaded"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, criterePasUpload))
                return service.Count(critereETout);
        }

        public static int TaxRatesToUpdateCount(IWSIdentity identity)
        {
            using (var service = new TaxRatesCRUDService())
            using (IITCCritere criterePasUpload = new ITCNullExpression("Uploaded"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, criterePasUpload))
                return service.Count(critereETout);
        }

        public static int TaxRulesToUpdateCount(IWSIdentity identity)
        {
            using (var service = new TaxRulesCRUDService())
            using (IITCCritere criterePasUpload = new ITCNullExpression("Uploaded"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, criterePasUpload))
                return service.Count(critereETout);
        }

        /// <summary>
        /// Returns 1 when the account flags its tax engine settings for upload, otherwise 0. Only
        /// the first matching account row is read.
        /// </summary>
        public static int TaxEngineToUpdate(IWSIdentity identity)
        {
            using (var service = new AccountCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("ID", identity.AccountId))
            {
                // Select loads the matching account rows, and only the first one is read.
                var res = service.Select(critereA);
                // If no account row has this ID, the result is 0.
                if (res.Count > 0)
                    return res[0].TaxEngineSettingsNeedsToUpload ? 1 : 0;
            }
            return 0;
        }

        public static int ProductFacetsToUpdateCount(IWSIdentity identity)
        {
            using (var service = new ProductCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("FacetsNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                return service.Count(critereETout);
        }

        public static int ProductRemoteURLToUpdateCount(IWSIdentity identity)
        {
            using (var service = new ProductCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("RemoteURLNeedToUpdate", true))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndExpression(critereClient, critereA))
                return service.Count(critereETout);
        }

        public static int CustomerDiscountRuleCount(IWSIdentity identity, bool updateOnly)
        {
            // A customer discount rule is one with a non-null UserID. With updateOnly set, only
            // rules still to send are counted.
            using (var service = new DiscountRulesCRUDService())
            using (IITCCritere criterePasUpload = new ITCNotNullExpression("UserID"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndJunction(criterePasUpload, critereClient))
            {
                if (updateOnly)
                {
                    // Adding this OR group narrows the count to rules not yet uploaded or marked
                    // inactive. It is added into the existing AND junction through a cast, so
                    // critereETout must stay an ITCAndJunction.
                    IITCCritere critereUploadNull = new ITCNullExpression("Uploaded");
                    IITCCritere critereActiveFalse = new ITCEqualExpression("Active", false);
                    IITCCritere predicateUpload = new ITCOrJunction(critereUploadNull, critereActiveFalse);
                    (critereETout as ITCAndJunction).Add(predicateUpload);
                }
                // Without updateOnly, the count covers every customer rule of the account,
                // uploaded or not.
                return service.Count(critereETout);
            }
        }

        public static int UserAddressesCount(IWSIdentity identity, bool updateOnly)
        {
            using (var service = new UserAddressesCRUDService())
            using (IITCCritere criterePasUpload = new ITCNotNullExpression("UserID"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndJunction(criterePasUpload, critereClient))
            {
                if (updateOnly)
                {
                    IITCCritere critereUploadNull = new ITCNullExpression("Uploaded");
                    // For addresses the second condition is ToDelete = true, not Active = false,
                    // so pending deletions count as pending uploads.
                    IITCCritere critereActiveFalse = new ITCEqualExpression("ToDelete", true);
                    IITCCritere predicateUpload = new ITCOrJunction(critereUploadNull, critereActiveFalse);
                    (critereETout as ITCAndJunction).Add(predicateUpload);
                }
                // Without updateOnly, every address with a UserID for the account is counted.
                return service.Count(critereETout);
            }
        }

        /// <summary>
        /// Returns 1 when the account's SyncDiscountRuleComputeMode is 1 and 0 otherwise, because
        /// the filter is on a single account ID.
        /// </summary>
        public static int SyncDiscountRuleComputeMode(IWSIdentity identity)
        {
            using (var service = new AccountCRUDService())
            using (IITCCritere critereA = new ITCEqualExpression("ID", identity.AccountId))
            using (IITCCritere critereB = new ITCEqualExpression("SyncDiscountRuleComputeMode", 1))
            using (ITCAndJunction critereETout = new ITCAndJunction())
            {
                // Both criteria go into one AND junction, so a count above 0 needs the ID match
                // and mode 1 together.
                critereETout.Add(critereA);
                critereETout.Add(critereB);
                return service.Count(critereETout);
            }
        }

        public static int ProductDiscountRuleCount(IWSIdentity identity, bool updateOnly)
        {
            // A product discount rule is one with a non-null PriceIndex.
            using (var service = new DiscountRulesCRUDService())
            using (IITCCritere criterePasUpload = new ITCNotNullExpression("PriceIndex"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndJunction(criterePasUpload, critereClient))
            {
                // updateOnly adds the same Uploaded-null-or-inactive test as the customer rule
                // count.
                if (updateOnly)
                {
                    IITCCritere critereUploadNull = new ITCNullExpression("Uploaded");
                    IITCCritere critereActiveFalse = new ITCEqualExpression("Active", false);
                    IITCCritere predicateUpload = new ITCOrJunction(critereUploadNull, critereActiveFalse);
                    (critereETout as ITCAndJunction).Add(predicateUpload);
                }
                return service.Count(critereETout);
            }
        }

        public static int UsersToUpdateCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                using (var service = new SyncTablesCRUDService())
                using (IITCCritere critereTable = new ITCEqualExpression("TableName", cst_DefaultUserSettings))
                using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
                {
                    // Counts SyncTables rows named Users for the account, in the same way
                    // ProductsToUpdateCount does for products.
                    IITCCritere critereETout = new ITCAndExpression(critereClient, critereTable);
                    return service.Count(critereETout);
                }
            }
            return 0;
        }

        public static int UserCustomerCodesCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                // Counts the account's users that have an ExternalID and a ValnetiaID other than
                // 0, through one three-part AND junction.
                using (var service = new UserCRUDService())
                using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
                using (IITCCritere critereExtId = new ITCNotNullExpression("ExternalID"))
                using (IITCCritere critereOxId = new ITCDiffExpression("ValnetiaID", 0))
                using (IITCCritere critere = new ITCAndJunction(critereClient, critereExtId, critereOxId))
                    return service.Count(critere);
            }
            return 0;
        }

        public static int ImagesToUpdateCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                // The table name here is the literal ImageGallery, not one of the class constants.
                using (var service = new SyncTablesCRUDService())
                using (IITCCritere critereTable = new ITCEqualExpression("TableName", "ImageGallery"))
                using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
                {
                    IITCCritere critereETout = new ITCAndExpression(critereClient, critereTable);
                    return service.Count(critereETout);
                }
            }
            return 0;
        }

        /// <summary>
        /// A null identity returns 0 rather than a whole-table count, unlike ProductsCount and the
        /// other counts.
        /// </summary>
        public static int ImagesCount(IWSIdentity identity)
        {
            if (identity == null)
                return 0;

            using (var service = new ImageGalleryCRUDServices())
            {
                // identity cannot be null here because of the early return above, so the
                // whole-table count below is never reached.
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                return SQLMapBuilder.GetCountTable<DataImageGallery>();
            }
        }

        public static int CountAllRecords()
        {
            // Passing null identities makes each part count its whole table, so this totals
            // products, users, orders and images across all accounts.
            return ProductsCount(null, null) +
                   UsersCount(null) +
                   OrdersCount(null) +
                   ImagesCount(null);
        }

        /// <summary>
        /// With a null identity, predicateList is ignored and the whole product table is counted.
        /// </summary>
        public static int ProductsCount(IWSIdentity identity, List<IITCCritere> predicateList)
        {
            using (var service = new ProductCRUDService())
            {
                if (identity != null)
                    using (IITCCritere identityPredicate = new ITCEqualExpression("AccountsId", identity.AccountId))
                    {
                        if (predicateList != null)
                        {
                            // The account criterion is appended to the caller's list, so the
                            // caller's list gains one item on every call.
                            predicateList.Add(identityPredicate);
                            // Example: a list with two criteria becomes three after the Add, and
                            // all three are ANDed in one junction.
                            IITCCritere globalPredicate = new ITCAndJunction(predicateList.ToArray());
                            return service.Count(globalPredicate);
                        }

                        // Without a list, only the account criterion is used.
                        return service.Count(identityPredicate);
                    }

                // A null identity counts the whole product table across all accounts.
                // CountAllRecords relies on this.
                return SQLMapBuilder.GetCountTable<DataProduct>();
            }
        }

        public static int UsersCount(IWSIdentity identity)
        {
            using (var service = new UserCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                // A null identity counts every user row, which CountAllRecords relies on.
                return SQLMapBuilder.GetCountTable<DataUser>();
            }
        }

        public static int OrdersCount(IWSIdentity identity)
        {
            using (var service = new OrderCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                // A null identity counts every order row, which CountAllRecords adds to its total.
                return SQLMapBuilder.GetCountTable<DataOrder>();
            }
        }

        public static int QuotationsCount(IWSIdentity identity)
        {
            using (var service = new QuotationCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                // A null identity counts the whole table for the DataOrder type.
                return SQLMapBuilder.GetCountTable<DataOrder>();
            }
        }

        public static int ShippingTypeCount(IWSIdentity identity)
        {
            using (var service = new ShippingTypeCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                // Shipping, payment and order source type counts all follow the same rule: the
                // account filter with an identity, the whole table without one.
                return SQLMapBuilder.GetCountTable<DataShippingType>();
            }
        }

        public static int PaymentTypeCount(IWSIdentity identity)
        {
            using (var service = new PaymentTypeCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                return SQLMapBuilder.GetCountTable<DataPaymentType>();
            }
        }

        public static int OrderSourceTypeCount(IWSIdentity identity)
        {
            using (var service = new OrderSourceTypeCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                return SQLMapBuilder.GetCountTable<DataOrderSourceType>();
            }
        }

        public static int OrderExportedCount(IWSIdentity identity)
        {
            using (var service = new OrderCRUDService())
            {
                // With an identity, only orders that have an ExportID are counted.
                if (identity != null)
                    using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
                    using (IITCCritere critereExpId = new ITCNotNullExpression("ExportID"))
                    using (IITCCritere critereETout = new ITCAndJunction())
                    {
                        (critereETout as ITCAndJunction).Add(critereClient);
                        (critereETout as ITCAndJunction).Add(critereExpId);
                        return service.Count(critereETout);
                    }

                // A null identity counts every row of the DataOrder table, not just exported ones.
                return SQLMapBuilder.GetCountTable<DataOrder>();
            }
        }

        public static int MappingTitleCount(IWSIdentity identity)
        {
            using (var service = new MappingTitleCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                // The mapping counts follow the same pattern, so a null identity counts the
                // mapping rows of all accounts.
                return SQLMapBuilder.GetCountTable<DataMappingTitle>();
            }
        }

        public static int MappingPaymentMethodCount(IWSIdentity identity)
        {
            using (var service = new MappingPaymentMethodCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                return SQLMapBuilder.GetCountTable<DataMappingPaymentMethod>();
            }
        }

        public static int MappingLanguageCount(IWSIdentity identity)
        {
            using (var service = new MappingLanguageCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                return SQLMapBuilder.GetCountTable<DataMappingLanguage>();
            }
        }

        public static int MappingCountryCount(IWSIdentity identity)
        {
            using (var service = new MappingCountryCRUDService())
            {
                if (identity != null)
                    using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                        return service.Count(critereETout);

                return SQLMapBuilder.GetCountTable<DataMappingCountry>();
            }
        }

        /// <summary>
        /// A null identity gives 0, not a count across all accounts.
        /// </summary>
        public static int OrdersNotExportedCount(IWSIdentity identity, bool all, IList<IITCCritere> predicateList)
        {
            if (identity != null)
            {
                using (var service = new OrderCRUDService())
                {
                    // Criteria are first gathered in a list, so the optional ExportID test and the
                    // caller's criteria can be added before one AND junction is built.
                    var globalPredicate = new List<IITCCritere>();
                    globalPredicate.Add(new ITCEqualExpression("AccountsId", identity.AccountId));
                    // With all = false, only orders without an ExportID are counted. With all =
                    // true, every order of the account that matches the extra criteria is counted.
                    if (!all)
                    {
                        globalPredicate.Add(new ITCNullExpression("ExportID"));
                    }
                    if (predicateList != null)
                    {
                        // Caller criteria are ANDed with the account test, so they can only narrow
                        // the count and never widen it to other accounts.
                        globalPredicate.AddRange(predicateList);
                    }
                    // Criteria built here and those from the caller are ANDed together, and the
                    // junction is disposed after the count.
                    using (var globalCriteria = new ITCAndJunction(globalPredicate.ToArray()))
                        return service.Count(globalCriteria);
                }
            }
            return 0;
        }

        public static int QuotationsNotExportedCount(IWSIdentity identity, bool all, IList<IITCCritere> predicateList)
        {
            if (identity != null)
            {
                using (var service = new QuotationCRUDService())
                {
                    var globalPredicate = new List<IITCCritere>();
                    // Quotations use the same rules as OrdersNotExportedCount: ExportID must be
                    // null unless all is true.
                    globalPredicate.Add(new ITCEqualExpression("AccountsId", identity.AccountId));
                    if (!all)
                    {
                        globalPredicate.Add(new ITCNullExpression("ExportID"));
                    }
                    if (predicateList != null)
                    {
                        globalPredicate.AddRange(predicateList);
                    }
                    using (var globalCriteria = new ITCAndJunction(globalPredicate.ToArray()))
                        return service.Count(globalCriteria);
                }
            }
            return 0;
        }

        public static int OrdersNotExportedToExcelCount(IWSIdentity identity, IList<IITCCritere> predicateList)
        {
            if (identity != null)
            {
                using (var service = new OrderCRUDService())
                {
                    var globalPredicate = new List<IITCCritere>();
                    globalPredicate.Add(new ITCEqualExpression("AccountsId", identity.AccountId));
                    // Without caller criteria, "not exported to Excel" means a null ExportDate.
                    // When criteria are given, they replace that test rather than add to it.
                    if (predicateList == null)
                    {
                        globalPredicate.Add(new ITCNullExpression("ExportDate"));
                    }
                    // An empty but non-null list therefore counts every order of the account,
                    // because the ExportDate test is skipped and nothing replaces it.
                    if (predicateList != null)
                    {
                        globalPredicate.AddRange(predicateList);
                    }
                    using (var globalCriteria = new ITCAndJunction(globalPredicate.ToArray()))
                        return service.Count(globalCriteria);
                }
            }
            return 0;
        }

        public static int QuotationsNotExportedToExcelCount(IWSIdentity identity, IList<IITCCritere> predicateList)
        {
            if (identity != null)
            {
                using (var service = new QuotationCRUDService())
                {
                    var globalPredicate = new List<IITCCritere>();
                    // Quotations follow the same rule as orders for the ExportDate test, including
                    // the empty-list case.
                    globalPredicate.Add(new ITCEqualExpression("AccountsId", identity.AccountId));
                    if (predicateList == null)
                    {
                        globalPredicate.Add(new ITCNullExpression("ExportDate"));
                    }
                    if (predicateList != null)
                    {
                        globalPredicate.AddRange(predicateList);
                    }
                    using (var globalCriteria = new ITCAndJunction(globalPredicate.ToArray()))
                        return service.Count(globalCriteria);
                }
            }
            return 0;
        }

        public static int OrdersNotTransferred(IWSIdentity identity, bool all, IList<IITCCritere> predicateList)
        {
            if (identity != null)
            {
                using (var service = new OrderCRUDService())
                {
                    var globalPredicate = new List<IITCCritere>();
                    using (var idPredicate = new ITCEqualExpression("AccountsId", identity.AccountId))
                    {
                        globalPredicate.Add(idPredicate);
                        using (var isNullPredicate = new ITCNullExpression("AccountingTransfer"))
                         using (var notTransferedPredicate = new ITCEqualExpression("AccountingTransfer", 0))
                                using (var notTransferedPredicate2 = new ITCOrJunction(isNullPredicate, notTransferedPredicate))
                                    {
                                        // With all = false, an order counts as not transferred
                                        // when AccountingTransfer is null or 0.
                                        if (all == false)
                                        {
                                            globalPredicate.Add(notTransferedPredicate2);
                                        }
                                        if (predicateList != null)
                                        {
                                            // Caller criteria are added after the transfer test.
                                            // With all = true, they are the only filter besides
                                            // the account.
                                            globalPredicate.AddRange(predicateList);
                                        }
                                        // The OR junction and its parts are disposed when these
                                        // using blocks end, which is after Count has run.
                                        using (var globalCriteria = new ITCAndJunction(globalPredicate.ToArray()))
                                            return service.Count(globalCriteria);
                                    }
                    }
                }
            }
            return 0;
        }

        public static int OrdersDetailCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                // Order detail rows are counted by their own AccountsId column, not through the
                // parent order.
                using (var service = new OrderDetailCRUDService())
                using (IITCCritere critereA = new ITCEqualExpression("AccountsId", identity.AccountId))
                    return service.Count(critereA);
            }
            return 0;
        }

        public static int QuotationsDetailCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                // Quotation, tax and bundle detail counts follow the same rule: 0 for a null
                // identity, otherwise all detail rows of the account.
                using (var service = new QuotationDetailCRUDService())
                using (IITCCritere critereA = new ITCEqualExpression("AccountsId", identity.AccountId))
                    return service.Count(critereA);
            }
            return 0;
        }

        public static int OrdersTaxDetailCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                using (var service = new OrderTaxDetailCRUDService())
                using (IITCCritere critereA = new ITCEqualExpression("AccountsId", identity.AccountId))
                    return service.Count(critereA);
            }
            return 0;
        }

        public static int QuotationsTaxDetailCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                using (var service = new QuotationTaxDetailCRUDService())
                using (IITCCritere critereA = new ITCEqualExpression("AccountsId", identity.AccountId))
                    return service.Count(critereA);
            }
            return 0;
        }

        public static int QuotationsBundleDetailCount(IWSIdentity identity)
        {
            if (identity != null)
            {
                using (var service = new QuotationBundleDetailsCRUDService())
                using (IITCCritere critereA = new ITCEqualExpression("AccountsId", identity.AccountId))
                    return service.Count(critereA);
            }
            return 0;
        }

        public static string orderProgressStateCRUDFileName(IWSIdentity identity, string attachmentFileName)
        {
            // identity.AccountId is read directly, so identity must not be null. The Orders folder
            // is created as a side effect.
            return BuildOrdersProgressStateAttachmentPathFileName(identity.AccountId, attachmentFileName);
        }

        public static int OrdersProgressStateToUpdateCount(IWSIdentity identity, bool updateOnly, IITCCritere predicate = null)
        {
            // Any failure while building or running the query gives 0, so a database error looks
            // the same as "nothing pending".
            try
            {
                if (identity != null)
                {
                    using (var service = new OrderProgressStatesHistoryCRUDService())
                    {
                        var globalPredicate = new List<IITCCritere>();
                        // The account test comes first in the list, then the non-null filters, the
                        // optional caller criterion and the Uploaded test.
                        globalPredicate.Add(new ITCEqualExpression("AccountsId", identity.AccountId));
                        // Only history rows that have both a ValnetiaID and a ProgressStateID are
                        // counted.
                        globalPredicate.Add(new ITCNotNullExpression("ValnetiaID"));
                        globalPredicate.Add(new ITCNotNullExpression("ProgressStateID"));
                        if (predicate != null)
                        {
                            // An extra caller criterion is ANDed with the account and non-null
                            // filters, never used alone.
                            globalPredicate.Add(predicate);
                        }
                        if (updateOnly)
                        {
                            // With updateOnly set, only rows not yet uploaded are counted.
                            globalPredicate.Add(new ITCNullExpression("Uploaded"));
                        }
                        using (var globalCriteria = new ITCAndJunction(globalPredicate.ToArray()))
                            return service.Count(globalCriteria);
                    }
                }
                // A null identity gives 0 without touching the database.
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        public static int OrdersToUpdateCount(IWSIdentity identity)
        {
            try
            {
                if (identity != null)
                {
                    using (var service = new OrderCRUDService())
                    {
                        var globalPredicate = new List<IITCCritere>();
                        globalPredicate.Add(new ITCEqualExpression("AccountsId", identity.AccountId));
                        // Counts the account's orders whose tracking flag says they still need to
                        // be sent. Errors give 0.
                        globalPredicate.Add(new ITCEqualExpression("TrackingToBeUpdated", true));
                        using (var globalCriteria = new ITCAndJunction(globalPredicate.ToArray()))
                            return service.Count(globalCriteria);
                    }
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        public static int ProductPackageCount(IWSIdentity identity, bool updateOnly)
        {
            // Counts packaging rows that have a product and a non-zero ProductPriceID for the
            // account.
            using (var service = new ProductPackagingCRUDService())
            using (IITCCritere criteriaPriceProductId = new ITCNotNullExpression("ProductID"))
            using (IITCCritere criteriaPriceId = new ITCDiffExpression("ProductPriceID", 0))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndJunction(criteriaPriceProductId, criteriaPriceId, critereClient))
            {
                if (updateOnly)
                {
                    IITCCritere critereUploadNull = new ITCNullExpression("Uploaded");
                    // With updateOnly set, rows never uploaded or marked for deletion are counted,
                    // because both must be sent.
                    IITCCritere critereUploadFalse = new ITCEqualExpression("ToDelete", true);
                    IITCCritere predicateUpload = new ITCOrJunction(critereUploadNull, critereUploadFalse);
                    (critereETout as ITCAndJunction).Add(predicateUpload);
                }
                // Without updateOnly, all priced packaging rows of the account are counted.
                return service.Count(critereETout);
            }
        }

        public static int UserProductPackagingPriceCount(IWSIdentity identity, bool updateOnly)
        {
            // Counts packaging rows that have a product and a non-zero UserID for the account.
            using (var service = new ProductPackagingCRUDService())
            using (IITCCritere criteriaPriceProductId = new ITCNotNullExpression("ProductID"))
            using (IITCCritere criteriaPriceId = new ITCDiffExpression("UserID", 0))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndJunction(criteriaPriceProductId, criteriaPriceId, critereClient))
            {
                if (updateOnly)
                {
                    IITCCritere critereUploadNull = new ITCNullExpression("Uploaded");
                    IITCCritere critereUploadFalse = new ITCEqualExpression("ToDelete", true);
                    IITCCritere predicateUpload = new ITCOrJunction(critereUploadNull, critereUploadFalse);
                    (critereETout as ITCAndJunction).Add(predicateUpload);
                }
                // With updateOnly, the same Uploaded-null-or-ToDelete test as in
                // ProductPackageCount is added.
                return service.Count(critereETout);
            }
        }

        /// <summary>
        /// identity must not be null past the first check, because identity.AccountId is read when
        /// the criteria are built.
        /// </summary>
        public static bool IsImagesAvailableInDb(IWSIdentity identity)
        {
            // Any row in the image gallery is enough. Otherwise the product image file-name
            // columns are checked.
            if (Misc.ImagesCount(identity) != 0)
                return true;
            // A product counts as having images if any of the 32 image file-name columns, main,
            // small and ten additional sets, is non-null for the account.
            using (ProductExtCRUDService service = new ProductExtCRUDService())
            using (IITCCritere critereA0 = new ITCNotNullExpression("BigImgFileName"))
            using (IITCCritere critereA1 = new ITCNotNullExpression("SmallImgFileName"))
            using (IITCCritere critereA2 = new ITCNotNullExpression("AdditionalImageImgFileName1"))
            using (IITCCritere critereA3 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName1"))
            using (IITCCritere critereA4 = new ITCNotNullExpression("AdditionalImageZoomImgFileName1"))
            using (IITCCritere critereA5 = new ITCNotNullExpression("AdditionalImageImgFileName2"))
            using (IITCCritere critereA6 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName2"))
            using (IITCCritere critereA7 = new ITCNotNullExpression("AdditionalImageZoomImgFileName2"))
            using (IITCCritere critereA8 = new ITCNotNullExpression("AdditionalImageImgFileName3"))
            using (IITCCritere critereA9 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName3"))
            using (IITCCritere critereA10 = new ITCNotNullExpression("AdditionalImageZoomImgFileName3"))
            using (IITCCritere critereA11 = new ITCNotNullExpression("AdditionalImageImgFileName4"))
            using (IITCCritere critereA12 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName4"))
            using (IITCCritere critereA13 = new ITCNotNullExpression("AdditionalImageZoomImgFileName4"))
            using (IITCCritere critereA14 = new ITCNotNullExpression("AdditionalImageImgFileName5"))
            using (IITCCritere critereA15 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName5"))
            using (IITCCritere critereA16 = new ITCNotNullExpression("AdditionalImageZoomImgFileName5"))
            using (IITCCritere critereA17 = new ITCNotNullExpression("AdditionalImageImgFileName6"))
            using (IITCCritere critereA18 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName6"))
            using (IITCCritere critereA19 = new ITCNotNullExpression("AdditionalImageZoomImgFileName6"))
            using (IITCCritere critereA20 = new ITCNotNullExpression("AdditionalImageImgFileName7"))
            using (IITCCritere critereA21 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName7"))
            using (IITCCritere critereA22 = new ITCNotNullExpression("AdditionalImageZoomImgFileName7"))
            using (IITCCritere critereA23 = new ITCNotNullExpression("AdditionalImageImgFileName8"))
            using (IITCCritere critereA24 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName8"))
            using (IITCCritere critereA25 = new ITCNotNullExpression("AdditionalImageZoomImgFileName8"))
            using (IITCCritere critereA26 = new ITCNotNullExpression("AdditionalImageImgFileName9"))
            using (IITCCritere critereA27 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName9"))
            using (IITCCritere critereA28 = new ITCNotNullExpression("AdditionalImageZoomImgFileName9"))
            using (IITCCritere critereA29 = new ITCNotNullExpression("AdditionalImageImgFileName10"))
            using (IITCCritere critereA30 = new ITCNotNullExpression("AdditionalImageThumbnailImgFileName10"))
            using (IITCCritere critereA31 = new ITCNotNullExpression("AdditionalImageZoomImgFileName10"))
            using (IITCCritere critereUpdate = new ITCOrJunction(critereA0,
                                                                 critereA1,
                                                                 critereA2,
                                                                 critereA3,
                                                                 critereA4,
                                                                 critereA5,
                                                                 critereA6,
                                                                 critereA7,
                                                                 critereA8,
                                                                 critereA9,
                                                                 critereA10,
                                                                 critereA11,
                                                                 critereA12,
                                                                 critereA13,
                                                                 critereA14,
                                                                 critereA15,
                                                                 critereA16,
                                                                 critereA17,
                                                                 critereA18,
                                                                 critereA19,
                                                                 critereA20,
                                                                 critereA21,
                                                                 critereA22,
                                                                 critereA23,
                                                                 critereA24,
                                                                 critereA25,
                                                                 critereA26,
                                                                 critereA27,
                                                                 critereA28,
                                                                 critereA29,
                                                                 critereA30,
                                                                 critereA31))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndJunction(critereUpdate, critereClient))
                return service.Count(critereETout) == 0 ? false : true;
        }

        public static int ProductCountInPackages(IWSIdentity identity)
        {
            // The distinct-product count is done by the service, so its rule is not set here.
            using (var service = new ProductPackagingCRUDService())
                return service.CountDistinctProduct(identity);
        }

        public static int ProductLinkedItemCount(IWSIdentity identity, bool updateOnly)
        {
            // Linked items need both ends set: ProductID and LinkedProductID must be non-null.
            using (var service = new ProductLinkedItemCRUDService())
            using (IITCCritere criteriaPriceProductId = new ITCNotNullExpression("ProductID"))
            using (IITCCritere criteriaLinkedProductId = new ITCNotNullExpression("LinkedProductID"))
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            using (IITCCritere critereETout = new ITCAndJunction(criteriaPriceProductId, criteriaLinkedProductId, critereClient))
            {
                if (updateOnly)
                {
                    IITCCritere critereUploadNull = new ITCNullExpression("Uploaded");
                    IITCCritere critereUploadFalse = new ITCEqualExpression("ToDelete", true);
                    IITCCritere predicateUpload = new ITCOrJunction(critereUploadNull, critereUploadFalse);
                    (critereETout as ITCAndJunction).Add(predicateUpload);
                }
                // Without updateOnly, every linked pair of the account is counted, uploaded or
                // not.
                return service.Count(critereETout);
            }
        }

        public static int ProductLinkedItemCountInPackages(IWSIdentity identity)
        {
            // Uses the linked-item service's own distinct-product count, with the identity passed
            // through.
            using (var service = new ProductLinkedItemCRUDService())
                return service.CountDistinctProduct(identity);
        }

        public static int SalesRepCount(IWSIdentity identity, bool updateOnly)
        {
            using (var service = new SalesRepCRUDService())
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            {
                // Without updateOnly, every sales rep of the account is counted.
                IITCCritere critereETout = critereClient;
                if (updateOnly)
                {
                    IITCCritere critereUploadNull = new ITCNullExpression("Uploaded");
                    IITCCritere critereUploadFalse = new ITCEqualExpression("ToDelete", true);
                    IITCCritere predicateUpload = new ITCOrJunction(critereUploadNull, critereUploadFalse);
                    // Wrapping in a new AND expression keeps the plain account filter unchanged
                    // when updateOnly is false.
                    critereETout = new ITCAndExpression(critereETout, predicateUpload);
                }
                // Example: with updateOnly true, the count covers reps of the account that have
                // never been uploaded or are marked ToDelete.
                return service.Count(critereETout);
            }
        }

        public static int TaxRulesCount(IWSIdentity identity, bool updateOnly)
        {
            using (var service = new TaxRulesCRUDService())
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            {
                IITCCritere critereETout = critereClient;
                if (updateOnly)
                {
                    // The null-upload criterion is disposed as soon as the using statement ends,
                    // before the combined criterion is passed to Count.
                    using (IITCCritere critereUploadNull = new ITCNullExpression("Uploaded"))
                        critereETout = new ITCAndExpression(critereETout, critereUploadNull);
                }
                // Without updateOnly, every tax rule of the account is counted.
                return service.Count(critereETout);
            }
        }

        public static int TaxRatesCount(IWSIdentity identity, bool updateOnly)
        {
            using (var service = new TaxRatesCRUDService())
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            {
                IITCCritere critereETout = critereClient;
                if (updateOnly)
                {
                    using (IITCCritere critereUploadNull = new ITCNullExpression("Uploaded"))
                        critereETout = new ITCAndExpression(critereETout, critereUploadNull);
                }
                return service.Count(critereETout);
            }
        }

        public static int UserTaxClassCount(IWSIdentity identity, bool updateOnly)
        {
            using (var service = new UserTaxClassesCRUDService())
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            {
                IITCCritere critereETout = critereClient;
                if (updateOnly)
                {
                    using (IITCCritere critereUploadNull = new ITCNullExpression("Uploaded"))
                        critereETout = new ITCAndExpression(critereETout, critereUploadNull);
                }
                // Tax rates, user tax classes and product tax classes follow the same shape as
                // TaxRulesCount.
                return service.Count(critereETout);
            }
        }

        public static int ProductTaxClassCount(IWSIdentity identity, bool updateOnly)
        {
            using (var service = new ProductTaxClassesCRUDService())
            using (IITCCritere critereClient = new ITCEqualExpression("AccountsId", identity.AccountId))
            {
                IITCCritere critereETout = critereClient;
                if (updateOnly)
                {
                    using (IITCCritere critereUploadNull = new ITCNullExpression("Uploaded"))
                        critereETout = new ITCAndExpression(critereETout, critereUploadNull);
                }
                return service.Count(critereETout);
            }
        }

        public static int ProductPackagingRepCount(IWSIdentity identity)
        {
            // Counts every packaging row of the account, without the ProductID, price and user
            // filters of ProductPackageCount.
            using (var service = new ProductPackagingCRUDService())
            using (IITCCritere critereETout = new ITCEqualExpression("AccountsId", identity.AccountId))
                return service.Count(critereETout);
        }

        /// <summary>
        /// Saves the script version configuration for an account as a binary-serialised file in the
        /// account's script settings folder. Returns an ok result with the file path, or an
        /// internal-server-error result. Never throws.
        /// </summary>
        public static IResult WriteConfig(ConfigOpenScriptEntity configEntity, int accountID)
        {
            // Declared before try so the catch and finally blocks can reach the file path. It
            // stays null only if the lookup itself throws.
            IDataResult<string> pathDirResult = null;

            try
            {
                // The lookup also creates the Scripts folder, so a new file can be saved below
                // without further checks.
                pathDirResult = GetOpenScriptConfigFilePath(accountID);
                // A path lookup failure is passed on as an internal-server-error result rather
                // than as an exception.
                if (pathDirResult.IsError)
                    return new DataResultService<string>(null, Constants.RestHttpInternalServerErrorCode, pathDirResult.ErrorDetails);

                // An existing file is merged rather than overwritten, so connectors already stored
                // on disk survive a write that names only some of them. A missing file takes the
                // other branch and is written whole from configEntity.
                if(pathDirResult != null && pathDirResult.Data != null && File.Exists(pathDirResult.Data))
                {
                    // The config file is kept read-only between calls. It must be made writable
                    // before it is rewritten, and the finally block sets read-only again.
                    if (FilesUtils.GetFileIsReadOnly(pathDirResult.Data))
                        FilesUtils.SetReadOnlyFile(pathDirResult.Data, false);

                    ConfigOpenScriptEntity configCurrentEntity = null;
                    // If the stored file cannot be deserialised, the exception goes to the outer
                    // catch. That catch deletes the file and returns an error instead of saving
                    // the incoming entity.
                    configCurrentEntity = SerializationUtils.LoadObjectBinnary<ConfigOpenScriptEntity>(pathDirResult.Data);
                    
                    // The merge runs only when the stored list has entries and the incoming list
                    // is not empty. An incoming empty or null list leaves the stored list
                    // unchanged.
                    if(configCurrentEntity.ConnectorsByOpenScriptConfigList != null && configCurrentEntity.ConnectorsByOpenScriptConfigList.Count > 0)
                    {
                        if (configEntity.ConnectorsByOpenScriptConfigList != null && configEntity.ConnectorsByOpenScriptConfigList.Count > 0)
                        {
                            // The loop enumerates the incoming list and changes only the stored
                            // list, so the Add and Remove calls inside do not disturb the
                            // enumeration.
                            foreach (ConnectorsByOpenScriptConfig conn in configEntity.ConnectorsByOpenScriptConfigList)
                            {
                                // The lookup is by conn.Name, so two incoming entries with the
                                // same name are each matched against the same stored entry. The
                                // later one wins if its fields differ.
                                ConnectorsByOpenScriptConfig currConn = configCurrentEntity.GetConnectorByOpenScriptConfig(conn.Name);

                                // Check if exist if no add else update
                                if (currConn == null && conn != null)
                                    configCurrentEntity.ConnectorsByOpenScriptConfigList.Add(conn);
                                else if (currConn != null)
                                {
                                    // A stored connector is replaced only when the incoming one
                                    // sets LastWriteDateTime, Version or LastScriptVersion to a
                                    // non-empty value that differs from the stored one. Empty
                                    // incoming fields never trigger a replace, so they cannot
                                    // blank stored values. Because && binds tighter than ||, the
                                    // Version and LastScriptVersion tests are two separate
                                    // alternatives inside the second parenthesis.
                                    if ((!STRUtils.IsNullOrEmpty(conn.LastWriteDateTime) && currConn.LastWriteDateTime != conn.LastWriteDateTime) || (!STRUtils.IsNullOrEmpty(conn.Version) && currConn.Version != conn.Version || !STRUtils.IsNullOrEmpty(conn.LastScriptVersion) && currConn.LastScriptVersion != conn.LastScriptVersion))
                                    {
                                        // The stored entry is removed and the incoming one
                                        // appended, so a replaced connector moves to the end of
                                        // the list instead of keeping its position.
                                        configCurrentEntity.ConnectorsByOpenScriptConfigList.Remove(currConn);
                                        configCurrentEntity.ConnectorsByOpenScriptConfigList.Add(conn);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch adopts the incoming list when the stored list is null or
                        // empty.
                        if (configEntity.ConnectorsByOpenScriptConfigList != null && configEntity.ConnectorsByOpenScriptConfigList.Count > 0 && (configCurrentEntity.ConnectorsByOpenScriptConfigList == null || configCurrentEntity.ConnectorsByOpenScriptConfigList.Count == 0))
                            configCurrentEntity.ConnectorsByOpenScriptConfigList = configEntity.ConnectorsByOpenScriptConfigList;
                    }
                    // The merged entity is written back even when nothing changed.
                    SerializationUtils.SaveObjectBinnary(pathDirResult.Data, configCurrentEntity);
                }
                else if (pathDirResult != null && pathDirResult.Data != null && !File.Exists(pathDirResult.Data))
                    SerializationUtils.SaveObjectBinnary(pathDirResult.Data, configEntity);
                else
                    return new DataResultService<string>(null, Constants.RestHttpInternalServerErrorCode);
                
                // On success the result carries the config file path, not the saved entity.
                return new DataResultService<string>(pathDirResult.Data, Constants.RestHttpOkCode);
            }
            catch (Exception e)
            {
                // If anything fails part way through, the config file is deleted so the next load
                // does not read a half-written or unreadable file. The caller then gets the
                // exception message with an internal-server-error code.
                if (pathDirResult != null && pathDirResult.Data != null && FilesUtils.Exists(pathDirResult.Data))
                    new FileInfo(pathDirResult.Data).Delete();

                // Only the exception message travels back, with error code 500.
                return new DataResultService<string>(null, Constants.RestHttpInternalServerErrorCode,e.Message);
            }
            finally
            {
                // This runs after success or failure. The file is set read-only again only if it
                // still exists, because the catch may have deleted it.
                if (pathDirResult != null && pathDirResult.Data != null && File.Exists(pathDirResult.Data) && !FilesUtils.GetFileIsReadOnly(pathDirResult.Data))
                    FilesUtils.SetReadOnlyFile(pathDirResult.Data, true);
            }
        }

        /// <summary>
        /// Builds the version-info file path inside the account's script settings folder. That
        /// folder is created as a side effect. Any I/O error becomes an error result instead of an
        /// exception.
        /// </summary>
        private static IDataResult<string> GetOpenScriptConfigFilePath(int accountId)
        {
            try
            {
                // Example: account 42 gives <base>\OpenScript\42\Scripts\VersionInfos.config.
                return ResultServiceHelper.NewDataResultOk(OpenScriptSettingsDirectory(accountId) + OpenScriptVersionInfoFile);
            }
            catch (Exception e)
            {

                // The I/O error becomes the ErrorDetails of a 500 result, which WriteConfig and
                // LoadOpenScriptConfig pass on.
                return new DataResultService<string>(null, Constants.RestHttpInternalServerErrorCode, e.Message);
            }
        }

        /// <summary>
        /// Loads the script version configuration for an account. A missing file gives an ok result
        /// with null data, so callers must check Data as well as the error flag.
        /// </summary>
        public static IDataResult<ConfigOpenScriptEntity> LoadOpenScriptConfig(int accountId)
        {
            IDataResult<string> pathDirResult = null;

            try
            {
                // Like WriteConfig, this also creates the Scripts folder if it is missing.
                pathDirResult = GetOpenScriptConfigFilePath(accountId);
                if (pathDirResult.IsError)
                    return new DataResultService<ConfigOpenScriptEntity>(null, Constants.RestHttpInternalServerErrorCode, pathDirResult.ErrorDetails);

                if (pathDirResult != null && pathDirResult.Data != null && FilesUtils.Exists(pathDirResult.Data))
                {
                    try
                    {
                        // The file is unlocked before reading and locked again in the finally
                        // block, so it stays read-only between calls.
                        if (FilesUtils.GetFileIsReadOnly(pathDirResult.Data))
                            FilesUtils.SetReadOnlyFile(pathDirResult.Data, false);

                        // The finally block below runs after this return, so the file is read-only
                        // again once the caller has the entity.
                        return new DataResultService<ConfigOpenScriptEntity>(SerializationUtils.LoadObjectBinnary<ConfigOpenScriptEntity>(pathDirResult.Data), Constants.RestHttpOkCode);
                    }
                    catch (Exception e)
                    {
                        // A file that cannot be deserialised is deleted. The next load then
                        // reports "no config" with null data instead of failing again.
                        if(FilesUtils.Exists(pathDirResult.Data))
                            new FileInfo(pathDirResult.Data).Delete();

                        return new DataResultService<ConfigOpenScriptEntity>(null, Constants.RestHttpInternalServerErrorCode, e.Message);
                    }
                }
                // No config file yet is not an error: the result is ok with null data.
                return new DataResultService<ConfigOpenScriptEntity>(null, Constants.RestHttpOkCode);
            }
            catch (Exception e)
            {
                // Reached when the existence check, or the delete in the inner catch, throws. The
                // result then carries code 500 and the message.
                return new DataResultService<ConfigOpenScriptEntity>(null, Constants.RestHttpInternalServerErrorCode, e.Message);
            }
            finally
            {
                // The file is locked again only if it still exists, since the inner catch may have
                // deleted it.
                if (pathDirResult != null && pathDirResult.Data != null && File.Exists(pathDirResult.Data) && !FilesUtils.GetFileIsReadOnly(pathDirResult.Data))
                    FilesUtils.SetReadOnlyFile(pathDirResult.Data, true);
            }
        }

        /// <summary>
        /// Replaces every invalid file-name character with "_", one character at a time. A null
        /// fileName would throw on the first Replace.
        /// </summary>
        private static string CleanFileName(string fileName)
        {
            // Aggregate starts from fileName and replaces one invalid character per step, with
            // each step working on the previous result.
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), "_"));
        }

        /// <summary>
        /// Long names are first made URL-friendly and shortened, then stripped of characters the
        /// file system rejects.
        /// </summary>
        public static string BuildImageFileName(string fileName)
        {
            // Only names over 70 characters are shortened. Shorter names keep their spaces and
            // only go through CleanFileName.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(fileName) && fileName.Length > 70)
            {
                // Each space becomes one hyphen, so the length is unchanged and the name is still
                // over 70 characters for the cut below.
                fileName = STRUtils.StringReplace(fileName, " ", "-");
                // Cut takes the first piece of at most 70 characters. The next line then drops one
                // more character, so a shortened name ends at 69 characters before cleaning. For
                // example, an 80-character name becomes 69 characters.
                fileName = STRUtils.Cut(fileName, 70)[0];
                fileName = fileName.Remove(fileName.Length - 1, 1);
            }

            // This runs for every name, long or short. Each character from
            // Path.GetInvalidFileNameChars becomes "_", so the length does not change.
            fileName = CleanFileName(fileName);

            // A whitespace-only name skips the shortening and comes back with only its invalid
            // characters replaced.
            return fileName;
        }
    }
}
