/*
 * Principal with identity events, an identity and application identity, a defined-identity flag
 * and a cross-domain flag.
 */
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxSecurity.OxPrincipal
{
    public interface IOxPrincipal : IOxWSIdentityEvents
    {
        bool IdentityDefined { get; }

        IWSIdentity Identity { get; }

        IWSIdentityApp IdentityApp { get; }

        bool IsCrossDomain { get; }

    }
}
