/*
 * Same Read and Update string contract as IDataPlugInfosCRUDService, without the copy method.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IDataPlugOnlineInfosCRUDService
    {
        bool Update(IWSIdentity identity, string dataPlugInfos);

        string Read(IWSIdentity identity);
    }
}
