/*
 * Returns order detail lines that match a predicate for an identity, as a list.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListOrderDetailCRUDService
    {
        IList<IDataOrderDetail> Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
