/*
 * Base for handlers driven through IOxAppDomainHandler: the public Initialize and Finalize each
 * call the derived DoInitialize or DoFinalize, and any exception escaping them is rethrown as
 * OxOverrideMethodAppDomainHandlerException whose message begins with the concrete type's full
 * name. OnCreateHandler is a hook run from the constructor.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    public abstract class AbstractAppDomainHandler : OxObject, IOxAppDomainHandler
    {
        #region .ctor

        /// <summary>
        /// OnCreateHandler runs here, before any derived constructor body, so an override cannot
        /// rely on fields that body assigns.
        /// </summary>
        protected AbstractAppDomainHandler()
        {
            OnCreateHandler();
        }

        #endregion

        #region Interface : IOxAppDomainHandler

        public void Initialize(object sender)
        {
            try
            {
                DoInitialize(sender);
            }
            catch (Exception ex)
            {
                // Example: a handler of type A.B whose DoInitialize throws with message "x"
                // surfaces as "A.B: x", with the inner exception chosen from ex by
                // OxErrorHelper.FindInnerException.
                throw new OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        public void Finalize(object sender)
        {
            try
            {
                DoFinalize(sender);
            }
            catch (Exception ex)
            {
                throw new OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        #endregion

        #region Methods Abstract

        protected abstract void DoInitialize(object sender);

        protected abstract void DoFinalize(object sender);

        #endregion

        #region Methods Virtual

        [System.Security.Permissions.ReflectionPermissionAttribute(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected virtual void OnCreateHandler()
        {
        }

        #endregion
    }
}
