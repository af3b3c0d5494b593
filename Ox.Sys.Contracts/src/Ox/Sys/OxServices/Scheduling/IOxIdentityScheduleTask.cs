namespace Ox.Sys.OxServices.Scheduling
{
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;

    /// <summary>
    /// IOxIdentityScheduleTask.
    /// </summary>
    public interface IOxIdentityScheduleTask : IITCIdInstance<string, IOxIdentityScheduleTask> {

        /// <summary>
        /// Obtient l'identifiant de la tache.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Obtient le libellé de la tache.
        /// </summary>
        string Libelle { get; }

        /// <summary>
        /// Obtient la disponibilité de la tache.
        /// </summary>
        bool IsBusy { get; }
    }
}
