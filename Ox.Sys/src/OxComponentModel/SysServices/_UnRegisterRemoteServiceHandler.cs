/*
 * Acts as an app-domain handler whose only work happens at finalization. It takes the current
 * domain's service provider and checks that a remote-registration service is listed. If the
 * provider also accepts changes, it removes the _IOxRemoteRegistrationService entry keyed by this
 * domain's identity. Initialization does nothing.
 */
using System;
using System.Linq;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
    internal sealed class _UnRegisterRemoteServiceHandler : AbstractAppDomainHandler
    {
        #region .ctor

        public _UnRegisterRemoteServiceHandler()
        {
        }

        #endregion

        /// <summary>
        /// Left empty, so attaching the handler sets nothing up in advance.
        /// </summary>
        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected override void DoInitialize(object sender)
        {
        }

        /// <summary>
        /// On finalization, removes this domain's remote-registration entry. The service provider
        /// must support setting, otherwise nothing is removed.
        /// </summary>
        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected override void DoFinalize(object sender)
        {
            // The cast throws if the current context is not an IOxProxyServiceProvider.
            IOxServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
            // A null provider, or one that lacks the remote-register type, makes finalization
            // return without touching the provider. A domain that never registered remotely is
            // left as it is.
            if ((serviceProvider != null) && serviceProvider.Contains(_OxProxyRemoteRegistrationService.TypeOfRemoteRegisterService))
            {
                IOxSetServiceProvider setServiceProvider = serviceProvider as IOxSetServiceProvider;
                if (setServiceProvider != null)
                {
                    // Passing the current domain's IdentityAppDomain ties the removal to this
                    // domain's registration.
                    setServiceProvider.RemoveService(typeof(_IOxRemoteRegistrationService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain);
                }
            }
        }
    }
}
