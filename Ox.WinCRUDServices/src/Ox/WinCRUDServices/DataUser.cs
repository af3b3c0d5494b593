/*
 * Defines the mapped user record: a data object whose fields and properties are tagged with pairs
 * of mapping attributes, one naming a column and one naming a contract member, covering names,
 * contact details, billing and shipping addresses, pricing, discounts, marketing flags and custom
 * fields. Class-level attributes bind the record to the name "Users" and register trigger types
 * for select, insert, update and delete, some to run before the operation and some after. Almost
 * every member is a plain getter and setter over a private field or an auto-property, with no
 * validation or conversion. Only the constructors and the field initializer set state of their
 * own.
 */
using System;
using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;

using Ox.WinCRUDServices.Triggers;

using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Classes;

using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

using Ox.CRUDServices;


using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Helpers;


using Ox.CommonCRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts.Types;
using Ox.CRUDServices.Helpers;

namespace Ox.WinCRUDServices
{
    // Binds the class to "Users" with ti_Unspecified isolation. The handler attributes that follow
    // pair each query kind with a trigger type and a step mode, so which triggers run depends on
    // both the operation and the step.
    [MapInfosOR("Users", Isolation = TransactionIsolation.ti_Unspecified)]
    #region HandlerQuery's operations
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerUserSyncTables), StepMode = StepExecuteMode.After)]
    [HandlerQueryInsert(typeof(TriggerUserSyncTables), StepMode = StepExecuteMode.After)]
    [HandlerQueryDelete(typeof(TriggerDeleteUserSyncTables), StepMode = StepExecuteMode.After)]
    #endregion
    [OrderByMapping("Modified", Fields = "Modified", OrderByType = TypeOrderBy.DESC)]
    public partial class DataUser : BaseExternalData, IDataPlugUser, IInfosData, IDataUser
    {
        #region Private Member
        /// <summary>
        /// The initializer runs under both constructors, so each new instance starts with its own
        /// fresh Guid. The public setter can replace it later. The field has no mapping attributes.
        /// </summary>
        private Guid internalGUID = Guid.NewGuid();

        /// <summary>
        /// Each mapped field carries the same pair: a FieldMapping name and a ContratDataMemberCIL
        /// entry with that same name, marked Filterable with IgnoreCase set to true. A new mapped
        /// field should follow this pattern, and its public property should read and write the
        /// field directly.
        /// </summary>
        [FieldMapping("FirstName"), ContratDataMemberCIL("FirstName", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string firstName;
        [FieldMapping("LastName"), ContratDataMemberCIL("LastName", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string lastName;
        [FieldMapping("Email"), ContratDataMemberCIL("Email", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string email;
        /// <summary>
        /// The password is held and returned exactly as it is set. Nothing in this class changes
        /// it, and it carries the same Filterable and IgnoreCase attributes as the other strings.
        /// </summary>
        [FieldMapping("Password"), ContratDataMemberCIL("Password", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string password;
        [FieldMapping("Company"), ContratDataMemberCIL("Company", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string company;
        [FieldMapping("Category1Name"), ContratDataMemberCIL("Category1Name", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string category1Name;
        [FieldMapping("Category2Name"), ContratDataMemberCIL("Category2Name", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string category2Name;
        /// <summary>
        /// The field is named categoryName3, but both attributes say "Category3Name". The
        /// Category3Name property is what reads and writes it.
        /// </summary>
        [FieldMapping("Category3Name"), ContratDataMemberCIL("Category3Name", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string categoryName3;
        /// <summary>
        /// The field name category4Name4 does not match its attributes, which say "Category4Name".
        /// The Category4Name property exposes it.
        /// </summary>
        [FieldMapping("Category4Name"), ContratDataMemberCIL("Category4Name", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string category4Name4;
        /// <summary>
        /// The field vATNumber backs the VATNumber property. Its attribute strings use the
        /// property's spelling.
        /// </summary>
        [FieldMapping("VATNumber"), ContratDataMemberCIL("VATNumber", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string vATNumber;
        [FieldMapping("BillingAddress"), ContratDataMemberCIL("BillingAddress", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddress;
        [FieldMapping("BillingCity"), ContratDataMemberCIL("BillingCity", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingCity;
        [FieldMapping("BillingState"), ContratDataMemberCIL("BillingState", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingState;
        /// <summary>
        /// Kept separate from billingState, so the two values can differ. Its property is declared
        /// in the "New properties" region rather than next to BillingState.
        /// </summary>
        [FieldMapping("BillingStateName"), ContratDataMemberCIL("BillingStateName", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingStateName;
        [FieldMapping("BillingZipCode"), ContratDataMemberCIL("BillingZipCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingZipCode;
        [FieldMapping("BillingCountryISOCode"), ContratDataMemberCIL("BillingCountryISOCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingCountryISOCode;
        [FieldMapping("BillingPhone"), ContratDataMemberCIL("BillingPhone", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingPhone;
        [FieldMapping("BillingCellPhone"), ContratDataMemberCIL("BillingCellPhone", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingCellPhone;
        [FieldMapping("BillingFax"), ContratDataMemberCIL("BillingFax", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingFax;
        [FieldMapping("ShippingFirstName"), ContratDataMemberCIL("ShippingFirstName", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingFirstName;
        [FieldMapping("ShippingLastName"), ContratDataMemberCIL("ShippingLastName", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingLastName;
        [FieldMapping("ShippingCompany"), ContratDataMemberCIL("ShippingCompany", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingCompany;
        [FieldMapping("ShippingPhone"), ContratDataMemberCIL("ShippingPhone", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingPhone;
        [FieldMapping("ShippingAddress"), ContratDataMemberCIL("ShippingAddress", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddress;
        [FieldMapping("ShippingCity"), ContratDataMemberCIL("ShippingCity", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingCity;
        [FieldMapping("ShippingCountryISOCode"), ContratDataMemberCIL("ShippingCountryISOCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingCountryISOCode;
        [FieldMapping("ShippingState"), ContratDataMemberCIL("ShippingState", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingState;
        [FieldMapping("ShippingStateName"), ContratDataMemberCIL("ShippingStateName", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingStateName;
        [FieldMapping("ShippingZipCode"), ContratDataMemberCIL("ShippingZipCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingZipCode;
        /// <summary>
        /// The field is named priceIndex, but its attributes and its public property both use
        /// "MPriceIdx". Code that searches for MPriceIdx will find the property, not this field.
        /// </summary>
        [FieldMapping("MPriceIdx"), ContratDataMemberCIL("MPriceIdx", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private int? priceIndex;
        /// <summary>
        /// Nullable, so it has three states. Null means no value has been set, which is different
        /// from an explicit false.
        /// </summary>
        [FieldMapping("RemoveFromNewsLetter"), ContratDataMemberCIL("RemoveFromNewsLetter", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private bool? removeFromNewsLetter;
        /// <summary>
        /// Unlike the other flags this bool is not nullable, so it reads false until it is set.
        /// </summary>
        [FieldMapping("CustomerAccount"), ContratDataMemberCIL("CustomerAccount", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private bool customerAccount;
        [FieldMapping("SalesRepCode"), ContratDataMemberCIL("SalesRepCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string salesRepCode;
        [FieldMapping("UserLanguage"), ContratDataMemberCIL("UserLanguage", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string userLanguage;
        /// <summary>
        /// Nullable double, so null means no discount value is present rather than zero.
        /// DiscountCartItems is held in its own field.
        /// </summary>
        [FieldMapping("Discount"), ContratDataMemberCIL("Discount", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private double? discount;
        [FieldMapping("DiscountGridCode"), ContratDataMemberCIL("DiscountGridCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string discountGridCode;
        /// <summary>
        /// The ExternalID property that exposes this field is declared between the two
        /// constructors, not in the property regions.
        /// </summary>
        [FieldMapping("ExternalID"), ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string externalID;
        /// <summary>
        /// Billing address lines L1 to L4 are stored in addition to billingAddress and the street,
        /// building and floor fields. No member here builds one value from another, so each must be
        /// set on its own.
        /// </summary>
        [FieldMapping("BillingAddressL1"), ContratDataMemberCIL("BillingAddressL1", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressL1;
        [FieldMapping("BillingAddressL2"), ContratDataMemberCIL("BillingAddressL2", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressL2;
        [FieldMapping("BillingAddressL3"), ContratDataMemberCIL("BillingAddressL3", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressL3;
        [FieldMapping("BillingAddressL4"), ContratDataMemberCIL("BillingAddressL4", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressL4;
        [FieldMapping("BillingAddressFloor"), ContratDataMemberCIL("BillingAddressFloor", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressFloor;
        [FieldMapping("BillingAddressBuilding"), ContratDataMemberCIL("BillingAddressBuilding", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressBuilding;
        [FieldMapping("BillingAddressStreet"), ContratDataMemberCIL("BillingAddressStreet", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressStreet;
        [FieldMapping("BillingAddressOtherInfo"), ContratDataMemberCIL("BillingAddressOtherInfo", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingAddressOtherInfo;
        /// <summary>
        /// Shipping address lines follow the same layout as the billing ones and are equally
        /// independent of shippingAddress.
        /// </summary>
        [FieldMapping("ShippingAddressL1"), ContratDataMemberCIL("ShippingAddressL1", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressL1;
        [FieldMapping("ShippingAddressL2"), ContratDataMemberCIL("ShippingAddressL2", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressL2;
        [FieldMapping("ShippingAddressL3"), ContratDataMemberCIL("ShippingAddressL3", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressL3;
        [FieldMapping("ShippingAddressL4"), ContratDataMemberCIL("ShippingAddressL4", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressL4;
        [FieldMapping("ShippingAddressFloor"), ContratDataMemberCIL("ShippingAddressFloor", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressFloor;
        [FieldMapping("ShippingAddressBuilding"), ContratDataMemberCIL("ShippingAddressBuilding", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressBuilding;
        [FieldMapping("ShippingAddressStreet"), ContratDataMemberCIL("ShippingAddressStreet", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressStreet;
        [FieldMapping("ShippingAddressOtherInfo"), ContratDataMemberCIL("ShippingAddressOtherInfo", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingAddressOtherInfo;
        [FieldMapping("FiscalCode"), ContratDataMemberCIL("FiscalCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string fiscalCode;
        [FieldMapping("ShippingTitle"), ContratDataMemberCIL("ShippingTitle", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string shippingTitle;
        [FieldMapping("BillingTitle"), ContratDataMemberCIL("BillingTitle", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string billingTitle;
        /// <summary>
        /// Nullable date, so an unknown birth date is stored as null rather than as a default
        /// DateTime.
        /// </summary>
        [FieldMapping("BirthDate"), ContratDataMemberCIL("BirthDate", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private DateTime? birthDate;
        [FieldMapping("Comment"), ContratDataMemberCIL("Comment", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string comment;
        [FieldMapping("AccountNumber"), ContratDataMemberCIL("AccountNumber", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string accountNumber;
        /// <summary>
        /// Nullable int. Null and 0 stay distinct values.
        /// </summary>
        [FieldMapping("RewardPoints"), ContratDataMemberCIL("RewardPoints", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private int? rewardPoints;
        [FieldMapping("SubscribeToSMSMarketing"), ContratDataMemberCIL("SubscribeToSMSMarketing", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private bool? subscribeToSMSMarketing;
        [FieldMapping("DiscountCartItems"), ContratDataMemberCIL("DiscountCartItems", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private double? discountCartItems;
        /// <summary>
        /// Custom slots by type: four text fields, two floats, one date and one block field, each
        /// with its own column name.
        /// </summary>
        [FieldMapping("CustomFieldText1"), ContratDataMemberCIL("CustomFieldText1", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string customFieldText1;
        [FieldMapping("CustomFieldText2"), ContratDataMemberCIL("CustomFieldText2", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string customFieldText2;
        [FieldMapping("CustomFieldText3"), ContratDataMemberCIL("CustomFieldText3", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string customFieldText3;
        [FieldMapping("CustomFieldText4"), ContratDataMemberCIL("CustomFieldText4", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string customFieldText4;
        [FieldMapping("CustomFieldFloat1"), ContratDataMemberCIL("CustomFieldFloat1", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private double? customFieldFloat1;
        [FieldMapping("CustomFieldFloat2"), ContratDataMemberCIL("CustomFieldFloat2", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private double? customFieldFloat2;
        [FieldMapping("CustomFieldDate1"), ContratDataMemberCIL("CustomFieldDate1", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private DateTime? customFieldDate1;
        [FieldMapping("CustomFieldBlock1"), ContratDataMemberCIL("CustomFieldBlock1", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string customFieldBlock1;
        [FieldMapping("CustomerFamily"), ContratDataMemberCIL("CustomerFamily", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string customerFamily;
        /// <summary>
        /// Last of the attribute-tagged fields. AccessRights is a plain string, and this class
        /// gives it no parsing or structure.
        /// </summary>
        [FieldMapping("AccessRights"), ContratDataMemberCIL("AccessRights", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        private string accessRights;

        /// <summary>
        /// Has no mapping attributes, so it is per-instance state only. Only the identity
        /// constructor sets it to true, and the parameterless constructor leaves it at the default
        /// of false.
        /// </summary>
        private bool syncData;

        /// <summary>
        /// Has no mapping attributes. It only holds whatever string a caller assigns through
        /// XmlUserEntity.
        /// </summary>
        private string xmlUserEntity;
        #endregion //Private Member

        #region Public Member
        /// <summary>
        /// From here on, the mapping attributes sit on auto-properties instead of on private
        /// fields. Members added in this style need no backing field of their own.
        /// </summary>
        [FieldMapping("TaxClassID"), ContratDataMemberCIL("TaxClassID", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public int? TaxClassID { get; set; }
        [FieldMapping("TaxClassName"), ContratDataMemberCIL("TaxClassName", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string TaxClassName { get; set; }
        [FieldMapping("TemporaryEmail"), ContratDataMemberCIL("TemporaryEmail", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public bool? TemporaryEmail { get; set; }
        /// <summary>
        /// Nullable byte, so valid values are 0 to 255 or null. Any meaning of the numbers is
        /// defined outside this class.
        /// </summary>
        [FieldMapping("UserTypology"), ContratDataMemberCIL("UserTypology", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public byte? UserTypology { get; set; }
        [FieldMapping("LegalForm"), ContratDataMemberCIL("LegalForm", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string LegalForm { get; set; }
        [FieldMapping("NAFCode"), ContratDataMemberCIL("NAFCode", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string NAFCode { get; set; }
        [FieldMapping("Source"), ContratDataMemberCIL("Source", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string Source { get; set; }
        /// <summary>
        /// CustomFieldRecord1 to CustomFieldRecord10 are ten string slots, each mapped to a column
        /// of the same name.
        /// </summary>
        [FieldMapping("CustomFieldRecord1"), ContratDataMemberCIL("CustomFieldRecord1", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord1 { get; set; }
        [FieldMapping("CustomFieldRecord2"), ContratDataMemberCIL("CustomFieldRecord2", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord2 { get; set; }
        [FieldMapping("CustomFieldRecord3"), ContratDataMemberCIL("CustomFieldRecord3", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord3 { get; set; }
        [FieldMapping("CustomFieldRecord4"), ContratDataMemberCIL("CustomFieldRecord4", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord4 { get; set; }
        [FieldMapping("CustomFieldRecord5"), ContratDataMemberCIL("CustomFieldRecord5", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord5 { get; set; }
        [FieldMapping("CustomFieldRecord6"), ContratDataMemberCIL("CustomFieldRecord6", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord6 { get; set; }
        [FieldMapping("CustomFieldRecord7"), ContratDataMemberCIL("CustomFieldRecord7", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord7 { get; set; }
        [FieldMapping("CustomFieldRecord8"), ContratDataMemberCIL("CustomFieldRecord8", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord8 { get; set; }
        [FieldMapping("CustomFieldRecord9"), ContratDataMemberCIL("CustomFieldRecord9", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord9 { get; set; }
        [FieldMapping("CustomFieldRecord10"), ContratDataMemberCIL("CustomFieldRecord10", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string CustomFieldRecord10 { get; set; }
        /// <summary>
        /// Mapped and filterable like the others. Nothing in this class sets it automatically.
        /// </summary>
        [FieldMapping("UpdatedByAppID"), ContratDataMemberCIL("UpdatedByAppID", Filter = FiltreContratDataMemberType.Filterable, IgnoreCase = true)]
        public string UpdatedByAppID { get; set; }

#region IDataUser Member

        /// <summary>
        /// The properties in this region pass values straight through to their backing fields in
        /// both directions, with no checks on null, empty or length.
        /// </summary>
        public string CustomerFamily
        {
            get { return customerFamily; }
            set { customerFamily = value; }
        }
        public string CustomFieldBlock1
        {
            get { return customFieldBlock1; }
            set { customFieldBlock1 = value; }
        }
        public DateTime? CustomFieldDate1
        {
            get { return customFieldDate1; }
            set { customFieldDate1 = value; }
        }
        public double? CustomFieldFloat2
        {
            get { return customFieldFloat2; }
            set { customFieldFloat2 = value; }
        }
        public double? CustomFieldFloat1
        {
            get { return customFieldFloat1; }
            set { customFieldFloat1 = value; }
        }
        public string CustomFieldText4
        {
            get { return customFieldText4; }
            set { customFieldText4 = value; }
        }
        public string CustomFieldText3
        {
            get { return customFieldText3; }
            set { customFieldText3 = value; }
        }
        public string CustomFieldText1
        {
            get { return customFieldText1; }
            set { customFieldText1 = value; }
        }
        public string CustomFieldText2
        {
            get { return customFieldText2; }
            set { customFieldText2 = value; }
        }
        public double? DiscountCartItems
        {
            get { return discountCartItems; }
            set { discountCartItems = value; }
        }
        /// <summary>
        /// The setter lets a caller overwrite the Guid that was generated at construction, for
        /// example to keep the same identity across a copy.
        /// </summary>
        public Guid InternalGUID
        {
            get { return internalGUID; }
            set { internalGUID = value; }
        }
        public bool? SubscribeToSMSMarketing
        {
            get { return subscribeToSMSMarketing; }
            set { subscribeToSMSMarketing = value; }
        }
        public int? RewardPoints
        {
            get { return rewardPoints; }
            set { rewardPoints = value; }
        }
        public string AccountNumber
        {
            get { return accountNumber; }
            set { accountNumber = value; }
        }
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        public DateTime? BirthDate
        {
            get { return birthDate; }
            set { birthDate = value; }
        }
        public string FiscalCode
        {
            get { return fiscalCode; }
            set { fiscalCode = value; }
        }
        public string ShippingTitle
        {
            get { return shippingTitle; }
            set { shippingTitle = value; }
        }
        public string BillingTitle
        {
            get { return billingTitle; }
            set { billingTitle = value; }
        }
        public string BillingAddressL1
        {
            get { return billingAddressL1; }
            set { billingAddressL1 = value; }
        }
        public string BillingAddressL2
        {
            get { return billingAddressL2; }
            set { billingAddressL2 = value; }
        }
        public string BillingAddressL3
        {
            get { return billingAddressL3; }
            set { billingAddressL3 = value; }
        }
        public string BillingAddressL4
        {
            get { return billingAddressL4; }
            set { billingAddressL4 = value; }
        }
        public string ShippingAddressL1
        {
            get { return shippingAddressL1; }
            set { shippingAddressL1 = value; }
        }
        public string ShippingAddressL2
        {
            get { return shippingAddressL2; }
            set { shippingAddressL2 = value; }
        }
        public string ShippingAddressL3
        {
            get { return shippingAddressL3; }
            set { shippingAddressL3 = value; }
        }
        public string ShippingAddressL4
        {
            get { return shippingAddressL4; }
            set { shippingAddressL4 = value; }
        }
        public string ShippingAddressOtherInfo
        {
            get { return shippingAddressOtherInfo; }
            set { shippingAddressOtherInfo = value; }
        }
        public string ShippingAddressStreet
        {
            get { return shippingAddressStreet; }
            set { shippingAddressStreet = value; }
        }
        public string ShippingAddressBuilding
        {
            get { return shippingAddressBuilding; }
            set { shippingAddressBuilding = value; }
        }
        public string ShippingAddressFloor
        {
            get { return shippingAddressFloor; }
            set { shippingAddressFloor = value; }
        }
        public string BillingAddressOtherInfo
        {
            get { return billingAddressOtherInfo; }
            set { billingAddressOtherInfo = value; }
        }
        public string BillingAddressStreet
        {
            get { return billingAddressStreet; }
            set { billingAddressStreet = value; }
        }
        public string BillingAddressBuilding
        {
            get { return billingAddressBuilding; }
            set { billingAddressBuilding = value; }
        }
        public string BillingAddressFloor
        {
            get { return billingAddressFloor; }
            set { billingAddressFloor = value; }
        }
        /// <summary>
        /// The value this flag starts with depends on the constructor. An instance built with an
        /// identity reads true, and one built with the parameterless constructor reads false until
        /// it is set.
        /// </summary>
        public bool SyncData
        {
            get { return syncData; }
            set { syncData = value; }
        }

        public string BillingCountryISOCode
        {
            get { return billingCountryISOCode; }
            set { billingCountryISOCode = value; }
        }
        public string ShippingCountryISOCode
        {
            get { return shippingCountryISOCode; }
            set { shippingCountryISOCode = value; }
        }
        public string UserLanguage
        {
            get { return userLanguage; }
            set { userLanguage = value; }
        }
        public string SalesRepCode
        {
            get { return salesRepCode; }
            set { salesRepCode = value; }
        }
        /// <summary>
        /// Non-nullable, so reading it never gives null. It falls back to false when the field was
        /// never assigned.
        /// </summary>
        public bool CustomerAccount
        {
            get { return customerAccount; }
            set { customerAccount = value; }
        }
        /// <summary>
        /// Reads and writes priceIndex. The property name matches the mapping attributes even
        /// though the field name does not.
        /// </summary>
        public int? MPriceIdx
        {
            get { return priceIndex; }
            set { priceIndex = value; }
        }
        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }
        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        /// <summary>
        /// Returns the stored string exactly as it was set. There is no hashing or masking at this
        /// level.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        public string Category1Name
        {
            get { return category1Name; }
            set { category1Name = value; }
        }
        public string Category2Name
        {
            get { return category2Name; }
            set { category2Name = value; }
        }
        /// <summary>
        /// Backed by categoryName3. The field name does not follow the pattern of the other
        /// category fields.
        /// </summary>
        public string Category3Name
        {
            get { return categoryName3; }
            set { categoryName3 = value; }
        }
        /// <summary>
        /// Backed by category4Name4.
        /// </summary>
        public string Category4Name
        {
            get { return category4Name4; }
            set { category4Name4 = value; }
        }
        public string VATNumber
        {
            get { return vATNumber; }
            set { vATNumber = value; }
        }
        public string BillingAddress
        {
            get { return billingAddress; }
            set { billingAddress = value; }
        }
        public string BillingCity
        {
            get { return billingCity; }
            set { billingCity = value; }
        }
        public string BillingState
        {
            get { return billingState; }
            set { billingState = value; }
        }
        public string BillingZipCode
        {
            get { return billingZipCode; }
            set { billingZipCode = value; }
        }
        public string BillingPhone
        {
            get { return billingPhone; }
            set { billingPhone = value; }
        }
        public string BillingCellPhone
        {
            get { return billingCellPhone; }
            set { billingCellPhone = value; }
        }
        public string BillingFax
        {
            get { return billingFax; }
            set { billingFax = value; }
        }
        public string ShippingLastName
        {
            get { return shippingLastName; }
            set { shippingLastName = value; }
        }
        public string ShippingFirstName
        {
            get { return shippingFirstName; }
            set { shippingFirstName = value; }
        }
        public string ShippingCompany
        {
            get { return shippingCompany; }
            set { shippingCompany = value; }
        }
        public string ShippingPhone
        {
            get { return shippingPhone; }
            set { shippingPhone = value; }
        }
        public string ShippingAddress
        {
            get { return shippingAddress; }
            set { shippingAddress = value; }
        }
        public string ShippingCity
        {
            get { return shippingCity; }
            set { shippingCity = value; }
        }
        public string ShippingState
        {
            get { return shippingState; }
            set { shippingState = value; }
        }
        public string ShippingZipCode
        {
            get { return shippingZipCode; }
            set { shippingZipCode = value; }
        }
        /// <summary>
        /// Holds a caller-supplied string. This class never fills it in itself.
        /// </summary>
        public string XmlUserEntity
        {
            get { return xmlUserEntity; }
            set { xmlUserEntity = value; }
        }
        #endregion
        #endregion Public Member

        #region Constructor
        /// <summary>
        /// Internal, so instances come from within the assembly. The identity is passed to
        /// BaseExternalData before the body runs.
        /// </summary>
        internal DataUser(IWSIdentity identity)
            : base(identity)
        {
            // Sets the sync flag to true for instances built with an identity. The parameterless
            // constructor leaves it false.
            syncData = true;
        }

        /// <summary>
        /// Plain passthrough to externalID. Its position between the constructors does not affect
        /// behaviour.
        /// </summary>
        public string ExternalID
        {
            get { return externalID; }
            set { externalID = value; }
        }

        /// <summary>
        /// Chains implicitly to the parameterless base constructor, so no identity is passed on.
        /// syncData stays false and internalGUID still gets a new Guid from its initializer.
        /// </summary>
        internal DataUser()
        {
        }
        #endregion Constructor

        #region New properties

        /// <summary>
        /// Nullable bool passthrough. Setting null clears the value rather than storing false.
        /// </summary>
        public bool? RemoveFromNewsLetter
        {
            get { return removeFromNewsLetter; }
            set { removeFromNewsLetter = value; }
        }

        /// <summary>
        /// Passthrough with no range check, so negative values or values over 100 are stored
        /// exactly as given.
        /// </summary>
        public double? Discount
        {
            get { return discount; }
            set { discount = value; }
        }

        public string DiscountGridCode
        {
            get { return discountGridCode; }
            set { discountGridCode = value; }
        }

        /// <summary>
        /// Independent of BillingState. Setting one does not update the other.
        /// </summary>
        public string BillingStateName
        {
            get { return billingStateName; }
            set { billingStateName = value; }
        }

        public string ShippingStateName
        {
            get { return shippingStateName; }
            set { shippingStateName = value; }
        }

        /// <summary>
        /// Plain string passthrough. Any format inside the value is left to the callers.
        /// </summary>
        public string AccessRights
        {
            get { return accessRights; }
            set { accessRights = value; }
        }
        #endregion
    }
}
