/*
 * Contract for fetching order change logs that match a criterion for a given caller identity,
 * returned as a list.
 */
using System.Collections.Generic;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxSecurity;

namespace Ox.WebCRUDServices.Services
{
    public interface IListOrderChangeLogCRUDService
    {
        IList<IDataOrderChangeLog> Select(IWSIdentity identity, IITCCritere predicate);
    }
}
