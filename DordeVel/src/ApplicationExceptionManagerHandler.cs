/*
 * Hooks Windows Forms unhandled UI-thread exceptions into the app domain's thread exception proxy
 * slot. When initialized by any sender other than an IOxApplication, it installs a nested proxy
 * that subscribes to Application.ThreadException. The proxy relays each event, wrapped in
 * OxThreadExceptionEventArgs, to two handler lists keyed by private objects. The isInstalled flag
 * links initialization and disposal: explicit dispose uninstalls the proxy only if this instance
 * installed it.
 */
using System.Threading;
using System.Windows.Forms;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;

namespace DordeVel
{
    /// <summary>
    /// Instanciate the thread exception proxy layer in order to have an IxdeNia behaviour
    /// (OxThreadExceptionEventArgs ..)
    /// </summary>
    internal sealed class ApplicationExceptionManagerHandler : AbstractAppDomainHandler
    {
        /// <summary>
        /// Set only after a successful install, so dispose does not uninstall a proxy this handler
        /// never placed.
        /// </summary>
        private bool isInstalled;

        protected override void ExpliciteDispose()
        {
            try
            {
                // uninstall proxy : be aware that if handler peformer is disposed before exception's thrown ... 
                if (isInstalled)
                    OxAppDomainManager.CurrentAppDomainContext.UninstallThreadExceptionProxy();
            }
            finally
            {
                // Kept in finally so base disposal still runs if uninstalling throws.
                base.ExpliciteDispose();
            }
        }
        protected override void DoInitialize(object sender)
        {
            if (!(sender is IOxApplication))
            {
                // install thread proxy exception : client can replace it ...
                OxAppDomainManager.CurrentAppDomainContext.InstallThreadExceptionProxy(new ApplicatioThreadExceptionProxy());
                isInstalled = true;
            }
        }

        protected override void DoFinalize(object sender)
        {
           
        }

        /// <summary>
        /// Implementation of a IOxThreadExceptionProxy dedicated to System.Windows.Forms.Application thread($s)
        /// </summary>
        private sealed class ApplicatioThreadExceptionProxy : _AsyncEvent, IOxThreadExceptionProxy
        {
            /// <summary>
            /// Used as keys for AddEvent, RemoveEvent and DoEvent, so the two events keep separate
            /// handler lists.
            /// </summary>
            private object _ThreadException = new object();
            private object _AsyncThreadException = new object();

            internal ApplicatioThreadExceptionProxy()
            {
                Application.ThreadException += Application_ThreadException;
            }
            private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
            {
                // convert eargs
                OxThreadExceptionEventArgs ea = new OxThreadExceptionEventArgs(e);
                DoEvent(sender, _ThreadException, ref ea, false);
                // A fresh args object is built because ea goes by ref to the first dispatch; the
                // second dispatch then starts from the original event data, not from whatever the
                // first call left in ea.
                ea = new OxThreadExceptionEventArgs(e);
                DoEvent(sender, _AsyncThreadException, ref ea, false);
            }
            
            public event OxThreadExceptionEventHandler ThreadException
            {
                add
                {
                    AddEvent(_ThreadException, value);
                }
                remove
                {
                    RemoveEvent(_ThreadException, value);
                }
            }

            public event OxThreadExceptionEventHandler AsyncThreadException
            {
                add
                {
                    AddEvent(_AsyncThreadException, value);
                }
                remove
                {
                    RemoveEvent(_AsyncThreadException, value);
                }
            }


            public override bool IsAsyncOperation
            {
                get { 
                    // always synchrone
                    return false; 
                }
            }
        }
    }
}
