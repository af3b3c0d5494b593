using System;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Correspond au type de vérification des dépendances d'assemblies
    /// </summary>
    [Serializable]
    public enum AssemblyDependentCheckMode
    {
        /// <summary>
        /// La vérification d'assemblies est toujours effectuée si un controleur et ses dépendences sont détectés
        /// </summary>
        AlwaysCheck = 0,
        /// <summary>
        /// La vérification d'assemblies est effectuée uniquement si la dépendence existe
        /// </summary>
        CheckIfExist = 1
    }
}
