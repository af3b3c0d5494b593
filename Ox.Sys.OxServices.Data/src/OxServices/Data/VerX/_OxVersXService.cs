/*
 * Runs database version updates and restores under a shared database lock, and relays the
 * controller's progress events to this service's own subscribers. Each operation gets a fresh
 * controller from GetControler, which chooses the controller from the entry assembly's attribute
 * and wires its events to the relay handlers; the controller is disposed when the step ends.
 * MajDataBase and RestoreDataBase hold syncRoot, take the lock through SyncDataHelper and release
 * it in finally. The Wait variants first retry the lock for a bounded time and pass the outcome on
 * through innerLock. InfoDataBase caches one snapshot of the version settings and hands out copies
 * of it.
 */
using System;
using System.Security.Permissions;
using System.Threading;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCDiagnostics;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Data.VerX
{
    /// <summary>
    /// The info service finds this instance through FindSysService for the current app domain
    /// identity, and falls back to an undefined snapshot when it is absent.
    /// </summary>
    [OxAppDomainService(CrossDomain =false)]
    [OxServiceComponent(TypeOfContractService = typeof(IOxVersXService))]
    [OxInternalSystemService]
    [OxManageInstanceService]
    public sealed class _OxVersXService : OxObject, IOxVersXService, IOxEventDbVersX
    {
        #region Events
        /// <summary>
        /// Each event here is re-raised, with the controller's sender and arguments, by the
        /// matching Events_ handler that GetControler subscribes on every new controller.
        /// </summary>
        public event DbVersXHandler OnInit;
        public event DbVersXHandler OnExecute;
        public event DbVersXHandler OnFinish;
        public event DbVersXRollBackHandler OnRollBack;

        /// <summary>
        /// The Async events are relayed the same way; their handlers invoke subscribers directly,
        /// on whichever thread the controller raises them from.
        /// </summary>
        public event DbVersXHandler AsyncOnInit;
        public event DbVersXHandler AsyncOnExecute;
        public event DbVersXHandler AsyncOnFinish;
        public event DbVersXRollBackHandler AsyncOnRollBack;

        public event DbVersXHandler OnBeginRestoreDB;
        public event DbVersXHandler OnEndRestoreDB;
        
        public event DbVersXHandler AsyncOnBeginRestoreDB;
        public event DbVersXHandler AsyncOnEndRestoreDB;

        public event DbVersXHandler BeginExecuteVersX;
        public event DbVersXHandler EndExecuteVersX;

        public event DbVersXHandler AsyncBeginExecuteVersX;
        public event DbVersXHandler AsyncEndExecuteVersX;

        public event EventHandler OnDBLock;
        /// <summary>
        /// Raised by MajDataBase or RestoreDataBase, with this service as sender, only when that
        /// call actually released the lock.
        /// </summary>
        public event EventHandler OnDBUnLock;
        #endregion
        #region Fields
        /// <summary>
        /// Longest wait for the lock, in whole seconds.
        /// </summary>
        private const int MaxWait = 10;
        /// <summary>
        /// Pause between lock attempts, in milliseconds; with MaxWait this gives roughly 100
        /// attempts before giving up.
        /// </summary>
        private const int Step = 100;
        /// <summary>
        /// Null until the first InfoDataBase call, then reused by later calls until disposal frees
        /// it.
        /// </summary>
        private _OxInfoVersXDataBase infoDataBase = null;
        /// <summary>
        /// One monitor serializes updates, restores, wait loops and the cache build on this
        /// instance; SyncRoot exposes it to callers.
        /// </summary>
        private  object syncRoot =  new object();
        /// <summary>
        /// Set by the waiting entry points so the following call releases the lock even when it was
        /// already held before that call began.
        /// </summary>
        private bool innerLock;
        #endregion
        #region Property
        /// <summary>
        /// Both stay false until GetControler first runs.
        /// </summary>
        public bool IsCrossAppDomain { get; private set; }
        public bool IsAsyncOperation { get; private set; }
        #endregion
        #region Methods
        /// <summary>
        /// Freeing the cache sits in try, so base disposal still runs if that step throws.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref infoDataBase);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        IOxDbVerXControler GetControler()
        {
            // Only the first attribute found is used; when there is none, the default controller
            // type named by the attribute class is instantiated.
            OxDbVersXControlerAttribute[] atts = StandardAttributeUtils.GetCustomAttributes<OxDbVersXControlerAttribute, System.Reflection.Assembly>(AssemblyUtils.GetEntryAssembly());
            IOxDbVerXControler controler ;
            controler = CollectionUtils.IsElementArray(atts) ? atts[0].NewControler() : (IOxDbVerXControler)ClassUtils.NewInstance(OxDbVersXControlerAttribute.DefaultControler);
            // Both flags are overwritten on each call and describe only the most recently created
            // controller.
            IsCrossAppDomain = controler.Events.IsCrossAppDomain;
            IsAsyncOperation = controler.Events.IsAsyncOperation;
            // Every call creates a new controller and subscribes these handlers on it; the caller
            // owns that controller and must dispose it.
            controler.Events.AsyncOnBeginRestoreDB += Events_AsyncOnBeginRestoreDB;
            controler.Events.AsyncOnEndRestoreDB += Events_AsyncOnEndRestoreDB;
            controler.Events.AsyncOnExecute += Events_AsyncOnExecute;
            controler.Events.AsyncOnFinish += Events_AsyncOnFinish;
            controler.Events.AsyncOnInit += Events_AsyncOnInit;
            controler.Events.AsyncOnRollBack += Events_AsyncOnRollBack;
            controler.Events.OnBeginRestoreDB += Events_OnBeginRestoreDB;
            controler.Events.OnEndRestoreDB += Events_OnEndRestoreDB;
            controler.Events.OnExecute += Events_OnExecute;
            controler.Events.OnFinish += Events_OnFinish;
            controler.Events.OnInit += Events_OnInit;
            controler.Events.OnRollBack += Events_OnRollBack;
            controler.Events.AsyncBeginExecuteVersX += Events_AsyncBeginExecuteVersX;
            controler.Events.AsyncEndExecuteVersX += Events_AsyncEndExecuteVersX;
            controler.Events.BeginExecuteVersX += Events_BeginExecuteVersX;
            controler.Events.EndExecuteVersX += Events_EndExecuteVersX;
            return controler;
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnDBLock(object sender, EventArgs args)
        {
            if (OnDBLock != null)
            {
                OnDBLock(sender, args);
            }
        }
        /// <summary>
        /// Called directly by MajDataBase and RestoreDataBase after an unlock, not by the
        /// controller.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnDBUnLock(object sender, EventArgs args)
        {
            if (OnDBUnLock != null)
            {
                OnDBUnLock(sender, args);
            }
        }

        /// <summary>
        /// Every relay below follows one pattern: skip when nobody has subscribed, otherwise pass
        /// the controller's sender and arguments on unchanged.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_EndExecuteVersX(object sender, IOxDbVersXCallBackArgs args)
        {
            if (EndExecuteVersX != null)
            {
                EndExecuteVersX(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_BeginExecuteVersX(object sender, IOxDbVersXCallBackArgs args)
        {
            if (BeginExecuteVersX != null)
            {
                BeginExecuteVersX(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncEndExecuteVersX(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncEndExecuteVersX != null)
            {
                AsyncEndExecuteVersX(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncBeginExecuteVersX(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncBeginExecuteVersX != null)
            {
                AsyncBeginExecuteVersX(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnRollBack(object sender, IOxDbVersXCallBackArgs args)
        {
            if (OnRollBack != null)
            {
                OnRollBack(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnInit(object sender, IOxDbVersXCallBackArgs args)
        {
            if (OnInit != null)
            {
                OnInit(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnFinish(object sender, IOxDbVersXCallBackArgs args)
        {
            if (OnFinish != null)
            {
                OnFinish(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnExecute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (OnExecute != null)
            {
                OnExecute(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnEndRestoreDB(object sender, IOxDbVersXCallBackArgs args)
        {
            if (OnEndRestoreDB != null)
            {
                OnEndRestoreDB(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_OnBeginRestoreDB(object sender, IOxDbVersXCallBackArgs args)
        {
            if (OnBeginRestoreDB != null)
            {
                OnBeginRestoreDB(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncOnRollBack(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncOnRollBack != null)
            {
                AsyncOnRollBack(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncOnInit(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncOnInit != null)
            {
                AsyncOnInit(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncOnFinish(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncOnFinish != null)
            {
                AsyncOnFinish(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncOnExecute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncOnExecute != null)
            {
                AsyncOnExecute(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncOnEndRestoreDB(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncOnEndRestoreDB != null)
            {
                AsyncOnEndRestoreDB(sender, args);
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        void Events_AsyncOnBeginRestoreDB(object sender, IOxDbVersXCallBackArgs args)
        {
            if (AsyncOnBeginRestoreDB != null)
            {
                AsyncOnBeginRestoreDB(sender, args);
            }
        }
        /// <summary>
        /// Returns MajDataBase's result. Example: if another holder keeps the lock for the whole
        /// wait, the loop stops after about 10 seconds and innerLock is stored as false.
        /// MajDataBase's own attempt then decides both the result and the release. A callback
        /// returning false ends the wait at the first failed retry.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IResult MajDataBaseWait(DataBaseWaitHandler callBack, object argument)
        {
            // DBLock is both the attempt and the test, so each loop check is another lock attempt.
            bool acquired = SyncDataHelper.DBLock().IsLock;
            if (!acquired)
            {
                // Waiting under syncRoot means only one wait loop runs per instance, and updates
                // or restores on this instance queue behind it.
                lock (syncRoot)
                {
                    // The elapsed time checked in the loop comes from this object, which is
                    // created only after the first attempt has failed.
                    using (ITCTimeTransaction Transaction = new ITCTimeTransaction(true))
                    {
                        // The loop condition stores each attempt's outcome, so acquired holds the
                        // last result after a break.
                        while (!(acquired = SyncDataHelper.DBLock().IsLock))
                        {
                            // Seconds is the seconds component of the elapsed time, not the total,
                            // so the limit relies on the loop ending within the first minute.
                            if ((callBack != null && !callBack(argument)) || Transaction.Evaluation.Seconds >= MaxWait)
                            {
                                break;
                            }
                            // The pause happens while syncRoot is still held.
                            Thread.Sleep(Step);
                        }
                    }
                }
            }
            // Set under the monitor the update takes, and only once this call holds the lock, so the
            // update releases it even when it was already held before this call began.
            lock (syncRoot)
            {
                // This is false after a timed-out or cancelled wait, which leaves the release to
                // MajDataBase's own check of the lock state on entry.
                innerLock = acquired;
                return MajDataBase();
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        IResult InnerMAJ()
        {
            // A fresh controller is created for each update; disposal in finally runs whether
            // Execute returns or throws.
            IOxDbVerXControler controler = GetControler();
            try
            {

                return controler.Execute();
            }
            finally
            {
                controler.Dispose();
            }
        }
        #endregion
        #region IOxVersXService Membres
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IResult MajDataBase()
        {
            // Holding syncRoot for the whole update makes two calls on the same instance run one
            // after the other.
            lock (syncRoot)
            {
                // Records whether the lock was free on entry; only then, or when a waiting call
                // asked for it, is it released at the end.
                bool TmpLock = ! SyncDataHelper.IsLock;
                try
                {
                    // Acquires the lock, or confirms it is held, before any structural change
                    // runs.
                    if (SyncDataHelper.DBLock().IsLock)
                    {
                        return InnerMAJ();
                    }
                    // Reached when DBLock did not report the lock as held; the error is returned
                    // as a result value rather than thrown.
                    return ResultServiceHelper.NewError("Is Lock");
                }
                finally
                {
                    if (TmpLock || innerLock )
                    {
                        // Unlock and the unlock event happen in finally, so a failing update still
                        // releases the lock it took.
                        SyncDataHelper.DBUnlock();
                        // Reset so that a request from a waiting call covers that one call only.
                        innerLock = false;
                        Events_OnDBUnLock(this, EventArgs.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors MajDataBase, except that the controller restores from fileName instead of
        /// running the update steps; fileName is passed on as given.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IResult RestoreDataBase(string fileName)
        {
            lock (syncRoot)
            {
                // Same rule as the update: release only a lock that was free on entry or requested
                // by a waiting call.
                bool TmpLock = ! SyncDataHelper.IsLock;
                try
                {
                    if (SyncDataHelper.DBLock().IsLock)
                    {
                        IOxDbVerXControler controler = GetControler();
                        try
                        {
                            return controler.RestoreDataBase(fileName);
                        }
                        finally
                        {
                            // Disposed in this inner finally whether the restore returns or
                            // throws, before the outer finally releases the lock.
                            controler.Dispose();
                        }
                    }
                    return ResultServiceHelper.NewError("Is Lock"); 
                }
                finally
                {
                    if (TmpLock || innerLock )
                    {
                        SyncDataHelper.DBUnlock();
                        innerLock = false;
                        Events_OnDBUnLock(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same bounded wait as MajDataBaseWait, then hands fileName to RestoreDataBase
        /// with innerLock set from the outcome of the wait.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public IResult RestoreDataBaseWait(string fileName,DataBaseWaitHandler callBack, object argument)
        {
            bool acquired = SyncDataHelper.DBLock().IsLock;
            if (!acquired)
            {
                lock (syncRoot)
                {
                    using (ITCTimeTransaction Transaction = new ITCTimeTransaction(true))
                    {
                        while (!(acquired = SyncDataHelper.DBLock().IsLock))
                        {
                            if ((callBack != null && !callBack(argument)) || Transaction.Evaluation.Seconds >= MaxWait)
                            {
                                break;
                            }
                            Thread.Sleep(Step);
                        }
                    }
                }
            }
            lock (syncRoot)
            {
                innerLock = acquired;
                return RestoreDataBase(fileName);
            }
        }
        
        /// <summary>
        /// Returns the instance's own monitor, so outside code that locks it also holds off
        /// updates, restores and the cache build here.
        /// </summary>
        public object SyncRoot
        {
            get { return syncRoot; }
        }

        public bool IsSynchronized
        {
            get { return true; }
        }

        public IOxInfoVersXDataBase InfoDataBase()
        {
            // Built lazily once; the outer null check is outside the lock, so two threads arriving
            // together may each build one, and the last one stored is kept.
            if (infoDataBase == null)
            {
                lock(syncRoot)
                {
                    // The controller exists only to feed the snapshot, which clones its final
                    // version, and is disposed right after. This call still overwrites
                    // IsCrossAppDomain and IsAsyncOperation as a side effect.
                    IOxDbVerXControler controler = GetControler();
                    try
                    {
                        infoDataBase = new _OxInfoVersXDataBase(controler);
                    }
                    finally
                    {
                        controler.Dispose();
                    }
                }   
            }
            // Returns a copy so callers cannot share or alter the cached instance.
            return infoDataBase.Copy();
        }
        #endregion
    }
}
