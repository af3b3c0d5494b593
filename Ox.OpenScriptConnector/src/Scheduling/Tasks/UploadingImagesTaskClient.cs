/*
 * Runs the scheduled image upload: after a progress signal, an UploadingData instance uploads
 * image files, collects results in a list, and that list is recorded on the task. A fixed app id
 * is registered before each task history is created.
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
    /// Uploading images task implementation
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(6, DefaultPosition = 6)]
    public sealed class UploadingImagesTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient
    {
        /// <summary>
        /// Launches each time the task is executed
        /// </summary>
        /// <param name="args">task execution params</param>
        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.UploadImageProcessOnProgress();

            // The uploader is disposed when the using block ends, after its results have been
            // recorded.
            using (UploadingData uploadingData = new UploadingData(true))
            {
                List<IResult> resultList = new List<IResult>();
                // Outcomes arrive through resultList; with no catch here, an exception skips
                // AddResult and leaves OnWork.
                uploadingData.UploadImageFile(null, resultList, false);
                AddResult(resultList);
            }
        }
        /// Gets a newly-created history of the specified task.
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
        {
            // Unlike the import tasks, the pair is a constant with the same string as key and
            // value, set on every call with no settings check.
            OxWSInformations.SetAppId(new System.Collections.Generic.KeyValuePair<string, string>("<app-id>", "<app-id>"));

            return base.NewTaskHistory(task);
        }
    }
}
