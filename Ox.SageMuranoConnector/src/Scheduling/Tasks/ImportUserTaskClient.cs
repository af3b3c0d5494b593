/*
 * Runs the scheduled customer import from Sage Murano once per language enabled in the shared Sage
 * Murano settings, and adds each pass's result to the task's results. It follows the product
 * import task step for step. It uses one ImportUserHelper for every pass and ends with a user
 * refresh instead of a full one.
 */
using Ox.CommonApplicationServices.Classes;
using Ox.SageMuranoConnector.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;

namespace Ox.SageMuranoConnector.Scheduling.Tasks
{
    /// <summary>
    /// Index and default position are 9 here.
    /// </summary>
    [SQLFieldIndexSettingTaskGroupe(9, DefaultPosition = 9)]
    [LibelleSchedulerTaskProvider(typeof(SageMuranochedulerTaskProviderName))]
    public sealed class ImportUserTaskClient
      :
      AbstractDataplugSchedulerClient, ISageTaskClient
    {

        protected override void OnWork(Ox.Sys.OxServices.Scheduling.WorkStartedArgs args)
        {
            ViewEventsServiceHelper.ImportUserProcessOnProgress();

            // Without settings the helper is never created and nothing is imported, but the
            // progress notice and the user refresh below still run.
            if (InnerServicesHelper.DataSageMuranoSettings != null)
            using (ImportUserHelper importProductHelper = new ImportUserHelper())
            {
                // These are the same language flags the product import reads, so enabling a
                // language turns on both imports for it. The passes run in the order de, en, es,
                // fr, it, nl, ca, pt.
                if (InnerServicesHelper.DataSageMuranoSettings.ItemsDE)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.de.ToString()));
                }

                if (InnerServicesHelper.DataSageMuranoSettings.ItemsEN)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.en.ToString()));
                }

                if (InnerServicesHelper.DataSageMuranoSettings.ItemsES)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.es.ToString()));
                }

                if (InnerServicesHelper.DataSageMuranoSettings.ItemsFR)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.fr.ToString()));
                }

                if (InnerServicesHelper.DataSageMuranoSettings.ItemsIT)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.it.ToString()));
                }

                if (InnerServicesHelper.DataSageMuranoSettings.ItemsNL)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.nl.ToString()));
                }
                if (InnerServicesHelper.DataSageMuranoSettings.ItemsCA)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.ca.ToString()));
                }
                if (InnerServicesHelper.DataSageMuranoSettings.ItemsPT)
                {
                    base.AddResult(importProductHelper.Import(null, true, LanguageEnum.pt.ToString()));
                }
            }
            // Only the user views are refreshed, for the current application's ID.
            ViewEventsServiceHelper.RefreshUser(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
        }

    }
}
