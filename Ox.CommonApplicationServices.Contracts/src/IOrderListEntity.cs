/*
 * Order list result: inherited header fields plus read-only order identifiers and paging data.
 */
using Ox.Sys.OxServices.Entity;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderListEntity : IOrderListHeaderEntity, IEntity, System.IDisposable
    {
        IOrderIdEntity[] OrderList { get; }

        IPaginationEntity Pagination { get; }
    }
}
