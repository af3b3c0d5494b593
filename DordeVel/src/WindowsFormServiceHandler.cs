/*
 * Registers a TorreVia._WindowsFormService with the current app domain's service provider, keyed
 * by the domain identity, when an IOxApplication initializes the handler; other senders and
 * finalization do nothing.
 */
using System;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices;
using System.Windows.Forms;
using System.Security.Permissions;

namespace DordeVel
{
    /// <summary>
    /// Description résumée de WindowsFormServiceHandler.
    /// </summary>
    internal sealed class WindowsFormServiceHandler : AbstractAppDomainHandler
    {
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected override void DoInitialize(object sender)
        {
            // hook on application creation ..
            if (sender is IOxApplication)
            {
                // set services
                IOxServiceProvider services = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
                if (services != null)
                {
                    // The service can only be set through IOxSetServiceProvider; a provider
                    // without it is skipped without error.
                    IOxSetServiceProvider SetService = services as IOxSetServiceProvider;
                    if (SetService != null)
                    {
                        // The app domain's IdentityAppDomain is passed with the service, tying the
                        // registration to this domain.
                        SetService.SetService(new TorreVia._WindowsFormService(), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain);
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
