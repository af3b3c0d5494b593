/*
 * Defines three handlers derived from AbstractAppDomainHandler that act in its DoInitialize and
 * DoFinalize hooks, receiving the domain context as sender. The first sets the AppDomain's default
 * remoting lease times when it is constructed. The second validates the dependent assemblies of
 * each plug-in loaded after the domain starts and rejects every plug-in load once it is finalized.
 * The third unloads the Ox domain when it is finalized.
 */
using IxdeNia.Sys.RegisterClasse;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxSecurity;
using System;
using System.Runtime;
using System.Runtime.Remoting.Lifetime;

namespace Ox.Sys.ApplicationDomain
{
    internal sealed class LifetimeServicesHandler : AbstractAppDomainHandler
    {
        public LifetimeServicesHandler()
            : base()
        {
            // The lease values are set in the constructor rather than in DoInitialize; they apply
            // to remoted objects in this AppDomain that take the default lease.
            LifetimeServices.LeaseTime = TimeSpan.FromMinutes(999999999);
            LifetimeServices.RenewOnCallTime = TimeSpan.FromMinutes(999999999);
        }


        protected override void DoInitialize(object sender)
        {
        }

        protected override void DoFinalize(object sender)
        {
        }
    }

    internal sealed class PlugInCheckDependentDllHandler : AbstractAppDomainHandler
    {
        private const string UnautorizedLoadPluginFinalize = "Unautorized load plugin (AppDomain Finalize)";

        /// <summary>
        /// The sender is cast to IOxAppDomainContextEvents, so it must be the domain context.
        /// Hooking plug-in loads waits for OnStarted because only then is the context's domain
        /// published as OxRuntimeAppDomain.CurrentDomain.
        /// </summary>
        protected override void DoInitialize(object sender)
        {
            ((IOxAppDomainContextEvents) sender).OnStarted += PlugInCheckDependentDllHandler_OnStarted;
        }

        private void PlugInCheckDependentDllHandler_OnStarted(object sender, EventArgs e)
        {
            OxRuntimeAppDomain.CurrentDomain.Events.OnLoadPlugIn += Events_OnLoadPlugIn;
        }

        private void Events_OnLoadPlugIn(object sender, IOxLoadPlugInArgs args)
        {
            // An error result from dependency validation is copied onto the load arguments; a
            // success leaves them untouched.
            var res = OxAppDomainManager.ControlerAssembliesDependent.ValidateDependencyAssemblies(args.Identity, args.FilePlugIn, args.Setup);
            if (ResultServiceHelper.IsError(res))
            {
                args.SetError(res);
            }
        }

        private void Events_UnAuthorized(object sender, IOxLoadPlugInArgs args)
        {
            args.SetError(UnautorizedLoadPluginFinalize, new OxPlugInLoaderNotLoadedException(UnautorizedLoadPluginFinalize));
        }

        /// <summary>
        /// Swaps the validation handler for one that fails every later plug-in load with
        /// OxPlugInLoaderNotLoadedException, so no plug-in loads once finalization has run.
        /// </summary>
        protected override void DoFinalize(object sender)
        {
            OxRuntimeAppDomain.CurrentDomain.Events.OnLoadPlugIn -= Events_OnLoadPlugIn;
            OxRuntimeAppDomain.CurrentDomain.Events.OnLoadPlugIn += Events_UnAuthorized;
        }
    }

    internal sealed class UnloadAppDomainHandler : AbstractAppDomainHandler
    {
        public UnloadAppDomainHandler()
            : base()
        {
        }

        protected override void DoInitialize(object sender)
        {
            
        }

        /// <summary>
        /// The manager context removes this handler right after initializing its handler list and
        /// unloads the domain itself in its own finalization.
        /// </summary>
        protected override void DoFinalize(object sender)
        {
            OxRuntimeAppDomain.UnLoadOxDomain();
        }
    }
}
