/*
 * Hooks the application domain's error event at init and saves each flagged error through a log
 * service found in the current domain context, keyed by the domain's identity.
 */
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using DordeVel;

namespace Ox.DataPlug.Application._OxAppModule
{
    internal sealed class OxLogErrorAppModule : OxAbstractAppModule
    {
        internal static ILogErrorAppDomainService GetServiceLog()
        {
            return OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Context);
        }

        protected override void DoInit(DordeVel.IOxApplication context)
        {
            ((IOxAppDomainContextEvents)(IOxAppDomainContext)context).OnError += OxLogErrorAppModule_OnError;
        }

        void OxLogErrorAppModule_OnError(object sender, Sys.OxComponentModel.IOxAppDomainErrorArgs args)
        {
            // Events not flagged as errors are ignored.
            if(args.IsError)
            {
                // Sauvegarde l'erreur
                ILogErrorAppDomainService service = GetServiceLog();
                // Without a registered service, the error is dropped.
                if (service != null)
                {
                    service.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, args);
                }
            }
        }
    }
}
