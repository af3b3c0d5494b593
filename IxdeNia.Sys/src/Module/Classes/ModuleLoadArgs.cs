namespace IxdeNia.Sys.Module.Classes
{
    /// <summary>
    /// Arguments de l'évènement de chargement d'un module.
    /// </summary>
    public class ModuleLoadArgs : ITCEventArgs
    {
        /// <summary>
        /// The field is read-only and set once; a null module is not rejected.
        /// </summary>
        public readonly ITCInfosModule ModuleLoad;

        /// <summary>
        /// Crée une nouvelle instance de la clase <see cref="ModuleLoadArgs"/>.
        /// </summary>
        public ModuleLoadArgs(ITCInfosModule _ModuleLoad)
            : base()
        {
            // The module information is stored as passed to the constructor.
            ModuleLoad = _ModuleLoad;
        }
    }
}
