/*
 * Declares the full order record on top of IDataOrderHeader. It adds billing and shipping
 * addresses, discount and tax amounts, payment-fee figures, and invoice, tracking, delivery and
 * gift data. The header already carries the status, the totals and the billing name, and
 * IDataOrderExt builds on this interface with collections of order lines and tax lines. Most
 * members are nullable, so an implementer can leave an unknown value unset instead of storing zero
 * or an empty string.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using System;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrder : IInfosData, IValnetiaData, IData, IDataOrderHeader
    {
        /// <summary>
        /// These are the billing address members. BillingFirstName and BillingLastName come from
        /// IDataOrderHeader rather than being declared here.
        /// </summary>
        string BillingAddress { get; set; }
        string BillingCellPhone { get; set; }
        string BillingCity { get; set; }
        string BillingCompany { get; set; }
        /// <summary>
        /// The country is held only as an id. The state is held twice: as free text in BillingState
        /// and as BillingStateID further down.
        /// </summary>
        int? BillingCountryID { get; set; }
        string BillingFax { get; set; }
        string BillingPhone { get; set; }
        string BillingState { get; set; }
        string BillingZipCode { get; set; }
        string CartCoupon { get; set; }
        double? DiscountAmount { get; set; }
        short? EcoTaxMode { get; set; }
        double? EcoTaxTotalAmount { get; set; }
        double? GlobalDiscountPercent { get; set; }
        int? LangID { get; set; }
        string LogisticsServiceProviderInstructions { get; set; }
        int? PaymentTypeID { get; set; }
        string PaymentName { get; set; }
        string PMPTransactionID { get; set; }
        string RemoteIPAddr { get; set; }
        string SalesRepCode { get; set; }
        /// <summary>
        /// The shipping members mirror the billing ones. Shipping also has its own first name and
        /// last name, plus a separate ShippingName and ShippingTitle.
        /// </summary>
        string ShippingAddress { get; set; }
        string ShippingCity { get; set; }
        string ShippingCompany { get; set; }
        int? ShippingCountryID { get; set; }
        string ShippingFirstName { get; set; }
        string ShippingInfo { get; set; }
        string ShippingLastName { get; set; }
        string ShippingName { get; set; }
        string ShippingPhone { get; set; }
        /// <summary>
        /// ShippingPriceVATInc and ShippingTaxRate sit here, while ShippingPrice and
        /// ShippingVATAmount come from IDataOrderHeader. A change to shipping amounts must look at
        /// both interfaces.
        /// </summary>
        double? ShippingPriceVATInc { get; set; }
        string ShippingState { get; set; }
        double? ShippingTaxRate { get; set; }
        string ShippingZipCode { get; set; }
        string SpecialInstructions { get; set; }
        double? SubTotalNet { get; set; }
        double? TotalWeight { get; set; }
        int? UserID { get; set; }
        string VATNumber { get; set; }
        /// <summary>
        /// CurrencyCode is a nullable short, not a currency string.
        /// </summary>
        short? CurrencyCode { get; set; }
        string InvoiceID { get; set; }
        DateTime? InvoiceDate { get; set; }
        string InternalNote { get; set; }
        int? ShippingID { get; set; }
        short? ShippingProcessorCode { get; set; }
        string ShippingParam1 { get; set; }
        string ShippingParam2 { get; set; }
        string FiscalCode { get; set; }
        byte? ShippingCivility { get; set; }
        byte? BillingCivility { get; set; }
        string ShippingTitle { get; set; }
        string BillingTitle { get; set; }
        double? SubTotalNetDiscounted { get; set; }
        string TrackingNumber { get; set; }
        string SourceOrderID { get; set; }

        byte? InvoiceStep { get; set; }
        double? SalesTaxesTotal { get; set; }
        double? DiscountRate { get; set; }
        int? AffID { get; set; }
        string PointOfSales { get; set; }
        DateTime? DateOfDelivery { get; set; }
        DateTime? DateOfPicking { get; set; }
        int? OrderStatusCodeFinish { get; set; }
        double? ExtraOrderAmount { get; set; }
        int? ProcessFlags { get; set; }
        int? FidelityPointEarned { get; set; }
        int? FidelityPointUsed { get; set; }
        string CustomData { get; set; }
        DateTime? DeliveryDate { get; set; }
        DateTime? DispatchDate { get; set; }
        string TransportName { get; set; }
        string TrackingUrl { get; set; }
        int? ShippingUserAddressID { get; set; }
        string ShippingAddrLabel { get; set; }
        int? BillingStateID { get; set; }
        int? ShippingStateID { get; set; }
        /// <summary>
        /// Payment-fee data is split across the two interfaces: PMTFeesVATInc, its rate and its
        /// formula are here, while PMTFeesVATAmount and PMTFeesVATExc are in IDataOrderHeader.
        /// </summary>
        double? PMTFeesVATInc { get; set; }
        double? PMTFeesTaxRate { get; set; }
        string PMTFeesTaxFormula { get; set; }
        string ShippingTaxFormula { get; set; }
        string ShippingParam3 { get; set; }
        double? AmountTaxesVATExc { get; set; }
        double? AmountTaxesVATInc { get; set; }
        double? AmountTaxesVATAmount { get; set; }

        /// <summary>
        /// The tax lists for shipping and for payment fees are plain strings, like AmountTaxList on
        /// order lines and products.
        /// </summary>
        string ShippingAmountTaxList { get; set; }
        string PMTFeesAmountTaxList { get; set; }
        byte? UserTypology { get; set; }
        string LegalForm { get; set; }
        string NAFCode { get; set; }
        string TrackingNumberReturn { get; set; }
        /// <summary>
        /// TrackingToBeUpdated is a non-nullable bool, unlike most flags here, so it always holds
        /// true or false.
        /// </summary>
        bool TrackingToBeUpdated { get; set; }
        string CustomerCode { get; set; }
        /// <summary>
        /// The gift state is held by two members, an int? IsGift and a bool? Gift. Nothing in this
        /// contract keeps the two in step.
        /// </summary>
        int? IsGift { get; set; }
        bool? Gift { get; set; }
        string GiftMessage { get; set; }
    }
}
