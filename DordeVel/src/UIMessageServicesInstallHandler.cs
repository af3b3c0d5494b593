/*
 * Registers an ApplicationMessageServices instance with the current app domain's service provider
 * when initialized by an IOxApplication; finalization does nothing.
 */
using System;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel;

namespace DordeVel
{
    internal sealed class UIMessageServicesInstallHandler : AbstractAppDomainHandler
    {
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoInitialize(object sender)
        {
            // Other senders are ignored, so the service is registered only on application
            // initialization.
            if (sender is IOxApplication)
            {
                // set services
                IOxServiceProvider services = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
                if (services != null)
                {
                    // Registration needs the settable provider interface; if the provider is
                    // missing or does not implement it, nothing is registered and no error is
                    // raised.
                    IOxSetServiceProvider SetService = services as IOxSetServiceProvider;
                    if (SetService != null)
                    {
                        // register ApplicationMessageServices !
                        SetService.SetService(new DordeVel.WFServices.ApplicationMessageServices(),
                            OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain);
                    }
                }
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoFinalize(object sender)
        {
        }
    }
}
