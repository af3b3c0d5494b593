/*
 * Runs the scheduled user upload: after a progress signal, an UploadingData instance uploads
 * users, gathers results in a list, and the list is recorded on the task. A fixed app id is
 * registered before each task history is created.
 */
using Ox.OpenScript.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Ox.OpenScript.Scheduling.Tasks
{
    /// <summary>
    /// Uploading users task implementation
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(10, DefaultPosition = 10)]
    public sealed class UploadingUsersTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient
    {
        /// <summary>
        /// Launches each time the task is executed
        /// </summary>
        /// <param name="args">task execution params</param>
        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.UploadUserProcessOnProgress();
            using (UploadingData uploadingData = new UploadingData(true))
            {
                List<IResult> resultList = new List<IResult>();
                // Results are reported only through resultList; an exception skips AddResult and
                // leaves OnWork, as there is no catch.
                uploadingData.UploadUsers(null, resultList, false);
                AddResult(resultList);
            }
        }

        /// Gets a newly-created history of the specified task.
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
        {
            // Registered on every call with the same constant as key and value, without reading
            // any script settings.
            OxWSInformations.SetAppId(new System.Collections.Generic.KeyValuePair<string, string>("<app-id>", "<app-id>"));

            return base.NewTaskHistory(task);
        }
    }
}
