/*
 * Records, reads, removes and tests a boolean authorization for a pair of web method and identity,
 * and clears every entry of one identity at once.
 */
using Ox.Sys.OxSecurity;

namespace Ox.Sys.OxServices.Contracts
{
    public interface IOxCachedAuthorization
    {
        void AddAccess(IOxWSMethodInfos wsMethod, IWSIdentity identity, bool authorized);
        bool GetAccess(IOxWSMethodInfos wsMethod, IWSIdentity identity);
        void RemoveAccess(IOxWSMethodInfos wsMethod, IWSIdentity identity);
        void ClearAccess(IWSIdentity identity);

        bool Contains(IOxWSMethodInfos wsMethod, IWSIdentity identity);
    }
}
