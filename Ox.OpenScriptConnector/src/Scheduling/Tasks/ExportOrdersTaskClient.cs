using System;
using System.Collections.Generic;
using Ox.ExcelConnector.Helpers;
using ViewEventsServiceHelper = Ox.OpenScript.Helper.ViewEventsServiceHelper;
using Ox.OpenScript.Helper;
using Ox.OpenScript.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;
using Ox.Sys.OxSecurity;

namespace Ox.OpenScript.Scheduling.Tasks
{
  [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
  [SQLFieldIndexSettingTaskGroupeAttribute(2, DefaultPosition = 2)]
  public sealed class ExportOrdersTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient 
  {
    private Valnetia.Framework.Script.ScriptSettings _scriptSetting;

    public ExportOrdersTaskClient()
    {

      // The Orders script setting is read once here. Later changes to it are not seen by this
      // instance.
      _scriptSetting = ScriptHelper.GetScriptSettingLine(ScriptTarget.Orders);

    }
    /// <summary>
    /// Définit l'exections de la tâche
    /// </summary>
    /// <param name="args"></param>
    protected override void OnWork(WorkStartedArgs args)
    {
      // N'est plus nécessaire de recharger le scénario au moment de l'exécution car le manager d'export ne dépend plus du scénario
      // Show the progress form Export
      ViewEventsServiceHelper.ExportOrderProcessOnProgress();
      IResult result = null;
      try
      {
        // Export the Orders to an Excel file to put in the Temp File defined by ExportOrdersManager.FileInformation
        // wait silent mode, initCriteria, sourceIsModified to enhance performance, initialize the search and the selection of orders. 
        // GetList the results, Synchronize and Export in the Temp File.
        this.AddResult(ExportOrdersHelper.Export(this._scriptSetting.InputFile, null, this, false, null, false, new List<IResult>(), true));

        // When no order was exported, the script is skipped. The finally block still refreshes the
        // orders.
        if (ExportOrdersHelper.OrdersExported == 0)
        { 
          return; 
        }
        // Execute the Script
        using (ScriptProcessor scriptProcessor = new ScriptProcessor(_scriptSetting))
        {
          // Need to prepare export
          result = scriptProcessor.prepareStartExcecutionScriptForExport();
          // If need to cancel the transmission or something append during this action
          if (result.IsError)
          {
            // A failed preparation returns before Execute, so the script never runs on an
            // unprepared export.
            this.AddResult(result);
            return;
          }

          result = scriptProcessor.Execute(this);
          if(result.IsOk == false)
          {
            this.AddResult(result);
            return;
          }
        }
      }
      catch (Exception error)
      {
        // An exception becomes a 500 result, so the task records the message instead of throwing
        // to the scheduler.
        this.AddResult(new ResultService(500, String.Format(SR.ErrorMsg, error.Message)));        
      }
      finally
      {
        // Refresh the orders
        ViewEventsServiceHelper.RefreshOrder(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
      }
    }

    protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
    {
      // Without a script app id, the history keeps whatever app id was set before.
      if (this._scriptSetting != null && !String.IsNullOrEmpty(_scriptSetting.AppId))         
      { 
        OxWSInformations.SetAppId(new KeyValuePair<string, string>(this._scriptSetting.AppId, this._scriptSetting.AppId));
      }
      return base.NewTaskHistory(task);
    }

  }
}
