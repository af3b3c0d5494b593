/*
 * Returns mobile properties for an identity as an array, taking no predicate.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListMobilePropertiesCRUDService
    {
        IDataMobileProperties[] Select(IWSIdentity identity);
    }
}
