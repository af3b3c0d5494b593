namespace Ox.CommonApplicationServices.Resources {
    using System;


    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SR {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SR() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ox.CommonApplicationServices.Resources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        internal static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Address label is mandatory.
        /// </summary>
        internal static string AddressLabelMandatory {
            get {
                return ResourceManager.GetString("AddressLabelMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Address label "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string AddressLabelTooLong {
            get {
                return ResourceManager.GetString("AddressLabelTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Address is mandatory.
        /// </summary>
        internal static string AddressMandatory {
            get {
                return ResourceManager.GetString("AddressMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attachment file must be completed.
        /// </summary>
        internal static string AttachmentFileMustBeCompleted {
            get {
                return ResourceManager.GetString("AttachmentFileMustBeCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attribute code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string AttributeCodeTooLong {
            get {
                return ResourceManager.GetString("AttributeCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attribute displayed text "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string AttributeDisplayedTextTooLong {
            get {
                return ResourceManager.GetString("AttributeDisplayedTextTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attribute max is reached.
        /// </summary>
        internal static string AttributeMaxIsReached {
            get {
                return ResourceManager.GetString("AttributeMaxIsReached", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attribute name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string AttributeNameTooLong {
            get {
                return ResourceManager.GetString("AttributeNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Attribute text "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string AttributeTextTooLong {
            get {
                return ResourceManager.GetString("AttributeTextTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Big img file name too long: {0}, {1} (maximum {2} characters).
        /// </summary>
        internal static string BigImgFileNameTooLong {
            get {
                return ResourceManager.GetString("BigImgFileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Birth date min max: {0}, {1}, {2}.
        /// </summary>
        internal static string BirthDateMinMax {
            get {
                return ResourceManager.GetString("BirthDateMinMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Brand name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string BrandNameTooLong {
            get {
                return ResourceManager.GetString("BrandNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bundle item invalid format: {0}.
        /// </summary>
        internal static string BundleItemInvalidFormat {
            get {
                return ResourceManager.GetString("BundleItemInvalidFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bundled item identifier.
        /// </summary>
        internal static string BundledItemIdentifier {
            get {
                return ResourceManager.GetString("BundledItemIdentifier", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bundled item qty: {0}, {1}.
        /// </summary>
        internal static string BundledItemQty {
            get {
                return ResourceManager.GetString("BundledItemQty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bundled item same ID: {0}, {1}.
        /// </summary>
        internal static string BundledItemSameID {
            get {
                return ResourceManager.GetString("BundledItemSameID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Campaign name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CampaignNameTooLong {
            get {
                return ResourceManager.GetString("CampaignNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Canonical URL customized content "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CanonicalURLCustomizedContentTooLong {
            get {
                return ResourceManager.GetString("CanonicalURLCustomizedContentTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category description is too long (maximum {0} characters).
        /// </summary>
        internal static string CategoryDescriptionTooLong {
            get {
                return ResourceManager.GetString("CategoryDescriptionTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category header is too long (maximum {0} characters).
        /// </summary>
        internal static string CategoryHeaderTooLong {
            get {
                return ResourceManager.GetString("CategoryHeaderTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category meta description is too long (maximum {0} characters).
        /// </summary>
        internal static string CategoryMetaDescriptionTooLong {
            get {
                return ResourceManager.GetString("CategoryMetaDescriptionTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category meta keywords are too long ({0}).
        /// </summary>
        internal static string CategoryMetaKeyWordsTooLong {
            get {
                return ResourceManager.GetString("CategoryMetaKeyWordsTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category meta title is too long ({0}).
        /// </summary>
        internal static string CategoryMetaTitleTooLong {
            get {
                return ResourceManager.GetString("CategoryMetaTitleTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category mobile header is too long (maximum {0} characters).
        /// </summary>
        internal static string CategoryMobileHeaderTooLong {
            get {
                return ResourceManager.GetString("CategoryMobileHeaderTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CategoryNameTooLong {
            get {
                return ResourceManager.GetString("CategoryNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Category sub level max: {0}, {1}.
        /// </summary>
        internal static string CategorySubLevelMax {
            get {
                return ResourceManager.GetString("CategorySubLevelMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristic name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CharacteristicNameTooLong {
            get {
                return ResourceManager.GetString("CharacteristicNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristic sys name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CharacteristicSysNameTooLong {
            get {
                return ResourceManager.GetString("CharacteristicSysNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristics max: {0}.
        /// </summary>
        internal static string CharacteristicsMax {
            get {
                return ResourceManager.GetString("CharacteristicsMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristics name undefined: {0}.
        /// </summary>
        internal static string CharacteristicsNameUndefined {
            get {
                return ResourceManager.GetString("CharacteristicsNameUndefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristics not defined.
        /// </summary>
        internal static string CharacteristicsNotDefined {
            get {
                return ResourceManager.GetString("CharacteristicsNotDefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristics value code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CharacteristicsValueCodeTooLong {
            get {
                return ResourceManager.GetString("CharacteristicsValueCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristics value max: {0}.
        /// </summary>
        internal static string CharacteristicsValueMax {
            get {
                return ResourceManager.GetString("CharacteristicsValueMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Characteristics value "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CharacteristicsValueTooLong {
            get {
                return ResourceManager.GetString("CharacteristicsValueTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to City is mandatory.
        /// </summary>
        internal static string CityMandatory {
            get {
                return ResourceManager.GetString("CityMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comment "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CommentTooLong {
            get {
                return ResourceManager.GetString("CommentTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Company "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CompanyTooLong {
            get {
                return ResourceManager.GetString("CompanyTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Connector list.
        /// </summary>
        internal static string ConnectorList {
            get {
                return ResourceManager.GetString("ConnectorList", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Contact title "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ContactTitleTooLong {
            get {
                return ResourceManager.GetString("ContactTitleTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cost is invalid: {0}.
        /// </summary>
        internal static string CostInvalid {
            get {
                return ResourceManager.GetString("CostInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Country holding site is mandatory.
        /// </summary>
        internal static string CountryHoldingSiteMandatory {
            get {
                return ResourceManager.GetString("CountryHoldingSiteMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Country ISO code is mandatory.
        /// </summary>
        internal static string CountryISOCodeMandatory {
            get {
                return ResourceManager.GetString("CountryISOCodeMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Country ISO code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CountryISOCodeTooLong {
            get {
                return ResourceManager.GetString("CountryISOCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Creating invoice.
        /// </summary>
        internal static string CreatingInvoice {
            get {
                return ResourceManager.GetString("CreatingInvoice", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Currency ISO code is mandatory.
        /// </summary>
        internal static string CurrencyISOCodeMandatory {
            get {
                return ResourceManager.GetString("CurrencyISOCodeMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom field block "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string CustomFieldBlockTooLong {
            get {
                return ResourceManager.GetString("CustomFieldBlockTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom field date invalid data: {0}.
        /// </summary>
        internal static string CustomFieldDateInvalidData {
            get {
                return ResourceManager.GetString("CustomFieldDateInvalidData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom field text too long: {0}, {1} (maximum {2} characters).
        /// </summary>
        internal static string CustomFieldTextTooLong {
            get {
                return ResourceManager.GetString("CustomFieldTextTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom field too long: {0}, {1} (maximum {2} characters).
        /// </summary>
        internal static string CustomFieldTooLong {
            get {
                return ResourceManager.GetString("CustomFieldTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Custom field wrong format: {0}, {1}.
        /// </summary>
        internal static string CustomFieldWrongFormat {
            get {
                return ResourceManager.GetString("CustomFieldWrongFormat", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Customer family too long: {0}, {1} (maximum {2} characters).
        /// </summary>
        internal static string CustomerFamilyTooLong {
            get {
                return ResourceManager.GetString("CustomerFamilyTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data helper unable create directory: {0}.
        /// </summary>
        internal static string DataHelper_UnableCreateDirectory {
            get {
                return ResourceManager.GetString("DataHelper_UnableCreateDirectory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Database folder.
        /// </summary>
        internal static string DataPlugDataBaseFolder {
            get {
                return ResourceManager.GetString("DataPlugDataBaseFolder", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Data plug must be installed.
        /// </summary>
        internal static string DataPlugMustBeInstalled {
            get {
                return ResourceManager.GetString("DataPlugMustBeInstalled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Version.
        /// </summary>
        internal static string DataPlugVersion {
            get {
                return ResourceManager.GetString("DataPlugVersion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dates interval exceeds: {0}.
        /// </summary>
        internal static string DatesIntervalExceeds {
            get {
                return ResourceManager.GetString("DatesIntervalExceeds", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description is too long (maximum {0} characters).
        /// </summary>
        internal static string DescriptionTooLong {
            get {
                return ResourceManager.GetString("DescriptionTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dimension height {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string DimensionHeightInvalid {
            get {
                return ResourceManager.GetString("DimensionHeightInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dimension lengtht {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string DimensionLengthtInvalid {
            get {
                return ResourceManager.GetString("DimensionLengthtInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dimension width {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string DimensionWidthInvalid {
            get {
                return ResourceManager.GetString("DimensionWidthInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount coupon is too long (maximum {0} characters).
        /// </summary>
        internal static string DiscountCouponTooLong {
            get {
                return ResourceManager.GetString("DiscountCouponTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount lower step not negative value: {0}.
        /// </summary>
        internal static string DiscountLowerStepNotNegativeValue {
            get {
                return ResourceManager.GetString("DiscountLowerStepNotNegativeValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount new price not negative value: {0}, {1}.
        /// </summary>
        internal static string DiscountNewPriceNotNegativeValue {
            get {
                return ResourceManager.GetString("DiscountNewPriceNotNegativeValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount new price {0} is not valid: it must be between {1} and {2}.
        /// </summary>
        internal static string DiscountNewPriceNotValid {
            get {
                return ResourceManager.GetString("DiscountNewPriceNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount percentage {0} is not valid: it must be between {1} and {2}.
        /// </summary>
        internal static string DiscountPercentageNotValid {
            get {
                return ResourceManager.GetString("DiscountPercentageNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount rate value {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string DiscountRateValueInvalid {
            get {
                return ResourceManager.GetString("DiscountRateValueInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount rule count.
        /// </summary>
        internal static string DiscountRuleCount {
            get {
                return ResourceManager.GetString("DiscountRuleCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount rule file name empty.
        /// </summary>
        internal static string DiscountRuleFileNameEmpty {
            get {
                return ResourceManager.GetString("DiscountRuleFileNameEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount rule file name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string DiscountRuleFileNameTooLong {
            get {
                return ResourceManager.GetString("DiscountRuleFileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount rule name is mandatory.
        /// </summary>
        internal static string DiscountRuleNameMandatory {
            get {
                return ResourceManager.GetString("DiscountRuleNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Discount rule name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string DiscountRuleNameTooLong {
            get {
                return ResourceManager.GetString("DiscountRuleNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Displayed text not filled.
        /// </summary>
        internal static string DisplayedTextNotFilled {
            get {
                return ResourceManager.GetString("DisplayedTextNotFilled", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to EAN code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string EANCodeTooLong {
            get {
                return ResourceManager.GetString("EANCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Email body empty.
        /// </summary>
        internal static string EmailBodyEmpty {
            get {
                return ResourceManager.GetString("EmailBodyEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Email is mandatory.
        /// </summary>
        internal static string EmailMandatory {
            get {
                return ResourceManager.GetString("EmailMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Email subject empty.
        /// </summary>
        internal static string EmailSubjectEmpty {
            get {
                return ResourceManager.GetString("EmailSubjectEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Email subject "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string EmailSubjectTooLong {
            get {
                return ResourceManager.GetString("EmailSubjectTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End date must be on or after {0}.
        /// </summary>
        internal static string EndDateMinimum {
            get {
                return ResourceManager.GetString("EndDateMinimum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End invoice date must be set (on or after {0}).
        /// </summary>
        internal static string EndInvoiceDateIsNull {
            get {
                return ResourceManager.GetString("EndInvoiceDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End logistic date must be set (on or after {0}).
        /// </summary>
        internal static string EndLogisticDateIsNull {
            get {
                return ResourceManager.GetString("EndLogisticDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End logistic date must be on or after {0}.
        /// </summary>
        internal static string EndLogisticDateMinimum {
            get {
                return ResourceManager.GetString("EndLogisticDateMinimum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End order date must be set (on or after {0}).
        /// </summary>
        internal static string EndOrderDateIsNull {
            get {
                return ResourceManager.GetString("EndOrderDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End payment status date must be set (on or after {0}).
        /// </summary>
        internal static string EndPaymentStatusDateIsNull {
            get {
                return ResourceManager.GetString("EndPaymentStatusDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End payment status date must be on or after {0}.
        /// </summary>
        internal static string EndPaymentStatusDateMinimum {
            get {
                return ResourceManager.GetString("EndPaymentStatusDateMinimum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File name empty.
        /// </summary>
        internal static string FileNameEmpty {
            get {
                return ResourceManager.GetString("FileNameEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string FileNameTooLong {
            get {
                return ResourceManager.GetString("FileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File size exceeds max: {0}.
        /// </summary>
        internal static string FileSizeExceedsMax {
            get {
                return ResourceManager.GetString("FileSizeExceedsMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to File type not authorized: {0}.
        /// </summary>
        internal static string FileTypeNotAuthorized {
            get {
                return ResourceManager.GetString("FileTypeNotAuthorized", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to First name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string FirstNameTooLong {
            get {
                return ResourceManager.GetString("FirstNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fiscal code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string FiscalCodeTooLong {
            get {
                return ResourceManager.GetString("FiscalCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Global discount rate value is invalid: {0}, {1}.
        /// </summary>
        internal static string GlobalDiscountRateValueInvalid {
            get {
                return ResourceManager.GetString("GlobalDiscountRateValueInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image count.
        /// </summary>
        internal static string ImageCount {
            get {
                return ResourceManager.GetString("ImageCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery entity extension disjointed: {0}, {1}.
        /// </summary>
        internal static string ImageGalleryEntity_ExtensionDisjointed {
            get {
                return ResourceManager.GetString("ImageGalleryEntity_ExtensionDisjointed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery entity property readonly: {0}.
        /// </summary>
        internal static string ImageGalleryEntity_PropertyReadonly {
            get {
                return ResourceManager.GetString("ImageGalleryEntity_PropertyReadonly", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery file name empty.
        /// </summary>
        internal static string ImageGalleryFileNameEmpty {
            get {
                return ResourceManager.GetString("ImageGalleryFileNameEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery file name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ImageGalleryFileNameTooLong {
            get {
                return ResourceManager.GetString("ImageGalleryFileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery file not image.
        /// </summary>
        internal static string ImageGalleryFileNotImage {
            get {
                return ResourceManager.GetString("ImageGalleryFileNotImage", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery invalid file name: {0}.
        /// </summary>
        internal static string ImageGalleryInvalidFileName {
            get {
                return ResourceManager.GetString("ImageGalleryInvalidFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery invalid path file: {0}.
        /// </summary>
        internal static string ImageGalleryInvalidPathFile {
            get {
                return ResourceManager.GetString("ImageGalleryInvalidPathFile", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery media type not supported: {0}, {1}.
        /// </summary>
        internal static string ImageGalleryMediaTypeNotSupported {
            get {
                return ResourceManager.GetString("ImageGalleryMediaTypeNotSupported", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ImageGalleryNameTooLong {
            get {
                return ResourceManager.GetString("ImageGalleryNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery path file "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ImageGalleryPathFileTooLong {
            get {
                return ResourceManager.GetString("ImageGalleryPathFileTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery unauthorized file type: {0}.
        /// </summary>
        internal static string ImageGalleryUnauthorizedFileType {
            get {
                return ResourceManager.GetString("ImageGalleryUnauthorizedFileType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Image gallery undefined image type.
        /// </summary>
        internal static string ImageGalleryUndefinedImageType {
            get {
                return ResourceManager.GetString("ImageGalleryUndefinedImageType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Img file name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ImgFileNameTooLong {
            get {
                return ResourceManager.GetString("ImgFileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to In shipping address.
        /// </summary>
        internal static string InShippingAddress {
            get {
                return ResourceManager.GetString("InShippingAddress", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect item condition: {0}, {1}, {2}.
        /// </summary>
        internal static string IncorrectItemCondition {
            get {
                return ResourceManager.GetString("IncorrectItemCondition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Incorrect product type: {0}.
        /// </summary>
        internal static string IncorrectProductType {
            get {
                return ResourceManager.GetString("IncorrectProductType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid customer code: {0}.
        /// </summary>
        internal static string InvalidCustomerCode {
            get {
                return ResourceManager.GetString("InvalidCustomerCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid discount rule compute mode: {0}, {1}.
        /// </summary>
        internal static string InvalidDiscountRuleComputeMode {
            get {
                return ResourceManager.GetString("InvalidDiscountRuleComputeMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Eco tax {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string InvalidEcoTax {
            get {
                return ResourceManager.GetString("InvalidEcoTax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid email: {0}.
        /// </summary>
        internal static string InvalidEmail {
            get {
                return ResourceManager.GetString("InvalidEmail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid file name.
        /// </summary>
        internal static string InvalidFileName {
            get {
                return ResourceManager.GetString("InvalidFileName", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid img height: {0}, {1}.
        /// </summary>
        internal static string InvalidImgHeight {
            get {
                return ResourceManager.GetString("InvalidImgHeight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid img width: {0}, {1}.
        /// </summary>
        internal static string InvalidImgWidth {
            get {
                return ResourceManager.GetString("InvalidImgWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid item code.
        /// </summary>
        internal static string InvalidItemCode {
            get {
                return ResourceManager.GetString("InvalidItemCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid language iso code: {0}.
        /// </summary>
        internal static string InvalidLanguageISOCode {
            get {
                return ResourceManager.GetString("InvalidLanguageISOCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid linked item code.
        /// </summary>
        internal static string InvalidLinkedItemCode {
            get {
                return ResourceManager.GetString("InvalidLinkedItemCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid order status.
        /// </summary>
        internal static string InvalidOrderStatus {
            get {
                return ResourceManager.GetString("InvalidOrderStatus", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid payment status ID.
        /// </summary>
        internal static string InvalidPaymentStatusID {
            get {
                return ResourceManager.GetString("InvalidPaymentStatusID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Price index {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string InvalidPriceIndex {
            get {
                return ResourceManager.GetString("InvalidPriceIndex", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid related item code.
        /// </summary>
        internal static string InvalidRelatedItemCode {
            get {
                return ResourceManager.GetString("InvalidRelatedItemCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reward points {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string InvalidRewardPoints {
            get {
                return ResourceManager.GetString("InvalidRewardPoints", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid send date: {0}, {1}.
        /// </summary>
        internal static string InvalidSendDate {
            get {
                return ResourceManager.GetString("InvalidSendDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid tax rate weight: {0}.
        /// </summary>
        internal static string InvalidTaxRateWeight {
            get {
                return ResourceManager.GetString("InvalidTaxRateWeight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid tax rule priority: {0}.
        /// </summary>
        internal static string InvalidTaxRulePriority {
            get {
                return ResourceManager.GetString("InvalidTaxRulePriority", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Thumb change mode {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string InvalidThumbChangeMode {
            get {
                return ResourceManager.GetString("InvalidThumbChangeMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid thumbnail width: {0}, {1}.
        /// </summary>
        internal static string InvalidThumbnailWidth {
            get {
                return ResourceManager.GetString("InvalidThumbnailWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid url: {0}, {1}.
        /// </summary>
        internal static string InvalidURL {
            get {
                return ResourceManager.GetString("InvalidURL", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid unit price: {0}, {1}.
        /// </summary>
        internal static string InvalidUnitPrice {
            get {
                return ResourceManager.GetString("InvalidUnitPrice", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid user identification.
        /// </summary>
        internal static string InvalidUserIdentification {
            get {
                return ResourceManager.GetString("InvalidUserIdentification", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom height {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string InvalidZoomHeight {
            get {
                return ResourceManager.GetString("InvalidZoomHeight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid zoom position: {0}, {1}, {2}, {3}.
        /// </summary>
        internal static string InvalidZoomPosition {
            get {
                return ResourceManager.GetString("InvalidZoomPosition", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom width {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string InvalidZoomWidth {
            get {
                return ResourceManager.GetString("InvalidZoomWidth", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invoice date min max: {0}, {1}, {2}.
        /// </summary>
        internal static string InvoiceDateMinMax {
            get {
                return ResourceManager.GetString("InvoiceDateMinMax", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invoice file must be completed.
        /// </summary>
        internal static string InvoiceFileMustBeCompleted {
            get {
                return ResourceManager.GetString("InvoiceFileMustBeCompleted", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invoice number "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string InvoiceNumberTooLong {
            get {
                return ResourceManager.GetString("InvoiceNumberTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item code and item name is mandatory.
        /// </summary>
        internal static string ItemCodeAndItemNameMandatory {
            get {
                return ResourceManager.GetString("ItemCodeAndItemNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ItemCodeTooLong {
            get {
                return ResourceManager.GetString("ItemCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item invalid quantity: {0}, {1}, {2}.
        /// </summary>
        internal static string ItemInvalidQuantity {
            get {
                return ResourceManager.GetString("ItemInvalidQuantity", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ItemNameTooLong {
            get {
                return ResourceManager.GetString("ItemNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item product code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ItemProductCodeTooLong {
            get {
                return ResourceManager.GetString("ItemProductCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item product link code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ItemProductLinkCodeTooLong {
            get {
                return ResourceManager.GetString("ItemProductLinkCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item product parent code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ItemProductParentCodeTooLong {
            get {
                return ResourceManager.GetString("ItemProductParentCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Item qty to update exceeded: {0}.
        /// </summary>
        internal static string ItemQtyToUpdateExceeded {
            get {
                return ResourceManager.GetString("ItemQtyToUpdateExceeded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Language "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string LanguageTooLong {
            get {
                return ResourceManager.GetString("LanguageTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last date of use.
        /// </summary>
        internal static string LastDateOfUse {
            get {
                return ResourceManager.GetString("LastDateOfUse", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Last name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string LastNameTooLong {
            get {
                return ResourceManager.GetString("LastNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Line address "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string LineAddressTooLong {
            get {
                return ResourceManager.GetString("LineAddressTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Linked item position is invalid: {0}.
        /// </summary>
        internal static string LinkedItemPositionInvalid {
            get {
                return ResourceManager.GetString("LinkedItemPositionInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Linked item quantity is invalid: {0}, {1}.
        /// </summary>
        internal static string LinkedItemQuantityInvalid {
            get {
                return ResourceManager.GetString("LinkedItemQuantityInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Logistics service provider instructions "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string LogisticsServiceProviderInstructionsTooLong {
            get {
                return ResourceManager.GetString("LogisticsServiceProviderInstructionsTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Long description is too long (maximum {0} characters).
        /// </summary>
        internal static string LongDescriptionTooLong {
            get {
                return ResourceManager.GetString("LongDescriptionTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to MPN "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string MPNTooLong {
            get {
                return ResourceManager.GetString("MPNTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Machine serial number.
        /// </summary>
        internal static string MachineSerialNumber {
            get {
                return ResourceManager.GetString("MachineSerialNumber", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name is mandatory.
        /// </summary>
        internal static string NameMandatory {
            get {
                return ResourceManager.GetString("NameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string NameTooLong {
            get {
                return ResourceManager.GetString("NameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Option type name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string OptionTypeNameTooLong {
            get {
                return ResourceManager.GetString("OptionTypeNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Option type system name too long: {0}, {1} (maximum {2} characters).
        /// </summary>
        internal static string OptionTypeSystemNameTooLong {
            get {
                return ResourceManager.GetString("OptionTypeSystemNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Option value code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string OptionValueCodeTooLong {
            get {
                return ResourceManager.GetString("OptionValueCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Option value name too long: {0}, {1} (maximum {2} characters).
        /// </summary>
        internal static string OptionValueNameTooLong {
            get {
                return ResourceManager.GetString("OptionValueNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order billing contact.
        /// </summary>
        internal static string OrderBillingContact {
            get {
                return ResourceManager.GetString("OrderBillingContact", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order cheque number "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string OrderChequeNumberTooLong {
            get {
                return ResourceManager.GetString("OrderChequeNumberTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact address city is mandatory ({0}).
        /// </summary>
        internal static string OrderContactAddressCityMandatory {
            get {
                return ResourceManager.GetString("OrderContactAddressCityMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact address country ISO code is mandatory ({0}).
        /// </summary>
        internal static string OrderContactAddressCountryISOCodeMandatory {
            get {
                return ResourceManager.GetString("OrderContactAddressCountryISOCodeMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact address is mandatory ({0}).
        /// </summary>
        internal static string OrderContactAddressMandatory {
            get {
                return ResourceManager.GetString("OrderContactAddressMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact address street is mandatory ({0}).
        /// </summary>
        internal static string OrderContactAddressStreetMandatory {
            get {
                return ResourceManager.GetString("OrderContactAddressStreetMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact address zip code is mandatory ({0}).
        /// </summary>
        internal static string OrderContactAddressZipCodeMandatory {
            get {
                return ResourceManager.GetString("OrderContactAddressZipCodeMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact first name is mandatory ({0}).
        /// </summary>
        internal static string OrderContactFirstNameMandatory {
            get {
                return ResourceManager.GetString("OrderContactFirstNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact last name is mandatory ({0}).
        /// </summary>
        internal static string OrderContactLastNameMandatory {
            get {
                return ResourceManager.GetString("OrderContactLastNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact is mandatory ({0}).
        /// </summary>
        internal static string OrderContactMandatory {
            get {
                return ResourceManager.GetString("OrderContactMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact phone is mandatory ({0}).
        /// </summary>
        internal static string OrderContactPhoneMandatory {
            get {
                return ResourceManager.GetString("OrderContactPhoneMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order contact title is mandatory ({0}).
        /// </summary>
        internal static string OrderContactTitleMandatory {
            get {
                return ResourceManager.GetString("OrderContactTitleMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order count.
        /// </summary>
        internal static string OrderCount {
            get {
                return ResourceManager.GetString("OrderCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order item is mandatory.
        /// </summary>
        internal static string OrderItemMandatory {
            get {
                return ResourceManager.GetString("OrderItemMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order items limit: {0}.
        /// </summary>
        internal static string OrderItemsLimit {
            get {
                return ResourceManager.GetString("OrderItemsLimit", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order notes "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string OrderNotesTooLong {
            get {
                return ResourceManager.GetString("OrderNotesTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order progress state count.
        /// </summary>
        internal static string OrderProressStateCount {
            get {
                return ResourceManager.GetString("OrderProressStateCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Order shipping contact.
        /// </summary>
        internal static string OrderShippingContact {
            get {
                return ResourceManager.GetString("OrderShippingContact", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Invalid order status code. Allowed codes: {0} ({1}), {2} ({3}).
        /// </summary>
        internal static string OrderStatusCodeInvalid {
            get {
                return ResourceManager.GetString("OrderStatusCodeInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Packaging item compulsory.
        /// </summary>
        internal static string PackagingItemCompulsory {
            get {
                return ResourceManager.GetString("PackagingItemCompulsory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Payment method name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string PaymentMethodNameTooLong {
            get {
                return ResourceManager.GetString("PaymentMethodNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Payment type is is mandatory.
        /// </summary>
        internal static string PaymentTypeIsMandatory {
            get {
                return ResourceManager.GetString("PaymentTypeIsMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Phone "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string PhoneTooLong {
            get {
                return ResourceManager.GetString("PhoneTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Price is invalid: {0}, {1}.
        /// </summary>
        internal static string PriceInvalid {
            get {
                return ResourceManager.GetString("PriceInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product brand "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProductBrandTooLong {
            get {
                return ResourceManager.GetString("ProductBrandTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product code: {0}.
        /// </summary>
        internal static string ProductCode {
            get {
                return ResourceManager.GetString("ProductCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product count.
        /// </summary>
        internal static string ProductCount {
            get {
                return ResourceManager.GetString("ProductCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product days to ship {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string ProductDaysToShipInvalid {
            get {
                return ResourceManager.GetString("ProductDaysToShipInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product discount grid code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProductDiscountGridCodeTooLong {
            get {
                return ResourceManager.GetString("ProductDiscountGridCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product family is too long (maximum {0} characters).
        /// </summary>
        internal static string ProductFamilyTooLong {
            get {
                return ResourceManager.GetString("ProductFamilyTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product ID not defined.
        /// </summary>
        internal static string ProductIDNotDefined {
            get {
                return ResourceManager.GetString("ProductIDNotDefined", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product meta description "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProductMetaDescriptionTooLong {
            get {
                return ResourceManager.GetString("ProductMetaDescriptionTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product meta keywords "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProductMetaKeywordsTooLong {
            get {
                return ResourceManager.GetString("ProductMetaKeywordsTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product meta title "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProductMetaTitleTooLong {
            get {
                return ResourceManager.GetString("ProductMetaTitleTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProductNameTooLong {
            get {
                return ResourceManager.GetString("ProductNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product option layout type not valid: {0}, {1}.
        /// </summary>
        internal static string ProductOptionLayoutTypeNotValid {
            get {
                return ResourceManager.GetString("ProductOptionLayoutTypeNotValid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product packaging count.
        /// </summary>
        internal static string ProductPackagingCount {
            get {
                return ResourceManager.GetString("ProductPackagingCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product packaging item qty: {0}, {1}.
        /// </summary>
        internal static string ProductPackagingItemQty {
            get {
                return ResourceManager.GetString("ProductPackagingItemQty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Product qty in stock {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string ProductQtyInStockInvalid {
            get {
                return ResourceManager.GetString("ProductQtyInStockInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Progress order id null.
        /// </summary>
        internal static string ProgressOrderIdNull {
            get {
                return ResourceManager.GetString("ProgressOrderIdNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Progress state comment "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProgressStateCommentTooLong {
            get {
                return ResourceManager.GetString("ProgressStateCommentTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Progress state id.
        /// </summary>
        internal static string ProgressStateId {
            get {
                return ResourceManager.GetString("ProgressStateId", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Progress state mnemonic name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ProgressStateMnemonicNameTooLong {
            get {
                return ResourceManager.GetString("ProgressStateMnemonicNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quick connect mode.
        /// </summary>
        internal static string QuickConnectMode {
            get {
                return ResourceManager.GetString("QuickConnectMode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Quotation count.
        /// </summary>
        internal static string QuotationCount {
            get {
                return ResourceManager.GetString("QuotationCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Related to mail: {0}.
        /// </summary>
        internal static string RelatedToMail {
            get {
                return ResourceManager.GetString("RelatedToMail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remote URL "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string RemoteURLTooLong {
            get {
                return ResourceManager.GetString("RemoteURLTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SQLCE required.
        /// </summary>
        internal static string SQLCERequired {
            get {
                return ResourceManager.GetString("SQLCERequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to SQLCE url.
        /// </summary>
        internal static string SQLCEUrl {
            get {
                return ResourceManager.GetString("SQLCEUrl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep code is mandatory.
        /// </summary>
        internal static string SalesRepCodeMandatory {
            get {
                return ResourceManager.GetString("SalesRepCodeMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep email is mandatory.
        /// </summary>
        internal static string SalesRepEmailMandatory {
            get {
                return ResourceManager.GetString("SalesRepEmailMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep email "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string SalesRepEmailTooLong {
            get {
                return ResourceManager.GetString("SalesRepEmailTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep first name is mandatory.
        /// </summary>
        internal static string SalesRepFirstNameMandatory {
            get {
                return ResourceManager.GetString("SalesRepFirstNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep first name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string SalesRepFirstNameTooLong {
            get {
                return ResourceManager.GetString("SalesRepFirstNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep last name is mandatory.
        /// </summary>
        internal static string SalesRepLastNameMandatory {
            get {
                return ResourceManager.GetString("SalesRepLastNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep last name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string SalesRepLastNameTooLong {
            get {
                return ResourceManager.GetString("SalesRepLastNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Sales rep sales rep code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string SalesRepSalesRepCodeTooLong {
            get {
                return ResourceManager.GetString("SalesRepSalesRepCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Ship price is invalid: {0}.
        /// </summary>
        internal static string ShipPriceInvalid {
            get {
                return ResourceManager.GetString("ShipPriceInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping address count.
        /// </summary>
        internal static string ShippingAddressCount {
            get {
                return ResourceManager.GetString("ShippingAddressCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping address ID is mandatory.
        /// </summary>
        internal static string ShippingAddressIDMandatory {
            get {
                return ResourceManager.GetString("ShippingAddressIDMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping info "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ShippingInfoTooLong {
            get {
                return ResourceManager.GetString("ShippingInfoTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping method name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ShippingMethodNameTooLong {
            get {
                return ResourceManager.GetString("ShippingMethodNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping price is invalid.
        /// </summary>
        internal static string ShippingPriceInvalid {
            get {
                return ResourceManager.GetString("ShippingPriceInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping type comment "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ShippingTypeCommentTooLong {
            get {
                return ResourceManager.GetString("ShippingTypeCommentTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping type country ISO code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ShippingTypeCountryISOCodeTooLong {
            get {
                return ResourceManager.GetString("ShippingTypeCountryISOCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping type img file name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ShippingTypeImgFileNameTooLong {
            get {
                return ResourceManager.GetString("ShippingTypeImgFileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping type name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ShippingTypeNameTooLong {
            get {
                return ResourceManager.GetString("ShippingTypeNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shipping type transport name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ShippingTypeTransportNameTooLong {
            get {
                return ResourceManager.GetString("ShippingTypeTransportNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Small img file name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string SmallImgFileNameTooLong {
            get {
                return ResourceManager.GetString("SmallImgFileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Source order ID required.
        /// </summary>
        internal static string SourceOrderIDRequired {
            get {
                return ResourceManager.GetString("SourceOrderIDRequired", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Source order id "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string SourceOrderIdTooLong {
            get {
                return ResourceManager.GetString("SourceOrderIdTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Source order type is invalid: {0}.
        /// </summary>
        internal static string SourceOrderTypeInvalid {
            get {
                return ResourceManager.GetString("SourceOrderTypeInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Special instructions info "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string SpecialInstructionsInfoTooLong {
            get {
                return ResourceManager.GetString("SpecialInstructionsInfoTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start date greater than end date.
        /// </summary>
        internal static string StartDateGreaterThanEndDate {
            get {
                return ResourceManager.GetString("StartDateGreaterThanEndDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start date must be on or after {0}.
        /// </summary>
        internal static string StartDateMinimum {
            get {
                return ResourceManager.GetString("StartDateMinimum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start invoice date date must be set (on or after {0}).
        /// </summary>
        internal static string StartInvoiceDateDateIsNull {
            get {
                return ResourceManager.GetString("StartInvoiceDateDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start invoice date greater than end invoice date.
        /// </summary>
        internal static string StartInvoiceDateGreaterThanEndInvoiceDate {
            get {
                return ResourceManager.GetString("StartInvoiceDateGreaterThanEndInvoiceDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start logistic date greater than end logistic date.
        /// </summary>
        internal static string StartLogisticDateGreaterThanEndLogisticDate {
            get {
                return ResourceManager.GetString("StartLogisticDateGreaterThanEndLogisticDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start logistic date must be set (on or after {0}).
        /// </summary>
        internal static string StartLogisticDateIsNull {
            get {
                return ResourceManager.GetString("StartLogisticDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start logistic date must be on or after {0}.
        /// </summary>
        internal static string StartLogisticDateMinimum {
            get {
                return ResourceManager.GetString("StartLogisticDateMinimum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start order date must be set (on or after {0}).
        /// </summary>
        internal static string StartOrderDateIsNull {
            get {
                return ResourceManager.GetString("StartOrderDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start payment status date greater than end payment status date.
        /// </summary>
        internal static string StartPaymentStatusDateGreaterThanEndPaymentStatusDate {
            get {
                return ResourceManager.GetString("StartPaymentStatusDateGreaterThanEndPaymentStatusDate", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start payment status date must be set (on or after {0}).
        /// </summary>
        internal static string StartPaymentStatusDateIsNull {
            get {
                return ResourceManager.GetString("StartPaymentStatusDateIsNull", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start payment status date must be on or after {0}.
        /// </summary>
        internal static string StartPaymentStatusDateMinimum {
            get {
                return ResourceManager.GetString("StartPaymentStatusDateMinimum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to State "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string StateTooLong {
            get {
                return ResourceManager.GetString("StateTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Strikethrough price is invalid: {0}, {1}.
        /// </summary>
        internal static string StrikethroughPriceInvalid {
            get {
                return ResourceManager.GetString("StrikethroughPriceInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Task queue ID is mandatory.
        /// </summary>
        internal static string TaskQueueIDMandatory {
            get {
                return ResourceManager.GetString("TaskQueueIDMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax class name is mandatory.
        /// </summary>
        internal static string TaxClassNameMandatory {
            get {
                return ResourceManager.GetString("TaxClassNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax class name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TaxClassNameTooLong {
            get {
                return ResourceManager.GetString("TaxClassNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax engine zip code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TaxEngineZipCodeTooLong {
            get {
                return ResourceManager.GetString("TaxEngineZipCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax rate country ISO code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TaxRateCountryISOCodeTooLong {
            get {
                return ResourceManager.GetString("TaxRateCountryISOCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax rate is invalid.
        /// </summary>
        internal static string TaxRateInvalid {
            get {
                return ResourceManager.GetString("TaxRateInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax rate name invalid characters.
        /// </summary>
        internal static string TaxRateNameInvalidCharacters {
            get {
                return ResourceManager.GetString("TaxRateNameInvalidCharacters", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax rate name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TaxRateNameTooLong {
            get {
                return ResourceManager.GetString("TaxRateNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax rule name is mandatory.
        /// </summary>
        internal static string TaxRuleNameMandatory {
            get {
                return ResourceManager.GetString("TaxRuleNameMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tax rule name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TaxRuleNameTooLong {
            get {
                return ResourceManager.GetString("TaxRuleNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Thumbnail img file name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ThumbnailImgFileNameTooLong {
            get {
                return ResourceManager.GetString("ThumbnailImgFileNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tracking number "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TrackingNumberTooLong {
            get {
                return ResourceManager.GetString("TrackingNumberTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tracking url "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TrackingUrlTooLong {
            get {
                return ResourceManager.GetString("TrackingUrlTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transport name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string TransportNameTooLong {
            get {
                return ResourceManager.GetString("TransportNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unit price VAT excluded is mandatory ({0}).
        /// </summary>
        internal static string UnitPriceVATExcludedMandatory {
            get {
                return ResourceManager.GetString("UnitPriceVATExcludedMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unit price VAT included is mandatory ({0}).
        /// </summary>
        internal static string UnitPriceVATIncludedMandatory {
            get {
                return ResourceManager.GetString("UnitPriceVATIncludedMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Units for sale is invalid: {0}, {1}, {2}, {3}.
        /// </summary>
        internal static string UnitsForSaleInvalid {
            get {
                return ResourceManager.GetString("UnitsForSaleInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unsupported language ISO code: {0}.
        /// </summary>
        internal static string UnsupportedLanguageISOCode {
            get {
                return ResourceManager.GetString("UnsupportedLanguageISOCode", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Update items entity error.
        /// </summary>
        internal static string UpdateItemsEntityError {
            get {
                return ResourceManager.GetString("UpdateItemsEntityError", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Url external link "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UrlExternalLinkTooLong {
            get {
                return ResourceManager.GetString("UrlExternalLinkTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address building "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressBuildingTooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressBuildingTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address floor "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressFloorTooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressFloorTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address L1 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressL1TooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressL1TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address L2 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressL2TooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressL2TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address L3 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressL3TooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressL3TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address L4 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressL4TooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressL4TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address other info L2 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressOtherInfoL2TooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressOtherInfoL2TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address street L1 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressStreetL1TooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressStreetL1TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing address "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingAddressTooLong {
            get {
                return ResourceManager.GetString("UserBillingAddressTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing cell phone "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingCellPhoneTooLong {
            get {
                return ResourceManager.GetString("UserBillingCellPhoneTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing city "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingCityTooLong {
            get {
                return ResourceManager.GetString("UserBillingCityTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing country ISO code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingCountryISOCodeTooLong {
            get {
                return ResourceManager.GetString("UserBillingCountryISOCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing fax "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingFaxTooLong {
            get {
                return ResourceManager.GetString("UserBillingFaxTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing phone "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingPhoneTooLong {
            get {
                return ResourceManager.GetString("UserBillingPhoneTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing state "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingStateTooLong {
            get {
                return ResourceManager.GetString("UserBillingStateTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User billing zip code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserBillingZipCodeTooLong {
            get {
                return ResourceManager.GetString("UserBillingZipCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User comments "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserCommentsLong {
            get {
                return ResourceManager.GetString("UserCommentsLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User company "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserCompanyTooLong {
            get {
                return ResourceManager.GetString("UserCompanyTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User count.
        /// </summary>
        internal static string UserCount {
            get {
                return ResourceManager.GetString("UserCount", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User customer code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserCustomerCodeTooLong {
            get {
                return ResourceManager.GetString("UserCustomerCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User discount grid code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserDiscountGridCodeTooLong {
            get {
                return ResourceManager.GetString("UserDiscountGridCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User discount {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string UserDiscountInvalid {
            get {
                return ResourceManager.GetString("UserDiscountInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User email: {0}.
        /// </summary>
        internal static string UserEmail {
            get {
                return ResourceManager.GetString("UserEmail", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User email is empty.
        /// </summary>
        internal static string UserEmailIsEmpty {
            get {
                return ResourceManager.GetString("UserEmailIsEmpty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User email "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserEmailTooLong {
            get {
                return ResourceManager.GetString("UserEmailTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User first name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserFirstNameTooLong {
            get {
                return ResourceManager.GetString("UserFirstNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User fiscal code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserFiscalCodeTooLong {
            get {
                return ResourceManager.GetString("UserFiscalCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User ID: {0}.
        /// </summary>
        internal static string UserID {
            get {
                return ResourceManager.GetString("UserID", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User last name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserLastNameTooLong {
            get {
                return ResourceManager.GetString("UserLastNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User legal form "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserLegalFormTooLong {
            get {
                return ResourceManager.GetString("UserLegalFormTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User NAF code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserNAFCodeTooLong {
            get {
                return ResourceManager.GetString("UserNAFCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User password "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserPasswordTooLong {
            get {
                return ResourceManager.GetString("UserPasswordTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User sales rep code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserSalesRepCodeTooLong {
            get {
                return ResourceManager.GetString("UserSalesRepCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address building "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressBuildingTooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressBuildingTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address floor "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressFloorTooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressFloorTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address L1 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressL1TooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressL1TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address L2 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressL2TooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressL2TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address L3 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressL3TooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressL3TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address L4 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressL4TooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressL4TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address other info L2 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressOtherInfoL2TooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressOtherInfoL2TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address street L1 "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressStreetL1TooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressStreetL1TooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping address "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingAddressTooLong {
            get {
                return ResourceManager.GetString("UserShippingAddressTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping city "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingCityTooLong {
            get {
                return ResourceManager.GetString("UserShippingCityTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping company "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingCompanyTooLong {
            get {
                return ResourceManager.GetString("UserShippingCompanyTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping country ISO code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingCountryISOCodeTooLong {
            get {
                return ResourceManager.GetString("UserShippingCountryISOCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping first name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingFirstNameTooLong {
            get {
                return ResourceManager.GetString("UserShippingFirstNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping last name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingLastNameTooLong {
            get {
                return ResourceManager.GetString("UserShippingLastNameTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping phone "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingPhoneTooLong {
            get {
                return ResourceManager.GetString("UserShippingPhoneTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping state "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingStateTooLong {
            get {
                return ResourceManager.GetString("UserShippingStateTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User shipping zip code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserShippingZipCodeTooLong {
            get {
                return ResourceManager.GetString("UserShippingZipCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User source "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserSourceTooLong {
            get {
                return ResourceManager.GetString("UserSourceTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User title "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserTitleTooLong {
            get {
                return ResourceManager.GetString("UserTitleTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User typology is invalid: {0}.
        /// </summary>
        internal static string UserTypologyInvalid {
            get {
                return ResourceManager.GetString("UserTypologyInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User VAT number "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string UserVATNumberTooLong {
            get {
                return ResourceManager.GetString("UserVATNumberTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Web block "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string WebBlockTooLong {
            get {
                return ResourceManager.GetString("WebBlockTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Weight {0} is invalid: it must be between {1} and {2}.
        /// </summary>
        internal static string WeightInvalid {
            get {
                return ResourceManager.GetString("WeightInvalid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zip code is mandatory.
        /// </summary>
        internal static string ZipCodeMandatory {
            get {
                return ResourceManager.GetString("ZipCodeMandatory", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zip code "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ZipCodeTooLong {
            get {
                return ResourceManager.GetString("ZipCodeTooLong", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Zoom img file name "{0}" is too long (maximum {1} characters).
        /// </summary>
        internal static string ZoomImgFileNameTooLong {
            get {
                return ResourceManager.GetString("ZoomImgFileNameTooLong", resourceCulture);
            }
        }
    }
}
