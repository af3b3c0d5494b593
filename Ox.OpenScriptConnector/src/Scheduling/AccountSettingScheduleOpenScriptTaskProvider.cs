/*
 * Builds one schedule setting per task registered with the runtime scheduler, for the current
 * identity's account. The constructor seeds appId with the connector name and then runs
 * RefreshSettings. For each task, SetAppID switches appId and _scriptSetting to the task's script,
 * and a stored setting is then looked up by AppId, task name and instance. If none is found, an
 * inactive default is built instead. Because both fields are overwritten per task, they hold the
 * last task's values after a refresh.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Valnetia.Framework.Script.Helper;
using System;
using Valnetia.Framework.Script;
using IxdeNia.Sys.Interfaces;

using Ox.OpenScript.Helper;
using Ox.OpenScript.Resources;

namespace Ox.OpenScript.Scheduling
{
  internal sealed class AccountSettingScheduleOpenScriptTaskProvider : AbstractSettingScheduleTaskProvider
  {
    /// <summary>
    /// Set by the latest SetAppID call; null for any task name outside the five handled cases.
    /// </summary>
    private Valnetia.Framework.Script.ScriptSettings _scriptSetting;

    public AccountSettingScheduleOpenScriptTaskProvider()
    {
      appId = InnerServicesHelper.ConnectorName;      
      RefreshSettings();
    }

    protected override IWSIdentity GetAccountsId()
    {
      return InnerServicesHelper.Identity;
    }

    /// <summary>
    /// Define the correct AppId with the name Task
    /// </summary>
    /// <param name="task"></param>
    private void SetAppID(String task)
    {
      // Only these five task names map to a script target; any other name ends up with the fixed
      // default AppId below.
      switch (task)
      {
        case "ImportUserTaskClient":
          _scriptSetting = ScriptHelper.GetScriptSettingLine(ScriptTarget.Users);
          break;
        case "ImportProductTaskClient":
          _scriptSetting = ScriptHelper.GetScriptSettingLine(ScriptTarget.Products);
          break;
        case "ExportOrdersTaskClient":
          _scriptSetting = ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders);
          break;
        case "ExportQuotationsTaskClient":
          _scriptSetting = ScriptHelper.GetScriptSettingLine(ScriptTarget.Quotations);
          break;
        case "UpdateOrderProgressStateTaskClient":
          _scriptSetting = ScriptHelper.GetScriptSettingLine(ScriptTarget.OrderProgressStates);
          break;
        default:
          _scriptSetting = null;
          break;
      }
     
      // A found setting with an empty AppId is treated the same as no setting.
      if (_scriptSetting != null && !String.IsNullOrEmpty(_scriptSetting.AppId))
      {
      appId = _scriptSetting.AppId;
 
      }
      else
      {
        appId = "YOUR_APP_ID"; // Default AppID              
      }
    }

    public override List<ISettingScheduleTask> RefreshSettings()
    {
      // Cleared first so that repeated refreshes do not add duplicate settings.
      tasksAndSettings.Clear();

      // liste de toutes les tâches
      allTasks = OxRuntimeScheduler.GetRegisterTasks();

      // Loops over a copy, so changes to the registered list during the loop do not affect it.
      foreach (IOxScheduleTask scheduleTask in new List<IOxScheduleTask>(allTasks))
      {
        SettingScheduleTask setting = null;

        // Must run before the criteria are built, because the AppId criterion reads the field it
        // sets.
        this.SetAppID(scheduleTask.Name);

        IWSIdentity accountId = GetAccountsId();
        using (ITCEqualExpression expr1 = new ITCEqualExpression("AppId", appId))
        using (ITCEqualExpression expr2 = new ITCEqualExpression("taskName", scheduleTask.Name))
        using (ITCEqualExpression expr3 = new ITCEqualExpression("InstanceID", accountId.InstanceID))
        {
          ITCAndJunction junc = new ITCAndJunction(new IITCCritere[] { expr1, expr2, expr3 });
          junc.Add(expr3);

          IList<ISettingScheduleTask> settingsNotNormalized = Select(accountId, junc);
          if (settingsNotNormalized.Count > 0)
          {
            setting = settingsNotNormalized[0] as SettingScheduleTask;
          }
          else
          {
            // The default spans the whole current day, starts inactive, and carries the AppId
            // resolved above.
            setting = new SettingScheduleTask()
            {
              FromTimeSpan = DateUtils.MinDateTime(DateTime.Now).TimeOfDay, // obliger d'avoir tous la journée
              ToTimeSpan = DateUtils.MaxDateTime(DateTime.Now).TimeOfDay,
              ScheduleTaskType = ScheduleType.INTERVAL, // sur un interval
              Interval = 1800,
              Active = false,
              AccountsId = GetAccountsId().AccountId,
              TaskName = scheduleTask.Name,
              AppId = this.appId
            };
            CheckTypeSettingTask(scheduleTask);
            KeyValuePair<int, int> indices = GetIndiceOrder(scheduleTask.TypeOfSchedulerClient);

            setting.Priority = indices.Value;
            // Example: Priority 3 with an AppId hash remainder of 4321 gives 3004321. The
            // remainder keeps the hash's sign, so it ranges from -9999 to 9999.
            setting.TaskID = (setting.Priority * 1000000) + (setting.AppId.GetHashCode() % 10000);
            setting.InstanceID = accountId.InstanceID;

          }
        }
        scheduleTask.Setting = setting;
        tasksAndSettings.Add(setting);
      }
      tasksAndSettings.Sort(this.SortSetting);

      return this.tasksAndSettings;
    }
  }
}
