/*
 * Runs the scheduled product import from Sage Murano once for each language switched on in the
 * shared Sage Murano settings, and adds each language's import result to the task's results. The
 * progress notice is raised first. A single ImportProductHelper then serves every language pass
 * and is disposed when the passes end. Finally the views for the current application are
 * refreshed.
 */
using Ox.CommonApplicationServices.Classes;
using Ox.SageMuranoConnector.Helper;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Scheduling;

namespace Ox.SageMuranoConnector.Scheduling.Tasks
{
    /// <summary>
    /// Index and default position are 5 here, while the other tasks in this folder use 6, 7, 9 and
    /// 10.
    /// </summary>
    [SQLFieldIndexSettingTaskGroupe(5, DefaultPosition = 5)]
    [LibelleSchedulerTaskProvider(typeof(SageMuranochedulerTaskProviderName))]
    public sealed class ImportProductTaskClient
      :
      AbstractDataplugSchedulerClient, ISageTaskClient
    {

        protected override void OnWork(WorkStartedArgs args)
        {
            ViewEventsServiceHelper.ImportProductProcessOnProgress();

            // The null check guards only the using block, so missing settings skip every import,
            // yet the progress notice above and the refresh at the end still run.
            if (InnerServicesHelper.DataSageMuranoSettings != null)
            using (ImportProductHelper importProductHelper = new ImportProductHelper())
            {
                // Each enabled flag makes its own Import call, in the fixed order de, en, es, fr,
                // it, nl, ca, pt. With FR and IT set, two results are added, French first. With no
                // flag set, the helper is created and disposed and no result is added.
                if (InnerServicesHelper.DataSageMuranoSettings.ItemsDE)
                {
                    // The language goes to the import as the enum member name, for example "de",
                    // so renaming a LanguageEnum member changes the value sent.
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

            // A full refresh runs here, not the user-only one, keyed by the application ID of the
            // current app domain context.
            ViewEventsServiceHelper.RefreshAll(OxAppDomainManager.CurrentAppDomainContext.GetAppIdProvider().GetUAppID());
        }
    }
}
