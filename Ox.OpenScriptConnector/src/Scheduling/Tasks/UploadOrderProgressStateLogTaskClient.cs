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
    /// Implements the task for updating order state Log
    /// </summary>
    [LibelleSchedulerTaskProvider(typeof(OpenScriptLibelleSchedulerTaskProvider))]
    [SQLFieldIndexSettingTaskGroupe(12, DefaultPosition = 12)]
    public sealed class UploadOrderProgressStateLogTaskClient : AbstractDataplugSchedulerClient, IOpenScriptConnectorTaskClient
    {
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
            ViewEventsServiceHelper.UploadOrderProgressState();

            using (UploadingData uploadingData = new UploadingData(true))
            {
                List<IResult> resultList = new List<IResult>();
                // Passes null for the first and third arguments; results are gathered in the list.
                uploadingData.UpdateOrderTracking(null, resultList, null);
                // Not in a finally block, so an exception from the tracking update skips recording
                // the results.
                AddResult(resultList);
            }
        }
    }
}
