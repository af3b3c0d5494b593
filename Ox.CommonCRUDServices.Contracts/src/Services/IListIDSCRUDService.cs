/*
 * Returns IDataIDS records that match a predicate for an identity, as a list.
 */
using Ox.Sys.OxSecurity;
using System.Collections.Generic;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListIDSCRUDService
    {
        IList<IDataIDS> Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
