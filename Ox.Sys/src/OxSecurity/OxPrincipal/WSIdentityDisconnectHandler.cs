/*
 * Disconnects the shared principal through OxSecurityPrincipal.Disconnect when the app-domain
 * handler is finalized; initialization does nothing.
 */
using System.Security.Permissions;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxSecurity.OxPrincipal
{
    sealed class WSIdentityDisconnectHandler : AbstractAppDomainHandler
    {
        protected override void DoInitialize(object sender)
        {
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
        protected override void DoFinalize(object sender)
        {
            OxSecurityPrincipal.Disconnect();
        }
    }
}
