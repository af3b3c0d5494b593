/*
 * Runs the scheduled user upload. It raises the progress notice, hands an empty list to
 * InnerServicesHelper.UploadUsers, and reports that same list as the task's results.
 */
using Ox.CommonApplicationServices.Classes;
using Ox.SageMuranoConnector.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;
using System.Collections.Generic;

namespace Ox.SageMuranoConnector.Scheduling.Tasks
{
    [SQLFieldIndexSettingTaskGroupe(10, DefaultPosition = 10)]
    [LibelleSchedulerTaskProvider(typeof(SageMuranochedulerTaskProviderName))]
    public sealed class UploadingUsersTaskClient
      :
      AbstractDataplugSchedulerClient, ISageTaskClient
    {

        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.UploadUserProcessOnProgress();
            // The upload call fills this list in place. It is passed to AddResult only afterwards,
            // so results added during the upload are reported together.
            List<IResult> results = new List<IResult>();
            InnerServicesHelper.UploadUsers(null, results);
            base.AddResult(results);
        }

    }
}
