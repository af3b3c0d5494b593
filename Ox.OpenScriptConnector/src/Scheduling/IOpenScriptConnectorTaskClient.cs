using Ox.Sys.OxComponentModel;

namespace Ox.OpenScript.Scheduling
{
    /// <summary>
    /// Marks the scheduler clients of the open-script connector's scheduled tasks; each is the
    /// background worker through which the export and import helpers report progress.
    /// </summary>
    public interface IOpenScriptConnectorTaskClient : IOxBackgroundWorker
    {
    }
}
