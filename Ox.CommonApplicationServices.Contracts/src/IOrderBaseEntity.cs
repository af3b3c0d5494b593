using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Base interface for Order entity contract.
    /// </summary>
    [XmlRoot("Order")]
    public interface IOrderBaseEntity : IOrderSummaryEntity
    {
        /// <summary>
        /// Gets or sets the name of the user's email.
        /// </summary>
        /// <value>The name of the user's email.</value>
        string UserEmail { get; set; }

        /// <summary>
        /// Gets or sets the user ox ID.
        /// </summary>
        /// <value>The user ox ID.</value>
        Nullable<int> UserOxID { get; set; }

        /// <summary>
        /// Gets or sets the billing address.
        /// </summary>
        /// <value>The billing address.</value>
    	string BillingAddress { get; set; }

        /// <summary>
        /// Gets or sets the L1of the billing address.
        /// </summary>
        /// <value>The L1 of the billing address.</value>
        string BillingAddressL1 { get; set; }

        /// <summary>
        /// Gets or sets the L2 of the billing address.
        /// </summary>
        /// <value>The L2 of the billing address.</value>
        string BillingAddressL2 { get; set; }

        /// <summary>
        /// Gets or sets the L3 of the billing address.
        /// </summary>
        /// <value>The L3 of the billing address.</value>
        string BillingAddressL3 { get; set; }

        /// <summary>
        /// Gets or sets the L4 of the billing address.
        /// </summary>
        /// <value>The L4 of the billing address.</value>
        string BillingAddressL4 { get; set; }

        /// <summary>
        /// Gets or sets the floor of the billing address.
        /// </summary>
        /// <value>The floor of the billing address.</value>
        string BillingAddressFloor { get; set; }

        /// <summary>
        /// Gets or sets the building of the billing address.
        /// </summary>
        /// <value>The building of the billing address.</value>
        string BillingAddressBuilding { get; set; }

        /// <summary>
        /// Gets or sets the street if the billing address.
        /// </summary>
        /// <value>The street if the billing address.</value>
        string BillingAddressStreet { get; set; }

        /// <summary>
        /// Gets or sets the other info if the billing address.
        /// </summary>
        /// <value>The other info of the billing address.</value>
        string BillingAddressOtherInfo { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing cell phone.
        /// </summary>
        /// <value>The name of the billing cell phone.</value>
        string BillingCellPhone { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing city.
        /// </summary>
        /// <value>The name of the billing city.</value>
        string BillingCity { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing company.
        /// </summary>
        /// <value>The name of the billing company.</value>
        string BillingCompany { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing country ISO code.
        /// </summary>
        /// <value>The name of the billing country ISO code.</value>
        string BillingCountryISOCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing country.
        /// </summary>
        /// <value>The name of the billing country.</value>
        string BillingCountryName { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing fax.
        /// </summary>
        /// <value>The name of the billing fax.</value>
        string BillingFax { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing phone.
        /// </summary>
        /// <value>The name of the billing phone.</value>
        string BillingPhone { get; set; }

        /// <summary>
        /// Gets or sets the state (ISO code) of the billing person.
        /// </summary>
        /// <value>The billing state.</value>
        string BillingState { get; set; }

        /// <summary>
        /// Gets or sets the state name of the billing.
        /// </summary>
        /// <value>The state name of the billing.</value>
        string BillingStateName { get; set; }

        /// <summary>
        /// Gets or sets the name of the billing zip code.
        /// </summary>
        /// <value>The name of the billing zip code.</value>
        string BillingZipCode { get; set; }

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>The language.</value>
    	string Language { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is VAT included.
        /// </summary>
        /// <value><c>true</c> if VAT included; otherwise, <c>false</c>.</value>
        Nullable<bool> VATIncluded { get; set; }

        /// <summary>
        /// Gets or sets the payment status last modified date.
        /// </summary>
        /// <value>The payment status last modified date.</value>
        Nullable<DateTime> PaymentStatusLastModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets the sub total net discounted.
        /// </summary>
        /// <value>The sub total net discounted.</value>
        Nullable<double> SubTotalNetDiscounted { get; set; }

        /// <summary>
        /// Gets or sets the name of the payment method.
        /// </summary>
        /// <value>The name of the payment method.</value>
        string PaymentMethodName { get; set; }

        /// <summary>
        /// Gets or sets the payment method ID.
        /// </summary>
        /// <value>The payment method ID.</value>
        Nullable<int> PaymentMethodID { get; set; }

        /// <summary>
        /// Gets or sets the PMP processor code.
        /// </summary>
        /// <value>The PMP processor code.</value>
        Nullable<int> PMProcessorCode { get; set; }

        /// <summary>
        /// Gets or sets the PMP transaction ID.
        /// </summary>
        /// <value>The PMP transaction ID.</value>
        string PMPTransactionID { get; set; }

        /// <summary>
        /// Gets or sets the remote IP Address.
        /// </summary>
        /// <value>The remote IP addr.</value>
    	string RemoteIPAddr { get; set; }

        /// <summary>
        /// Gets or sets the sales rep code.
        /// </summary>
        /// <value>The sales rep code.</value>
        string SalesRepCode { get; set; }

        /// <summary>
        /// Gets or sets the first name of the sales rep.
        /// </summary>
        /// <value>The first name of the sales rep.</value>
        string SalesRepFirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the sales rep.
        /// </summary>
        /// <value>The last name of the sales rep.</value>
        string SalesRepLastName { get; set; }

        /// <summary>
        /// Gets or sets the shipping address L1.
        /// </summary>
        /// <value>The shipping address L1.</value>
        string ShippingAddressL1 { get; set; }

        /// <summary>
        /// Gets or sets the shipping address L2.
        /// </summary>
        /// <value>The shipping address L2.</value>
        string ShippingAddressL2 { get; set; }

        /// <summary>
        /// Gets or sets the shipping address L3.
        /// </summary>
        /// <value>The shipping address L3.</value>
        string ShippingAddressL3 { get; set; }

        /// <summary>
        /// Gets or sets the shipping address L4.
        /// </summary>
        /// <value>The shipping address L4.</value>
        string ShippingAddressL4 { get; set; }

        /// <summary>
        /// Gets or sets the shipping address.
        /// </summary>
        /// <value>The shipping address.</value>
    	string ShippingAddress { get; set; }

        /// <summary>
        /// Gets or sets the shipping address floor.
        /// </summary>
        /// <value>The shipping address floor.</value>
        string ShippingAddressFloor { get; set; }

        /// <summary>
        /// Gets or sets the shipping address building.
        /// </summary>
        /// <value>The shipping address building.</value>
        string ShippingAddressBuilding { get; set; }

        /// <summary>
        /// Gets or sets the shipping address street.
        /// </summary>
        /// <value>The shipping address street.</value>
        string ShippingAddressStreet { get; set; }

        /// <summary>
        /// Gets or sets the shipping address other info.
        /// </summary>
        /// <value>The shipping address other info.</value>
        string ShippingAddressOtherInfo { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping city.
        /// </summary>
        /// <value>The name of the shipping city.</value>
        string ShippingCity { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping company.
        /// </summary>
        /// <value>The name of the shipping company.</value>
        string ShippingCompany { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping country ISO code.
        /// </summary>
        /// <value>The name of the shipping country ISO code.</value>
        string ShippingCountryISOCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping country.
        /// </summary>
        /// <value>The name of the shipping country.</value>
        string ShippingCountryName { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping first.
        /// </summary>
        /// <value>The name of the shipping first.</value>
        string ShippingFirstName { get; set; }

        /// <summary>
        /// Gets or sets the shipping info.
        /// </summary>
        /// <value>The shipping info.</value>
    	string ShippingInfo { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping last.
        /// </summary>
        /// <value>The name of the shipping last.</value>
        string ShippingLastName { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping method.
        /// </summary>
        /// <value>The name of the shipping method.</value>
    	string ShippingMethodName { get; set; }

        /// <summary>
        /// Gets or sets the shipping ID.
        /// </summary>
        /// <value>The shipping ID.</value>
        Nullable<int> ShippingID { get; set; }

        /// <summary>
        /// Gets or sets the name of the shipping phone.
        /// </summary>
        /// <value>The name of the shipping phone.</value>
        string ShippingPhone { get; set; }

        /// <summary>
        /// Gets or sets the state (ISO Code of this state if applyable)
        /// </summary>
        /// <value>The shipping state.</value>
        string ShippingState { get; set; }

        /// <summary>
        /// Gets or sets the state name (name of the state).
        /// </summary>
        /// <value>The state name.</value>
        string ShippingStateName { get; set; }

        /// <summary>
        /// Gets or sets the Zip code of address.
        /// </summary>
        /// <value>The shipping zip code.</value>
    	string ShippingZipCode { get; set; }

        /// <summary>
        /// Gets or sets the special instructions.
        /// </summary>
        /// <value>The special instructions.</value>
        string SpecialInstructions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [eco tax included].
        /// </summary>
        /// <value><c>true</c> if [eco tax included]; otherwise, <c>false</c>.</value>
        Nullable<bool> EcoTaxIncluded { get; set; }

        /// <summary>
        /// Gets or sets the company VAT number.
        /// </summary>
        /// <value>The company VAT number.</value>
        string CompanyVATNumber { get; set; }

        /// <summary>
        /// Gets or sets the logistics service provider access.
        /// </summary>
        /// <value>The logistics service provider access.</value>
        Nullable<DateTime> LogisticsServiceProviderAccess { get; set; }

        /// <summary>
        /// Gets or sets the logistics service provider instructions.
        /// </summary>
        /// <value>The logistics service provider instructions.</value>
        string LogisticsServiceProviderInstructions { get; set; }

        /// <summary>
        /// Gets or sets the sub total net.
        /// </summary>
        /// <value>The sub total net.</value>
        Nullable<double> SubTotalNet { get; set; }

        /// <summary>
        /// Gets or sets the global discount rate.
        /// </summary>
        /// <value>The global discount rate.</value>
        Nullable<double> GlobalDiscountRate { get; set; }

        /// <summary>
        /// Gets or sets the global discount amount.
        /// </summary>
        /// <value>The global discount amount.</value>
        Nullable<double> GlobalDiscountAmount { get; set; }

        /// <summary>
        /// Gets or sets the shipping tax rate.
        /// </summary>
        /// <value>The shipping tax rate.</value>
        Nullable<double> ShippingTaxRate { get; set; }

        /// <summary>
        /// Gets or sets the shipping price tax inclusion.
        /// </summary>
        /// <value>The shipping price tax inclusion.</value>
        Nullable<double> ShippingPriceTaxIncl { get; set; }

        /// <summary>
        /// Gets or sets the eco tax amount tax inclusion.
        /// </summary>
        /// <value>The eco tax amount tax inclusion.</value>
        Nullable<double> EcoTaxAmountTaxIncl { get; set; }

        /// <summary>
        /// Gets or sets the cart coupon.
        /// </summary>
        /// <value>The cart coupon.</value>
        string CartCoupon { get; set; }

        /// <summary>
        /// Gets or sets the name of the document file.
        /// Be carefull : This property can be deleted in the future
        /// </summary>
        /// <value>The name of the document file.</value>
        string InvoiceFileName { get; set; }

        /// <summary>
        /// Gets or sets the document URL.
        /// Be carefull : This property can be deleted in the future
        /// </summary>
        /// <value>The document URL.</value>
        string InvoiceURL { get; set; }

        /// <summary>
        /// Gets or sets the document ID.
        /// </summary>
        /// <value>The document ID.</value>
        string InvoiceID { get; set; }

        /// <summary>
        /// Gets or sets the document step.
        /// </summary>
        /// <value>The document step.</value>
        Nullable<byte> InvoiceStep { get; set; }

        /// <summary>
        /// Gets or sets the currency code.
        /// </summary>
        /// <value>The currency code.</value>
        string CurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the document date.
        /// </summary>
        /// <value>The document date.</value>
        Nullable<DateTime> InvoiceDate { get; set; }

        /// <summary>
        /// Gets or sets the internal note, not displayed to the customer.
        /// </summary>
        /// <value>The internal note.</value>
        string InternalNote { get; set; }

        /// <summary>
        /// Gets or sets the shipping processor code.
        /// </summary>
        /// <value>The shipping processor code.</value>
        Nullable<Int16> ShippingProcessorCode { get; set; }

        /// <summary>
        /// Gets or sets the shipping param1.
        /// </summary>
        /// <value>The shipping param1.</value>
        string ShippingParam1 { get; set; }

        /// <summary>
        /// Gets or sets the shipping param2 (tracking url)
        /// </summary>
        /// <value>The shipping param2.</value>
        string ShippingParam2 { get; set; }

        /// <summary>
        /// Gets or sets the shipping title (Mr, Ms,...)
        /// </summary>
        /// <value>The shipping title.</value>
        string ShippingTitle { get; set; }

        /// <summary>
        /// Gets or sets the billing title (Mr, Ms,...)
        /// </summary>
        /// <value>The billing title.</value>
        string BillingTitle { get; set; }

        /// <summary>
        /// Gets or sets the fiscal code.
        /// </summary>
        /// <value>The fiscal code.</value>
        string FiscalCode { get; set; }

        /// <summary>
        /// Gets or sets the tracking number.
        /// </summary>
        /// <value>The tracking number.</value>
        string TrackingNumber { get; set; }

        /// <summary>
        /// Gets the order tax details.
        /// </summary>
        /// <value>The order tax details.</value>
        IOrderTaxDetailEntity[] OrderTaxDetails { get; }

        /// <summary>
        /// Gets or sets the source order ID : this property should be kept for all information flow
        /// in using the demands bus and with respect of the warehouses, and others sources synchronization.
        /// </summary>
        /// <value>The source order ID.</value>
    	string SourceOrderID { get; set; }

        /// <summary>
        /// Gets or sets the point of sales.
        /// </summary>
        /// <value>The point of sales.</value>
    	string PointOfSales { get; set; }

        /// <summary>
        /// Gets or sets the date of delivery.
        /// </summary>
        /// <value>The date of delivery.</value>
        Nullable<DateTime> DateOfDelivery { get; set; }

        /// <summary>
        /// Gets or sets the date of picking.
        /// </summary>
        /// <value>The date of picking.</value>
        Nullable<DateTime> DateOfPicking { get; set; }

        /// <summary>
        /// Gets or sets the custom data.
        /// </summary>
        /// <value>The custom data.</value>
        string CustomData { get; set; }

        /// <summary>
        /// Transport name field according to EDI code
        /// </summary>
        string TransportName { get; set; }

        /// <summary>
        /// Gets or sets the tracking URL :
        /// Normalized url gives by the first echelon logistician.
        /// </summary>
        /// <value>The tracking URL.</value>
        string TrackingUrl { get; set; }


        /// <summary>
        /// Gets or sets the custom field text 1.
        /// </summary>
        /// <value>The custom field text1.</value>
        string CustomFieldText1 { get; set; }

        /// <summary>
        /// Gets or sets the custom field text 2.
        /// </summary>
        /// <value>The custom field text2.</value>
        string CustomFieldText2 { get; set; }

        /// <summary>
        /// Gets or sets the custom field text 3.
        /// </summary>
        /// <value>The custom field text3.</value>
        string CustomFieldText3 { get; set; }

        /// <summary>
        /// Gets or sets the custom field text 4.
        /// </summary>
        /// <value>The custom field text4.</value>
        string CustomFieldText4 { get; set; }

        /// <summary>
        /// Gets or sets the custom field numeric 1.
        /// </summary>
        /// <value>The custom field numeric1.</value>
        Nullable<double> CustomFieldNumeric1 { get; set; }

        /// <summary>
        /// Gets or sets the custom field numeric 2.
        /// </summary>
        /// <value>The custom field numeric2.</value>
        Nullable<double> CustomFieldNumeric2 { get; set; }

        /// <summary>
        /// Gets or sets the custom field date.
        /// </summary>
        /// <value>The custom field date.</value>
        Nullable<DateTime> CustomFieldDate { get; set; }

        /// <summary>
        /// Gets or sets the shipping user address ID (an order billing address is stored in the db as Shipping address with shippingID = 0)
        /// </summary>
        /// <value>The shipping user address ID.</value>
        Nullable<int> ShippingUserAddressID { get; set; }

        /// <summary>
        /// Gets or sets the shipping user address label.
        /// </summary>
        /// <value>The shipping user address label.</value>
        string ShippingUserAddressLabel { get; set; }

        /// <summary>
        /// Gets or sets the payment fees forced Tax rate.
        /// </summary>
        /// <value>The payment fees forced Tax rate.</value>
        Nullable<double> PaymentFeesTaxRate { get; set; }

        /// <summary>
        /// Gets or sets the payment fees forced Tax inclusion.
        /// </summary>
        /// <value>The payment fees forced Tax inclusion.</value>
        Nullable<double> PaymentFeesTaxInc { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether [cash on delivery].
        /// </summary>
        Nullable<bool> CashOnDelivery { get; set; }


        /// <summary>
        /// Gets or sets the loyalty points earned.
        /// </summary>
        /// <value>The loyalty points earned.</value>
        Nullable<Int32> LoyaltyPointsEarned { get; set; }


        /// <summary>
        /// Gets or sets the loyalty points used.
        /// </summary>
        /// <value>The loyalty points used.</value>
        Nullable<Int32> LoyaltyPointsUsed { get; set; }


        /// <summary>
        /// Get or Se Shipping Param3 (used by ELogistics to store <OXGeoId>positionid</OXGeoId>)
        /// </summary>
        /// <value>The shipping param3.</value>
        string ShippingParam3 { get; set; }

        /// <summary>
        /// Gets or sets the amount of taxes V AT exc.
        /// </summary>
        /// <value>The amount of taxes V AT exc.</value>
        Nullable<double> AmountTaxesVATExc { get; set; }

        /// <summary>
        /// Gets or sets the amount of taxes V AT inc.
        /// </summary>
        /// <value>The amount of taxes V AT inc.</value>
        Nullable<double> AmountTaxesVATInc { get; set; }

        /// <summary>
        /// Gets or sets the amount of taxes V AT amount.
        /// </summary>
        /// <value>The amount of taxes V AT amount.</value>
        Nullable<double> AmountTaxesVATAmount { get; set; }

        /// <summary>
        /// Gets or sets the shipping amount tax list in xml format.
        /// </summary>
        /// <value>The shipping amount tax list.</value>
        string ShippingAmountTaxList { get; set; }

        /// <summary>
        /// Gets or sets the PMTF eesa mount tax list.
        /// </summary>
        /// <value>The PMTF eesa mount tax list.</value>
        string PMTFeesAmountTaxList { get; set; }

        /// <summary>
        /// Gets or sets the order flags. User for showing an order is shipping subtotal less or free.
        /// </summary>
        /// <value>The order flags.</value>
        Nullable<int> OrderFlags { get; set; }

        /// <summary>
        /// Gets or sets the user typology (0:=individu;1=company;2=Ass ...;255=the most important typology)
        /// </summary>
        /// <value>The type of the user.</value>
        Nullable<byte> UserTypology { get; set; }


        /// <summary>
        /// Gets or sets the name of the legal.
        /// </summary>
        /// <value>The name of the legal.</value>
        string LegalForm { get; set; }

        /// <summary>
        /// Gets or sets the NAF code.
        /// </summary>
        /// <value>The NAF code.</value>
        string NAFCode { get; set; }

        /// <summary>
        /// Gets or sets the tracking number return.
        /// </summary>
        /// <value>The tracking number return.</value>
        string TrackingNumberReturn { get; set; }

        /// <summary>
        /// Gets or sets the customer code.
        /// </summary>
        /// <value>The customer code.</value>
        string CustomerCode { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        /// <value>The comment.</value>
        string Comment { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is gift.
        /// </summary>
        Nullable<bool> Gift { get; set; }

        /// <summary>
        /// Gets or sets the gift message.
        /// </summary>
        string GiftMessage { get; set; }
    }
}
