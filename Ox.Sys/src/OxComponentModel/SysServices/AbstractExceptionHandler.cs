/*
 * Base exception handler that, once initialized with an IOxAppDomainContext, listens to its
 * OnError event and saves each reported error to the ILogErrorAppDomainService it finds.
 * Initialization and finalization are sealed, so subclasses shape behavior only through
 * WrapException, FindServiceMode and DoAfterSaveError. The service is looked up again on every
 * event rather than cached, using the current domain context and the chosen search mode.
 */
using System;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    public abstract class AbstractExceptionHandler : AbstractAppDomainHandler
    {
        #region Methods Abstract

        /// <summary>
        /// Return true to pass the error through OxErrorHelper.WrapExceptionToSerialize before it
        /// is saved, false to save the original exception object.
        /// </summary>
        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected abstract bool WrapException(Exception error);

        #endregion

        #region Methods Virtual

        /// <summary>
        /// Search mode passed to OxAppDomainHelper; defaults to Root, though an entry domain always
        /// searches its own provider whatever this returns.
        /// </summary>
        protected virtual OxFindService FindServiceMode
        {
            [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
            get { return OxFindService.Root; }
        }

        #endregion

        #region Method DoInitialize

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected sealed override void DoInitialize(object sender)
        {
            // Senders that are not an IOxAppDomainContext are ignored, so nothing is subscribed
            // and no errors are logged for them.
            if (sender is IOxAppDomainContext)
            {
                ((IOxAppDomainContext)sender).OnError += ExceptionHandler_OnError;
            }
        }

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected ILogErrorAppDomainService GetService()
        {
            return OxAppDomainHelper.FindService<ILogErrorAppDomainService>(
                OxAppDomainManager.CurrentAppDomainContext,
                FindServiceMode);
        }

        /// <summary>
        /// Hook run after every OnError event, whether or not anything was saved.
        /// </summary>
        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoAfterSaveError(object sender, IOxAppDomainErrorArgs args)
        {
        }

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private void ExceptionHandler_OnError(object sender, IOxAppDomainErrorArgs args)
        {
            // Events with IsError false, and lookups that return no service, skip saving; such
            // events reach only DoAfterSaveError.
            if (args.IsError)
            {
                ILogErrorAppDomainService service = GetService();
                if (service != null)
                {
                    Exception ex = WrapException(args.Result.Error) ? OxErrorHelper.WrapExceptionToSerialize(args.Result.Error, true) : args.Result.Error;
                    // Saves under the current domain's identity, carrying the terminating flag
                    // from the event args.
                    service.Save(
                        OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain,
                        new UnhandledExceptionEventArgs(ex, args.IsTerminating));
                }
            }

            DoAfterSaveError(sender, args);
        }

        #endregion

        #region Methods Overrides

        #region DoFinalize

        /// <summary>
        /// Does nothing; the OnError subscription made in DoInitialize is not removed here.
        /// </summary>
        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected sealed override void DoFinalize(object sender)
        {
        }

        #endregion

        #endregion
    }
}
