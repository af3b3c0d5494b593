/*
 * Exposes an accounts identifier and a service code, both integers.
 */
namespace Ox.Sys.OxSecurity.OxServices
{
    public interface IOxAvailableServices
    {
        int AccountsId { get; }

        int EbzServiceCode { get; }
       
    }
}
