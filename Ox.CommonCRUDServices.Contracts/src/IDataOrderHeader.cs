/*
 * Declares the order summary that IDataOrder builds on: date, status and its last-modified time,
 * deletion and version markers, the customer's email and billing name, and the tax mode. It also
 * holds the totals, tax, shipping and payment-fee amounts, and invoice file data.
 */
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
using System;

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataOrderHeader : IInfosData, IValnetiaData, IData
    {
        DateTime? OrderDate { get; set; }
        /// <summary>
        /// Deleted is an int? rather than a bool, so it can hold values other than set or unset.
        /// </summary>
        int? Deleted { get; set; }
        short? Version { get; set; }
        int? OrderStatusCode { get; set; }
        DateTime? OSCLastModified { get; set; }
        DateTime? LogisticsServiceProviderAccess { get; set; }
        string InvoiceFileName { get; set; }
        double? GrandTotalPrice { get; set; }
        string Email { get; set; }
        int? PMProcessorCode { get; set; }
        string BillingFirstName { get; set; }
        string BillingLastName { get; set; }
        int? TaxMode { get; set; }
        int? FollowUp { get; set; }
        double? SubTotalTax { get; set; }
        double? ShippingVATAmount { get; set; }
        double? ShippingPrice { get; set; }
        double? TotalPrice { get; set; }

        byte? SourceTypeID { get; set; }
        int? OrderEventID { get; set; }

        /// <summary>
        /// InvoiceURL has only a getter, so it cannot be assigned through this interface.
        /// </summary>
        string InvoiceURL { get; }
        int? OrderFlags { get; set; }
        double? PMTFeesVATAmount { get; set; }
        double? PMTFeesVATExc { get; set; }
    }
}
