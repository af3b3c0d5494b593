/*
 * Runs the scheduled upload of discount rules: after a progress signal, an UploadingData instance
 * uploads the rule file and gathers its results into a list that is then recorded on the task.
 */
using Ox.ExcelConnector.Helpers;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Ox.OpenScript.Scheduling.Tasks
{
    /// <summary>
    /// Uploading dicounnt rules task implementation
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(15, DefaultPosition = 15)]
    public sealed class UploadDiscountRulesTaskClient : AbstractDataplugSchedulerClient
    {
        /// <summary>
        /// Launches each time the task is executed
        /// </summary>
        /// <param name="args">task execution params</param>
        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.UploadDiscountRuleProcessOnProgress(null);

            using (UploadingData uploadingData = new UploadingData(true))
            {
                IList<IResult> resultList = new List<IResult>();
                try
                {
                    uploadingData.UploadDiscountRuleFile(null, resultList);
                }
                finally
                {
                    // Inside finally, so results gathered before an exception are still recorded;
                    // with no catch, the exception then leaves OnWork.
                    AddResult(resultList);
                }
            }
        }
    }
}
