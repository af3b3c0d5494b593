/*
 * Header fields inherited by both order list contracts in this document: logistics, order, payment
 * status and invoice dates in start/end pairs, status codes, shipping processor and processed,
 * invoiced and shipped flags. Nullable members can be left unset, while SetOrderDesc is a plain
 * bool and so always carries a value.
 */
using Ox.Sys.OxServices.Entity;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderListHeaderEntity : IEntity, System.IDisposable
    {
        DateTime? LogisticDateEnd { get; set; }

        DateTime? LogisticDateStart { get; set; }

        DateTime? OrderDateEnd { get; set; }

        DateTime? OrderDateStart { get; set; }

        bool SetOrderDesc { get; set; }

        int? OrderStatus { get; set; }

        int? PaymentStatusCode { get; set; }

        DateTime? PaymentStatusDateEnd { get; set; }

        DateTime? PaymentStatusDateStart { get; set; }

        DateTime? InvoiceDateStart { get; set; }

        DateTime? InvoiceDateEnd { get; set; }

        bool? OrdersProcessed { get; set; }

        bool? OrdersInvoiced { get; set; }

        bool? OrdersShipped { get; set; }

        int? ShippingProcessorCode { get; set; }
    }
}
