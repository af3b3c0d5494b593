/*
 * Runs a scheduled order download. The task signals progress, downloads orders through a
 * DownloadingData helper that is disposed when the call ends, and records the result. It then asks
 * every view to refresh for the current application id.
 */
namespace Ox.SageMuranoConnector.Scheduling.Tasks
{
    using IxdeNia.Sys.ComposantModel;
    using Ox.SageMuranoConnector.Helper;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Scheduling;
    using Ox.WinApplicationServices.Scheduling;
    using System;

    /// <summary>
    /// Gives this task index 1 and default position 1 under the SageMuranochedulerTaskProviderName
    /// label.
    /// </summary>
    [LibelleSchedulerTaskProviderAttribute(typeof(SageMuranochedulerTaskProviderName))]
    [SQLFieldIndexSettingTaskGroupeAttribute(indice: 1, DefaultPosition=1)]
    public sealed class DownLoadOrdersTaskClient : AbstractDataplugSchedulerClient,
        ISageTaskClient, IOxSchedulerClient, IDisposable, IOxBackgroundWorker, IITCBackgroundWorker
    {
        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.DownloadOrderProcessOnProgress(null);
            // The using block disposes the helper even if DownloadOrders throws, but the exception
            // then skips the refresh below.
            using (var helper = new DownloadingData())
            {
                this.AddResult(helper.DownloadOrders(null,null,true,true,false,false));
            }
            ViewEventsServiceHelper.RefreshAll(OxAppDomainManager.CurrentAppDomainContext
                .GetAppIdProvider().GetUAppID());
        }
    }
}
