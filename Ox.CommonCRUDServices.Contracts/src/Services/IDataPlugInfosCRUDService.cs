/*
 * Contract to read and update info passed as one string for an identity; Update reports a bool and
 * CopyCurrentInfosToOld takes only the identity.
 */
using Ox.Sys.OxSecurity;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IDataPlugInfosCRUDService
    {
        bool Update(IWSIdentity identity, string dataPlugInfos);

        string Read(IWSIdentity identity);

        void CopyCurrentInfosToOld(IWSIdentity identity);
    }
}
