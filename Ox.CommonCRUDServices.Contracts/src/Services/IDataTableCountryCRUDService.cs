/*
 * Country lookups returned as a DataTable, with or without a predicate, plus a country ID lookup
 * by ISO code. IListCountryCRUDService has the same shape with typed lists.
 */
using Ox.Sys.OxSecurity;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IDataTableCountryCRUDService
    {
        DataTable Select(IITCCritere predicate);

        DataTable Select();

        int GetBillingCountryID(string countryISOCode);
    }
}
