using IxdeNia.Sys.ComposantModel;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Background worker of the framework (see <see cref="OxBackgroundWorker"/>).
    /// </summary>
    public interface IOxBackgroundWorker : IITCBackgroundWorker
    {
    }
}
