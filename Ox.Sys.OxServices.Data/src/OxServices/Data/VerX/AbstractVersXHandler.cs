/*
 * Keeps a subclass attached to ten VersX service events for the whole time the handler is
 * initialized. DoInitialize looks up the service, attaches a private wrapper for each event, sets
 * Enabled and then calls OnInitialize. DoFinalize looks the service up again, detaches the
 * wrappers, clears Enabled and then calls OnFinalize. Each wrapper forwards to an abstract Do*
 * method that every subclass must implement, and rethrows failures wrapped with the concrete
 * type's full name. DoInitialize must succeed before DoFinalize can detach anything, because
 * DoFinalize acts only when Enabled is true.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.ModelException;
using System.Security.Permissions;

namespace Ox.Sys.OxServices.Data.VerX
{
    [Serializable]
    public abstract class AbstractVersXHandler : Ox.Sys.OxComponentModel.AbstractAppDomainHandler
    {
        protected AbstractVersXHandler() : base() { }

        /// <summary>
        /// Becomes true only after all ten handlers are attached. It turns false again once
        /// DoFinalize detaches them, and stays false when no service is found.
        /// </summary>
        public Boolean Enabled { get; private set; }

        /// <summary>
        /// Optional hook run at the end of DoInitialize, whether or not the service was found.
        /// Check Enabled to tell which case applies.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void OnInitialize(Object sender) { }

        /// <summary>
        /// Optional hook run at the end of DoFinalize, after any detaching has been attempted.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void OnFinalize(Object sender) { }
        /// <summary>
        /// Ten abstract hooks, one per attached event. Each is reached only through its private
        /// wrapper below.
        /// </summary>
        protected abstract void DoOnRollBackVersXService(Object sender, IOxDbVersXCallBackArgs args);
        protected abstract void DoOnFinishVersXService(Object sender, IOxDbVersXCallBackArgs args);
        protected abstract void DoOnExecuteVersXService(Object sender, IOxDbVersXCallBackArgs args);
        protected abstract void DoOnInitVersXService(Object sender, IOxDbVersXCallBackArgs args);
        protected abstract void DoOnEndRestoreDBVersXService(Object sender, IOxDbVersXCallBackArgs args);
        protected abstract void DoOnBeginRestoreDBVersXService(Object sender, IOxDbVersXCallBackArgs args);
        protected abstract void DoEndExecuteVersXService(Object sender, IOxDbVersXCallBackArgs args);
        protected abstract void DoBeginExecuteVersXService(Object sender, IOxDbVersXCallBackArgs args);
        /// <summary>
        /// The two lock hooks receive plain EventArgs, matching the OnDBLock and OnDBUnLock events,
        /// while the other eight receive IOxDbVersXCallBackArgs.
        /// </summary>
        protected abstract void DoOnDBUnLock(Object sender, EventArgs args);
        protected abstract void DoOnDBLock(Object sender, EventArgs args);


        /// <summary>
        /// Same wrapping as the other handlers: the new message is the type's full name, a colon
        /// and the original message. For example, a hook throwing "locked" yields "My.Handler:
        /// locked".
        /// </summary>
        private void VersXService_OnDBUnLock(Object sender, EventArgs e)
        {
            try
            {
                DoOnDBUnLock(sender, e);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        private void VersXService_OnDBLock(Object sender, EventArgs e)
        {
            try
            {
                DoOnDBLock(sender, e);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }


        /// <summary>
        /// A throwing hook propagates, wrapped, to the code that raised the service event.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnRollBack(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnRollBackVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnFinish(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnFinishVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }



        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnExecute(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnExecuteVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnInit(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnInitVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnEndRestoreDB(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnEndRestoreDBVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnBeginRestoreDB(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnBeginRestoreDBVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_EndExecuteVersX(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoEndExecuteVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_BeginExecuteVersX(Object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoBeginExecuteVersXService(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        /// <summary>
        /// Looks the service up again on every call. DoFinalize calls DataServiceHelper.GetService
        /// directly, which performs the same lookup.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected IOxVersXService GetService() { return DataServiceHelper.GetService(); }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected sealed override void DoInitialize(Object sender)
        {
            IOxVersXService item = GetService();
            // Without the service, nothing is attached and Enabled keeps its value, but
            // OnInitialize below still runs.
            if (item != null)
            {
                item.OnBeginRestoreDB += VersXService_OnBeginRestoreDB;
                item.OnEndRestoreDB += VersXService_OnEndRestoreDB;
                item.OnInit += VersXService_OnInit;
                item.OnExecute += VersXService_OnExecute;
                item.OnFinish += VersXService_OnFinish;
                item.OnRollBack += VersXService_OnRollBack;
                item.OnDBLock += VersXService_OnDBLock;
                item.OnDBUnLock += VersXService_OnDBUnLock;
                item.BeginExecuteVersX += VersXService_BeginExecuteVersX;
                item.EndExecuteVersX += VersXService_EndExecuteVersX;

                // Set only after every attach has succeeded. If one throws, Enabled stays false
                // and DoFinalize will skip detaching.
                Enabled = true;
            }
            try
            {
                OnInitialize(sender);
            }
            catch (Exception ex)
            {
                // This wrapping uses only the type's full name as the message. The event wrappers
                // also append the original message.
                throw new OxOverrideTypeException(GetType().FullName, OxErrorHelper.FindInnerException(ex));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected sealed override void DoFinalize(Object sender)
        {
            // A fresh lookup: handlers are removed from the instance found here. If no service is
            // found now, nothing is detached and Enabled keeps its value.
            IOxVersXService item = DataServiceHelper.GetService();
            if ((item != null) && (Enabled))
            {
                // Any exception while detaching is discarded, so Enabled is still cleared and
                // OnFinalize still runs.
                try
                {
                    item.OnBeginRestoreDB -= VersXService_OnBeginRestoreDB;
                    item.OnEndRestoreDB -= VersXService_OnEndRestoreDB;
                    item.OnInit -= VersXService_OnInit;
                    item.OnExecute -= VersXService_OnExecute;
                    item.OnFinish -= VersXService_OnFinish;
                    item.OnRollBack -= VersXService_OnRollBack;
                    item.BeginExecuteVersX -= VersXService_BeginExecuteVersX;
                    item.EndExecuteVersX -= VersXService_EndExecuteVersX;
                    item.OnDBLock -= VersXService_OnDBLock;
                    item.OnDBUnLock -= VersXService_OnDBUnLock;
                }
                catch
                {
                }

                Enabled = false;
            }
            try
            {
                OnFinalize(sender);
            }
            catch (Exception ex)
            {
                // OnFinalize failures are wrapped the same way as OnInitialize failures.
                throw new OxOverrideTypeException(GetType().FullName, OxErrorHelper.FindInnerException(ex));
            }
        }
    }
}
