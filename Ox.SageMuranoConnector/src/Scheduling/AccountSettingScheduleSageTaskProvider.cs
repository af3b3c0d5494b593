using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Reflection;

using Ox.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;

using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Scheduling;
using Ox.WinApplicationServices.Contract;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxServices.Helpers;

using IxdeNia.Sys.ITCData.Data.Query;

using Ox.Sys.ModelException;

using Ox.SageMuranoConnector.Helper;

namespace Ox.SageMuranoConnector.Scheduling
{
    /// <summary>
    /// this provider manage your stored configuration for the scheduled task in your database.
    /// the task configuration can be unique for each users or not
    /// </summary>
    internal sealed class AccountSettingScheduleSageTaskProvider : OxObject, IOxSettingScheduleTaskProvider
    {
        #region Fields

        /// <summary>
        /// default and stored setting of the account
        /// </summary>
        private SQLSageMuranoSettingScheduleTask setting;

        /// <summary>
        /// for thread safety
        /// </summary>
        private object syncRoot = new object();

        /// <summary>
        /// main task container
        /// </summary>
        private IOxScheduleTask[] allTasks = new IOxScheduleTask[1];

        #endregion

        #region Internal methods

        /// <summary>
        /// Checks that the task setting belongs to this provider
        /// </summary>
        /// <param name="task">IOxScheduleTask</param>
        private static void CheckTypeSettingTask(IOxScheduleTask task)
        {
            // A null setting passes; a setting belonging to another provider type throws before
            // any cast to the SQL setting type is attempted.
            if (task.Setting != null && !ClassUtils.ClassIs(_TypeOfAccountSettingScheduleSageTaskProvider, task.SettingScheduleTaskProviderType))
                throw new OxInvalidCastException("task.Setting(" + task.Setting.GetType().FullName + ") not " + _TypeOfAccountSettingScheduleSageTaskProvider.FullName);
        }

        /// <summary>
        /// Returns the task group index as Key and its default position as Value, read once per
        /// client type from SQLFieldIndexSettingTaskGroupeAttribute and cached.
        /// </summary>
        private static KeyValuePair<int, int> GetIndiceOrder(Type typeOfTaskClient)
        {
            // Locks on the shared type object so two threads cannot both miss the cache and add
            // the same key, which Hashtable.Add would reject.
            lock (_TypeOfAccountSettingScheduleSageTaskProvider)
            {
                //search in the cache
                if (!_SchedulerTaskClientsIndex.ContainsKey(typeOfTaskClient))
                {
                    SQLFieldIndexSettingTaskGroupeAttribute[] attributes = StandardAttributeUtils.GetCustomAttributes<SQLFieldIndexSettingTaskGroupeAttribute, Type>(typeOfTaskClient, true);
                    // A client type without the attribute cannot be placed in a priority column,
                    // so it fails with MandatoryIndiceFieldException instead of defaulting.
                    if (CollectionUtils.IsElementArray(attributes))
                    {
                        KeyValuePair<int, int> kvOrder = new KeyValuePair<int, int>(attributes[0].Index, attributes[0].DefaultPosition);
                        _SchedulerTaskClientsIndex.Add(typeOfTaskClient, kvOrder);
                        return kvOrder;
                    }
                    else
                        throw new MandatoryIndiceFieldException(typeOfTaskClient.FullName);
                }
                else
                {
                    //search in the cache
                    return (KeyValuePair<int, int>)_SchedulerTaskClientsIndex[typeOfTaskClient];
                }
            }
        }

        /// <summary>
        /// get the setting for the task
        /// if the Setting exists, just return an IADOSettingScheduleTask instance
        /// if not, instanciate it with the defautl setting
        /// </summary>
        /// <param name="task">IOxScheduleTask</param>
        private SQLSageMuranoSettingScheduleTask GetApplySetting(IOxScheduleTask task)
        {
            // A task with no setting gets a clone of the account default so that setting Indice,
            // Order and TaskName below does not alter the shared default.
            SQLSageMuranoSettingScheduleTask setting = task.Setting == null ? (SQLSageMuranoSettingScheduleTask)this.setting.Clone() : (SQLSageMuranoSettingScheduleTask)task.Setting;
            KeyValuePair<int, int> kvOrder = GetIndiceOrder(task.TypeOfSchedulerClient);
            setting.Indice = kvOrder.Key;
            setting.Order = kvOrder.Value;
            setting.TaskName = task.Name;
            return setting;
        }

        #endregion

        #region IOxSettingScheduleTaskProvider Members

