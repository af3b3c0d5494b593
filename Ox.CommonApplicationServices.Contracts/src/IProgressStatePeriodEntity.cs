/*
 * StartDate and EndDate are non-nullable DateTime values. Pagination and OrderList have getters
 * only, so callers can read them but not replace them.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IProgressStatePeriodEntity : IEntity
    {
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        IPaginationEntity Pagination { get; }
        IOrderIdEntity[] OrderList { get; }
    }
}
