/*
 * String constants naming the fields of a user account: identity and contact details, billing and
 * shipping addresses, pricing and discount settings, newsletter and SMS consents, loyalty points,
 * tax class, and several numbered series of custom fields. Almost every value is the member name
 * itself. The exceptions are PriceIndex, PriceIndexEnity, the four Catagory EntityName keys and
 * TaxClassEntityName, whose values differ from their names. Callers see only the member, so read
 * the value before reusing one of those exceptions.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class UserFieldsName
    {
        public const string FirstName = "FirstName";

        public const string LastName = "LastName";

        public const string Email = "Email";

        public const string Password = "Password";

        public const string Company = "Company";

        /// <summary>
        /// Category1Name to Category4Name are plain keys. The dotted Catagory EntityName keys
        /// further down hold different text, such as Category1.Name, so the two sets are not
        /// interchangeable.
        /// </summary>
        public const string Category1Name = "Category1Name";

        public const string Category2Name = "Category2Name";

        public const string Category3Name = "Category3Name";

        public const string Category4Name = "Category4Name";

        public const string VATNumber = "VATNumber";

        /// <summary>
        /// Billing keys are BillingAddress plus four numbered lines, then city, state, state name,
        /// zip code and phones. The shipping block below mirrors most of them but has no cell phone
        /// or fax key.
        /// </summary>
        public const string BillingAddress = "BillingAddress";

        public const string BillingAddressL1 = "BillingAddressL1";

        public const string BillingAddressL2 = "BillingAddressL2";

        public const string BillingAddressL3 = "BillingAddressL3";

        public const string BillingAddressL4 = "BillingAddressL4";

        public const string BillingCity = "BillingCity";

        public const string BillingState = "BillingState";

        public const string BillingStateName = "BillingStateName";

        public const string BillingZipCode = "BillingZipCode";

        public const string BillingPhone = "BillingPhone";

        public const string BillingCellPhone = "BillingCellPhone";

        public const string BillingFax = "BillingFax";

        /// <summary>
        /// Only the shipping block has its own first name, last name and company keys; there are no
        /// Billing-prefixed ones.
        /// </summary>
        public const string ShippingFirstName = "ShippingFirstName";

        public const string ShippingLastName = "ShippingLastName";

        public const string ShippingCompany = "ShippingCompany";

        public const string ShippingPhone = "ShippingPhone";

        public const string ShippingAddress = "ShippingAddress";

        public const string ShippingAddressL1 = "ShippingAddressL1";

        public const string ShippingAddressL2 = "ShippingAddressL2";

        public const string ShippingAddressL3 = "ShippingAddressL3";

        public const string ShippingAddressL4 = "ShippingAddressL4";

        public const string ShippingCity = "ShippingCity";

        public const string ShippingState = "ShippingState";

        public const string ShippingStateName = "ShippingStateName";

        public const string ShippingZipCode = "ShippingZipCode";

        /// <summary>
        /// The member is PriceIndex but the value is MPriceIdx. The text PriceIndex belongs to
        /// PriceIndexEnity further down, so passing one for the other names a different field.
        /// </summary>
        public const string PriceIndex = "MPriceIdx";

        /// <summary>
        /// CategoryID and CategoryID1 to CategoryID3 are four ID keys, numbered differently from
        /// the Category1Name to Category4Name keys, which have no unnumbered member.
        /// </summary>
        public const string CategoryID = "CategoryID";

        public const string CategoryID1 = "CategoryID1";

        public const string CategoryID2 = "CategoryID2";

        public const string CategoryID3 = "CategoryID3";

        /// <summary>
        /// Country is keyed both by ID here and by ISO code in ShippingCountryISOCode and
        /// BillingCountryISOCode below, and these are separate keys.
        /// </summary>
        public const string BillingCountryID = "BillingCountryID";

        public const string ShippingCountryID = "ShippingCountryID"; 

        public const string LangID = "LangID";

        /// <summary>
        /// The dotted value Category1.Name is distinct from the Category1Name key, and the same
        /// holds for the three members after it.
        /// </summary>
        public const string Catagory1EntityName = "Category1.Name";

        public const string Catagory2EntityName = "Category2.Name";

        public const string Catagory3EntityName = "Category3.Name";

        public const string Catagory4EntityName = "Category4.Name";

        public const string ShippingCountryISOCode = "ShippingCountryISOCode";

        public const string BillingCountryISOCode = "BillingCountryISOCode";

        public const string UserLanguage = "UserLanguage";

        /// <summary>
        /// RemoveFromNewsLetter and SubscribeToNewletters further down are separate keys, and each
        /// value must be used with its exact spelling.
        /// </summary>
        public const string RemoveFromNewsLetter = "RemoveFromNewsLetter";

        public const string UserFlags = "UserFlags";

        public const string CustomerAccount = "CustomerAccount";

        public const string SalesRepCode = "SalesRepCode";  

        /// <summary>
        /// Discount, Discount0, DiscountGridCode and, further down, DiscountCartItems are four
        /// separate discount keys.
        /// </summary>
        public const string Discount = "Discount";

        public const string Discount0 = "Discount0";

        public const string DiscountGridCode = "DiscountGridCode";

        /// <summary>
        /// The value PriceIndex is the same text as the member name of the MPriceIdx key above, so
        /// the member PriceIndex and this value name different fields.
        /// </summary>
        public const string PriceIndexEnity = "PriceIndex";

        public const string PriceIndexDisplay = "PriceIndexDisplay";

        public const string SubscribeToNewletters = "SubscribeToNewletters";

        public const string LastUpdateDate = "LastUpdateDate";

        public const string ExternalID = "ExternalID"; 

        public const string ValnetiaID = "ValnetiaID";

        /// <summary>
        /// Floor, building, street and other-info keys exist for both billing and shipping
        /// addresses, beside the numbered address line keys.
        /// </summary>
        public const string BillingAddressFloor = "BillingAddressFloor";

        public const string BillingAddressBuilding = "BillingAddressBuilding";

        public const string BillingAddressStreet = "BillingAddressStreet";

        public const string BillingAddressOtherInfo = "BillingAddressOtherInfo";

        public const string ShippingAddressFloor = "ShippingAddressFloor";

        public const string ShippingAddressBuilding = "ShippingAddressBuilding";

        public const string ShippingAddressStreet = "ShippingAddressStreet";

        public const string ShippingAddressOtherInfo = "ShippingAddressOtherInfo";

        public const string FiscalCode = "FiscalCode";

        public const string BillingCivility = "BillingCivility";

        public const string ShippingCivility = "ShippingCivility";

        public const string BillingTitle = "BillingTitle";

        public const string ShippingTitle = "ShippingTitle";

        public const string BirthDate = "BirthDate";

        /// <summary>
        /// Comment and Comments are two distinct keys that differ by one letter.
        /// </summary>
        public const string Comment = "Comment";

        public const string Comments = "Comments";

        public const string AccountNumber = "AccountNumber";

        /// <summary>
        /// The four Fidelity keys hold cumulated amount, last point date, current points and total
        /// points; RewardPoints is a separate key.
        /// </summary>
        public const string FidelityCumulatedAmount = "FidelityCumulatedAmount";

        public const string FidelityLastPointDate = "FidelityLastPointDate";

        public const string FidelityPointsCurrent = "FidelityPointsCurrent";

        public const string FidelityPointsTotal = "FidelityPointsTotal";

        public const string RewardPoints = "RewardPoints";

        public const string SubscribeToSMSCampaign = "SubscribeToSMSCampaign";

        public const string SubscribeToSMSMarketing = "SubscribeToSMSMarketing";

        /// <summary>
        /// AppID and UpdatedByAppID at the end are separate keys.
        /// </summary>
        public const string AppID = "AppID";

        public const string InternalGUID = "InternalGUID";

        public const string DiscountCartItems = "DiscountCartItems";

        /// <summary>
        /// Custom field keys come in typed series: four texts, two floats, Date1 plus an unnumbered
        /// Date, Block1, TextInternal and two numerics.
        /// </summary>
        public const string CustomFieldText1 = "CustomFieldText1";

        public const string CustomFieldText2 = "CustomFieldText2";

        public const string CustomFieldText3 = "CustomFieldText3";

        public const string CustomFieldText4 = "CustomFieldText4";

        public const string CustomFieldFloat1 = "CustomFieldFloat1";

        public const string CustomFieldFloat2 = "CustomFieldFloat2";

        public const string CustomFieldDate1 = "CustomFieldDate1";

        public const string CustomFieldBlock1 = "CustomFieldBlock1";

        public const string CustomFieldDate = "CustomFieldDate";

        public const string CustomFieldTextInternal = "CustomFieldTextInternal";

        public const string CustomFieldNumeric1 = "CustomFieldNumeric1";

        public const string CustomFieldNumeric2 = "CustomFieldNumeric2";

        public const string CustomerFamily = "CustomerFamily";

        /// <summary>
        /// State is also keyed by ID here, separately from the BillingState, ShippingState and
        /// StateName keys above.
        /// </summary>
        public const string ShippingStateID = "ShippingStateID";

        public const string BillingStateID = "BillingStateID";

        /// <summary>
        /// TaxUserClassID and TaxClassID are separate keys. TaxClassName and the dotted
        /// TaxClass.Name value of TaxClassEntityName are also separate.
        /// </summary>
        public const string TaxUserClassID = "TaxUserClassID";

        public const string TaxClassID = "TaxClassID";

        public const string TaxClassName = "TaxClassName";

        public const string TaxClassEntityName = "TaxClass.Name";

        public const string AccessRights = "AccessRights";

        public const string TemporaryEmail = "TemporaryEmail";

        public const string UserTypology = "UserTypology";

        public const string LegalForm = "LegalForm";

        public const string NAFCode = "NAFCode";

        public const string HearAboutCategoryID = "HearAboutCategoryID";

        /// <summary>
        /// CustomFieldRecord1 to CustomFieldRecord10 and CustomField1 to CustomField10 below are
        /// two series of ten keys each, distinct from the typed CustomFieldText, Float and Date
        /// series.
        /// </summary>
        public const string CustomFieldRecord1 = "CustomFieldRecord1";

        public const string CustomFieldRecord2 = "CustomFieldRecord2";

        public const string CustomFieldRecord3 = "CustomFieldRecord3";

        public const string CustomFieldRecord4 = "CustomFieldRecord4";

        public const string CustomFieldRecord5 = "CustomFieldRecord5";

        public const string CustomFieldRecord6 = "CustomFieldRecord6";

        public const string CustomFieldRecord7 = "CustomFieldRecord7";

        public const string CustomFieldRecord8 = "CustomFieldRecord8";

        public const string CustomFieldRecord9 = "CustomFieldRecord9";

        public const string CustomFieldRecord10 = "CustomFieldRecord10";

        public const string CustomField1 = "CustomField1";

        public const string CustomField2 = "CustomField2";

        public const string CustomField3 = "CustomField3";

        public const string CustomField4 = "CustomField4";

        public const string CustomField5 = "CustomField5";

        public const string CustomField6 = "CustomField6";

        public const string CustomField7 = "CustomField7";

        public const string CustomField8 = "CustomField8";

        public const string CustomField9 = "CustomField9";

        public const string CustomField10 = "CustomField10";

        public const string CreationDate = "CreationDate";

        public const string Source = "Source";

        public const string CustomerCode = "CustomerCode";

        public const string NewsletterOptinDate = "NewsletterOptinDate";

        public const string UpdatedByAppID = "UpdatedByAppID";
    }
}
