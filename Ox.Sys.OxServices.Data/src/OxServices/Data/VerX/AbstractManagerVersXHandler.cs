/*
 * Runs a database update through the VersX service when the handler initializes, and lets
 * subclasses react to each step. DoInitialize looks up the service, records in Enabled whether it
 * was found and calls the OnInitialize hook. When the service exists, it attaches six event
 * handlers, calls MajDataBaseWait with DoMAJWait as the wait callback and passes the result to
 * DoMajDataBaseEnd. A finally block detaches the handlers, so the Do* event hooks are wired only
 * for the span of that call. Failures from the initialization, result and event hooks are
 * rethrown, wrapped with the concrete type's full name.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys.ITCDiagnostics;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Data.VerX
{
    [Serializable]
    public abstract class AbstractManagerVersXHandler : Ox.Sys.OxComponentModel.AbstractAppDomainHandler
    {
       /// <summary>
       /// Timer whose Evaluation.Seconds DoMAJWait compares with MaxWait. ExpliciteDispose frees
       /// it.
       /// </summary>
       private ITCTimeTransaction _Timer = new ITCTimeTransaction(false);
       /// <summary>
       /// Default limit of 10 that DoMAJWait compares with the timer's Evaluation.Seconds.
       /// </summary>
       private int _MaxWait = 10;
       /// <summary>
       /// Pause passed to Thread.Sleep on each wait callback, so it is in milliseconds. The default
       /// is 100.
       /// </summary>
       private int _Step = 100;
        protected AbstractManagerVersXHandler() : base() { }
        /// <summary>
        /// Frees the timer first. The finally block makes sure base disposal still runs even if
        /// freeing the timer throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref _Timer);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// True only when the VersX service was found during DoInitialize. The private setter lets
        /// subclasses read it but not change it.
        /// </summary>
        public Boolean Enabled { get; private set; }

        /// <summary>
        /// Subclasses can change this in OnInitialize, which runs before MajDataBaseWait starts
        /// calling DoMAJWait.
        /// </summary>
        public Int32 MaxWait
        {
            get { return _MaxWait; }
            protected set { _MaxWait = value; }
        }

        public Int32 Step
        {
            get { return _Step; }
            protected set { _Step = value; }
        }

        /// <summary>
        /// Wait callback handed to MajDataBaseWait. It returns false as soon as the timer's
        /// Evaluation.Seconds is at least MaxWait. Otherwise it sleeps Step milliseconds and
        /// returns true. With the defaults, each true answer costs 100 ms on the calling thread
        /// until the seconds value reaches 10.
        /// </summary>
        protected virtual Boolean DoMAJWait(Object argument)
        {
            if (_Timer.Evaluation.Seconds >= MaxWait)
                return false;

            System.Threading.Thread.Sleep(Step);
            return true;
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void OnInitialize(Object sender) { }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoMajDataBaseEnd(IResult result) { }


        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected sealed override void DoInitialize(Object sender)
        {
            IOxVersXService item = DataServiceHelper.GetService();
            // Set before OnInitialize runs, so the hook can tell whether the update step will
            // follow.
            Enabled = item != null;
            try
            {
                OnInitialize(sender);
            }
            catch (Exception ex)
            {
                // A failing OnInitialize is rethrown with the type's full name, and the update is
                // not attempted.
                throw new OxOverrideTypeException(GetType().FullName, OxErrorHelper.FindInnerException(ex));
            }

            if (Enabled)
            {
                try
                {
                    item.OnInit += VersXService_OnInit;
                    item.OnExecute += VersXService_OnExecute;
                    item.OnFinish += VersXService_OnFinish;
                    item.OnRollBack += VersXService_OnRollBack;
                    item.BeginExecuteVersX += VersXService_BeginExecuteVersX;
                    item.EndExecuteVersX += VersXService_EndExecuteVersX;
                    // The handlers are attached just before this call. This handler instance is
                    // passed as the argument that goes with DoMAJWait.
                    IResult majResult = item.MajDataBaseWait(DoMAJWait, this);
                    try
                    {
                        // A throwing hook is wrapped the same way as OnInitialize. The finally
                        // block below still releases the result.
                        DoMajDataBaseEnd(majResult);
                    }
                    catch (Exception ex)
                    {
                        throw new OxOverrideTypeException(GetType().FullName, OxErrorHelper.FindInnerException(ex));
                    }
                    finally
                    {
                        // The result is released as soon as the hook returns, so DoMajDataBaseEnd
                        // must not keep a reference to it.
                        ClassUtils.FreeAndNull(ref majResult);
                    }
                }
                finally
                {
                    // Runs even if MajDataBaseWait or DoMajDataBaseEnd throws. Service events
                    // raised after DoInitialize returns therefore no longer reach this handler.
                    item.OnInit -= VersXService_OnInit;
                    item.OnExecute -= VersXService_OnExecute;
                    item.OnFinish -= VersXService_OnFinish;
                    item.OnRollBack -= VersXService_OnRollBack;
                    item.BeginExecuteVersX -= VersXService_BeginExecuteVersX;
                    item.EndExecuteVersX -= VersXService_EndExecuteVersX;
                }
            }
        }

        /// <summary>
        /// Empty defaults for the six service events, so a subclass overrides only the ones it
        /// needs. They are called only while DoInitialize has the handlers attached.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoOnEndExecuteVersX(Object sender, Data.VerX.IOxDbVersXCallBackArgs args) { }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoOnBeginExecuteVersX(Object sender, Data.VerX.IOxDbVersXCallBackArgs args) { }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoOnRollBack(Object sender, Data.VerX.IOxDbVersXCallBackArgs args) { }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoOnFinish(Object sender, Data.VerX.IOxDbVersXCallBackArgs args) { }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoOnExecute(Object sender, Data.VerX.IOxDbVersXCallBackArgs args) { }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        protected virtual void DoOnInit(Object sender, Data.VerX.IOxDbVersXCallBackArgs args) { }

        /// <summary>
        /// Each private wrapper forwards to its hook and rethrows any failure as
        /// OxOverrideMethodAppDomainHandlerException. The message is the type's full name, a colon
        /// and the original message. For example, "My.Handler: timeout" comes from a hook that
        /// threw "timeout".
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnRollBack(Object sender, Data.VerX.IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnRollBack(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnFinish(Object sender, Data.VerX.IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnFinish(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnExecute(Object sender, Data.VerX.IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnExecute(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_OnInit(Object sender, Data.VerX.IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnInit(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_EndExecuteVersX(Object sender, Data.VerX.IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnEndExecuteVersX(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void VersXService_BeginExecuteVersX(Object sender, Data.VerX.IOxDbVersXCallBackArgs args)
        {
            try
            {
                DoOnBeginExecuteVersX(sender, args);
            }
            catch (Exception ex)
            {
                throw new Ox.Sys.OxComponentModel.OxOverrideMethodAppDomainHandlerException(GetType().FullName + ": " + ex.Message, OxErrorHelper.FindInnerException(ex));
            }
        }
    }
}
