/*
 * Single-method contract returning a customer email string for an identity.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListCustomerCRUDService
    {
        string GetEmail(IWSIdentity identity);
    }
}
