using System;
using Ox.Sys.OxSecurity;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    public interface IPluginService : IDisposable
    {
        void DeleteExportSettings(IWSIdentity identity);

        int GetTasksCount();

        /// <summary>
        /// Returns false when the scheduler could not be stopped cleanly.
        /// </summary>
        bool WaitAndStopScheduler();

        /// <summary>
        /// The disposing flag lets the call be made from Dispose without scheduling again.
        /// </summary>
        bool StopImmediateScheduler(bool activeScheduler, bool disposing);

        bool EnableScheduler();
        #region Methods

        /// <summary>
        /// Stop le pilote de planification avec un tâche passée en paramètre.
        /// </summary>
        /// <param name="taskName"></param>
        /// <returns></returns>
        bool StopImmediateTaskScheduler(String taskName);

        void ClearInstalledScriptsList();

        void StopImmediateAllTasksScheduler();
        #endregion
    }
}
