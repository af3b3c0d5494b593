/*
 * Country reads as typed lists, filtered or unfiltered, plus a country ID lookup by ISO code; none
 * of them takes an identity.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListCountryCRUDService
    {
        IList<IDataCountry> Select(IITCCritere predicate);

        IList<IDataCountry> Select();

        int GetBillingCountryID(string countryISOCode);
    }
}
