#region Using directives


using IxdeNia.Sys.OxIO;
#endregion Using directives

namespace IxdeNia.Sys {
    /// <summary>
    /// Pour la recherche d’assemblies
    /// </summary>
    public interface IITCAssemblySearchProvider {

        /// <summary>
        /// Obtient le mode d’enumération des dossiers.
        /// </summary>
        SearchAssemblyMode SearchMode { get; }

        /// <summary>
        /// Retourne le path auquel il manque la root (Liste virtuelle)
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="root"></param>
        /// <returns>Path</returns>
        string[] GetDirectory(string assemblyName, string root);

        /// <summary>
        /// File extensions tried when probing for an assembly file.
        /// </summary>
        string[] GetAssemblyExtensions();

        /// <summary>
        /// Candidate file paths built from the name, the root and each extension.
        /// </summary>
        string[] BuildAssembliesFile(string assemblyName, string root);

        /// <summary>
        /// Single matching file; which one is chosen depends on SearchMode.
        /// </summary>
        string GetAssemblyFile(string assemblyName, string root);

        /// <summary>
        /// True when a file for the assembly is found under root.
        /// </summary>
        bool IsExist(string assemblyName, string root);

    }
}
