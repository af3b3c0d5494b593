/*
 * Holds one order header as a flat set of values that an attribute-driven mapper reads from and
 * writes to the Orders table. Each persisted value lives either in a private field or in an
 * auto-property, and carries two attributes that name its column. The public properties pass
 * values straight through, with no validation, conversion or derived arithmetic. Figures that
 * belong together, such as tax-excluded and tax-included amounts, are therefore stored side by
 * side, and keeping them consistent is the caller's job. The constructors only hand an identity to
 * BaseExternalData and record the document type; the per-instance GUIDs come from field
 * initializers.
 */
#region Using Directives

using System;

using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.InternalConstants.Enum;
using Ox.InternalConstants;
using Ox.CommonCRUDServices.Contracts;

using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Triggers;

using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;

#endregion

namespace Ox.WinCRUDServices
{
		#region Metadata on Data Order

    // The mapper binds this class to the Orders table and opens its transactions at ReadCommitted
    // isolation. Every handler below runs before the statement. Inserts and updates go through
    // both TriggerInfosData and TriggerCheckValnetiaData. Deletes and selects go through
    // TriggerCheckValnetiaData only, so reads are checked too, not just writes.
    [MapInfosORAttribute("Orders",Isolation=TransactionIsolation.ti_ReadCommitted)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
		#endregion

    public class DataOrder : BaseExternalData, IDataOrder
	{
        #region Members
        /// <summary>
        /// Each persisted value carries two attributes. FieldMapping ties it to a column of Orders,
        /// and ContratDataMemberCIL exposes it under the same name, unfiltered and
        /// case-insensitive. The string in both is the column name, so renaming the C# member alone
        /// leaves the mapping intact, while changing the string breaks it.
        /// </summary>
        [FieldMapping("OrderDate")]
		[ContratDataMemberCIL("OrderDate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? orderDate;

		/// <summary>
		/// The public property is spelled Email while the column string here is "EMail". The
		/// attribute strings on this field decide the column, so the property name has no effect on
		/// it. The setter stores any string unchanged, without trimming, case folding or format
		/// checks. That means null, an empty string and a value with stray spaces are kept as three
		/// different values.
		/// </summary>
		[FieldMapping("EMail")]
		[ContratDataMemberCIL("EMail", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string email;

		/// <summary>
		/// UserID is a nullable Int32, so an order with no known customer keeps HasValue false
		/// rather than holding 0. Reading .Value on such an order throws InvalidOperationException.
		/// Code that needs a number should test HasValue or use GetValueOrDefault, which yields 0
		/// for a missing customer.
		/// </summary>
		[FieldMapping("UserID")]
		[ContratDataMemberCIL("UserID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Int32? userID;

		[FieldMapping("BillingCompany")]
		[ContratDataMemberCIL("BillingCompany", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingCompany;

		/// <summary>
		/// BillingAddress and the four fields BillingAddressL1 to BillingAddressL4 below map to
		/// five separate columns, even though the property comments describe both BillingAddress
		/// and BillingAddressL1 as line one. Nothing in this class copies one into the other.
		/// Setting BillingAddress therefore leaves BillingAddressL1 exactly as it was, and the
		/// reverse is also true.
		/// </summary>
		[FieldMapping("BillingAddress")]
		[ContratDataMemberCIL("BillingAddress", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddress;

		[FieldMapping("BillingAddressL1")]
		[ContratDataMemberCIL("BillingAddressL1", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressL1;

		[FieldMapping("BillingAddressL2")]
		[ContratDataMemberCIL("BillingAddressL2", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressL2;

		[FieldMapping("BillingAddressL3")]
		[ContratDataMemberCIL("BillingAddressL3", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressL3;

		[FieldMapping("BillingAddressL4")]
		[ContratDataMemberCIL("BillingAddressL4", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressL4;

		[FieldMapping("BillingCity")]
		[ContratDataMemberCIL("BillingCity", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingCity;

		[FieldMapping("BillingZipCode")]
		[ContratDataMemberCIL("BillingZipCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingZipCode;

		/// <summary>
		/// BillingState holds a code and BillingStateName a display name. Both are free strings
		/// with no lookup between them, so a record can carry a code with no name, or a name that
		/// does not match its code, and this class will store it as given.
		/// </summary>
		[FieldMapping("BillingState")]
		[ContratDataMemberCIL("BillingState", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingState;

		[FieldMapping("BillingStateName")]
		[ContratDataMemberCIL("BillingStateName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingStateName;

		/// <summary>
		/// BillingCountryISOCode and BillingCountryName follow the same pattern as the state pair
		/// above. Changing the code does not refresh the name. The code string is also not checked
		/// against any list, so a lowercase or three-letter value is kept as written.
		/// </summary>
		[FieldMapping("BillingCountryISOCode")]
		[ContratDataMemberCIL("BillingCountryISOCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingCountryISOCode;

		[FieldMapping("BillingCountryName")]
		[ContratDataMemberCIL("BillingCountryName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingCountryName;

		[FieldMapping("BillingFax")]
		[ContratDataMemberCIL("BillingFax", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingFax;

		[FieldMapping("BillingFirstName")]
		[ContratDataMemberCIL("BillingFirstName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingFirstName;

		[FieldMapping("BillingLastName")]
		[ContratDataMemberCIL("BillingLastName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingLastName;

		[FieldMapping("BillingPhone")]
		[ContratDataMemberCIL("BillingPhone", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingPhone;

		[FieldMapping("BillingCellPhone")]
		[ContratDataMemberCIL("BillingCellPhone", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingCellPhone;

		/// <summary>
		/// The shipping fields from here on largely mirror the billing ones: names, company,
		/// address lines, city, state code and name, zip, country code and name, and phone. Each
		/// shipping value is still its own column. No getter here falls back to the billing value
		/// when the shipping value is null, so a caller who wants the billing address as the
		/// delivery address must copy each field.
		/// </summary>
		[FieldMapping("ShippingFirstName")]
		[ContratDataMemberCIL("ShippingFirstName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingFirstName;

		[FieldMapping("ShippingLastName")]
		[ContratDataMemberCIL("ShippingLastName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingLastName;

		[FieldMapping("ShippingCompany")]
		[ContratDataMemberCIL("ShippingCompany", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingCompany;

		[FieldMapping("ShippingAddress")]
		[ContratDataMemberCIL("ShippingAddress", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddress;

		[FieldMapping("ShippingAddressL1")]
		[ContratDataMemberCIL("ShippingAddressL1", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressL1;

		[FieldMapping("ShippingAddressL2")]
		[ContratDataMemberCIL("ShippingAddressL2", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressL2;

		[FieldMapping("ShippingAddressL3")]
		[ContratDataMemberCIL("ShippingAddressL3", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressL3;

		[FieldMapping("ShippingAddressL4")]
		[ContratDataMemberCIL("ShippingAddressL4", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressL4;

		[FieldMapping("ShippingCity")]
		[ContratDataMemberCIL("ShippingCity", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingCity;

		[FieldMapping("ShippingState")]
		[ContratDataMemberCIL("ShippingState", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingState;

		[FieldMapping("ShippingStateName")]
		[ContratDataMemberCIL("ShippingStateName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingStateName;

		[FieldMapping("ShippingZipCode")]
		[ContratDataMemberCIL("ShippingZipCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingZipCode;

		[FieldMapping("ShippingCountryISOCode")]
		[ContratDataMemberCIL("ShippingCountryISOCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingCountryISOCode;

		[FieldMapping("ShippingPhone")]
		[ContratDataMemberCIL("ShippingPhone", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingPhone;

		[FieldMapping("ShippingCountryName")]
		[ContratDataMemberCIL("ShippingCountryName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingCountryName;

		/// <summary>
		/// ShippingInfo is free text with no structure imposed here. It sits beside
		/// SpecialInstructions and LogisticsServiceProviderInstructions, and the class keeps the
		/// three apart and never merges them.
		/// </summary>
		[FieldMapping("ShippingInfo")]
		[ContratDataMemberCIL("ShippingInfo", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingInfo;

		/// <summary>
		/// ShippingID, ShippingMethodName and ShippingProcessorCode, declared further down, are
		/// three independent values. The class keeps no link between the numeric identifiers and
		/// the name. Assigning a new ShippingID leaves ShippingMethodName holding whatever it held
		/// before.
		/// </summary>
		[FieldMapping("ShippingID")]
		[ContratDataMemberCIL("ShippingID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Int32? shippingID;

		[FieldMapping("ShippingMethodName")]
		[ContratDataMemberCIL("ShippingMethodName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingMethodName;

		/// <summary>
		/// PaymentName, PMProcessorCode and the PaymentTypeID auto-property further down describe
		/// payment in three separate columns. None of their setters touches another, so a change of
		/// payment method has to set every one of them for the record to agree with itself.
		/// </summary>
		[FieldMapping("PaymentName")]
		[ContratDataMemberCIL("PaymentName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string paymentName;

		[FieldMapping("PMProcessorCode")]
		[ContratDataMemberCIL("PMProcessorCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Int32? pMProcessorCode;

		[FieldMapping("SpecialInstructions")]
		[ContratDataMemberCIL("SpecialInstructions", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string specialInstructions;

		/// <summary>
		/// ShippingTaxRate is stored as a Double? exactly as supplied. The class fixes no scale for
		/// it: whether a twenty percent rate is written as 20 or as 0.2 is decided outside it. The
		/// rate is also never multiplied into ShippingPriceTaxExcl or ShippingVATAmount.
		/// </summary>
		[FieldMapping("ShippingTaxRate")]
		[ContratDataMemberCIL("ShippingTaxRate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? shippingTaxRate;

		[FieldMapping("SalesRepCode")]
		[ContratDataMemberCIL("SalesRepCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string salesRepCode;

		/// <summary>
		/// Language is a plain string. No culture object is built from it and no validation
		/// happens, so an unknown or empty code is stored without complaint.
		/// </summary>
		[FieldMapping("Language")]
		[ContratDataMemberCIL("Language", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string language;

		/// <summary>
		/// RemoteIPAddr is kept as text and never parsed into an address type. Both dotted and
		/// colon-separated forms pass through unchanged. The class applies no length check of its
		/// own, so a long value reaches the mapper as it is.
		/// </summary>
		[FieldMapping("RemoteIPAddr")]
		[ContratDataMemberCIL("RemoteIPAddr", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string remoteIPAddr;

		/// <summary>
		/// PaymentStatusCode and PaymentStatusLastModified are separate fields. The setter of the
		/// code does not stamp the date. A caller who changes the status must also set the
		/// timestamp if the pair is expected to agree, otherwise the date keeps describing an
		/// earlier status.
		/// </summary>
		[FieldMapping("PaymentStatusCode")]
		[ContratDataMemberCIL("PaymentStatusCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Int32? paymentStatusCode;

		[FieldMapping("PaymentStatusLastModified")]
		[ContratDataMemberCIL("PaymentStatusLastModified", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? paymentStatusLastModified;

		/// <summary>
		/// LogisticsServiceProviderAccess is a DateTime? that nothing here fills automatically. It
		/// changes only when a caller assigns it, and a null value means no access time was stored.
		/// </summary>
		[FieldMapping("LogisticsServiceProviderAccess")]
		[ContratDataMemberCIL("LogisticsServiceProviderAccess", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? logisticsServiceProviderAccess;

		[FieldMapping("LogisticsServiceProviderInstructions")]
		[ContratDataMemberCIL("LogisticsServiceProviderInstructions", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string logisticsServiceProviderInstructions;

		/// <summary>
		/// ShippingVATAmount is stored, not computed. For a shipping price of 10.00 excluding tax
		/// and 12.00 including tax, the value 2.00 is present only if a caller writes it. The class
		/// never subtracts ShippingPriceTaxExcl from ShippingPriceTaxIncl.
		/// </summary>
		[FieldMapping("ShippingVATAmount")]
		[ContratDataMemberCIL("ShippingVATAmount", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? shippingVATAmount;

		/// <summary>
		/// The column and the contract name are spelled "VatIncluded", but the public property is
		/// VATIncluded. The attributes sit on this field, so the attribute strings decide the
		/// column and the property name does not.
		/// </summary>
		[FieldMapping("VatIncluded")]
		[ContratDataMemberCIL("VatIncluded", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Boolean? vatIncluded;

		[FieldMapping("EcotaxIncluded")]
		[ContratDataMemberCIL("EcotaxIncluded", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Boolean? ecotaxIncluded;

		/// <summary>
		/// CompanyVATNumber is a free string with no checksum or country-prefix check. It is also
		/// unrelated to the VATNumber member in the IDataOrderHeader region, which does not read
		/// this field.
		/// </summary>
		[FieldMapping("CompanyVATNumber")]
		[ContratDataMemberCIL("CompanyVATNumber", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string companyVATNumber;

		/// <summary>
		/// The subtotal, discount and amount fields from here down are Double? values. Binary
		/// floating point cannot hold most decimal fractions exactly, so 0.1 + 0.2 yields
		/// 0.30000000000000004. Code that compares a stored total with a sum of line amounts should
		/// round or allow a tolerance rather than test with ==.
		/// </summary>
		[FieldMapping("SubTotalGrossLines")]
		[ContratDataMemberCIL("SubTotalGrossLines", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? subTotalGrossLines;

		[FieldMapping("SubTotalNetLines")]
		[ContratDataMemberCIL("SubTotalNetLines", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? subTotalNetLines;

		/// <summary>
		/// GlobalDiscountRate and GlobalDiscountAmount sit side by side and neither is derived from
		/// the other. Take SubTotalNetLines of 200 and a ten percent rate: the amount 20 is there
		/// only if a caller stores it. Changing the rate afterwards leaves the old amount in place.
		/// </summary>
		[FieldMapping("GlobalDiscountRate")]
		[ContratDataMemberCIL("GlobalDiscountRate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? globalDiscountRate;

		[FieldMapping("GlobalDiscountAmount")]
		[ContratDataMemberCIL("GlobalDiscountAmount", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? globalDiscountAmount;

		[FieldMapping("SubTotalVAT")]
		[ContratDataMemberCIL("SubTotalVAT", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? subTotalVAT;

		[FieldMapping("ShippingPriceTaxExcl")]
		[ContratDataMemberCIL("ShippingPriceTaxExcl", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? shippingPriceTaxExcl;

		[FieldMapping("ShippingPriceTaxIncl")]
		[ContratDataMemberCIL("ShippingPriceTaxIncl", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? shippingPriceTaxIncl;

		[FieldMapping("EcoTaxAmountTaxIncl")]
		[ContratDataMemberCIL("EcoTaxAmountTaxIncl", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? ecoTaxAmountTaxIncl;

		/// <summary>
		/// NetAmountDue is a stored figure. Its setter accepts any value, including a negative one
		/// or null, and this class does no subtraction to produce it.
		/// </summary>
		[FieldMapping("NetAmountDue")]
		[ContratDataMemberCIL("NetAmountDue", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? netAmountDue;

		/// <summary>
		/// TotalWeight is a single Double? with no unit attached. Whatever scale the caller uses,
		/// grams or kilograms, is stored unchanged and never converted here.
		/// </summary>
		[FieldMapping("TotalWeight")]
		[ContratDataMemberCIL("TotalWeight", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Double? totalWeight;

		/// <summary>
		/// CartCoupon holds the coupon text as given. An empty string and null are distinct stored
		/// values, and the coupon is not applied to GlobalDiscountAmount or any other amount in
		/// this class.
		/// </summary>
		[FieldMapping("CartCoupon")]
		[ContratDataMemberCIL("CartCoupon", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string cartCoupon;

		[FieldMapping("ProgressStateID")]
		[ContratDataMemberCIL("ProgressStateID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Int32? progressStateID;

		/// <summary>
		/// ExportID, ExportDate and the ExportDocument fields further down are separate columns.
		/// None of their setters updates another. Recording an export means assigning each of these
		/// values the caller depends on, one by one.
		/// </summary>
		[FieldMapping("ExportID")]
		[ContratDataMemberCIL("ExportID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string exportID;

		[FieldMapping("CurrencyISOCode")]
		[ContratDataMemberCIL("CurrencyISOCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string currencyISOCode;

		/// <summary>
		/// InvoiceID is a string rather than a number, so leading zeros and letters survive.
		/// Sorting compares text: in an ordinal comparison "10" comes before "9", because '1' is
		/// lower than '9'.
		/// </summary>
		[FieldMapping("InvoiceID")]
		[ContratDataMemberCIL("InvoiceID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string invoiceID;

		[FieldMapping("InvoiceDate")]
		[ContratDataMemberCIL("InvoiceDate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? invoiceDate;

		/// <summary>
		/// Only a file name is stored. No file is opened, created or checked for existence here, so
		/// the name can point at nothing.
		/// </summary>
		[FieldMapping("InvoiceFileName")]
		[ContratDataMemberCIL("InvoiceFileName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string invoiceFileName;

		[FieldMapping("InternalNote")]
		[ContratDataMemberCIL("InternalNote", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string internalNote;

		/// <summary>
		/// ShippingProcessorCode is an Int16?, which holds -32768 to 32767. A caller converting
		/// from an int must cast explicitly. In the default unchecked context, (short)40000 becomes
		/// 40000 − 65536 = −25536 with no exception, so out-of-range codes arrive silently altered.
		/// </summary>
		[FieldMapping("ShippingProcessorCode")]
		[ContratDataMemberCIL("ShippingProcessorCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Int16? shippingProcessorCode;

		/// <summary>
		/// ShippingParam1 and ShippingParam2 are fields with explicit properties, while
		/// ShippingParam3 further down is an auto-property with the attributes on itself. All three
		/// are opaque strings that this class never parses.
		/// </summary>
		[FieldMapping("ShippingParam1")]
		[ContratDataMemberCIL("ShippingParam1", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingParam1;

		[FieldMapping("ShippingParam2")]
		[ContratDataMemberCIL("ShippingParam2", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingParam2;

		[FieldMapping("ExportDate")]
		[ContratDataMemberCIL("ExportDate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? exportDate;

        /// <summary>
        /// The Floor, Building, Street and OtherInfo parts, for billing and for shipping, are a
        /// second way of storing an address beside the L1 to L4 lines. No member here builds the
        /// lines from the parts or splits the lines into parts. The two forms can therefore
        /// disagree if only one is written.
        /// </summary>
        [FieldMapping("BillingAddressFloor")]
        [ContratDataMemberCIL("BillingAddressFloor", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressFloor;

        [FieldMapping("BillingAddressBuilding")]
        [ContratDataMemberCIL("BillingAddressBuilding", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressBuilding;

        [FieldMapping("BillingAddressStreet")]
        [ContratDataMemberCIL("BillingAddressStreet", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressStreet;

        [FieldMapping("BillingAddressOtherInfo")]
        [ContratDataMemberCIL("BillingAddressOtherInfo", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingAddressOtherInfo;

        [FieldMapping("ShippingAddressFloor")]
        [ContratDataMemberCIL("ShippingAddressFloor", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressFloor;

        [FieldMapping("ShippingAddressBuilding")]
        [ContratDataMemberCIL("ShippingAddressBuilding", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressBuilding;

        [FieldMapping("ShippingAddressStreet")]
        [ContratDataMemberCIL("ShippingAddressStreet", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressStreet;

        [FieldMapping("ShippingAddressOtherInfo")]
        [ContratDataMemberCIL("ShippingAddressOtherInfo", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddressOtherInfo;

        /// <summary>
        /// FiscalCode is stored as text with no format rule applied. It is kept apart from
        /// CompanyVATNumber and from the NAFCode auto-property, and none of the three is derived
        /// from another.
        /// </summary>
        [FieldMapping("FiscalCode")]
        [ContratDataMemberCIL("FiscalCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string fiscalCode;

        /// <summary>
        /// ShippingTitle and BillingTitle are free strings. They do not feed, and are not fed by,
        /// the byte-typed ShippingCivility and BillingCivility members in the IDataOrderHeader
        /// region.
        /// </summary>
        [FieldMapping("ShippingTitle")]
        [ContratDataMemberCIL("ShippingTitle", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingTitle;

        [FieldMapping("BillingTitle")]
        [ContratDataMemberCIL("BillingTitle", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string billingTitle;

        [FieldMapping("FollowUp")]
        [ContratDataMemberCIL("FollowUp", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        Boolean? followUp;

        /// <summary>
        /// TrackingNumber is kept apart from TrackingNumberReturn and TrackingUrl further down. No
        /// URL is built from the number, and setting the number does not change
        /// TrackingToBeUpdated.
        /// </summary>
        [FieldMapping("TrackingNumber")]
        [ContratDataMemberCIL("TrackingNumber", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string trackingNumber;

        /// <summary>
        /// This field is a byte, so only values 0 to 255 fit.
        /// </summary>
        [FieldMapping("SourceTypeID")]
        [ContratDataMemberCIL("SourceTypeID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        byte? sourceTypeID;

        /// <summary>
        /// SourceTypeID and SourceOrderID are stored as an independent byte and string. The class
        /// never checks that one is set whenever the other is.
        /// </summary>
        [FieldMapping("SourceOrderID")]
        [ContratDataMemberCIL("SourceOrderID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string sourceOrderID;

        /// <summary>
        /// This field is a plain bool rather than nullable. A NULL cannot be held here, and a new
        /// instance starts at false.
        /// </summary>
        [FieldMapping("AccountingTransfer")]
        [ContratDataMemberCIL("AccountingTransfer", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        bool accountingTransfer;

        [FieldMapping("PointOfSales")]
        [ContratDataMemberCIL("PointOfSales", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string pointOfSales;

        /// <summary>
        /// DateOfPicking and DateOfDelivery are not compared with each other, so a delivery date
        /// earlier than the picking date is stored as given. Neither date sets Shipped: that flag
        /// changes only when a caller assigns it.
        /// </summary>
        [FieldMapping("DateOfDelivery")]
        [ContratDataMemberCIL("DateOfDelivery", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? dateOfDelivery;


        [FieldMapping("DateOfPicking")]
        [ContratDataMemberCIL("DateOfPicking", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? dateOfPicking;
       

        /// <summary>
        /// Shipped is nullable, unlike AccountingTransfer, so "unknown" stays distinct from false.
        /// </summary>
        [FieldMapping("Shipped")]
        [ContratDataMemberCIL("Shipped", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        bool? shipped;

        

        [FieldMapping("ExportDocumentID")]
        [ContratDataMemberCIL("ExportDocumentID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string exportDocumentID;

        /// <summary>
        /// Each export document value comes as an identifier and a name held in separate fields:
        /// type ID and type name, status ID and status name. Setting an ID leaves the matching name
        /// unchanged, so both must be written to keep them in step.
        /// </summary>
        [FieldMapping("ExportDocumentTypeID")]
        [ContratDataMemberCIL("ExportDocumentTypeID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        int? exportDocumentTypeID;

         [FieldMapping("ExportDocumentTypeName")]
        [ContratDataMemberCIL("ExportDocumentTypeName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string exportDocumentTypeName;

        [FieldMapping("ExportDocumentStatusID")]
        [ContratDataMemberCIL("ExportDocumentStatusID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        int? exportDocumentStatusID;


        [FieldMapping("ExportDocumentOriginID")]
        [ContratDataMemberCIL("ExportDocumentOriginID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        int? exportDocumentOriginID;


        [FieldMapping("ExportDocumentStatusName")]
        [ContratDataMemberCIL("ExportDocumentStatusName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string exportDocumentStatusName;

        [FieldMapping("ExportDocumentTransformationDate")]
        [ContratDataMemberCIL("ExportDocumentTransformationDate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? exportDocumentTransformationDate;

        /// <summary>
        /// The custom fields give four text slots, two numeric slots and one date slot. Each one is
        /// passed through unchanged. Their meaning is decided entirely by whoever writes and reads
        /// them.
        /// </summary>
        [FieldMapping("CustomFieldText1")]
        [ContratDataMemberCIL("CustomFieldText1", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string customFieldText1;

        [FieldMapping("CustomFieldText2")]
        [ContratDataMemberCIL("CustomFieldText2", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string customFieldText2;

        [FieldMapping("CustomFieldText3")]
        [ContratDataMemberCIL("CustomFieldText3", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string customFieldText3;

        [FieldMapping("CustomFieldText4")]
        [ContratDataMemberCIL("CustomFieldText4", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string customFieldText4;

        [FieldMapping("CustomFieldNumeric1")]
        [ContratDataMemberCIL("CustomFieldNumeric1", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        double? customFieldNumeric1;

        [FieldMapping("CustomFieldNumeric2")]
        [ContratDataMemberCIL("CustomFieldNumeric2", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        double? customFieldNumeric2;

        [FieldMapping("CustomFieldDate")]
        [ContratDataMemberCIL("CustomFieldDate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        DateTime? customFieldDate;

        /// <summary>
        /// ShippingUserAddressID is a nullable int kept apart from the shipping address text.
        /// Assigning it does not load or overwrite shippingAddress, shippingCity or the other
        /// shipping fields.
        /// </summary>
        [FieldMapping("ShippingUserAddressID")]
        [ContratDataMemberCIL("ShippingUserAddressID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        int? shippingUserAddressID;

        [FieldMapping("ShippingAddrLabel")]
        [ContratDataMemberCIL("ShippingAddrLabel", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        string shippingAddrLabel;

        /// <summary>
        /// The four payment-fee values are stored side by side. For fees of 5.00 excluding tax at a
        /// twenty percent rate, a consistent record would carry 6.00 including tax and 1.00 of VAT.
        /// No member here computes that, so the arithmetic is left to the caller.
        /// </summary>
        [FieldMapping("PaymentFeesTaxRate")]
        [ContratDataMemberCIL("PaymentFeesTaxRate", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        double? paymentFeesTaxRate;

        [FieldMapping("PaymentFeesTaxExc")]
        [ContratDataMemberCIL("PaymentFeesTaxExc", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        double? paymentFeesTaxExc;

        [FieldMapping("PaymentFeesTaxInc")]
        [ContratDataMemberCIL("PaymentFeesTaxInc", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        double? paymentFeesTaxInc;

        [FieldMapping("PaymentFeesVATAmount")]
        [ContratDataMemberCIL("PaymentFeesVATAmount", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        double? paymentFeesVATAmount;


        #endregion

        #region IDataOrder Members

        /// <summary>
        /// The properties from here to the end of the region read and write the backing fields
        /// above. The column mapping lives on those fields, not on these accessors.
        /// </summary>
        public int? ShippingUserAddressID
        {
            // Every accessor in this region is a direct read or write of one backing field, with
            // no null check, conversion or change notification. A value read back is exactly the
            // value last assigned.
            get { return shippingUserAddressID; }
            set { shippingUserAddressID = value; }
        }

        public string ShippingAddrLabel
        {
            get { return shippingAddrLabel; }
            set { shippingAddrLabel = value; }
        }

        public string ExportDocumentID
        {
            get { return exportDocumentID; }
            set { exportDocumentID = value; }
        }

        public DateTime? ExportDocumentTransformationDate
        {
            get { return exportDocumentTransformationDate; }
            set { exportDocumentTransformationDate = value; }
        }

        public int? ExportDocumentOriginID
        {
            get { return exportDocumentOriginID; }
            set { exportDocumentOriginID = value; }
        }

        public double? PaymentFeesVATAmount
        {
            get { return paymentFeesVATAmount; }
            set { paymentFeesVATAmount = value; }
        }

        public double? PaymentFeesTaxInc
        {
            get { return paymentFeesTaxInc; }
            set { paymentFeesTaxInc = value; }
        }

        public double? PaymentFeesTaxExc
        {
            get { return paymentFeesTaxExc; }
            set { paymentFeesTaxExc = value; }
        }

        public double? PaymentFeesTaxRate
        {
            get { return paymentFeesTaxRate; }
            set { paymentFeesTaxRate = value; }
        }
        
        /// <summary>
        /// From here on, the auto-properties carry their mapping attributes directly, because they
        /// have no separate backing field.
        /// </summary>
        [FieldMapping("CashOnDelivery")]
        [ContratDataMemberCIL("CashOnDelivery", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public Boolean? CashOnDelivery { get; set; }

        /// <summary>
        /// PMPTransactionID is an auto-property holding a string. The compiler generates its
        /// backing field, and this class never sets it, so it stays null until a caller or the
        /// mapper assigns it.
        /// </summary>
        [FieldMapping("PMPTransactionID")]
        [ContratDataMemberCIL("PMPTransactionID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string PMPTransactionID { get; set; }

        /// <summary>
        /// DocType is a non-nullable byte. An instance built with the parameterless constructor
        /// keeps 0 here until it is set.
        /// </summary>
        [FieldMapping("DocType")]
        [ContratDataMemberCIL("DocType", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public byte DocType { get; set; }

        /// <summary>
        /// LoyaltyPointsEarned and LoyaltyPointsUsed are independent int? values. No balance is
        /// kept and nothing compares them, so one order can record more points used than earned.
        /// </summary>
        [FieldMapping("LoyaltyPointsEarned")]
        [ContratDataMemberCIL("LoyaltyPointsEarned", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public int? LoyaltyPointsEarned { get; set; }

        [FieldMapping("LoyaltyPointsUsed")]
        [ContratDataMemberCIL("LoyaltyPointsUsed", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public int? LoyaltyPointsUsed { get; set; }

        [FieldMapping("PaymentTypeID")]
        [ContratDataMemberCIL("PaymentTypeID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public int? PaymentTypeID { get; set; }

        [FieldMapping("ShippingParam3")]
        [ContratDataMemberCIL("ShippingParam3", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string ShippingParam3 { get; set; }

        /// <summary>
        /// AmountTaxesVATExc, AmountTaxesVATInc and AmountTaxesVATAmount form a three-value group
        /// that is stored, not derived. For 50.00 excluding VAT and 60.00 including it, the 10.00
        /// appears only if it is assigned.
        /// </summary>
        [FieldMapping("AmountTaxesVATExc")]
        [ContratDataMemberCIL("AmountTaxesVATExc", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public double? AmountTaxesVATExc { get; set; }

        [FieldMapping("AmountTaxesVATInc")]
        [ContratDataMemberCIL("AmountTaxesVATInc", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public double? AmountTaxesVATInc { get; set; }

        [FieldMapping("AmountTaxesVATAmount")]
        [ContratDataMemberCIL("AmountTaxesVATAmount", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public double? AmountTaxesVATAmount { get; set; }

        /// <summary>
        /// ShippingTaxFormula and ShippingAmountTaxList hold text that this class neither parses
        /// nor checks against ShippingTaxRate or ShippingVATAmount. The PMTFees formula and list
        /// below stand in the same relation to the PaymentFees values.
        /// </summary>
        [FieldMapping("ShippingTaxFormula")]
        [ContratDataMemberCIL("ShippingTaxFormula", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string ShippingTaxFormula { get; set; }

        [FieldMapping("ShippingAmountTaxList")]
        [ContratDataMemberCIL("ShippingAmountTaxList", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string ShippingAmountTaxList { get; set; }

        [FieldMapping("PMTFeesTaxFormula")]
        [ContratDataMemberCIL("PMTFeesTaxFormula", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string PMTFeesTaxFormula { get; set; }

        [FieldMapping("PMTFeesAmountTaxList")]
        [ContratDataMemberCIL("PMTFeesAmountTaxList", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string PMTFeesAmountTaxList { get; set; }

        /// <summary>
        /// OrderFlags is held as one nullable int. The class defines no flag values and does no bit
        /// masking, so any combination of bits is stored as a single number, and null is distinct
        /// from 0.
        /// </summary>
        [FieldMapping("OrderFlags")]
        [ContratDataMemberCIL("OrderFlags", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public int? OrderFlags { get; set; }

        [FieldMapping("AffID")]
        [ContratDataMemberCIL("AffID", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public int? AffID { get; set; }

        /// <summary>
        /// UserTypology is a byte?, so only 0 to 255 fit. A caller converting from an int must
        /// cast. In the default unchecked context, (byte)300 becomes 300 − 256 = 44 without an
        /// exception.
        /// </summary>
        [FieldMapping("UserTypology")]
        [ContratDataMemberCIL("UserTypology", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public byte? UserTypology { get; set; }

        /// <summary>
        /// LegalForm and NAFCode are plain strings with no lookup or format check. An empty string
        /// is kept as a stored value rather than turned into null.
        /// </summary>
        [FieldMapping("LegalForm")]
        [ContratDataMemberCIL("LegalForm", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string LegalForm { get; set; }

        [FieldMapping("NAFCode")]
        [ContratDataMemberCIL("NAFCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string NAFCode { get; set; }

        [FieldMapping("TrackingNumberReturn")]
        [ContratDataMemberCIL("TrackingNumberReturn", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string TrackingNumberReturn { get; set; }

        /// <summary>
        /// TrackingUrl is stored as text and never validated or parsed as a URI. It is not derived
        /// from TrackingNumber or TransportName.
        /// </summary>
        [FieldMapping("TrackingUrl")]
        [ContratDataMemberCIL("TrackingUrl", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string TrackingUrl { get; set; }

        [FieldMapping("TransportName")]
        [ContratDataMemberCIL("TransportName", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string TransportName { get; set; }

        /// <summary>
        /// TrackingToBeUpdated is non-nullable and starts at false.
        /// </summary>
        [FieldMapping("TrackingToBeUpdated")]
        [ContratDataMemberCIL("TrackingToBeUpdated", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public bool TrackingToBeUpdated { get; set; }

        /// <summary>
        /// CustomerCode is a string kept apart from UserID. Neither is looked up from the other, so
        /// an order can carry one without the other.
        /// </summary>
        [FieldMapping("CustomerCode")]
        [ContratDataMemberCIL("CustomerCode", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string CustomerCode { get; set; }

        [FieldMapping("Comment")]
        [ContratDataMemberCIL("Comment", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string Comment { get; set; }

        /// <summary>
        /// Gift is a three-state flag and GiftMessage is separate text. Storing a message does not
        /// set Gift to true, and setting Gift to false leaves any message in place.
        /// </summary>
        [FieldMapping("Gift")]
        [ContratDataMemberCIL("Gift", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public Boolean? Gift { get; set; }

        [FieldMapping("GiftMessage")]
        [ContratDataMemberCIL("GiftMessage", Filter = FiltreContratDataMemberType.UnFiltered, IgnoreCase = true)]
        public string GiftMessage { get; set; }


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

        public string CustomFieldText3
        {
            get { return customFieldText3; }
            set { customFieldText3 = value; }
        }

        public string CustomFieldText4
        {
            get { return customFieldText4; }
            set { customFieldText4 = value; }
        }

        public double? CustomFieldNumeric1
        {
            get { return customFieldNumeric1; }
            set { customFieldNumeric1 = value; }
        }

        public double? CustomFieldNumeric2
        {
            get { return customFieldNumeric2; }
            set { customFieldNumeric2 = value; }
        }

        public DateTime? CustomFieldDate
        {
            get { return customFieldDate; }
            set { customFieldDate = value; }
        }

        public string ExportDocumentStatusName
        {
            get { return exportDocumentStatusName; }
            set { exportDocumentStatusName = value; }
        }

        public string ExportDocumentTypeName
        {
            get { return exportDocumentTypeName; }
            set { exportDocumentTypeName = value; }
        }


        public int? ExportDocumentStatusID
        {
            get { return exportDocumentStatusID; }
            set { exportDocumentStatusID = value; }
        }


        public int? ExportDocumentTypeID
        {
            get { return exportDocumentTypeID; }
            set { exportDocumentTypeID = value; }
        }


        /// <summary>
        /// ProcessGUID is backed by a field that already holds a fresh Guid, so it is never
        /// Guid.Empty unless a caller sets it.
        /// </summary>
        public Guid ProcessGUID
        {
            get { return processGUID; }
            set { processGUID = value; }
        }

        /// <summary>
        /// Both GUIDs get a new value per instance at construction, including through the
        /// parameterless constructor. Two instances never share them unless they are assigned.
        /// Neither field carries a FieldMapping attribute, so this class does not tie them to a
        /// column.
        /// </summary>
        private Guid internalGUID = Guid.NewGuid();
        /// <summary>
        /// Instance field initializers run before the base constructor call and before either
        /// constructor body here. Both GUIDs are therefore already set while BaseExternalData's
        /// constructor runs, and neither constructor below needs to assign them.
        /// </summary>
        private Guid processGUID = Guid.NewGuid();

        

        /// <summary>
        /// A new random value is set at construction. Callers that need a stable identity across
        /// instances must copy it explicitly.
        /// </summary>
        public Guid InternalGUID
        {
            get { return internalGUID; }
            set { internalGUID = value; }
        }

        public bool? Shipped
        {
            get { return shipped; }
            set { shipped = value; }
        }

        public DateTime? DateOfPicking
        {
            get { return dateOfPicking; }
            set { dateOfPicking = value; }
        }

        public DateTime? DateOfDelivery
        {
            get { return dateOfDelivery; }
            set { dateOfDelivery = value; }
        }

        public string PointOfSales
        {
            get { return pointOfSales; }
            set { pointOfSales = value; }
        }

        /// <summary>
        /// A caller cannot clear AccountingTransfer to null, because the backing field is a plain
        /// bool. Writing false is the only way to unset it.
        /// </summary>
        public bool AccountingTransfer
        {
            get { return accountingTransfer; }
            set { accountingTransfer = value; }
        }

        public string SourceOrderID
        {
            get { return sourceOrderID; }
            set { sourceOrderID = value; }
        }

        public byte? SourceTypeID
        {
            get { return sourceTypeID; }
            set { sourceTypeID = value; }
        }

        /// <summary>
        /// This property is a three-state flag, where null differs from false.
        /// </summary>
        public bool? FollowUp
        {
            get
            {
                return followUp;
            }
            set
            {
                followUp = value;
            }
        }

        public string FiscalCode
        {
            get
            {
                return fiscalCode;
            }
            set
            {
                fiscalCode = value;
            }
        }

        public string ShippingTitle
        {
            get
            {
                return shippingTitle;
            }
            set
            {
                shippingTitle = value;
            }
        }


        public string BillingTitle
        {
            get
            {
                return billingTitle;
            }
            set
            {
                billingTitle = value;
            }
        }

        public string ShippingAddressOtherInfo
        {
            get
            {
                return shippingAddressOtherInfo;
            }
            set
            {
                shippingAddressOtherInfo = value;
            }
        }

        public string ShippingAddressStreet
        {
            get
            {
                return shippingAddressStreet;
            }
            set
            {
                shippingAddressStreet = value;
            }
        }

        public string ShippingAddressBuilding
        {
            get
            {
                return shippingAddressBuilding;
            }
            set
            {
                shippingAddressBuilding = value;
            }
        }

        public string ShippingAddressFloor
        {
            get
            {
                return shippingAddressFloor;
            }
            set
            {
                shippingAddressFloor = value;
            }
        }

        public string BillingAddressOtherInfo
        {
            get
            {
                return billingAddressOtherInfo;
            }
            set
            {
                billingAddressOtherInfo = value;
            }
        }

        public string BillingAddressStreet
        {
            get
            {
                return billingAddressStreet;
            }
            set
            {
                billingAddressStreet = value;
            }
        }

        public string BillingAddressBuilding
        {
            get
            {
                return billingAddressBuilding;
            }
            set
            {
                billingAddressBuilding = value;
            }
        }

        public string BillingAddressFloor
        {
            get
            {
                return billingAddressFloor;
            }
            set
            {
                billingAddressFloor = value;
            }
        }

        

		/// <summary>
		/// Date de l'export
		/// </summary>
        public DateTime? ExportDate 
		{
             get
            {
                return exportDate;
            }
            set
            {
                exportDate = value;
            }
        }
		/// <summary>
		/// Code du module de livraison
		/// </summary>
        public Int16? ShippingProcessorCode 
		{
             get
            {
                return shippingProcessorCode;
            }
            set
            {
                shippingProcessorCode = value;
            }
        }
		/// <summary>
		/// Paramètre de livraison 1
		/// </summary>
        public string ShippingParam1 
		{
             get
            {
                return shippingParam1;
            }
            set
            {
                shippingParam1 = value;
            }
        }
		/// <summary>
		/// Paramètre de livraison 2
		/// </summary>
        public string ShippingParam2 
		{
             get
            {
                return shippingParam2;
            }
            set
            {
                shippingParam2 = value;
            }
        }
		/// <summary>
		/// Identifiant du sous-module de livraison
		/// </summary>
        public Int32? ShippingID 
		{
             get
            {
                return shippingID;
            }
            set
            {
                shippingID = value;
            }
        }
		/// <summary>
		/// Note interne
		/// </summary>
        public string InternalNote 
		{
             get
            {
                return internalNote;
            }
            set
            {
                internalNote = value;
            }
        }
		/// <summary>
		/// Code ISO de la devise
		/// </summary>
        public string CurrencyISOCode 
		{
             get
            {
                return currencyISOCode;
            }
            set
            {
                currencyISOCode = value;
            }
        }
		/// <summary>
		/// Numéro de facture
		/// </summary>
        public string InvoiceID 
		{
             get
            {
                return invoiceID;
            }
            set
            {
                invoiceID = value;
            }
        }
		/// <summary>
		/// Date de la facture
		/// </summary>
        public DateTime? InvoiceDate 
		{
             get
            {
                return invoiceDate;
            }
            set
            {
                invoiceDate = value;
            }
        }
		/// <summary>
		/// Nom du fichier de la facture
		/// </summary>
        public string InvoiceFileName 
		{
             get
            {
                return invoiceFileName;
            }
            set
            {
                invoiceFileName = value;
            }
        }

        /// <summary>
        /// Date de la commande
        /// </summary>
        public DateTime? OrderDate
        {
            // The getter returns the stored DateTime? untouched. Any conversion between local and
            // universal time, or any use of the value's Kind, is left to the caller.
            get
            {
                return orderDate;
            }
            set
            {
                orderDate = value;
            }
        }
        /// <summary>
        /// Email du client
        /// </summary>
        public string Email
        {
            get
            {
                return email;
            }
            set
            {
                email = value;
            }
        }
        /// <summary>
        /// Identifiant du client
        /// </summary>
        public Int32? UserID
        {
            get
            {
                return userID;
            }
            set
            {
                userID = value;
            }
        }
        /// <summary>
        /// Nom de l'entreprise pour la facturation
        /// </summary>
        public string BillingCompany
        {
            get
            {
                return billingCompany;
            }
            set
            {
                billingCompany = value;
            }
        }
        /// <summary>
        /// Adresse de facturation (ligne 1)
        /// </summary>
        public string BillingAddress
        {
            get
            {
                return billingAddress;
            }
            set
            {
                billingAddress = value;
            }
        }
        /// <summary>
        /// Adresse de facturation (ligne 1)
        /// </summary>
        public string BillingAddressL1
        {
            get
            {
                return billingAddressL1;
            }
            set
            {
                billingAddressL1 = value;
            }
        }
        /// <summary>
        /// Adresse de facturation (ligne 2)
        /// </summary>
        public string BillingAddressL2
        {
            get
            {
                return billingAddressL2;
            }
            set
            {
                billingAddressL2 = value;
            }
        }
        /// <summary>
        /// Adresse de facturation (ligne 3)
        /// </summary>
        public string BillingAddressL3
        {
            get
            {
                return billingAddressL3;
            }
            set
            {
                billingAddressL3 = value;
            }
        }
        /// <summary>
        /// Adresse de facturation (ligne 4)
        /// </summary>
        public string BillingAddressL4
        {
            get
            {
                return billingAddressL4;
            }
            set
            {
                billingAddressL4 = value;
            }
        }
        /// <summary>
        /// Ville de la facturation
        /// </summary>
        public string BillingCity
        {
            get
            {
                return billingCity;
            }
            set
            {
                billingCity = value;
            }
        }
        /// <summary>
        /// Code Postal de la facturation
        /// </summary>
        public string BillingZipCode
        {
            get
            {
                return billingZipCode;
            }
            set
            {
                billingZipCode = value;
            }
        }
        /// <summary>
        /// Code de l'état de la facturation
        /// </summary>
        public string BillingState
        {
            get
            {
                return billingState;
            }
            set
            {
                billingState = value;
            }
        }
        /// <summary>
        /// Nom de l'état de la facturation
        /// </summary>
        public string BillingStateName
        {
            get
            {
                return billingStateName;
            }
            set
            {
                billingStateName = value;
            }
        }
        /// <summary>
        /// Code ISO du pays de facturation
        /// </summary>
        public string BillingCountryISOCode
        {
            get
            {
                return billingCountryISOCode;
            }
            set
            {
                billingCountryISOCode = value;
            }
        }
        /// <summary>
        /// Nom du pays de facturation
        /// </summary>
        public string BillingCountryName
        {
            get
            {
                return billingCountryName;
            }
            set
            {
                billingCountryName = value;
            }
        }
        /// <summary>
        /// Fax de la facturation
        /// </summary>
        public string BillingFax
        {
            get
            {
                return billingFax;
            }
            set
            {
                billingFax = value;
            }
        }
        /// <summary>
        /// Prénom du nom de facturation
        /// </summary>
        public string BillingFirstName
        {
            get
            {
                return billingFirstName;
            }
            set
            {
                billingFirstName = value;
            }
        }
        /// <summary>
        /// Nom de facturation
        /// </summary>
        public string BillingLastName
        {
            get
            {
                return billingLastName;
            }
            set
            {
                billingLastName = value;
            }
        }
        /// <summary>
        /// Téléphone de la facturation
        /// </summary>
        public string BillingPhone
        {
            get
            {
                return billingPhone;
            }
            set
            {
                billingPhone = value;
            }
        }
        /// <summary>
        /// Téléphone portable de la facturation
        /// </summary>
        public string BillingCellPhone
        {
            get
            {
                return billingCellPhone;
            }
            set
            {
                billingCellPhone = value;
            }
        }
        /// <summary>
        /// Prénom du nom de livraison
        /// </summary>
        public string ShippingFirstName
        {
            get
            {
                return shippingFirstName;
            }
            set
            {
                shippingFirstName = value;
            }
        }
        /// <summary>
        /// Nom de livraison
        /// </summary>
        public string ShippingLastName
        {
            get
            {
                return shippingLastName;
            }
            set
            {
                shippingLastName = value;
            }
        }
        /// <summary>
        /// Nom de l'entreprise pour la livraison
        /// </summary>
        public string ShippingCompany
        {
            get
            {
                return shippingCompany;
            }
            set
            {
                shippingCompany = value;
            }
        }
        /// <summary>
        /// Adresse de livraison (ligne 1)
        /// </summary>
        public string ShippingAddress
        {
            get
            {
                return shippingAddress;
            }
            set
            {
                shippingAddress = value;
            }
        }
        /// <summary>
        /// Adresse de livraison (ligne 1)
        /// </summary>
        public string ShippingAddressL1
        {
            get
            {
                return shippingAddressL1;
            }
            set
            {
                shippingAddressL1 = value;
            }
        }
        /// <summary>
        /// Adresse de livraison (ligne 2)
        /// </summary>
        public string ShippingAddressL2
        {
            get
            {
                return shippingAddressL2;
            }
            set
            {
                shippingAddressL2 = value;
            }
        }
        /// <summary>
        /// Adresse de livraison (ligne 3)
        /// </summary>
        public string ShippingAddressL3
        {
            get
            {
                return shippingAddressL3;
            }
            set
            {
                shippingAddressL3 = value;
            }
        }
        /// <summary>
        /// Adresse de livraison (ligne 4)
        /// </summary>
        public string ShippingAddressL4
        {
            get
            {
                return shippingAddressL4;
            }
            set
            {
                shippingAddressL4 = value;
            }
        }
        /// <summary>
        /// Ville de livraison
        /// </summary>
        public string ShippingCity
        {
            get
            {
                return shippingCity;
            }
            set
            {
                shippingCity = value;
            }
        }
        /// <summary>
        /// Code de l'état pour la livraison
        /// </summary>
        public string ShippingState
        {
            get
            {
                return shippingState;
            }
            set
            {
                shippingState = value;
            }
        }
        /// <summary>
        /// Nom de l'état pour la livraison
        /// </summary>
        public string ShippingStateName
        {
            get
            {
                return shippingStateName;
            }
            set
            {
                shippingStateName = value;
            }
        }
        /// <summary>
        /// Code Postal de la livraison
        /// </summary>
        public string ShippingZipCode
        {
            get
            {
                return shippingZipCode;
            }
            set
            {
                shippingZipCode = value;
            }
        }
        /// <summary>
        /// Code ISO du pays de la livraison
        /// </summary>
        public string ShippingCountryISOCode
        {
            get
            {
                return shippingCountryISOCode;
            }
            set
            {
                shippingCountryISOCode = value;
            }
        }
        /// <summary>
        /// Nom du pays de la livraison
        /// </summary>
        public string ShippingCountryName
        {
            get
            {
                return shippingCountryName;
            }
            set
            {
                shippingCountryName = value;
            }
        }
        /// <summary>
        /// Téléphone de la livraison (existe si numéro dans la facturation)
        /// </summary>
        public string ShippingPhone
        {
            // The getter returns shippingPhone alone and never consults BillingPhone. Whatever the
            // setter last stored is returned, including null.
            get
            {
                return shippingPhone;
            }
            set
            {
                shippingPhone = value;
            }
        }
        /// <summary>
        /// Description pour la livraison
        /// </summary>
        public string ShippingInfo
        {
            get
            {
                return shippingInfo;
            }
            set
            {
                shippingInfo = value;
            }
        }

        /// <summary>
        /// Nom du module de livraison
        /// </summary>
        public string ShippingMethodName
        {
            get
            {
                return shippingMethodName;
            }
            set
            {
                shippingMethodName = value;
            }
        }
        /// <summary>
        /// Nom du module de paiement
        /// </summary>
        public string PaymentName
        {
            get
            {
                return paymentName;
            }
            set
            {
                paymentName = value;
            }
        }
        /// <summary>
        /// Code du module de paiement
        /// </summary>
        public Int32? PMProcessorCode
        {
            get
            {
                return pMProcessorCode;
            }
            set
            {
                pMProcessorCode = value;
            }
        }
        /// <summary>
        /// Instructions spéciales
        /// </summary>
        public string SpecialInstructions
        {
            get
            {
                return specialInstructions;
            }
            set
            {
                specialInstructions = value;
            }
        }
        /// <summary>
        /// Taux de TVA de la livraison
        /// </summary>
        public Double? ShippingTaxRate
        {
            get
            {
                return shippingTaxRate;
            }
            set
            {
                shippingTaxRate = value;
            }
        }
        /// <summary>
        /// Code du représentant marketing
        /// </summary>
        public string SalesRepCode
        {
            get
            {
                return salesRepCode;
            }
            set
            {
                salesRepCode = value;
            }
        }
        /// <summary>
        /// Code langue
        /// </summary>
        public string Language
        {
            get
            {
                return language;
            }
            set
            {
                language = value;
            }
        }
        /// <summary>
        /// Adresse IP à l'origine de la commande
        /// </summary>
        public string RemoteIPAddr
        {
            get
            {
                return remoteIPAddr;
            }
            set
            {
                remoteIPAddr = value;
            }
        }
        /// <summary>
        /// Code de statut du paiement
        /// </summary>
        public Int32? PaymentStatusCode
        {
            get
            {
                return paymentStatusCode;
            }
            set
            {
                paymentStatusCode = value;
            }
        }
        /// <summary>
        /// Date dernière modif paiement
        /// </summary>
        public DateTime? PaymentStatusLastModified
        {
            get
            {
                return paymentStatusLastModified;
            }
            set
            {
                paymentStatusLastModified = value;
            }
        }
        /// <summary>
        /// Intructions pour le prestataire logistique
        /// </summary>
        public string LogisticsServiceProviderInstructions
        {
            get
            {
                return logisticsServiceProviderInstructions;
            }
            set
            {
                logisticsServiceProviderInstructions = value;
            }
        }
        /// <summary>
  		/// Date d'acces a la commande par le presta logistique tiers
		/// </summary>
        public DateTime? LogisticsServiceProviderAccess
        {
            get
            {
                return logisticsServiceProviderAccess;
            }
            set
            {
                logisticsServiceProviderAccess = value;
            }
        }
        /// <summary>
        /// A null VATIncluded means the flag was not recorded, which is distinct from false.
        /// Readers should not treat null as "VAT excluded" without deciding so explicitly.
        /// </summary>
        public Boolean? VATIncluded
        {
            get
            {
                return vatIncluded;
            }
            set
            {
                vatIncluded = value;
            }
        }
        /// <summary>
        /// This flag is three-state like VATIncluded, so null is not the same as false.
        /// </summary>
        public Boolean? EcotaxIncluded
        {
            get
            {
                return ecotaxIncluded;
            }
            set
            {
                ecotaxIncluded = value;
            }
        }
        /// <summary>
  		/// Numéro de TVA de l'entreprise
		/// </summary>
        public string CompanyVATNumber
        {
            get
            {
                return companyVATNumber;
            }
            set
            {
                companyVATNumber = value;
            }
        }
        /// <summary>
  		/// Sous-total brut des lignes de commande
		/// </summary>
        public Double? SubTotalGrossLines
        {
            get
            {
                return subTotalGrossLines;
            }
            set
            {
                subTotalGrossLines = value;
            }
        }
        /// <summary>
  		/// Sous-total (hors taxes) des lignes de commande
		/// </summary>
        public Double? SubTotalNetLines
        {
            get
            {
                return subTotalNetLines;
            }
            set
            {
                subTotalNetLines = value;
            }
        }
        /// <summary>
  		/// Taux de la remise globale HT
		/// </summary>
        public Double? GlobalDiscountRate
        {
            get
            {
                return globalDiscountRate;
            }
            set
            {
                globalDiscountRate = value;
            }
        }

        /// <summary>
  		/// Montant de la remise globale HT
		/// </summary>
        public Double? GlobalDiscountAmount
        {
            get
            {
                return globalDiscountAmount;
            }
            set
            {
                globalDiscountAmount = value;
            }
        }
        
        /// <summary>
  		/// Montant total des lignes de commande 
		/// </summary>
        public Double? SubTotalVAT
        {
            get
            {
                return subTotalVAT;
            }
            set
            {
                subTotalVAT = value;
            }
        }

        /// <summary>
  		/// Montant de la livraison (hors taxes)
		/// </summary>
        public Double? ShippingPriceTaxExcl
        {
            get
            {
                return shippingPriceTaxExcl;
            }
            set
            {
                shippingPriceTaxExcl = value;
            }
        }
        /// <summary>
  		/// Montant de la livraison (toutes taxes comprises)
		/// </summary>
        public Double? ShippingPriceTaxIncl
        {
            get
            {
                return shippingPriceTaxIncl;
            }
            set
            {
                shippingPriceTaxIncl = value;
            }
        }

        /// <summary>
  		/// Montant de la taxe de livraison (en compte si TVA incluse)
		/// </summary>
        public Double? ShippingVATAmount
        {
            get
            {
                return shippingVATAmount;
            }
            set
            {
                shippingVATAmount = value;
            }
        }
        /// <summary>
  		/// Montant de l'Ecotaxe
		/// </summary>
        public Double? EcoTaxAmountTaxIncl
        {
            get
            {
                return ecoTaxAmountTaxIncl;
            }
            set
            {
                ecoTaxAmountTaxIncl = value;
            }
        }
        /// <summary>
  		/// GrandTotalPrice - MoneySpent
		/// </summary>
        public Double? NetAmountDue
        {
            get
            {
                return netAmountDue;
            }
            set
            {
                netAmountDue = value;
            }
        }

		/// <summary>
  		/// total des poids des produits de la commande
		/// </summary>
        public Double? TotalWeight
        {
            get
            {
                return totalWeight;
            }
            set
            {
                totalWeight = value;
            }
        }
        public string CartCoupon
        {
            get
            {
                return cartCoupon;
            }
            set
            {
                cartCoupon = value;
            }
        }
        /// <summary>
        /// This holds the raw progress state identifier, passed through unchanged.
        /// </summary>
        public Int32? ProgressStateID
        {
            get
            {
                return progressStateID;
            }
            set
            {
                progressStateID = value;
            }
        }
        public string ExportID
        {
            get
            {
                return exportID;
            }
            set
            {
                exportID = value;
            }
        }
        public string TrackingNumber
        {
            get
            {
                return trackingNumber;
            }
            set
            {
                trackingNumber = value;
            }
        }
        #endregion
      
   
        #region Constructor
        /// <summary>
        /// The parameterless constructor is internal, so only this assembly can create an empty
        /// instance. DocType stays 0 and no identity is passed to the base.
        /// </summary>
        internal DataOrder() { }

        /// <summary>
        /// The identity goes to BaseExternalData first. DocType is then stored as a byte, so an
        /// enum value above 255 would not round-trip through the cast.
        /// </summary>
        internal DataOrder(IWSIdentity identity, DocType docType)
            : base(identity)
        {
            // This line runs only after the base constructor has taken the identity, so
            // BaseExternalData cannot see the document type during its own construction. Until
            // this line runs, DocType holds 0.
            DocType = (byte)docType;
        }
        #endregion



        #region IDataOrderHeader Members


        /// <summary>
        /// Members from here to the end satisfy IDataOrderHeader and read none of the mapped fields
        /// above. BillingCountryID has no link to billingCountryISOCode or billingCountryName, and
        /// ShippingPrice does not read shippingPriceTaxExcl or shippingPriceTaxIncl.
        /// </summary>
        public int? BillingCountryID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? DiscountAmount
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public short? EcoTaxMode
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? EcoTaxTotalAmount
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? GlobalDiscountPercent
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? LangID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? OrderEventID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? ShippingCountryID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? ShippingPrice
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? ShippingPriceVATInc
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? SubTotalNet
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? SubTotalNetDiscounted
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? SubTotalTax
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? TaxMode
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string VATNumber
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }


        public double? GrandTotalPrice
        {
            get { return -1; }
            set { throw new NotImplementedException(); }
        }

        public string ShippingName
        {
            get { return null; }
            set { throw new NotImplementedException(); }
        }


       public int? Deleted
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public short? Version
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Because this member is implemented explicitly, it can be reached only through an
        /// IDataOrderHeader reference. It does not appear on a variable typed as DataOrder.
        /// </summary>
        int? Ox.CommonCRUDServices.Contracts.IDataOrderHeader.OrderStatusCode
        {
            get { throw new NotImplementedException(); }

            set { throw new NotImplementedException(); }
        }

        public DateTime? OSCLastModified
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        public byte? ShippingCivility
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public byte? BillingCivility
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The class already exposes a public FollowUp of type bool?, so this int? version of the
        /// same name is implemented explicitly. It is reached only through an IDataOrderHeader
        /// reference, and reads through that reference never touch the followUp field.
        /// </summary>
        int? Ox.CommonCRUDServices.Contracts.IDataOrderHeader.FollowUp
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? TotalPrice
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public byte? InvoiceStep
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public short? CurrencyCode
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? SalesTaxesTotal
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? DiscountRate
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string InvoiceURL
        {
            get { throw new NotImplementedException(); }
        }

        public int? OrderStatusCodeFinish
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? ExtraOrderAmount
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? ProcessFlags
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? FidelityPointEarned
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public string CustomData
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public DateTime? DeliveryDate
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public DateTime? DispatchDate
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? BillingStateID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? ShippingStateID
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? PMTFeesVATInc
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? PMTFeesTaxRate
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? PMTFeesVATAmount
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public double? PMTFeesVATExc
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

      

        public int? FidelityPointUsed
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int? IsGift
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        #endregion
    }
}
