/*
 * Remotable service that controls the process-wide OxRuntimeScheduler: it reports the running
 * process count, stops the scheduler gracefully or at once, and re-enables it. Script and per-task
 * hooks are virtual no-ops, or a fixed success result, for subclasses to replace.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using System;
    using System.Security.Permissions;

    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;

    public abstract class AbstractSchedulerPluginService : MarshalByRefObject
    {
        public int GetTasksCount()
        {
            return OxRuntimeScheduler.ProcessCount;
        }

        /// <summary>
        /// When nothing runs, the scheduler is disabled at once and true is returned. Otherwise the
        /// current provider is only asked to disable and false is returned, so callers may poll
        /// again.
        /// </summary>
        public bool WaitAndStopScheduler()
        {
            if (OxRuntimeScheduler.ProcessCount == 0)
            {
                OxRuntimeScheduler.Enabled = false;
                return true;
            }
            else
            {
                OxRuntimeScheduler.CurrentSchedulerProvider.DisableRequested = true;
                return false;
            }
        }

        public virtual bool StopImmediateScheduler(bool activeScheduler, bool disposing)
        {
            // Disabling comes before halting, so the scheduler stays off even when halting throws;
            // any exception is turned into a false return.
            OxRuntimeScheduler.Enabled = false;
            try
            {
                OxRuntimeScheduler.HaltTasks(HaltTaskReason.UserHalt);
            }
            catch 
            {
                return false;
            }
            return true;
        }

        public bool EnableScheduler()
        {
            // Disabled with running processes leads to a restart with UserHalt; disabled and idle
            // is enabled with task history; when already enabled nothing is done. The result is
            // true in every case.
            if (!OxRuntimeScheduler.Enabled && OxRuntimeScheduler.ProcessCount > 0)
            {
                OxRuntimeScheduler.RestartScheduler(HaltTaskReason.UserHalt);    
            }
            else if (!OxRuntimeScheduler.Enabled)
            {
                OxRuntimeScheduler.SetEnableWithTaskHistory(true);
            }
            return true;
        }

        public virtual bool StopImmediateTaskScheduler(string Taskname)
        {
            return false;
        }

        public virtual void ClearInstalledScriptsList()
        { }

        public virtual void StopImmediateAllTasksScheduler()
        { }

        public virtual void AddInstalledScriptsList(string name, object script)
        { }

        public virtual IDataResult<bool> InstallScripts(string fileZipNamePath, string repDestination, int accountId)
        {
            return new DataResultService<bool>(true,200); 
        }
    }
}
