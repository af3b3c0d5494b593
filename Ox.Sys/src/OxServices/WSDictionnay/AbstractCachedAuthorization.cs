/*
 * Abstract serializable base for caching per-identity access entries on web-service methods.
 * Derived classes provide the storage for adding, reading, removing and testing a single
 * method–identity entry, and for clearing every entry of one identity.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.WSDictionnay
{
    /// <summary>
    /// Fournit un cache d'authorisations sur les appels de WebServices.
    /// </summary>
    [Serializable]
    public abstract class AbstractCachedAuthorization: OxObject , IOxCachedAuthorization
    {
        public abstract void AddAccess(IOxWSMethodInfos wsMethod, Ox.Sys.OxSecurity.IWSIdentity identity, bool authorized);
        
        public abstract bool GetAccess(IOxWSMethodInfos wsMethod, Ox.Sys.OxSecurity.IWSIdentity identity);
        
        public abstract void RemoveAccess(IOxWSMethodInfos wsMethod, Ox.Sys.OxSecurity.IWSIdentity identity);
        
        public abstract void ClearAccess(Ox.Sys.OxSecurity.IWSIdentity identity);
        
        public abstract bool Contains(IOxWSMethodInfos wsMethod, Ox.Sys.OxSecurity.IWSIdentity identity);
    }
}
