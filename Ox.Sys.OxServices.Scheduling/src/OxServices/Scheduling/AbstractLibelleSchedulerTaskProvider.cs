/*
 * Builds a display label for a schedule task by looking up a resource string in the subclass's
 * resource manager and culture. The lookup key comes from GetIdentifLibelle, which by default is
 * the simple name of the task's scheduler client type.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using System.Globalization;
    using System.Resources;

    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;

    public abstract class AbstractLibelleSchedulerTaskProvider : OxObject, IOxLibelleSchedulerTaskProvider
    {
        protected abstract ResourceManager GetRessourceManager();

        public abstract CultureInfo GetCultureInfo { get; }

        /// <summary>
        /// Default key is Type.Name without namespace, so two client types with the same simple
        /// name in different namespaces share one resource entry.
        /// </summary>
        protected virtual string GetIdentifLibelle(IOxScheduleTask task)
        {
            return task.TypeOfSchedulerClient.Name;
        }

        #region IOxLibelleSchedulerTaskProvider Membres

        public string GetLibelleSchedulerTask(object sender, IOxScheduleTask task)
        {
            ResourceManager resource = GetRessourceManager();
            // A subclass returning no resource manager gets OxArgumentNullException naming
            // GetRessourceManager, rather than a failure inside the lookup.
            if (resource == null) { throw new OxArgumentNullException("GetRessourceManager"); }
            return RessourceUtils.GetString(resource, GetIdentifLibelle(task), GetCultureInfo);
        }

        #endregion
    }
}
