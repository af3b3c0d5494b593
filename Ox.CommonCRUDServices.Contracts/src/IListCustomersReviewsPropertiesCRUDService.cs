/*
 * Contract for fetching customer review property records as an array for a given caller identity.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts
{
	public interface IListCustomersReviewsPropertiesCRUDService
    {
		IDataCustomersReviewsProperties[] Select(IWSIdentity identity);		
    }
}
