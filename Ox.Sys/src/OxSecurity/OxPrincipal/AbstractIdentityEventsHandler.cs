/*
 * Base class for app-domain handlers that react to identity changes raised through
 * OxSecurityPrincipal. On creation it subscribes to BeforeIdentityChanged, and to either the async
 * or the sync change event depending on AsyncMode. Finalization unsubscribes that change event
 * before running OnFinalize. Derived classes fill in the abstract hooks. Exceptions from the
 * before, async, initialize and finalize hooks are rethrown as OxOverrideTypeException carrying
 * the concrete type's full name, while exceptions from the synchronous hook are discarded.
 */
using System;
using System.Security.Permissions;

using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxSecurity.OxPrincipal
{
    /// <summary>
    /// Give an abstract class for handling identityChanged event.
    /// </summary>
    public abstract class AbstractIdentityEventsHandler : AbstractAppDomainHandler
    {
        [ReflectionPermission(SecurityAction.Assert, MemberAccess=true)]
        protected abstract void BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args);

        /// <summary>
        /// Read at creation, at finalization and in DisabledIdentity to choose an event, so it must
        /// return the same value throughout. Otherwise the handler leaves a different event from
        /// the one it joined.
        /// </summary>
        protected abstract bool AsyncMode { [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] get; }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected abstract void DoAsyncIdentityChanged(object sender, IOxIdentityChangedArgs args);

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected abstract void DoIdentityChanged(object sender, IOxIdentityChangedArgs args);

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected override void OnCreateHandler()
        {
            // The before-change handler is attached whatever AsyncMode returns.
            OxSecurityPrincipal.BeforeIdentityChanged += new OxIdentityChangedHandler(OxSecurityPrincipal_BeforeIdentityChanged);
            if (AsyncMode)
                OxSecurityPrincipal.AIdentityChanged += new OxIdentityChangedHandler(OxSecurityPrincipal_AIdentityChanged);
            else
                OxSecurityPrincipal.IdentityChanged += new OxIdentityChangedHandler(OxSecurityPrincipal_IdentityChanged);
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void OxSecurityPrincipal_BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            try
            {
                BeforeIdentityChanged(sender, args);
            }
            catch (Exception error)
            {
                // Wraps the exception returned by OxErrorHelper.FindInnerException, together with
                // the derived type's full name.
                throw new OxOverrideTypeException(this.GetType().FullName, OxErrorHelper.FindInnerException(error));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected virtual void OnInitialize(object sender) { }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected virtual void OnFinalize(object sender) { }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected sealed override void DoInitialize(object sender)
        {
            try
            {
                OnInitialize(sender);
            }
            catch (Exception error)
            {
                throw new OxOverrideTypeException(this.GetType().FullName, OxErrorHelper.FindInnerException(error));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void OxSecurityPrincipal_IdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            try
            {
                DoIdentityChanged(sender, args);
            }
            catch 
            {               
            }
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void OxSecurityPrincipal_AIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            try
            {
                DoAsyncIdentityChanged(sender, args);
            }
            catch (Exception error)
            {
                throw new OxOverrideTypeException(this.GetType().FullName, OxErrorHelper.FindInnerException(error));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected sealed override void DoFinalize(object sender)
        {
            // Removing a freshly built delegate works because delegates compare equal when their
            // target and method match.
            if (AsyncMode)
                OxSecurityPrincipal.AIdentityChanged -= new OxIdentityChangedHandler(OxSecurityPrincipal_AIdentityChanged);
            else
                OxSecurityPrincipal.IdentityChanged -= new OxIdentityChangedHandler(OxSecurityPrincipal_IdentityChanged);
            try
            {
                OnFinalize(sender);
            }
            catch (Exception error)
            {
                throw new OxOverrideTypeException(this.GetType().FullName, OxErrorHelper.FindInnerException(error));
            }
        }

        /// <summary>
        /// Only acts in async mode: true adds the async handler again and false removes it, while
        /// sync mode is left untouched. Calling it with true twice subscribes twice, and the hook
        /// then runs twice per event.
        /// </summary>
        protected virtual void DisabledIdentity(bool enabledIdentityChanged)
        {
            if (AsyncMode && enabledIdentityChanged)
                OxSecurityPrincipal.AIdentityChanged += new OxIdentityChangedHandler(OxSecurityPrincipal_AIdentityChanged);
            else if (AsyncMode && !enabledIdentityChanged)
                OxSecurityPrincipal.AIdentityChanged -= new OxIdentityChangedHandler(OxSecurityPrincipal_AIdentityChanged);
        }
    }
}