        /// <summary>
        /// return the default setting value
        /// </summary>
        public IOxSettingScheduleTask DefaultSetting()
        {
            // The default is a disabled task, so a task never configured does not run.
            return OxRuntimeScheduler.DisabledTask();
        }

        /// <summary>
        /// apply the current provider setting to set the task scheduling information
        /// use this method to modify the IOxScheduleTask.Setting property with your own stored setting
        /// </summary>
        /// <param name="task">IOxScheduleTask</param>
        /// <remarks>
        /// Your task setting will not necessarily be lost if you never save it,
        /// you can use all methods of this provider without being forced to save the task setting.
        /// Calling the task method ExecuteTask could be enough.
        /// </remarks>
        public void ApplySetting(IOxScheduleTask task)
        {
            //check if compatible
            CheckTypeSettingTask(task);
            SQLSageMuranoSettingScheduleTask setting = GetApplySetting(task);
            task.Setting = setting;
        }
        /// <summary>
        /// Update the current Setting for the current task
        /// return a IResult
        /// </summary>
        /// <param name="task">IOxScheduleTask</param>
        public IResult UpdateSetting(IOxScheduleTask task)
        {

            // Locks on the type object, so updates are serialised across every instance of this
            // provider, not just this one.
            lock (typeof(AccountSettingScheduleSageTaskProvider))
            {
                // With no setting there is nothing to persist; the method still reports success so
                // callers such as RemoveSetting need no null check.
                if (task.Setting != null)
                {
                    //check if compatible
                    CheckTypeSettingTask(task);

                    using (ITCOMQuery<SQLSageMuranoSettingScheduleTask> dIu = new ITCOMQuery<SQLSageMuranoSettingScheduleTask>())
                    {
                        // The copy goes into the provider's single account setting, not a per-task
                        // row, so every task of this provider writes into the same record and the
                        // last update wins.
                        setting.Interval = task.Setting.Interval;
                        setting.FromTimeSpan = task.Setting.FromTimeSpan;
                        setting.ToTimeSpan = task.Setting.ToTimeSpan;
                        setting.ScheduleTaskType = task.Setting.ScheduleTaskType;

                        setting.SetWeekDay(DayOfWeek.Sunday, task.Setting.GetWeekDay(DayOfWeek.Sunday));
                        setting.SetWeekDay(DayOfWeek.Monday, task.Setting.GetWeekDay(DayOfWeek.Monday));
                        setting.SetWeekDay(DayOfWeek.Tuesday, task.Setting.GetWeekDay(DayOfWeek.Tuesday));
                        setting.SetWeekDay(DayOfWeek.Wednesday, task.Setting.GetWeekDay(DayOfWeek.Wednesday));
                        setting.SetWeekDay(DayOfWeek.Thursday, task.Setting.GetWeekDay(DayOfWeek.Thursday));
                        setting.SetWeekDay(DayOfWeek.Friday, task.Setting.GetWeekDay(DayOfWeek.Friday));
                        setting.SetWeekDay(DayOfWeek.Saturday, task.Setting.GetWeekDay(DayOfWeek.Saturday));
                        setting.TaskName = task.Name;
                        // Indice is read through a cast because only the SQL setting type carries
                        // it; CheckTypeSettingTask above is what makes the cast expected to hold.
                        setting.Indice = ((SQLSageMuranoSettingScheduleTask)task.Setting).Indice;
                        setting.Active = task.Setting.Active;
                        setting.Order = task.Setting.Order;

                        dIu.Update(setting);
                    }
                }
            }
            return ResultServiceHelper.FormatNewResultOK();
        }

        /// <summary>
        /// Remove the current Setting for the current task
        /// deactivate the task in provider settings
        /// </summary>
        /// <param name="task">IOxScheduleTask</param>
        public void RemoveSetting(IOxScheduleTask task)
        {
            // The setting is applied first so a task with no setting gets one before Active is
            // cleared; otherwise task.Setting could be null here.
            ApplySetting(task);
            task.Setting.Active = false;
            UpdateSetting(task);
        }


        /// <summary>
        /// Reloads the account's stored setting. The tasks of this provider share that one row,
        /// which is no per-task setting contract, so the list is empty.
        /// </summary>
        public List<ISettingScheduleTask> RefreshSettings()
        {
            using (ITCOMQuery<SQLSageMuranoSettingScheduleTask> dIu = new ITCOMQuery<SQLSageMuranoSettingScheduleTask>())
                dIu.Select(this.setting);
            return new List<ISettingScheduleTask>();
        }

