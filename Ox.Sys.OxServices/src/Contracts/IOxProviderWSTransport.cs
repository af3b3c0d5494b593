/*
 * Hands out the URL builder for the services of one contract assembly.
 */
namespace Ox.Sys.OxServices.Contracts
{
    public interface IOxProviderWSTransport
    {
        IOxProxyWSUrl GetProxyWSURL(IOxWSAssemblyInfo wsAssemblyInfo);
    }
}
