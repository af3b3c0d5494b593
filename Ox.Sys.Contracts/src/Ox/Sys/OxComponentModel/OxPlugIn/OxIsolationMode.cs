namespace Ox.Sys.OxComponentModel.OxPlugIn {

    /// <summary>
    /// Les modes d'isolation applicable aux plug_in.
    /// </summary>
    public enum OxIsolationMode  {
        /// <summary>
        /// AppDomain complet
        /// </summary>
        Full=0,
        /// <summary>
        /// Le plug_in partage le même AppDomain
        /// </summary>
        Sharing=1,
        /// <summary>
        /// Pas d'isolation.
        /// </summary>
        NoIsolation=2
    }
}
