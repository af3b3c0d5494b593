/*
 * Runs the local database's CRUD services end to end: each Fact makes rows through a service,
 * checks them with the Misc counters and a Select, then deletes them and checks that the counts
 * fall back to zero. The constructor prepares the database before every test, and it creates the
 * tables only once per application domain, guarded by a static lock and flag. Each test except the
 * account one brackets its writes with SessionHelper.StartSession and EndSession on a TestIdentity
 * with its own account number, 2601 to 2607. WinCRUDServicesRunner.Run finds these Facts by name
 * and builds a new instance for each one, so the constructor runs first there too.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.CRUDServices;
using Ox.Tests.OxServicesData;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using Xunit;

namespace Ox.Tests.WinCRUDServices
{
    /// <summary>
    /// The local database's row classes written, read, counted and deleted through the CRUD
    /// services of Ox.WinCRUDServices and their triggers, on the program's local database (the stand-in file of
    /// tests/Ox.Sys.OxServices.Data, reached as the program reaches it through ITCProviderDataPlugConnexion).
    /// Each test uses its own account, so the counts of one test never see another's rows.
    /// WinCRUDServicesOnSqlServerTests runs them again on the SQL Server stand-in.
    /// </summary>
    public sealed class WinCRUDServicesTests
    {
        /// <summary>
        /// Lock for the constructor's set-up. Without it, two instances built at the same time
        /// could both read tablesCreated as false and issue the CREATE TABLE statements twice.
        /// Because it is static, each application domain has its own lock, including the one
        /// SqlServerDataPlug creates.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// Static, so it is set once per application domain. The tests' own domain and the
        /// SqlServerDataPlug domain each create the tables once, in the database that domain's
        /// configuration points to.
        /// </summary>
        private static bool tablesCreated;

        /// <summary>The tables the tests use, with the columns the row classes map.</summary>
        private static readonly string[] CreateTables =
        {
            "CREATE TABLE Products (" +
                "ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NOT NULL, ValnetiaID int NULL, Created datetime NULL, Modified datetime NULL, SentToValnetia datetime NULL, " +
                "AppID nvarchar(50) NULL, ItemSKU nvarchar(255) NULL, QuantityInStock float NULL, QtyInStockToAppend float NULL, QuantityReorder float NULL, QtyReorderToAppend float NULL, " +
                "Weight float NULL, DimensionHeight float NULL, DimensionWidth float NULL, DimensionLength float NULL, FamilyName nvarchar(255) NULL, ShowDaysToship bit NULL, " +
                "ShowInStockNote bit NULL, ShowStockLevel bit NULL, Show4OutOfStockonly bit NULL, SaleIfOutOfStock bit NULL, SaleIfOutOfStockScenario int NULL, BrandName nvarchar(255) NULL, " +
                "ProductType int NULL, ZoomPosition smallint NULL, ImgHeight smallint NULL, ImgWidth smallint NULL, ThumbnailChangeMode tinyint NULL, ThumbnailImgWidth smallint NULL, " +
                "ZoomHeight smallint NULL, ZoomWidth smallint NULL, OptionTypeID1 int NULL, OptionTypeID2 int NULL, OptionTypeID3 int NULL, OptionValueID1 int NULL, " +
                "OptionValueID2 int NULL, OptionValueID3 int NULL, OptionIsDefault bit NULL, LinkedUpdating bit NULL, OptionValueCode1 nvarchar(255) NULL, OptionValueCode2 nvarchar(255) NULL, " +
                "OptionValueCode3 nvarchar(255) NULL, ParentItemSKU nvarchar(255) NULL, ParentID int NULL, SageNoGamme1 int NULL, SageNoGamme2 int NULL, EANCode nvarchar(255) NULL, " +
                "Condition tinyint NULL, Warranty tinyint NULL, ObsoletePackagingQty smallint NULL, CostPrice float NULL, Visible bit NULL, RelatedItems nvarchar(255) NULL, " +
                "RelatedItemOf nvarchar(255) NULL, LowerEndItems nvarchar(255) NULL, HigherEndItems nvarchar(255) NULL, Position int NULL, RelatedItemsNeedToUpdate bit NULL, RelatedItemOfNeedToUpdate bit NULL, " +
                "LowerEndItemsNeedToUpdate bit NULL, HigherEndItemsNeedToUpdate bit NULL, MPN nvarchar(255) NULL, Category1NameExt nvarchar(255) NULL, AccountNumber nvarchar(255) NULL, Category1Name nvarchar(255) NULL, " +
                "Category2Name nvarchar(255) NULL, Category3Name nvarchar(255) NULL, Category4Name nvarchar(255) NULL, Category5Name nvarchar(255) NULL, Category6Name nvarchar(255) NULL, Category7Name nvarchar(255) NULL, " +
                "Category8Name nvarchar(255) NULL, Category9Name nvarchar(255) NULL, Category10Name nvarchar(255) NULL, ExternalItemID nvarchar(255) NULL, CategoryID int NULL, Duplicate bit NULL, " +
                "Language nvarchar(255) NULL, LinkedItemID int NULL, LinkedItemLanguage nvarchar(255) NULL, LinkedItemSKU nvarchar(255) NULL, FacetsNeedToUpdate bit NULL, Facets nvarchar(255) NULL, " +
                "RemoteURL nvarchar(255) NULL, RemoteURLNeedToUpdate bit NULL, CanonicalURL nvarchar(255) NULL, TaxCountryISOCode nvarchar(255) NULL, Bundles nvarchar(255) NULL, BundlesNeedToUpdate bit NULL, " +
                "UrlExternalLink nvarchar(255) NULL, SageMuranoOption1Code nvarchar(255) NULL, SageMuranoOption2Code nvarchar(255) NULL, SageMuranoPackID smallint NULL, CategoryID1 int NULL, CategoryID2 int NULL, " +
                "CategoryID3 int NULL, CategoryID4 int NULL, CategoryID5 int NULL, CategoryID6 int NULL, CategoryID7 int NULL, CategoryID8 int NULL, " +
                "CategoryID9 int NULL, ExternalCategoryID nvarchar(255) NULL, ExternalCategoryID1 nvarchar(255) NULL, ExternalCategoryID2 nvarchar(255) NULL, ExternalCategoryID3 nvarchar(255) NULL, ExternalCategoryID4 nvarchar(255) NULL, " +
                "ExternalCategoryID5 nvarchar(255) NULL, ExternalCategoryID6 nvarchar(255) NULL, ExternalCategoryID7 nvarchar(255) NULL, ExternalCategoryID8 nvarchar(255) NULL, ExternalCategoryID9 nvarchar(255) NULL, CategoryParentID int NULL, " +
                "CategoryParentID1 int NULL, CategoryParentID2 int NULL, CategoryParentID3 int NULL, CategoryParentID4 int NULL, CategoryParentID5 int NULL, CategoryParentID6 int NULL, " +
                "CategoryParentID7 int NULL, CategoryParentID8 int NULL, CategoryParentID9 int NULL, TaxClassID int NULL, TaxClassName nvarchar(255) NULL, TextAttributeNeedToUpdate bit NULL, " +
                "TextAttribute nvarchar(255) NULL, UpdatedByAppID nvarchar(255) NULL, AmountTaxList nvarchar(255) NULL, DateOfAvailability datetime NULL, HighlightType tinyint NULL, State int NULL, " +
                "Comment nvarchar(255) NULL, ProcessID nvarchar(255) NULL, LastUpload datetime NULL)",
            "CREATE TABLE Users (" +
                "ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NOT NULL, ValnetiaID int NULL, Created datetime NULL, Modified datetime NULL, SentToValnetia datetime NULL, " +
                "AppID nvarchar(50) NULL, FirstName nvarchar(255) NULL, LastName nvarchar(255) NULL, Email nvarchar(255) NULL, Password nvarchar(255) NULL, Company nvarchar(255) NULL, " +
                "Category1Name nvarchar(255) NULL, Category2Name nvarchar(255) NULL, Category3Name nvarchar(255) NULL, Category4Name nvarchar(255) NULL, VATNumber nvarchar(255) NULL, BillingAddress nvarchar(255) NULL, " +
                "BillingCity nvarchar(255) NULL, BillingState nvarchar(255) NULL, BillingStateName nvarchar(255) NULL, BillingZipCode nvarchar(255) NULL, BillingCountryISOCode nvarchar(255) NULL, BillingPhone nvarchar(255) NULL, " +
                "BillingCellPhone nvarchar(255) NULL, BillingFax nvarchar(255) NULL, ShippingFirstName nvarchar(255) NULL, ShippingLastName nvarchar(255) NULL, ShippingCompany nvarchar(255) NULL, ShippingPhone nvarchar(255) NULL, " +
                "ShippingAddress nvarchar(255) NULL, ShippingCity nvarchar(255) NULL, ShippingCountryISOCode nvarchar(255) NULL, ShippingState nvarchar(255) NULL, ShippingStateName nvarchar(255) NULL, ShippingZipCode nvarchar(255) NULL, " +
                "MPriceIdx int NULL, RemoveFromNewsLetter bit NULL, CustomerAccount bit NULL, SalesRepCode nvarchar(255) NULL, UserLanguage nvarchar(255) NULL, Discount float NULL, " +
                "DiscountGridCode nvarchar(255) NULL, ExternalID nvarchar(255) NULL, BillingAddressL1 nvarchar(255) NULL, BillingAddressL2 nvarchar(255) NULL, BillingAddressL3 nvarchar(255) NULL, BillingAddressL4 nvarchar(255) NULL, " +
                "BillingAddressFloor nvarchar(255) NULL, BillingAddressBuilding nvarchar(255) NULL, BillingAddressStreet nvarchar(255) NULL, BillingAddressOtherInfo nvarchar(255) NULL, ShippingAddressL1 nvarchar(255) NULL, ShippingAddressL2 nvarchar(255) NULL, " +
                "ShippingAddressL3 nvarchar(255) NULL, ShippingAddressL4 nvarchar(255) NULL, ShippingAddressFloor nvarchar(255) NULL, ShippingAddressBuilding nvarchar(255) NULL, ShippingAddressStreet nvarchar(255) NULL, ShippingAddressOtherInfo nvarchar(255) NULL, " +
                "FiscalCode nvarchar(255) NULL, ShippingTitle nvarchar(255) NULL, BillingTitle nvarchar(255) NULL, BirthDate datetime NULL, Comment nvarchar(255) NULL, AccountNumber nvarchar(255) NULL, " +
                "RewardPoints int NULL, SubscribeToSMSMarketing bit NULL, DiscountCartItems float NULL, CustomFieldText1 nvarchar(255) NULL, CustomFieldText2 nvarchar(255) NULL, CustomFieldText3 nvarchar(255) NULL, " +
                "CustomFieldText4 nvarchar(255) NULL, CustomFieldFloat1 float NULL, CustomFieldFloat2 float NULL, CustomFieldDate1 datetime NULL, CustomFieldBlock1 nvarchar(255) NULL, CustomerFamily nvarchar(255) NULL, " +
                "AccessRights nvarchar(255) NULL, TaxClassID int NULL, TaxClassName nvarchar(255) NULL, TemporaryEmail bit NULL, UserTypology tinyint NULL, LegalForm nvarchar(255) NULL, " +
                "NAFCode nvarchar(255) NULL, Source nvarchar(255) NULL, CustomFieldRecord1 nvarchar(255) NULL, CustomFieldRecord2 nvarchar(255) NULL, CustomFieldRecord3 nvarchar(255) NULL, CustomFieldRecord4 nvarchar(255) NULL, " +
                "CustomFieldRecord5 nvarchar(255) NULL, CustomFieldRecord6 nvarchar(255) NULL, CustomFieldRecord7 nvarchar(255) NULL, CustomFieldRecord8 nvarchar(255) NULL, CustomFieldRecord9 nvarchar(255) NULL, CustomFieldRecord10 nvarchar(255) NULL, " +
                "UpdatedByAppID nvarchar(255) NULL)",
            "CREATE TABLE Orders (" +
                "ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NOT NULL, ValnetiaID int NULL, Created datetime NULL, Modified datetime NULL, SentToValnetia datetime NULL, " +
                "AppID nvarchar(50) NULL, OrderDate datetime NULL, EMail nvarchar(255) NULL, UserID int NULL, BillingCompany nvarchar(255) NULL, BillingAddress nvarchar(255) NULL, " +
                "BillingAddressL1 nvarchar(255) NULL, BillingAddressL2 nvarchar(255) NULL, BillingAddressL3 nvarchar(255) NULL, BillingAddressL4 nvarchar(255) NULL, BillingCity nvarchar(255) NULL, BillingZipCode nvarchar(255) NULL, " +
                "BillingState nvarchar(255) NULL, BillingStateName nvarchar(255) NULL, BillingCountryISOCode nvarchar(255) NULL, BillingCountryName nvarchar(255) NULL, BillingFax nvarchar(255) NULL, BillingFirstName nvarchar(255) NULL, " +
                "BillingLastName nvarchar(255) NULL, BillingPhone nvarchar(255) NULL, BillingCellPhone nvarchar(255) NULL, ShippingFirstName nvarchar(255) NULL, ShippingLastName nvarchar(255) NULL, ShippingCompany nvarchar(255) NULL, " +
                "ShippingAddress nvarchar(255) NULL, ShippingAddressL1 nvarchar(255) NULL, ShippingAddressL2 nvarchar(255) NULL, ShippingAddressL3 nvarchar(255) NULL, ShippingAddressL4 nvarchar(255) NULL, ShippingCity nvarchar(255) NULL, " +
                "ShippingState nvarchar(255) NULL, ShippingStateName nvarchar(255) NULL, ShippingZipCode nvarchar(255) NULL, ShippingCountryISOCode nvarchar(255) NULL, ShippingPhone nvarchar(255) NULL, ShippingCountryName nvarchar(255) NULL, " +
                "ShippingInfo nvarchar(255) NULL, ShippingID int NULL, ShippingMethodName nvarchar(255) NULL, PaymentName nvarchar(255) NULL, PMProcessorCode int NULL, SpecialInstructions nvarchar(255) NULL, " +
                "ShippingTaxRate float NULL, SalesRepCode nvarchar(255) NULL, Language nvarchar(255) NULL, RemoteIPAddr nvarchar(255) NULL, PaymentStatusCode int NULL, PaymentStatusLastModified datetime NULL, " +
                "LogisticsServiceProviderAccess datetime NULL, LogisticsServiceProviderInstructions nvarchar(255) NULL, ShippingVATAmount float NULL, VatIncluded bit NULL, EcotaxIncluded bit NULL, CompanyVATNumber nvarchar(255) NULL, " +
                "SubTotalGrossLines float NULL, SubTotalNetLines float NULL, GlobalDiscountRate float NULL, GlobalDiscountAmount float NULL, SubTotalVAT float NULL, ShippingPriceTaxExcl float NULL, " +
                "ShippingPriceTaxIncl float NULL, EcoTaxAmountTaxIncl float NULL, NetAmountDue float NULL, TotalWeight float NULL, CartCoupon nvarchar(255) NULL, ProgressStateID int NULL, " +
                "ExportID nvarchar(255) NULL, CurrencyISOCode nvarchar(255) NULL, InvoiceID nvarchar(255) NULL, InvoiceDate datetime NULL, InvoiceFileName nvarchar(255) NULL, InternalNote nvarchar(255) NULL, " +
                "ShippingProcessorCode smallint NULL, ShippingParam1 nvarchar(255) NULL, ShippingParam2 nvarchar(255) NULL, ExportDate datetime NULL, BillingAddressFloor nvarchar(255) NULL, BillingAddressBuilding nvarchar(255) NULL, " +
                "BillingAddressStreet nvarchar(255) NULL, BillingAddressOtherInfo nvarchar(255) NULL, ShippingAddressFloor nvarchar(255) NULL, ShippingAddressBuilding nvarchar(255) NULL, ShippingAddressStreet nvarchar(255) NULL, ShippingAddressOtherInfo nvarchar(255) NULL, " +
                "FiscalCode nvarchar(255) NULL, ShippingTitle nvarchar(255) NULL, BillingTitle nvarchar(255) NULL, FollowUp bit NULL, TrackingNumber nvarchar(255) NULL, SourceTypeID tinyint NULL, " +
                "SourceOrderID nvarchar(255) NULL, AccountingTransfer bit NULL, PointOfSales nvarchar(255) NULL, DateOfDelivery datetime NULL, DateOfPicking datetime NULL, Shipped bit NULL, " +
                "ExportDocumentID nvarchar(255) NULL, ExportDocumentTypeID int NULL, ExportDocumentTypeName nvarchar(255) NULL, ExportDocumentStatusID int NULL, ExportDocumentOriginID int NULL, ExportDocumentStatusName nvarchar(255) NULL, " +
                "ExportDocumentTransformationDate datetime NULL, CustomFieldText1 nvarchar(255) NULL, CustomFieldText2 nvarchar(255) NULL, CustomFieldText3 nvarchar(255) NULL, CustomFieldText4 nvarchar(255) NULL, CustomFieldNumeric1 float NULL, " +
                "CustomFieldNumeric2 float NULL, CustomFieldDate datetime NULL, ShippingUserAddressID int NULL, ShippingAddrLabel nvarchar(255) NULL, PaymentFeesTaxRate float NULL, PaymentFeesTaxExc float NULL, " +
                "PaymentFeesTaxInc float NULL, PaymentFeesVATAmount float NULL, CashOnDelivery bit NULL, PMPTransactionID nvarchar(255) NULL, DocType tinyint NULL, LoyaltyPointsEarned int NULL, " +
                "LoyaltyPointsUsed int NULL, PaymentTypeID int NULL, ShippingParam3 nvarchar(255) NULL, AmountTaxesVATExc float NULL, AmountTaxesVATInc float NULL, AmountTaxesVATAmount float NULL, " +
                "ShippingTaxFormula nvarchar(255) NULL, ShippingAmountTaxList nvarchar(255) NULL, PMTFeesTaxFormula nvarchar(255) NULL, PMTFeesAmountTaxList nvarchar(255) NULL, OrderFlags int NULL, AffID int NULL, " +
                "UserTypology tinyint NULL, LegalForm nvarchar(255) NULL, NAFCode nvarchar(255) NULL, TrackingNumberReturn nvarchar(255) NULL, TrackingUrl nvarchar(255) NULL, TransportName nvarchar(255) NULL, " +
                "TrackingToBeUpdated bit NULL, CustomerCode nvarchar(255) NULL, Comment nvarchar(255) NULL, Gift bit NULL, GiftMessage nvarchar(255) NULL)",
            "CREATE TABLE OrdersDetail (" +
                "ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NOT NULL, ValnetiaID int NULL, Created datetime NULL, Modified datetime NULL, SentToValnetia datetime NULL, " +
                "ItemOxID int NULL, ItemSKU nvarchar(255) NULL, ItemSKUOriginal nvarchar(255) NULL, ItemName nvarchar(255) NULL, Quantity float NULL, GrossPrice float NULL, " +
                "GrossAmount float NULL, TaxRate float NULL, DiscountRate float NULL, NetPrice float NULL, NetAmount float NULL, VATAmount float NULL, " +
                "EcotaxValueTaxIncl float NULL, Attribute1Name nvarchar(255) NULL, Attribute1Value nvarchar(255) NULL, Attribute2Name nvarchar(255) NULL, Attribute2Value nvarchar(255) NULL, AttributeTextName nvarchar(255) NULL, " +
                "AttributeTextValue nvarchar(255) NULL, DiscountCoupon nvarchar(255) NULL, PdtOptID int NULL, Free bit NULL, OptionName1 nvarchar(255) NULL, OptionValue1 nvarchar(255) NULL, " +
                "OptionName2 nvarchar(255) NULL, OptionValue2 nvarchar(255) NULL, OptionName3 nvarchar(255) NULL, OptionValue3 nvarchar(255) NULL, PackagingQty float NULL, PackagingName nvarchar(255) NULL, " +
                "LinkedTo int NULL, ValnetiaLineID int NULL, DocType tinyint NULL, TaxFormula nvarchar(255) NULL, AmountTaxList nvarchar(255) NULL, ItemDeliveryDate datetime NULL, " +
                "Weight float NULL, DimensionHeight float NULL, DimensionWidth float NULL, DimensionLength float NULL)",
            "CREATE TABLE ImageGallery (" +
                "ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NOT NULL, ValnetiaID int NULL, Created datetime NULL, Modified datetime NULL, SentToValnetia datetime NULL, " +
                "Name nvarchar(255) NULL, OrgFileName nvarchar(255) NULL, CategoryName nvarchar(255) NULL, ImageSource nvarchar(255) NULL)",
            "CREATE TABLE SyncTables (" +
                "ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NOT NULL, ValnetiaID int NULL, Created datetime NULL, Modified datetime NULL, SentToValnetia datetime NULL, " +
                "AppID nvarchar(50) NULL, TableName nvarchar(255) NULL, OrgFileName nvarchar(255) NULL, DataToSynchronize ntext NULL)",
            "CREATE TABLE SyncTablesAnnexe (" +
                "ID int IDENTITY(1,1) NOT NULL PRIMARY KEY, AccountsId int NOT NULL, ValnetiaID int NULL, Created datetime NULL, Modified datetime NULL, SentToValnetia datetime NULL, " +
                "TableName nvarchar(255) NULL, DataToSynchronize ntext NULL)",
            "CREATE TABLE Accounts (" +
                "ID int NOT NULL PRIMARY KEY, Password nvarchar(255) NULL, Name nvarchar(255) NULL, Token nvarchar(255) NULL, FirstSourceImagesPath nvarchar(255) NULL, FirstSourceImagesRefPath nvarchar(255) NULL, " +
                "VerifyFirstSourceImageSize bit NULL, FirstSourceImageWidth int NULL, FirstSourceImageHeight int NULL, FirstSourceImageJPG bit NULL, FirstSourceImageGIF bit NULL, FirstSourceImagePNG bit NULL, " +
                "ActivateSecondImagesPath bit NULL, SecondSourceImagesPath nvarchar(255) NULL, SecondSourceImagesRefPath nvarchar(255) NULL, VerifySecondSourceImageSize bit NULL, SecondSourceImageWidth int NULL, SecondSourceImageHeight int NULL, " +
                "SecondSourceImageJPG bit NULL, SecondSourceImageGIF bit NULL, SecondSourceImagePNG bit NULL, ActivateThirdImagesPath bit NULL, ThirdSourceImagesPath nvarchar(255) NULL, ThirdSourceImagesRefPath nvarchar(255) NULL, " +
                "VerifyThirdSourceImageSize bit NULL, ThirdSourceImageWidth int NULL, ThirdSourceImageHeight int NULL, ThirdSourceImageGIF bit NULL, ThirdSourceImagePNG bit NULL, ThirdSourceImageJPG bit NULL, " +
                "CheckDirectoriesImagesFiles bit NULL, SageDataSourceName nvarchar(255) NULL, SageSaveUserPassword bit NULL, SageUserPassword nvarchar(255) NULL, SageUserName nvarchar(255) NULL, SageMapPaymentCheck int NULL, " +
                "SageMapPaymentCC int NULL, SageMapPaymentMisc int NULL, SageMapWarehouse int NULL, SageMapGeneralAccount nvarchar(255) NULL, SageMapSpecialInstructions nvarchar(255) NULL, SageMapShippingInformation nvarchar(255) NULL, " +
                "ActiveScheduler bit NULL, SageMapAssignAccount bit NULL, SageMapCustomerAccount nvarchar(255) NULL, SageMapGlobalDiscountRate nvarchar(255) NULL, SageMapCategoryDocNumber smallint NULL, SageMapItemCategoryPrefix nvarchar(255) NULL, " +
                "SageMapItemPrefix nvarchar(255) NULL, SageMapCustomerAccountPrefix nvarchar(255) NULL, SageSQLServerName nvarchar(255) NULL, SageSQLAuthType smallint NULL, SageSQLogin nvarchar(255) NULL, SageSQLPassword nvarchar(255) NULL, " +
                "SageSQLDataTable nvarchar(255) NULL, SageUpperCaseCustomerData bit NULL, SageMapAssignPayingCustomerAccount bit NULL, SageMapPayingCustomerAccount nvarchar(255) NULL, SageSortOnCategoryCode bit NULL, SageMapShippingAddressFloor nvarchar(255) NULL, " +
                "SageMapShippingAddressBuilding nvarchar(255) NULL, SageMapShippingAddressStreet nvarchar(255) NULL, SageMapShippingAddressOtherInfo nvarchar(255) NULL, SageMapShippingAddressZipCode nvarchar(255) NULL, SageMapShippingAddressCity nvarchar(255) NULL, SageMapShippingAddressCountry nvarchar(255) NULL, " +
                "SageMapShippingAddressCountryISOCode nvarchar(255) NULL, SageMapShippingAddressCompany nvarchar(255) NULL, SageMapShippingAddressFirstName nvarchar(255) NULL, SageMapShippingAddressLastName nvarchar(255) NULL, SageMapShippingAddressPhone nvarchar(255) NULL, SageMapShippingAddressTitle nvarchar(255) NULL, " +
                "SageMapShippingAddressCellPhone nvarchar(255) NULL, SageMapShippingAddressEmail nvarchar(255) NULL, SageUKDataFolder nvarchar(255) NULL, SageUKUserName nvarchar(255) NULL, SageUKUserPassword nvarchar(255) NULL, SageUKCompany nvarchar(255) NULL, " +
                "SageUKSaveUserPassword bit NULL, SageUKAccountRefPrefix nvarchar(255) NULL, RemoveNonExistentProducts bit NULL, SchedulerModuleIsActivated bit NULL, SageFindCategory bit NULL, DiscountRuleComputeMode tinyint NULL, " +
                "SyncDiscountRuleComputeMode bit NULL, DataPlugMode int NULL, DefaultInstalledConnector nvarchar(255) NULL, AuthorizeProductPackagingSalePerUnit bit NULL, DiscountRulesUseStockID bit NULL, TaxEngineSettingsNeedsToUpload bit NULL, " +
                "TaxEngineVersion tinyint NULL, CountryHoldingSite nvarchar(255) NULL, DefaultTaxRate int NULL, DefaultUserTaxClass int NULL, DefaultUEUserTaxClass int NULL, EnableDynamicImages bit NULL, " +
                "PackConfiguratorEnabled bit NULL, EnableDiscountRulesFile bit NULL, DoNotCreateNewProduct bit NULL, SynchronizeProducts bit NULL, DoNotUpdateProductDataOnWebsite bit NULL, EmailNotification bit NULL, " +
                "EmailNotificationSubject nvarchar(255) NULL, ResetPackComponentsBeforeUpdate bit NULL)"
        };

        /// <summary>
        /// Built once per test, by xUnit or by WinCRUDServicesRunner.Run. InitDataBase is called
        /// before the early return, so it runs on every construction. The eight CREATE TABLE
        /// statements run only on the first construction in the domain.
        /// </summary>
        public WinCRUDServicesTests()
        {
            // The InitDataBase call is inside the lock as well, so one instance's set-up and
            // another's table creation never interleave.
            lock (sync)
            {
                DataPlugTestContext.InitDataBase();
                // The flag is already true on every construction after the first, so the
                // constructor returns once the database is initialised.
                if (tablesCreated)
                    return;
                // The flag is set before any statement runs. If one Execute throws, later
                // constructions do not retry the creation and run against whichever tables already
                // exist.
                tablesCreated = true;
                // The statements run in array order: Products, Users, Orders, OrdersDetail,
                // ImageGallery, SyncTables, SyncTablesAnnexe, Accounts. None declares a foreign
                // key, so the order does not matter. Every table except Accounts has an IDENTITY
                // key and a NOT NULL AccountsId, and rows are told apart by that column. Accounts
                // has a plain int key, which is why the account test sets its Id itself.
                foreach (string create in CreateTables)
                    DataPlugTestContext.Execute(create);
            }
        }

        /// <summary>
        /// The full round trip for one product under account 2601: insert, the pending-upload
        /// count, the total count, a read by SKU, the trigger's timestamp, and delete.
        /// </summary>
        [Fact]
        public void ProductIsWrittenCountedAsPendingUploadReadAndDeleted()
        {
            // The using blocks dispose in reverse order, so the service is disposed before the
            // identity. Account 2601 is this test's alone, so the counts below see only its row.
            using (TestIdentity identity = new TestIdentity(2601))
            using (ProductCRUDService service = new ProductCRUDService())
            {
                // The service builds the row for this identity. It returns the interface, so the
                // row is cast to DataProduct to reach ItemSKU and QuantityInStock.
                DataProduct product = (DataProduct)service.NewDataProduct(identity);
                // The SKU is the key the Select below searches on. It must be unique within
                // account 2601, or Assert.Single fails.
                product.ItemSKU = "SKU-2601";
                // The stock value 4 set here is what the read-back row must carry.
                product.QuantityInStock = 4;
                // The Add runs inside a session for this identity. The same
                // StartSession/Add/EndSession bracket appears in every test that writes through a
                // TestIdentity.
                SessionHelper.StartSession(identity);
                IDataResult<IDataProduct> added = service.Add(product);
                // The session ends before the result is checked, so it is closed even when Add
                // returns an error result.
                SessionHelper.EndSession(identity);
                // ErrorDetails becomes the assertion message, so a failed insert reports the
                // service's own explanation.
                Assert.False(added.IsError, added.ErrorDetails);

                // Never uploaded yet: SentToValnetia is null.
                Assert.Equal(1, Misc.ProductsToUpload(identity));
                // Total products for the account, with null as the second argument. It is 1
                // because only this test writes under account 2601.
                Assert.Equal(1, Misc.ProductsCount(identity, null));

                // An equality expression on the ItemSKU column selects the row just written. The
                // two trailing arguments are passed as null.
                IList<IDataProduct> read = service.Select(identity, new ITCEqualExpression("ItemSKU", "SKU-2601"), null, null);
                // Exactly one row must match. A second row would mean the SKU was written twice
                // for this account.
                Assert.Single(read);
                // The stock value of 4 written before the insert must come back unchanged from the
                // float column.
                Assert.Equal(4, ((DataProduct)read[0]).QuantityInStock);
                // TriggerInfosData stamped the row before the insert.
                Assert.NotEqual(default(DateTime), ((DataProduct)read[0]).Created);

                // The row passed to Delete is the one read back from the database, not the object
                // built before the insert. The count then drops from 1 to 0.
                Assert.False(service.Delete(read[0]).IsError);
                // A zero count confirms the delete removed the row rather than only flagging it.
                Assert.Equal(0, Misc.ProductsCount(identity, null));
            }
        }

        /// <summary>
        /// One order and one detail line under account 2602. The two rows share no key set in this
        /// test, only the ValnetiaId 9001 that the detail Select uses.
        /// </summary>
        [Fact]
        public void OrderWithItsDetailIsWrittenCountedAndDeleted()
        {
            // Three disposables are nested: the identity and the two services. They are disposed
            // in reverse order of creation.
            using (TestIdentity identity = new TestIdentity(2602))
            using (OrderCRUDService orders = new OrderCRUDService())
            using (OrderDetailCRUDService details = new OrderDetailCRUDService())
            {
                // NewDataOrder returns IDataOrder. The cast on the next line reaches Email, which
                // the interface does not expose here.
                IDataOrder order = orders.NewDataOrder(identity);
                // 9001 is set on both the order and the detail. Only the detail is later looked up
                // by it, through the ValnetiaID column.
                order.ValnetiaId = 9001;
                ((DataOrder)order).Email = "buyer@example.com";
                // The detail line comes from its own service, for the same identity, so both rows
                // land under account 2602.
                IDataOrderDetail detail = details.NewDataOrderDetail(identity);
                // This is the value the Select below matches with ITCEqualExpression("ValnetiaID",
                // 9001).
                detail.ValnetiaId = 9001;
                // The SKU checked on the line read back.
                detail.ItemSKU = "SKU-2602";
                // The quantity of 2 is written but not checked after the read.
                detail.Quantity = 2;
                // Both inserts share one session, with the order added before its detail.
                SessionHelper.StartSession(identity);
                // Here Add returns an IDataResult<int>, unlike the product service, whose result
                // carries the row.
                IDataResult<int> orderAdded = orders.Add(order);
                IDataResult<int> detailAdded = details.Add(detail);
                SessionHelper.EndSession(identity);
                // Both results are checked only after EndSession, each with its own ErrorDetails
                // as the message.
                Assert.False(orderAdded.IsError, orderAdded.ErrorDetails);
                Assert.False(detailAdded.IsError, detailAdded.ErrorDetails);

                // One order and one detail line are counted, each for account 2602 alone.
                Assert.Equal(1, Misc.OrdersCount(identity));
                // The detail count is kept apart from the order count, so the test shows the line
                // went to its own table.
                Assert.Equal(1, Misc.OrdersDetailCount(identity));
                // This overload takes only the identity and the expression.
                IList<IDataOrderDetail> lines = details.Select(identity, new ITCEqualExpression("ValnetiaID", 9001));
                // Assert.Single returns the one matching line, so its SKU can be checked in the
                // same statement.
                Assert.Equal("SKU-2602", Assert.Single(lines).ItemSKU);

                // The detail line is deleted first, then the order. After both deletes each count
                // is back to 0.
                Assert.False(details.Delete(lines[0]).IsError);
                // Delete receives the order object built before the insert, not one read back.
                Assert.False(orders.Delete(order).IsError);
                Assert.Equal(0, Misc.OrdersCount(identity));
                // Zero lines means the detail was removed through its own service.
                Assert.Equal(0, Misc.OrdersDetailCount(identity));
            }
        }

        /// <summary>
        /// One user under account 2603. Its insert and delete both show up in the upload queue
        /// counted by UsersToUpdateCount, as well as in the Users table.
        /// </summary>
        [Fact]
        public void UserIsQueuedForUploadByItsTriggerAndUnqueuedOnDelete()
        {
            // Account 2603 keeps this user and its queue entry apart from the other tests.
            using (TestIdentity identity = new TestIdentity(2603))
            using (UserCRUDService service = new UserCRUDService())
            {
                // NewDataUser returns IDataPlugUser. The XML entity set below needs the cast to
                // DataUser.
                IDataPlugUser user = service.NewDataUser(identity);
                // The Email is both stored and used as the Select key below.
                user.Email = "customer@example.com";
                // The last name set here is the value checked on the row read back.
                user.LastName = "Martin";
                ((DataUser)user).XmlUserEntity = "<User Email=\"customer@example.com\" />";
                // The insert runs inside the identity's session, like the product and order
                // inserts.
                SessionHelper.StartSession(identity);
                // Add returns an IDataResult<int>, checked after the session ends.
                IDataResult<int> added = service.Add(user);
                SessionHelper.EndSession(identity);
                // A failed insert fails the test with the service's ErrorDetails.
                Assert.False(added.IsError, added.ErrorDetails);

                // One user row for account 2603.
                Assert.Equal(1, Misc.UsersCount(identity));
                // TriggerUserSyncTables queued the user in SyncTables.
                Assert.Equal(1, Misc.UsersToUpdateCount(identity));

                // An equality expression on Email, using the two-argument Select overload.
                IList<IDataPlugUser> read = service.Select(identity, new ITCEqualExpression("Email", "customer@example.com"));
                // Assert.Single yields the only user read, and its last name must match the one
                // written.
                Assert.Equal("Martin", Assert.Single(read).LastName);

                // TriggerDeleteUserSyncTables takes it off the queue.
                Assert.False(service.Delete(read[0]).IsError);
                // The user row is gone for account 2603.
                Assert.Equal(0, Misc.UsersCount(identity));
                // The queue count falls from 1 to 0 as well.
                Assert.Equal(0, Misc.UsersToUpdateCount(identity));
            }
        }

        /// <summary>
        /// An image file under account 2604: the copy into the account's folder, the queue entry,
        /// the count, and the delete. The source file is a temporary file removed in finally.
        /// </summary>
        [Fact]
        public void ImageIsCopiedQueuedCountedAndUnqueuedOnDelete()
        {
            // A unique name in the temp folder, with the same prefix used for the configuration
            // file in SqlServerDataPlug, so parallel or repeated runs do not collide.
            string source = Path.Combine(Path.GetTempPath(), "OxTests026_" + Guid.NewGuid().ToString("N") + ".jpg");
            // Four bytes give the file some content for the insert trigger to copy.
            File.WriteAllBytes(source, new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            // The finally below deletes the source even when an assertion fails.
            try
            {
                // Account 2604 is this test's alone, so the image counts are its own.
                using (TestIdentity identity = new TestIdentity(2604))
                using (ImageGalleryCRUDServices service = new ImageGalleryCRUDServices())
                {
                    // The gallery row is built for the identity, then cast to reach FileName and
                    // OrgFileName.
                    DataImageGallery image = (DataImageGallery)service.NewImageGallery(identity);
                    // FileName holds the full path of the source file to be copied.
                    image.FileName = source;
                    // OrgFileName is a bare file name, with no folder.
                    image.OrgFileName = "shoe.jpg";
                    // The insert runs inside a session, like the other writes under an identity.
                    SessionHelper.StartSession(identity);
                    // This Add returns the row itself in its result, as the product service does.
                    IDataResult<IDataImageGallery> added = service.Add(image);
                    SessionHelper.EndSession(identity);
                    // The result is checked only after the session ends.
                    Assert.False(added.IsError, added.ErrorDetails);

                    // TriggerImageGalleryInsert copied the file into the account's data folder,
                    // TriggerImageGallerySyncTables queued it.
                    Assert.True(File.Exists(ImageGalleryHelper.ImageCRUDFileName(identity, image)));
                    // One image row for the account.
                    Assert.Equal(1, Misc.ImagesCount(identity));
                    // One queue entry for the image.
                    Assert.Equal(1, Misc.ImagesToUpdateCount(identity));

                    // Delete gets the same object that was added. Both counts then drop to 0.
                    Assert.False(service.Delete(image).IsError);
                    Assert.Equal(0, Misc.ImagesCount(identity));
                    // The image is off the upload queue.
                    Assert.Equal(0, Misc.ImagesToUpdateCount(identity));
                }
            }
            finally
            {
                // Only the source file is removed here. The copy made under the account's data
                // folder is not touched by this block.
                File.Delete(source);
            }
        }

        /// <summary>
        /// Settings for account 2605. There is no TestIdentity and no session; the account row is
        /// written directly by its Id.
        /// </summary>
        [Fact]
        public void AccountSettingsAreWrittenReadUpdatedAndDeleted()
        {
            // The only disposable here is the service, since there is no identity.
            using (AccountCRUDService service = new AccountCRUDService())
            {
                // The row is built directly, with no factory method.
                DataAccount account = new DataAccount();
                // Accounts has no IDENTITY column, so the Id must be set before the insert.
                account.Id = 2605;
                // The name written here is replaced by the update below.
                account.Name = "Shop 2605";
                // A verbatim string, stored and compared as text only.
                account.FirstSourceImagesPath = @"C:\Images";
                // Add returns the account's Id in Data: 2605 here.
                Assert.Equal(2605, service.Add(account).Data);

                // A pattern carrying only the Id serves as the key for every Select below.
                DataAccount pattern = new DataAccount();
                pattern.Id = 2605;
                // Select returns one account in a result rather than a list.
                IDataResult<IDataAccount> read = service.Select(pattern);
                // The read must succeed before its data is used.
                Assert.False(read.IsError, read.ErrorDetails);
                // The image path must come back unchanged.
                Assert.Equal(@"C:\Images", read.Data.FirstSourceImagesPath);

                // Only the name changes. The update is checked by a new Select rather than by its
                // return value.
                account.Name = "Shop 2605 renamed";
                service.Update(account);
                // The pattern is reused, so the same Id now reads the new name.
                Assert.Equal("Shop 2605 renamed", service.Select(pattern).Data.Name);

                // The delete's own result is not checked; the Select below shows the outcome.
                service.Delete(account);
                // Once the row is gone, Select for that Id returns an error result rather than
                // data.
                Assert.True(service.Select(pattern).IsError);
            }
        }

        /// <summary>
        /// An update of a product whose Id was never inserted must fail and leave account 2606
        /// empty.
        /// </summary>
        [Fact]
        public void UpdateOfAProductNotInTheDatabaseIsAnError()
        {
            // A fresh account, so a count of 0 means the update inserted nothing.
            using (TestIdentity identity = new TestIdentity(2606))
            using (ProductCRUDService service = new ProductCRUDService())
            {
                // The row comes from the factory, like a new product.
                DataProduct product = (DataProduct)service.NewDataProduct(identity);
                // 123456 is an Id no test inserts. The Products key starts at 1 and grows one row
                // at a time.
                product.Id = 123456;
                // The SKU does not affect the outcome; the row is looked up by Id.
                product.ItemSKU = "SKU-2606";
                // SQL Server takes no date before 1753: the row is stamped as one read from the database.
                product.Created = DateTime.Now;
                // The update goes to a row that does not exist and runs outside any session.
                IDataResult<IDataProduct> updated = service.Update(product);
                // Updating a missing row gives an error result, not an exception.
                Assert.True(updated.IsError);
                // Zero rows shows the failed update did not fall back to an insert.
                Assert.Equal(0, Misc.ProductsCount(identity, null));
            }
        }

        /// <summary>
        /// Two tax rules from the service are compared in memory. Nothing is written, although the
        /// constructor's database set-up still runs before it.
        /// </summary>
        [Fact]
        public void TaxRuleWithProductClassesDiffersFromOneWithout()
        {
            // Account 2607 is used only to build the two rules.
            using (TestIdentity identity = new TestIdentity(2607))
            using (TaxRulesCRUDService service = new TaxRulesCRUDService())
            {
                // The first rule is given product classes; the second, built inline on the next
                // line, keeps the factory's defaults.
                DataTaxRules rule = (DataTaxRules)service.NewDataTaxRules(identity);
                // The product class value set here is the only field that differs between the two
                // rules.
                rule.ProductTaxClasses = "[3]";
                // IsDataDifferent is called with true and false as its flags and must report the
                // two rules as different.
                Assert.True(rule.IsDataDifferent((DataTaxRules)service.NewDataTaxRules(identity), true, false));
            }
        }
    }
}
