/*
 * Stops scheduled script tasks on demand. It takes a snapshot of the tasks registered with
 * OxRuntimeScheduler and halts the matching ones through the current scheduler provider with
 * reason ErrorScript. It then marks each one's setting inactive and saves it through a new
 * AccountSettingScheduleOpenScriptTaskProvider. Exceptions are swallowed, so callers get false or
 * nothing. It also empties the shared ScriptHelper.InstalledScripts list and forwards three
 * IPluginService members to accessible members of the same names.
 */
using System;
using System.Collections.Generic;
using Ox.OpenScript.Scheduling;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxSecurity;
using Valnetia.Framework.Script.Helper;

namespace Ox.OpenScript
{
    [Serializable]

    public class PluginServicesOpenScriptConnector : Ox.Sys.OxServices.Scheduling.AbstractSchedulerPluginService, Ox.Sys.OxComponentModel.OxPlugIn.IPluginService, IDisposable
    {
        /// <summary>
        /// Returns true only if a task whose Name equals Taskname exactly (ordinal, case-sensitive)
        /// is found, halted, deactivated and saved. Only the first match is handled, and any
        /// exception gives false even after a partial stop.
        /// </summary>
        public override bool StopImmediateTaskScheduler(string Taskname)
        {
            try
            {
                AccountSettingScheduleOpenScriptTaskProvider settingprovider = new AccountSettingScheduleOpenScriptTaskProvider();
                List<IOxScheduleTask> _logtask = new List<IOxScheduleTask>(OxRuntimeScheduler.GetRegisterTasks());
                if (_logtask.Count > 0)
                {
                    IOxScheduleTask ret = _logtask.Find(args => args.Name == Taskname);
                    if (ret != null)
                    {
                        OxRuntimeScheduler.CurrentSchedulerProvider.HaltTask(HaltTaskReason.ErrorScript, ret);
                        ret.Setting.Active = false;
                        settingprovider.UpdateSetting(ret);

                        return true;
                    }
                }
                return false;

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// An exception part-way through leaves the earlier tasks halted and saved and silently
        /// skips the rest.
        /// </summary>
        public override void StopImmediateAllTasksScheduler()
        {
            try
            {
                AccountSettingScheduleOpenScriptTaskProvider settingprovider = new AccountSettingScheduleOpenScriptTaskProvider();
                List<IOxScheduleTask> _logtask = new List<IOxScheduleTask>(OxRuntimeScheduler.GetRegisterTasks());
                if (_logtask.Count > 0)
                    _logtask.ForEach(args => { OxRuntimeScheduler.CurrentSchedulerProvider.HaltTask(HaltTaskReason.ErrorScript, args); args.Setting.Active = false; settingprovider.UpdateSetting(args); });
            }
            catch { }
        }


        /// <summary>
        /// Nulling the list after clearing it means later readers see null, not an empty list.
        /// </summary>
        public override void ClearInstalledScriptsList()
        {
            try
            {
                if (ScriptHelper.InstalledScripts != null)
                {
                    ScriptHelper.InstalledScripts.Clear();
                    ScriptHelper.InstalledScripts = null;
                }
            }
            catch { }
        }

        public void Dispose()
        {
        }

        #region IPluginService Members

        int Ox.Sys.OxComponentModel.OxPlugIn.IPluginService.GetTasksCount()
        {
            return GetTasksCount();
        }

        bool Ox.Sys.OxComponentModel.OxPlugIn.IPluginService.WaitAndStopScheduler()
        {
            return WaitAndStopScheduler();
        }

        bool Ox.Sys.OxComponentModel.OxPlugIn.IPluginService.EnableScheduler()
        {
            return EnableScheduler();
        }
        /// <summary>
        /// Ignores the identity and does nothing.
        /// </summary>
        public void DeleteExportSettings(IWSIdentity identity)
        {
        }

        #endregion IPluginService Members
    }
}
