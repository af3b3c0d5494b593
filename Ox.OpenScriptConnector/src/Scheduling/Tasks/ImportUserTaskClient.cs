/*
 * Runs the scheduled user import: after a progress signal it executes the Users script, prepares
 * the end of script execution, then hands the script's output file to ImportUserHelper. Script
 * warnings are recorded without stopping the run, while a script error or a failed end step ends
 * it before any import. The finally block removes any temporary copy of the output file and
 * signals a user refresh for the current app.
 */
using Ox.ExcelConnector.Helpers;
using ViewEventsServiceHelper = Ox.OpenScript.Helper.ViewEventsServiceHelper;
using InnerServicesHelper = Ox.OpenScript.Helper.InnerServicesHelper;
using Ox.OpenScript.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using System;
using System.Collections.Generic;
using System.IO;
using Ox.WinCRUDServices.Helpers;
using System.Data.SqlClient;
using Script = Valnetia.Framework.Script;

namespace Ox.OpenScript.Scheduling.Tasks
{
    /// <summary>
    /// Import user Task implementation
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(9, DefaultPosition = 9)]
    public sealed class ImportUserTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient
    {
        /// <summary>
        /// Loaded once in the constructor for the Users target. When null, a run does nothing
        /// but the progress signal and the user refresh.
        /// </summary>
        private Script.ScriptSettings _scriptSetting = null;

        /// <summary>
        /// Launches each time the task is executed
        /// </summary>
        /// <param name="args">task execution params</param>
        protected override void OnWork(WorkStartedArgs args)
        {
            // Placed outside the try block and before the settings check, so it fires on every
            // run.
            ViewEventsServiceHelper.ImportUserProcessOnProgress();

            IResult result = null;
            // Set only when the output file gets copied; the finally block deletes the file at
            // this path.
            string tempFilePath = string.Empty;
            try
            {
                if (_scriptSetting != null)
                {
                    using (Script.ScriptProcessor scripProcessor = new Script.ScriptProcessor(_scriptSetting))
                    {
                        //Executing script if exist
                        result = scripProcessor.Execute(this);

                        // On a warning the result is kept and processing goes on; on an error the
                        // result is kept and the method returns, with the refresh still run by
                        // finally.
                        if (result.IsWarning)
                        {
                            AddResult(result);
                        }
                        else if (result.IsError)
                        {
                            AddResult(result);
                            return;
                        }

                        // Passes true only if OpenScript is active and ExecutableFileName is
                        // non-empty; an inactive OpenScript gives false whatever the file name.
                        result = scripProcessor.prepareEndExcecutionScript(InnerServicesHelper.OpenScriptIsActive && !string.IsNullOrEmpty(_scriptSetting.ExecutableFileName));
                        if (!result.IsOk)
                        {
                            // A warning from the end step is turned into an OK result holding the
                            // warning's details; any other failure is added as it is, and in both
                            // cases no import takes place.
                            if (result.IsWarning)
                            {
                                AddResult(ResultServiceHelper.NewResultOK(result.ErrorDetails));
                            }
                            else
                            {
                                AddResult(result);
                            }

                            return;
                        }
                    }

                    using (ImportUserHelper importUserHelper = new ImportUserHelper())
                    {
                        if (File.Exists(_scriptSetting.OutputFile))
                        {
                            // The name is a new Guid plus the output file's extension, e.g. a .csv
                            // output gives the Guid followed by .csv.
                            string tempFileName = string.Format("{0}{1}", Guid.NewGuid(), new FileInfo(_scriptSetting.OutputFile).Extension);
                            tempFilePath = Path.Combine(Misc.ExcelFileTempDirectory(InnerServicesHelper.DataAccount.Id), tempFileName);
                            // Overwrites an existing file of that name; the import then reads the
                            // copy's path, not OutputFile.
                            File.Copy(_scriptSetting.OutputFile, tempFilePath, true);
                            AddResult(importUserHelper.ImportOpenScriptScheduler(this, _scriptSetting.SchemaFileName, tempFilePath, string.Empty));
                        }
                        else
                        {
                            // With no file at OutputFile, the path is passed on unchanged and no
                            // temporary copy exists to clean up.
                            AddResult(importUserHelper.ImportOpenScriptScheduler(this, _scriptSetting.SchemaFileName, _scriptSetting.OutputFile, string.Empty));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in the try block is recorded as a 500 result carrying its
                // message, so it does not leave OnWork.
                AddResult(new ResultService(500, string.Format(Resources.SR.ErrorMsg, ex.Message)));
            }
            finally
            {
                // Errors while deleting are ignored so the user refresh below always gets its
                // turn.
                try
                {
                    if (File.Exists(tempFilePath))
                        File.Delete(tempFilePath);
                }
                catch { }
                // Signals the refresh for the app id of the current app domain, whether the run
                // succeeded, returned early or threw.
                ViewEventsServiceHelper.RefreshUser(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
            }
        }

        /// Gets a newly-created history of the specified task.
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
        {
            // The AppId from the settings, used as both key and value, is registered before the
            // base history is created; missing settings or an empty AppId skip it.
            if (_scriptSetting != null && !string.IsNullOrEmpty(_scriptSetting.AppId))
            {
                OxWSInformations.SetAppId(new System.Collections.Generic.KeyValuePair<string, string>(_scriptSetting.AppId, _scriptSetting.AppId));
            }
            return base.NewTaskHistory(task);
        }

        /// <summary>
        /// Initializes an openscript task client instance (load param)
        /// </summary>
        public ImportUserTaskClient()
        {
            // The Users settings are fetched only here, so later runs of this instance reuse them.
            _scriptSetting = Script.Helper.ScriptHelper.GetScriptSettingLine(Script.ScriptTarget.Users);
        }
    }
}
