using Ox.CommonApplicationServices.Contracts;
using Ox.OpenScript.Helper;
using Ox.OpenScript.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Ox.OpenScript.Scheduling.Tasks
{
  /// <summary>
  /// Group index 13 and default position 13 place this task after the lower-numbered tasks.
  /// </summary>
  [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
  [SQLFieldIndexSettingTaskGroupeAttribute(13, DefaultPosition = 13)]
  internal class DownLoadQuotationsTaskClient : AbstractDataplugSchedulerClient  
  {
    protected override void OnWork(WorkStartedArgs args)
    {

      // Plus besoin de charger le scenario au moment de la tâche, la classe OrderTask ne dépend plus du Scénario maintenant
      
      // Show the progress form Download
      ViewEventsServiceHelper.DownloadQuotationProcessOnProgress(null);

      // DownloadingQuotationData is disposed after the download, even when the download throws.
      using (DownloadingQuotationData downloadData = new DownloadingQuotationData())
      {
        // Arguments of DownloadQuotation
        // null -> not useful because SilentMode = true
        // null -> the Criteria is already initialized in the method of the task
        // true -> silentMode is true
        // false -> we don't use the task history
        // Get all results
        this.AddResult(downloadData.DownloadQuotations(null, null, true, true, false));
      }
    }
    /// <summary>
    /// return an History Task
    /// reste for a cleaner dataplug access
    /// with the good taskname for scheduler history feed
    /// </summary>
    /// <param name="task"></param>
    /// <returns></returns>
    protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
    {
      // The app id is set before the base history is created, so the history entry is recorded
      // under it.
      OxWSInformations.SetAppId(new KeyValuePair<string, string>("YOUR_APP_ID", "YOUR_APP_ID"));

      return base.NewTaskHistory(task);
    }
  }
}
