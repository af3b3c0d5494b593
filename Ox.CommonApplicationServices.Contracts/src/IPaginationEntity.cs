/*
 * Paging data: page number and size are non-nullable, while the totals are nullable and may stay
 * unset.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IPaginationEntity : Ox.Sys.OxServices.Entity.IEntity, System.IDisposable
    {
        int PageNumber { get; set; }

        int PageSize { get; set; }

        int? TotalItems { get; set; }

        int? TotalPages { get; set; }
    }
}
