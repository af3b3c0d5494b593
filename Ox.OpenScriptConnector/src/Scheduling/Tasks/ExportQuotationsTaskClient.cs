using Ox.ExcelConnector.Helpers;
using ViewEventsServiceHelper = Ox.OpenScript.Helper.ViewEventsServiceHelper;
using Ox.OpenScript.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Script = Valnetia.Framework.Script;

namespace Ox.OpenScript.Scheduling.Tasks
{
    /// <summary>
    /// Exports quotations task implementation
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(14, DefaultPosition = 14)]
    public sealed class ExportQuotationsTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient
    {
        /// <summary>
        /// Loaded once in the constructor for the Quotation script target; the same settings are
        /// reused by every run of this instance.
        /// </summary>
        private Script.ScriptSettings _scriptSetting = null;

        /// <summary>
        /// Launches each time the task is executed
        /// </summary>
        /// <param name="args">task execution params</param>
        protected override void OnWork(WorkStartedArgs args)
        {
            // Signals that a quotation export is in progress before any work starts, so the signal
            // is sent even when the export fails.
            ViewEventsServiceHelper.ExportQuotationProcessOnProgress();

            IResult result = null;
            try
            {
                //Exporting quotations to excel file
                AddResult(ExportQuotationsHelper.Export(_scriptSetting.InputFile, null, this, false, null, false, new List<IResult>(), true));

                // The quotation file is exported before the script processor is created, so an
                // export result is recorded even if script preparation later fails.
                using (Script.ScriptProcessor scripProcessor = new Script.ScriptProcessor(_scriptSetting))
                {
                    //If initialization with openScript web services is sucessfull we can prepare excel file for der dateupdate
                    result = scripProcessor.prepareStartExcecutionScriptForExport();
                    // A preparation error ends the run before the script executes; only that error
                    // is added to the history.
                    if (result.IsError)
                    {
                        AddResult(result);
                        return;
                    }
                    //Executing script if exist
                    result = scripProcessor.Execute(this);
                    // Anything other than OK, including a warning, is recorded and ends the run.
                    if (!result.IsOk)
                    {
                        AddResult(result);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the export or the script, is turned into a single result
                // with code 500 instead of escaping the scheduler.
                AddResult(new ResultService(500, string.Format(Resources.SR.ErrorMsg, ex.Message)));
            }
        }

        /// Gets a newly-created history of the specified task.
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
        {
            // The app id is set only when the settings carry a non-empty one; otherwise the
            // history is created under whatever app id is already set.
            if (_scriptSetting != null && !string.IsNullOrEmpty(_scriptSetting.AppId))
            {
                OxWSInformations.SetAppId(new System.Collections.Generic.KeyValuePair<string, string>(_scriptSetting.AppId, _scriptSetting.AppId));
            }
            return base.NewTaskHistory(task);
        }

        /// <summary>
        /// Initializes an openscript task client instance (load param)
        /// </summary>
        public ExportQuotationsTaskClient()
        {
            _scriptSetting = Script.Helper.ScriptHelper.GetScriptSettingLine(Script.ScriptTarget.Quotations);
        }
    }
}
