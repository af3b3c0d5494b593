/*
 * Domain name reads: a filtered list for an identity, and GetDomainName returning one domain
 * string for a language ID.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListDomainNameCRUDService
    {
        IList<IDataDomainName> Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);

        string GetDomainName(IWSIdentity identity, int LangID);
    } 
}
