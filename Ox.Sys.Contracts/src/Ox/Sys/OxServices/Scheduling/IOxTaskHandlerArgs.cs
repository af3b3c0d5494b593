namespace Ox.Sys.OxServices.Scheduling
{
    using IxdeNia.Sys.ITCReflection;
    using IxdeNia.Sys.Interfaces;

    /// <summary>
    /// Interface IOxTaskHandlerArgs.
    /// </summary>
    public interface IOxTaskHandlerArgs : IOxObject {
        /// <summary>
        /// Obtient l'identité de la tache.
        /// </summary>
        IOxIdentityScheduleTask Identity { get; }

        /// <summary>
        /// Obtient le pourcentage de progression.
        /// </summary>
        int ProgressPercentage { get; }

        /// <summary>
        /// Obtient ou modifie ErrorMessage
        /// </summary>
        string ErrorMessage { get; set; }
    }

}
