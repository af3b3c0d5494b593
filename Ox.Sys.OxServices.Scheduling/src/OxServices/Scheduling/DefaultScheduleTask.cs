/*
 * Describes one schedule task: the client type to instantiate, the task's name and the type of its
 * setting provider. Busy state comes from the clients it creates. NewClient builds a client and
 * subscribes to its WorkStarted and WorkCompleted events, which set and clear isBusy and threadId.
 * A dispose request that arrives during a run only raises disposeAsking and keeps the setting and
 * identity. The label is resolved lazily through the runtime scheduler, with the name as the
 * fallback.
 */
using System;

using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Scheduling
{
    [Serializable]
    internal sealed class DefaultScheduleTask : AbstractScheduleTask
    {
        //----------------------------
        private Type _TypeOfSchedulerClient;
        private string _Name;
        private Type _SettingScheduleTaskProviderType;
        //----------------------------
        private IOxSettingScheduleTask setting;
        private string libelle;

        private bool isBusy;
        private bool disposeAsking;
        private int threadId;

        private IOxIdentityScheduleTask identity;
        #region Description
        public override string Libelle
        {
            get
            {
                // The runtime lookup happens only while libelle is null. An empty label falls back
                // to _Name, and that value is cached, so later reads skip the runtime. If _Name is
                // also null, libelle stays null and the lookup is retried on the next read.
                if (this.libelle == null)
                {
                    this.libelle = OxRuntimeScheduler.GetLibelleScheduleTask(this);
                    if (STRUtils.IsNullOrEmpty(this.libelle))
                    {
                        this.libelle = this._Name;
                    }
                }
                return this.libelle;
            }
        }

        /// <summary>
        /// Whether setting and identity are released depends on isBusy at the moment of the call.
        /// base.ExpliciteDispose runs through the finally in both branches, even if the body
        /// throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                //- lorsque la tâche est en cours d'exécution elle se clos toute seule
                // => elle sera disposée à ce moment (dans la méthode out_Client_WorkCompleted)
                if (!this.isBusy)
                {
                    this.setting = null; 
                    this.identity = null;
                }
                else
                {
                    // The provider reads this flag through DisposeAsking when it removes a
                    // finished client.
                    this.disposeAsking = true;
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion
        #region public
        public override bool DisposeAsking
        {
            get { return this.disposeAsking; }
        }

        public override bool IsBusy
        {
            get { return this.isBusy; }
        }
        public override IOxSettingScheduleTask Setting
        {
            get { return this.setting; }
            set { this.setting = value; }
        }

        public override Type SettingScheduleTaskProviderType
        {
            get { return this._SettingScheduleTaskProviderType; }
        }

        public override string Name
        {
            get { return this._Name; }
        }
        public override Type TypeOfSchedulerClient
        {
            get { return this._TypeOfSchedulerClient; }
        }
        #endregion
        #region NextStart
        /// <summary>
        /// MinValue makes a task that has never been scheduled count as already due in any
        /// comparison with the current time.
        /// </summary>
        private DateTime _NextStart = DateTime.MinValue;

        public override DateTime NextStart
        {
            get { return this._NextStart; }
            set { this._NextStart = value; }
        }
        #endregion
        //----------------------------
        #region internal
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert,Flags=System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        internal DefaultScheduleTask(Type typeOfSchedulerClient, string name, Type settingScheduleTaskProviderType)
        {
            this._TypeOfSchedulerClient = typeOfSchedulerClient;
            this._Name = name;
            this._SettingScheduleTaskProviderType = settingScheduleTaskProviderType;

            this.libelle = null;
            // -1 means no worker thread. out_Client_WorkStarted replaces it with the running
            // thread's managed id, and out_Client_WorkCompleted puts -1 back.
            this.threadId = -1;
            // The identity object is given this task at construction, so it exists for the whole
            // life of the task until a non-busy dispose clears it.
            this.identity = new DefaultIdentityScheduleTask(this);
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert,Flags=System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        public override IOxSchedulerClient NewClient()
        {
            // Every call creates a new client of the stored type and subscribes this task's
            // handlers, so IsBusy reflects whichever client is currently running the task.
            IOxSchedulerClient ret = (IOxSchedulerClient)ClassUtils.NewInstance(this._TypeOfSchedulerClient);
            ret.WorkCompleted += new WorkCompletedHandler(this.out_Client_WorkCompleted);
            ret.WorkStarted += new WorkStartedHandler(this.out_Client_WorkStarted);
            //------------------
            return ret;
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert,Flags=System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private void out_Client_WorkStarted(object sender, WorkStartedArgs args)
        {
            // Runs on the client's working thread, so threadId records that thread. While isBusy
            // is true, DefaultSchedulerProvider.DoStart skips this task.
            this.isBusy = true;
            this.threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        }

        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert,Flags=System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        private void out_Client_WorkCompleted(object sender, WorkCompletedArgs args)
        {
            this.isBusy = false;
            this.threadId = -1;
        }

        public override int ThreadId
        {
            get { return threadId; }
        }

        public override IOxIdentityScheduleTask Identity
        {
            get { return this.identity; }
        } 
        #endregion
    }
}
