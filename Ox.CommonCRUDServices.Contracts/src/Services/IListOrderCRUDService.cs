/*
 * Returns orders that match a predicate for an identity as a list, with an OrderDesc flag passed
 * alongside.
 */
#region using

using System.Collections.Generic;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;


#endregion

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListOrderCRUDService
    {
        IList<IDataOrder> Select(IWSIdentity identity, IITCCritere predicate, bool OrderDesc);
    } 
}