        #endregion

        #region ICollection Members

        /// <summary>
        /// provider ability to manage task concurancy
        /// </summary>
        public bool IsReusable
        {
            get { return true; }
        }

        /// <summary>
        /// syncRoot
        /// </summary>
        public object SyncRoot
        {
            get { return this.syncRoot; }
        }

        /// <summary>
        /// true if allTasks is thread safe
        /// </summary>
        public bool IsSynchronized
        {
            get { return true; }
        }

        /// <summary>
        /// all register tasks
        /// </summary>
        public IOxScheduleTask[] AllTasks
        {
            get { return this.allTasks; }
        }
        #endregion

        #region Ctor

        /// <summary>
        /// Ctor
        /// </summary>
        public AccountSettingScheduleSageTaskProvider()
        {
            //default setting 
            this.setting = new SQLSageMuranoSettingScheduleTask();
            // The default window spans the whole current day, from its first to its last time of
            // day.
            this.setting.FromTimeSpan = DateUtils.MinDateTime(DateTime.Now).TimeOfDay;
            this.setting.ToTimeSpan = DateUtils.MaxDateTime(DateTime.Now).TimeOfDay;
            this.setting.ScheduleTaskType = ScheduleType.INTERVAL;
            // int.MaxValue as the interval keeps a recurring default from ever firing until the
            // user saves a real interval.
            this.setting.Interval = int.MaxValue;  // never run

            //account id
            this.setting.AccountsId = InnerServicesHelper.DataAccount.Id;

            /////////////////////////////////////////////////////////////////
            //the Task table have to be filled !!!!!
            //if not you have to adding your sheduleTask, for that you have to implement in an IOxScheduleTask
            //an initial method to call IOxScheduleTask.Provider.LibelleProvider.NewLibelleSchedulerTask
            //for add your new sheduleTask in the Task table and get back the unique TaskId
            /////////////////////////////////////////////////////////////////

            using (ITCOMQuery<SQLSageMuranoSettingScheduleTask> dIu = new ITCOMQuery<SQLSageMuranoSettingScheduleTask>())
            {
                // A zero row count means this account has no stored setting yet; only then are the
                // defaults and task priorities written once by Insert.
                if (dIu.Select(this.setting) == 0)
                {
                    Type selfType = this.GetType();
                    // Only tasks whose provider type is exactly this class contribute a priority;
                    // tasks of other providers are skipped.
                    foreach (IOxScheduleTask task in OxRuntimeScheduler.GetRegisterTasks())
                        if (task.SettingScheduleTaskProviderType == selfType)
                        {
                            //Determine a customized order
                            KeyValuePair<int, int> kvOrder = GetIndiceOrder(task.TypeOfSchedulerClient);
                            //set priority task order column
                            switch (kvOrder.Key)
                            {
                                // Each task group index maps to its own priority column; an index
                                // outside 0 to 10 is silently ignored and leaves no priority.
                                case 0:
                                    this.setting.Task0Priority = kvOrder.Value;
                                    break;
                                case 1:
                                    this.setting.Task1Priority = kvOrder.Value;
                                    break;
                                case 2:
                                    this.setting.Task2Priority = kvOrder.Value;
                                    break;
                                case 3:
                                    this.setting.Task3Priority = kvOrder.Value;
                                    break;
                                case 4:
                                    this.setting.Task4Priority = kvOrder.Value;
                                    break;
                                case 5:
                                    this.setting.Task5Priority = kvOrder.Value;
                                    break;
                                case 6:
                                    this.setting.Task6Priority = kvOrder.Value;
                                    break;
                                case 7:
                                    this.setting.Task7Priority = kvOrder.Value;
                                    break;
                                case 8:
                                    this.setting.Task8Priority = kvOrder.Value;
                                    break;
                                case 9:
                                    this.setting.Task9Priority = kvOrder.Value;
                                    break;
                                case 10:
                                    this.setting.Task10Priority = kvOrder.Value;
                                    break;
                            }
                        }
                    dIu.Insert(this.setting);
                }
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// Cache for the Order column
        /// </summary>
        private static Type _TypeOfAccountSettingScheduleSageTaskProvider = typeof(AccountSettingScheduleSageTaskProvider);

        /// <summary>
        /// Synchronized wrapper keeps lookups safe for readers; the check-then-add in
        /// GetIndiceOrder still relies on the lock around it.
        /// </summary>
        private static Hashtable _SchedulerTaskClientsIndex = Hashtable.Synchronized(new Hashtable());
        #endregion
    }
}
