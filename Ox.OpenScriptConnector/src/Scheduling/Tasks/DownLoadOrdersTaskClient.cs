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
  /// Group index 1 and default position 1 place this task first among the connector's tasks.
  /// </summary>
  [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
  [SQLFieldIndexSettingTaskGroupeAttribute(1, DefaultPosition = 1)]
  public sealed class DownLoadOrdersTaskClient : AbstractDataplugSchedulerClient  
  {
    protected override void OnWork(WorkStartedArgs args)
    {

      // Plus besoin de charger le scenario au moment de la tâche, la classe OrderTask ne dépend plus du Scénario maintenant

      // Show the progress form Download
      ViewEventsServiceHelper.DownloadOrderProcessOnProgress();
      // DownloadingData is disposed after the download, even when the download throws.
      using (DownloadingData downloadData = new DownloadingData())
      {
        // Arguments of DownloadOrders
        // null -> not useful because SilentMode = true
        // null -> the Criteria is already initialized in the method of the task
        // true -> silentMode is true
        // false -> we don't use the task history
        // false -> we don't download an extraction
        // Get all results
        this.AddResult(downloadData.DownloadOrders(null, null, true, true, false, false));
      }
    }
    /// <summary>
    /// Nouveau Historique de tache 
    /// Avec l'Id du connecteur pour l'historique et le flux d'exécution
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
