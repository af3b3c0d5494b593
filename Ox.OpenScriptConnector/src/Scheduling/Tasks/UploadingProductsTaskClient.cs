/*
 * Runs the scheduled product upload: after a progress signal it configures an UploadingData
 * instance with four separators taken from InnerServicesHelper, uploads products, and records the
 * collected results on the task. A fixed app id is registered before each task history is created.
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
    /// Uploading products task implementation
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(7, DefaultPosition = 7)]
    public sealed class UploadingProductsTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient
    {
        /// <summary>
        /// Launches each time the task is executed
        /// </summary>
        /// <param name="args">task execution params</param>
        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.UploadProductProcessOnProgress();
            using (UploadingData uploadingData = new UploadingData(true))
            {
                List<IResult> resultList = new List<IResult>();
                // All four separators are copied onto the uploader before UploadProducts runs, so
                // the upload uses the values InnerServicesHelper holds at that moment.
                uploadingData.RelatedItemsSeparator = InnerServicesHelper.RelatedItemsSeparator;
                uploadingData.CharacteristicsAssignmentSeparator = InnerServicesHelper.CharacteristicsAssignmentSeparator;
                uploadingData.CharacteristicsValuesSeparator = InnerServicesHelper.CharacteristicsValuesSeparator;
                uploadingData.CharacteristicsSeparator = InnerServicesHelper.CharacteristicsSeparator;
                // Results go into resultList; there is no catch, so an exception here skips
                // AddResult below and leaves OnWork.
                uploadingData.UploadProducts(null, resultList, false, false);
                // Records every collected result at once, after the upload call has returned.
                AddResult(resultList);
            }
        }

        /// Gets a newly-created history of the specified task.
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
        {
            // The same constant string serves as key and value, registered on every call whatever
            // the task, before the base history is built.
            OxWSInformations.SetAppId(new System.Collections.Generic.KeyValuePair<string, string>("<app-id>", "<app-id>"));

            return base.NewTaskHistory(task);
        }
    }
}
