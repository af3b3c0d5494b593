/*
 * Category reads for an identity: a list of matches for a predicate, and Count for the same kind
 * of predicate.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;


namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListCategoryCRUDService
    {
        IList<IDataCategory> Select(IWSIdentity identity, IITCCritere predicate);

        int Count(IWSIdentity identity, IITCCritere predicate);
    }
}
