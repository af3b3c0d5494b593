/*
 * Runs the registered schedule tasks from a 10-second System.Timers.Timer. On each tick, if the
 * provider is enabled and no client is running, tasks are sorted by NextStart and then
 * Setting.Order. Up to maxThread tasks that are due, active and idle each get a new client,
 * recorded in _Processus, and are started. Client_WorkCompleted removes the finished client and
 * computes the task's next start from its previous one. Settings come from a
 * SettingSchedulerTasksAttribute on the entry assembly. The task list is loaded lazily by Init
 * through a registry provider built from the configured factory type. Start runs only when
 * enabled, and disposal stops the timer, halts clients and waits for them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Contracts;

using System.Threading;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.Scheduling
{
    internal sealed class DefaultSchedulerProvider : OxObject, IOxSchedulerProvider, IDisposable, IITCSyncClasse
    {
        //----------------------------
        //----------------------------
        private object syncObject = new object();
        /// <summary>
        /// syncObject guards changes to _Processus and the creation of cached setting providers.
        /// syncRoot is exposed as SyncRoot and serializes timer ticks, Start and Init, schedule
        /// updates and history calls.
        /// </summary>
        private object syncRoot = new object();

        //- les processus
        private Hashtable _Processus = new Hashtable();
        /// <summary>
        /// Shared empty arrays are returned when nothing is running or registered, so those reads
        /// allocate nothing.
        /// </summary>
        private static IOxSchedulerClient[] emptyProcess = CollectionUtils.EmptyArray<IOxSchedulerClient>();
        private static IOxScheduleTask[] emptyTask = CollectionUtils.EmptyArray<IOxScheduleTask>();

        //- variables partagées
        public int timerCount;
        /// <summary>
        /// When set, the next client completion turns Enabled off. Enabling the provider or
        /// starting it clears the flag.
        /// </summary>
        private bool disableRequested;

        //----------------------------

        #region public property
        public bool DisableRequested
        {
            get { return this.disableRequested; }
            set { this.disableRequested = value; }
        }

        #endregion

        //----------------------------
        //----------------------------
        private System.Timers.Timer _TimerQueue;
        private bool isStart;
        private bool isInit;
        private bool enabled;
        private int maxThread;
        private Type defaultSettingScheduleTaskProviderType;

        /// <summary>
        /// Setting-provider instances keyed by provider type. Only providers whose IsReusable is
        /// true are stored here.
        /// </summary>
        private Hashtable _InstanceSettingTaskProvider = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// _registerTaskProcess is the working list that Init trims and sorts. _registriesTasks is
        /// a snapshot taken before trimming, so GetRegisterTasks also returns tasks that were
        /// dropped for having no setting provider.
        /// </summary>
        private List<IOxScheduleTask> _registerTaskProcess = null;
        private IOxScheduleTask[] _registriesTasks = null;

        /// <summary>
        /// The constructing thread's UI culture, reapplied on every tick because the timer's
        /// Elapsed handler can run on a pool thread.
        /// </summary>
        private System.Globalization.CultureInfo currentUICulturInfo;

        private Type factoryRegistryProviderType;

        private IUIMessageServices _UIMessageServices;


        //----------------------------

        //----------------------------
        public DefaultSchedulerProvider()
        {
            //- valeur par défaut
            SetSetting(this);


            //- TimerQueue
            this._TimerQueue = new System.Timers.Timer(10000);
            // The 10000 ms timer stays off here. Start runs one tick directly before switching it
            // on.
            this._TimerQueue.Enabled = false;
            this.isStart = false;
            currentUICulturInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;
            this._Events = new DefaultSchedulerProviderEvents(this);
        }

        /// <summary>
        /// Returns null when the task names no provider type, and Init drops such tasks. A provider
        /// is created on a cache miss, or when a cached entry holds null.
        /// </summary>
        private IOxSettingScheduleTaskProvider GetInstanceSettingProvider(IOxScheduleTask task)
        {
            IOxSettingScheduleTaskProvider settingProvider = null;
            if (task.SettingScheduleTaskProviderType == null)
            {
                return null;
            }
            Type providerType = task.SettingScheduleTaskProviderType;
            if (this._InstanceSettingTaskProvider.ContainsKey(providerType))
            {
                settingProvider = (IOxSettingScheduleTaskProvider)this._InstanceSettingTaskProvider[providerType];
                // A key that is present with a null value gets a fresh instance, which is not
                // written back to the cache.
                if (settingProvider == null)
                {
                    settingProvider = (IOxSettingScheduleTaskProvider)ClassUtils.NewInstance(providerType);
                }
            }
            else
            {
                lock (syncObject)
                {
                    // A provider that is not reusable is built anew on every call for its type,
                    // because only reusable ones are cached.
                    settingProvider = (IOxSettingScheduleTaskProvider)ClassUtils.NewInstance(providerType);
                    if (settingProvider.IsReusable)
                    {
                        this._InstanceSettingTaskProvider[providerType] = settingProvider;
                    }
                }
            }
            return settingProvider;
        }

        /// <summary>
        /// Only the first attribute found on the entry assembly is used. Without one the defaults
        /// are maxThread 1, disabled, and the default factory type.
        /// defaultSettingScheduleTaskProviderType is then left null.
        /// </summary>
        private static void SetSetting(DefaultSchedulerProvider provider)
        {
            SettingSchedulerTasksAttribute[] attributes = StandardAttributeUtils.GetCustomAttributes<SettingSchedulerTasksAttribute, System.Reflection.Assembly>(AssemblyUtils.GetEntryAssembly(), false);
            if (CollectionUtils.IsElementArray(attributes))
            {
                SettingSchedulerTasksAttribute setting = attributes[0];
                provider.maxThread = setting.MaxThread;
                provider.enabled = setting.Enabled;
                provider.defaultSettingScheduleTaskProviderType = setting.DefaultSettingScheduleTaskProviderType;
                provider.factoryRegistryProviderType = setting.FactoryRegistryProviderType;
                return;
            }
            provider.maxThread = 1;
            provider.enabled = false;
            provider.factoryRegistryProviderType = SettingSchedulerTasksAttribute.DefaultFactoryRegistryProvider;
        }

        public IUIMessageServices UIMessageServices
        {
            get { return this._UIMessageServices; }
        }

        /// <summary>
        /// Pumps pending UI messages only if Init found an IUIMessageServices; otherwise it does
        /// nothing. InnerWaitProcessEnd calls it between polls.
        /// </summary>
        public void ProcessMessage()
        {
            if (this._UIMessageServices != null)
            {
                this._UIMessageServices.ProcessMessage();
            }
        }

        /// <summary>
        /// The client is registered with the events object before it is recorded. Hashtable.Add
        /// throws if the task already has a client. Subscribing Client_WorkCompleted afterwards
        /// means the completion removes this entry again.
        /// </summary>
        private void InnerAddProcessus(IOxScheduleTask task, IOxSchedulerClient client)
        {
            this._Events.RegistryTaskClient(client);
            lock (syncObject)
            {
                this._Processus.Add(task, client);
            }
            client.WorkCompleted += new WorkCompletedHandler(this.Client_WorkCompleted);
        }

        /// <summary>
        /// The entry is removed under syncObject. If the task has asked to be disposed, the handler
        /// and the events registration are left in place. The client is freed in every case.
        /// </summary>
        private void InnerRemoveProcessus(IOxSchedulerClient client)
        {
            lock (syncObject)
            {
                if (this._Processus.ContainsKey(client.CurrentTask))
                {
                    this._Processus.Remove(client.CurrentTask);
                }
            }
            if (!client.CurrentTask.DisposeAsking)
            {
                client.WorkCompleted -= new WorkCompletedHandler(this.Client_WorkCompleted);
                this._Events.UnRegistryTaskClient(client);
            }
            ClassUtils.FreeObject(client);
        }

        private void InnerClear()
        {
            this._Processus.Clear();
        }

        /// <summary>
        /// The timer and enabled flag are cleared under syncRoot first, so a new tick cannot start
        /// work. Running clients are then joined and waited on, and finally the timer, the tasks
        /// (only if Init ran) and the events object are released.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                lock (syncRoot)
                {
                    this._TimerQueue.Enabled = false;
                    this.enabled = false;
                }
                InnerHaltTasks(HaltTaskReason.None);
                InnerWaitProcessEnd();
                lock (syncRoot)
                {
                    ClassUtils.FreeAndNull<System.Timers.Timer>(ref this._TimerQueue);
                    if (this.isInit)
                    {
                        CollectionUtils.ClearAndDispose<IOxScheduleTask>(this._registerTaskProcess);
                    }
                    ClassUtils.FreeAndNull<IOxSchedulerProviderEvents>(ref this._Events);
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Polls at most 30 times at 100 ms intervals, about 3 seconds, pumping UI messages while
        /// _Processus still has entries.
        /// </summary>
        private void InnerWaitProcessEnd()
        {
            for (int attempt = 0; this._Processus.Count > 0 && attempt < 30; attempt++)
            {
                ProcessMessage();
                System.Threading.Thread.Sleep(100);
            }
            lock (syncObject)
            {
                // Clients still recorded after the wait are collected and _Processus is cleared.
                // Each one whose task did not ask for disposal gets WorkCompletedTrigger, is
                // unsubscribed, and is removed from the events registration.
                if (this._Processus.Count > 0)
                {
                    List<IOxSchedulerClient> clients = new List<IOxSchedulerClient>();
                    foreach (IOxScheduleTask task in this._Processus.Keys)
                    {
                        IOxSchedulerClient client = this._Processus[task] as IOxSchedulerClient;
                        if (client != null)
                        {
                            clients.Add(client);
                        }
                    }
                    this._Processus.Clear();
                    foreach (IOxSchedulerClient client in clients)
                    {
                        if (!client.CurrentTask.DisposeAsking)
                        {
                            client.WorkCompletedTrigger();
                            client.WorkCompleted -= new WorkCompletedHandler(this.Client_WorkCompleted);
                            this._Events.UnRegistryTaskClient(client);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls Join with the reason and 3000 on each running client in turn, without taking
        /// syncObject. HaltTasks and ExpliciteDispose call it after the timer has been disabled.
        /// </summary>
        private void InnerHaltTasks(HaltTaskReason reason)
        {
            if (this._Processus.Count > 0)
            {
                foreach (DictionaryEntry entry in this._Processus)
                {
                    ((IOxSchedulerClient)entry.Value).Join(reason, 3000);
                }
            }
        }

        /// <summary>
        /// Times equal down to the second count as equal. For example, 10:00:00.200 and
        /// 10:00:00.900 compare by Setting.Order, lower first, while 10:00:01 sorts after 10:00:00.
        /// Any other pair returns 1 or -1 from NextStart.
        /// </summary>
        private int SortTask(IOxScheduleTask x, IOxScheduleTask y)
        {
            if (DateUtils.CompareDateTime(TypeCompareDateTime.Year | TypeCompareDateTime.Month | TypeCompareDateTime.Day
                | TypeCompareDateTime.Hour | TypeCompareDateTime.Minute | TypeCompareDateTime.Second, x.NextStart, y.NextStart) == 0)
            {
                return x.Setting.Order.CompareTo(y.Setting.Order);
            }
            if (x.NextStart > y.NextStart)
            {
                return 1;
            }
            return -1;
        }

        private void InnerSortTasks()
        {
            // Needs _registerTaskProcess to be non-null, which holds once Init has run.
            this._registerTaskProcess.Sort(new Comparison<IOxScheduleTask>(this.SortTask));
        }

        public Type DefaultSettingScheduleTaskProviderType
        {
            get { return this.defaultSettingScheduleTaskProviderType; }
        }

        public Type FactoryRegistryProviderType
        {
            get { return this.factoryRegistryProviderType; }
        }

        public int ProcessCount
        {
            get { return this._Processus.Count; }
        }

        /// <summary>
        /// Returns a copy of the current clients, taken under syncRoot, so callers can enumerate it
        /// while clients finish and are removed.
        /// </summary>
        public IOxSchedulerClient[] Process
        {
            get
            {
                lock (syncRoot)
                {
                    if (this._Processus.Count > 0)
                    {
                        return CollectionUtils.CopyToArray<IOxSchedulerClient>(this._Processus.Values);
                    }
                    return emptyProcess;
                }
            }
        }

        public IOxScheduleTask[] ScheduleTasks
        {
            get
            {
                // Reading RegisterTaskProcess runs Init(true) if the list is not loaded yet, so
                // this property can trigger registry loading and setting application.
                if (this.RegisterTaskProcess == null)
                {
                    return emptyTask;
                }
                return this.RegisterTaskProcess.ToArray();
            }
        }

        public string ProviderName
        {
            get { return "DefaultSchedulerProvider"; }
        }

        /// <summary>
        /// Values below 1 raise an OxTechnicalException inside the syncRoot lock.
        /// </summary>
        public int MaxThread
        {
            get { return this.maxThread; }
            set
            {
                lock (syncRoot)
                {
                    this.maxThread = value;
                    if (this.maxThread < 1)
                    {
                        throw new ModelException.OxTechnicalException("maxThread < 1");
                    }
                }
            }
        }

        public bool IsStart
        {
            get { return this.isStart; }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { SetEnable(value, false); }
        }

        /// <summary>
        /// Disabling while the provider is started and enabled halts running tasks and waits for
        /// them. Enabling while not started calls Start. isStart is never reset, so a later
        /// re-enable does not call Start again. Ticks keep firing and resume DoStart once enabled
        /// is true.
        /// </summary>
        public void SetEnable(bool setValue, bool withHistory)
        {
            if (this.isStart && !setValue && this.enabled)
            {
                HaltTasks(HaltTaskReason.None);
            }
            this.enabled = setValue;
            if (!this.isStart && this.enabled)
            {
                Start(withHistory);
            }
            if (this.enabled)
            {
                this.disableRequested = false;
            }
        }

        /// <summary>
        /// Runs Init(true) first, then returns the snapshot array taken before trimming, the same
        /// array instance on every call.
        /// </summary>
        public IOxScheduleTask[] GetRegisterTasks()
        {
            Init(true);
            return this._registriesTasks;
        }

        /// <summary>
        /// Raised once by each client started through DoStart. Under syncRoot it removes the client
        /// and advances NextStart from the task's previous NextStart, not from now.
        /// </summary>
        private void Client_WorkCompleted(object sender, WorkCompletedArgs args)
        {
            lock (syncRoot)
            {
                IOxSchedulerClient client = (IOxSchedulerClient)sender;
                IOxScheduleTask task = client.CurrentTask;
                InnerRemoveProcessus(client);
                task.NextStart = OxRuntimeScheduler.CalculateNextInvokeTime(task.NextStart, task.Setting);
                if (this.disableRequested)
                {
                    // Goes through SetEnable(false), which halts any other running tasks when the
                    // provider is started.
                    this.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Does its work once, guarded by isInit under syncRoot. For each task the provider applies
        /// the setting, and a temporary client reads the task's last history to compute the restart
        /// time.
        /// </summary>
        private void Init(bool withHistory)
        {
            lock (syncRoot)
            {
                if (!this.isInit)
                {
                    this.isInit = true;
                    InitRegistriesTask();
                    for (int index = 0; index < this._registerTaskProcess.Count; index++)
                    {
                        IOxScheduleTask task = this._registerTaskProcess[index];
                        IOxSettingScheduleTaskProvider settingProvider = GetInstanceSettingProvider(task);
                        if (settingProvider != null)
                        {
                            settingProvider.ApplySetting(task);
                            using (IOxSchedulerClient client = task.NewClient())
                            {
                                using (IOxSchedulerTaskHistory lastHistory = client.GetLastTaskHistory(task))
                                {
                                    // Both operands are bools, so the non-short-circuit & gives
                                    // the same result as &&. The last StartDate is used only when
                                    // withHistory is true and a history exists; otherwise the
                                    // current time is used.
                                    if (lastHistory != null & withHistory)
                                    {
                                        task.NextStart = OxRuntimeScheduler.CalculateRestartInvokeTime(lastHistory.StartDate, task.Setting);
                                    }
                                    else
                                    {
                                        task.NextStart = OxRuntimeScheduler.CalculateRestartInvokeTime(DateTime.Now, task.Setting);
                                    }
                                }
                            }
                        }
                        else
                        {
                            this._registerTaskProcess.RemoveAt(index);
                            // Steps back after RemoveAt so the element that shifted into this
                            // index is not skipped.
                            index--;
                        }
                    }
                    InnerSortTasks();
                    // The UI message service is looked up after the tasks are ready. It stays null
                    // when no service provider is available.
                    IOxServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
                    if (serviceProvider != null)
                    {
                        this._UIMessageServices = (IUIMessageServices)serviceProvider.GetService(typeof(IUIMessageServices));
                    }
                }
            }
        }

        /// <summary>
        /// Does anything only when enabled and not yet started. Elapsed is subscribed once, because
        /// isStart is never cleared.
        /// </summary>
        public void Start(bool withHistory)
        {
            lock (syncRoot)
            {
                if (this.enabled && !this.isStart)
                {
                    this.isStart = true;
                    this.disableRequested = false;
                    Init(withHistory);
                    this._TimerQueue.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerQueue_Elapsed);
                    // Monitor is reentrant, so this direct tick re-enters syncRoot on the same
                    // thread. The timer is still off here, so the tick's restartTime is false and
                    // the next line is what switches the timer on.
                    TimerQueue_Elapsed(null, null);
                    this._TimerQueue.Enabled = true;
                }
            }
        }

        public void StartAndWaitForResponse(bool withHistory)
        {
            // Same as Start; it does not wait for any task.
            Start(withHistory);
        }

        public void ReSart()
        {
            throw new ModelException.OxNotImplementedException();
        }

        public void ExecuteTask(IOxScheduleTask task)
        {
            throw new ModelException.OxNotImplementedException();
        }

        public void ExecuteTasks()
        {
            throw new ModelException.OxNotImplementedException();
        }

        public void AddSchedule(IOxScheduleTask task)
        {
            throw new ModelException.OxNotImplementedException();
        }

        public void DeleteSchedule(IOxScheduleTask task)
        {
            throw new ModelException.OxNotImplementedException();
        }

        public IResult UpdateSchedule(IOxScheduleTask task)
        {
            return UpdateSchedule(task, false);
        }

        /// <summary>
        /// If UpdateSetting reports an error, NextStart is not changed. With immediate, the next
        /// run is computed from two seconds after now.
        /// </summary>
        public IResult UpdateSchedule(IOxScheduleTask task, bool immediate)
        {
            lock (syncRoot)
            {
                IResult result = GetInstanceSettingProvider(task).UpdateSetting(task);
                if (result.IsError)
                {
                    return result;
                }
                if (immediate)
                {
                    task.NextStart = OxRuntimeScheduler.CalculateNextInvokeTime(DateTime.Now.AddSeconds(2), task.Setting);
                }
                else
                {
                    // The reference moves back one period per type so the next invoke time can
                    // fall close to now. ONETIME and INTERVAL go back 2 s, DAILY one day, WEEKLY 7
                    // days and MONTHLY one month; any other type uses now. The list is then
                    // re-sorted.
                    DateTime reference = DateTime.Now;
                    switch (task.Setting.ScheduleTaskType)
                    {
                        case ScheduleType.ONETIME:
                        case ScheduleType.INTERVAL:
                            reference = DateTime.Now.AddSeconds(-2);
                            break;
                        case ScheduleType.DAILY:
                            reference = DateTime.Now.AddDays(-1);
                            break;
                        case ScheduleType.WEEKLY:
                            reference = DateTime.Now.AddDays(-7);
                            break;
                        case ScheduleType.MONTHLY:
                            reference = DateTime.Now.AddMonths(-1);
                            break;
                    }
                    task.NextStart = OxRuntimeScheduler.CalculateNextInvokeTime(reference, task.Setting);
                }
                InnerSortTasks();
                return result;
            }
        }

        /// <summary>
        /// The timer is paused under syncObject while clients are joined, and finally restores
        /// whatever Enabled state it had. The wait for clients to end runs outside the lock.
        /// </summary>
        public void HaltTasks(HaltTaskReason reason)
        {
            lock (syncObject)
            {
                bool restartTimer = this._TimerQueue.Enabled;
                try
                {
                    this._TimerQueue.Enabled = false;
                    InnerHaltTasks(reason);
                }
                finally
                {
                    this._TimerQueue.Enabled = restartTimer;
                }
            }
            InnerWaitProcessEnd();
        }

        /// <summary>
        /// Halts only the client running the given task, and has no effect when that task is not in
        /// _Processus.
        /// </summary>
        public void HaltTask(HaltTaskReason reason, IOxScheduleTask task)
        {
            lock (syncObject)
            {
                if (this._Processus.ContainsKey(task))
                {
                    ((IOxSchedulerClient)this._Processus[task]).Halt(reason);
                }
            }
        }

        /// <summary>
        /// Checks that the type is non-null and implements the scheduler client contract. The task
        /// is then matched by Type reference. Reading RegisterTaskProcess may run Init.
        /// </summary>
        public IOxScheduleTask GetTask(Type typeofSchedulerClient)
        {
            lock (syncRoot)
            {
                if (typeofSchedulerClient == null)
                {
                    throw new ModelException.OxArgumentNullException("scheduleTaskClientType");
                }
                if (!ClassUtils.CheckInterface(typeofSchedulerClient, OxRuntimeScheduler.SchedulerClientContrat, false))
                {
                    throw new ModelException.OxInvalidCastException(typeofSchedulerClient.FullName + " not implemented " + OxRuntimeScheduler.SchedulerClientContrat.FullName);
                }
                using (FindTaskByTypeofSchedulerClient finder = new FindTaskByTypeofSchedulerClient(typeofSchedulerClient, this.RegisterTaskProcess))
                {
                    return finder.Find();
                }
            }
        }

        private void InnerPurgeTaskHistories(IOxScheduleTask task)
        {
            // A throwaway client created only to reach the task's history store. It is not
            // subscribed to events and is disposed right away.
            using (IOxSchedulerClient client = (IOxSchedulerClient)ClassUtils.NewInstance(task.TypeOfSchedulerClient))
            {
                client.PurgeTaskHistories(task);
            }
        }

        private IOxSchedulerTaskHistory[] InnerGetTaskHistories(IOxScheduleTask task)
        {
            using (IOxSchedulerClient client = (IOxSchedulerClient)ClassUtils.NewInstance(task.TypeOfSchedulerClient))
            {
                return client.GetTaskHistories(task);
            }
        }

        private List<IOxScheduleTask> RegisterTaskProcess
        {
            // The first access runs Init(true), so the history methods and GetTask can load tasks
            // with start times based on their history.
            get
            {
                if (this._registerTaskProcess == null)
                {
                    Init(true);
                }
                return this._registerTaskProcess;
            }
        }

        public IOxSchedulerTaskHistory[] GetTasksHistories()
        {
            lock (syncRoot)
            {
                // Collects the histories of every registered task in list order. A null or empty
                // result for a task is skipped.
                List<IOxSchedulerTaskHistory> histories = new List<IOxSchedulerTaskHistory>();
                foreach (IOxScheduleTask task in this.RegisterTaskProcess)
                {
                    IOxSchedulerTaskHistory[] taskHistories = InnerGetTaskHistories(task);
                    if (CollectionUtils.IsElementArray(taskHistories))
                    {
                        histories.AddRange(taskHistories);
                    }
                }
                return histories.ToArray();
            }
        }

        public IOxSchedulerTaskHistory[] GetTaskHistories(IOxScheduleTask task)
        {
            if (task == null)
            {
                throw new ModelException.OxArgumentNullException("task");
            }
            lock (syncRoot)
            {
                return InnerGetTaskHistories(task);
            }
        }

        public void PurgeHistories()
        {
            lock (syncRoot)
            {
                foreach (IOxScheduleTask task in this.RegisterTaskProcess)
                {
                    InnerPurgeTaskHistories(task);
                }
            }
        }

        public void PurgeTaskHistories(IOxScheduleTask task)
        {
            if (task == null)
            {
                throw new ModelException.OxArgumentNullException("task");
            }
            // Takes syncObject, whereas PurgeHistories takes syncRoot.
            lock (syncObject)
            {
                InnerPurgeTaskHistories(task);
            }
        }

        public object SyncRoot
        {
            get { return this.syncRoot; }
        }

        public bool IsSynchronized
        {
            // Reports true in every case; callers lock on SyncRoot.
            get { return true; }
        }

        /// <summary>
        /// The factory is built from the configured type and creates a registry provider bound to
        /// this scheduler. Both are freed in finally blocks even if GetRegisterTasks throws. The
        /// working list and the snapshot both come from the same result.
        /// </summary>
        private void InitRegistriesTask()
        {
            IOxFactoryRegistryProvider factory = (IOxFactoryRegistryProvider)ClassUtils.NewInstance(this.factoryRegistryProviderType);
            try
            {
                IOxRegistryProvider registryProvider = factory.NewRegistryProvider(this);
                try
                {
                    this._registerTaskProcess = new List<IOxScheduleTask>(registryProvider.GetRegisterTasks());
                    this._registriesTasks = this._registerTaskProcess.ToArray();
                }
                finally
                {
                    ClassUtils.FreeAndNull<IOxRegistryProvider>(ref registryProvider);
                }
            }
            finally
            {
                ClassUtils.FreeAndNull<IOxFactoryRegistryProvider>(ref factory);
            }
        }

        /// <summary>
        /// Selection and launch are separate passes, so every chosen client is in _Processus before
        /// any DoWork call.
        /// </summary>
        private void DoStart()
        {
            DateTime TimeCheck = DateTime.Now;

            //- on créé la liste des démarrages
            List<KeyValuePair<IOxSchedulerClient, IOxScheduleTask>> Todos = new List<KeyValuePair<IOxSchedulerClient, IOxScheduleTask>>(this._registerTaskProcess.Count);

            //cette boucle permet de créer les traitements à exécuter
            int minSize = 0;
            foreach (IOxScheduleTask scheduleTask in this._registerTaskProcess)
            {
                // minSize counts the clients started on this tick. With maxThread 2 and four due
                // tasks, only the first two in sorted order start. The rest wait for a later tick
                // after _Processus empties.
                if (minSize >= this.maxThread)
                {
                    break;
                }
                // A task is started only if its setting is active, it is enabled, its NextStart is
                // not later than the time captured at entry, and it is not busy.
                if (scheduleTask.Setting.Active && scheduleTask.Enabled
                  && scheduleTask.NextStart <= TimeCheck && !scheduleTask.IsBusy
                )
                {
                    IOxSchedulerClient client = scheduleTask.NewClient();
                    InnerAddProcessus(scheduleTask, client);
                    Todos.Add(new KeyValuePair<IOxSchedulerClient, IOxScheduleTask>(client, scheduleTask));

                    minSize++;
                }
            }
            //cette boucle permet d'exécuter les traitements
            foreach (KeyValuePair<IOxSchedulerClient, IOxScheduleTask> item in Todos)
            {
                // Work is started in sorted order.
                item.Key.DoWork(item.Value);
            }


        }

        /// <summary>
        /// Ticks are serialized by syncRoot. The timer is turned off during the work and restored
        /// to its previous state afterwards.
        /// </summary>
        private void TimerQueue_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (syncRoot)
            {
                //- le thread courant doit être Culture en cours
                Thread.CurrentThread.CurrentUICulture = this.currentUICulturInfo;

                bool restartTime = this._TimerQueue.Enabled;
                this._TimerQueue.Enabled = false; // on désactive le timer

                // New work starts only when no client is running. With maxThread 3 and one client
                // still busy, nothing new starts until it completes. The list is re-sorted because
                // completions have changed NextStart values.
                if (this._Processus.Count <= 0 && enabled)
                {
                    this.InnerSortTasks();
                    this.DoStart();
                }
                this._TimerQueue.Enabled = restartTime; // on réactive le timer

                //- compteur pour affichage en DEBUG (comme ça, on voit pas tourner le timer ...)
                this.timerCount++;
                // Keeps timerCount cycling from 0 to 11.
                this.timerCount = this.timerCount % 12;
            }
        }

        #region IOxSchedulerProvider Members
        /// <summary>
        /// Created in the constructor and released in ExpliciteDispose.
        /// </summary>
        private IOxSchedulerProviderEvents _Events;

        public IOxSchedulerProviderEvents ProviderEvents
        {
            get
            {
                return _Events;
            }
        }
        #endregion

        private sealed class FindTaskByTypeofSchedulerClient : ITCAbstractPredicate<IOxScheduleTask, Type>
        {
            public FindTaskByTypeofSchedulerClient(Type value, List<IOxScheduleTask> registerTask)
                : base(value, registerTask)
            {
            }

            protected override bool FctPredicate(IOxScheduleTask val)
            {
                // Compares Type objects by reference, matching the exact client type only.
                return (object)base.Value == (object)val.TypeOfSchedulerClient;
            }
        }
    }
}
