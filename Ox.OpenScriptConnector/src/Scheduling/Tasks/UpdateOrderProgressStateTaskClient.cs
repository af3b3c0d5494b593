using Ox.OpenScript.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using System;
using System.Data.SqlClient;
using Script = Valnetia.Framework.Script;

namespace Ox.OpenScript.Scheduling.Tasks
{
    /// <summary>
    /// Updating order progress state task implementation
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(11, DefaultPosition = 11)]
    public sealed class UpdateOrderProgressStateTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient
    {
        /// <summary>
        /// Loaded once in the constructor for the OrderProgressStates target.
        /// </summary>
        private Script.ScriptSettings _scriptSetting = null;

        /// <summary>
        /// Excluded forbidden tasks
        /// </summary>
        public override bool IsExcludedFromRegisteredTasks
        {
            // The task is left out of the registered tasks whenever the scripting service is
            // inactive.
            get
            {
                return !InnerServicesHelper.OpenScriptIsActive;
            }
        }

        /// <summary>
        /// Launches each time the task is executed
        /// </summary>
        /// <param name="args">task execution params</param>
        protected override void OnWork(WorkStartedArgs args)
        {
            IResult result = null;
            // Signals that an order state update is in progress before the script runs, whatever
            // the outcome.
            ViewEventsServiceHelper.UpdateOrderProgressState();

            try
            {
                using (Script.ScriptProcessor scripProcessor = new Script.ScriptProcessor(_scriptSetting))
                {
                    //Executing script if exist
                    result = scripProcessor.Execute(this);

                    // A warning is recorded and execution continues; an error is recorded and ends
                    // the run.
                    if (result.IsWarning)
                    {
                        AddResult(result);
                    }
                    else if (result.IsError)
                    {
                        AddResult(result);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception becomes a result with code 500 instead of escaping the scheduler.
                AddResult(new ResultService(500, string.Format(Resources.SR.ErrorMsg, ex.Message)));
            }
            finally
            {
                // Orders are refreshed on every exit path, even after an error or exception.
                InnerServicesHelper.ViewEventsService.RefreshOrder(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
            }
        }

        /// Gets a newly-created history of the specified task.
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
        {
            if (_scriptSetting != null && !string.IsNullOrEmpty(_scriptSetting.AppId))
            {
                OxWSInformations.SetAppId(new System.Collections.Generic.KeyValuePair<string, string>(_scriptSetting.AppId, _scriptSetting.AppId));
            }
            return base.NewTaskHistory(task);
        }

        /// <summary>
        /// Initializes an openscript task client instance (load param)
        /// </summary>
        public UpdateOrderProgressStateTaskClient()
        {
            _scriptSetting = Script.Helper.ScriptHelper.GetScriptSettingLine(Script.ScriptTarget.OrderProgressStates);
        }
    }
}
