/*
 * Read contract returning brands that match a predicate for an identity, as a list.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListBrandCRUDService
    {
        IList<IDataBrand> Select(IWSIdentity identity, IITCCritere predicate);
    }
}
