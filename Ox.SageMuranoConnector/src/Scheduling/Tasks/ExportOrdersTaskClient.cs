/*
 * Runs a scheduled order export. After signalling progress, it does nothing more unless SageMurano
 * settings are loaded. It then builds a connector from those settings and either records the
 * connector error or exports through an ExportOrdersHelper. The count of orders not yet exported
 * is passed to the export.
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
    using System.Collections.Generic;

    [LibelleSchedulerTaskProviderAttribute(typeof(SageMuranochedulerTaskProviderName))]
    [SQLFieldIndexSettingTaskGroupeAttribute(indice: 2, DefaultPosition = 2)]
    public sealed class ExportOrdersTaskClient : AbstractDataplugSchedulerClient,
        ISageTaskClient, IOxSchedulerClient, IDisposable, IOxBackgroundWorker, IITCBackgroundWorker
    {
        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.DownloadOrderProcessOnProgress(null);
            if (InnerServicesHelper.DataSageMuranoSettings != null)
            {
                var cr = SageMuranoConnectorHelper.GetConnector(InnerServicesHelper.DataSageMuranoSettings);
                // On a connector error, the error result is recorded and the export is skipped.
                // cr.Data is cast to SageMuranoConnector only when the connector was built.
                if (cr.IsError)
                {
                    this.AddResult(cr);
                    return;
                }
                using (var helper = new ExportOrdersHelper((SageMuranoConnector)cr.Data))
                {
                    // The count is taken just before the export and passed as its first argument,
                    // along with a new, empty result list.
                    var orderCount = Ox.WinCRUDServices.Helpers.Misc.OrdersNotExportedCount(
                                     InnerServicesHelper.Identity, false, null);
                    this.AddResult(helper.ExportOrders(orderCount, null, true, null,
                                                                    new List<IResult>(), "es"));
                }
            }
		}
    }
}
