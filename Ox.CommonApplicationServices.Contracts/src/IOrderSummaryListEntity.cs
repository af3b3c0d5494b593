/*
 * Order summary list result: inherited header fields plus read-only summaries and paging data.
 */
using Ox.Sys.OxServices.Entity;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderSummaryListEntity : IOrderListHeaderEntity, IEntity, System.IDisposable
    {
        IOrderSummaryEntity[] OrderSummaryList { get; }

        IPaginationEntity Pagination { get; }
    }
}
