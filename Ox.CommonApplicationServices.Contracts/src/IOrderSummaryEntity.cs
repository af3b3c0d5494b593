/*
 * Order summary record marked with XML root name OrderSummary: date, billing name, payment status,
 * progress state, source type, net and VAT amounts for subtotal, shipping and payment fees, plus
 * flags. Every value member is nullable, so a summary can be partly filled.
 */
using Ox.Sys.OxServices.Entity;
using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("OrderSummary")]
    public interface IOrderSummaryEntity : IOrderIdEntity, IValnetiaEntity, IEntity, System.IDisposable
    {
        DateTime? Date { get; set; }

        double? NetAmountDue { get; set; }

        int? PaymentStatusCode { get; set; }

        string BillingFirstName { get; set; }

        string BillingLastName { get; set; }

        bool? FollowUp { get; set; }

        double? SubTotalNetVATExcluded { get; set; }

        double? SubTotalVAT { get; set; }

        double? ShippingPriceTaxExcl { get; set; }

        double? ShippingVATAmount { get; set; }

        byte? SourceTypeID { get; set; }

        int? ProgressStateID { get; set; }

        int? CampaignTrackingID { get; set; }

        bool? Shipped { get; set; }

        double? PaymentFeesTaxExc { get; set; }

        double? PaymentFeesVATAmount { get; set; }
    }
}
