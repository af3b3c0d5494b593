/*
 * Order header reads: an array select, a filtered count and a DataTable select between two dates.
 */
#region using

using System;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using System.Data;

#endregion


namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListOrderHeaderCRUDService
    {
        IDataOrderHeader[] Select(IWSIdentity identity, IITCCritere predicate, bool OrderDesc);

        /// <summary>
        /// Every filter after the predicate, including the trailing IResult, is optional and
        /// defaults to null, so callers usually name only the ones they set, as in Count(identity,
        /// predicate, orderStatus: 2). Adding or reordering parameters here breaks positional
        /// callers, and the defaults are fixed into callers at build time.
        /// </summary>
        int Count(IWSIdentity identity, IITCCritere predicate, DateTime? orderDateStart = null, DateTime? orderDateEnd = null, DateTime? paymentStatusDateStart = null, DateTime? paymentStatusDateEnd = null, DateTime? logisticDateStart = null, DateTime? logisticDateEnd = null, int? paymentStatusCode = null, DateTime? invoiceDateStart = null, DateTime? invoiceDateEnd = null, bool? ordersInvoiced = null, bool? ordersProcessed = null, int? orderStatus = null, int? shippingProcessorCode = null, bool? ordersShipped = null, IResult result = null);

        DataTable SelectValidateOrders(IWSIdentity identity, DateTime startDate, DateTime EndDate);
    }
}
