/*
 * Holds one row of the Accounts table as a settings object for an account: image-source folders
 * and checks, Sage connection and mapping values, and a set of sync and tax flags. Every mapped
 * member carries a FieldMappingAttribute naming its column and a ContratDataMemberCIL entry with
 * the same string. Most columns sit on a private field exposed through a plain get/set property.
 * The class-level attributes name the Accounts table with read-committed isolation and the
 * configuration key "ConnectionString". The constructor runs Init, which gives defaults to part of
 * the fields, while Id, ValnetiaId and AccountsId all share one id field and Clone returns a
 * shallow copy.
 */
#region "Imports directives"

using System;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.Data;

#endregion

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Data mapping for Accounts table
    /// </summary>
    [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [MapInfosOR("Accounts",Isolation= TransactionIsolation.ti_ReadCommitted)]
    public class DataAccount :OxObject ,  IValnetiaData , ICloneable , IDataAccount
    {
        #region Contract members without a column
        // Not mapped: the table has no column for these.
        public short RestrictedAdmin { get; set; }
        #endregion

        /// <summary>
        /// Account ID 
        /// </summary>
        [FieldMappingAttribute("ID", PrimaryKey = true,AutoPK=false)]
        [ContratDataMemberCIL(typeof (IData), "ID", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int id;

        /// <summary>
        /// Account password
        /// </summary>
        [FieldMappingAttribute("Password")]
        [ContratDataMemberCIL("Password", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public string Password { get; set; }

        /// <summary>
        /// Customer name
        /// </summary>
        [FieldMappingAttribute("Name")]
        [ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string name;

        /// <summary>
        /// Access token for webservices
        /// </summary>
        [FieldMappingAttribute("Token")]
        [ContratDataMemberCIL("Token", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string token;

        /// <summary>
        /// Starts the first of three parallel image-source groups: a path, a reference path, a
        /// size-check switch, a width, a height and one flag each for JPG, GIF and PNG. Init does
        /// not assign this path, so a new account holds null here, and a later Init call leaves a
        /// loaded value in place.
        /// </summary>
        [FieldMappingAttribute("FirstSourceImagesPath")]
        [ContratDataMemberCIL("FirstSourceImagesPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string firstSourceImagesPath;

        /// <summary>
        /// Like firstSourceImagesPath, this is not touched by Init, so it stays null on a new
        /// instance and keeps its value if Init is called again.
        /// </summary>
        [FieldMappingAttribute("FirstSourceImagesRefPath")]
        [ContratDataMemberCIL("FirstSourceImagesRefPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string firstSourceImagesRefPath;

        /// <summary>
        /// Init sets this to false for all three groups. A new account therefore has the size check
        /// off, even though Init also gives each width and height a value of 300.
        /// </summary>
        [FieldMappingAttribute("VerifyFirstSourceImageSize")]
        [ContratDataMemberCIL("VerifyFirstSourceImageSize", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool verifyFirstSourceImageSize;

        /// <summary>
        /// Set to 300 by the single chained assignment in Init that covers all six width and height
        /// fields.
        /// </summary>
        [FieldMappingAttribute("FirstSourceImageWidth")]
        [ContratDataMemberCIL("FirstSourceImageWidth", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int firstSourceImageWidth;

        /// <summary>
        /// Shares the 300 default with the other five size fields; changing that assignment in Init
        /// changes all six together.
        /// </summary>
        [FieldMappingAttribute("FirstSourceImageHeight")]
        [ContratDataMemberCIL("FirstSourceImageHeight", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int firstSourceImageHeight;

        /// <summary>
        /// One of nine format flags, three per image group, that Init sets to true, so every format
        /// starts enabled for every group.
        /// </summary>
        [FieldMappingAttribute("FirstSourceImageJPG")]
        [ContratDataMemberCIL("FirstSourceImageJPG", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool firstSourceImageJPG;

        /// <summary>
        /// Starts true from Init, like the JPG and PNG flags beside it.
        /// </summary>
        [FieldMappingAttribute("FirstSourceImageGIF")]
        [ContratDataMemberCIL("FirstSourceImageGIF", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool firstSourceImageGIF;

        /// <summary>
        /// Starts true from Init; clearing it changes only the first group, since each group keeps
        /// its own three flags.
        /// </summary>
        [FieldMappingAttribute("FirstSourceImagePNG")]
        [ContratDataMemberCIL("FirstSourceImagePNG", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool firstSourceImagePNG;

        /// <summary>
        /// The second and third groups each have an activate switch, and the first group has none
        /// among these fields. Init sets this one to false.
        /// </summary>
        [FieldMappingAttribute("ActivateSecondImagesPath")]
        [ContratDataMemberCIL("ActivateSecondImagesPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool activateSecondImagesPath;

        /// <summary>
        /// Init clears this path, and its reference path, through the public property setters
        /// rather than the field, which stores the same null since those setters only copy the
        /// value.
        /// </summary>
        [FieldMappingAttribute("SecondSourceImagesPath")]
        [ContratDataMemberCIL("SecondSourceImagesPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string secondSourceImagesPath;

        /// <summary>
        /// Set to null by Init in the same chained assignment as SecondSourceImagesPath.
        /// </summary>
        [FieldMappingAttribute("SecondSourceImagesRefPath")]
        [ContratDataMemberCIL("SecondSourceImagesRefPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string secondSourceImagesRefPath;

        /// <summary>
        /// False after Init, matching the first and third groups' size-check switches.
        /// </summary>
        [FieldMappingAttribute("VerifySecondSourceImageSize")]
        [ContratDataMemberCIL("VerifySecondSourceImageSize", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool verifySecondSourceImageSize;

        /// <summary>
        /// 300 after Init, like every other width and height field.
        /// </summary>
        [FieldMappingAttribute("SecondSourceImageWidth")]
        [ContratDataMemberCIL("SecondSourceImageWidth", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int secondSourceImageWidth;

        /// <summary>
        /// 300 after Init; the chained assignment gives all six size fields the same value.
        /// </summary>
        [FieldMappingAttribute("SecondSourceImageHeight")]
        [ContratDataMemberCIL("SecondSourceImageHeight", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int secondSourceImageHeight;

        /// <summary>
        /// True after Init; the second group's three format flags start enabled like the first
        /// group's.
        /// </summary>
        [FieldMappingAttribute("SecondSourceImageJPG")]
        [ContratDataMemberCIL("SecondSourceImageJPG", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool secondSourceImageJPG;

        /// <summary>
        /// True after Init.
        /// </summary>
        [FieldMappingAttribute("SecondSourceImageGIF")]
        [ContratDataMemberCIL("SecondSourceImageGIF", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool secondSourceImageGIF;

        /// <summary>
        /// True after Init.
        /// </summary>
        [FieldMappingAttribute("SecondSourceImagePNG")]
        [ContratDataMemberCIL("SecondSourceImagePNG", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool secondSourceImagePNG;

        /// <summary>
        /// False after Init, like the second group's activate switch.
        /// </summary>
        [FieldMappingAttribute("ActivateThirdImagesPath")]
        [ContratDataMemberCIL("ActivateThirdImagesPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool activateThirdImagesPath;

        /// <summary>
        /// Unlike the second group's paths, Init does not assign the third group's two paths, so a
        /// repeated Init call resets the second group's paths but leaves these as they were.
        /// </summary>
        [FieldMappingAttribute("ThirdSourceImagesPath")]
        [ContratDataMemberCIL("ThirdSourceImagesPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string thirdSourceImagesPath;

        /// <summary>
        /// Not assigned by Init; null only on a freshly built instance.
        /// </summary>
        [FieldMappingAttribute("ThirdSourceImagesRefPath")]
        [ContratDataMemberCIL("ThirdSourceImagesRefPath", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string thirdSourceImagesRefPath;

        /// <summary>
        /// False after Init.
        /// </summary>
        [FieldMappingAttribute("VerifyThirdSourceImageSize")]
        [ContratDataMemberCIL("VerifyThirdSourceImageSize", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool verifyThirdSourceImageSize;

        /// <summary>
        /// 300 after Init.
        /// </summary>
        [FieldMappingAttribute("ThirdSourceImageWidth")]
        [ContratDataMemberCIL("ThirdSourceImageWidth", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int thirdSourceImageWidth;

        /// <summary>
        /// 300 after Init.
        /// </summary>
        [FieldMappingAttribute("ThirdSourceImageHeight")]
        [ContratDataMemberCIL("ThirdSourceImageHeight", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int thirdSourceImageHeight;

        /// <summary>
        /// The third group declares GIF, PNG, JPG in that order, unlike the other two groups; Init
        /// still sets all three to true.
        /// </summary>
        [FieldMappingAttribute("ThirdSourceImageGIF")]
        [ContratDataMemberCIL("ThirdSourceImageGIF", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool thirdSourceImageGIF;

        /// <summary>
        /// True after Init.
        /// </summary>
        [FieldMappingAttribute("ThirdSourceImagePNG")]
        [ContratDataMemberCIL("ThirdSourceImagePNG", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool thirdSourceImagePNG;

        /// <summary>
        /// True after Init.
        /// </summary>
        [FieldMappingAttribute("ThirdSourceImageJPG")]
        [ContratDataMemberCIL("ThirdSourceImageJPG", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool thirdSourceImageJPG;

        /// <summary>
        /// A single switch for the whole account rather than per group; Init sets it to false
        /// together with the two activate switches.
        /// </summary>
        [FieldMappingAttribute("CheckDirectoriesImagesFiles")]
        [ContratDataMemberCIL("CheckDirectoriesImagesFiles", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool checkDirectoriesImagesFiles;

        #region "Prestashop sage parameters"

        /// <summary>
        /// Start of the Sage block. Init resets most of its fields to null, false or zero; the
        /// shipping-address, sort-on-category and UK fields further down are not assigned there.
        /// </summary>
        [FieldMappingAttribute("SageDataSourceName")]
        [ContratDataMemberCIL("SageDataSourceName", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageDataSourceName;

        /// <summary>
        /// False after Init.
        /// </summary>
        [FieldMappingAttribute("SageSaveUserPassword")]
        [ContratDataMemberCIL("SageSaveUserPassword", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool sageSaveUserPassword;

        /// <summary>
        /// Null after Init, set in the same chained assignment as sageUserName.
        /// </summary>
        [FieldMappingAttribute("SageUserPassword")]
        [ContratDataMemberCIL("SageUserPassword", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageUserPassword;

        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageUserName")]
        [ContratDataMemberCIL("SageUserName", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageUserName;

        /// <summary>
        /// First of four int mapping values that Init sets to 0 in one chained assignment with
        /// SageMapPaymentCC, SageMapPaymentMisc and SageMapWarehouse.
        /// </summary>
        [FieldMappingAttribute("SageMapPaymentCheck")]
        [ContratDataMemberCIL("SageMapPaymentCheck", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int sageMapPaymentCheck;

        /// <summary>
        /// 0 after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapPaymentCC")]
        [ContratDataMemberCIL("SageMapPaymentCC", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int sageMapPaymentCC;

        /// <summary>
        /// 0 after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapPaymentMisc")]
        [ContratDataMemberCIL("SageMapPaymentMisc", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int sageMapPaymentMisc;

        /// <summary>
        /// 0 after Init; stored as an int, while the general and customer account mappings below
        /// are strings.
        /// </summary>
        [FieldMappingAttribute("SageMapWarehouse")]
        [ContratDataMemberCIL("SageMapWarehouse", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private int sageMapWarehouse;

        /// <summary>
        /// Null after Init, along with the special-instructions and shipping-information mappings.
        /// </summary>
        [FieldMappingAttribute("SageMapGeneralAccount")]
        [ContratDataMemberCIL("SageMapGeneralAccount", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapGeneralAccount;


        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapSpecialInstructions")]
        [ContratDataMemberCIL("SageMapSpecialInstructions", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapSpecialInstructions;

        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapShippingInformation")]
        [ContratDataMemberCIL("SageMapShippingInformation", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingInformation;

        /// <summary>
        /// Sits inside the Sage block but Init does not assign it; it is a separate column from
        /// SchedulerModuleIsActivated further down.
        /// </summary>
        [FieldMappingAttribute("ActiveScheduler")]
        [ContratDataMemberCIL("ActiveScheduler", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool activeScheduler;

        /// <summary>
        /// False after Init, together with sageMapCustomerAccount set to null just after it.
        /// </summary>
        [FieldMappingAttribute("SageMapAssignAccount")]
        [ContratDataMemberCIL("SageMapAssignAccount", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool sageMapAssignAccount;

        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapCustomerAccount")]
        [ContratDataMemberCIL("SageMapCustomerAccount", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapCustomerAccount;

        /// <summary>
        /// Held as a string, not a number, so any parsing of the rate is left to whoever reads it;
        /// Init sets it to null.
        /// </summary>
        [FieldMappingAttribute("SageMapGlobalDiscountRate")]
        [ContratDataMemberCIL("SageMapGlobalDiscountRate", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapGlobalDiscountRate;

        /// <summary>
        /// A short, set to 0 by Init.
        /// </summary>
        [FieldMappingAttribute("SageMapCategoryDocNumber")]
        [ContratDataMemberCIL("SageMapCategoryDocNumber", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private short sageMapCategoryDocNumber;        

        /// <summary>
        /// Null after Init, in one chained assignment with the item prefix, the customer-account
        /// prefix and the SQL server name.
        /// </summary>
        [FieldMappingAttribute("SageMapItemCategoryPrefix")]
        [ContratDataMemberCIL("SageMapItemCategoryPrefix", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapItemCategoryPrefix;

        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapItemPrefix")]
        [ContratDataMemberCIL("SageMapItemPrefix", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapItemPrefix;

        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapCustomerAccountPrefix")]
        [ContratDataMemberCIL("SageMapCustomerAccountPrefix", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapCustomerAccountPrefix;

        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageSQLServerName")]
        [ContratDataMemberCIL("SageSQLServerName", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageSQLServerName;

        /// <summary>
        /// A short, set to 0 by Init; the values it may take are not defined in this class.
        /// </summary>
        [FieldMappingAttribute("SageSQLAuthType")]
        [ContratDataMemberCIL("SageSQLAuthType", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private short sageSQLAuthType;

        /// <summary>
        /// The column and contract name are spelled "SageSQLogin" exactly as here; both attribute
        /// strings must keep that spelling to match. Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageSQLogin")]
        [ContratDataMemberCIL("SageSQLogin", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageSQLogin;

        /// <summary>
        /// Null after Init, set in the same chained assignment as the login and data table.
        /// </summary>
        [FieldMappingAttribute("SageSQLPassword")]
        [ContratDataMemberCIL("SageSQLPassword", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageSQLPassword;

        /// <summary>
        /// Null after Init.
        /// </summary>
        [FieldMappingAttribute("SageSQLDataTable")]
        [ContratDataMemberCIL("SageSQLDataTable", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageSQLDataTable;

        /// <summary>
        /// False after Init.
        /// </summary>
        [FieldMappingAttribute("SageUpperCaseCustomerData")]
        [ContratDataMemberCIL("SageUpperCaseCustomerData", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool sageUpperCaseCustomerData;

        /// <summary>
        /// False after Init.
        /// </summary>
        [FieldMappingAttribute("SageMapAssignPayingCustomerAccount")]
        [ContratDataMemberCIL("SageMapAssignPayingCustomerAccount", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool sageMapAssignPayingCustomerAccount;

        /// <summary>
        /// Null after Init, in one chained assignment with sageMapGlobalDiscountRate.
        /// </summary>
        [FieldMappingAttribute("SageMapPayingCustomerAccount")]
        [ContratDataMemberCIL("SageMapPayingCustomerAccount", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapPayingCustomerAccount;

        /// <summary>
        /// Not assigned by Init, so it starts false only because that is the bool default.
        /// </summary>
        [FieldMappingAttribute("SageSortOnCategoryCode")]
        [ContratDataMemberCIL("SageSortOnCategoryCode", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool sageSortOnCategoryCode;

        /// <summary>
        /// Starts the shipping-address mapping strings, which run down to
        /// sageMapShippingAddressEmail. Init assigns none of them, so each is null on a new
        /// instance and untouched by a later Init call.
        /// </summary>
        [FieldMappingAttribute("SageMapShippingAddressFloor")]
        [ContratDataMemberCIL("SageMapShippingAddressFloor", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressFloor;

        [FieldMappingAttribute("SageMapShippingAddressBuilding")]
        [ContratDataMemberCIL("SageMapShippingAddressBuilding", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressBuilding;

        [FieldMappingAttribute("SageMapShippingAddressStreet")]
        [ContratDataMemberCIL("SageMapShippingAddressStreet", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressStreet;

        [FieldMappingAttribute("SageMapShippingAddressOtherInfo")]
        [ContratDataMemberCIL("SageMapShippingAddressOtherInfo", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressOtherInfo;

        /// <summary>
        /// Not assigned by Init.
        /// </summary>
        [FieldMappingAttribute("SageMapShippingAddressZipCode")]
        [ContratDataMemberCIL("SageMapShippingAddressZipCode", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressZipCode;

        [FieldMappingAttribute("SageMapShippingAddressCity")]
        [ContratDataMemberCIL("SageMapShippingAddressCity", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressCity;

        [FieldMappingAttribute("SageMapShippingAddressCountry")]
        [ContratDataMemberCIL("SageMapShippingAddressCountry", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressCountry;

        /// <summary>
        /// A separate column from SageMapShippingAddressCountry, with its own property.
        /// </summary>
        [FieldMappingAttribute("SageMapShippingAddressCountryISOCode")]
        [ContratDataMemberCIL("SageMapShippingAddressCountryISOCode", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressCountryISOCode;

        [FieldMappingAttribute("SageMapShippingAddressCompany")]
        [ContratDataMemberCIL("SageMapShippingAddressCompany", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressCompany;

        [FieldMappingAttribute("SageMapShippingAddressFirstName")]
        [ContratDataMemberCIL("SageMapShippingAddressFirstName", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressFirstName;

        [FieldMappingAttribute("SageMapShippingAddressLastName")]
        [ContratDataMemberCIL("SageMapShippingAddressLastName", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressLastName;

        [FieldMappingAttribute("SageMapShippingAddressPhone")]
        [ContratDataMemberCIL("SageMapShippingAddressPhone", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressPhone;

        [FieldMappingAttribute("SageMapShippingAddressTitle")]
        [ContratDataMemberCIL("SageMapShippingAddressTitle", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressTitle;

        [FieldMappingAttribute("SageMapShippingAddressCellPhone")]
        [ContratDataMemberCIL("SageMapShippingAddressCellPhone", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressCellPhone;

        /// <summary>
        /// Last of the shipping-address mapping strings, none of which Init assigns.
        /// </summary>
        [FieldMappingAttribute("SageMapShippingAddressEmail")]
        [ContratDataMemberCIL("SageMapShippingAddressEmail", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageMapShippingAddressEmail;

        /// <summary>
        /// Starts the UK Sage fields, which run through sageUKAccountRefPrefix; Init assigns none
        /// of them.
        /// </summary>
        [FieldMappingAttribute("SageUKDataFolder")]
        [ContratDataMemberCIL("SageUKDataFolder", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageUKDataFolder;

        [FieldMappingAttribute("SageUKUserName")]
        [ContratDataMemberCIL("SageUKUserName", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageUKUserName;

        [FieldMappingAttribute("SageUKUserPassword")]
        [ContratDataMemberCIL("SageUKUserPassword", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageUKUserPassword;

        [FieldMappingAttribute("SageUKCompany")]
        [ContratDataMemberCIL("SageUKCompany", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageUKCompany;

        /// <summary>
        /// Not assigned by Init, unlike its counterpart sageSaveUserPassword, which Init sets to
        /// false.
        /// </summary>
        [FieldMappingAttribute("SageUKSaveUserPassword")]
        [ContratDataMemberCIL("SageUKSaveUserPassword", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool sageUKSaveUserPassword;

        [FieldMappingAttribute("SageUKAccountRefPrefix")]
        [ContratDataMemberCIL("SageUKAccountRefPrefix", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private string sageUKAccountRefPrefix;

        /// <summary>
        /// The field name differs from the column, and the column and contract name come from the
        /// attribute strings. The public property RemoveNonExistentProducts reads and writes this
        /// field.
        /// </summary>
        [FieldMappingAttribute("RemoveNonExistentProducts")]
        [ContratDataMemberCIL("RemoveNonExistentProducts", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool removeInexistantProducts;
        
        /// <summary>
        /// Not assigned by Init; starts false as the bool default.
        /// </summary>
        [FieldMappingAttribute("SchedulerModuleIsActivated")]
        [ContratDataMemberCIL("SchedulerModuleIsActivated", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool schedulerModuleIsActivated;

        /// <summary>
        /// Not assigned by Init.
        /// </summary>
        [FieldMappingAttribute("SageFindCategory")]
        [ContratDataMemberCIL("SageFindCategory", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool sageFindCategory;

        /// <summary>
        /// A nullable byte, so "no value" (null) is kept apart from 0; not assigned by Init, so it
        /// starts null.
        /// </summary>
        [FieldMappingAttribute("DiscountRuleComputeMode")]
        [ContratDataMemberCIL("DiscountRuleComputeMode", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private byte? discountRuleComputeMode;

        /// <summary>
        /// Not assigned by Init.
        /// </summary>
        [FieldMappingAttribute("SyncDiscountRuleComputeMode")]
        [ContratDataMemberCIL("SyncDiscountRuleComputeMode", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool syncDiscountRuleComputeMode;

        /// <summary>
        /// Declared public, so besides the DataPlugMode property it can be read or written
        /// directly; both routes reach the same storage. Init sets it to null, which differs from
        /// 0.
        /// </summary>
        [FieldMappingAttribute("DataPlugMode")]
        [ContratDataMemberCIL("DataPlugMode", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public int? dataPlugMode;


        /// <summary>
        /// Public like dataPlugMode, with the DefaultInstalledConnector property over it; Init sets
        /// it to null.
        /// </summary>
        [FieldMappingAttribute("DefaultInstalledConnector")]
        [ContratDataMemberCIL("DefaultInstalledConnector", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public string defaultInstalledConnector;


        /// <summary>
        /// A nullable bool, so it has three states: true, false and null. As an auto-property it is
        /// not touched by Init and starts null.
        /// </summary>
        [FieldMappingAttribute("AuthorizeProductPackagingSalePerUnit")]
        [ContratDataMemberCIL("AuthorizeProductPackagingSalePerUnit", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool? AuthorizeProductPackagingSalePerUnit { get; set; }
        

        /// <summary>
        /// From here to ResetPackComponentsBeforeUpdate the columns are auto-properties with the
        /// attributes on the property itself. Init assigns none of them.
        /// </summary>
        [FieldMappingAttribute("DiscountRulesUseStockID")]
        [ContratDataMemberCIL("DiscountRulesUseStockID", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool DiscountRulesUseStockID { get; set; }

        [FieldMappingAttribute("TaxEngineSettingsNeedsToUpload")]
        [ContratDataMemberCIL("TaxEngineSettingsNeedsToUpload", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool TaxEngineSettingsNeedsToUpload { get; set; }

        /// <summary>
        /// A byte, so values run 0 to 255; starts 0 and is not set by Init.
        /// </summary>
        [FieldMappingAttribute("TaxEngineVersion")]
        [ContratDataMemberCIL("TaxEngineVersion", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public byte TaxEngineVersion { get; set; }

        /// <summary>
        /// Not assigned by Init; starts null.
        /// </summary>
        [FieldMappingAttribute("CountryHoldingSite")]
        [ContratDataMemberCIL("CountryHoldingSite", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public string CountryHoldingSite { get; set; }

        /// <summary>
        /// An int with no range check in the setter; starts 0.
        /// </summary>
        [FieldMappingAttribute("DefaultTaxRate")]
        [ContratDataMemberCIL("DefaultTaxRate", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public int DefaultTaxRate { get; set; }

        [FieldMappingAttribute("DefaultUserTaxClass")]
        [ContratDataMemberCIL("DefaultUserTaxClass", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public int DefaultUserTaxClass { get; set; }

        [FieldMappingAttribute("DefaultUEUserTaxClass")]
        [ContratDataMemberCIL("DefaultUEUserTaxClass", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public int DefaultUEUserTaxClass { get; set; }

        [FieldMappingAttribute("EnableDynamicImages")]
        [ContratDataMemberCIL("EnableDynamicImages", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool EnableDynamicImages { get; set; }

        [FieldMappingAttribute("PackConfiguratorEnabled")]
        [ContratDataMemberCIL("PackConfiguratorEnabled", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool PackConfiguratorEnabled { get; set; }

        [FieldMappingAttribute("EnableDiscountRulesFile")]
        [ContratDataMemberCIL("EnableDiscountRulesFile", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool EnableDiscountRulesFile { get; set; }
        

        /// <summary>
        /// Starts false; Init does not assign it.
        /// </summary>
        [FieldMappingAttribute("DoNotCreateNewProduct")]
        [ContratDataMemberCIL("DoNotCreateNewProduct", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool DoNotCreateNewProduct { get; set; }
        
        [FieldMappingAttribute("SynchronizeProducts")]
        [ContratDataMemberCIL("SynchronizeProducts", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool SynchronizeProducts { get; set; }

        [FieldMappingAttribute("DoNotUpdateProductDataOnWebsite")]
        [ContratDataMemberCIL("DoNotUpdateProductDataOnWebsite", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool DoNotUpdateProductDataOnWebsite { get; set; }

        /// <summary>
        /// The attributes sit on this private field, while the public EmailNotification property
        /// just below carries none and only passes values through.
        /// </summary>
        [FieldMappingAttribute("EmailNotification")]
        [ContratDataMemberCIL("EmailNotification", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        private bool emailNotification;

        /// <summary>
        /// Getter and setter copy straight to and from emailNotification with no checks.
        /// </summary>
        public bool EmailNotification
        {
            get { return emailNotification; }
            set { emailNotification = value; }
        }

        /// <summary>
        /// Not assigned by Init; starts null.
        /// </summary>
        [FieldMappingAttribute("EmailNotificationSubject")]
        [ContratDataMemberCIL("EmailNotificationSubject", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public string EmailNotificationSubject { get; set; }

        /// <summary>
        /// Not assigned by Init; starts false.
        /// </summary>
        [FieldMappingAttribute("ResetPackComponentsBeforeUpdate")]
        [ContratDataMemberCIL("ResetPackComponentsBeforeUpdate", Filter = FiltreContratDataMemberType.IncludeByDefault, IgnoreCase = true)]
        public bool ResetPackComponentsBeforeUpdate { get; set; }

        /// <summary>
        /// Passes values straight to syncDiscountRuleComputeMode; the mapping attributes are on
        /// that field, not on this property.
        /// </summary>
        public bool SyncDiscountRuleComputeMode 
        {
            get { return syncDiscountRuleComputeMode; }
            set { syncDiscountRuleComputeMode = value; }
        }

        /// <summary>
        /// Keeps the nullable type of its field, so callers can store and read null without
        /// conversion.
        /// </summary>
        public byte? DiscountRuleComputeMode 
        {
            get { return discountRuleComputeMode; }
            set { discountRuleComputeMode = value; } 
        }

        public bool SageFindCategory 
        {
            get { return sageFindCategory; }
            set { sageFindCategory = value; } 
        }

        public bool SchedulerModuleIsActivated 
        {
            get { return schedulerModuleIsActivated; }
            set { schedulerModuleIsActivated = value; } 
        }

        /// <summary>
        /// Exposes the field removeInexistantProducts under the same name the column uses.
        /// </summary>
        public bool RemoveNonExistentProducts 
        {
            get { return removeInexistantProducts; }
            set { removeInexistantProducts = value; } 
        }

        /// <summary>
        /// Plain pass-through to sageUKAccountRefPrefix, with no trimming or checks.
        /// </summary>
        public string SageUKAccountRefPrefix 
        {
            get { return sageUKAccountRefPrefix; }
            set { sageUKAccountRefPrefix = value; } 
        }
        
        public string SageUKDataFolder 
        {
            get { return sageUKDataFolder; }
            set { sageUKDataFolder = value; } 
        }

        public string SageUKUserName 
        {
            get { return sageUKUserName; }
            set { sageUKUserName = value; } 
        }

        /// <summary>
        /// Stores the value as given; the setter does no processing.
        /// </summary>
        public string SageUKUserPassword 
        {
            get { return sageUKUserPassword; }
            set { sageUKUserPassword = value; } 
        }
        public string SageUKCompany 
        {
            get { return sageUKCompany; }
            set { sageUKCompany = value; } 
        }

        public bool SageUKSaveUserPassword 
        {
            get { return sageUKSaveUserPassword; }
            set { sageUKSaveUserPassword = value; } 
        }

        /// <summary>
        /// Pass-through to sageMapShippingAddressZipCode; like every shipping-address property it
        /// has no default from Init.
        /// </summary>
        public string SageMapShippingAddressZipCode 
        {
            get { return sageMapShippingAddressZipCode; }
            set { sageMapShippingAddressZipCode = value; } 
        }

        public string SageMapShippingAddressOtherInfo 
        {
            get { return sageMapShippingAddressOtherInfo; }
            set { sageMapShippingAddressOtherInfo = value; } 
        }

        public string SageMapShippingAddressFloor 
        {
            get { return sageMapShippingAddressFloor; }
            set { sageMapShippingAddressFloor = value; } 
        }

        public string SageMapShippingAddressBuilding 
        {
            get { return sageMapShippingAddressBuilding; }
            set { sageMapShippingAddressBuilding = value; } 
        }

        public string SageMapShippingAddressStreet 
        {
            get { return sageMapShippingAddressStreet; }
            set { sageMapShippingAddressStreet = value; } 
        }

        public string SageMapShippingAddressCity 
        {
            get { return sageMapShippingAddressCity; }
            set { sageMapShippingAddressCity = value; } 
        }

        public string SageMapShippingAddressCountry 
        {
            get { return sageMapShippingAddressCountry; }
            set { sageMapShippingAddressCountry = value; } 
        }

        /// <summary>
        /// Pass-through to the ISO code field, which is separate from
        /// SageMapShippingAddressCountry.
        /// </summary>
        public string SageMapShippingAddressCountryISOCode 
        {
            get { return sageMapShippingAddressCountryISOCode; }
            set { sageMapShippingAddressCountryISOCode = value; } 
        }

        public string SageMapShippingAddressCompany 
        {
            get { return sageMapShippingAddressCompany; }
            set { sageMapShippingAddressCompany = value; } 
        }

        public string SageMapShippingAddressFirstName 
        {
            get { return sageMapShippingAddressFirstName; }
            set { sageMapShippingAddressFirstName = value; } 
        }

        public string SageMapShippingAddressLastName 
        {
            get { return sageMapShippingAddressLastName; }
            set { sageMapShippingAddressLastName = value; } 
        }

        public string SageMapShippingAddressPhone 
        {
            get { return sageMapShippingAddressPhone; }
            set { sageMapShippingAddressPhone = value; } 
        }

        public string SageMapShippingAddressTitle 
        {
            get { return sageMapShippingAddressTitle; }
            set { sageMapShippingAddressTitle = value; } 
        }

        public string SageMapShippingAddressCellPhone 
        {
            get { return sageMapShippingAddressCellPhone; }
            set { sageMapShippingAddressCellPhone = value; } 
        }

        public string SageMapShippingAddressEmail 
        {
            get { return sageMapShippingAddressEmail; }
            set { sageMapShippingAddressEmail = value; } 
        }

        /// <summary>
        /// Pass-through to sageSortOnCategoryCode, which Init leaves unassigned.
        /// </summary>
        public bool SageSortOnCategoryCode 
        {
            get { return sageSortOnCategoryCode; }
            set { sageSortOnCategoryCode = value; } 
        }

        public bool SageMapAssignPayingCustomerAccount 
        {
            get { return sageMapAssignPayingCustomerAccount; }
            set { sageMapAssignPayingCustomerAccount = value; } 
        }

        public string SageMapPayingCustomerAccount 
        {
            get { return sageMapPayingCustomerAccount; }
            set { sageMapPayingCustomerAccount = value; } 
        }

        public bool SageUpperCaseCustomerData 
        {
            get { return sageUpperCaseCustomerData; }
            set { sageUpperCaseCustomerData = value; } 
        }

        /// <summary>
        /// Stores the value as given; the setter does no processing.
        /// </summary>
        public string SageSQLPassword 
        {
            get { return sageSQLPassword; }
            set { sageSQLPassword = value; } 
        }

        public string SageSQLDataTable 
        {
            get { return sageSQLDataTable; }
            set { sageSQLDataTable = value; } 
        }

        /// <summary>
        /// Property and field keep the "SQLogin" spelling used by the column.
        /// </summary>
        public string SageSQLogin 
        {
            get { return sageSQLogin; }
            set { sageSQLogin = value; } 
        }

        /// <summary>
        /// Pass-through to a short field, so values outside the short range cannot be stored here.
        /// </summary>
        public short SageSQLAuthType 
        {
            get { return sageSQLAuthType; }
            set { sageSQLAuthType = value; } 
        }

        public string SageSQLServerName 
        {
            get { return sageSQLServerName; }
            set { sageSQLServerName = value; } 
        }

        public string SageMapCustomerAccountPrefix 
        {
            get { return sageMapCustomerAccountPrefix; }
            set { sageMapCustomerAccountPrefix = value; } 
        }

        public string SageMapItemPrefix 
        {
            get { return sageMapItemPrefix; }
            set { sageMapItemPrefix = value; } 
        }

        public string SageMapItemCategoryPrefix 
        {
            get { return sageMapItemCategoryPrefix; }
            set { sageMapItemCategoryPrefix = value; } 
        }

        /// <summary>
        /// Pass-through to a short field that Init sets to 0.
        /// </summary>
        public short SageMapCategoryDocNumber 
        {
            get { return sageMapCategoryDocNumber; }
            set { sageMapCategoryDocNumber = value; } 
        }

        /// <summary>
        /// Exposes the rate as a string; callers convert it themselves if they need a number.
        /// </summary>
        public string SageMapGlobalDiscountRate 
        {
            get { return sageMapGlobalDiscountRate; }
            set { sageMapGlobalDiscountRate = value; } 
        }

        public string SageMapCustomerAccount 
        {
            get { return sageMapCustomerAccount; }
            set { sageMapCustomerAccount = value; } 
        }
        public bool SageMapAssignAccount 
        {
            get { return sageMapAssignAccount; }
            set { sageMapAssignAccount = value; } 
        }

        public string SageMapSpecialInstructions 
        {
            get { return sageMapSpecialInstructions; }
            set { sageMapSpecialInstructions = value; } 
        }

        public string SageMapShippingInformation 
        {
            get { return sageMapShippingInformation; }
            set { sageMapShippingInformation = value; } 
        }

        /// <summary>
        /// Pass-through to activeScheduler; SchedulerModuleIsActivated is a different column with
        /// its own field.
        /// </summary>
        public bool ActiveScheduler 
        {
            get { return activeScheduler; }
            set { activeScheduler = value; } 
        }

        public string SageMapGeneralAccount 
        {
            get { return sageMapGeneralAccount; }
            set { sageMapGeneralAccount = value; } 
        }

        /// <summary>
        /// Pass-through to an int that Init sets to 0.
        /// </summary>
        public int SageMapWarehouse 
        {
            get { return sageMapWarehouse; }
            set { sageMapWarehouse = value; } 
        }

        public int SageMapPaymentMisc 
        {
            get { return sageMapPaymentMisc; }
            set { sageMapPaymentMisc = value; } 
        }

        public int SageMapPaymentCC 
        {
            get { return sageMapPaymentCC; }
            set { sageMapPaymentCC = value; } 
        }

        public int SageMapPaymentCheck 
        {
            get { return sageMapPaymentCheck; }
            set { sageMapPaymentCheck = value; } 
        }

        public string SageUserName 
        {
            get { return sageUserName; }
            set { sageUserName = value; } 
        }

        /// <summary>
        /// Stores the value as given; the setter does no processing.
        /// </summary>
        public string SageUserPassword 
        {
            get { return sageUserPassword; }
            set { sageUserPassword = value; } 
        }

        public bool SageSaveUserPassword 
        {
            get { return sageSaveUserPassword; }
            set { sageSaveUserPassword = value; } 
        }

        public string SageDataSourceName 
        {
            get { return sageDataSourceName; }
            set { sageDataSourceName = value; } 
        }

        /// <summary>
        /// Pass-through to firstSourceImagesPath, which Init leaves unassigned.
        /// </summary>
        public string FirstSourceImagesPath 
        {
            get { return firstSourceImagesPath; }
            set { firstSourceImagesPath = value; } 
        }

        public string FirstSourceImagesRefPath 
        {
            get { return firstSourceImagesRefPath; }
            set { firstSourceImagesRefPath = value; } 
        }

        public bool VerifyFirstSourceImageSize 
        {
            get { return verifyFirstSourceImageSize; }
            set { verifyFirstSourceImageSize = value; } 
        }

        /// <summary>
        /// Written by Init through this setter with null, which lands in secondSourceImagesPath.
        /// </summary>
        public string SecondSourceImagesPath 
        {
            get { return secondSourceImagesPath; }
            set { secondSourceImagesPath = value; } 
        }

        /// <summary>
        /// Also written by Init with null, in the same chained assignment as
        /// SecondSourceImagesPath.
        /// </summary>
        public string SecondSourceImagesRefPath 
        {
            get { return secondSourceImagesRefPath; }
            set { secondSourceImagesRefPath = value; } 
        }

        public bool VerifySecondSourceImageSize 
        {
            get { return verifySecondSourceImageSize; }
            set { verifySecondSourceImageSize = value; } 
        }

        public bool ActivateSecondImagesPath 
        {
            get { return activateSecondImagesPath; }
            set { activateSecondImagesPath = value; } 
        }

        public bool FirstSourceImagePNG 
        {
            get { return firstSourceImagePNG; }
            set { firstSourceImagePNG = value; } 
        }

        public bool FirstSourceImageGIF 
        {
            get { return firstSourceImageGIF; }
            set { firstSourceImageGIF = value; } 
        }

        public bool FirstSourceImageJPG 
        {
            get { return firstSourceImageJPG; }
            set { firstSourceImageJPG = value; } 
        }

        /// <summary>
        /// Returns the field Init sets to 300.
        /// </summary>
        public int FirstSourceImageHeight 
        {
            get { return firstSourceImageHeight; }
            set { firstSourceImageHeight = value; } 
        }

        public int FirstSourceImageWidth 
        {
            get { return firstSourceImageWidth; }
            set { firstSourceImageWidth = value; } 
        }

        public int SecondSourceImageHeight 
        {
            get { return secondSourceImageHeight; }
            set { secondSourceImageHeight = value; } 
        }

        public bool SecondSourceImageJPG 
        {
            get { return secondSourceImageJPG; }
            set { secondSourceImageJPG = value; } 
        }

        public int SecondSourceImageWidth 
        {
            get { return secondSourceImageWidth; }
            set { secondSourceImageWidth = value; } 
        }

        public bool SecondSourceImageGIF 
        {
            get { return secondSourceImageGIF; }
            set { secondSourceImageGIF = value; } 
        }

        public bool SecondSourceImagePNG 
        {
            get { return secondSourceImagePNG; }
            set { secondSourceImagePNG = value; } 
        }

        public bool ActivateThirdImagesPath 
        {
            get { return activateThirdImagesPath; }
            set { activateThirdImagesPath = value; } 
        }

        /// <summary>
        /// Pass-through to thirdSourceImagesPath, which Init leaves unassigned, unlike the second
        /// group's path.
        /// </summary>
        public string ThirdSourceImagesPath 
        {
            get { return thirdSourceImagesPath; }
            set { thirdSourceImagesPath = value; } 
        }

        public string ThirdSourceImagesRefPath 
        {
            get { return thirdSourceImagesRefPath; }
            set { thirdSourceImagesRefPath = value; } 
        }

        public bool VerifyThirdSourceImageSize 
        {
            get { return verifyThirdSourceImageSize; }
            set { verifyThirdSourceImageSize = value; } 
        }

        public int ThirdSourceImageWidth 
        {
            get { return thirdSourceImageWidth; }
            set { thirdSourceImageWidth = value; } 
        }

        public int ThirdSourceImageHeight 
        {
            get { return thirdSourceImageHeight; }
            set { thirdSourceImageHeight = value; } 
        }

        public bool ThirdSourceImageJPG 
        {
            get { return thirdSourceImageJPG; }
            set { thirdSourceImageJPG = value; } 
        }

        /// <summary>
        /// Pass-through to the account-wide switch that Init sets to false.
        /// </summary>
        public bool CheckDirectoriesImagesFiles 
        {
            get { return checkDirectoriesImagesFiles; }
            set { checkDirectoriesImagesFiles = value; } 
        }

        public bool ThirdSourceImagePNG 
        {
            get { return thirdSourceImagePNG; }
            set { thirdSourceImagePNG = value; } 
        }

        public bool ThirdSourceImageGIF 
        {
            get { return thirdSourceImageGIF; }
            set { thirdSourceImageGIF = value; } 
        }
        #endregion "Prestashop sage parameters"

        /// <summary>
        /// Pass-through to name, which carries the Name column mapping; Init does not assign it.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Pass-through to token; Init does not assign it, so it starts null.
        /// </summary>
        public string Token
        {
            get { return token; }
            set { token = value; }
        }


        /// <summary>
        /// Same storage as the public dataPlugMode field, so a write through either is seen by
        /// both.
        /// </summary>
        public int? DataPlugMode
        {
            get { return dataPlugMode; }
            set { dataPlugMode = value; }
        }


        /// <summary>
        /// Same storage as the public defaultInstalledConnector field.
        /// </summary>
        public string DefaultInstalledConnector
        {
            get { return defaultInstalledConnector; }
            set { defaultInstalledConnector = value; }
        }

        /// <summary>
        /// Running Init here means a new instance starts with Init's defaults, such as format flags
        /// true and sizes 300, rather than every field at false, zero or null.
        /// </summary>
        public DataAccount()
        {
            // Init is also public, so it can be called again later; it then resets only the fields
            // it assigns and leaves the rest as they are.
            Init();
        }

        /// <summary>
        /// Initialise les valeurs par défaut d'un compte sur Extenso
        /// </summary>
        public void Init()
        {
            // All nine format flags, three per image group, are set to true.
            firstSourceImageGIF = true;
            firstSourceImageJPG = true;
            firstSourceImagePNG = true;
            secondSourceImageGIF = true;
            secondSourceImageJPG = true;
            secondSourceImagePNG = true;
            thirdSourceImageGIF = true;
            thirdSourceImageJPG = true;
            thirdSourceImagePNG = true;
            // A chained assignment is evaluated right to left: thirdSourceImageHeight gets 300
            // first, and the resulting value flows back until firstSourceImageWidth also holds
            // 300.
            firstSourceImageWidth = firstSourceImageHeight = secondSourceImageWidth = secondSourceImageHeight = thirdSourceImageWidth = thirdSourceImageHeight = 300;
            // Turns off both group switches and the directory check in one chained assignment.
            activateSecondImagesPath = activateThirdImagesPath = checkDirectoriesImagesFiles = false;

            // Goes through the property setters, which only copy the value, so both second-group
            // path fields end up null.
            SecondSourceImagesRefPath = SecondSourceImagesPath = null;

            // All three size checks start off.
            verifyFirstSourceImageSize = verifySecondSourceImageSize = verifyThirdSourceImageSize = false;

            // Sage login settings are cleared here: data source name and user name null,
            // save-password false.
            sageDataSourceName = null;
            sageSaveUserPassword = false;
            sageUserName = sageUserPassword = null;

            // All four int mapping fields become 0 in one chained assignment.
            sageMapPaymentCheck = sageMapPaymentCC = sageMapPaymentMisc = sageMapWarehouse = 0;
            // The three string mappings become null; the shipping-address mapping strings declared
            // later are not part of this reset.
            sageMapGeneralAccount = sageMapSpecialInstructions = sageMapShippingInformation =null;
            
            sageMapAssignAccount = false;
            sageMapCustomerAccount = null;

            sageMapAssignPayingCustomerAccount = false;
            // Clears the global discount rate and the paying customer account in one assignment;
            // the paying-account switch was set to false just above.
            sageMapGlobalDiscountRate = sageMapPayingCustomerAccount = null;
            sageMapCategoryDocNumber = 0;

            // Clears the three prefixes and the SQL server name together.
            sageMapItemCategoryPrefix = sageMapItemPrefix = sageMapCustomerAccountPrefix = sageSQLServerName = null;
            sageSQLAuthType = 0;
            // Clears the remaining SQL connection strings; the auth type was set to 0 just above.
            sageSQLogin = sageSQLDataTable = sageSQLPassword = null;

            sageUpperCaseCustomerData = false;

            // Password is an auto-property, so this goes through its setter.
            Password = null;
            // Null, not 0, so "not set" can be told apart from a chosen mode 0.
            dataPlugMode = null;
            defaultInstalledConnector = null;
        }

        #region "IDataAccount Members"
        /// <summary>
        /// Alias of the same id field behind Id, so the two can never disagree.
        /// </summary>
        public int ValnetiaId
        {
            // Returns the same id field that Id and AccountsId use.
            get
            {
                return id;
            }
            // Writing here changes Id and AccountsId too: after ValnetiaId = 42, both of them also
            // return 42.
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// An account is its own owner: AccountsId is its id.
        /// </summary>
        public int AccountsId
        {
            // Reads the shared id field, so it always equals Id and ValnetiaId.
            get
            {
                return id;
            }
            // Setting AccountsId overwrites the account's own id and primary key, since that field
            // carries PrimaryKey = true with AutoPK = false.
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// The id field behind these three properties is the primary key, with AutoPK = false, and
        /// its contract attribute is the only one that also names the IData type.
        /// </summary>
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                // A value set here is what the other two aliases return next, because all three
                // write the same field.
                id = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns object, so callers cast the result back to DataAccount to use its members.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy: value fields such as id, the flags and sizes
            // are copied, and string fields share the same immutable string instances. Setting Id
            // on the copy therefore leaves the original's id unchanged.
            return this.MemberwiseClone();
        }

    }
}
