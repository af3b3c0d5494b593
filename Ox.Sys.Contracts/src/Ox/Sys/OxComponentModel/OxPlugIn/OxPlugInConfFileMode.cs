namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using System;

    /// <summary>
    /// Mode de resolution de fichiers de configuration.
    /// </summary>
    [Serializable]
    public enum OxPlugInConfFileMode  {
        /// <summary>
        /// Aucun traitement, Aucune action n'est effectué
        /// </summary>
        None=0,
        /// <summary>
        /// priorité attribué au plug_in
        /// </summary>
        PriorityPlugIn=1,
        /// <summary>
        /// Priorité attribué à l'application principale
        /// </summary>
        PriorityRootApp=2,
        /// <summary>
        /// Gestion de l'intégrité :
        /// </summary>
        IntegritySection=3
    }
}
