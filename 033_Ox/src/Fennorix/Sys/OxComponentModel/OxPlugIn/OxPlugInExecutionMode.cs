namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using System;

    /// <summary>
    /// Énumeration des modes d'executions.
    /// </summary>
    [Flags]
    public enum OxPlugInExecutionMode  {
        /// <summary>
        /// Mode par défaut 
        /// </summary>
        /// <value>
        /// Il est exécuté dans le même répertoire de l'application principale.
        /// </value>
        DirectoryApp=0x1,
        /// <summary>
        /// Le répertoire de travail est associé à l'instance du processus. 
        /// </summary>
        ApplicationData=0x2,
        /// <summary>
        /// Le répertoire de travail est associé à toute application sur l'ordinateur.
        /// </summary>
        CommonApplicationData=0x4,
        /// <summary>
        /// Mode d'exécution est dans un répertoire temporaire.
        /// </summary>
        DirectoryTemp=0x8,
        /// <summary>
        /// Mode d'execution est un répertoire autre que le précédent.
        /// </summary>
        Other=0x10,
        /// <summary>
        /// Tous les répertoires sont disponibles.
        /// </summary>
        AllDirectories=0xff,
        /// <summary>
        /// Tous les répertoires sauf Application.
        /// </summary>
        NotDirectoryApp=0x1e
    }
}
