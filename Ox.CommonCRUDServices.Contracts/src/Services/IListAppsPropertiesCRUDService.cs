/*
 * Apps properties reads: a predicate-only array select, and a DataTable select keyed by identity,
 * app root tag and language ID.
 */
using Ox.Sys.OxSecurity;
using System.Data;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListAppsPropertiesCRUDService
    {
        IDataAppsProperties[] Select(IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);

        DataTable  SelectAppsProperties(IWSIdentity identity, string appRootTag, int langID);
    }
}
